/*
 * Checks how the channel grid converts to and from the FT2D and FTM row layouts. Each test fills a
 * DataForm through Import or an import call, then reads cells back through Forms.Cell or inspects
 * exported rows. The FT2D tests show spellings changing both ways and a rejected import leaving
 * the grid as it was. The FTM tests show that the code in a row's last field picks which block of
 * the selected tab is overwritten.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ADMS11.Tests
{
    public class OtherLayoutTests
    {
        [Fact]
        public void ExportToFT2DWritesItsOwnSpellings()
        {
            DataForm data = new DataForm();
            // 900 rows, matching the 900-row length the FT2D export is asserted to have.
            String[][] rows = Forms.Rows(900, 0);
            Forms.Channel(rows[0], "145.500", "145.500", "OFF", "FT2D");
            rows[0][7] = "AM";
            rows[0][8] = "AM";
            rows[0][11] = "TONE ENC";
            rows[0][18] = "L2";
            rows[0][23] = "ON";
            rows[0][24] = "S9+";
            rows[0][26] = "OFF";
            Assert.True(data.Import(rows));

            String[][] ft2d = data.ExportToFT2D();
            Assert.Equal(900, ft2d.Length);
            Assert.All(ft2d, row => Assert.Equal(54, row.Length));
            // The grid's "TONE ENC" is written as "TONE"; the other expected values in the first
            // 13 fields are the FT2D spellings this export produces.
            Assert.Equal(new[] { "1", "", "145.500", "145.500", "0.600", "OFF", "", "AM", "", "FT2D", "TONE", "88.5 Hz", "023" }, ft2d[0].Take(13));
            // Grid column 20 lands in FT2D column 17 as "LOW2", so columns are remapped, not
            // copied by index.
            Assert.Equal("LOW2", ft2d[0][17]);
            // The grid's "ON", "S9+" and "OFF" in columns 23, 24 and 26 become "1", "FULL" and "0"
            // in FT2D columns 22, 23 and 25.
            Assert.Equal("1", ft2d[0][22]);
            Assert.Equal("FULL", ft2d[0][23]);
            Assert.Equal("0", ft2d[0][25]);
            Assert.Equal("0", ft2d[0][52]);
            // Field 53 of the 54 is left null in the export.
            Assert.Null(ft2d[0][53]);
        }

        [Fact]
        public void ImportFromFT2DTranslatesTheSpellingsBack()
        {
            DataForm data = new DataForm();
            // Exporting an empty form gives correctly sized rows to edit.
            String[][] ft2d = data.ExportToFT2D();
            String[] row = ft2d[1];
            row[2] = "433.000";
            row[3] = "433.000";
            row[4] = "0.000";
            row[5] = "OFF";
            row[7] = "AM";
            row[9] = "ROOF";
            row[10] = "REV TONE";
            row[17] = "LOW1";
            row[22] = "1";
            row[23] = "5";
            ft2d[0][2] = "145.000";
            ft2d[0][3] = "145.000";
            ft2d[0][4] = "0.600";
            ft2d[0][5] = "-RPT";
            Assert.True(data.ImportFromFT2D(ft2d));
            // The translation reverses: "LOW1" reads back as "L1", "1" as true, "5" as "S5", and
            // the frequency as a decimal.
            Assert.Equal(433.000M, Forms.Cell(data, 1, 1));
            Assert.Equal("AM", Forms.Cell(data, 1, 6));
            Assert.Equal("AM", Forms.Cell(data, 1, 7));
            Assert.Equal("REV TONE", Forms.Cell(data, 1, 10));
            Assert.Equal("L1", Forms.Cell(data, 1, 17));
            Assert.Equal(true, Forms.Cell(data, 1, 22));
            Assert.Equal("S5", Forms.Cell(data, 1, 23));
            // Row 0 is also imported, keeping its "-RPT" setting.
            Assert.Equal("-RPT", Forms.Cell(data, 0, 4));
        }

        [Fact]
        public void ImportFromFT2DRefusals()
        {
            DataForm data = new DataForm();
            String[][] ft2d = data.ExportToFT2D();
            ft2d[0][2] = "145.000";
            ft2d[0][3] = "145.000";
            ft2d[0][4] = "0.600";
            ft2d[0][5] = "OFF";
            ft2d[0][9] = "KEEP";
            Assert.True(data.ImportFromFT2D(ft2d));

            // An unknown value in any one of these columns must fail the whole import. "LOST" in
            // row 0 must not replace "KEEP", so no part of the refused rows is written.
            foreach (int element in new[] { 7, 10, 17, 23, 22 })
            {
                String[][] rows = data.ExportToFT2D();
                rows[0][9] = "LOST";
                rows[0][element] = "TURBO";
                Assert.False(data.ImportFromFT2D(rows));
                Assert.Equal("KEEP", Forms.Cell(data, 0, 9));
            }

            // the preset tabs have no FT2D layout
            Forms.Select(data, 6);
            // With tab 6 selected, a file written by the FT2D export does not import back, and the
            // tab's first cell keeps its value.
            String path = Path.GetTempFileName();
            MainForm.ExportFile(path, data.ExportToFT2D);
            Assert.False(MainForm.ImportFile(path, data.ImportFromFT2D));
            Assert.Equal(0.594M, Forms.Cell(data, 0, 1));
            File.Delete(path);
        }

        /// <summary>
        /// FTM rows: channel, an unread field, the 17 fields, the code.
        /// </summary>
        private static String[][] FtmRows(int count, int code, String name)
        {
            // Every row has 20 blank fields, with its channel number in field 0 and the code in
            // field 19.
            String[][] rows = Enumerable.Range(0, count).Select(i =>
            {
                String[] row = Enumerable.Repeat("", 20).ToArray();
                row[0] = (i + 1).ToString();
                row[19] = code.ToString();
                return row;
            }).ToArray();
            // Only the first row is filled, so the other rows import with blank fields.
            String[] first = { "1", "", "145.500", "145.500", "0.600", "OFF", "FM", name, "TSQL", "88.5 Hz", "23", "NORMAL", "1750 Hz", "L1", "OFF", "12.5KHz", "OFF", "1", "note", code.ToString() };
            rows[0] = first;
            return rows;
        }

        [Fact]
        public void ImportFromFTMFillsItsHalf()
        {
            DataForm data = new DataForm();
            String[][] rows = Forms.Rows(900, 0);
            // Marks rows in both halves so the tests can see which half an FTM import overwrites.
            foreach (int i in new[] { 0, 500, 899 })
            {
                Forms.Channel(rows[i], "146.000", "146.000", "OFF", "OLD");
            }
            Assert.True(data.Import(rows));

            // Code 0 fills rows 0 to 499 only. The "TSQL" mode and "23" code come back as "TONE
            // SQL" and "023".
            Assert.True(data.ImportFromFTM(FtmRows(500, 0, "LOW")));
            Assert.Equal("LOW", Forms.Cell(data, 0, 9));
            Assert.Equal("TONE SQL", Forms.Cell(data, 0, 10));
            Assert.Equal("023", Forms.Cell(data, 0, 12));
            Assert.Equal("HIGH", Forms.Cell(data, 0, 17));
            Assert.Equal(true, Forms.Cell(data, 0, 26));
            Assert.Equal("OLD", Forms.Cell(data, 500, 9));
            Assert.Equal("OLD", Forms.Cell(data, 899, 9));

            // Code 1 fills rows 500 onward. Their blank names import as null, and the first half
            // is left alone.
            Assert.True(data.ImportFromFTM(FtmRows(500, 1, "HIGH")));
            Assert.Equal("HIGH", Forms.Cell(data, 500, 9));
            Assert.Null(Forms.Cell(data, 899, 9));
            Assert.Equal("LOW", Forms.Cell(data, 0, 9));
        }

        [Fact]
        public void ImportFromFTMCodesMustFitTheTab()
        {
            DataForm data = new DataForm();
            // On tab 2, codes 2 and 3 fill the 50-row blocks at 0 and 50. Code 0 and a "TONE ENC"
            // row are refused without changing the grid.
            Forms.Select(data, 2);
            Assert.True(data.ImportFromFTM(FtmRows(50, 2, "L1")));
            Assert.True(data.ImportFromFTM(FtmRows(50, 3, "L26")));
            Assert.Equal("L1", Forms.Cell(data, 0, 9));
            Assert.Equal("L26", Forms.Cell(data, 50, 9));
            Assert.False(data.ImportFromFTM(FtmRows(50, 0, "NO")));
            String[][] tone = FtmRows(50, 2, "NO");
            tone[0][8] = "TONE ENC";
            Assert.False(data.ImportFromFTM(tone));
            Assert.Equal("L1", Forms.Cell(data, 0, 9));

            // Tab 0 refuses codes 2 and 4, so row 0 stays empty.
            Forms.Select(data, 0);
            Assert.False(data.ImportFromFTM(FtmRows(500, 2, "NO")));
            Assert.False(data.ImportFromFTM(FtmRows(500, 4, "NO")));
            Assert.Null(Forms.Cell(data, 0, 9));

            Forms.Select(data, 1);
            // On tab 1, 99 rows throw instead of returning false.
            Assert.Throws<Exception>(() => data.ImportFromFTM(FtmRows(99, 0, "NO")));
        }
    }
}
