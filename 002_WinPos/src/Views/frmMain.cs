using System;
using System.Windows.Forms;

namespace WinPos.Views
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            using (frmPST frm = new frmPST())
            {
                if (frm.ShowDialog(this) != DialogResult.OK) Close();
            }
        }

        private void mnuQR_Click(object sender, EventArgs e)
        {
            using (frmQR frm = new frmQR())
            {
                frm.ShowDialog(this);
            }
        }
    }
}
