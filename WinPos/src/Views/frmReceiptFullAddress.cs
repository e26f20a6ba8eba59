/*
 * Builds one labelled text box per caption, stacked 28 pixels apart, plus a head-office check box.
 * OK requires the name, address and postal code to be filled, and the code to resolve through
 * frmPostalCode.Find to a record with an id. It then copies the boxes and that postal record into
 * a new CustomerDetail.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinPos.Models;

namespace WinPos.Views
{
    /// <summary>
    /// The customer's details for a full tax receipt, kept in Master.customerDetail on OK. The
    /// postal code as typed is found in the master data (or picked in frmPostalCode).
    /// </summary>
    public class frmReceiptFullAddress : Form
    {
        public frmReceiptFullAddress()
        {
            var captions = new[] { "ชื่อ / บริษัท", "เลขประจำตัวผู้เสียภาษี", "โทรศัพท์", "อีเมล", "ที่อยู่", "รหัสไปรษณีย์", "สาขา" };
            // ToArray runs the Select at once, so the controls are added in caption order and
            // boxes[i] belongs to captions[i]; the indexes used below (0 for the name, 4 for the
            // address, 5 for the postal code that feeds Find) follow that order.
            var boxes = captions.Select((c, i) =>
            {
                Controls.Add(new Label { Text = c, AutoSize = true, Location = new Point(12, 15 + i * 28) });
                var box = new TextBox { Location = new Point(150, 12 + i * 28), Size = new Size(250, 20) };
                Controls.Add(box);
                return box;
            }).ToArray();
            var chkHq = new CheckBox { Text = "สำนักงานใหญ่", AutoSize = true, Location = new Point(150, 210) };
            var btnOK = new Button { Text = "ตกลง", Location = new Point(180, 240), Size = new Size(100, 30) };
            var btnCancel = new Button { Text = "ยกเลิก", Location = new Point(300, 240), Size = new Size(100, 30), DialogResult = DialogResult.Cancel };
            btnOK.Click += (s, e) =>
            {
                var code = boxes[5].Text.Trim();
                // When the name, the address or the code is blank, Find is skipped and postal
                // stays null, so the single message below covers both missing fields and an
                // unresolved code; Find may open the postal code search itself.
                var postal = string.IsNullOrWhiteSpace(boxes[0].Text) || string.IsNullOrWhiteSpace(boxes[4].Text) || code.Length == 0 ? null : frmPostalCode.Find(code);
                // Find returns an empty record when no code was picked, so a cancelled search also
                // blocks OK here.
                if (string.IsNullOrEmpty(postal?.postalCodeId))
                {
                    MessageBox.Show("กรุณากรอกข้อมูลให้ครบถ้วน");
                    return;
                }
                // A 13-character tax id sets custIsIdentitycard, and it also sets custIsPersonal
                // unless head office is ticked. For example, 13 characters with the box unticked
                // make both flags true, and ticked make only custIsIdentitycard true. Dashes are
                // stripped from the phone only.
                Master.customerDetail = new CustomerDetail
                {
                    custName = boxes[0].Text,
                    custTaxId = boxes[1].Text,
                    custTelephone = boxes[2].Text.Replace("-", ""),
                    custEmail = boxes[3].Text,
                    custAddress = boxes[4].Text,
                    custPostalCodeId = postal.postalCodeId,
                    custPostalCode = postal.postalCode,
                    custDistrict = postal.district,
                    custAmphur = postal.amphur,
                    custProvince = postal.province,
                    custBranchName = boxes[6].Text,
                    custIsHq = chkHq.Checked,
                    custIsPersonal = boxes[1].Text.Length == 13 && !chkHq.Checked,
                    custIsIdentitycard = boxes[1].Text.Length == 13
                };
                // Master.customerDetail is replaced only on this path; Cancel leaves it unchanged.
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { chkHq, btnOK, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(414, 282);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ใบเสร็จรับเงินเต็มรูปแบบ";
        }
    }
}
