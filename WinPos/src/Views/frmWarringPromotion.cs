/*
 * A fixed two-button confirm dialog whose only output is its DialogResult: the OK button or Enter
 * returns OK, and the cancel button or Escape returns Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinPos.Views
{
    /// <summary>
    /// Asks whether to go on with the 1925 promotion when more parcels qualify than it covers;
    /// OK goes on.
    /// </summary>
    public class frmWarringPromotion : Form
    {
        public frmWarringPromotion()
        {
            // With AutoSize off, the two-line message, split by CRLF, is centred inside a fixed
            // 320 by 50 area.
            var lblMessage = new Label { Text = "จำนวนพัสดุเกินกว่าที่โปรโมชันกำหนด\r\nต้องการใช้โปรโมชันกับพัสดุบางส่วนหรือไม่ ?", AutoSize = false, Location = new Point(12, 12), Size = new Size(320, 50), TextAlign = ContentAlignment.MiddleCenter };
            var btnOK = new Button { Text = "ตกลง", Location = new Point(60, 72), Size = new Size(100, 30), DialogResult = DialogResult.OK };
            var btnCancel = new Button { Text = "ยกเลิก", Location = new Point(180, 72), Size = new Size(100, 30), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lblMessage, btnOK, btnCancel });
            // Closing the dialog with the title-bar X also returns Cancel, the same as the cancel
            // button.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(344, 114);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "แจ้งเตือน";
        }
    }
}
