using System;
using System.Drawing;
using System.Windows.Forms;
using ThaiNationalIDCard;
using WinPos.Extensions;
using WinPos.Models.FirstMile;

namespace WinPos.Views.Popup
{
    /// <summary>
    /// Reads the sender's ID card: status 1 with inputData when the card was read, 2 when the
    /// clerk chooses to type the details, 0 when closed.
    /// </summary>
    public class frmScanIDCard : Form
    {
        public int status = 0;
        public ReqRegisMember inputData;

        public frmScanIDCard()
        {
            var lblMessage = new Label { Text = "กรุณาเสียบบัตรประชาชน", AutoSize = false, Location = new Point(12, 12), Size = new Size(300, 40), TextAlign = ContentAlignment.MiddleCenter };
            var btnRead = new Button { Text = "อ่านบัตร", Location = new Point(40, 60), Size = new Size(110, 30) };
            var btnInput = new Button { Text = "กรอกข้อมูลเอง", Location = new Point(170, 60), Size = new Size(110, 30) };
            btnRead.Click += (s, e) =>
            {
                inputData = new ThaiIDCard().ReadingIDCard();
                if (inputData == null)
                {
                    MessageBox.Show("ไม่สามารถอ่านข้อมูลบัตรประชาชนได้");
                    return;
                }
                status = 1;
                DialogResult = DialogResult.OK;
            };
            btnInput.Click += (s, e) => { status = 2; DialogResult = DialogResult.OK; };
            Controls.AddRange(new Control[] { lblMessage, btnRead, btnInput });
            ClientSize = new Size(324, 102);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DRABENEX Club";
        }
    }
}
