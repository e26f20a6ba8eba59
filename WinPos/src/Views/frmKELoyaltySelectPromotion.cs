/*
 * Builds, at construction, a list of redeems from Master.oMasterData.keRoyaltyRedeemlist filtered
 * for Master.oMemberLoyaltyModel, with a none item on top. OK writes the chosen redeem's id,
 * amount and code to that member model, or zero and empty values for none. Cancel leaves the model
 * untouched.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Models;

namespace WinPos.Views
{
    /// <summary>
    /// Lets the loyalty member pick a redeem of the member's tier that the member's cash covers,
    /// or none; the pick goes into Master.oMemberLoyaltyModel.
    /// </summary>
    public class frmKELoyaltySelectPromotion : Form
    {
        public frmKELoyaltySelectPromotion()
        {
            // The member model is read here, so it must be set before the form is constructed.
            var member = Master.oMemberLoyaltyModel;
            var redeems = (Master.oMasterData.keRoyaltyRedeemlist ?? new System.Collections.Generic.List<LoyaltyRedeem>())
                .Where(r => (string.IsNullOrWhiteSpace(r.tier) || r.tier == member.tier) && r.requiredKedollar.ParseStringToFormatNumberDouble() <= member.jalratroCash).ToList();
            var lblMember = new Label { Text = member.firstName + " " + member.lastName + " (" + member.tier + ")  Cash " + member.jalratroCash.ToString("N2"), AutoSize = true, Location = new Point(12, 12) };
            var lstRedeem = new ListBox { Location = new Point(12, 36), Size = new Size(360, 140) };
            lstRedeem.Items.Add("ไม่ใช้ส่วนลด");
            lstRedeem.Items.AddRange(redeems.Select(r => (object)(r.redeemName + " - " + r.discountAmount.ToString("N2"))).ToArray());
            lstRedeem.SelectedIndex = 0;
            var btnOK = new Button { Text = "ตกลง", Location = new Point(152, 186), Size = new Size(100, 30) };
            var btnCancel = new Button { Text = "ยกเลิก", Location = new Point(272, 186), Size = new Size(100, 30), DialogResult = DialogResult.Cancel };
            btnOK.Click += (s, e) =>
            {
                // Item 0 is the none entry, so list index 3 maps to redeems[2].
                var redeem = lstRedeem.SelectedIndex > 0 ? redeems[lstRedeem.SelectedIndex - 1] : null;
                // Choosing none also clears any redeem picked earlier.
                member.redeemId = redeem?.redeemId ?? 0;
                member.redeemAmount = redeem?.discountAmount ?? 0;
                member.redeemCode = redeem?.redeemCode ?? string.Empty;
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { lblMember, lstRedeem, btnOK, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(384, 228);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Loyalty";
        }
    }
}
