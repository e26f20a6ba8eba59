/*
 * Builds its label and OK button in code. The caller sets status after construction, and Load
 * picks one of two messages from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinPos.Views.Popup
{
    /// <summary>
    /// Tells the clerk how the club sign-up ended: status 1 registered, anything else failed.
    /// </summary>
    public class frmPopupFinishFlow : Form
    {
        public int status = 0;

        public frmPopupFinishFlow()
        {
            var lblMessage = new Label { AutoSize = false, Location = new Point(12, 12), Size = new Size(300, 50), TextAlign = ContentAlignment.MiddleCenter };
            var btnOK = new Button { Text = "ตกลง", Location = new Point(112, 70), Size = new Size(100, 30), DialogResult = DialogResult.OK };
            // The text is chosen at Load rather than in the constructor because status is only
            // assigned after the constructor returns. Changes made after Load are not shown.
            Load += (s, e) => lblMessage.Text = status == 1 ? "สมัครสมาชิกสำเร็จ" : "สมัครสมาชิกไม่สำเร็จ";
            Controls.AddRange(new Control[] { lblMessage, btnOK });
            AcceptButton = btnOK;
            ClientSize = new Size(324, 112);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DRABENEX Club";
        }
    }
}
