/*
 * Prompts for free text under a label the caller sets. OK copies the trimmed text into ReasonStr
 * and closes the dialog. Cancel or Escape closes it and leaves ReasonStr empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinPos.Views
{
    /// <summary>
    /// Asks the D2H user for a text (a reason): the prompt in lblFirstRow, the text in ReasonStr on OK.
    /// </summary>
    public class frmD2HPopupTextbox : Form
    {
        /// <summary>
        /// Public so the caller can set the prompt text before showing the dialog.
        /// </summary>
        public Label lblFirstRow = new Label { Location = new Point(12, 12), Size = new Size(396, 24), Font = new Font("Tahoma", 11F) };
        public string ReasonStr = string.Empty;
        private readonly TextBox txtReason = new TextBox { Location = new Point(12, 42), Size = new Size(396, 60), Multiline = true };
        private readonly Button btnOK = new Button { Text = "ตกลง", DialogResult = DialogResult.OK, Location = new Point(110, 112), Size = new Size(95, 32) };
        private readonly Button btnCancel = new Button { Text = "ยกเลิก", DialogResult = DialogResult.Cancel, Location = new Point(215, 112), Size = new Size(95, 32) };

        public frmD2HPopupTextbox()
        {
            ClientSize = new Size(420, 156);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Text = "D2H";
            CancelButton = btnCancel;
            // Runs on OK before ShowDialog returns, so ReasonStr is already set. Blank input gives
            // an empty string, which the caller must reject itself.
            btnOK.Click += (s, e) => ReasonStr = txtReason.Text.Trim();
            Controls.AddRange(new Control[] { lblFirstRow, txtReason, btnOK, btnCancel });
        }
    }
}
