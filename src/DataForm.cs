/*
 * Converts between the open DataGridView page of DataForm and jagged string arrays, where each
 * inner array holds one grid row. There are three layouts: a generic one written by Export and
 * read by Import, one whose positions come from tbl_to_FT2D (ExportToFT2D and ImportFromFT2D), and
 * one whose positions come from tbl_to_FTM (ImportFromFTM). Every import calls backup(), resets
 * the selected grid, then fills cells column by column and validates each value. On any exception
 * inside its try block, an import calls Undo() to bring back the previous grid and returns false.
 * Frequency rules for all imports go through freq_check, and text output is quoted by
 * changeCSVStr.
 */
using System;
using System.Windows.Forms;
using subWin;

namespace ADMS11
{
    public partial class DataForm : Form
    {
        /// <summary>
        /// Fills the selected grid from records in the Export layout and returns true on success.
        /// Element 0 of each record is the row header and is not read. Elements 1 onward follow the
        /// visible columns from left to right, and the last element of the first record must equal
        /// the selected tab index. Record k goes to the k-th visible row. Too few records, or a
        /// record shorter than the visible column count, raises an IndexOutOfRangeException, and
        /// the catch turns that into Undo and false.
        /// </summary>
        public Boolean Import(String[][] str)
        {
            Boolean result = false;

            DataGridView dgv = selectedDgv();

            //リセット
            backup();
            // backup() above must run before this reset so that Undo() in the catch can restore
            // the grid as it was before the call. The reset runs outside the try, so an exception
            // from it reaches the caller. The chain picks the reset that matches the selected
            // grid, and any grid not matched falls through to reset_Wx.
            if (dgv.Equals(dgv_Normal)) { reset_Norm(); }
            else if (dgv.Equals(dgv_Skip)) { reset_Skip(); }
            else if (dgv.Equals(dgv_Pms)) { reset_Pms(); }

            else if (dgv.Equals(dgv_VfoA)) { reset_VfoA(); }
            else if (dgv.Equals(dgv_VfoB)) { reset_VfoB(); }
            else if (dgv.Equals(dgv_Home)) { reset_Home(); }
            else if (dgv.Equals(dgv_AmFm)) { reset_AmFm(); }
            else if (dgv.Equals(dgv_Slpr)) { reset_Slpr(); }
            else if (dgv.Equals(dgv_Tanpa)) { reset_Tanpa(); }
            else if (dgv.Equals(dgv_MicC)) { reset_MicC(); }
            else if (dgv.Equals(dgv_Rescue)) { reset_Rescue(); }
            else if (dgv.Equals(dgv_FireF)) { reset_FireF(); }
            else if (dgv.Equals(dgv_Jr)) { reset_Jr(); }
            else if (dgv.Equals(dgv_Vhf)) { reset_VHF(); }
            else { reset_Wx(); }

            try
            {
                //特別チャンネルチェック
                int tab_index = int.Parse(str[0][str[0].Length - 1]);

                // The page number comes from the last element of the first record, which Export
                // writes. int.Parse throws on non-numeric text, and a mismatch with the open tab
                // throws here. Both end in Undo and false, so a file exported from tab 2 and
                // imported while tab 0 is open is refused.
                if (tab_index != this._tabPageManager.GetSelectedTabIndex()) //開いてるページ以外
                {
                    throw new Exception();
                }

                // On tab 0, element 2 of the first record (the second visible column) must be
                // non-empty, or the import is refused before the row loop starts.
                if (tab_index == 0) //通常CHの場合
                {
                    if (str[0][2] == null || str[0][2] == "") //RX周波数ない場合
                    {
                        throw new Exception();
                    }
                }

                //汎用変数
                int str_count = 0; //読み取りリスト行進める変数
                // Hidden rows are skipped: they receive no record, are not cleared, and do not
                // advance str_count. This keeps records paired with visible rows in order, the
                // same way Export produced them.
                for (int i = 0; i <= dgv.Rows.Count - 1; i++) //ｴｸｾﾙの行ループ
                {
                    if (dgv.Rows[i].Visible) //行チェック
                    {
                        // Element positions restart at 1 for every record because element 0 is the
                        // row header.
                        int str_ele_count = 1;
                        // clear runs on the row before any cell is written. Columns whose element
                        // is null or empty are then skipped, so this loop writes nothing to them.
                        clear(dgv, i);
                        for (int j = 0; j <= dgv.Columns.Count - 1; j++)
                        {
                            // Only visible columns consume an element, which matches Export
                            // writing only visible columns.
                            if (dgv.Columns[j].Visible) //列チェック
                            {
                                // An empty or null element leaves the cell as clear left it. The
                                // position counter still advances at the bottom of the column
                                // block.
                                if (str[str_count][str_ele_count] != null && str[str_count][str_ele_count] != "")
                                {
                                    // Columns are visited in ascending order, so columns 1 and 6
                                    // of a row are written before columns 7, 15 and 16, which read
                                    // them back.
                                    switch (j)
                                    {
                                        case 0:
                                        case 5:
                                        case 8:
                                        case 19:
                                        case 21:
                                        case 22:
                                        case 25:
                                        case 26:
                                        case 27:
                                        case 28:
                                        case 29:
                                        case 30:
                                        case 31:
                                        case 32:
                                        case 33: //ON/OFFの場合
                                        case 34:
                                        case 35:
                                        case 36:
                                        case 37:
                                        case 38:
                                        case 39:
                                        case 40:
                                        case 41:
                                        case 42:
                                        case 43:
                                        case 44:
                                        case 45:
                                        case 46:
                                        case 47:
                                        case 48:
                                        case 49:
                                        case 50:
                                            // On/off columns accept exactly BELLON for true or
                                            // "OFF" for false. String equality here is ordinal and
                                            // case-sensitive, and any other text fails the whole
                                            // import. Export writes the same two strings, so a
                                            // round trip keeps each flag.
                                            if (BELLON == str[str_count][str_ele_count])
                                            {
                                                dgv.Rows[i].Cells[j].Value = true; //設定セル格納
                                            }
                                            else if ("OFF" == str[str_count][str_ele_count])
                                            {
                                                dgv.Rows[i].Cells[j].Value = false; //設定セル格納
                                            }
                                            else
                                            {
                                                throw new Exception();
                                            }
                                            break;
                                        case 1: //RX周波数
                                            // decimal.Parse uses the current culture. Its
                                            // FormatException is caught like any other validation
                                            // failure.
                                            Decimal str_rcvfrq = decimal.Parse(str[str_count][str_ele_count]);
                                            // Tabs 6 to 14 use fixed tables: the parsed value must
                                            // equal the table entry at the record's position. For
                                            // example, record 3 on tab 6 must equal
                                            // decimal.Parse(tbl_AmFm_Freq[3]). Decimal equality
                                            // ignores trailing zeros, so 10.50 matches 10.5. Every
                                            // other tab goes to freq_check.
                                            switch (this._tabPageManager.GetSelectedTabIndex())
                                            {
                                                case 6:
                                                    if (str_rcvfrq == decimal.Parse(tbl_AmFm_Freq[str_count])) //値チェック
                                                    {
                                                        dgv.Rows[i].Cells[j].Value = str_rcvfrq; //設定セル格納
                                                    }
                                                    else
                                                    {
                                                        throw new Exception();
                                                    }
                                                    break;
                                                case 7:
                                                    if (str_rcvfrq == decimal.Parse(tbl_Slpr_Freq[str_count])) //値チェック
                                                    {
                                                        dgv.Rows[i].Cells[j].Value = str_rcvfrq; //設定セル格納
                                                    }
                                                    else
                                                    {
                                                        throw new Exception();
                                                    }
                                                    break;
                                                case 8:
                                                    if (str_rcvfrq == decimal.Parse(tbl_Tanpa_Freq[str_count])) //値チェック
                                                    {
                                                        dgv.Rows[i].Cells[j].Value = str_rcvfrq; //設定セル格納
                                                    }
                                                    else
                                                    {
                                                        throw new Exception();
                                                    }
                                                    break;
                                                case 9:
                                                    if (str_rcvfrq == decimal.Parse(tbl_MicC_Freq[str_count])) //値チェック
                                                    {
                                                        dgv.Rows[i].Cells[j].Value = str_rcvfrq; //設定セル格納
                                                    }
                                                    else
                                                    {
                                                        throw new Exception();
                                                    }
                                                    break;
                                                case 10:
                                                    // Tab 10 also checks the element after this one
                                                    // against tbl_Rescue_Freq2 at the same position.
                                                    // Only the first value is stored in this column.
                                                    Decimal str_rcvfrq2 = decimal.Parse(str[str_count][str_ele_count + 1]);
                                                    if (str_rcvfrq == decimal.Parse(tbl_Rescue_Freq1[str_count]) && str_rcvfrq2 == decimal.Parse(tbl_Rescue_Freq2[str_count]))
                                                    {
                                                        dgv.Rows[i].Cells[j].Value = str_rcvfrq; //設定セル格納
                                                    }
                                                    else
                                                    {
                                                        throw new Exception();
                                                    }
                                                    break;
                                                case 11:
                                                    if (str_rcvfrq == decimal.Parse(tbl_FireF_Freq[str_count])) //値チェック
                                                    {
                                                        dgv.Rows[i].Cells[j].Value = str_rcvfrq; //設定セル格納
                                                    }
                                                    else
                                                    {
                                                        throw new Exception();
                                                    }
                                                    break;
                                                case 12:
                                                    if (str_rcvfrq == decimal.Parse(tbl_Jr_Freq[str_count])) //値チェック
                                                    {
                                                        dgv.Rows[i].Cells[j].Value = str_rcvfrq; //設定セル格納
                                                    }
                                                    else
                                                    {
                                                        throw new Exception();
                                                    }
                                                    break;
                                                case 13:
                                                    // Tab 13 checks a second value the same way, against
                                                    // tbl_Vhf_Freq2. Only str_rcvfrq is stored here.
                                                    Decimal str_rcvfrq3 = decimal.Parse(str[str_count][str_ele_count + 1]);
                                                    if (str_rcvfrq == decimal.Parse(tbl_Vhf_Freq1[str_count]) && str_rcvfrq3 == decimal.Parse(tbl_Vhf_Freq2[str_count]))
                                                    {
                                                        dgv.Rows[i].Cells[j].Value = str_rcvfrq; //設定セル格納
                                                    }
                                                    else
                                                    {
                                                        throw new Exception();
                                                    }
                                                    break;
                                                case 14:
                                                    if (str_rcvfrq == decimal.Parse(tbl_Wx_Freq[str_count])) //値チェック
                                                    {
                                                        dgv.Rows[i].Cells[j].Value = str_rcvfrq; //設定セル格納
                                                    }
                                                    else
                                                    {
                                                        throw new Exception();
                                                    }
                                                    break;
                                                default:
                                                    // The three following elements are read ahead as
                                                    // send frequency, shift and shift direction, and
                                                    // passed to freq_check along with the grid row index
                                                    // i. Their own columns store them later in the loop,
                                                    // so this read depends on those values sitting in
                                                    // the three elements right after this one.
                                                    Decimal str_sndfrq = decimal.Parse(str[str_count][str_ele_count + 1]);
                                                    Decimal str_stfrq = decimal.Parse(str[str_count][str_ele_count + 2]);
                                                    String str_shftdir = str[str_count][str_ele_count + 3];
                                                    // freq_check writes no cell. A false result throws,
                                                    // which rejects the whole import.
                                                    if (freq_check(str_rcvfrq, str_sndfrq, str_stfrq, str_shftdir, i))
                                                    {
                                                        dgv.Rows[i].Cells[j].Value = str_rcvfrq; //設定セル格納
                                                    }
                                                    else
                                                    {
                                                        throw new Exception();
                                                    }
                                                    break;

                                            }
                                            break;
                                        case 2:
                                        case 3: //Tｽﾃｯﾌﾟ

                                            // Columns 2 and 3 are stored as parsed decimals with
                                            // no further check here. Their range was already
                                            // checked through freq_check when column 1 was read.
                                            dgv.Rows[i].Cells[j].Value = decimal.Parse(str[str_count][str_ele_count]); //設定セル格納

                                            break;
                                        case 9: //名称
                                            // A name is accepted only when every character passes
                                            // mojiConvert.IsMemoryNameChar. Empty names never get
                                            // here because empty elements are skipped.
                                            if (memoryname_check(str[str_count][str_ele_count]))
                                            {
                                                dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count]; //設定セル格納
                                            }
                                            else
                                            {
                                                throw new Exception();
                                            }
                                            break;
                                        case 51: //メモ
                                            // Column 51 is free text and is stored without
                                            // validation.
                                            dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count]; //設定セル格納
                                            break;
                                        case 7:
                                            //mode
                                            if (dgv.Columns[7].Visible)
                                            {
                                                // Column 7 is validated against the mode already
                                                // stored in column 6 of this row. That mode's index
                                                // in tbl_Mode picks the allowed list from
                                                // getDigAnalogList. A column 6 value not in tbl_Mode
                                                // gives -1, and the import fails.
                                                int idx = Array.IndexOf(tbl_Mode, dgv.Rows[i].Cells[6].Value.ToString());
                                                if (idx == -1) { throw new Exception(); }
                                                if (-1 == Array.IndexOf(getDigAnalogList(idx), str[str_count][str_ele_count]))
                                                {
                                                    throw new Exception(); //異常終了
                                                }
                                            }
                                            dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count]; //設定セル格納
                                            break;
                                        case 12: //DCS
                                            // DCS codes are left-padded with zeros to three
                                            // characters before lookup and storage, so "23" is
                                            // stored as "023". Longer codes are not padded and
                                            // must match tbl_DcsCode exactly.
                                            if (-1 == Array.IndexOf(tbl_DcsCode, str[str_count][str_ele_count].PadLeft(3, '0')))
                                            {
                                                throw new Exception(); //異常終了 
                                            }
                                            dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count].PadLeft(3, '0'); //設定セル格納
                                            break;
                                        case 4: //シフト方向
                                            // Tabs 3 and 4 check the shift direction against
                                            // tbl_ShiftDir_Vfo, and every other tab checks it
                                            // against tbl_ShiftDir, by exact string match.
                                            int select_index = this._tabPageManager.GetSelectedTabIndex();
                                            if (select_index == 3 || select_index == 4)
                                            {
                                                if (-1 == Array.IndexOf(tbl_ShiftDir_Vfo, str[str_count][str_ele_count]))
                                                {
                                                    throw new Exception(); //異常終了
                                                }
                                            }
                                            else
                                            {
                                                if (-1 == Array.IndexOf(tbl_ShiftDir, str[str_count][str_ele_count]))
                                                {
                                                    throw new Exception(); //異常終了
                                                }
                                            }
                                            dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count]; //設定セル格納
                                            break;
                                        case 15:
                                            // The allowed lists for columns 15 and 16 depend on
                                            // the receive frequency already in column 1, which is
                                            // cast to Decimal. If column 1 holds no decimal, the
                                            // cast throws and the import fails.
                                            if (dgv.Columns[15].Visible && -1 == Array.IndexOf(GetRxDgidList((Decimal)dgv.Rows[i].Cells[1].Value), str[str_count][str_ele_count]))
                                            {
                                                throw new Exception(); //異常終了
                                            }
                                            dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count]; //設定セル格納
                                            break;
                                        case 16:
                                            if (dgv.Columns[16].Visible && -1 == Array.IndexOf(GetTxDgidList((Decimal)dgv.Rows[i].Cells[1].Value), str[str_count][str_ele_count]))
                                            {
                                                throw new Exception(); //異常終了
                                            }
                                            dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count]; //設定セル格納
                                            break;
                                        default:
                                            // Every remaining column is a choice column: its text
                                            // must appear in the list selectedDgvList returns for
                                            // column j.
                                            if (-1 == Array.IndexOf(selectedDgvList(j), str[str_count][str_ele_count]))
                                            {
                                                throw new Exception(); //異常終了
                                            }
                                            dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count]; //設定セル格納
                                            break;

                                    }
                                }
                                // The position advances for every visible column, even when its
                                // element was empty, so later elements stay aligned with their
                                // columns.
                                str_ele_count++;
                            }
                        }
                        // One record is consumed per visible row, whether or not any of its
                        // elements were used.
                        str_count++;
                    }
                }

                // After all rows are filled, get_BankCount for each of columns 27 to 50 is
                // compared with BankMax: ii = 0 checks column 27 and ii = 23 checks column 50. Any
                // count above BankMax rejects the whole import.
                for (int ii = 0; ii < 24; ii++)
                {
                    if (get_BankCount(27 + ii) > this.BankMax)
                    {
                        throw new Exception(); //異常終了
                    }
                }
                result = true;
                // allLimited runs on the success path here and again after Undo in the catch, so
                // the grid goes through it however the import ends.
                allLimited(dgv);
                this.IsSave = false;
            }
            catch
            {
                // The bare catch takes every exception from the try, including parse, index and
                // cast errors. It restores the grid through Undo and returns false, and nothing is
                // rethrown.
                Undo();
                allLimited(dgv);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns true only when every character passes mojiConvert.IsMemoryNameChar. An empty
        /// string has no characters and returns true.
        /// </summary>
        private bool memoryname_check(string name)
        {
            foreach (char c in name.ToCharArray())
            {
                if (!mojiConvert.IsMemoryNameChar(c)) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Checks a receive and send frequency pair for grid row `row`, returning false at the
        /// first rule that fails and true only when all pass. It writes no cell; callers throw on
        /// false.
        /// </summary>
        private bool freq_check(decimal rcvfrq, decimal sndfrq, decimal sftfrq, string shiftdir, int row)
        {
            //周波数範囲内？
            int bandIdx = GetBandIdx(rcvfrq);
            // -1 from GetBandIdx means no band contains the receive frequency.
            if (bandIdx == -1)
            {
                return false; //異常終了
            }
            // tbl_ReadOnlyCell is indexed by band and by Settings.Instance.Destination. A true
            // entry rejects the frequency for that destination.
            if (tbl_ReadOnlyCell[bandIdx, Settings.Instance.Destination])
            {
                return false;
            }
            var selectedPageIndex = this._tabPageManager.GetSelectedTabIndex();
            // On tabs 3, 4 and 5 the band index must equal the row index. A frequency whose band
            // index is 2 is accepted only in row 2.
            if (selectedPageIndex == 3 || selectedPageIndex == 4 || selectedPageIndex == 5)
            {
                //VFO時バンドチェック
                if (bandIdx != row)
                {
                    return false;
                }
            }

            //ステップ幅？
            if (-1 == getFreqStep(rcvfrq))
            {
                return false;
            }

            // For RPTMINUS or RPTPLUS, a send frequency that fails checkSendFreq is replaced by
            // the receive frequency, so the later checkSendFreq call compares the receive
            // frequency with itself. The replacement only changes this parameter, and the caller
            // still stores its own send value. With any other direction on tab 5, the send
            // frequency's band index must also equal the row.
            if (shiftdir == RPTMINUS || shiftdir == RPTPLUS)
            {
                //ｼﾌﾄ方向ﾘﾋﾟｰﾀ時TX周波数自動算出
                if (!checkSendFreq(rcvfrq, sndfrq))
                {
                    sndfrq = rcvfrq;
                }
            }
            else if (selectedPageIndex == 5 && GetBandIdx(sndfrq) != row)
            {
                return false;
            }

            //ｼﾌﾄ範囲周波数内？
            if (!checkSendFreq(rcvfrq, sndfrq))
            {
                // This range check runs for every shift direction, after any replacement above.
                return false; //異常終了
            }
            //ステップ幅？
            if (-1 == getFreqStep(sndfrq))
            {
                // The send frequency must also fit a step from getFreqStep, and checkShiftFreq
                // must accept the shift value.
                return false; //異常終了
            }
            //ｼﾌﾄ数値内？
            if (!checkShiftFreq(sftfrq))
            {
                return false; //異常終了
            }
            return true;
        }

        /// <summary>
        /// Builds one array per visible row in the layout Import reads. Element 0 is the row header
        /// text, elements 1 to cols hold the visible columns in order, and the last element is the
        /// selected tab index. For example, with 4 visible columns each array has 6 elements and
        /// the tab index sits at element 5.
        /// </summary>
        public String[][] Export()
        {
            DataGridView dgv = selectedDgv();
            // Visible columns and rows are counted first so that the outer array and every inner
            // array can be sized exactly.
            int cols = 0;
            for (int i = 0; i <= dgv.Columns.Count - 1; i++)
            {
                if (dgv.Columns[i].Visible)//列チェック
                {
                    cols++;
                }
            }
            int rows = 0;
            for (int j = 0; j <= dgv.Rows.Count - 1; j++)
            {
                if (dgv.Rows[j].Visible)//行チェック
                {
                    rows++;
                }
            }
            String[][] str;
            str = new String[rows][];

            int count = 0;
            for (int row = 0; row <= dgv.Rows.Count - 1; row++) //行ﾙｰﾌﾟ
            {
                if (dgv.Rows[row].Visible)//行チェック
                {
                    str[count] = new String[cols + 2];
                    // ToString on the header value needs every visible row to have a header value
                    // set.
                    str[count][0] = dgv.Rows[row].HeaderCell.Value.ToString(); //行ﾍｯﾀﾞ

                    // Writing the page here lets Import refuse a file taken from a different tab.
                    str[count][str[count].Length - 1] = this._tabPageManager.GetSelectedTabIndex().ToString(); //ページ指定
                    int str_cell_cl = 1; //str_fl_clからのｼﾌﾄ数
                    for (int col = 0; col <= dgv.Columns.Count - 1; col++)
                    {
                        if (dgv.Columns[col].Visible)//列チェック
                        {

                            // Each position is set to an empty string first, so a cell whose Value
                            // is null exports as "" rather than null.
                            str[count][str_cell_cl] = "";
                            if (dgv.Rows[row].Cells[col].Value != null)
                            {
                                switch (col)
                                {
                                    case 0:
                                    case 5:
                                    case 8:
                                    case 19:
                                    case 21:
                                    case 22:
                                    case 25:
                                    case 26:
                                    case 27:
                                    case 28:
                                    case 29:
                                    case 30:
                                    case 31:
                                    case 32:
                                    case 33: //ON/OFFの場合
                                    case 34:
                                    case 35:
                                    case 36:
                                    case 37:
                                    case 38:
                                    case 39:
                                    case 40:
                                    case 41:
                                    case 42:
                                    case 43:
                                    case 44:
                                    case 45:
                                    case 46:
                                    case 47:
                                    case 48:
                                    case 49:
                                    case 50:
                                        // On/off columns export as empty when column 1 of the row
                                        // has no value, and otherwise as BELLON or "OFF".
                                        // EditedFormattedValue reflects a checkbox change that is
                                        // still being edited.
                                        if (dgv.Rows[row].Cells[1].Value == null || dgv.Rows[row].Cells[1].Value.ToString() == "")
                                        {
                                            str[count][str_cell_cl] = ""; //空の場合
                                        }
                                        else if (dgv.Rows[row].Cells[col].EditedFormattedValue.Equals(true))
                                        {
                                            str[count][str_cell_cl] = BELLON;
                                        }
                                        else
                                        {
                                            str[count][str_cell_cl] = "OFF";
                                        }
                                        break;
                                    default:
                                        // All other values, decimals included, go through ToString
                                        // and are quoted by changeCSVStr where needed.
                                        str[count][str_cell_cl] = changeCSVStr(dgv.Rows[row].Cells[col].Value.ToString()); //CSV用文字列変換
                                        break;

                                }
                            }
                            str_cell_cl++;
                        }
                    }
                    count++;
                }
            }

            return str;
        }

        // CSVのフォーマットに変換する
        private String changeCSVStr(String s)
        {
            // Text containing a double quote or a comma has each quote doubled and is wrapped in
            // quotes, so a,"b becomes "a,""b". Any other text is returned unchanged.
            if (0 <= s.IndexOf("\"") || 0 <= s.IndexOf(","))
            {
                s = s.Replace("\"", "\"\"");
                s = "\"" + s + "\"";
            }
            return s;
        }

        /// <summary>
        /// Fills the selected grid from records whose element positions come from tbl_to_FT2D,
        /// indexed by column and by the open tab, rather than from visible column order. Only the
        /// six grids matched below are accepted. For any other grid an exception is thrown after
        /// backup() and outside the try, so it reaches the caller instead of producing false. No
        /// page number is read from the data; the open tab alone chooses the mapping.
        /// </summary>
        public Boolean ImportFromFT2D(String[][] str)
        {
            Boolean result = false;

            DataGridView dgv = selectedDgv();

            //リセット
            backup();
            if (dgv.Equals(dgv_Normal)) { reset_Norm(); }
            else if (dgv.Equals(dgv_Skip)) { reset_Skip(); }
            else if (dgv.Equals(dgv_Pms)) { reset_Pms(); }

            else if (dgv.Equals(dgv_VfoA)) { reset_VfoA(); }
            else if (dgv.Equals(dgv_VfoB)) { reset_VfoB(); }
            else if (dgv.Equals(dgv_Home)) { reset_Home(); }
            else
            {
                throw new Exception(); //異常終了
            }


            try
            {
                //特別チャンネルチェック
                int tab_index = this._tabPageManager.GetSelectedTabIndex();
                // As in Import, on tab 0 element 2 of the first record must be non-empty.
                if (tab_index == 0) //通常CHの場合
                {
                    if (str[0][2] == null || str[0][2] == "") //RX周波数ない場合
                    {
                        throw new Exception(); //異常終了
                    }
                }

                // Records still pair one-to-one with visible rows in order.
                int str_count = 0; //読み取りリスト行進める変数

                for (int i = 0; i <= dgv.Rows.Count - 1; i++) //ｴｸｾﾙの行ループ
                {
                    if (dgv.Rows[i].Visible) //行チェック
                    {

                        int str_ele_count = 1; //charaを読み取る位置変数
                        clear(dgv, i);
                        for (int j = 0; j <= dgv.Columns.Count - 1; j++)
                        {

                            if (dgv.Columns[j].Visible) //列チェック
                            {
                                // The mapped position replaces the running count, and -1 marks a
                                // column this layout does not carry, which is skipped. For
                                // example, if tbl_to_FT2D[9, tab] is 12, the name is read from
                                // element 12.
                                str_ele_count = tbl_to_FT2D[j, tab_index];
                                if (str_ele_count != -1 && str[str_count][str_ele_count] != null && str[str_count][str_ele_count] != "")
                                {
                                    switch (j)
                                    {
                                        case 0:
                                        case 22:
                                        case 25:
                                        case 26:
                                        case 27:
                                        case 28:
                                        case 29:
                                        case 30:
                                        case 31:
                                        case 32:
                                        case 33: //ON/OFFの場合
                                        case 34:
                                        case 35:
                                        case 36:
                                        case 37:
                                        case 38:
                                        case 39:
                                        case 40:
                                        case 41:
                                        case 42:
                                        case 43:
                                        case 44:
                                        case 45:
                                        case 46:
                                        case 47:
                                        case 48:
                                        case 49:
                                        case 50:
                                            // Flags in this layout are "1" for true and "0" for
                                            // false. Any other text fails the import.
                                            if ("1" == str[str_count][str_ele_count])
                                            {
                                                dgv.Rows[i].Cells[j].Value = true; //設定セル格納
                                            }
                                            else if ("0" == str[str_count][str_ele_count])
                                            {
                                                dgv.Rows[i].Cells[j].Value = false; //設定セル格納
                                            }
                                            else
                                            {
                                                throw new Exception();
                                            }
                                            break;
                                        case 21:
                                            // Column 21 is read inverted when column 1 of the row
                                            // has no value: "1" stores false, and any other text
                                            // stores true without validation. When column 1 is
                                            // set, the normal "1"/"0" rule applies. ExportToFT2D
                                            // writes "1" for this column on rows without column 1,
                                            // so such rows read back as false.
                                            if (dgv.Rows[i].Cells[1].Value == null || dgv.Rows[i].Cells[1].Value.ToString() == "")
                                            {
                                                if ("1" == str[str_count][str_ele_count])
                                                {
                                                    dgv.Rows[i].Cells[j].Value = false; //設定セル格納
                                                }
                                                else
                                                {
                                                    dgv.Rows[i].Cells[j].Value = true; //設定セル格納
                                                }
                                            }
                                            else if ("1" == str[str_count][str_ele_count])
                                            {
                                                dgv.Rows[i].Cells[j].Value = true; //設定セル格納
                                            }
                                            else if ("0" == str[str_count][str_ele_count])
                                            {
                                                dgv.Rows[i].Cells[j].Value = false; //設定セル格納
                                            }
                                            else
                                            {
                                                throw new Exception();
                                            }
                                            break;
                                        case 5:
                                        case 8:
                                        case 19:
                                            // Columns 5, 8 and 19 are stored as false whenever
                                            // their element is non-empty; the element text is not
                                            // checked.
                                            dgv.Rows[i].Cells[j].Value = false;
                                            break;
                                        case 1: //RX周波数
                                            Decimal str_rcvfrq = decimal.Parse(str[str_count][str_ele_count]);
                                            // Tab 14 compares against tbl_Wx_Freq at the record's
                                            // position, as Import does. Every other tab reads the
                                            // three elements after the mapped receive position as
                                            // send frequency, shift and direction for freq_check,
                                            // so in this layout those must directly follow it.
                                            if (this._tabPageManager.GetSelectedTabIndex() == 14)
                                            {
                                                if (str_rcvfrq == decimal.Parse(tbl_Wx_Freq[str_count])) //値チェック
                                                {
                                                    dgv.Rows[i].Cells[j].Value = str_rcvfrq; //設定セル格納
                                                }
                                                else
                                                {
                                                    throw new Exception();
                                                }
                                            }
                                            else
                                            {
                                                Decimal str_sndfrq = decimal.Parse(str[str_count][str_ele_count + 1]);
                                                Decimal str_stfrq = decimal.Parse(str[str_count][str_ele_count + 2]);
                                                String str_shftdir = str[str_count][str_ele_count + 3];
                                                if (freq_check(str_rcvfrq, str_sndfrq, str_stfrq, str_shftdir, i))
                                                {
                                                    dgv.Rows[i].Cells[j].Value = str_rcvfrq; //設定セル格納
                                                }
                                                else
                                                {
                                                    throw new Exception();
                                                }
                                                break;
                                            }
                                            break;
                                        case 2:
                                        case 3: //Tｽﾃｯﾌﾟ

                                            dgv.Rows[i].Cells[j].Value = decimal.Parse(str[str_count][str_ele_count]); //設定セル格納

                                            break;
                                        case 9: //名称
                                            if (memoryname_check(str[str_count][str_ele_count]))
                                            {
                                                dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count]; //設定セル格納
                                            }
                                            else
                                            {
                                                throw new Exception();
                                            }
                                            break;
                                        case 51: //メモ

                                            dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count]; //設定セル格納
                                            break;
                                        case 12: //DCS
                                            if (-1 == Array.IndexOf(tbl_DcsCode, str[str_count][str_ele_count].PadLeft(3, '0')))
                                            {
                                                throw new Exception(); //異常終了 
                                            }
                                            dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count].PadLeft(3, '0'); //設定セル格納
                                            break;
                                        case 4: //シフト方向
                                            int select_index = this._tabPageManager.GetSelectedTabIndex();
                                            if (select_index == 3 || select_index == 4)
                                            {
                                                if (-1 == Array.IndexOf(tbl_ShiftDir_Vfo, str[str_count][str_ele_count]))
                                                {
                                                    throw new Exception(); //異常終了
                                                }
                                            }
                                            else
                                            {
                                                if (-1 == Array.IndexOf(tbl_ShiftDir, str[str_count][str_ele_count]))
                                                {
                                                    throw new Exception(); //異常終了
                                                }
                                            }

                                            dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count]; //設定セル格納
                                            break;
                                        case 6: //変調方式
                                            // The mode is looked up in tbl_Mode_FT2D and the same
                                            // index is read from tbl_Mode, so the two tables must
                                            // stay parallel. The result is written to both column
                                            // 6 and column 7.
                                            int idx_m = Array.IndexOf(tbl_Mode_FT2D, str[str_count][str_ele_count]);
                                            if (-1 == idx_m)
                                            {
                                                throw new Exception(); //異常終了                                                  
                                            }
                                            dgv.Rows[i].Cells[j].Value = tbl_Mode[idx_m];
                                            dgv.Rows[i].Cells[7].Value = tbl_Mode[idx_m];
                                            break;
                                        case 10: //ｽｹﾙﾁ
                                            // Squelch type, TX output and S-meter use the same
                                            // parallel-table translation: find the index in the
                                            // *_FT2D table, then take the value at that index in
                                            // the grid-side table.
                                            int idx_s = Array.IndexOf(this.tbl_SqlType_FT2D, str[str_count][str_ele_count]);
                                            if (-1 == idx_s)
                                            {
                                                throw new Exception();
                                            }
                                            dgv.Rows[i].Cells[j].Value = tbl_SqlType[idx_s];
                                            break;
                                        case 17:
                                            int idx_tx_output = Array.IndexOf(this.tbl_TxOutput_FT2D, str[str_count][str_ele_count]);
                                            if (-1 == idx_tx_output)
                                            {
                                                throw new Exception();
                                            }
                                            dgv.Rows[i].Cells[j].Value = tbl_TxOutput[idx_tx_output];
                                            break;
                                        case 15:
                                            // Columns 15 and 16 ignore the element's text. Any
                                            // non-empty element stores the first entry of the DGID
                                            // list for the row's receive frequency, which needs
                                            // column 1 to already hold a decimal.
                                            var rxspec_str = GetRxDgidList((decimal)dgv.Rows[i].Cells[1].Value);
                                            dgv.Rows[i].Cells[j].Value = rxspec_str[0]; //設定セル格納            
                                            break;
                                        case 16:
                                            var tx_str = GetTxDgidList((decimal)dgv.Rows[i].Cells[1].Value);
                                            dgv.Rows[i].Cells[j].Value = tx_str[0]; //設定セル格納
                                            break;
                                        case 23:
                                            int idx_s_meter = Array.IndexOf(this.tbl_Smeter_FT2D, str[str_count][str_ele_count]);
                                            if (-1 == idx_s_meter)
                                            {
                                                throw new Exception();
                                            }
                                            dgv.Rows[i].Cells[j].Value = tbl_Smeter[idx_s_meter];
                                            break;
                                        default:
                                            // Unmapped choice columns must match the list from
                                            // selectedDgvList for column j, as in Import.
                                            if (-1 == Array.IndexOf(selectedDgvList(j), str[str_count][str_ele_count]))
                                            {
                                                throw new Exception(); //異常終了
                                            }

                                            dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count]; //設定セル格納
                                            break;

                                    }
                                }
                            }
                        }
                        // One record is consumed per visible row, however many of its positions
                        // the mapping used.
                        str_count++;
                    }
                }

                // The same bank-count limit as in Import: any of columns 27 to 50 exceeding
                // BankMax rejects the import.
                for (int ii = 0; ii < 24; ii++)
                {
                    if (get_BankCount(27 + ii) > this.BankMax)
                    {
                        throw new Exception(); //異常終了
                    }
                }

                result = true;
                allLimited(dgv);
                this.IsSave = false;
            }
            catch
            {
                // Any exception inside the try restores the pre-import grid and returns false.
                Undo();
                allLimited(dgv);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// FT2D形式にエクスポートする
        /// </summary>
        /// <returns>エクスポートしたデータ</returns>
        public String[][] ExportToFT2D()
        {
            // Writes each visible row into the tbl_to_FT2D positions for the open tab, the reverse
            // of ImportFromFT2D.
            DataGridView dgv = selectedDgv();
            var tab_index = this._tabPageManager.GetSelectedTabIndex();
            int cols = 0;
            // The width comes from column 51's mapped position. If that position is p, each record
            // gets p + 3 elements, the page index goes to element p + 1 (Length - 2), and element
            // p + 2 stays null. Positions that no visible mapped column targets also stay null.
            cols = tbl_to_FT2D[51, tab_index];
            int rows = 0;
            for (int j = 0; j <= dgv.Rows.Count - 1; j++)
            {
                if (dgv.Rows[j].Visible)//行チェック
                {
                    rows++;
                }
            }
            String[][] str;
            str = new String[rows][];

            int count = 0;
            for (int row = 0; row <= dgv.Rows.Count - 1; row++) //行ﾙｰﾌﾟ
            {
                if (dgv.Rows[row].Visible)//行チェック
                {
                    str[count] = new String[cols + 3];
                    str[count][0] = dgv.Rows[row].HeaderCell.Value.ToString(); //行ﾍｯﾀﾞ

                    str[count][str[count].Length - 2] = tabc_DataForm.SelectedIndex.ToString(); //ページ指定
                    int str_cell_cl = 1; //str_fl_clからのｼﾌﾄ数
                    for (int col = 0; col <= dgv.Columns.Count - 1; col++)
                    {
                        if (dgv.Columns[col].Visible)//列チェック
                        {
                            // A column mapped to -1 is not exported. The mapped position, not the
                            // visible order, decides where each value lands.
                            str_cell_cl = tbl_to_FT2D[col, tab_index];
                            if (str_cell_cl != -1)
                            {
                                str[count][str_cell_cl] = "";
                                if (dgv.Rows[row].Cells[col].Value != null)
                                {
                                    switch (col)
                                    {
                                        case 0:
                                        case 22:
                                        case 25:
                                        case 26:
                                        case 27:
                                        case 28:
                                        case 29:
                                        case 30:
                                        case 31:
                                        case 32:
                                        case 33: //ON/OFFの場合
                                        case 34:
                                        case 35:
                                        case 36:
                                        case 37:
                                        case 38:
                                        case 39:
                                        case 40:
                                        case 41:
                                        case 42:
                                        case 43:
                                        case 44:
                                        case 45:
                                        case 46:
                                        case 47:
                                        case 48:
                                        case 49:
                                        case 50:
                                            // Flags export as "1" or "0", or as empty when column
                                            // 1 of the row has no value.
                                            if (dgv.Rows[row].Cells[1].Value == null || dgv.Rows[row].Cells[1].Value.ToString() == "")
                                            {
                                                str[count][str_cell_cl] = ""; //空の場合
                                            }
                                            else if (dgv.Rows[row].Cells[col].EditedFormattedValue.Equals(true))
                                            {
                                                str[count][str_cell_cl] = "1";
                                            }
                                            else
                                            {
                                                str[count][str_cell_cl] = "0";
                                            }
                                            break;
                                        case 21:
                                            // Column 21 exports "1" on a row without column 1,
                                            // which ImportFromFT2D reads back inverted as false.
                                            if (dgv.Rows[row].Cells[1].Value == null || dgv.Rows[row].Cells[1].Value.ToString() == "")
                                            {
                                                str[count][str_cell_cl] = "1"; //空の場合
                                            }
                                            else if (dgv.Rows[row].Cells[col].EditedFormattedValue.Equals(true))
                                            {
                                                str[count][str_cell_cl] = "1";
                                            }
                                            else
                                            {
                                                str[count][str_cell_cl] = "0";
                                            }
                                            break;
                                        case 6:
                                            // Mode, squelch type, TX output and S-meter are
                                            // translated back through the parallel tables. A grid
                                            // value missing from the grid-side table exports as
                                            // empty.
                                            int idx = Array.IndexOf(tbl_Mode, dgv.Rows[row].Cells[col].Value.ToString());
                                            if (-1 == idx)
                                            {
                                                str[count][str_cell_cl] = "";
                                            }
                                            else
                                            {
                                                str[count][str_cell_cl] = changeCSVStr(tbl_Mode_FT2D[idx]);
                                            }
                                            break;
                                        case 10:
                                            var s_idx = Array.IndexOf(this.tbl_SqlType, dgv.Rows[row].Cells[col].Value.ToString());
                                            if (-1 == s_idx)
                                            {
                                                str[count][str_cell_cl] = "";
                                            }
                                            else
                                            {
                                                str[count][str_cell_cl] = changeCSVStr(tbl_SqlType_FT2D[s_idx]);
                                            }
                                            break;
                                        case 17:
                                            var tx_idx = Array.IndexOf(this.tbl_TxOutput, dgv.Rows[row].Cells[col].Value.ToString());
                                            if (-1 == tx_idx)
                                            {
                                                str[count][str_cell_cl] = "";
                                            }
                                            else
                                            {
                                                str[count][str_cell_cl] = changeCSVStr(tbl_TxOutput_FT2D[tx_idx]);
                                            }
                                            break;
                                        case 23:
                                            var s_meter_idx = Array.IndexOf(this.tbl_Smeter, dgv.Rows[row].Cells[col].Value.ToString());
                                            if (-1 == s_meter_idx)
                                            {
                                                str[count][str_cell_cl] = "";
                                            }
                                            else
                                            {
                                                str[count][str_cell_cl] = changeCSVStr(tbl_Smeter_FT2D[s_meter_idx]);
                                            }
                                            break;
                                        default:
                                            str[count][str_cell_cl] = changeCSVStr(dgv.Rows[row].Cells[col].Value.ToString()); //CSV用文字列変換
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    count++;
                }
            }

            return str;
        }

        /// <summary>
        /// フォームにファイル読込
        /// </summary>
        /// <param name="str">読み込んだ配列</param>
        /// <returns>読み込み成功したかどうか</returns>
        public Boolean ImportFromFTM(String[][] str)
        {
            // Fills part of dgv_Normal or dgv_Pms from records laid out by tbl_to_FTM. The last
            // element of the first record is a format number that must suit the open tab: 0 or 1
            // on tab 0, 2 or 3 on tab 2. GetFTMCSVRowInfo turns that number into a starting row
            // and a row count, and rows outside that range are put back from backupObj. Columns
            // the layout does not carry receive fixed defaults.
            Boolean result = false;

            DataGridView dgv = selectedDgv();

            //リセット
            backup();
            if (dgv.Equals(dgv_Normal)) { reset_Norm(); }
            else if (dgv.Equals(dgv_Pms)) { reset_Pms(); }
            else
            {
                // This exception is thrown after backup() and the reset but outside the try, so it
                // reaches the caller.
                throw new Exception(); //異常終了
            }

            try
            {
                //特別チャンネルチェック
                int dir = int.Parse(str[0][str[0].Length - 1]); //ユニットINフォーマット
                // dir comes from the data, while tab_idx comes from the open page. Each tab
                // accepts only its two formats, and any other tab rejects the import.
                int tab_idx = this._tabPageManager.GetSelectedTabIndex();
                if (tab_idx == 0)
                {
                    //側でチェック。TX/RX
                    if (dir != 0 && dir != 1)
                    {
                        throw new Exception();
                    }
                }
                else if (tab_idx == 2)
                {
                    //側でチェック　REG BANK
                    if (dir != 2 && dir != 3)
                    {
                        throw new Exception();
                    }
                }
                else //それ以外以上
                {
                    throw new Exception();
                }

                // Only format 0 requires element 2 of the first record to be non-empty.
                if (dir == 0) //通常CHの場合
                {
                    if (str[0][2] == null || str[0][2] == "") //RX周波数ない場合
                    {
                        throw new Exception(); //異常終了
                    }
                }

                int str_count = 0; //読み取りリスト行進める変数
                // GetFTMCSVRowInfo fills both values through ref parameters; a false return
                // rejects the import.
                int startRowIdx = 0, rowMemNum=0; //チャンネル指定
                //開始行、CH数取得
                if (!GetFTMCSVRowInfo(dir, ref startRowIdx, ref rowMemNum))
                {
                    throw new Exception(); //異常終了  
                }

                //読み込み無し行を戻す
                for (int LoopRow = 0; LoopRow < dgv.RowCount; LoopRow++)
                {
                    // Rows outside [startRowIdx, startRowIdx + rowMemNum) are copied back cell by
                    // cell from backupObj[tab_idx], hidden columns included. For example, a start
                    // of 100 and a count of 50 restore rows 0 to 99 and 150 onward, while records
                    // 0 to 49 fill rows 100 to 149.
                    if (LoopRow < startRowIdx || startRowIdx + rowMemNum <= LoopRow)
                    {
                        for (int LoopCol = 0; LoopCol < dgv.ColumnCount; LoopCol++)
                        {
                            dgv.Rows[LoopRow].Cells[LoopCol].Value = this.backupObj[tab_idx][LoopRow, LoopCol];
                        }
                    }
                }

                //読み取り行のループ
                for (int i = startRowIdx; i < startRowIdx + rowMemNum; i++) //ｴｸｾﾙの行ループ
                {
                    // Row visibility is not checked here. A row index past the end of the grid is
                    // skipped and consumes no record.
                    if (i < dgv.Rows.Count) //行チェック
                    {
                        int str_ele_count = 1; //charaを読み取る位置変数
                        clear(dgv, i);

                        for (int j = 0; j <= dgv.Columns.Count - 1; j++)
                        {
                            if (dgv.Columns[j].Visible) //列チェック
                            {
                                // tbl_to_FTM is indexed by column alone, so the same positions
                                // apply on both tabs. A column mapped to -1 gets a default instead
                                // of data.
                                str_ele_count = tbl_to_FTM[j];
                                if (str_ele_count == -1)
                                {
                                    switch (j)
                                    {
                                        case 0:
                                            // Column 0 defaults to true only for grid row 0 and to
                                            // false for every other row.
                                            if (0 < i)
                                            {
                                                dgv.Rows[i].Cells[j].Value = false;
                                            }
                                            else
                                            {
                                                dgv.Rows[i].Cells[j].Value = true;
                                            }
                                            break;
                                        case 5:
                                        case 19:
                                        case 21:
                                        case 22:
                                        case 25:
                                        case 27:
                                        case 28:
                                        case 29:
                                        case 30:
                                        case 31:
                                        case 32:
                                        case 33:
                                        case 34:
                                        case 35:
                                        case 36:
                                        case 37:
                                        case 38:
                                        case 39:
                                        case 40:
                                        case 41:
                                        case 42:
                                        case 43:
                                        case 44:
                                        case 45:
                                        case 46:
                                        case 47:
                                        case 48:
                                        case 49:
                                        case 50:
                                            // These flags are always false when the layout does
                                            // not carry them.
                                            dgv.Rows[i].Cells[j].Value = false;
                                            break;
                                        case 15: //RX Dgid            
                                            // The DGID and S-meter defaults are written only when
                                            // column 1 already holds a receive frequency. Columns
                                            // run in ascending order, so column 1 of this row has
                                            // been filled by now if its element was present.
                                            if (dgv.Rows[i].Cells[1].Value == null || dgv.Rows[i].Cells[1].Value.ToString() == "")
                                            {
                                                break;
                                            }
                                            var rxspec_str = GetRxDgidList((decimal)dgv.Rows[i].Cells[1].Value);
                                            dgv.Rows[i].Cells[j].Value = rxspec_str[0]; //設定セル格納
                                            break;
                                        case 16: //TX Dgid 
                                            if (dgv.Rows[i].Cells[1].Value == null || dgv.Rows[i].Cells[1].Value.ToString() == "")
                                            {
                                                break;
                                            }
                                            var tx_str = GetTxDgidList((decimal)dgv.Rows[i].Cells[1].Value);
                                            dgv.Rows[i].Cells[j].Value = tx_str[0]; //設定セル格納
                                            break;
                                        case 23://SメーターSQL
                                            if (dgv.Rows[i].Cells[1].Value == null || dgv.Rows[i].Cells[1].Value.ToString() == "")
                                            {
                                                break;
                                            }
                                            dgv.Rows[i].Cells[j].Value = this.tbl_Smeter[0];
                                            break;
                                    }
                                }
                                else if (str[str_count][str_ele_count] != null && str[str_count][str_ele_count] != "")
                                {
                                    // A mapped column whose element is empty is skipped, as in the
                                    // other imports.
                                    switch (j)
                                    {
                                        case 26: //NtTSC
                                            // Column 26 accepts only "0" or "1".
                                            if ("0" == str[str_count][str_ele_count])
                                            {
                                                dgv.Rows[i].Cells[j].Value = false; //設定セル格納
                                            }
                                            else if ("1" == str[str_count][str_ele_count])
                                            {
                                                dgv.Rows[i].Cells[j].Value = true; //設定セル格納
                                            }
                                            else
                                            {
                                                throw new Exception();
                                            }
                                            break;
                                        case 1: //RX周波数
                                            // The three elements after the receive frequency are
                                            // read as send frequency, shift and direction, and
                                            // checked by freq_check for grid row i.
                                            Decimal str_rcvfrq = decimal.Parse(str[str_count][str_ele_count]);
                                            Decimal str_sndfrq = decimal.Parse(str[str_count][str_ele_count + 1]);
                                            Decimal str_stfrq = decimal.Parse(str[str_count][str_ele_count + 2]);
                                            String str_shftdir = str[str_count][str_ele_count + 3];
                                            if (freq_check(str_rcvfrq, str_sndfrq, str_stfrq, str_shftdir, i))
                                            {
                                                dgv.Rows[i].Cells[j].Value = str_rcvfrq; //設定セル格納
                                            }
                                            else
                                            {
                                                throw new Exception(); //異常終了
                                            }
                                            break;
                                        case 2:
                                        case 3: //Tｽﾃｯﾌﾟ

                                            dgv.Rows[i].Cells[j].Value = decimal.Parse(str[str_count][str_ele_count]); //設定セル格納

                                            break;
                                        case 9: //名称
                                            if (memoryname_check(str[str_count][str_ele_count]))
                                            {
                                                dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count]; //設定セル格納
                                            }
                                            else
                                            {
                                                throw new Exception();
                                            }
                                            break;
                                        case 51: //メモ

                                            dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count]; //設定セル格納
                                            break;
                                        case 12: //DCS
                                            if (-1 == Array.IndexOf(tbl_DcsCode, str[str_count][str_ele_count].PadLeft(3, '0')))
                                            {
                                                throw new Exception(); //異常終了 
                                            }
                                            dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count].PadLeft(3, '0'); //設定セル格納
                                            break;
                                        case 6:
                                            // Mode and squelch type are translated through the
                                            // parallel *_FTM tables, and the mode is written to
                                            // columns 6 and 7.
                                            int idx_m = Array.IndexOf(this.tbl_Mode_FTM, str[str_count][str_ele_count]);
                                            if (-1 == idx_m)
                                            {
                                                throw new Exception(); //異常終了                                                  
                                            }
                                            dgv.Rows[i].Cells[j].Value = tbl_Mode[idx_m];
                                            dgv.Rows[i].Cells[7].Value = tbl_Mode[idx_m];
                                            break;
                                        case 10: //ｽｹﾙﾁ
                                            int idx_s = Array.IndexOf(this.tbl_SqlType_FTM, str[str_count][str_ele_count]);
                                            if (-1 == idx_s)
                                            {
                                                throw new Exception();
                                            }
                                            dgv.Rows[i].Cells[j].Value = tbl_SqlType[idx_s];
                                            break;
                                        case 17:
                                            // Column 17 is set to SOHIGH for any non-empty
                                            // element; the text itself is not read.
                                            dgv.Rows[i].Cells[j].Value = SOHIGH;
                                            break;
                                        default:
                                            if (-1 == Array.IndexOf(selectedDgvList(j), str[str_count][str_ele_count]))
                                            {
                                                throw new Exception(); //異常終了
                                            }

                                            dgv.Rows[i].Cells[j].Value = str[str_count][str_ele_count]; //設定セル格納
                                            break;

                                    }
                                }
                            }
                        }
                        // str_count advances once per row inside the grid, so record k lands in
                        // row startRowIdx + k.
                        str_count++;
                    }
                }
                result = true;
                allLimited(dgv);
                this.IsSave = false;
            }
            catch (Exception)
            {
                // Any exception makes Undo restore the whole grid, including the rows copied back
                // from backupObj, and the method returns false.
                Undo();
                allLimited(dgv);
                result = false;
            }

            return result;
        }
    }
}
