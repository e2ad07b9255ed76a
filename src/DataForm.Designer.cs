using System.Windows.Forms;

namespace ADMS11
{
    partial class DataForm
    {
        private TabControl tabc_DataForm;
        private DataGridView dgv_Normal;
        private DataGridView dgv_Skip;
        private DataGridView dgv_Pms;
        private DataGridView dgv_VfoA;
        private DataGridView dgv_VfoB;
        private DataGridView dgv_Home;
        private DataGridView dgv_AmFm;
        private DataGridView dgv_Slpr;
        private DataGridView dgv_Tanpa;
        private DataGridView dgv_MicC;
        private DataGridView dgv_Rescue;
        private DataGridView dgv_FireF;
        private DataGridView dgv_Jr;
        private DataGridView dgv_Vhf;
        private DataGridView dgv_Wx;

        private void InitializeComponent()
        {
            this.tabc_DataForm = new TabControl();
            this.dgv_Normal = new DataGridView();
            this.dgv_Skip = new DataGridView();
            this.dgv_Pms = new DataGridView();
            this.dgv_VfoA = new DataGridView();
            this.dgv_VfoB = new DataGridView();
            this.dgv_Home = new DataGridView();
            this.dgv_AmFm = new DataGridView();
            this.dgv_Slpr = new DataGridView();
            this.dgv_Tanpa = new DataGridView();
            this.dgv_MicC = new DataGridView();
            this.dgv_Rescue = new DataGridView();
            this.dgv_FireF = new DataGridView();
            this.dgv_Jr = new DataGridView();
            this.dgv_Vhf = new DataGridView();
            this.dgv_Wx = new DataGridView();
            this.SuspendLayout();

            // one page a grid, in tab order
            this.dgvs = new DataGridView[] { dgv_Normal, dgv_Skip, dgv_Pms, dgv_VfoA, dgv_VfoB, dgv_Home, dgv_AmFm, dgv_Slpr, dgv_Tanpa, dgv_MicC, dgv_Rescue, dgv_FireF, dgv_Jr, dgv_Vhf, dgv_Wx };
            string[] texts = { "Memory", "Skip", "PMS", "VFO A", "VFO B", "Home", "AM/FM", "SLPR", "TANPA", "MIC C", "RESCUE", "FIRE", "JR", "VHF", "WX" };
            for (int i = 0; i < dgvs.Length; i++)
            {
                dgvs[i].Dock = DockStyle.Fill;
                dgvs[i].AllowUserToAddRows = false;
                dgvs[i].AllowUserToDeleteRows = false;
                dgvs[i].RowHeadersWidth = 70;
                TabPage page = new TabPage(texts[i]);
                page.Controls.Add(dgvs[i]);
                this.tabc_DataForm.TabPages.Add(page);
            }
            this.tabc_DataForm.Dock = DockStyle.Fill;

            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.tabc_DataForm);
            this.Text = "DataForm";
            this.ResumeLayout(false);
        }
    }
}
