/*
 * Loads the list from D2HHeadService.SearchD2HNoList when the form opens and shows it read-only
 * with whole-row selection. OK, or a double click on a data row, copies the current row's D2HNo
 * cell into _selectedD2HNo and closes with OK.
 */
using System.Drawing;
using System.Windows.Forms;
using WinPos.Services.D2H;

namespace WinPos.Views
{
    /// <summary>
    /// Lists the branch's open D2H slips; the one chosen (OK or a double-click) is in _selectedD2HNo.
    /// </summary>
    public class frmD2HSearch : Form
    {
        public string _selectedD2HNo = string.Empty;
        private readonly DataGridView dgvD2HNo = new DataGridView { Location = new Point(12, 12), Size = new Size(536, 300), ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly Button btnOK = new Button { Text = "ตกลง", DialogResult = DialogResult.OK, Location = new Point(180, 322), Size = new Size(95, 32) };
        private readonly Button btnCancel = new Button { Text = "ยกเลิก", DialogResult = DialogResult.Cancel, Location = new Point(285, 322), Size = new Size(95, 32) };

        public frmD2HSearch()
        {
            ClientSize = new Size(560, 366);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Text = "D2H No.";
            CancelButton = btnCancel;
            // The bound data needs a column named D2HNo for this lookup. With no current row, or
            // an empty cell, the result is an empty string.
            btnOK.Click += (s, e) => _selectedD2HNo = dgvD2HNo.CurrentRow?.Cells["D2HNo"].Value?.ToString() ?? string.Empty;
            // Header double clicks give row index -1 and are ignored. PerformClick sends data-row
            // double clicks through the OK handler and the button's OK result.
            dgvD2HNo.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnOK.PerformClick(); };
            Load += (s, e) => dgvD2HNo.DataSource = D2HHeadService.SearchD2HNoList();
            Controls.AddRange(new Control[] { dgvD2HNo, btnOK, btnCancel });
        }
    }
}
