/*
 * A settings form whose constructor taking a DataForm builds the designer layout, then keeps that
 * form and the Settings object it returns.
 */
using System.Windows.Forms;

namespace ADMS11
{
    public partial class SetForm : Form
    {
        private TextBox[] CallsignCodeArray = new TextBox[17];
        private ComboBox[] CallsignSsIdArray = new ComboBox[17];
        mojiConvert mojiConv = new mojiConvert();
        System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
        System.Resources.ResourceManager resources = new System.Resources.ResourceManager("ADMS11.Strings", typeof(DataForm).Assembly);

        private int NON_INDEX = -1;
        private int setDisplayFlag;
        private DataForm cDataForm;
        private Settings db;

        /// <summary>
        /// Does not call InitializeComponent, so no controls exist and cDataForm and db stay null.
        /// </summary>
        public SetForm()
        {
        }

        public SetForm(DataForm dataform)
        {
            this.setDisplayFlag = 0;
            InitializeComponent();
            cDataForm = dataform;
            // Needs a non-null dataform; a null argument throws NullReferenceException here.
            db = cDataForm.GetDB();
        }
    }
}
