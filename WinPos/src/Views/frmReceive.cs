/*
 * The caller sets the public underscore fields before ShowDialog, and they are read on Load. Load
 * first runs frmCoupon when _discountEnabled is set, then works out the amount due from
 * Master.oReceipt and prefills the cash box with it. OK parses the box, rejects any amount below
 * the amount due, and writes receive and change back onto the same shared receipt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Models;

namespace WinPos.Views
{
    /// <summary>
    /// Takes the cash for Master.oReceipt, after frmCoupon when a discount is allowed: the amount due is
    /// amount less discount; OK only when the money received covers it, keeping receive and change on
    /// the receipt.
    /// </summary>
    public class frmReceive : Form
    {
        public string _senderName = string.Empty;
        public string _mobileNumber = string.Empty;
        public string _saleType = string.Empty;
        public bool _discountEnabled = false;
        /// <summary>
        /// The value passes unchanged into frmCoupon's _isMultiSenderPhone.
        /// </summary>
        public bool _isMultiSennderPhone = false;
        public bool _isVerifyTotalAmount = false;
        public List<string> _consignmentList = new List<string>();

        public frmReceive()
        {
            var lblSender = new Label { AutoSize = true, Location = new Point(12, 12) };
            var lblDue = new Label { AutoSize = true, Location = new Point(12, 40), Font = new Font(Font.FontFamily, 14F, FontStyle.Bold) };
            var lblReceiveCap = new Label { Text = "รับเงินสด", AutoSize = true, Location = new Point(12, 83) };
            var txtReceive = new TextBox { Location = new Point(100, 80), Size = new Size(150, 20) };
            var btnOK = new Button { Text = "ตกลง", Location = new Point(60, 120), Size = new Size(100, 30) };
            var btnCancel = new Button { Text = "ยกเลิก", Location = new Point(180, 120), Size = new Size(100, 30), DialogResult = DialogResult.Cancel };
            // The Load and OK handlers share due through their closures; because Load sets it, OK
            // compares against the amount after any coupon discount.
            double due = 0;
            Load += (s, e) =>
            {
                // The coupon dialog puts its discount and promotion on Master.oReceipt.
                if (_discountEnabled)
                {
                    // frmCoupon takes the mobile number through a static field but the other
                    // values through instance fields, so the static is set before the dialog is
                    // created.
                    frmCoupon._mobileNumber = _mobileNumber;
                    using (var coupon = new frmCoupon { _saleType = _saleType, _isMultiSenderPhone = _isMultiSennderPhone, _consignmentList = _consignmentList })
                        coupon.ShowDialog();
                }
                // The amount due is worked out after the coupon dialog so its discount is
                // included; for example, amount 150 and discount 20 give 130, shown as 130.00.
                due = Master.oReceipt.amount - Master.oReceipt.discount;
                lblSender.Text = _senderName + " " + _mobileNumber + " (" + _consignmentList.Count + " รายการ)";
                lblDue.Text = "ยอดชำระ " + due.ToString("N2");
                // The prefill uses plain two-decimal text with no group separators, so it parses
                // back cleanly, while the label uses N2 with separators.
                txtReceive.Text = due.ToString("0.00");
            };
            btnOK.Click += (s, e) =>
            {
                // ParseStringToFormatNumberDouble is a WinPos extension, and its result is
                // compared as is, so OK passes only when that value is at least the amount due.
                double receive = txtReceive.Text.ParseStringToFormatNumberDouble();
                if (receive < due)
                {
                    MessageBox.Show("จำนวนเงินที่รับไม่เพียงพอ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Master.oReceipt.receive = receive;
                // Example: with 130.00 due and 200 received, change is 70.00; receiving exactly
                // the amount due stores change 0.
                Master.oReceipt.change = receive - due;
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { lblSender, lblDue, lblReceiveCap, txtReceive, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(344, 162);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "รับชำระเงิน";
        }
    }
}
