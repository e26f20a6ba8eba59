/*
 * At Load, binds the grid to the static _cMSDescription list. OK or a double-click copies the
 * current row's order_number to frmCMS._orderNumber and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using WinPos.Models;

namespace WinPos.Views
{
    /// <summary>
    /// The EasyShip orders of one look-up; the one picked goes back in frmCMS._orderNumber.
    /// </summary>
    public partial class frmCMSDesc : Form
    {
        /// <summary>
        /// Static, so the caller fills it before showing the form, and it outlives each instance.
        /// </summary>
        public static CMSDescription _cMSDescription = new CMSDescription();

        public frmCMSDesc()
        {
            InitializeComponent();
        }

        private void frmCMSDesc_Load(object sender, EventArgs e)
        {
            DataGridView1.AutoGenerateColumns = false;
            DataGridView1.DataSource = _cMSDescription.cmsDescriptions;
        }

        private void DataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => btnOK_Click(sender, e);

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no current row, nothing is written and the dialog stays open.
            if (DataGridView1.CurrentRow == null) return;
            frmCMS._orderNumber = ((CMSDescriptionDetail)DataGridView1.CurrentRow.DataBoundItem).order_number;
            DialogResult = DialogResult.OK;
        }
    }
}
