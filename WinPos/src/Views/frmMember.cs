/*
 * A search dialog that loads the static keywordSearch into its box on Load and runs the search at
 * once, binding CODExtension.GetNewCODAccount's result to the grid. A double-click on a data row
 * copies three columns of that row into static fields of frmD2H or frmLicensePlate, chosen by the
 * form's Tag, and closes the dialog with OK; the caller reads those statics after ShowDialog
 * returns.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Extensions;

namespace WinPos.Views
{
    /// <summary>
    /// Finds the COD accounts of a keyword (a mobile number or an account id, keywordSearch to
    /// start with); the account picked goes back in frmLicensePlate.accountCode, CodAccountGroup
    /// and Percentage (frmD2H's when the Tag is "D2H").
    /// </summary>
    public class frmMember : Form
    {
        public static string keywordSearch = string.Empty;
        private readonly TextBox txtKeyword = new TextBox { Location = new Point(12, 12), Size = new Size(300, 23) };
        private readonly DataGridView dgvAccount = new DataGridView { Location = new Point(12, 44), Size = new Size(660, 260), ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };

        public readonly Button btnSearchMember = new Button { Text = "Search", Location = new Point(318, 11), Size = new Size(75, 25) };

        public frmMember()
        {
            // The second argument is always an empty string here, and each search replaces the
            // grid's DataSource with whatever the call returns.
            btnSearchMember.Click += (s, e) => dgvAccount.DataSource = CODExtension.GetNewCODAccount(txtKeyword.Text.Trim(), string.Empty);
            dgvAccount.CellDoubleClick += (s, e) =>
            {
                // A double-click on the header row gives RowIndex -1, which has no bound item, so
                // it is ignored.
                if (e.RowIndex < 0) return;
                // The cast needs the grid to be bound to a DataTable or DataView, so that each
                // row's bound item is a DataRowView.
                DataRow account = ((DataRowView)dgvAccount.Rows[e.RowIndex].DataBoundItem).Row;
                // Calling Equals on the literal means a null or non-string Tag falls to the
                // frmLicensePlate branch instead of throwing.
                if ("D2H".Equals(Tag))
                {
                    frmD2H.accountCode = ParseUtil.ParseObjectToString(account["MemberNo"]);
                    frmD2H.CodAccountGroup = ParseUtil.ParseObjectToString(account["CustomerGroup"]);
                    frmD2H.Percentage = ParseUtil.ParseObjectToString(account["Surcharge"]);
                }
                else
                {
                    frmLicensePlate.accountCode = ParseUtil.ParseObjectToString(account["MemberNo"]);
                    frmLicensePlate.CodAccountGroup = ParseUtil.ParseObjectToString(account["CustomerGroup"]);
                    frmLicensePlate.Percentage = ParseUtil.ParseObjectToString(account["Surcharge"]);
                }
                // Setting DialogResult closes the modal dialog, so only a picked row ends it with
                // OK.
                DialogResult = DialogResult.OK;
            };
            Load += (s, e) =>
            {
                txtKeyword.Text = keywordSearch;
                // PerformClick runs the same search as the button, so the grid is filled before
                // the user types, even when keywordSearch is empty.
                btnSearchMember.PerformClick();
            };
            Text = "COD Account";
            ClientSize = new Size(684, 316);
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnSearchMember;
            Controls.AddRange(new Control[] { txtKeyword, btnSearchMember, dgvAccount });
        }
    }
}
