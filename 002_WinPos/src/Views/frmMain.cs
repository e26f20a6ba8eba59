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

        private void mnuQR_Click(object sender, EventArgs e)
        {
            using (frmQR frm = new frmQR())
            {
                frm.ShowDialog(this);
            }
        }
    }
}
