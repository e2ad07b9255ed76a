/*
 * Round-trips memory data through the CSV file functions of the main window and checks the rules
 * by which the data form refuses an import. Rows come from Forms.Rows, so element 0 is the header,
 * element col + 1 holds grid column col, and element 53 holds the tab index. Every refused import
 * must leave the grid as it was. One test changes Settings.Instance, a singleton that all tests
 * share, and turning off parallel runs across the assembly keeps that change from reaching the
 * other tests.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ADMS11.Tests
{
    public class ImportExportTests
    {
        [Fact]
        public void ExportThenImportThroughTheMainWindow()
        {
            using (MainForm main = new MainForm())
            {
                DataForm data = main.dataForm;
                String[][] rows = Forms.Rows(900, 0);
                Forms.Channel(rows[0], "145.500", "145.500", "OFF", "A,B\"C");
                // Element 28 is column 27 (Bank 1) and element 52 is column 51 (Comment); the name
                // and the comment both carry commas and quotes to exercise CSV quoting.
                rows[0][28] = "ON";
                rows[0][52] = "say \"hi\", ok";
                Assert.True(data.Import(rows));

                String path = Path.GetTempFileName();
                MainForm.ExportFile(path, data.Export);
                String[] lines = File.ReadAllLines(path);
                Assert.Equal(900, lines.Length);
                // The export quotes fields that hold commas or quotes and doubles the inner
                // quotes, and the DCS code 23 comes back as 023.
                Assert.StartsWith("1,,145.500,145.500,0.600,OFF,,FM,DN,,\"A,B\"\"C\",TONE SQL,88.5 Hz,023,", lines[0]);
                Assert.EndsWith(",ON,,,,,,,,,,,,,,,,,,,,,,,,\"say \"\"hi\"\", ok\",0", lines[0]);
                // An empty row is its header, 52 empty fields and the tab index, which makes 53
                // commas in all.
                Assert.Equal("2" + new String(',', 53) + "0", lines[1]);

                // channel 2 edited in the file
                String[] edited = Forms.Rows(2, 0)[1];
                Forms.Channel(edited, "433.000", "438.000", "+RPT", "ROOF");
                edited[13] = "754";
                edited[18] = "L1";
                edited[28] = "ON";
                lines[1] = String.Join(",", edited);
                File.WriteAllLines(path, lines);
                Assert.True(MainForm.ImportFile(path, data.Import));
                Assert.Equal("A,B\"C", Forms.Cell(data, 0, 9));
                Assert.Equal("say \"hi\", ok", Forms.Cell(data, 0, 51));
                Assert.Equal(433.000M, Forms.Cell(data, 1, 1));
                Assert.Equal("+RPT", Forms.Cell(data, 1, 4));
                Assert.Equal("754", Forms.Cell(data, 1, 12));
                Assert.Equal("L1", Forms.Cell(data, 1, 17));
                Assert.Equal(true, Forms.Cell(data, 1, 27));
                // Bank 1 is now set on rows 0 and 1.
                Assert.Equal(2, data.get_BankCount(27));
                File.Delete(path);
            }
        }

        [Fact]
        public void RefusedFilesLeaveTheGridAsItWas()
        {
            DataForm data = new DataForm();
            String[][] good = Forms.Rows(900, 0);
            Forms.Channel(good[0], "145.500", "145.500", "OFF", "BEFORE");
            Assert.True(data.Import(good));

            // Each edit breaks one thing: tab index 1 on every row, a Priority value that is not a
            // flag, a receive frequency that is not a whole multiple of any step, a transmit
            // frequency in another band, a non-ASCII name, an unknown DIG/ANALOG value, and 101
            // rows in Bank 1.
            Action<String[][]>[] edits =
            {
                rows => { foreach (String[] row in rows) { row[53] = "1"; } },
                rows => rows[0][1] = "YES",
                rows => rows[0][2] = "145.5031",
                rows => rows[0][3] = "435.000",
                rows => rows[0][10] = "CAF\u00c9",
                rows => rows[0][8] = "VW2",
                rows => { for (int i = 0; i < 101; i++) { rows[i][28] = "ON"; } },
            };
            foreach (Action<String[][]> edit in edits)
            {
                String[][] rows = Forms.Rows(900, 0);
                Forms.Channel(rows[0], "146.000", "146.000", "OFF", "AFTER");
                edit(rows);
                Assert.False(data.Import(rows));
                // Each refused import must leave row 0 as the first import wrote it.
                Assert.Equal("BEFORE", Forms.Cell(data, 0, 9));
                Assert.Equal(145.500M, Forms.Cell(data, 0, 1));
            }

            // 800M is locked for destination 3 only
            String[][] band800 = Forms.Rows(900, 0);
            Forms.Channel(band800[0], "850.000", "850.000", "OFF", "800M");
            // Destination 3 locks band 10 (800M) in tbl_ReadOnlyCell; the finally block puts back
            // 0 so the shared setting does not leak into other tests.
            Settings.Instance.Destination = 3;
            try
            {
                Assert.False(data.Import(band800));
            }
            finally
            {
                Settings.Instance.Destination = 0;
            }
            Assert.True(data.Import(band800));
        }

        [Fact]
        public void RepeaterShiftTakesTransmitFromReceive()
        {
            DataForm data = new DataForm();
            String[][] rows = Forms.Rows(900, 0);
            // Shift -RPT with a transmit frequency in another band is accepted, and the receive
            // frequency is kept as given.
            Forms.Channel(rows[0], "145.500", "435.000", "-RPT", "RPT");
            Assert.True(data.Import(rows));
            Assert.Equal(145.500M, Forms.Cell(data, 0, 1));
        }

        [Fact]
        public void BandTabsTakeOnlyTheRowsBand()
        {
            DataForm data = new DataForm();
            // Tab 3 is VFO A, whose row 5 is the 144M band.
            Forms.Select(data, 3);
            String[][] rows = Forms.Rows(11, 3);
            Forms.Channel(rows[5], "145.000", "145.000", "OFF", "VFO");
            Assert.True(data.Import(rows));
            Assert.Equal(145.000M, Forms.Cell(data, 5, 1));
            Assert.Null(Forms.Cell(data, 4, 1));

            // 433 lies in the 430M band, not the band of row 5, so the import fails and the old
            // value stays.
            Forms.Channel(rows[5], "433.000", "433.000", "OFF", "VFO");
            Assert.False(data.Import(rows));
            Assert.Equal(145.000M, Forms.Cell(data, 5, 1));
        }

        [Fact]
        public void PresetTabsTakeOnlyTheirOwnFrequencies()
        {
            DataForm data = new DataForm();
            // Tab 14 is WX: the reset grid's own export is accepted with a new name, but moving
            // channel 1 to channel 2's frequency is refused.
            Forms.Select(data, 14);
            String[][] wx = data.Export();
            wx[0][10] = "WX1";
            Assert.True(data.Import(wx));
            Assert.Equal("WX1", Forms.Cell(data, 0, 9));
            Assert.Equal(162.550M, Forms.Cell(data, 0, 1));
            wx[0][2] = wx[1][2];
            Assert.False(data.Import(wx));

            // Tab 10 (RESCUE) checks its transmit column, element 3, in the same way.
            Forms.Select(data, 10);
            String[][] rescue = data.Export();
            Assert.True(data.Import(rescue));
            rescue[0][3] = rescue[1][3];
            Assert.False(data.Import(rescue));
        }
    }
}
