/*
 * Shows a fixed warning with one button. Enter or the button closes the dialog with OK, and the
 * close box closes it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinPos.Views
{
    /// <summary>
    /// Tells the clerk that the COD member's billing address must be brought up to date.
    /// </summary>
    public class frmInformationDialog : Form
    {
        public frmInformationDialog()
        {
            // AutoSize is off, so the two-line text stays inside the fixed 340 x 50 area, centred.
            var lblMessage = new Label { Text = "ข้อมูลที่อยู่สำหรับออกใบกำกับภาษีของสมาชิกไม่ครบถ้วน\r\nกรุณาแจ้งลูกค้าปรับปรุงข้อมูล", AutoSize = false, Location = new Point(12, 12), Size = new Size(340, 50), TextAlign = ContentAlignment.MiddleCenter };
            var btnOK = new Button { Text = "ตกลง", Location = new Point(132, 72), Size = new Size(100, 30), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { lblMessage, btnOK });
            AcceptButton = btnOK;
            ClientSize = new Size(364, 114);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "แจ้งเตือน";
        }
    }
}
