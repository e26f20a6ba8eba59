using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinPos.Models;
using WinPos.Models.FirstMile;

namespace WinPos.Views.Popup
{
    /// <summary>
    /// Manual entry of the member details: status 1 with inputData when saved.
    /// </summary>
    public class frmInputRegister : Form
    {
        public string strMobileNo = string.Empty;
        public int status = 0;
        public ReqRegisMember inputData;

        public frmInputRegister()
        {
            var captions = new[] { "ชื่อ", "นามสกุล", "เลขบัตรประชาชน", "วันเกิด (yyyy-MM-dd)", "เพศ", "ที่อยู่", "ตำบล", "อำเภอ", "จังหวัด" };
            var boxes = captions.Select((c, i) =>
            {
                Controls.Add(new Label { Text = c, AutoSize = true, Location = new Point(12, 15 + i * 28) });
                var box = new TextBox { Location = new Point(150, 12 + i * 28), Size = new Size(220, 20) };
                Controls.Add(box);
                return box;
            }).ToArray();
            var btnSave = new Button { Text = "บันทึก", Location = new Point(150, 270), Size = new Size(100, 30) };
            var btnCancel = new Button { Text = "ยกเลิก", Location = new Point(270, 270), Size = new Size(100, 30), DialogResult = DialogResult.Cancel };
            btnSave.Click += (s, e) =>
            {
                inputData = new ReqRegisMember
                {
                    mobileNo = strMobileNo.Replace("-", ""),
                    firstName = boxes[0].Text,
                    lastName = boxes[1].Text,
                    citizenType = "c",
                    citizenId = boxes[2].Text,
                    birthdate = boxes[3].Text,
                    gender = boxes[4].Text,
                    address = boxes[5].Text,
                    subdistrict = boxes[6].Text,
                    district = boxes[7].Text,
                    province = boxes[8].Text,
                    branchID = Master.oProfile.branchId,
                    userID = Master.oUser.UserID
                };
                status = 1;
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { btnSave, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(384, 312);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "DRABENEX Club";
        }
    }
}
