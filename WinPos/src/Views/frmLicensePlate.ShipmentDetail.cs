/*
 * Loads a consignment by its number through the Shipment service and copies its recipient,
 * promotion, service-code, COD and package data into the license-plate form and into shared state
 * on Master. The steps run in a fixed order: surcharge rates are narrowed first, then member
 * pricing is fetched, then the displayed service code is chosen, then the COD account is resolved,
 * and only then are package rows priced. That order matters because each package's freight is
 * computed from the postal code id and service code already placed in the text boxes. Form fields
 * and Master's member and member-price models written here are read by later pricing calls such as
 * CalculatePrice.
 */
using Newtonsoft.Json;
using QRCoder;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Function;
using WinPos.Models;
using WinPos.Models.Feature;
using WinPos.Models.Shipment;
using Microsoft.VisualBasic;
using System.Data.SqlClient;

namespace WinPos.Views
{
    public partial class frmLicensePlate : Form
    {
		/// <summary>
		/// Fills the form from the consignment found for consignmentNo and the current user; when
		/// the lookup returns null or has no consignmentDetail, nothing on the form changes.
		/// </summary>
		private void RetrieveShipmentDetail(string consignmentNo)
		{
            // One try wraps the whole load, so a failure from the member-price API, the COD
            // account lookup or a pricing call stops the remaining steps, leaves the fields filled
            // so far in place, and is reported only through the message box in the catch.
            try
            {
                // Shipment is disposable; the using block releases it once the form has been
                // filled or an exception leaves the block.
                using (Shipment function = new Shipment())
                {
                    GetDataByConsignment consignment = function.GetDataByConsignment(consignmentNo, Master.oUser.UserID);
                    if (consignment != null && consignment.consignmentDetail != null)
                    {
						// Both prefixes start as "SD" but are replaced further down: prefix by the
						// consignment's service code and basePrefix by the service code of the
						// recipient's postal code in master data.
						string prefix = "SD";
						string basePrefix = "SD";
						_mobile = consignment.consignmentDetail.senderMobile1;
						senderPhone = consignment.consignmentDetail.senderMobile1;
						txtReceiverName.Text = consignment.consignmentDetail.recipientName;
						txtPostalCode.Text = consignment.consignmentDetail.recipientPostalCode;
						 recipientProvince = consignment.consignmentDetail.recipientProvince;
						_createdDateToIMP = consignment.consignmentDetail.createdDate;

						// Promotion fields are written only when the consignment carries a
						// promotion code; without one the form keeps whatever promotion values it
						// already held.
						if (!string.IsNullOrWhiteSpace(consignment?.consignmentDetail?.PromotionCode))
						{
							_promotionProfile = consignment.consignmentDetail.PromotionProfile;
							// The profile decides which flag is raised: "IMP-Coupon" sets
							// isUseCoupon, "IMP-Discount" sets isUseDiscount, and any other
							// profile sets neither while the code and details are still stored.
							if ("IMP-Coupon" == _promotionProfile)
							{
								isUseCoupon = true;
							}
							else if ("IMP-Discount" == _promotionProfile)
							{
                                isUseDiscount = true;
								
                            }
							_promotionCode = consignment.consignmentDetail.PromotionCode;
							_promotionPurpose = consignment.consignmentDetail.PromotionPurpose;
							_promotionName = consignment.consignmentDetail.PromotionName ?? string.Empty;
							_promotionExpirationLabel = consignment.consignmentDetail.PromotionExpirationLabel ?? string.Empty;
							_promotionNote = consignment.consignmentDetail.PromotionNote ?? string.Empty;
							// A null discount amount is stored as 0.
							_promotionDiscount = consignment.consignmentDetail.PromotionDiscountAmount.GetValueOrDefault();
							// A zero discount leaves the box empty; otherwise the "###0.#0" format
							// always shows two decimals, so 12.5 appears as "12.50".
							txtDiscount.Text = consignment.consignmentDetail.PromotionDiscountAmount == 0.0m ? string.Empty : consignment?.consignmentDetail?.PromotionDiscountAmount.GetValueOrDefault(0.0m).ToString("###0.#0");
						}
						
					
                        // The address label joins district, amphur and province with commas and is
                        // then disabled so it is display-only.
                        lblAddress.Text = consignment.consignmentDetail.recipientDistrict + ", " + consignment.consignmentDetail.recipientAmphur + ", " + consignment.consignmentDetail.recipientProvince;
                        lblAddress.Enabled = false;
                        #region "Add/Edit/Check Package"
                        // The view-label link is shown only for packages that are not standard.
                        lblViewLabel.Visible = !consignment.consignmentDetail.isPkgStd;
                        #endregion

                        #region "UI Control COD/Service Types/BranchCode/Zipcode"
                        prefix=             consignment.consignmentDetail.serviceCode;
                        // basePrefix and _baseServiceCode come from the same lookup: the service
                        // code of the master postal-code entry whose id matches the recipient's
                        // postal code id, or null when none matches.
                        basePrefix = Master.oMasterData.PostalCode.Where(x => x.postalCodeId.Equals(consignment.consignmentDetail.recipientPostalCodeId)).Select(x => x.serviceCode).FirstOrDefault();
                        _baseServiceCode = Master.oMasterData.PostalCode.Where(x => x.postalCodeId.Equals(consignment.consignmentDetail.recipientPostalCodeId)).Select(x => x.serviceCode).FirstOrDefault();
                        _isAddService = consignment.isAddService;
                            _tierMember = consignment.tier;
                        var postalCode = consignment.consignmentDetail.recipientPostalCode;
                        var productCode = consignment.consignmentDetail.productCode;
						// The shipment type becomes "MSP" when the consignment number in the text
						// box, not the consignmentNo argument, starts with "CITY"; otherwise it is
						// the consignment's own shipment type.
						_shipmentType = txtConsignmentNo.Text.StartsWith("CITY") ? "MSP" : consignment.consignmentDetail.shipmentType;
                        var itemAyshiDate = DateTime.Now;

						consignment.vasIdSD = false;
						
						// The tier is normalised by removing spaces and upper-casing, so "Gold "
						// matches GOLD, while an empty tier becomes "-" and matches none. Senders
						// on the member-price list, consignments with a product code, and DIAMOND,
						// GOLD or SILVER tiers get standard-box rates with no block-size
						// adjustment.
						if (Master.oMasterData.memberPrice.Any(x => x.mobileNo == _mobile) || !string.IsNullOrEmpty(productCode)
							|| "DIAMOND".Equals(string.IsNullOrEmpty(_tierMember)
							? "-" : _tierMember.Replace(" ", "").ToUpper()) 
							|| "GOLD".Equals(string.IsNullOrEmpty(_tierMember) ? "-" : _tierMember.Replace(" ", "").ToUpper())
							|| "SILVER".Equals(string.IsNullOrEmpty(_tierMember) ? "-" : _tierMember.Replace(" ", "").ToUpper()))
						{

							// The filtered, sequence-ordered list replaces the field itself, so
							// every later read of _rateSurchargeStandard sees only StandardBox
							// rows.
							_rateSurchargeStandard = _rateSurchargeStandard.Where(x => x.groupType.Equals(ConstantCenter.PackageGroupType.StandardBox)).OrderBy(x => x.sequence).ToList();
							ShowDynamic(_rateSurchargeStandard);
							// The second argument is true only on this member or tier path; both
							// other paths below pass false.
							CheckRateSurcharge(_rateSurchargeStandard, true);
                        }
                        else
                        {
                            // Only active block-size rows for the recipient's postal code are
                            // used; when there are none the standard rates are displayed
                            // unchanged.
                            var masterBlockSize = Master.oMasterData.masterBlockSize.Where(x => x.postalCode == postalCode && x.isActive).ToList();
                            _rateSurchargeStandard = _rateSurchargeStandard.Where(x => x.groupType.Equals(ConstantCenter.PackageGroupType.StandardBox)).OrderBy(x => x.sequence).ToList();

							if (masterBlockSize.Count > 0)
                            {
                                // A left outer join on packageType = packageId: each rate is
                                // copied with adjustDays taken from the matching block's
                                // serviceAdjust, or 0 when no block matches; a rate matching two
                                // block rows appears twice in the result.
                                _rateSurchargeStandard = _rateSurchargeStandard.GroupJoin(
								masterBlockSize,
                                rate => rate.packageType,
                                block => block.packageId,
								(rate, _tempblock) => new { rate, _tempblock })
							.SelectMany(b => b._tempblock.DefaultIfEmpty(), (c, b) => new MasterRateSurcharge
							{
								branchId = c.rate.branchId,
								sizeId = c.rate.sizeId,
								sizeDesc = c.rate.sizeDesc,
								weightMax = c.rate.weightMax,
								dimMax = c.rate.dimMax,
								packageType = c.rate.packageType,
								discount = c.rate.discount,
								priceZone1 = c.rate.priceZone1,
								priceZone2 = c.rate.priceZone2,
								priceZone3 = c.rate.priceZone3,
								priceZone4 = c.rate.priceZone4,
								priceZone5 = c.rate.priceZone5,
								pupZone1 = c.rate.pupZone1,
								pupZone2 = c.rate.pupZone2,
								pupZone3 = c.rate.pupZone3,
								inActive = c.rate.inActive,
								sequence = c.rate.sequence,
								sizeGroup = c.rate.sizeGroup,
								isDisplay = c.rate.isDisplay,
								groupType = c.rate.groupType,
								adjustDays = b == null ? 0 : b.serviceAdjust
							}).ToList();

								ShowDynamic(_rateSurchargeStandard);
                                CheckRateSurcharge(_rateSurchargeStandard, false);
                            }
                            else
                            {
                                ShowDynamic(_rateSurchargeStandard);
                                CheckRateSurcharge(_rateSurchargeStandard, false);
                            }
                        }
                        #endregion

                        #region "Member Price"

                        // Member pricing is fetched only when the sender is on the member-price
                        // list and the cached model belongs to a different phone number, so
                        // repeated loads for one sender reuse the cached detail; senders not on
                        // the list get an empty model instead.
                        if (Master.oMasterData.memberPrice.Any(x => x.mobileNo == senderPhone))
                        {
                            if (Master.memberPriceMobileModel.phoneNo != senderPhone)
                            {
                                //เรียก API
                                var res = MemberPriceExtention.GetMemberPrice(senderPhone);
                                // A null response, a missing status or any status code other than
                                // "200" throws with the API's status description, which the outer
                                // catch shows and which stops the rest of the load.
                                if (res == null || res.status == null || "200" != res.status.statusCode)
                                {
                                    throw new Exception(res?.status?.statusDesc);
                                }
                                else if (res != null && res.status != null && "200".Equals(res.status.statusCode))
                                {
                                    //ส่งข้อมูลตัวเเปร
                                    Master.memberPriceMobileModel.phoneNo = senderPhone;
                                    // The cached model takes the service code of the first
                                    // member-price entry for this phone, together with the detail
                                    // list returned by the API.
                                    Master.memberPriceMobileModel.serviceCode = Master.oMasterData.memberPrice.Where(x => x.mobileNo.Equals(senderPhone)).Select(x => x.serviceCode).FirstOrDefault();
                                    Master.memberPriceMobileModel.memberPriceDetail = new List<MemberPriceDetailModel>();
                                    Master.memberPriceMobileModel.memberPriceDetail = res.memberPriceDetail;
                                }
                            }
                        }
                        else
                        {
                            //ไม่มีข้อมูลวิ่งปกติ
                            Master.memberPriceMobileModel = new MemberPriceMobileModel();
                        }

						#endregion
						#region "สำหรับพัสดุ บัตรLoyalty(ให้ mini ให้ขึ้น ND) SD/AM"

						// The displayed service code is chosen here. On this path, taken for a
						// product code or a DIAMOND, GOLD or SILVER tier, the box shows the chosen
						// code while its Tag keeps the consignment's own code.
						if (!string.IsNullOrWhiteSpace(consignment.consignmentDetail.productCode)
						|| "DIAMOND ".Equals((consignment.tier ?? "-").ToUpper())
							|| "GOLD ".Equals((consignment.tier ?? "-").ToUpper()) 
							|| "SILVER".Equals((consignment.tier ?? "-").ToUpper()))
						{
							// An AM service code, or an added-service consignment whose postal
							// code's base code is AM, is displayed as "ND" with the AM constant
							// kept in the Tag and the AM checkbox enabled.
							if ("AM".Equals(prefix) || (_isAddService && "AM".Equals(basePrefix)))
							{
								txtServiceCode.Text = "ND";
								txtServiceCode.Tag = ConstantCenter.ServiceCode.AnteMeridiem;
								chAM.Enabled = true;
							}
							else if ("SD".Equals(prefix) || prefix.StartsWith("SD") || ("SD".Equals(basePrefix) || (basePrefix.StartsWith("SD") && _isAddService)))
							{
								// A consignment already coded "ND" stays "ND", and a code starting
								// with "SD" is shown as "ND"; for example prefix "SD" with
								// basePrefix "ND" skips the base check, reaches the StartsWith
								// branch and shows "ND". Any other code reaching this branch is
								// shown unchanged.
								var serviceCode = "SD";
								if ("ND".Equals(consignment.consignmentDetail.serviceCode))
								{
									serviceCode = "ND";
								}
								else if ("SD".Equals(basePrefix) && consignment.consignmentDetail.serviceCode.StartsWith("SD"))
								{

									if (consignment.vasIdSD)
									{
              							serviceCode = "SD";
									}
									else
									{
										serviceCode = "ND";
									}
								}
								else if (consignment.consignmentDetail.serviceCode.StartsWith("SD")) 
								{
									serviceCode = "ND";
								}
								else
								{
									serviceCode = consignment.consignmentDetail.serviceCode;
								}
								// prefix now holds the displayed code rather than the
								// consignment's own code.
								prefix = serviceCode;
								txtServiceCode.Text = serviceCode;
								// The Tag keeps the consignment's original service code so the
								// underlying service is not lost while the box shows "ND".
								txtServiceCode.Tag = consignment.consignmentDetail.serviceCode;
								// The same-day checkbox is enabled only when the shipment is not
								// an MSP shipment.
								chSD.Enabled = !ShipmentExtension.IsMspShipment(_shipmentType);
							}
							else
							{
								txtServiceCode.Text = consignment.consignmentDetail.serviceCode;
								txtServiceCode.Tag = consignment.consignmentDetail.serviceCode;
							}
							// _serviceCode stores the displayed text and _serviceCodeTag the
							// string form of the Tag, which on this path is the consignment's own
							// code.
							_serviceCode = txtServiceCode.Text;
							_serviceCodeTag = ParseUtil.ParseObjectToString(txtServiceCode.Tag);
						}
						
						else
						{
							// The other customers go through the same mapping written with
							// ConstantCenter constants; here each branch sets _serviceCode and
							// _serviceCodeTag itself.
							if (prefix.Equals(ConstantCenter.ServiceCode.AnteMeridiem) || (_isAddService && ConstantCenter.ServiceCode.AnteMeridiem.Equals(basePrefix)))
							{
								prefix = "ND";
								txtServiceCode.Text = "ND";
								txtServiceCode.Tag = ConstantCenter.ServiceCode.AnteMeridiem;
								chAM.Enabled = true;
								_serviceCode = prefix;
								_serviceCodeTag = ConstantCenter.ServiceCode.AnteMeridiem;
							}
							else if ("SD".Equals(prefix)
								|| prefix.StartsWith("SD")
							  || (ConstantCenter.ServiceCode.SameDay.Equals(basePrefix) || (basePrefix.StartsWith(ConstantCenter.ServiceCode.SameDay) && _isAddService)))
							{
								var serviceCode = ConstantCenter.ServiceCode.SameDay;
								if (ConstantCenter.ServiceCode.NextDay.Equals(consignment.consignmentDetail.serviceCode))
								{
									serviceCode = ConstantCenter.ServiceCode.NextDay;
								}
								else if (ConstantCenter.ServiceCode.SameDay.Equals(basePrefix) && consignment.consignmentDetail.serviceCode.StartsWith(ConstantCenter.ServiceCode.SameDay))
								{

									if (consignment.vasIdSD)
									{
										serviceCode = ConstantCenter.ServiceCode.SameDay;
									}
									else
									{
										serviceCode = ConstantCenter.ServiceCode.NextDay;
									}
								}
								else if (consignment.consignmentDetail.serviceCode.StartsWith(ConstantCenter.ServiceCode.SameDay))
								{
									serviceCode = ConstantCenter.ServiceCode.NextDay;
								}
								else
								{
									serviceCode = consignment.consignmentDetail.serviceCode;
								}
								prefix = serviceCode;
								txtServiceCode.Text = serviceCode;
								txtServiceCode.Tag = consignment.consignmentDetail.serviceCode;
								chSD.Enabled = !ShipmentExtension.IsMspShipment(_shipmentType);
								_serviceCode = prefix;
								// On this path _serviceCodeTag copies the displayed code, while
								// txtServiceCode.Tag still keeps the consignment's original code.
								_serviceCodeTag = prefix;
							}
							else
							{
								// Any other service code is displayed and tagged unchanged.
								txtServiceCode.Text = prefix;
								txtServiceCode.Tag = prefix;
								_serviceCode = prefix;
								_serviceCodeTag = prefix;
							}

						}
						#endregion
						txtDeliveryRoute.Text = consignment.consignmentDetail.routeCode;
                        txtLinehaulRoute.Text = consignment.consignmentDetail.linehualRoute;
                        txtPostalCode.Text = consignment.consignmentDetail.recipientPostalCode;
                        // The postal code id goes into the Tag; each package row below reads it
                        // back with ToString, so it has to be set before that loop.
                        txtPostalCode.Tag = consignment.consignmentDetail.recipientPostalCodeId;
                        txtReceiverName.Text = consignment.consignmentDetail.recipientName;
						// Places the caret at the end of the receiver name.
						txtReceiverName.Select(txtReceiverName.Text.Length, 0);
						// A zero declared value leaves the box empty; the seal number below is
						// shown only when a declared value is present.
						txtDeclareValue.Text = consignment.consignmentDetail.declareValue != 0 ? consignment.consignmentDetail.declareValue.ToString("###0.#0") : string.Empty;
						txtSealNo.Text = consignment.consignmentDetail.declareValue != 0 ? consignment.consignmentDetail.sealNo.ToString() : string.Empty;
						txtCodAmount.Text = consignment.consignmentDetail.codAmount != 0 ? consignment.consignmentDetail.codAmount.ToString("###0.#0") : string.Empty;
						// Whether the COD amount can be edited depends on the shipment type; a
						// missing type is passed as an empty string.
						txtCodAmount.Enabled = ShipmentExtension.ToEnabledCodAmount(consignment.consignmentDetail?.shipmentType ?? string.Empty);

						var senderPhoneMemberPrice = consignment.consignmentDetail.senderMobile1;

						// The rebate flag comes from the sender's member-price entry, or failing
						// that from an entry whose mobileNo equals the tier value; when neither
						// matches, _isRasRebate keeps its previous value.
						if (Master.oMasterData.memberPrice.Any(x => x.mobileNo == senderPhoneMemberPrice))
						{
							_isRasRebate = Master.oMasterData.memberPrice.FirstOrDefault(x => x.mobileNo == senderPhoneMemberPrice)?.isRasRebate ?? false;
						}
						else if (Master.oMasterData.memberPrice.Any(x => x.mobileNo == _tierMember))
						{
							_isRasRebate = Master.oMasterData.memberPrice.FirstOrDefault(x => x.mobileNo == _tierMember)?.isRasRebate ?? false;

						}

						var codAccountId = consignment.consignmentDetail.codAccountId;
						// The COD account comes from the session member when one is selected and
						// the consignment has none, otherwise from the consignment's own account,
						// and when neither exists the COD fields are cleared.
						if (!string.IsNullOrWhiteSpace(Master.oMember?.MemberNo) && string.IsNullOrWhiteSpace(codAccountId))
						{
							_log.Info($"have Member Json : => {JsonConvert.SerializeObject(Master.oMember)}");
							txtAccountCode.Text = Master.oMember?.MemberNo ?? string.Empty;
							txtAccountCode.Tag = Master.oMember?.CustomerGroup ?? string.Empty;
							txtCODPercentage.Text = Master.oMember?.Surcharge.ToString("N2");
							AssginTextBoxCodCondition(Master.oMember.GoodsType, Master.oMember.GoodsQty.ToString(), Master.oMember.GoodsUnit, Master.oMember.GoodsColor, Master.oMember.GoodsProductName, Master.oMember.GoodsProductPrice,Master.oMember.GoodsTypeDetail);
							// isCodP rule: with codpEnable on it follows IsValidBillingAddress;
							// with it off it is true only when codType is set, is not "COD", and
							// the billing address is valid, so codType "COD" with a valid address
							// gives false.
							if (Master.oProfile.codpEnable)
							{
								if (Master.oMember.IsValidBillingAddress)
								{
									isCodP = true;
								}
								else
								{
									isCodP = false;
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
									if (Master.oMember.IsValidBillingAddress)
									{
										isCodP = true;
									}
									else
									{
										isCodP = false;
									}
								}
							}

						}
						else if (!string.IsNullOrWhiteSpace(codAccountId))
						{
							txtAccountCode.Text = codAccountId;
							txtAccountCode.Tag = consignment.consignmentDetail.codAccountGroup;
							txtCODPercentage.Text = consignment.consignmentDetail.codSurchargePercentage.ToString();
							// Goods details come from the first package when packages exist and no
							// EasyShip goods detail is held; otherwise they come from the EasyShip
							// detail, and only while the GoodsDetail feature is active.
							if (consignment?.packageDetail?.Count > 0 && Master.easyShipGoodsDetail == null)
							{
								var packageItem = consignment.packageDetail[0];
								AssginTextBoxCodCondition(packageItem.GoodsType, packageItem?.GoodsQty?.ToString() ?? string.Empty, packageItem.GoodsUnit, packageItem.GoodsColor, packageItem.GoodsProductName, packageItem.GoodsProductPrice, packageItem.GoodsTypeDetail);
							}
							else
							{
								if (FeatureSettingExtensions.FeatureActive(FeatureNames.GoodsDetail) && Master.easyShipGoodsDetail != null)
								{
									AssginTextBoxCodCondition(Master.easyShipGoodsDetail.GoodsType, Master.easyShipGoodsDetail?.GoodsQty?.ToString() ?? string.Empty, Master.easyShipGoodsDetail.GoodsUnit, Master.easyShipGoodsDetail.GoodsColor, Master.easyShipGoodsDetail.GoodsProductName, Master.easyShipGoodsDetail.GoodsProductPrice, Master.easyShipGoodsDetail.GoodsTypeDetail);
								}
							}
							var mobileCOD = string.Empty;
							// The digits of the account id form the lookup phone number, so
							// "AB123" gives "123"; an id with no digits falls back to the sender's
							// phone.
							for (int j = 0; j < codAccountId.Length; j++)
							{
								if (ParseUtil.IsNumber(codAccountId[j].ToString()))
								{
									mobileCOD += codAccountId[j].ToString();
								}
							}
							mobileCOD = !string.IsNullOrWhiteSpace(mobileCOD) ? mobileCOD : senderPhone;
							DataTable dt = CODExtension.GetNewCODAccount(mobileCOD, codAccountId);
							if (dt != null && dt.Rows.Count > 0)
							{
								// Only the row whose MemberNo equals the consignment's account id
								// is used.
								DataRow drAccount = dt.AsEnumerable().Where(x => x.Field<string>("MemberNo").Equals(codAccountId)).FirstOrDefault();
								if (drAccount != null)
								{
									_log.Info($"Call CMS Member Json : => {JsonConvert.SerializeObject(drAccount)}");
									// Each column is copied into Master.oMember, the shared
									// session member, so later COD handling works with the
									// looked-up account instead of any member chosen before.
									Master.oMember.AccountCode = ParseUtil.ParseObjectToString(drAccount["MemberNo"]);
									Master.oMember.AccountName = ParseUtil.ParseObjectToString(drAccount["BankAccountName"]);
									Master.oMember.AccountNo = ParseUtil.ParseObjectToString(drAccount["BankAccountNo"]);
									Master.oMember.CustomerGroup = ParseUtil.ParseObjectToString(drAccount["CustomerGroup"]);
									Master.oMember.BankAccountNickName = ParseUtil.ParseObjectToString(drAccount["BankAccountNickName"]);
									Master.oMember.BankBranch = ParseUtil.ParseObjectToString(drAccount["BankBranch"]);
									Master.oMember.BankCode = ParseUtil.ParseObjectToString(drAccount["BankCode"]);
									Master.oMember.BankName = ParseUtil.ParseObjectToString(drAccount["BankName"]);
									Master.oMember.CitizenID = ParseUtil.ParseObjectToString(drAccount["CitizenID"]);
									Master.oMember.Email = ParseUtil.ParseObjectToString(drAccount["Email"]);
									Master.oMember.IsDefaultAccount = ParseUtil.ParseObjectToString(drAccount["isDefaultAccount"]);
									Master.oMember.MemberID = ParseUtil.ParseObjectToString(drAccount["MemberID"]);
									Master.oMember.MemberName = ParseUtil.ParseObjectToString(drAccount["MemberName"]);
									Master.oMember.MemberNo = ParseUtil.ParseObjectToString(drAccount["MemberNo"]);
									Master.oMember.MinimumSurcharge = ParseUtil.ParseStringToFormatNumberDouble(ParseUtil.ParseObjectToString(drAccount["MinimumSurcharge"]));
									Master.oMember.Mobile1 = ParseUtil.ParseObjectToString(drAccount["PhoneNo"]);
									Master.oMember.RegisterDate = ParseUtil.ParseObjectToString(drAccount["RegisterDate"]);
									Master.oMember.StatusCode = ParseUtil.ParseObjectToString(drAccount["StatusCode"]);
									Master.oMember.StatusDate = ParseUtil.ParseObjectToString(drAccount["StatusDate"]);
									Master.oMember.StatusDesc = ParseUtil.ParseObjectToString(drAccount["StatusDesc"]);
									Master.oMember.Surcharge = ParseUtil.ParseStringToFormatNumberDouble(ParseUtil.ParseObjectToString(drAccount["Surcharge"]));
									Master.oMember.codType = ParseUtil.ParseObjectToString(drAccount["CODType"]);
									Master.oMember.IsValidBillingAddress = ParseUtil.ParseStringToBoolean(ParseUtil.ParseObjectToString(drAccount["IsValidBillingAddress"]));
									Master.oMember.BillingName = ParseUtil.ParseObjectToString(drAccount["BillingName"]);
									Master.oMember.BillingEmail = ParseUtil.ParseObjectToString(drAccount["BillingEmail"]);
									Master.oMember.BillingPhoneNo = ParseUtil.ParseObjectToString(drAccount["BillingPhoneNo"]);
									Master.oMember.BillingAddress = ParseUtil.ParseObjectToString(drAccount["BillingAddress"]);
									Master.oMember.BillingZipCode = ParseUtil.ParseObjectToString(drAccount["BillingZipCode"]);
									Master.oMember.BillingTaxType = ParseUtil.ParseObjectToString(drAccount["BillingTaxType"]);
									Master.oMember.BillingTaxID = ParseUtil.ParseObjectToString(drAccount["BillingTaxID"]);
									Master.oMember.memberType = ParseUtil.ParseObjectToString(drAccount["CitizenType"]);

									// The refreshed account number and surcharge percentage are
									// written back onto the consignment object.
									consignment.consignmentDetail.codAccountId = Master.oMember.MemberNo;
									consignment.consignmentDetail.codSurchargePercentage = Master.oMember.Surcharge;

									txtAccountCode.Tag = Master.oMember.CustomerGroup;
									txtCODPercentage.Text = Master.oMember.Surcharge.ToString();

									// The same isCodP rule as above is applied to the refreshed
									// member.
									if (Master.oProfile.codpEnable)
									{
										if (Master.oMember.IsValidBillingAddress)
										{
											isCodP = true;
										}
										else
										{
											isCodP = false;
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
											if (Master.oMember.IsValidBillingAddress)
											{
												isCodP = true;
											}
											else
											{
												isCodP = false;
											}
										}
									}

								}
								// When rows exist but none matches, the values taken from the
								// consignment stay and isCodP is unchanged; the log records its
								// current value either way.
								_log.Info($"cod Type : => {isCodP}");
							}
							else
							{
								// An empty or null result clears the account fields and shows a
								// message asking for a new COD account to be chosen.
								txtAccountCode.Text = string.Empty;
								txtAccountCode.Tag = string.Empty;
								txtCODPercentage.Text = string.Empty;
								MessageBox.Show($"กรุณาเลือก COD Account ใหม่");
							}
						}
						else
						{
							txtAccountCode.Text = string.Empty;
							txtAccountCode.Tag = string.Empty;
							txtCODPercentage.Text = string.Empty;
						}
                        txtDeclareValue.Text = consignment.consignmentDetail.declareValue != 0 ? consignment.consignmentDetail.declareValue.ToString("###0.#0") : string.Empty;
                        txtCodAmount.Text = consignment.consignmentDetail.codAmount != 0 ? consignment.consignmentDetail.codAmount.ToString("###0.#0") : string.Empty;
						txtCodAmount.Enabled = ShipmentExtension.ToEnabledCodAmount(consignment.consignmentDetail?.shipmentType ?? string.Empty);
						// The PUP checkbox mirrors the consignment's PUP flag.
						chPUP.Checked = consignment.vasIdPUP;
						if(consignment.vasIdSD == true)
						{
							chSD.Checked = true;
						}
						// The package list is stored as its comma-separated parts.
						if (!string.IsNullOrWhiteSpace(consignment.consignmentDetail.packageList))
                        {
                            _packageList = consignment.consignmentDetail.packageList.Split(',').ToList();
                        }

                        if (consignment.packageDetail != null)
                        {
                            // When package detail is present the form is marked as past its first
                            // package add and promotion use is turned on.
                            checkFirstAddPkg = false;
							isUsePromotion = true;
                            double CollectFullPrice = 0.00;
                            foreach (var package in consignment.packageDetail)
                            {
                                var currRowSize = PackageExtension.GetPackageDescription(package.dimWeight);
                                var currRowPackageType = PackageExtension.GetPackageDescription(package.packageType);
                                var currRowPostalCode = txtPostalCode.Tag.ToString();
                                // The service code is read from the text box, so the displayed
                                // "ND" mapping chosen above is what each package is priced with.
                                var currRowServiceCode = txtServiceCode.Text;
                                var currRowCodAmount = string.IsNullOrWhiteSpace(txtCodAmount.Text) ? decimal.Zero : ParseUtil.ParseStringToFormatNumberDecimal(txtCodAmount.Text);
                                #region "Calculate Re-Collection Price"
                                // Recipient-paid fees are summed, with null counting as 0, and the
                                // total decides after the loop whether paid-by-recipient is
                                // disabled.
                                CollectFullPrice += System.Convert.ToDouble(package.paidByRecipientFee.GetValueOrDefault());
                                #endregion
                                double packagingSurcharge = 0.00;
                                double returnProtectSurcharge = 0.00;
								// Only packaged items get a split surcharge: when percent > 0 the
								// return-protect part is total / (1 + percent/100) rounded to two
								// decimals away from zero and the remainder is packaging, so 107
								// at 7% gives 100 and 7; at 0% the whole amount is return-protect.
								// Unpackaged items keep both at 0.
								if (package.packaging)
								{
									int percent = 0;
									var surchageWithPackagingSurchage = PackageExtension.RetrieveSurchargePackaging(package.packageType, ref percent);
									if (percent > 0)
									{
										returnProtectSurcharge = Math.Round((Convert.ToDouble(surchageWithPackagingSurchage / (1 + (0.01 * percent)))), 2, MidpointRounding.AwayFromZero);
										packagingSurcharge = surchageWithPackagingSurchage - returnProtectSurcharge;
									}
									else
									{
										returnProtectSurcharge = surchageWithPackagingSurchage;
									}
								}
                                var reqFreightCharge = new FreightChargeRequest
                                {
                                    DimPackageId = package.dimWeight,
                                    PostalCodeId = currRowPostalCode,
                                    ServiceCode = currRowServiceCode,
                                    CodAmount = currRowCodAmount,
                                    TierMember = _tierMember,
                                    ShipmentMSP = ShipmentExtension.IsMspShipment(_shipmentType)
                                };
                                // The freight request is built from the form's values, and the
                                // result supplies the freight charge, discount and price scheme id
                                // passed to the row.
                                var reqWithoutPackagingSurchage = PackageExtension.RetrieveSurchargeTransportation(reqFreightCharge); 
                                // Each package becomes one grid row with its stored weight, sizes,
                                // creation date and sample flag plus the freshly computed charges.
                                DataGridViewAddRows(currRowPackageType, package.weight, currRowSize, reqWithoutPackagingSurchage.FreightCharge, returnProtectSurcharge, package.packaging, packagingSurcharge, reqWithoutPackagingSurchage.Discount, package.subPackageType, package.size, package.createdDate, package.samplePkg, reqWithoutPackagingSurchage.PriceSchemeId);

                            }

						   // The quantity label shows the number of packages.
						   lblQty.Text = consignment.packageDetail.Count.ToString();
                            #region "Calculate Re-Collection Price"
                            CheckDisabledPaidByRecipient(CollectFullPrice);
                            #endregion
							// CalculatePrice runs only after all rows are added, so the totals
							// include every package.
							CalculatePrice();
                        }
                        #region "CheckAllowedPaidByRecipient/ShipmentMSP"
                        // These checks run whether or not the consignment has packages, and they
                        // use the shipment type chosen above.
                        CheckAllowedPaidByRecipient(_shipmentType);
                        CheckDisabledShipmentMSP(_shipmentType);
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised during the load is shown here as its message.
                MessageBox.Show(ex.Message);
            }
        }

	}
}
