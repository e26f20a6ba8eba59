/*
 * Takes the consignments ticked in the grid through payment. It splits them into a normal receipt
 * group and a drop-receipt group (PBR and MSP) and handles each in turn within one click. For the
 * receipt group it builds a fresh Master.oReceipt from the screen totals. It then narrows that
 * receipt's discount through a loyalty lookup, an automatic member-price discount or a per-package
 * promotion, hands a ReceiveRequest to CompleteReceive and records the sale. The drop-receipt
 * group may open its own payment dialog, completes and prints the drop receipt, and then the form
 * resets. Most state is shared through the static Master object rather than passed between steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Function;
using WinPos.Models;
using WinPos.Models.Feature;
using WinPos.Models.Receive;
using WinPos.Services;
using WinPos.Services.CloseShop;
using WinPos.Services.Payment;
using PromotionDetail = WinPos.Models.Master.PromotionDetail;
using Receipt = WinPos.Models.Master.Receipt;

namespace WinPos.Views
{
	public partial class frmMDE : Form
	{
		/// <summary>
		/// Runs the whole receive flow for the ticked rows. Many exits inside the try block
		/// re-enable btnReceive themselves before returning, because a return skips the re-enable
		/// that follows the catch block.
		/// </summary>
		private void btnReceive_Click(object sender, EventArgs e)
		{
			// Stays empty unless the loyalty branch finds exactly one sender mobile. It is then
			// reused for the promotion-use check, the request and the drop-receipt dialog.
			string mobileNo = string.Empty;
			string _receivedType = string.Empty;

			// Records CompleteReceive's result so the drop-receipt part skips its own payment
			// dialog when a normal receipt was taken in the same click.
			bool receiveCompleted = false;
			// Runs before the try block, so an exception here is not handled by this method's
			// catch.
			CloseShopService.CheckCloseShop(Master.oUser);

			// Starts empty so the request carries an empty list when none of the selected
			// consignments is found in Master.oShipmentList.
			List<PackageDetailBasePriceGroup> packageDetailBasePriceGroups =
				new List<PackageDetailBasePriceGroup>();

			// Disabled so a second click cannot start another receive while dialogs and service
			// calls are running.
			btnReceive.Enabled = false;
			try
			{
				DataGridView1.ClearSelection();
				if (!ValidatedForPaymentConsignments())
					return;

				// Shipments of these two types go down the drop-receipt path and every other type
				// goes through the normal receipt path. A single click can run both paths.
				var dropReceiptTypes = new List<string>() { "PBR", "MSP" };
				var processPaymentItem = ReceiveService.CheckSelectedConsignments(DataGridView1);
				// Where is deferred, so each later Any, Select or FirstOrDefault on these two
				// queries filters processPaymentItem again.
				var receiptConsignments = processPaymentItem.Where(x => !dropReceiptTypes.Contains(x.ShipmentType));
				var dropReceiptConsignments = processPaymentItem.Where(x => dropReceiptTypes.Contains(x.ShipmentType));

				// Gives the distinct shipment types in the selection. Example: types [MSP, MSP,
				// PBR] give [MSP, PBR], a count of 2, which the next check rejects.
				var ksCodeList = processPaymentItem.ToLookup(kc => kc.ShipmentType)
					.Select(g => g.Key).ToList();

				// MSP has to be received on its own. PBR may be mixed with normal types because it
				// is only split off into the drop path.
				if (ksCodeList.Count > 1 && ksCodeList.Any(a => a == "MSP"))
				{
					MessageBox.Show("ไม่สามารถทำรายการรับพัสดุพาร์ทเนอร์พร้อมกับพัสดุปกติได้" +
										  "\r\nกรุณาแยกการทำรายการและลองใหม่อีกครั้ง", "Warning", MessageBoxButtons.OK,
						MessageBoxIcon.Hand);
					btnReceive.Enabled = true;
					btnReceive.Update();
					return;
				}

				if (receiptConsignments.Any())
				{
					// Only receipt consignments whose SenderName differs from the fixed
					// import-sender value feed the COD account and COD checks below.
					var mspShipments = receiptConsignments
						.Where(shipment => !shipment.SenderName.Equals("พัสดุนำเข้า")).ToList();
					// Distinct COD account ids, with a null id counting as a value of its own.
					// Example: one row with account A and one row with no account give a count of
					// 2.
					var pbrFarmerCodAccountList = mspShipments.Select(shipment => shipment.PbrCodAccountId).Distinct().ToList();
					// With more than one account, the click only narrows the ticks to the account
					// chosen in the dialog and receives nothing. The user has to press Receive
					// again.
					if (pbrFarmerCodAccountList.Count > 1)
					{
						var frmCodAccountList = new frmCodAccountList();
						frmCodAccountList._displayCodAccountLists = pbrFarmerCodAccountList.Select(code => new DisplayCodAccountList()
						{
							codAccountId = code
						}).ToList();
						frmCodAccountList.ShowDialog();
						if (frmCodAccountList.DialogResult == DialogResult.OK)
						{
							chSelAll.Checked = false;
							// Reticks only the rows whose column 11 matches _codAccountId, where a
							// blank value matches a blank value. CalculateTotalAmount then
							// refreshes the totals for the new tick set.
							for (int row = 0; row <= DataGridView1.Rows.Count - 1; row++)
							{
								DataGridView1[0, row].Value = false;
								var codId1 = ParseUtil.ParseObjectToString(DataGridView1[11, row].Value);
								if (string.IsNullOrWhiteSpace(_codAccountId) && string.IsNullOrWhiteSpace(codId1) ||
									_codAccountId == codId1)
								{
									DataGridView1[0, row].Value = true;
								}
							}
							CalculateTotalAmount();
						}
						btnReceive.Enabled = true;
						return;
					}
					// A branch with codEnable off cannot take any COD amount. A COD sum above 0 on
					// the qualifying shipments stops the click.
					if (!Master.oProfile.codEnable && mspShipments.Sum(c => c.Cod) > 0)
					{
						MessageBox.Show("สาขานี้ไม่สามารถทำรายการที่มียอด COD ได้", "ไม่สามารถชำระเงินได้", MessageBoxButtons.OK,
							MessageBoxIcon.Hand);
						btnReceive.Enabled = true;
						return;
					}

					// Only shows an information dialog. The flow continues whatever the dialog
					// returns.
					if (!Master.oMasterData.Profile.codpEnable && pbrFarmerCodAccountList.Any())
					{
						if (Master.oMember != null)
						{
							if (!Master.oMember.IsValidBillingAddress)
							{
								frmInformationDialog frmInformationDialog = new frmInformationDialog();
								frmInformationDialog.ShowDialog();
								frmInformationDialog.Dispose();
							}
						}
					}

					// A fresh receipt replaces any earlier one on Master. Its discount starts as the
					// label screen's coupons on the ticked rows (their totalDiscount), which a
					// loyalty redeem or promotion branch below may replace; discountAllAmount at 0.
					Master.oReceipt = new Receipt();
					Master.oReceipt.full_receipt = false;
					// totalAmount sums only the oShipmentMDE entries with AllowDiscount set and
					// passes through a string format round trip. surcharge sums every entry.
					Master.oReceipt.totalAmount = ParseUtil.ParseStringToFormatNumberDouble(ParseUtil.ParseObjectToString(Master
						.oShipmentMDE.Where(o => o.AllowDiscount).Sum(o => o.totalAmount)));
					Master.oReceipt.surcharge = Master.oShipmentMDE.Sum(o => o.surcharge);
					// amount and total_vat are read back from lblAmount's Text and Tag instead of
					// being recomputed, so they match what the screen currently shows.
					Master.oReceipt.amount = ParseUtil.ParseStringToFormatNumberDouble(lblAmount.Text);
					Master.oReceipt.total_vat = ParseUtil.ParseStringToFormatNumberDouble(lblAmount.Tag.ToString());
					Master.oReceipt.discountAllAmount = 0;

					// This list, which holds no drop types, filters every later query on
					// Master.oShipmentList in the receipt path.
					var consignmentSelectedList = receiptConsignments.Select(s => s.ConsignmentNo).ToList();
					Master.oReceipt.discount = (double)Master.oShipmentMDE.Where(o => consignmentSelectedList.Contains(o.consignmentNo)).Sum(o => o.totalDiscount);

					if (Master.oShipmentList != null && Master.oShipmentList.Count > 0 &&
						Master.oShipmentList
							.Where(shipment => consignmentSelectedList.Contains(shipment.consignmentNo))
							.ToList().Count > 0) // เฉพาะรายการตามเงื่อนไข
					{
						// The discountable base is the shipments' surcharges plus those VAS
						// amounts whose code is in the master VAS list and not in
						// ListVASCodeIgnoreDiscount. Example: surcharges 50 and 30 plus an
						// eligible VAS of 20 set both discountAbleAount and discountAllAmount to
						// 100.
						double surchargeAmount = 0;
						double vasAmount = 0;
						decimal fuelCharge = 0;
						var discountShipments = Master.oShipmentList
							.Where(shipment => consignmentSelectedList.Contains(shipment.consignmentNo))
							.ToList();
						foreach (var discountShipment in discountShipments)
						{
							surchargeAmount += discountShipment.surcharge;
							// VAS items are read only when PackageDetail is set and at least one
							// item has a positive Amount.
							if (discountShipment.PackageDetail != null && discountShipment.VAS.item != null &&
								discountShipment.VAS.item.ToList().Where(v => v != null && v.Amount > 0).Count() > 0)
							{
								var vasItems = discountShipment.VAS.item.ToList().Where(v => v != null && v.Amount > 0).ToList();
								if (vasItems != null && vasItems.Count > 0)
								{
									foreach (var vasItem in vasItems)
									{
										if (!Master.ListVASCodeIgnoreDiscount.Contains(vasItem.Code) &&
											Master.oMasterData.vas.Where(v => v.vasId == vasItem.Code).Any())
										{
											vasAmount += vasItem.Amount;
										}
										// FUEL amounts are gathered into fuelCharge whether or not
										// they passed the eligibility check above.
										if (vasItem.Code == "FUEL")
										{
											fuelCharge += Convert.ToDecimal(vasItem.Amount);
										}
									}
								}
							}
						}
						Master.oReceipt.fuelCharge = fuelCharge;
						Master.oReceipt.discountAbleAount = surchargeAmount + vasAmount;
						Master.oReceipt.discountAllAmount = surchargeAmount + vasAmount;
					}

					// Cleared so that an empty receipt_no after CompleteReceive can be treated as
					// a failed receive.
					receipt_no = String.Empty;
					// usedPromotion turns on only when every selected shipment passes the box
					// check in the loyalty branch. allowDiscount turns off for several sender
					// mobiles, or when the promotion's member price covers a selected package
					// type.
					bool usedPromotion = false;
					bool allowDiscount = true;
					bool isIndividualPrice = true;
					// This is the base that a promotion discount is compared against. It starts as
					// the selected surcharges, and the automatic member-price branch replaces it
					// with their totalAmount.
					double totalSurcharge = 0;

					var settleShipments1 = Master.oShipmentList
						.Where(shipment => consignmentSelectedList.Contains(shipment.consignmentNo))
						.ToList();

					if (settleShipments1 != null && settleShipments1.Count > 0)
					{
						totalSurcharge = Master.oShipmentList
							.Where(shipment => consignmentSelectedList.Contains(shipment.consignmentNo))
							.Sum(s => s.surcharge);

						// ReceiveService builds these groups from the selected shipments. The
						// promotion loop sorts them and writes discountAmount and
						// isUsePromotionAlready on them, and the request carries the result.
						packageDetailBasePriceGroups =
							ReceiveService.GetPackageDetailBasePriceGroups(settleShipments1);
					}

					// Reset so that a member found on an earlier click cannot carry over. It is
					// replaced only after a successful loyalty lookup.
					Master.oMemberLoyaltyModel = new MemberLoyaltyModel();
					// True only when the selected shipments share exactly one senderMobile1.
					// Example: mobiles [A, A] give true; [A, B] give false; an empty selection
					// gives a count of 0, so false.
					bool isPhoneToLoyalty =
						Master.oShipmentList
							.Where(shipment => consignmentSelectedList.Contains(shipment.consignmentNo))
							.GroupBy(g => g.senderMobile1).Distinct().Count() == 1;
					var singleSenderMobile = Master.oShipmentList.Where(shipment =>
							consignmentSelectedList.Contains(shipment.consignmentNo))
						.GroupBy(g => g.senderMobile1)
						.Select(shipment => shipment.Key).ToList();
					bool singleSenderMobileBool = singleSenderMobile.Count() == 1;
					// An active KE6 or KE7 member price keeps the per-package promotion branch
					// from running.
					bool memberPriceBool = Master.oMasterData.memberPrice
						.Where(m => m.isActive == true).ToList().Any(a =>
							 a.memberPriceCode == "KE6" ||
							 a.memberPriceCode == "KE7"
						);

					/* Check อนามัย */
					var settleShipments = Master.oShipmentList
						.Where(shipment => consignmentSelectedList.Contains(shipment.consignmentNo))
						.ToList();
					// Any item with serviceAh set to 1 on any selected shipment also keeps the
					// per-package promotion branch from running.
					bool serviceAhCode = false;
					foreach (var item in settleShipments)
					{
						if (item.PackageDetail.item.Any(a => a != null && a.serviceAh == 1))
						{
							serviceAhCode = true;
							break;
						}
					}

					// isIndividualPrice decides, together with the loyalty number, whether the
					// loyalty promotion dialog opens.
					isIndividualPrice = IndividualExtension.IsIndividualPrice(consignmentSelectedList);
					if (!(singleSenderMobile.Count() == 1))
						allowDiscount = false;
					// The active promotion with the highest sequence, or null when none is in its
					// date window or promotionMaster is null.
					var promotionMasterModel =
						Master.oMasterData.promotionMaster?
							.OrderByDescending(p => p.sequence)
							.FirstOrDefault(p => DateTime.Now >= p.effectiveDate && DateTime.Now <= p.expireDate);

					// A loyalty lookup happens only for a single sender mobile. Otherwise the
					// member model stays empty.
					if (isPhoneToLoyalty)
					{
						using (Loyalty _loyalty = new Loyalty())
						{
							mobileNo = Master.oShipmentList
								.Where(shipment => consignmentSelectedList.Contains(shipment.consignmentNo))
								.GroupBy(g => g.senderMobile1)
								.Select(shipment => shipment.Key)
								.FirstOrDefault();

							var loyaltyReq = new ReqSearchCustomerLoyaltyModel();
							loyaltyReq.Phone = mobileNo;
							ResSearchCustomerLoyaltyModel customerLoyalty = _loyalty.GetCustomerLoyalty(loyaltyReq);

							//  <------- ตรวจเงื่อนไข -------->
							if (promotionMasterModel != null)
							{
								// Counts the selected shipments with a PackageDetail and the box
								// item_type. Example: 3 selected and 3 matching sets
								// usedPromotion; 3 selected and 2 matching lists the other one and
								// aborts; 0 matching skips the promotion and continues.
								var hasFruit = Master.oShipmentList
									.Where(shipment => consignmentSelectedList.Contains(shipment.consignmentNo)).Count(shipment => shipment.PackageDetail != null && shipment.item_type == "กล่อง");

								if (hasFruit > 0) // พัสดุทั้งหมดต้องเป็นประเภทผลไม้
								{
									if (consignmentSelectedList.Count == hasFruit)
									{
										usedPromotion = true;

										var memberDataKEMEAT =
											MemberPriceExtention.GetMemberPrice(promotionMasterModel.discountMemberId); //ใช้เช็ค วัสดุ ที่อนุญาติ

										IEnumerable<string> packageTypes = packageDetailBasePriceGroups.Select(
											g => g.packageType);

										// If the promotion's member price covers any package type
										// in the groups, the request is sent with allowDiscount
										// off.
										if (memberDataKEMEAT != null && memberDataKEMEAT.memberPriceDetail != null &&
											 memberDataKEMEAT.memberPriceDetail.Any(x => packageTypes.Contains(x.packageType)))
										{
											allowDiscount = false;
										}
									}
									else
									{
										var hshipment = Master.oShipmentList
													.Where(shipment => consignmentSelectedList.Contains(shipment.consignmentNo))
													.Where(s => s.item_type != "กล่อง")
													.Select(s => s.consignmentNo).ToArray();
										// The message lists the consignment numbers without the
										// box type, and the click ends so the user can reselect.
										MessageBox.Show("ตรวจพบรายการพัสดุที่ไม่ใช่ประเภทผลไม้\nโปรดเลือกรายการพัสดุใหม่อีกครั้งเพื่อเข้าร่วมโปรโมชันพิเศษ\n\nรายการที่ไม่ใช่พัสดุประเภทผลไม้!!\n"
											+ string.Join("\n", hshipment), "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Hand);

										btnReceive.Enabled = true;
										usedPromotion = false;
										return;
									}
								}
							}
							//  <------- ตรวจเงื่อนไข -------->

							if (customerLoyalty != null && customerLoyalty.ResultCode == "200" && customerLoyalty.CustomerDetailList?.LastOrDefault() != null)
							{
								var member = customerLoyalty.CustomerDetailList.LastOrDefault(); // Last One for latest.
								MemberLoyaltyModel memberLoyalty = new MemberLoyaltyModel();
								memberLoyalty.phone = mobileNo;
								memberLoyalty.loyaltyNumber = member.LoyaltyNumber;
								memberLoyalty.firstName = member.FirstName;
								memberLoyalty.lastName = member.LastName;
								memberLoyalty.tier = member.Tier;
								memberLoyalty.jalratroPoint =
									ParseUtil.ParseLongToFormatNumberInterger(member.JalratroPoint);
								memberLoyalty.jalratroCash = member.JalratroCash;
								memberLoyalty.customerId = ParseUtil.ParseObjectToString(member.CustomerId);
								memberLoyalty.activeStatus = member.ActiveStatus;
								// An InsuranceCoverage of 0 from the service defaults to 2000.
								memberLoyalty.insuranceCoverage = member.InsuranceCoverage != 0 ? member.InsuranceCoverage : 2000;
								memberLoyalty.insurancePromo = member.InsurancePromo;

								Master.oMemberLoyaltyModel = memberLoyalty;
								// isBurn and isEarn are copied from the first member price record
								// that carries one of the listed KE codes.
								if (Master.oMasterData.memberPrice
									.Any(p1 => (p1.memberPriceCode == "KE1" || p1.memberPriceCode == "KE2" || p1.memberPriceCode == "KE4" || p1.memberPriceCode == "KE5" || p1.memberPriceCode == "KE7" || p1.memberPriceCode == "KE8" || p1.memberPriceCode == "KE9" || p1.memberPriceCode == "KE10")))
								{
									var memberPriceMaster = Master.oMasterData.memberPrice
										.FirstOrDefault(p1 => (p1.memberPriceCode == "KE1" || p1.memberPriceCode == "KE2" || p1.memberPriceCode == "KE4" || p1.memberPriceCode == "KE5" || p1.memberPriceCode == "KE7" || p1.memberPriceCode == "KE8" || p1.memberPriceCode == "KE9" || p1.memberPriceCode == "KE10"));
									Master.memberPriceMobileModel.isBurn = memberPriceMaster.isBurn;
									Master.memberPriceMobileModel.isEarn = memberPriceMaster.isEarn;
								}

								// The condition holds when the member has a loyalty number and
								// isIndividualPrice is true. The dialog's choice is then read back
								// from Master.oMemberLoyaltyModel.
								if ((!string.IsNullOrWhiteSpace(Master.oMemberLoyaltyModel.loyaltyNumber) ||
									  !string.IsNullOrWhiteSpace(Master.oMemberLoyaltyModel.loyaltyNumber) &&
									  (Master.oMasterData.memberPrice.Any(p1 => p1.memberPriceCode == "KC2") &&
										Master.memberPriceMobileModel.isBurn)) &&
									 isIndividualPrice)
								{
									frmKELoyaltySelectPromotion frmKELoyaltySelectPromotion =
										new frmKELoyaltySelectPromotion();

									frmKELoyaltySelectPromotion.ShowDialog();
									// Any result other than OK aborts the whole click without a
									// receipt.
									if (frmKELoyaltySelectPromotion.DialogResult != DialogResult.OK)
									{
										MessageBox.Show("ไม่สามารถใช้งานส่วนลด Loyalty ได้ รบกวนติดต่อผู้ดูแลระบบ",
											 "Error Loyalty", MessageBoxButtons.OK, MessageBoxIcon.Hand);
										btnReceive.Enabled = true;
										return;
									}

									Master.oReceipt.member_id = Master.oMemberLoyaltyModel.loyaltyNumber;

									// <------ Redeem ------>
									if (Master.oMemberLoyaltyModel.redeemId > 0)
									{
										Master.oReceipt.discount = Master.oMemberLoyaltyModel.redeemAmount;
										Master.oReceipt.promotion_code = Master.oMemberLoyaltyModel.redeemCode;
									}
									// <------ Redeem ------>
								}
							}
							else
							{
								Master.oMemberLoyaltyModel = new MemberLoyaltyModel();
							}
						}
					}
					else
					{
						Master.oMemberLoyaltyModel = new MemberLoyaltyModel();
					}

					using (Shipment _shipment = new Shipment())
					{
						bool discountAuto = false;
						// mobileNo is empty when there are several senders. isUsePromotion and
						// promotionDetail in the result decide whether the per-package promotion
						// branch runs.
						var usedPromotion1 = _shipment.GetVerifyPromotionUse(mobileNo); //เช็คโปรว่าใช้ไปรึยัง
						// Runs when no redeem was taken, either for a loyalty member with redeemId
						// 0 or with no loyalty phone at all, and only if some selected shipment
						// exists.
						if ((Master.oMemberLoyaltyModel.redeemId == 0 && !string.IsNullOrWhiteSpace(Master.oMemberLoyaltyModel.phone) ||
							 string.IsNullOrWhiteSpace(Master.oMemberLoyaltyModel.phone)) &&
							 Master.oShipmentList
								.Where(shipment => consignmentSelectedList.Contains(shipment.consignmentNo)).ToList().Count > 0
						)
						{
							var totalCon = Master.oShipmentList
								.Where(shipment => consignmentSelectedList.Contains(shipment.consignmentNo))
								.Sum(sum => sum.PackageDetail.totalContent);

							var promotionMasterModel1 =
								Master.oMasterData.promotionMaster.OrderByDescending(p => p.sequence).FirstOrDefault(p =>
									DateTime.Now >= p.effectiveDate && DateTime.Now <= p.expireDate);

							if (promotionMasterModel1 != null)
							{
								// An automatic special price applies when a KE6 or KE9 member
								// price exists in the master data.
								if (Master.oMasterData.memberPrice
									.Count(m => m.memberPriceCode == "KE6" || m.memberPriceCode == "KE9") > 0) // ใช้ราคาค่าส่งพิเศษ
								{
									if (Master.oMasterData.memberPrice
										.Any(m => m.memberPriceCode == "KE6" || m.memberPriceCode == "KE9"))
									{
										var memberData =
											MemberPriceExtention.GetMemberPrice(promotionMasterModel1.discountMemberId);

										// A missing or non-200 member price response throws. The
										// catch at the end then shows statusDesc and the click
										// ends.
										if (memberData == null || memberData.status == null || "200" != memberData.status.statusCode)
											throw new Exception(memberData?.status?.statusDesc);

										if (memberData != null && memberData.status != null &&
											 "200".Equals(memberData.status.statusCode))
										{
											discountAuto = true;
											// Here the base becomes the shipments' totalAmount,
											// and request.TotalSurcharge carries this value.
											totalSurcharge = Master.oShipmentList
												.Where(shipment => consignmentSelectedList.Contains(shipment.consignmentNo))
												.Sum(sum => sum.totalAmount);
											double surcharge_temp = 0;
											foreach (var item in Master.oShipmentList
													 .Where(shipment => consignmentSelectedList.Contains(shipment.consignmentNo)))
											{
												// The price zone comes from the sender's postal
												// code. Together with serviceCode it gives the zone
												// that picks the package type below.
												var priceZone =
													Master.oMasterData.PostalCode.Where(l =>
															l.postalCode == item.sender_zipcode)
														.Select(s => s.pricezone)
														.FirstOrDefault();

												var zoneId = PostalCodeExtension.GetZoneType(priceZone,
													item.serviceCode);

												foreach (var itemDetail in item.PackageDetail.item.Where(i => i != null))
												{
													// The package type is matched by zone and weight
													// flag, falling back to a VAS description by
													// package_type. With no matching member price detail
													// the price is 0 and the item adds nothing to
													// surcharge_temp.
													var packageType = Master.oMasterData.RateSurcharge
														.Where(l => l.Zone == zoneId && l.IsWeighted == itemDetail.isWeighted)
														.Select(s => s.packageType)
														.FirstOrDefault();

													if (string.IsNullOrWhiteSpace(packageType))
													{
														packageType = Master.oMasterData.vas
															.Where(l => l.vasId == itemDetail.package_type)
															.Select(s => s.vasDescription)
															.FirstOrDefault();
													}

													double memberPrice =
														memberData.memberPriceDetail.Where(l =>
																l.packageType == packageType)
															.Select(s => s.priceAmount).FirstOrDefault();

													surcharge_temp +=
														memberPrice; //Negotiatedrate (Surcharge & Price)
												}
											}

											// Example: shipments totalling 300 with special prices
											// summing to 220 give DiscountAmount 80. The receipt
											// discount is then set to 80, the difference.
											double DiscountAmount = totalSurcharge - surcharge_temp;
											// Only a positive difference replaces the discount.
											// Otherwise the coupon or earlier discount stays on
											// the receipt.
											if (DiscountAmount > 0)
											{
												Master.oReceipt.discount = DiscountAmount;
												Master.oReceipt.profileId = promotionMasterModel1.discountProfile;
												Master.oReceipt.promotion_code =
													promotionMasterModel1.discountMemberId;
											}
										}
									}
								}
							}

							bool customerPointBool = false;
							bool removeAmount1925 = false;
							// The && binds before the ||, so the Used1925AllUser feature alone is
							// enough, while Used1925OnlyJalratroClub also needs an active member.
							if (Master.oMemberLoyaltyModel.activeStatus == "Y" &&
								 FeatureNames.Used1925OnlyJalratroClub.FeatureCommonActive() ||
								 FeatureNames.Used1925AllUser.FeatureCommonActive())
							{
								customerPointBool = Master.oMasterData.promotionMaster.Any(x => x.discountMemberId == "KEO1908I5"); // ใช้ 1 ดาว
							}

							// ใช้ 1925 หรือ ไม่
							if (singleSenderMobileBool &&
								customerPointBool &&
								usedPromotion1.isUsePromotion &&
								!discountAuto &&
								!memberPriceBool && !serviceAhCode)
							{
								String _discountProfile = string.Empty;
								String _discountMemberId = string.Empty;
								int totalbox = 0;
								double DiscountAmount_temp = 0;

								totalbox = Master.oShipmentList
									.Where(shipment => consignmentSelectedList.Contains(shipment.consignmentNo))
									.Sum(sum => sum.PackageDetail.totalContent);

								// Active promotions are sorted ascending here and reversed below,
								// so the highest sequence is tried first.
								List<PromotionMasterModel> promoMasterModels = Master.oMasterData
									.promotionMaster.OrderBy(o => o.sequence).Where(p => DateTime.Now >= p.effectiveDate && DateTime.Now <= p.expireDate).ToList();

								// With the box-type promotion in use and its member price covering
								// a selected package type, only KE1908I5 is kept, if present. In
								// every other case KE1908I5 is dropped, and Remove with a null
								// item simply returns false.
								if (usedPromotion)
								{
									var memberDataPromotion =
										MemberPriceExtention.GetMemberPrice(promotionMasterModel.discountMemberId);
									IEnumerable<string> packageTypes = packageDetailBasePriceGroups.Select(
										g => g.packageType);

									if (memberDataPromotion != null && memberDataPromotion.memberPriceDetail != null &&
										 memberDataPromotion.memberPriceDetail.Any(x => packageTypes.Contains(x.packageType)))
									{
										if (promoMasterModels.Any(p => p.discountMemberId == "KE1908I5"))
											promoMasterModels = promoMasterModels.Where(p => p.discountMemberId == "KE1908I5").ToList();
									}
									else
									{
										promoMasterModels.Remove(promoMasterModels.FirstOrDefault(p => p.discountMemberId == "KE1908I5"));
									}
								}
								else
								{
									promoMasterModels.Remove(promoMasterModels.FirstOrDefault(p => p.discountMemberId == "KE1908I5"));
								}

								if (promoMasterModels != null && promoMasterModels.Count > 0)
								{
									promoMasterModels = promoMasterModels.OrderByDescending(p => p.sequence).ToList();

									foreach (var proList in promoMasterModels)
									{
										if (Master.oMasterData.memberPrice
											.Count(m => m.memberPriceCode == "KE6" || m.memberPriceCode == "KE9" ||
														m.memberPriceCode == "KEO1" ||
														m.memberPriceCode == "KEO5" || m.memberPriceCode == "KE4" ||
														m.memberPriceCode == "KE6") > 0) // ไม่ใช้ราคาพิเศษ
										{
											if (usedPromotion1.promotionDetail != null &&
												 usedPromotion1.promotionDetail.Count > 0)
											{
												// A promotion is tried only if the phone's promotion
												// details list it with isSupperUse set.
												if (usedPromotion1.promotionDetail
														.Any(a => a.promotionCode == proList.discountMemberId)
													&& usedPromotion1.promotionDetail
														.Where(a => a.promotionCode == proList.discountMemberId)
														.Select(p => p.isSupperUse).FirstOrDefault()) // ใช้ได้ 2 ครั้ง
												{
													var memberData =
														MemberPriceExtention.GetMemberPrice(proList
															.discountMemberId);

													if (memberData == null || memberData.status == null || "200" != memberData.status.statusCode)
														throw new Exception(memberData?.status?.statusDesc);

													if (memberData != null && memberData.status != null &&
														 "200".Equals(memberData.status.statusCode))
													{
														// Counts the groups not yet discounted whose package
														// size, zone and weight flag appear in the member
														// price details. Example: 7 matching groups give 7.
														int queryCount = 0;
														//1925 count
														if (customerPointBool &&
															 memberData?.memberPriceDetail?.Count > 0)
														{
															foreach (PackageDetailBasePriceGroup item in packageDetailBasePriceGroups
																.Where(x => !x.isUsePromotionAlready))
															{
																bool checkPromotion = memberData.memberPriceDetail.Any(x =>
																		x.packageId == item.packageSize &&
																		x.zoneId == item.zoneId &&
																		x.weighted == item.isWeighted
																	);

																if (checkPromotion)
																{
																	queryCount = queryCount + 1;
																}
															}

															//Check 1925
															if (proList.discountMemberId == "DRABENEX1915" && queryCount > 5)
															{
																var promotionWarning = new frmWarringPromotion();
																promotionWarning.ShowDialog();
																if (promotionWarning.DialogResult == DialogResult.OK)
																{
																	removeAmount1925 = true;
																}
															}

															if (proList.discountMemberId == "DRABENEX1915" && !removeAmount1925)
															{
																continue;
															}

															// Example: a minimumAmount of 3 with 2 matching
															// groups skips the promotion. Once any discount has
															// accumulated, every later promotion is skipped here
															// too.
															if (proList.minimumAmount > queryCount ||
																		DiscountAmount_temp > 0)
															{
																continue; //discount with promotion
															}

															_discountProfile = proList.discountProfile;
															_discountMemberId = proList.discountMemberId;
														}

														// Sorting by Surcharge ascending means that up to
														// maximumAmount groups are discounted from the
														// cheapest one. Example: maximum 2 with surcharges
														// [80, 40, 60] tries 40 first, then 60.
														packageDetailBasePriceGroups =
															packageDetailBasePriceGroups.OrderBy(o => o.Surcharge)
																.ToList();

														int count = 0;
														// A promotion that reaches this point starts a new
														// promotion list on the receipt.
														if (packageDetailBasePriceGroups.Count > 0)
															Master.oReceipt.promotion = new List<PromotionDetail>();

														for (var j = 0;
															 j < packageDetailBasePriceGroups.Count;
															 j++)
														{
															var maximumQuery = proList.maximumAmount;
															// count rises only for groups that actually received
															// a discount, so groups with zero discount do not
															// use up the maximum.
															if (count >= maximumQuery)
															{
																break;
															}

															var consignmentNo =
																packageDetailBasePriceGroups[j]
																	.consignmentNo;


															// The price is looked up for group j and the
															// discount is written to group j.
															PackageDetailBasePriceGroup
																packageDetailBasePriceGroup =
																	packageDetailBasePriceGroups[j];

															Double memberPrice =
																memberData.memberPriceDetail.Where(x =>
																		x.packageId ==
																		packageDetailBasePriceGroup.packageSize &&
																		x.zoneId ==
																		packageDetailBasePriceGroup.zoneId &&
																		x.weighted ==
																		packageDetailBasePriceGroup.isWeighted
																	)
																	.Select(s => s.priceAmount).FirstOrDefault();

															// A member price of 0 means no detail matched, and
															// the group is left unchanged.
															if (memberPrice != 0)
															{
																// The discount is zero when the
																// member price is above the surcharge, otherwise surcharge
																// minus member price. Example: surcharge 60 with
																// member price 40 gives 20; surcharge 30 with member
																// price 40 gives 0.
																packageDetailBasePriceGroup.discountAmount =
																	memberPrice > packageDetailBasePriceGroup.Surcharge
																		? 0
																		: packageDetailBasePriceGroup.Surcharge -
																		  memberPrice; //discountAmount  = surcharge - memberPrice

																if (packageDetailBasePriceGroup.discountAmount == 0)
																	continue;

																// Discounts for the same product, zone and
																// consignment are added into one promotion line
																// instead of creating a second line.
																var exitsPromoSurcharge =
																	Master.oReceipt.promotion.FirstOrDefault(a =>
																		a.ProductID ==
																		packageDetailBasePriceGroup.packageType &&
																		a.ZoneName ==
																		packageDetailBasePriceGroup.zoneId
																		&& a.ConsignmentNo == consignmentNo);
																if (exitsPromoSurcharge != null)
																{
																	exitsPromoSurcharge.PromotionDiscountAmount +=
																		(decimal)packageDetailBasePriceGroup.discountAmount;
																}
																else
																{
																	var promoSurcharge = new PromotionDetail()
																	{
																		PromotionCode = _discountMemberId,
																		PromotionProfile = _discountProfile,
																		PromotionDiscountAmount =
																			(decimal)packageDetailBasePriceGroup
																				.discountAmount,
																		ProductID =
																			packageDetailBasePriceGroups[j]
																				.packageType,
																		ConsignmentNo = consignmentNo
																	};
																	Master.oReceipt.promotion.Add(promoSurcharge);
																}

																// The running total is both the receipt discount and
																// the signal that stops later promotions. The
																// group's flag excludes it from later matching
																// counts.
																DiscountAmount_temp +=
																	packageDetailBasePriceGroup
																		.discountAmount; //ค่าส่งหักราคาพิเศษ

																packageDetailBasePriceGroups[j]
																	.isUsePromotionAlready = true;

																count++;
															}
														}
													}
												}
											}
										}
									}

									// The accumulated discount, not the difference, goes on the
									// receipt. Example: a base of 200 with 50 accumulated applies
									// 50; an accumulated 200 or more against 200 is not applied.
									double DiscountAmount = totalSurcharge - DiscountAmount_temp;
									if (DiscountAmount > 0 && DiscountAmount_temp != 0)
									{
										Master.oReceipt.discount = DiscountAmount_temp;
										Master.oReceipt.profileId = _discountProfile;
										Master.oReceipt.promotion_code = _discountMemberId;
									}
								}
							}
						}
					}

					// The sender name and CountSCLCon come from the first receipt consignment. The
					// selected list fills both consignment fields.
					var request = new ReceiveRequest
					{
						SenderName = receiptConsignments.FirstOrDefault()?.SenderName ?? string.Empty,
						MobileNo = mobileNo,
						AllowDiscount = allowDiscount,
						IsPhoneToLoyalty = isPhoneToLoyalty,
						ConsignmentSelectList = consignmentSelectedList,
						TotalSurcharge = totalSurcharge,
						ArrayConsignment = consignmentSelectedList,
						PackageDetailBasePriceGroups = packageDetailBasePriceGroups,
						ReceiptNo = receipt_no,
						ReceivedType = _receivedType,
						CountSCLCon = receiptConsignments.FirstOrDefault()?.CountSCLCon ?? 0,
						Shipments = settleShipments1
					};

					// CompleteReceive sets receipt_no on success. Its return value lets the drop
					// path below skip its own payment dialog.
					receiveCompleted = CompleteReceive(request, settleShipments);
					// An empty receipt number ends the click without clearing the form or running
					// the drop path.
					if (string.IsNullOrEmpty(receipt_no))
					{
						btnReceive.Enabled = true;
						btnReceive.Update();
						return;
					}

					// The courier sale is recorded under the "receipt" kind, and the sampling data
					// is sent with the same request.
					CourierSaleService.SaveCourierSale(receipt_no, "receipt");

					SendSamplingVGI(request, receipt_no);
				}

				if (dropReceiptConsignments.Any())
				{
					var consignmentSelectedList = dropReceiptConsignments.Select(s => s.ConsignmentNo)
						.ToList();

					var shipmentType = dropReceiptConsignments.FirstOrDefault()?.ShipmentType ?? string.Empty;

					// Without a normal receipt in this click, a new receipt with zero discount is
					// built and frmReceive collects payment. After a normal receipt, that
					// receipt's figures are reused for the check below.
					if (!receiptConsignments.Any() && !receiveCompleted)
					{
						var isSingleSender = Master.oShipmentList
							.Where(shipment =>
								consignmentSelectedList.Contains(shipment.consignmentNo))
							.GroupBy(g => g.senderMobile1).Distinct().Count() == 1;
						Master.oReceipt = new Receipt();
						Master.oReceipt.full_receipt = false;

						Master.oReceipt.totalAmount =
							ParseUtil.ParseStringToFormatNumberDouble(ParseUtil.ParseObjectToString(
								Master.oShipmentMDE.Where(o => o.AllowDiscount)
									.Sum(o => o.totalAmount)));

						Master.oReceipt.surcharge = Master.oShipmentMDE.Sum(o => o.surcharge);
						Master.oReceipt.amount = ParseUtil.ParseStringToFormatNumberDouble(lblAmount.Text);
						Master.oReceipt.total_vat =
							ParseUtil.ParseStringToFormatNumberDouble(lblAmount.Tag.ToString());
						Master.oReceipt.discount = 0;
						Master.oReceipt.discountAllAmount = 0;

						var usedPromotion = false;

						var frmReceive = new frmReceive();

						// Set Form Detail
						frmReceive.Tag = shipmentType;
						frmReceive._senderName = dropReceiptConsignments.FirstOrDefault()?.SenderName ?? string.Empty;
						frmReceive._mobileNumber = mobileNo;
						// usedPromotion is false here, so the payment dialog opens with discounts
						// disabled.
						frmReceive._discountEnabled = usedPromotion;
						frmReceive._saleType = "MDE";
						// The dialog is told whether the drop consignments come from more than one
						// sender mobile.
						frmReceive._isMultiSennderPhone = !isSingleSender;
						frmReceive._consignmentList = consignmentSelectedList;

						frmReceive.ShowDialog();
						frmReceive.Dispose();

						if (frmReceive.DialogResult != DialogResult.OK)
						{
							btnReceive.Enabled = true;
							btnReceive.Update();
							return;
						}
					}

					// START DROP RECEIPT
					// Check ถาคเงิน กรณีรับ MSP
					var totalDroprecipt = Master.oReceipt.amount - Master.oReceipt.discount;
					if (shipmentType.IsMspShipment() && Master.oReceipt.receive < totalDroprecipt)
					{
						btnReceive.Enabled = true;
						btnReceive.Update();
						return;
					}

					// An empty result is treated as a failed save, and the error message names
					// PBR.
					var dropReceiptList = DropReceiptService.CompleteDropReceipt(shipmentType,
						dropReceiptConsignments.ToList());
					if (dropReceiptList.Any())
					{
						// Two prints, the second labelled "Copy". The EDI consignment info for the
						// first drop receipt number is then sent through a new frmMain instance.
						DropReceiptService.PrintDropReceipt(dropReceiptList, string.Empty, false, "");
						DropReceiptService.PrintDropReceipt(dropReceiptList, "Copy", false, "");
						new frmMain().SendEDIConsignmentInfo(dropReceiptList.FirstOrDefault()?.DropReceiptNo);

						// A courier sale under the "drop_receipt" kind is recorded only for MSP
						// drop receipts.
						if (shipmentType.IsMspShipment())
						{
							CourierSaleService.SaveCourierSale(dropReceiptList.FirstOrDefault()?.DropReceiptNo, "drop_receipt");
						}
					}
					else
					{
						MessageBox.Show("บันทึกข้อมูลไม่สำเร็จ  \r\n รายละเอียด  : " + "PBR", "บันทึกข้อมูลไม่สำเร็จ",
							MessageBoxButtons.OK, MessageBoxIcon.Hand);
						btnReceive.Enabled = true;
						return;
					}

					// END DROP RECEIPT
				}

				// Reached only after the paths have finished. It reloads the pending consignments
				// and clears the shared size, lock and farmer state on Master.
				ClearForm();
				GetDataConsInCompleteByUser();
				txtIDCard.Text = string.Empty;
				txtIDCard.Tag = string.Empty;
				txtRealSenderName.Text = string.Empty;
				txtRealSenderName.Tag = string.Empty;
				txtIDCard.Select();
				txtIDCard.Select(txtIDCard.Text.Length, 0);
				Master.sizeId = string.Empty;
				Master.isLockSize = false;
				Master.farmerId = string.Empty;
				UnCheckedProduct();
			}
			catch (Exception ex)
			{
				// Any exception from the steps above is logged with its full text, and only its
				// message is shown to the user.
				_log.Error("btnReceive_Click Error : " + ex);
				MessageBox.Show(ex.Message);
			}
			// Reached after normal completion or a caught exception; re-enables the button for the
			// next click.
			btnReceive.Update();
			btnReceive.Enabled = true;
			btnReceive.Update();
		}
	}
}
