using System.Collections.Generic;
using System.Windows.Forms;

namespace subWin
{
    /// <summary>
    /// Keeps the pages of a TabControl in their first order.
    /// </summary>
    public class TabPageManager
    {
        private TabControl tabControl;
        private List<TabPage> pages;

        public TabPageManager(TabControl tabControl)
        {
            this.tabControl = tabControl;
            pages = new List<TabPage>();
            foreach (TabPage page in tabControl.TabPages)
            {
                pages.Add(page);
            }
        }

        /// <summary>
        /// Index of the selected page among the pages kept here.
        /// </summary>
        public int GetSelectedTabIndex()
        {
            return pages.IndexOf(tabControl.SelectedTab);
        }
    }
}
