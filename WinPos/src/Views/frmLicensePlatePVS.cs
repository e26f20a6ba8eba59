/*
 * Loads one consignment through the shipment service and fills this license-plate form with it:
 * recipient, promotion, service code, routes, declared and COD values, the COD account, and the
 * package grid, then reprices. It reads and writes shared static state on Master (current user,
 * master data, the member-price cache, the current COD member, the profile and easy-ship goods
 * detail) as well as this form's fields. The service code is settled before the package rows are
 * added, and CalculatePrice runs only after all rows are in the grid. Any exception stops the
 * binding where it is and is shown in a message box, so fields set before the failure keep their
 * new values.
 */
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Function;
using WinPos.Models;
using WinPos.Models.Feature;
using WinPos.Models.Shipment;

namespace WinPos.Views
{
    public partial class frmLicensePlatePVS : Form
    {
        /// <summary>
        /// Returns nothing; the consignment number is passed to the service, but the shipment-type
        /// check further down reads txtConsignmentNo.Text instead.
        /// </summary>
        private void RetrieveShipmentDetail(string consignmentNo)
        {
            // Every failure in the binding, including the member-price error raised below, ends in
            // the catch at the bottom; there is no rollback of controls already filled.
            try
            {
                // The using block disposes the Shipment object once binding finishes or throws.
                using (Shipment sliptFunc = new Shipment())
                {
                    // The lookup takes the consignment number and the logged-in user's ID; a null
                    // result or a null consignmentDetail skips all binding silently.
                    GetDataByConsignment vResult = sliptFunc.GetDataByConsignment(consignmentNo, Master.oUser.UserID);

                    //bind Relation
                    if (vResult != null && vResult.consignmentDetail != null)
                    {
                        // Both start as "SD" placeholders. vasGp is replaced by the consignment's
                        // own service code, and vasMst by the service code master data gives the
                        // recipient's postal code.
                        var vasGp = "SD";
                        var vasMst = "SD";
                        // senderPhone is the sender's first mobile and is reused later as the
                        // member-price key and as the fallback COD account number.
                        _mobile = vResult.consignmentDetail.senderMobile1;
                        senderPhone = vResult.consignmentDetail.senderMobile1;
                        txtReceiverName.Text = vResult.consignmentDetail.recipientName;
                        txtPostalCode.Text = vResult.consignmentDetail.recipientPostalCode;
                        recipientProvince = vResult.consignmentDetail.recipientProvince;
                        // CheckAndGetMobile chooses between the recipient's two mobile numbers.
                        recipientMobile = CheckAndGetMobile(vResult?.consignmentDetail.recipientMobile1, vResult.consignmentDetail.recipientMobile2);
                        _createdDateToIMP = vResult.consignmentDetail.createdDate;

                        // Promotion fields are written only when a promotion code is present; with
                        // no code, the previous promotion values and flags on the form stay as
                        // they were.
                        if (!string.IsNullOrWhiteSpace(vResult?.consignmentDetail?.PromotionCode))
                        {
                            this._promotionProfile = vResult.consignmentDetail.PromotionProfile;
                            // Only these two exact profile strings set a flag. Any other profile
                            // sets neither, and neither flag is reset to false here.
                            if ("IMP-Coupon" == this._promotionProfile)
                            {
                                this.isUseCoupon = true;
                            }
                            else if ("IMP-Discount" == this._promotionProfile)
                            {
                                this.isUseDiscount = true;
                            }
                            this._promotionCode = vResult.consignmentDetail.PromotionCode;
                            this._promotionPurpose = vResult.consignmentDetail.PromotionPurpose;
                            this._promotionName = vResult.consignmentDetail.PromotionName ?? string.Empty;
                            this._promotionExpirationLabel = vResult.consignmentDetail.PromotionExpirationLabel ?? string.Empty;
                            this._promotionNote = vResult.consignmentDetail.PromotionNote ?? string.Empty;
                            // A null discount amount becomes 0, and null text fields become empty
                            // strings.
                            this._promotionDiscount = vResult.consignmentDetail.PromotionDiscountAmount ?? 0;
                            this._packageTypeToIMP = vResult.consignmentDetail.PromotionPackageType ?? string.Empty;

                            // A zero discount leaves the box blank; otherwise the "###0.#0" format
                            // prints it without thousands grouping, e.g. 1234.56 shows as
                            // "1234.56".
                            this.txtDiscount.Text = (vResult?.consignmentDetail?.PromotionDiscountAmount == 0)
                                ? string.Empty
                                : (vResult?.consignmentDetail?.PromotionDiscountAmount ?? 0.0m).ToString("###0.#0");
                        }

                        // District, amphur and province are joined with ", " into a read-only
                        // address label.
                        this.lblAddress.Text = string.Concat(vResult.consignmentDetail.recipientDistrict, ", ",
                                vResult.consignmentDetail.recipientAmphur, ", ",
                                vResult.consignmentDetail.recipientProvince);
                        this.lblAddress.Enabled = false;
                        // The view-label link is shown only when the consignment is not a standard
                        // package.
                        this.lblViewLabel.Visible = !vResult.consignmentDetail.isPkgStd;
                        // From here on vasGp holds the consignment's service code and drives the
                        // service-code mapping below.
                        vasGp = vResult.consignmentDetail.serviceCode;

                        // FirstOrDefault yields null when the recipient's postal code id has no
                        // entry in master data.
                        vasMst = Master.oMasterData.PostalCode
                            .Where(x => x.postalCodeId.Equals(vResult.consignmentDetail.recipientPostalCodeId))
                            .Select(x => x.serviceCode).FirstOrDefault();

                        // The same postal-area service code is kept in a field, separate from the
                        // local vasMst used only for the decision below.
                        _baseServiceCode = Master.oMasterData.PostalCode
                            .Where(x => x.postalCodeId.Equals(vResult.consignmentDetail.recipientPostalCodeId))
                            .Select(x => x.serviceCode).FirstOrDefault();

                        // Text and tag start as the raw consignment service code; when the
                        // UsedNewBSA feature is active the mapping below is skipped and these
                        // values stay.
                        this.txtServiceCode.Text = vasGp;
                        this.txtServiceCode.Tag = vasGp;
                        //Keep stage value
                        this._serviceCode = vasGp;
                        this._serviceCodeTag = vasGp;
                        // The tier is also used further down as a key into the member-price list
                        // when the sender's mobile is not found there.
                        _tierMember = vResult.tier;
                        _isAddService = vResult.isAddService;

                        var recipientPostalCode = vResult.consignmentDetail.recipientPostalCode;
                        var productCode = vResult.consignmentDetail.productCode;

                        // A consignment number in the text box that starts with "CITY" forces
                        // shipment type "MSP", whatever the service returned.
                        _shipmentType = txtConsignmentNo.Text.StartsWith("CITY") ? "MSP" : vResult.consignmentDetail.shipmentType;

                        // Only truckload-project shipments keep the remark and surcharge; the
                        // surcharge is cast to decimal.
                        if (_shipmentType.IsTruckloadProject())
                        {
                            _remarkFromTruckLoad = vResult.consignmentDetail.remark;
                            _surchageFromTruckLoad = (decimal)vResult.consignmentDetail.surcharge;
                        }

                        DateTime vCurrentDate = DateTime.Now;

                        vResult.vasIdSD = false;
                        // The standard rate-surcharge list is replaced by its "STANDARD" entries,
                        // sorted by sequence.
                        _rateSurchargeStandard = _rateSurchargeStandard.Where(x => x.groupType.Equals("STANDARD")).OrderBy(x => x.sequence).ToList();

                        // Master.memberPriceMobileModel works as a one-phone cache: member prices
                        // are fetched only when the sender is in the master member-price list and
                        // the cache holds a different phone. Senders not on the list reset the
                        // cache to an empty model.
                        if (Master.oMasterData.memberPrice.Any(x => x.mobileNo == senderPhone))
                        {
                            if (Master.memberPriceMobileModel.phoneNo != senderPhone)
                            {
                                var vResMb = MemberPriceExtention.GetMemberPrice(senderPhone);

                                // A missing response, a missing status or any status code other
                                // than "200" throws, and the outer catch shows the status
                                // description as the message.
                                if (vResMb == null || vResMb.status == null || "200" != vResMb.status.statusCode)
                                {
                                    throw new Exception(vResMb?.status?.statusDesc);
                                }
                                if (vResMb != null && vResMb.status != null && ("200").Equals(vResMb.status.statusCode))
                                {
                                    // Recording the phone means a later consignment from the same
                                    // sender reuses the cached prices without calling the service
                                    // again.
                                    Master.memberPriceMobileModel.phoneNo = senderPhone;
                                    // The cached service code comes from the master member-price
                                    // entry for this phone, not from the response.
                                    Master.memberPriceMobileModel.serviceCode = Master.oMasterData.memberPrice
                                        .Where(x => x.mobileNo.Equals(senderPhone)).Select(x => x.serviceCode).FirstOrDefault();

                                    Master.memberPriceMobileModel.memberPriceDetail = new List<MemberPriceDetailModel>();
                                    Master.memberPriceMobileModel.memberPriceDetail = vResMb.memberPriceDetail;
                                }
                            }
                        }
                        else
                        {
                            Master.memberPriceMobileModel = new MemberPriceMobileModel(); // clear entity price
                        }
                        // The legacy service-code mapping runs only while the UsedNewBSA feature
                        // is off.
                        if (!FeatureNames.UsedNewBSA.FeatureActive())
                        {
                            // When productCode is blank, the first branch is taken only if the
                            // upper-cased tier equals one of the three literals (a null tier
                            // becomes "-" and never matches); when productCode is set, the first
                            // branch is always taken. Example: blank productCode with tier
                            // "silver" gives "SILVER", which matches, so the first branch runs.
                            if (string.IsNullOrWhiteSpace(vResult.consignmentDetail.productCode) ? "DIAMOND ".Equals((vResult.tier ?? "-").ToUpper()) ||
                                    ("GOLD ").Equals((vResult.tier ?? "-").ToUpper()) ||
                                    ("SILVER").Equals((vResult.tier ?? "-").ToUpper()) :
                                true)
                            {
                                // AM applies when the consignment is AM, or when it is an
                                // add-service and the postal area is AM; the box then shows "ND"
                                // while the Tag keeps "AM", and the AM checkbox is enabled.
                                if ("AM".Equals(vasGp) || (_isAddService && "AM".Equals(vasMst)))
                                {
                                    this.txtServiceCode.Text = "ND";
                                    this.txtServiceCode.Tag = "AM";

                                    this.chAM.Enabled = true;
                                }
                                else if ("SD".Equals(vasGp) || vasGp.StartsWith("SD") ||
                                        "SD".Equals(vasMst) || (vasMst.StartsWith("SD") && _isAddService))
                                {
                                    // Mapping: "ND" stays ND, SD-prefixed codes become ND unless
                                    // vasIdSD is set, and any other code passes through. Example:
                                    // postal area "SD" and consignment "SD1" reach the second
                                    // branch, and with vasIdSD false as set above the result is
                                    // "ND".
                                    var vServiceCode = "SD";

                                    if ("ND".Equals(vResult.consignmentDetail.serviceCode))
                                    {
                                        vServiceCode = "ND";
                                    }
                                    else if ("SD".Equals(vasMst) && vResult.consignmentDetail.serviceCode.StartsWith("SD"))
                                    {
                                        if (vResult.vasIdSD)
                                        {
                                            vServiceCode = "SD";
                                        }
                                        else
                                        {
                                            vServiceCode = "ND";
                                        }
                                    }
                                    else if (vResult.consignmentDetail.serviceCode.StartsWith("SD"))
                                    {
                                        vServiceCode = "ND";
                                    }
                                    else
                                    {
                                        vServiceCode = vResult.consignmentDetail.serviceCode;
                                    }

                                    vasGp = vServiceCode;
                                    this.txtServiceCode.Text = vServiceCode;
                                    // The displayed text is the mapped code, while the Tag keeps
                                    // the consignment's original service code.
                                    this.txtServiceCode.Tag = vResult.consignmentDetail.serviceCode;

                                    // The SD checkbox is enabled for every shipment type except
                                    // MSP.
                                    this.chSD.Enabled = !_shipmentType.IsMspShipment();
                                }
                                else
                                {
                                    this.txtServiceCode.Text = vResult.consignmentDetail.serviceCode;
                                    this.txtServiceCode.Tag = vResult.consignmentDetail.serviceCode;
                                }
                                // The state fields are copied from the controls after mapping, so
                                // _serviceCodeTag holds the original consignment code in the SD
                                // case.
                                this._serviceCode = txtServiceCode.Text;
                                this._serviceCodeTag = ParseUtil.ParseObjectToString(txtServiceCode.Tag);
                            }
                            else
                            {
                                // This branch is for a blank productCode with a tier that matches
                                // none of the three literals. AM handling matches the first branch
                                // but also rewrites vasGp and sets the state fields directly.
                                if (vasGp.Equals("AM") || (_isAddService && "AM".Equals(vasMst)))
                                {
                                    vasGp = "ND";
                                    this.txtServiceCode.Text = "ND";
                                    this.txtServiceCode.Tag = "AM";
                                    this.chAM.Enabled = true;

                                    //Keep stage value
                                    this._serviceCode = vasGp;
                                    this._serviceCodeTag = "AM";
                                }
                                else if ("SD".Equals(vasGp) || vasGp.StartsWith("SD") ||
                                        "SD".Equals(vasMst) || (vasMst.StartsWith("SD") && _isAddService))
                                {
                                    // The same ND/SD mapping as the first branch is applied here.
                                    var vServiceCode = "SD";

                                    if ("ND".Equals(vResult.consignmentDetail.serviceCode))
                                    {
                                        vServiceCode = "ND";
                                    }
                                    else if ("SD".Equals(vasMst) && vResult.consignmentDetail.serviceCode.StartsWith("SD"))
                                    {
                                        if (vResult.vasIdSD)
                                        {
                                            vServiceCode = "SD";
                                        }
                                        else
                                        {
                                            vServiceCode = "ND";
                                        }
                                    }
                                    else if (vResult.consignmentDetail.serviceCode.StartsWith("SD"))
                                    {
                                        vServiceCode = "ND";
                                    }
                                    else
                                    {
                                        vServiceCode = vResult.consignmentDetail.serviceCode;
                                    }
                                    vasGp = vServiceCode;
                                    this.txtServiceCode.Text = vServiceCode;
                                    this.txtServiceCode.Tag = vResult.consignmentDetail.serviceCode;
                                    this.chSD.Enabled = !_shipmentType.IsMspShipment();

                                    //Keep stage value
                                    this._serviceCode = vasGp;
                                    // Unlike the first branch, the state tag here holds the mapped
                                    // code, even though the textbox Tag keeps the original
                                    // consignment code.
                                    this._serviceCodeTag = vasGp;
                                }
                                else
                                {
                                    // Codes outside the AM and SD families are shown and stored
                                    // unchanged.
                                    this.txtServiceCode.Text = vasGp;
                                    this.txtServiceCode.Tag = vasGp;
                                    //Keep stage value
                                    this._serviceCode = vasGp;
                                    this._serviceCodeTag = vasGp;
                                }
                            }
                        }
                        // Route codes come straight from the consignment, including its
                        // linehualRoute property.
                        this.txtDeliveryRoute.Text = vResult.consignmentDetail.routeCode;
                        this.txtLinehaulRoute.Text = vResult.consignmentDetail.linehualRoute;
                        this.txtPostalCode.Text = vResult.consignmentDetail.recipientPostalCode;
                        // The postal code Tag holds the postal code id, which the package loop
                        // below reads back.
                        this.txtPostalCode.Tag = vResult.consignmentDetail.recipientPostalCodeId;
                        this.txtReceiverName.Text = vResult.consignmentDetail.recipientName;
                        // Puts the caret at the end of the recipient name.
                        this.txtReceiverName.Select(this.txtReceiverName.Text.Length, 0);
                        // A zero declared value blanks the box, and the seal number is shown only
                        // when the declared value is non-zero.
                        this.txtDeclareValue.Text = (vResult.consignmentDetail.declareValue == 0) ? string.Empty : vResult.consignmentDetail.declareValue.ToString("###0.#0");
                        this.txtSealNo.Text = (vResult.consignmentDetail.declareValue == 0) ? string.Empty : vResult.consignmentDetail.sealNo.ToString();
                        this.txtCodAmount.Text = (vResult.consignmentDetail.codAmount == 0) ? string.Empty : vResult.consignmentDetail.codAmount.ToString("###0.#0");
                        // ToEnabledCodAmount decides from the shipment type whether the COD amount
                        // can be edited; a null type is treated as an empty string.
                        this.txtCodAmount.Enabled = (vResult.consignmentDetail?.shipmentType ?? string.Empty).ToEnabledCodAmount();

                        var senderPhoneMemberPrice = vResult.consignmentDetail.senderMobile1;
                        // The RAS rebate flag is looked up by the sender's mobile first, then by
                        // an entry whose mobileNo equals the tier; if neither matches,
                        // _isRasRebate keeps its previous value.
                        if (Master.oMasterData.memberPrice.Any(x => x.mobileNo == senderPhoneMemberPrice))
                        {
                            _isRasRebate = Master.oMasterData.memberPrice.FirstOrDefault(x => x.mobileNo == senderPhoneMemberPrice)?.isRasRebate ?? false;
                        }
                        else if (Master.oMasterData.memberPrice.Any(x => x.mobileNo == _tierMember))
                        {
                            _isRasRebate = Master.oMasterData.memberPrice.FirstOrDefault(x => x.mobileNo == _tierMember)?.isRasRebate ?? false;
                        }
                        // Three COD-account paths follow: a logged-in member when the consignment
                        // has no COD account and is not a truckload project; the consignment's own
                        // COD account, refreshed from CMS; or neither, which clears the account
                        // fields.
                        var codAccountId = vResult.consignmentDetail.codAccountId;
                        // bind data in first time
                        if (!string.IsNullOrWhiteSpace(Master.oMember?.MemberNo) && string.IsNullOrWhiteSpace(codAccountId) && !_shipmentType.IsTruckloadProject())
                        {
                            _log.Info($"have Member Json : => {JsonConvert.SerializeObject(Master.oMember)}");
                            this.txtAccountCode.Text = Master.oMember?.MemberNo ?? string.Empty;
                            this.txtAccountCode.Tag = Master.oMember?.CustomerGroup ?? string.Empty;
                            // The member surcharge is shown with two decimals, e.g. 3 becomes
                            // "3.00" in the current culture's format.
                            this.txtCODPercentage.Text = Master.oMember?.Surcharge.ToString("N2");
                            AssginTextBoxCodCondition(Master.oMember.GoodsType, Master.oMember.GoodsQty.ToString(), Master.oMember.GoodsUnit, Master.oMember.GoodsColor, Master.oMember.GoodsProductName, Master.oMember.GoodsProductPrice, Master.oMember.GoodsTypeDetail);

                            // isCodP rule: with COD-P enabled on the profile, a valid billing
                            // address alone decides it. Otherwise the codType must also be
                            // non-blank and not "COD". Example: COD-P off and codType "COD" gives
                            // false even with a valid billing address.
                            if (Master.oProfile.codpEnable)
                            {
                                if (!Master.oMember.IsValidBillingAddress)
                                {
                                    isCodP = false;
                                }
                                else
                                {
                                    isCodP = true;
                                }
                            }
                            else
                            {
                                if (string.IsNullOrWhiteSpace(Master.oMember.codType) || Master.oMember.codType == "COD")
                                {
                                    isCodP = false;
                                }
                                else
                                {
                                    if (!Master.oMember.IsValidBillingAddress)
                                    {
                                        isCodP = false;
                                    }
                                    else
                                    {
                                        isCodP = true;
                                    }
                                }
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(codAccountId))
                        {
                            this.txtAccountCode.Text = codAccountId;
                            this.txtAccountCode.Tag = vResult.consignmentDetail.codAccountGroup;
                            this.txtCODPercentage.Text = vResult.consignmentDetail.codSurchargePercentage.ToString();

                            // Goods details come from the consignment's first package unless
                            // easy-ship goods detail is set. Easy-ship detail is used only when
                            // the GoodsDetail feature is on; with no packages and no easy-ship
                            // detail, nothing is assigned.
                            if (vResult?.packageDetail?.Count > 0 && null == Master.easyShipGoodsDetail)
                            {
                                var pkgFirst = vResult.packageDetail[0];
                                AssginTextBoxCodCondition(pkgFirst.GoodsType, pkgFirst?.GoodsQty.ToString() ?? String.Empty, pkgFirst.GoodsUnit, pkgFirst.GoodsColor, pkgFirst.GoodsProductName, pkgFirst.GoodsProductPrice, pkgFirst.GoodsTypeDetail);
                            }
                            else
                            {
                                if (FeatureNames.GoodsDetail.FeatureActive() && null != Master.easyShipGoodsDetail)
                                {
                                    AssginTextBoxCodCondition(
                                    Master.easyShipGoodsDetail.GoodsType,
                                    Master.easyShipGoodsDetail?.GoodsQty.ToString() ?? String.Empty,
                                    Master.easyShipGoodsDetail.GoodsUnit,
                                    Master.easyShipGoodsDetail.GoodsColor,
                                    Master.easyShipGoodsDetail.GoodsProductName,
                                    Master.easyShipGoodsDetail.GoodsProductPrice,
                                    Master.easyShipGoodsDetail.GoodsTypeDetail);
                                }
                            }

                            #region Additional data to prevent if CMS slow
                            // Only the digits of the account id are kept, e.g. "AB12C3" gives
                            // "123"; an id with no digits falls back to the sender's phone.
                            var accountNumber = string.Empty;
                            for (int i = 0; i < codAccountId.Length; i++)
                            {
                                if (ParseUtil.IsNumber(codAccountId[i].ToString()))
                                {
                                    accountNumber += codAccountId[i].ToString();
                                }
                            }
                            accountNumber = !string.IsNullOrWhiteSpace(accountNumber) ? accountNumber : senderPhone;
                            // The CMS lookup can return several rows; only a row whose MemberNo
                            // exactly equals the consignment's COD account id is used.
                            DataTable dt = CODExtension.GetNewCODAccount(accountNumber, codAccountId);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                var key = dt.AsEnumerable().Where(x => x.Field<string>("MemberNo").Equals(codAccountId)).FirstOrDefault();

                                if (key != null)
                                {
                                    _log.Info($"Call CMS Member Json : => {JsonConvert.SerializeObject(key)}");
                                    // The shared Master.oMember is overwritten field by field with
                                    // the CMS row, so it must already exist, and after this it
                                    // describes this account for the rest of the application.
                                    Master.oMember.AccountCode = ParseUtil.ParseObjectToString(key["MemberNo"]);
                                    Master.oMember.AccountName = ParseUtil.ParseObjectToString(key["BankAccountName"]);
                                    Master.oMember.AccountNo = ParseUtil.ParseObjectToString(key["BankAccountNo"]);
                                    Master.oMember.CustomerGroup = ParseUtil.ParseObjectToString(key["CustomerGroup"]);
                                    Master.oMember.BankAccountNickName = ParseUtil.ParseObjectToString(key["BankAccountNickName"]);
                                    Master.oMember.BankBranch = ParseUtil.ParseObjectToString(key["BankBranch"]);
                                    Master.oMember.BankCode = ParseUtil.ParseObjectToString(key["BankCode"]);
                                    Master.oMember.BankName = ParseUtil.ParseObjectToString(key["BankName"]);
                                    Master.oMember.CitizenID = ParseUtil.ParseObjectToString(key["CitizenID"]);
                                    Master.oMember.Email = ParseUtil.ParseObjectToString(key["Email"]);
                                    Master.oMember.IsDefaultAccount = ParseUtil.ParseObjectToString(key["isDefaultAccount"]);
                                    Master.oMember.MemberID = ParseUtil.ParseObjectToString(key["MemberID"]);
                                    Master.oMember.MemberName = ParseUtil.ParseObjectToString(key["MemberName"]);
                                    Master.oMember.MemberNo = ParseUtil.ParseObjectToString(key["MemberNo"]);
                                    // Numeric columns go through string parsing, so a blank or
                                    // non-numeric value depends on
                                    // ParseStringToFormatNumberDouble's handling.
                                    Master.oMember.MinimumSurcharge = ParseUtil.ParseStringToFormatNumberDouble(ParseUtil.ParseObjectToString(key["MinimumSurcharge"]));
                                    Master.oMember.Mobile1 = ParseUtil.ParseObjectToString(key["PhoneNo"]);
                                    Master.oMember.RegisterDate = ParseUtil.ParseObjectToString(key["RegisterDate"]);
                                    Master.oMember.StatusCode = ParseUtil.ParseObjectToString(key["StatusCode"]);
                                    Master.oMember.StatusDate = ParseUtil.ParseObjectToString(key["StatusDate"]);
                                    Master.oMember.StatusDesc = ParseUtil.ParseObjectToString(key["StatusDesc"]);
                                    Master.oMember.Surcharge = ParseUtil.ParseStringToFormatNumberDouble(ParseUtil.ParseObjectToString(key["Surcharge"]));
                                    Master.oMember.codType = ParseUtil.ParseObjectToString(key["CODType"]);
                                    Master.oMember.IsValidBillingAddress = ParseUtil.ParseStringToBoolean(ParseUtil.ParseObjectToString(key["IsValidBillingAddress"]));
                                    Master.oMember.BillingName = ParseUtil.ParseObjectToString(key["BillingName"]);
                                    Master.oMember.BillingEmail = ParseUtil.ParseObjectToString(key["BillingEmail"]);
                                    Master.oMember.BillingPhoneNo = ParseUtil.ParseObjectToString(key["BillingPhoneNo"]);
                                    Master.oMember.BillingAddress = ParseUtil.ParseObjectToString(key["BillingAddress"]);
                                    Master.oMember.BillingZipCode = ParseUtil.ParseObjectToString(key["BillingZipCode"]);
                                    Master.oMember.BillingTaxType = ParseUtil.ParseObjectToString(key["BillingTaxType"]);
                                    Master.oMember.BillingTaxID = ParseUtil.ParseObjectToString(key["BillingTaxID"]);
                                    Master.oMember.memberType = ParseUtil.ParseObjectToString(key["CitizenType"]);

                                    // The consignment detail is written back so it matches the
                                    // refreshed member's number and surcharge.
                                    vResult.consignmentDetail.codAccountId = Master.oMember.MemberNo;
                                    vResult.consignmentDetail.codSurchargePercentage = Master.oMember.Surcharge;
                                    this.txtAccountCode.Tag = Master.oMember.CustomerGroup;
                                    this.txtCODPercentage.Text = Master.oMember.Surcharge.ToString();

                                    // The same isCodP rule as the logged-in-member path is applied
                                    // to the refreshed member.
                                    if (Master.oProfile.codpEnable)
                                    {
                                        if (!Master.oMember.IsValidBillingAddress)
                                        {
                                            isCodP = false;
                                        }
                                        else
                                        {
                                            isCodP = true;
                                        }
                                    }
                                    else
                                    {
                                        if (string.IsNullOrWhiteSpace(Master.oMember.codType) || Master.oMember.codType == "COD")
                                        {
                                            isCodP = false;
                                        }
                                        else
                                        {
                                            if (!Master.oMember.IsValidBillingAddress)
                                            {
                                                isCodP = false;
                                            }
                                            else
                                            {
                                                isCodP = true;
                                            }
                                        }
                                    }
                                }
                                // This is logged whether or not a row matched; with no matching
                                // row, isCodP keeps its earlier value.
                                _log.Info($"cod Type : => {isCodP.ToString()}");
                            }
                            else
                            {
                                // An empty CMS result clears the account fields and asks the user,
                                // through a message box, to choose a COD account again.
                                this.txtAccountCode.Text = string.Empty;
                                this.txtAccountCode.Tag = string.Empty;
                                this.txtCODPercentage.Text = string.Empty;
                                MessageBox.Show("กรุณาเลือก COD Account ใหม่");
                            }
                            #endregion
                        }
                        else
                        {
                            // Without a logged-in member (or for truckload projects) and without a
                            // consignment COD account, the account fields are cleared.
                            this.txtAccountCode.Text = string.Empty;
                            this.txtAccountCode.Tag = string.Empty;
                            this.txtCODPercentage.Text = string.Empty;
                        }
                        // Declared value and COD amount are bound again after the COD account
                        // section, with the same rule that zero means blank.
                        this.txtDeclareValue.Text = (vResult.consignmentDetail.declareValue == 0) ? string.Empty : vResult.consignmentDetail.declareValue.ToString("###0.#0");
                        this.txtCodAmount.Text = (vResult.consignmentDetail.codAmount == 0) ? string.Empty : vResult.consignmentDetail.codAmount.ToString("###0.#0");
                        this.txtCodAmount.Enabled = (vResult.consignmentDetail?.shipmentType ?? string.Empty).ToEnabledCodAmount();
                        // The PUP checkbox mirrors the result flag, while the SD checkbox is only
                        // ever checked here and never unchecked.
                        this.chPUP.Checked = vResult.vasIdPUP;

                        if (vResult.vasIdSD)
                        {
                            this.chSD.Checked = true;
                        }

                        // The comma-separated package list becomes a list, e.g. "A,B" gives
                        // ["A","B"]; a blank list leaves _packageList unchanged.
                        if (!string.IsNullOrWhiteSpace(vResult.consignmentDetail.packageList))
                        {
                            _packageList = vResult.consignmentDetail.packageList.Split(',').ToList();
                        }
                        // Any non-null package detail, even an empty one, marks the form as past
                        // its first package add and allows promotions to be used.
                        if (vResult.packageDetail != null)
                        {
                            checkFirstAddPkg = false;
                            this.isUsePromotion = true;
                            // Paid-by-recipient fees are added up across all packages, e.g. fees
                            // of 20 and 15 give 35.
                            var soPaidByRecipientPrice = 0.0;

                            foreach (var pkg in vResult.packageDetail)
                            {
                                var desDimWeight = pkg.dimWeight.GetPackageDescription();
                                var desPkgType = pkg.packageType.GetPackageDescription();

                                var zipCodeId = this.txtPostalCode.Tag.ToString();
                                var serviceCode = this.txtServiceCode.Text;

                                var code = (string.IsNullOrWhiteSpace(this.txtCodAmount.Text)) ? decimal.Zero : ParseUtil.ParseStringToFormatNumberDecimal(this.txtCodAmount.Text);

                                // Each package becomes a grid row carrying its weight, dimensions,
                                // packaging, size and creation date; the price-related arguments
                                // are passed as zeros along with "SFPRICE".
                                DataGridViewAddRows(desPkgType, pkg.weight, desDimWeight, 0, 0,
                                                pkg.packaging, 0, 0, pkg.subPackageType, pkg.size, pkg.createdDate, pkg.samplePkg, "SFPRICE", pkg.Breadth,
                                                pkg.Length, pkg.Height);
                                soPaidByRecipientPrice += Convert.ToDouble(pkg.paidByRecipientFee);
                            }
                            // The quantity label shows the number of packages received, not the
                            // number of grid rows.
                            this.lblQty.Text = vResult.packageDetail.Count.ToString();

                            // The fee total is checked before repricing, and CalculatePrice runs
                            // once, after every row has been added.
                            CheckDisabledPaidByRecipient(soPaidByRecipientPrice);
                            CalculatePrice();
                        }

                        // The truckload popup is offered only when the FullTruckLoad feature is on
                        // and the grid is still empty after the package rows.
                        btnPopupTruckLoad.Visible = FeatureNames.FullTruckLoad.FeatureActive() && dgvLicensePlate.Rows.Count == 0;

                        // Both checks use the final shipment type, including the "MSP" override
                        // for "CITY" numbers.
                        CheckAllowedPaidByRecipient(_shipmentType);
                        CheckDisabledShipmentMSP(_shipmentType);
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message text is shown to the user; nothing is logged here.
                MessageBox.Show(e.Message);
            }
        }
    }
}
