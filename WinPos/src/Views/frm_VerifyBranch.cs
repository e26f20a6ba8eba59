using System;
using System.Windows.Forms;

namespace WinPos.Views
{
    /// <summary>
    /// Asks for the branch code when config.ini has none; frmPST writes it back to config.ini.
    /// </summary>
    public partial class frm_VerifyBranch : Form
    {
        public frm_VerifyBranch()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtBranchId.Text)) return;
            frmPST._branchId = txtBranchId.Text.Trim().ToUpper();
            this.DialogResult = DialogResult.OK;
        }
    }
}
