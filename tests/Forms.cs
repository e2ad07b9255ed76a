using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ADMS11.Tests
{
    /// <summary>
    /// Opens tabs of a DataForm and makes rows in the program's own CSV layout.
    /// </summary>
    static class Forms
    {
        public static void Select(DataForm form, int tab)
        {
            form.Controls.OfType<TabControl>().Single().SelectedIndex = tab;
        }

        public static object Cell(DataForm form, int row, int col)
        {
            return form.selectedDgv().Rows[row].Cells[col].Value;
        }

        /// <summary>
        /// Empty rows of the own layout: header, 52 values, tab index.
        /// </summary>
        public static String[][] Rows(int count, int tab)
        {
            return Enumerable.Range(0, count).Select(i =>
            {
                String[] row = Enumerable.Repeat("", 54).ToArray();
                row[0] = (i + 1).ToString();
                row[53] = tab.ToString();
                return row;
            }).ToArray();
        }

        /// <summary>
        /// An FM channel: element col + 1 holds column col.
        /// </summary>
        public static void Channel(String[] row, String rx, String tx, String shift, String name)
        {
            row[2] = rx;
            row[3] = tx;
            row[4] = "0.600";
            row[5] = shift;
            row[7] = "FM";
            row[8] = "DN";
            row[10] = name;
            row[11] = "TONE SQL";
            row[12] = "88.5 Hz";
            row[13] = "23";
        }
    }
}
