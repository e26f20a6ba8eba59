/*
 * A coupon dialog checks an entered coupon or discount code and, when accepted, writes the
 * discount into the shared receipt in Master.oReceipt. The caller sets the public fields
 * (_saleType, _page, _consignmentList, _isMultiSenderPhone) and the static _mobileNumber before
 * showing the form. btnCheck_Click first applies local prefix rules against the shop type and
 * individual pricing. If shipments exist, it finds the single id card among the checked shipments
 * and hands off to CheckPromotionCodeAll. That method queries DiscountService, applies sale-type,
 * profile and loyalty rules, then sets promotion_code, discount and profileId on the receipt, and
 * Master.oBZB for KEXKC and KCWND codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Function;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.BZB;
using WinPos.Models.Discount;
using WinPos.Services.Discount;

namespace WinPos.Views
{
    public partial class frmCoupon
    {
        public frmCoupon()
        {
            InitializeComponent();
        }

        private readonly System.Globalization.CultureInfo enGB = new System.Globalization.CultureInfo("en-US");
        /// <summary>
        /// Caller-supplied context: _saleType and _page restrict which discount profiles are
        /// accepted, and _consignmentList decides whether individual pricing applies.
        /// </summary>
        public string _saleType = string.Empty;
        public bool _isMultiSenderPhone = false;
        public string _page = string.Empty;
        public List<string> _consignmentList = new List<string>();

        private static readonly ILogService log = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Static, so a number set for one dialog stays for every later instance until reassigned;
        /// it is sent as MobileNumber in the coupon request.
        /// </summary>
        public static string _mobileNumber = string.Empty;

        // call service
        private static readonly DiscountService _discountService = new DiscountService();

        /// <summary>
        /// Clears the sample code set in the designer so the box opens empty.
        /// </summary>
        private void frmCoupon_Load(object sender, EventArgs e)
        {
            // start set default
            txtCode.Text = string.Empty;
        }

        /// <summary>
        /// Rejections found here show a message and close the form; errors thrown further down are
        /// caught and turn the result into Cancel.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(txtCode.Text))
                {
                    // Prefix checks upper-case the code first, so "nps..." counts as NPS. A
                    // missing profile gives an empty RTM type, which is not a KE- shop, so NPS
                    // codes are then rejected.
                    bool isNPSCoupon = txtCode.Text.ToUpper().StartsWith("NPS");
                    string rtmType = Models.Master.oProfile?.RTMType ?? string.Empty;

                    bool isKeShop = rtmType.ToUpper().StartsWith("KE-");
                    // ไม่ใช่ KE-Shop
                    if (isNPSCoupon && !isKeShop)
                    {
                        MessageBox.Show("คูปองส่วนลดนี้ สามารถใช้ได้เฉพาะ KE-SHOP เท่านั้น");
                        Close();
                        return;
                    }
                }

                // When the consignments carry individual prices, only codes starting with a prefix
                // in ConstantCenter.IndividualCanUsePrefixCoupon pass; this check also trims the
                // code.
                if (!string.IsNullOrWhiteSpace(txtCode.Text) &&
                    _consignmentList.IsIndividualPrice() &&
                    !ConstantCenter.IndividualCanUsePrefixCoupon.Any(x => txtCode.Text.ToUpper().Trim().StartsWith(x)))
                {
                    MessageBox.Show("คูปองนี้ไม่สามารถใช้งานได้ เนื่องจากไม่สามารถใช้ร่วมกับราคาพิเศษได้");
                    Close();
                    return;
                }

                bool individualCustomer = _consignmentList.IsIndividualPrice();
                // The total of the bill's line discounts, passed on as the cap for the coupon
                // discount.
                var itemAmount = Master.oReceipt.discountAllAmount; // amount ยอดของ discount ย่อยทั้งหมดในบิลนี้
                if (Master.oShipmentMDE != null)
                {
                    List<string> idCardList = new List<string>();
                    string idCard = string.Empty;
                    // Distinct id cards of the checked shipments. Two or more abort with an
                    // exception; none leaves idCard empty.
                    idCardList = Master.oShipmentMDE.Where(x => x.check).GroupBy(x => x.idCard).Select(x => x.Key).ToList();

                    if (idCardList.Count > 1)
                        throw new Exception("ไม่สามารถใช้ส่วนลดได้เนื่องจากมี หมายเลขบัตรประชาชนมากกว่า 1 ใบในจำนวน Consignment ที่เลือก");

                    if (idCardList != null && idCardList.Count > 0)
                    {
                        idCard = ParseUtil.ParseObjectToString(idCardList[0]);
                    }

                    // This call can return without throwing after showing its own rejection
                    // message, leaving the receipt fields untouched.
                    CheckPromotionCodeAll(txtCode.Text, itemAmount, idCard, individualCustomer);
                }

                // Reached after any return from CheckPromotionCodeAll that did not throw, and also
                // when Master.oShipmentMDE is null and no code check ran.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Shows the message from any exception, including the wrapped one thrown by
                // CheckPromotionCodeAll.
                MessageBox.Show(ex.Message, "ไม่สามารถใช้ส่วนลดได้", MessageBoxButtons.OK);
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checks the code against the discount service and applies it to Master.oReceipt.
        /// Rejections by business rule show a message and return; an exception is logged and
        /// rethrown with the service's response code and description.
        /// </summary>
        private void CheckPromotionCodeAll(string promotionCode, double discountAmount, string idCard, bool individualCustomer)
        {
            var promotionService = _discountService;

            BaseResponse<GetCouponDetailResponse> response = new BaseResponse<GetCouponDetailResponse>();
            decimal amountDiscount;
            amountDiscount = 0;

            string profileName = string.Empty;

            try
            {
                // All three amount fields come from the receipt amount, and BranchId and Mid both
                // use the profile's branchId; the id card is sent as both IdCard and UsedCust.
                var request = new GetCouponDetailRequest
                {
                    MobileNumber = _mobileNumber,
                    BranchId = Master.oProfile.branchId,
                    IdCard = idCard,
                    DiscountCode = txtCode.Text,
                    BillingAmount = Convert.ToDecimal(Master.oReceipt.amount),
                    Provider = "shop",
                    Mid = Master.oProfile.branchId,
                    UsedCust = idCard,
                    TotalAmount = Convert.ToDecimal(Master.oReceipt.amount),
                    UsedAmount = Convert.ToDecimal(Master.oReceipt.amount),
                };

                response = promotionService.GetCouponDetail(request);
                if (response != null && response.Result != null)
                {
                    // KEXKC and KCWND codes take the BZB path and are refused for individual-price
                    // customers.
                    if (txtCode.Text.ToUpper().StartsWith("KEXKC") || txtCode.Text.ToUpper().StartsWith("KCWND"))
                    {
                        if (!individualCustomer)
                        {
                            GetCouponDetailResponse resultBZB = response.Result;
                            int id = 0;
                            // A KcMemberId that is not numeric leaves ID as 0.
                            int.TryParse(resultBZB.KcMemberId, out id);
                            VerifyResponseDetail detail = new VerifyResponseDetail()
                            {
                                ID = id,
                                UserId = resultBZB.UserId,
                                RedeemKey = resultBZB.RedeemKey,
                                Serial = promotionCode,
                                Discount = resultBZB.DiscountAmount,
                                OriginalPrice = Convert.ToDecimal(Master.oReceipt.amount),
                            };

                            Master.oBZB = detail;
                            amountDiscount = Convert.ToDecimal(resultBZB.DiscountAmount);
                        }
                        else
                        {
                            MessageBox.Show($"ไม่สามารถใช้รหัส BZB Promotion นี้ได้เนื่องจากลูกค้าได้ราคา individual");
                            return;
                        }
                        // For BZB codes the code itself becomes the stored profileId.
                        profileName = promotionCode;
                    }
                    else
                    {
                        // The profile name is DiscountName if present, else ProfileName, else
                        // empty, upper-cased for the comparisons below.
                        string profileNameUpper = (string.IsNullOrEmpty(response.Result.DiscountName) ? (string.IsNullOrEmpty(response.Result.ProfileName) ? string.Empty : response.Result.ProfileName.ToUpper()) : response.Result.DiscountName.ToUpper());

                        // A PKG sale on the NoneShipment page accepts only KE-FREEBOX or DISCBOX
                        // profiles.
                        if ("PKG".Equals(_saleType) && "NoneShipment".Equals(_page) && (!"KE-FREEBOX".Equals(profileNameUpper) && !"DISCBOX".Equals(profileNameUpper)))
                        {
                            MessageBox.Show($"ไม่สามารถใช้รหัส Promotion นี้ได้");
                            return;
                        }

                        // KE-FREEBOX needs sale type FREEBOX and DISCBOX needs PKG; any other
                        // profile passes this switch.
                        switch (profileNameUpper)
                        {
                            case "KE-FREEBOX":
                                if (!"FREEBOX".Equals(_saleType))
                                {
                                    MessageBox.Show("ไม่สามารถใช้รหัส Promotion นี้ได้ สามารถใช้ได้เฉพาะการซื้อกล่องเพียงอย่างเดียวเท่านั้น");
                                    return;
                                }
                                break;

                            case "DISCBOX":
                                if (!"PKG".Equals(_saleType))
                                {
                                    MessageBox.Show("ส่วนลดค่ากล่อง ใช้สำหรับการซื้อกล่องในเมนู \"ชำระสินค้าและค่าบริการ\" เท่านั้น " +
                                                    "\n\nวิธีการใช้ส่วนลดค่ากล่อง" +
                                                    "\n1. ไปที่ \"ชำระสินค้าและค่าบริการ\"" +
                                                    "\n2. เลือก\"เพิ่ม\"ขนาดกล่อง " +
                                                    "\n3. กด \"บันทึก / รับเงิน\" " +
                                                    "\n4. กรอกรหัสส่วนลดใน \"คูปองรหัสส่วนลด\" " +
                                                    "\n5. เก็บเงิน (ถ้ามี)",
                                        "ใช้โค๊ดส่วนลดไม่ถูกต้อง", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                break;

                            default:
                                break;
                        }

                        // KECLUB_FIX needs an active loyalty member. The lookup is skipped when
                        // several sender phones are in use or no member phone is set, and the code
                        // is then refused.
                        if (profileNameUpper == "KECLUB_FIX")
                        {
                            bool isKECustomer = false;
                            using (Loyalty _loyalty = new Loyalty())
                            {
                                if (!_isMultiSenderPhone && Master.oMemberLoyaltyModel != null && !string.IsNullOrWhiteSpace(Master.oMemberLoyaltyModel.phone))
                                {
                                    ReqSearchCustomerLoyaltyModel ReqModel = new ReqSearchCustomerLoyaltyModel();
                                    ReqModel.Phone = Master.oMemberLoyaltyModel.phone;
                                    ResSearchCustomerLoyaltyModel oResModel = _loyalty.GetCustomerLoyalty(ReqModel);

                                    // Only the first customer record's ActiveStatus is checked,
                                    // and only when ResultCode is "200".
                                    if (oResModel != null && "200".Equals(oResModel.ResultCode) && oResModel.CustomerDetailList != null && oResModel.CustomerDetailList.Count > 0 && "Y".Equals(oResModel.CustomerDetailList.FirstOrDefault().ActiveStatus))
                                    {
                                        isKECustomer = true;
                                    }
                                }
                            }

                            if (!isKECustomer)
                            {
                                MessageBox.Show($"ไม่สามารถใช้รหัส Promotion นี้ได้ " + "\r" +
                                    $" เนื่องจากเบอร์โทรศัพท์ไม่มีข้อมูลของสมาชิก DRABENEX Club");
                                return;
                            }
                        }

                        amountDiscount = response.Result.DiscountAmount;// cal amount ตาม promotionCode
                        profileName = profileNameUpper;
                    }
                    // pre
                    Master.oReceipt.promotion = null;
                    Master.oReceipt.promotion_code = string.Empty;
                    Master.oReceipt.discount = 0;
                    // end
                    Master.oReceipt.promotion_code = promotionCode;
                    // The applied discount is the smaller of the bill's line-discount total and
                    // the coupon value. With 80 against a 100 coupon the result is 80; with 150 it
                    // is 100.
                    double discount_amount = discountAmount <= Convert.ToDouble(amountDiscount) ? discountAmount : Convert.ToDouble(amountDiscount);

                    // Rounds to two decimals, halves away from zero, so 12.125 becomes 12.13.
                    Master.oReceipt.discount = Math.Round((discount_amount <= Convert.ToDouble(amountDiscount) ? discount_amount : Convert.ToDouble(amountDiscount)), 2, MidpointRounding.AwayFromZero);
                    Master.oReceipt.profileId = profileName;

                    // Shows both the coupon's full value and the amount actually applied, which
                    // can be lower after the cap.
                    MessageBox.Show("คูปอง/รหัสส่วนลด มูลค่า " + amountDiscount.ToString("#,##0.00") + " บาท" + Environment.NewLine +
                                     "มูลค่าที่สามารถลดได้ " + Master.oReceipt.discount.ToString("#,##0.00") + " บาท" + Environment.NewLine + Environment.NewLine, "Confirm", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Failure path: the text after the first ':' in ResponseDescription is
                    // appended to the message; without a colon, only the base message is shown.
                    if (txtCode.Text.ToUpper().StartsWith("KEXKC") || txtCode.Text.ToUpper().StartsWith("KCWND"))
                    {
                        string[] descriptionBZB = response.ResponseDescription.Split(':');
                        string description = string.Empty;
                        if (descriptionBZB.Length > 1)
                            description = "เนื่องจาก" + descriptionBZB[1].Trim();

                        MessageBox.Show("ไม่สามารถใช้คูปองส่วนลดได้ " + "\r" +
                            $"{description}");
                    }
                    else if (response != null && !string.IsNullOrEmpty(response.ResponseDescription))
                    {
                        string[] description = response.ResponseDescription.Split(':');
                        string errorDescription = string.Empty;
                        if (description.Length > 1) errorDescription = "เนื่องจาก" + description[1].Trim();

                        MessageBox.Show($"ไม่สามารถใช้รหัส Promotion นี้ได้ " + "\r" +
                                                        $"{errorDescription}");
                    }
                    else
                    {
                        // Used when no response or description came back.
                        MessageBox.Show($"ไม่สามารถใช้รหัส Promotion นี้ได้ " + "\r" +
                                                        $" เนื่องจากเบอร์โทรศัพท์ไม่มีข้อมูลของสมาชิก DRABENEX Club");
                    }

                    return;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged in full; the rethrown one carries the response code and
                // description so btnCheck_Click can show them.
                log.Error("CheckPromotionCode Error : " + ex);
                throw new Exception("คูปอง / รหัสส่วนลด ไม่ถูกต้อง, "
                    + Environment.NewLine + "รหัส " + response.ResponseCode.ToString() + " : " + response.ResponseDescription);
            }
        }
    }
}
