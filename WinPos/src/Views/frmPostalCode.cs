/*
 * Filters Master.oMasterData.PostalCode by the typed keyword into an anonymous projection bound to
 * the grid. On OK it looks the chosen row's postalCodeId back up in the master list and stores the
 * full record in Master.oPostalCode. Find tries an exact code match first and opens this dialog
 * only when it gets zero or several matches, then returns whatever the dialog left behind.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinPos.Models;

namespace WinPos.Views
{
    /// <summary>
    /// Finds a postal code in the branch's master data by code, tambon, amphur or province; the one
    /// chosen is left in Master.oPostalCode (emptied when none is chosen).
    /// </summary>
    public class frmPostalCode : Form
    {
        private readonly TextBox txtKeyword = new TextBox { Location = new Point(12, 12), Size = new Size(430, 24) };
        private readonly DataGridView dgvPostalCode = new DataGridView { Location = new Point(12, 44), Size = new Size(536, 300), ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly Button btnSearch = new Button { Text = "ค้นหา", Location = new Point(452, 10), Size = new Size(96, 28) };
        private readonly Button btnOK = new Button { Text = "ตกลง", DialogResult = DialogResult.OK, Location = new Point(180, 354), Size = new Size(95, 32) };
        private readonly Button btnCancel = new Button { Text = "ยกเลิก", DialogResult = DialogResult.Cancel, Location = new Point(285, 354), Size = new Size(95, 32) };

        public frmPostalCode()
        {
            ClientSize = new Size(560, 398);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Text = "รหัสไปรษณีย์";
            AcceptButton = btnSearch;
            CancelButton = btnCancel;
            // The reset makes Master.oPostalCode an empty record whenever the dialog is cancelled,
            // so Find never returns the pick from an earlier search.
            Master.oPostalCode = new MasterPostalCode();
            btnSearch.Click += (s, e) =>
            {
                var key = txtKeyword.Text.Trim();
                // An empty keyword matches nothing because of the length check. The code must
                // match exactly, while district, amphur and province match by substring, and null
                // fields count as empty. A null master list gives the grid a null DataSource.
                dgvPostalCode.DataSource = Master.oMasterData.PostalCode?.Where(x => key.Length > 0
                    && (x.postalCode == key || (x.district ?? "").Contains(key) || (x.amphur ?? "").Contains(key) || (x.province ?? "").Contains(key)))
                    .Select(x => new { x.postalCode, x.district, x.amphur, x.province, x.postalCodeId }).ToList();
            };
            btnOK.Click += (s, e) =>
            {
                // The id is read from the projection's postalCodeId column; with no current row it
                // is null, and the lookup below falls back to an empty record.
                var id = dgvPostalCode.CurrentRow?.Cells["postalCodeId"].Value?.ToString();
                Master.oPostalCode = Master.oMasterData.PostalCode?.FirstOrDefault(x => id != null && x.postalCodeId == id) ?? new MasterPostalCode();
            };
            // Because btnOK carries DialogResult.OK, PerformClick both stores the pick and closes
            // the dialog.
            dgvPostalCode.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnOK.PerformClick(); };
            Controls.AddRange(new Control[] { txtKeyword, btnSearch, dgvPostalCode, btnOK, btnCancel });
        }

        /// <summary>
        /// The master data's one row of a postal code as typed, else the row picked here (empty when none is).
        /// </summary>
        public static MasterPostalCode Find(string code)
        {
            // Example: a code found in exactly one row returns that row at once, while a code
            // found in two rows, or in none, opens the search dialog.
            var rows = Master.oMasterData.PostalCode?.Where(x => x.postalCode == code).ToList();
            if (rows?.Count == 1)
                return rows[0];
            // The search opens modally without an owner, and its constructor empties
            // Master.oPostalCode first, so a cancelled search returns an empty record and not
            // null.
            using (var search = new frmPostalCode())
                search.ShowDialog();
            return Master.oPostalCode;
        }
    }
}
