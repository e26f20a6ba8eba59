/*
 * Builds a list of promotions from the caller's current promotion and one IMP coupon-list call,
 * then returns the one chosen. ListOffers runs on Load: it preselects the current promotion,
 * requests the first page from IMPService.ListCoupon, and adds the returned discount and coupons,
 * skipping any whose code matches the current one. Add keeps offers, offerValues and the list box
 * in step. Choose copies one offer's fields and value into the result fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinPos.Models;
using WinPos.Services.IMPSystem;

namespace WinPos.Views
{
    /// <summary>
    /// The coupons and the discount that IMP offers for requestCouponList, the current promotion
    /// first. The one picked comes back in the _promotion fields and _discount; "ไม่ใช้" returns
    /// none, and closing the window keeps the current one.
    /// </summary>
    public class frmIMP : Form
    {
        public POSGetCouponListRequest requestCouponList;
        public string currentPromotionCode, currentPromotionProfile, currentPromotionPurpose, currentPromotionName, currentPromotionExpirationLabel, currentPromotionNote;
        public decimal? currentPromotionDiscount;
        public string _senderMobile, _consignmentNo, _packageType, _fromPostalCode, _toPostalCode;
        public decimal _weight;
        public DateTime? _createdDate;
        public string _promotionCode, _promotionProfile, _promotionPurpose, _promotionName, _promotionExpirationLabel, _promotionNote;
        public decimal? _discount = 0;

        /// <summary>
        /// Each entry holds code, profile, purpose, name, expiration label and note, in that order.
        /// offerValues holds its discount at the same index, and both lists line up with
        /// lstCoupon's items.
        /// </summary>
        private readonly List<string[]> offers = new List<string[]>();
        private readonly List<decimal> offerValues = new List<decimal>();
        private readonly ListBox lstCoupon = new ListBox { Location = new Point(12, 12), Size = new Size(460, 244) };

        public frmIMP()
        {
            Button btnUse = new Button { Text = "OK", Location = new Point(316, 262), Size = new Size(75, 25) };
            Button btnNone = new Button { Text = "ไม่ใช้", Location = new Point(397, 262), Size = new Size(75, 25) };
            // With nothing selected, SelectedIndex is -1, so OK then returns no promotion rather
            // than doing nothing.
            btnUse.Click += (s, e) => Choose(lstCoupon.SelectedIndex);
            lstCoupon.DoubleClick += (s, e) => Choose(lstCoupon.SelectedIndex);
            btnNone.Click += (s, e) => Choose(-1);
            Load += (s, e) => ListOffers();
            Text = "Coupon";
            ClientSize = new Size(484, 299);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Controls.AddRange(new Control[] { lstCoupon, btnUse, btnNone });
        }

        private void ListOffers()
        {
            if (!string.IsNullOrWhiteSpace(currentPromotionCode))
                Add(new[] { currentPromotionCode, currentPromotionProfile, currentPromotionPurpose, currentPromotionName, currentPromotionExpirationLabel, currentPromotionNote }, currentPromotionDiscount ?? 0);
            // The index is 0 when the current promotion was added, otherwise -1. This loads the
            // current promotion into the result fields, or none with discount 0, without closing
            // the dialog.
            Choose(offers.Count - 1, false);
            POSGetCouponListResponse response = IMPService.ListCoupon(requestCouponList, 1, ConstantCenter.IMPConst.PageSize);
            // The discount entry has no note. The discount and any coupon are skipped when their
            // code equals the current one, so the current promotion is not listed twice.
            if (response?.Discount != null && response.Discount.DiscountCode != currentPromotionCode)
                Add(new[] { response.Discount.DiscountCode, ConstantCenter.IMPConst.DiscountProfile, response.Discount.Purpose, response.Discount.DiscountName, response.Discount.ExpirationLabel, null }, response.Discount.DiscountValue);
            // A null response or a null coupon list adds nothing more.
            foreach (POSGetCouponListResponseCoupon coupon in response?.Coupons ?? new List<POSGetCouponListResponseCoupon>())
                if (coupon.CouponCode != currentPromotionCode)
                    Add(new[] { coupon.CouponCode, ConstantCenter.IMPConst.CouponProfile, coupon.Purpose, coupon.Name, coupon.ExpirationLabel, coupon.Note }, coupon.DiscountValue);
        }

        private void Add(string[] offer, decimal value)
        {
            offers.Add(offer);
            offerValues.Add(value);
            // Shows name, value and expiration label; a value of 1234.5 appears as 1,234.50.
            lstCoupon.Items.Add($"{offer[3]}  {value:#,##0.00}  {offer[4]}");
        }

        /// <summary>
        /// Takes offer i (none when i is -1) and, when close is set, closes with OK.
        /// </summary>
        private void Choose(int i, bool close = true)
        {
            // For -1, every field becomes null.
            string[] offer = i < 0 ? new string[6] : offers[i];
            _promotionCode = offer[0];
            _promotionProfile = offer[1];
            _promotionPurpose = offer[2];
            _promotionName = offer[3];
            _promotionExpirationLabel = offer[4];
            _promotionNote = offer[5];
            _discount = i < 0 ? 0 : offerValues[i];
            if (close) DialogResult = DialogResult.OK;
        }
    }
}
