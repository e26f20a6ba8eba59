/*
 * A small fixed dialog, built in code, that asks whether the sender wants to join the club and
 * shows the sender's mobile number below the question.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinPos.Views.Popup
{
    /// <summary>
    /// Offers the club membership to the sender; callRegis is true when the customer accepts.
    /// </summary>
    public class frmApplyMembership : Form
    {
        /// <summary>
        /// The caller sets this after construction and before showing the form, since it is read
        /// only when Load fires.
        /// </summary>
        public string strMobileNo = string.Empty;
        public bool callRegis = false;

        public frmApplyMembership()
        {
            var lblMessage = new Label { AutoSize = false, Location = new Point(12, 12), Size = new Size(360, 60), TextAlign = ContentAlignment.MiddleCenter };
            var btnApply = new Button { Text = "สมัครสมาชิก", Location = new Point(60, 85), Size = new Size(120, 32) };
            var btnReject = new Button { Text = "ไม่สมัคร", Location = new Point(200, 85), Size = new Size(120, 32) };
            // Setting DialogResult closes a modal dialog, so each button both records the choice
            // and makes ShowDialog return OK or Cancel.
            btnApply.Click += (s, e) => { callRegis = true; DialogResult = DialogResult.OK; };
            btnReject.Click += (s, e) => { callRegis = false; DialogResult = DialogResult.Cancel; };
            Load += (s, e) => lblMessage.Text = "ต้องการสมัครสมาชิก DRABENEX Club หรือไม่ ?\r\n" + strMobileNo;
            Controls.AddRange(new Control[] { lblMessage, btnApply, btnReject });
            ClientSize = new Size(384, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DRABENEX Club";
        }
    }
}
