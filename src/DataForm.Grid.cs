/*
 * Builds the fifteen memory grids of the data form and holds the lookup tables that their columns
 * and the imports check against. The constructor gives every grid the same 52 columns from
 * columnTable, then rows named per tab. It fills them through the reset methods and then sets
 * which cells can be edited with allLimited. Band lookups (GetBandIdx, dgidList, checkSendFreq)
 * turn a frequency in MHz into an index of tbl_BandName. The selected tab, found through
 * TabPageManager, picks the grid that selectedDgv, backup, Undo and get_BankCount work on, and
 * backup must run on a tab before Undo is used there. Clearing, resetting and undo all write cells
 * through setValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using subWin;

namespace ADMS11
{
    /// <summary>
    /// The grids of the data form: their columns and rows, the lists and rules that the imports
    /// check against, and the reset, backup and undo of a grid's values.
    /// </summary>
    public partial class DataForm
    {
        /// <summary>
        /// Built after InitializeComponent, so it captures the pages in the order they were added,
        /// which is also the order of dgvs; its index therefore picks the matching grid.
        /// </summary>
        private TabPageManager _tabPageManager;
        private DataGridView[] dgvs; //タブ順のグリッド
        /// <summary>
        /// One snapshot slot per tab, indexed like dgvs; a slot stays null until backup runs on
        /// that tab.
        /// </summary>
        private object[][,] backupObj = new object[15][,];

        public Boolean IsSave { get; set; }

        private const String BELLON = "ON";
        private const String RPTMINUS = "-RPT";
        private const String RPTPLUS = "+RPT";
        private const String SOHIGH = "HIGH";
        private readonly int BankMax = 100;

        // 列のリスト
        private readonly String[] tbl_ShiftDir = { "OFF", RPTMINUS, RPTPLUS, "SPLIT" };
        private readonly String[] tbl_ShiftDir_Vfo = { "OFF", RPTMINUS, RPTPLUS };
        private readonly String[] tbl_Mode = { "FM", "AM" };
        /// <summary>
        /// The FM and AM lists are joined into one combo list for column 7, so a cell there can
        /// hold any of the five values.
        /// </summary>
        private readonly String[] tbl_DigAnalog_FM = { "FM", "AMS", "DN", "VW" };
        private readonly String[] tbl_DigAnalog_AM = { "AM" };
        private readonly String[] tbl_SqlType = { "OFF", "TONE ENC", "TONE SQL", "DCS", "REV TONE", "PR FREQ", "PAGER" };
        private readonly String[] tbl_Ctcss =
        {
            "67.0 Hz", "69.3 Hz", "71.9 Hz", "74.4 Hz", "77.0 Hz", "79.7 Hz", "82.5 Hz", "85.4 Hz", "88.5 Hz", "91.5 Hz",
            "94.8 Hz", "97.4 Hz", "100.0 Hz", "103.5 Hz", "107.2 Hz", "110.9 Hz", "114.8 Hz", "118.8 Hz", "123.0 Hz", "127.3 Hz",
            "131.8 Hz", "136.5 Hz", "141.3 Hz", "146.2 Hz", "151.4 Hz", "156.7 Hz", "159.8 Hz", "162.2 Hz", "165.5 Hz", "167.9 Hz",
            "171.3 Hz", "173.8 Hz", "177.3 Hz", "179.9 Hz", "183.5 Hz", "186.2 Hz", "189.9 Hz", "192.8 Hz", "196.6 Hz", "199.5 Hz",
            "203.5 Hz", "206.5 Hz", "210.7 Hz", "218.1 Hz", "225.7 Hz", "229.1 Hz", "233.6 Hz", "241.8 Hz", "250.3 Hz", "254.1 Hz"
        };
        private readonly String[] tbl_DcsCode =
        {
            "023", "025", "026", "031", "032", "036", "043", "047", "051", "053", "054", "065", "071", "072", "073", "074",
            "114", "115", "116", "122", "125", "131", "132", "134", "143", "145", "152", "155", "156", "162", "165", "172",
            "174", "205", "212", "223", "225", "226", "243", "244", "245", "246", "251", "252", "255", "261", "263", "265",
            "266", "271", "274", "306", "311", "315", "325", "331", "332", "343", "346", "351", "356", "364", "365", "371",
            "411", "412", "413", "423", "431", "432", "445", "446", "452", "454", "455", "462", "464", "465", "466", "503",
            "506", "516", "523", "526", "532", "546", "565", "606", "612", "624", "627", "631", "632", "654", "662", "664",
            "703", "712", "723", "731", "732", "734", "743", "754"
        };
        private readonly String[] tbl_DcsPolarity = { "NORMAL", "INVERT" };
        private readonly String[] tbl_UserCtcss = { "1000 Hz", "1450 Hz", "1600 Hz", "1750 Hz", "2100 Hz" };
        private readonly String[] tbl_TxOutput = { SOHIGH, "L3", "L2", "L1" };
        private readonly String[] tbl_Skip = { "OFF", "SKIP", "SELECT" };
        private readonly String[] tbl_Step = { "5.0KHz", "6.25KHz", "9.0KHz", "10.0KHz", "12.5KHz", "15.0KHz", "20.0KHz", "25.0KHz", "50.0KHz", "100.0KHz" };
        private readonly Decimal[] tbl_StepFreq = { 0.005M, 0.00625M, 0.009M, 0.01M, 0.0125M, 0.015M, 0.02M, 0.025M, 0.05M, 0.1M }; //tbl_Stepと同順
        private readonly String[] tbl_Smeter = { "OFF", "S1", "S2", "S3", "S4", "S5", "S6", "S7", "S8", "S9", "S9+" };
        private readonly String[] tbl_Bell = { "OFF", "1", "3", "5", "8", "CONT" };

        // 他形式の表記 (同じ位置が同じ値)
        private readonly String[] tbl_Mode_FT2D = { "FM", "AM" };
        private readonly String[] tbl_SqlType_FT2D = { "OFF", "TONE", "TONE SQL", "DCS", "REV TONE", "PR FREQ", "PAGER" };
        private readonly String[] tbl_TxOutput_FT2D = { "HIGH", "LOW3", "LOW2", "LOW1" };
        private readonly String[] tbl_Smeter_FT2D = { "OFF", "1", "2", "3", "4", "5", "6", "7", "8", "9", "FULL" };
        private readonly String[] tbl_Mode_FTM = { "FM", "AM" };
        private readonly String[] tbl_SqlType_FTM = { "OFF", "TONE", "TSQL", "DCS", "RTONE", "PR FREQ", "PAGER" };

        // 列ごとのFT2D行の要素位置 [列, タブ]、-1は要素なし
        private readonly int[,] tbl_to_FT2D = new int[52, 15];
        // 列ごとのFTM行の要素位置、-1は要素なし
        private readonly int[] tbl_to_FTM =
        {
            -1, 2, 3, 4, 5, -1, 6, -1, -1, 7,
            8, 9, 10, 11, 12, -1, -1, 13, 14, -1,
            15, -1, -1, -1, 16, -1, 17,
            -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
            18
        };

        // バンド: バンドiは端i以上、端i+1未満 (MHz)
        private static readonly Decimal[] tbl_BandEdge = { 0.5M, 1.8M, 30M, 76M, 108M, 137M, 174M, 222M, 420M, 470M, 800M, 1000M };
        /// <summary>
        /// Eleven names for the eleven intervals between the twelve edges; GetBandIdx loops over
        /// the names, so it reads edges up to index 11 and never past the end.
        /// </summary>
        private static readonly String[] tbl_BandName = { "BC", "SW", "50M", "FM", "AIR", "144M", "VHF", "222M", "430M", "UHF", "800M" };
        // [バンド, 仕向け] trueは入力不可
        public static bool[,] tbl_ReadOnlyCell = new bool[11, 17];

        // 固定チャンネル
        private readonly String[] tbl_AmFm_Freq = { "0.594", "0.693", "0.954", "80.000", "81.300", "82.500" };
        private readonly String[] tbl_Slpr_Freq = { "422.2000", "422.2125", "422.2250", "422.2375", "422.2500" };
        private readonly String[] tbl_Tanpa_Freq = { "3.925", "6.055", "9.595" };
        private readonly String[] tbl_MicC_Freq = { "427.2500", "427.2625", "427.2750", "427.2875" };
        /// <summary>
        /// Rescue and VHF have a second table, which reset writes into column 2 (transmit) on the
        /// same row as the first table's entry; the row count of these tabs comes from the first
        /// table.
        /// </summary>
        private readonly String[] tbl_Rescue_Freq1 = { "158.3500", "158.4000", "158.4500" };
        private readonly String[] tbl_Rescue_Freq2 = { "153.3500", "153.4000", "153.4500" };
        private readonly String[] tbl_FireF_Freq = { "148.0100", "148.0300", "148.0500" };
        private readonly String[] tbl_Jr_Freq = { "150.6500", "150.6700", "150.6900", "150.7100" };
        private readonly String[] tbl_Vhf_Freq1 = { "160.650", "160.700", "160.750", "156.800", "161.800", "161.850", "161.900" };
        private readonly String[] tbl_Vhf_Freq2 = { "156.050", "156.100", "156.150", "156.800", "157.200", "157.250", "157.300" };
        private readonly String[] tbl_Wx_Freq = { "162.550", "162.400", "162.475", "162.425", "162.450", "162.500", "162.525", "161.650", "161.775", "163.275" };

        /// <summary>
        /// Every other entry of the 11 × 17 table stays false; row 10 is 800M in tbl_BandName.
        /// </summary>
        static DataForm()
        {
            //800MはA1US、A3US仕向けで不可
            tbl_ReadOnlyCell[10, 3] = true;
            tbl_ReadOnlyCell[10, 4] = true;
        }

        public DataForm()
        {
            // InitializeComponent fills dgvs and creates the tab pages, and everything below needs
            // both.
            InitializeComponent();
            _tabPageManager = new TabPageManager(tabc_DataForm);

            // 行ヘッダ
            String[] pms = new String[100];
            // Example: i = 0 gives L1 and U1 in rows 0 and 1, and i = 49 gives L50 and U50 in rows
            // 98 and 99, so the PMS tab has 100 rows in lower/upper pairs.
            for (int i = 0; i < 50; i++)
            {
                pms[2 * i] = "L" + (i + 1);
                pms[2 * i + 1] = "U" + (i + 1);
            }
            // One header list per tab, in dgvs order, whose length is that tab's row count: 900
            // memories, 99 skip rows, 100 PMS rows, eleven band rows on each of VFO A, VFO B and
            // Home, and one row per fixed channel.
            String[][] headers =
            {
                numbers(900), numbers(99), pms, tbl_BandName, tbl_BandName, tbl_BandName,
                numbers(tbl_AmFm_Freq.Length), numbers(tbl_Slpr_Freq.Length), numbers(tbl_Tanpa_Freq.Length),
                numbers(tbl_MicC_Freq.Length), numbers(tbl_Rescue_Freq1.Length), numbers(tbl_FireF_Freq.Length),
                numbers(tbl_Jr_Freq.Length), numbers(tbl_Vhf_Freq1.Length), numbers(tbl_Wx_Freq.Length)
            };

            object[][] columns = columnTable();
            for (int tab = 0; tab < dgvs.Length; tab++)
            {
                foreach (object[] column in columns)
                {
                    // All grids share the same columns, so a column index means the same field on
                    // every tab.
                    dgvs[tab].Columns.Add(newColumn((String)column[0], column[1]));
                }
                // A DataGridView can only add rows once it has columns, which is why this comes
                // after the column loop.
                dgvs[tab].Rows.Add(headers[tab].Length);
                for (int row = 0; row < headers[tab].Length; row++)
                {
                    dgvs[tab].Rows[row].HeaderCell.Value = headers[tab][row];
                }
                // Example: column 1 (receive) maps to element 2, column 7 (DIG/ANALOG) to -1, and
                // column 9 (name) to 9.
                for (int col = 0; col < columns.Length; col++)
                {
                    // FT2Dは0-6列が1つ後、モード1つで7列なし
                    tbl_to_FT2D[col, tab] = col < 7 ? col + 1 : (col == 7 ? -1 : col);
                }
            }

            // The resets need the rows and columns built above.
            reset_Norm();
            reset_Skip();
            reset_Pms();
            reset_VfoA();
            reset_VfoB();
            reset_Home();
            reset_AmFm();
            reset_Slpr();
            reset_Tanpa();
            reset_MicC();
            reset_Rescue();
            reset_FireF();
            reset_Jr();
            reset_VHF();
            reset_Wx();
            // allLimited runs after the resets because it reads the receive frequency that they
            // write.
            foreach (DataGridView dgv in dgvs)
            {
                allLimited(dgv);
            }
        }

        /// <summary>
        /// Header and kind of each column: "F" check box, "D" decimal, "T" text, or the list of a
        /// combo box.
        /// </summary>
        private object[][] columnTable()
        {
            // 27 field columns, then 24 bank check boxes as columns 27 to 50 and Comment as column
            // 51, for 52 in all; this matches the first size of tbl_to_FT2D and the length of
            // tbl_to_FTM.
            List<object[]> table = new List<object[]>
            {
                new object[] { "Priority CH", "F" },
                new object[] { "Receive Frequency", "D" },
                new object[] { "Transmit Frequency", "D" },
                new object[] { "Offset Frequency", "D" },
                new object[] { "Offset Direction", tbl_ShiftDir },
                new object[] { "Auto Mode", "F" },
                new object[] { "Operating Mode", tbl_Mode },
                new object[] { "DIG/ANALOG", getDigAnalogList(0).Concat(getDigAnalogList(1)).ToArray() },
                new object[] { "Tag", "F" },
                new object[] { "Name", "T" },
                new object[] { "Tone Mode", tbl_SqlType },
                new object[] { "CTCSS Frequency", tbl_Ctcss },
                new object[] { "DCS Code", tbl_DcsCode },
                new object[] { "DCS Polarity", tbl_DcsPolarity },
                new object[] { "User CTCSS", tbl_UserCtcss },
                new object[] { "RX DG-ID", GetRxDgidList(tbl_BandEdge[5]) }, //144Mの全リスト
                new object[] { "TX DG-ID", GetTxDgidList(tbl_BandEdge[5]) },
                new object[] { "TX Power", tbl_TxOutput },
                new object[] { "Skip", tbl_Skip },
                new object[] { "Auto Step", "F" },
                new object[] { "Step", tbl_Step },
                new object[] { "Memory Mask", "F" },
                new object[] { "ATT", "F" },
                new object[] { "S-Meter SQL", tbl_Smeter },
                new object[] { "Bell", tbl_Bell },
                new object[] { "Narrow", "F" },
                new object[] { "Clock Shift", "F" }
            };
            for (int bank = 1; bank <= 24; bank++)
            {
                table.Add(new object[] { "Bank " + bank, "F" });
            }
            table.Add(new object[] { "Comment", "T" });
            return table.ToArray();
        }

        private static DataGridViewColumn newColumn(String header, object kind)
        {
            DataGridViewColumn column;
            // kind is either a string code or a string array; "F".Equals is false for an array, so
            // arrays fall through to the combo branch.
            if ("F".Equals(kind))
            {
                column = new DataGridViewCheckBoxColumn();
            }
            else if (kind is String[])
            {
                DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn();
                combo.Items.AddRange((String[])kind);
                column = combo;
            }
            else
            {
                // Both "D" and "T" get a text box, but only "D" gets Decimal as its value type, so
                // those cells hold decimals.
                column = new DataGridViewTextBoxColumn();
                if ("D".Equals(kind))
                {
                    column.ValueType = typeof(Decimal);
                }
            }
            column.HeaderText = header;
            // With sorting off, each row stays at the index that its header and the import row
            // order refer to.
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            return column;
        }

        /// <summary>
        /// Gives headers "1" to count; zero gives an empty array.
        /// </summary>
        private static String[] numbers(int count)
        {
            String[] list = new String[count];
            for (int i = 0; i < count; i++)
            {
                list[i] = (i + 1).ToString();
            }
            return list;
        }

        /// <summary>
        /// Returns the shared settings singleton, whose Destination selects a column of
        /// tbl_ReadOnlyCell.
        /// </summary>
        public Settings GetDB()
        {
            return Settings.Instance;
        }

        public DataGridView selectedDgv()
        {
            return dgvs[_tabPageManager.GetSelectedTabIndex()];
        }

        private String[] selectedDgvList(int col)
        {
            // Only valid for combo columns; the cast fails on check-box or text columns.
            return ((DataGridViewComboBoxColumn)selectedDgv().Columns[col]).Items.Cast<String>().ToArray();
        }

        private String[] getDigAnalogList(int modeIdx)
        {
            // Index 0 gives the FM list and any other index the AM list, in the order of tbl_Mode.
            return modeIdx == 0 ? tbl_DigAnalog_FM : tbl_DigAnalog_AM;
        }

        public String[] GetRxDgidList(Decimal freq)
        {
            return dgidList("RX ", freq);
        }

        public String[] GetTxDgidList(Decimal freq)
        {
            return dgidList("TX ", freq);
        }

        // DG-IDは144Mと430Mで00-99、他は00のみ
        private static String[] dgidList(String head, Decimal freq)
        {
            // Example: 145.5 falls in band 5 (144M) and gives RX 00 to RX 99, while 50.1 falls in
            // band 2 (50M) and gives only RX 00. A frequency outside every band gets index -1 and
            // also one entry.
            int band = GetBandIdx(freq);
            String[] list = new String[band == 5 || band == 8 ? 100 : 1];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = head + i.ToString("00");
            }
            return list;
        }

        public static int GetBandIdx(Decimal freq)
        {
            // The lower edge is inclusive and the upper edge exclusive: 137 is band 5 and 174 is
            // band 6. Anything under 0.5 or at or above 1000 gives -1.
            for (int i = 0; i < tbl_BandName.Length; i++)
            {
                if (tbl_BandEdge[i] <= freq && freq < tbl_BandEdge[i + 1])
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Index of the first step that freq is a whole multiple of, -1 when none.
        /// </summary>
        private int getFreqStep(Decimal freq)
        {
            // The first match wins, so 145.5 returns 0 (5.0KHz) even though it is also a multiple
            // of 10 and 50 kHz. 145.50625 is not a multiple of 0.005 and returns 1. Decimal
            // remainder is exact here, so no rounding tolerance is needed.
            for (int i = 0; i < tbl_StepFreq.Length; i++)
            {
                if (freq % tbl_StepFreq[i] == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        // TXはRXと同じバンド内
        private bool checkSendFreq(Decimal rcvfrq, Decimal sndfrq)
        {
            // Both frequencies must lie in the same band, and that band must exist. 145.5 with
            // 146.0 passes and 145.5 with 435.0 fails; two out-of-range values fail even though
            // both give -1.
            int bandIdx = GetBandIdx(sndfrq);
            return bandIdx != -1 && bandIdx == GetBandIdx(rcvfrq);
        }

        private bool checkShiftFreq(Decimal sftfrq)
        {
            // Both bounds are inclusive, so 0 and 150 pass while any negative shift fails.
            return 0 <= sftfrq && sftfrq <= 150;
        }

        /// <summary>
        /// First grid row and row count that an FTM file with the code dir fills.
        /// </summary>
        private bool GetFTMCSVRowInfo(int dir, ref int startRowIdx, ref int rowMemNum)
        {
            // On an unknown code the method returns false and leaves both ref values as the caller
            // passed them.
            switch (dir)
            {
                case 0: //通常CH 1-500
                    startRowIdx = 0;
                    rowMemNum = 500;
                    break;
                case 1: //通常CH 501-
                    startRowIdx = 500;
                    rowMemNum = 500;
                    break;
                case 2: //PMS L1-U25
                    startRowIdx = 0;
                    rowMemNum = 50;
                    break;
                case 3: //PMS L26-U50
                    startRowIdx = 50;
                    rowMemNum = 50;
                    break;
                default:
                    return false;
            }
            return true;
        }

        public int get_BankCount(int col)
        {
            int count = 0;
            // Counts rows of the selected grid only; a check-box cell holds a boxed bool or null,
            // and only true counts.
            foreach (DataGridViewRow row in selectedDgv().Rows)
            {
                if (true.Equals(row.Cells[col].Value))
                {
                    count++;
                }
            }
            return count;
        }

        // Monoでは値の設定が行数に比例して遅いため、変わるセルだけ設定する
        private static void setValue(DataGridViewCell cell, object value)
        {
            // object.Equals handles null on either side and compares boxed values. A decimal with
            // the same value but a different scale, such as 145.5 against 145.500, counts as
            // equal, so the cell keeps its old value.
            if (!Equals(cell.Value, value))
            {
                cell.Value = value;
            }
        }

        public void clear(DataGridView dgv, int row)
        {
            // Check boxes and combos are cleared to null too, not to false or a first item.
            foreach (DataGridViewCell cell in dgv.Rows[row].Cells)
            {
                setValue(cell, null);
            }
        }

        // 全行クリア、固定チャンネルは表の周波数を1列(と2列)に書く
        private void reset(DataGridView dgv, String[] freq1, String[] freq2)
        {
            // Each fixed-channel table has exactly one entry per row, because the constructor
            // sized those tabs from the same tables. Example: reset_Wx puts 162.550 in column 1 of
            // row 0 and null in every other cell of that row.
            for (int row = 0; row < dgv.RowCount; row++)
            {
                foreach (DataGridViewCell cell in dgv.Rows[row].Cells)
                {
                    object value = null;
                    if (cell.ColumnIndex == 1 && freq1 != null)
                    {
                        value = decimal.Parse(freq1[row]);
                    }
                    else if (cell.ColumnIndex == 2 && freq2 != null)
                    {
                        value = decimal.Parse(freq2[row]);
                    }
                    setValue(cell, value);
                }
            }
        }

        /// <summary>
        /// Tabs 0 to 5 start empty; the fixed-channel tabs get their table frequencies back.
        /// </summary>
        public void reset_Norm() { reset(dgv_Normal, null, null); }
        public void reset_Skip() { reset(dgv_Skip, null, null); }
        public void reset_Pms() { reset(dgv_Pms, null, null); }
        public void reset_VfoA() { reset(dgv_VfoA, null, null); }
        public void reset_VfoB() { reset(dgv_VfoB, null, null); }
        public void reset_Home() { reset(dgv_Home, null, null); }
        public void reset_AmFm() { reset(dgv_AmFm, tbl_AmFm_Freq, null); }
        public void reset_Slpr() { reset(dgv_Slpr, tbl_Slpr_Freq, null); }
        public void reset_Tanpa() { reset(dgv_Tanpa, tbl_Tanpa_Freq, null); }
        public void reset_MicC() { reset(dgv_MicC, tbl_MicC_Freq, null); }
        public void reset_Rescue() { reset(dgv_Rescue, tbl_Rescue_Freq1, tbl_Rescue_Freq2); }
        public void reset_FireF() { reset(dgv_FireF, tbl_FireF_Freq, null); }
        public void reset_Jr() { reset(dgv_Jr, tbl_Jr_Freq, null); }
        public void reset_VHF() { reset(dgv_Vhf, tbl_Vhf_Freq1, tbl_Vhf_Freq2); }
        public void reset_Wx() { reset(dgv_Wx, tbl_Wx_Freq, null); }

        /// <summary>
        /// Keeps a copy of the selected grid's values for Undo.
        /// </summary>
        public void backup()
        {
            // The array keeps the values as they are read now; setting a cell later does not
            // change the array.
            DataGridView dgv = selectedDgv();
            object[,] values = new object[dgv.RowCount, dgv.ColumnCount];
            for (int row = 0; row < dgv.RowCount; row++)
            {
                for (int col = 0; col < dgv.ColumnCount; col++)
                {
                    values[row, col] = dgv.Rows[row].Cells[col].Value;
                }
            }
            // Each call replaces the tab's previous snapshot, so only one level of undo is kept.
            backupObj[_tabPageManager.GetSelectedTabIndex()] = values;
        }

        public void Undo()
        {
            DataGridView dgv = selectedDgv();
            // Reads the snapshot that backup took on this same tab. The loops use the grid's
            // current counts, so the snapshot must have the same row and column counts.
            object[,] values = backupObj[_tabPageManager.GetSelectedTabIndex()];
            for (int row = 0; row < dgv.RowCount; row++)
            {
                for (int col = 0; col < dgv.ColumnCount; col++)
                {
                    // Going through setValue writes only the cells that differ from the snapshot.
                    setValue(dgv.Rows[row].Cells[col], values[row, col]);
                }
            }
        }

        /// <summary>
        /// Sets which cells can be edited: on the fixed-channel tabs the frequency is read-only,
        /// and a row with no receive frequency takes nothing but the frequency.
        /// </summary>
        public void allLimited(DataGridView dgv)
        {
            // Tabs 6 to 14 (AM/FM to WX) are the fixed-channel tabs; a grid not in dgvs gives -1
            // and counts as not fixed.
            bool preset = 6 <= Array.IndexOf(dgvs, dgv);
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // A null value and an empty string both count as empty.
                bool empty = row.Cells[1].Value == null || row.Cells[1].Value.ToString() == "";
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Example: on the Memory tab an empty row leaves only column 1 editable. On
                    // the WX tab column 1 is locked, and because reset filled it, the other cells
                    // stay editable.
                    bool readOnly = cell.ColumnIndex == 1 ? preset : empty;
                    if (cell.ReadOnly != readOnly)
                    {
                        cell.ReadOnly = readOnly;
                    }
                }
            }
        }
    }
}
