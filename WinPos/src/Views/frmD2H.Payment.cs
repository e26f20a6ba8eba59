/*
 * Takes payment for D2H shipments on this form and also fills the D2H management grid. When the
 * pay button is clicked, it reads the create date and sender mobile from the selected payment row.
 * It collects that sender's rows for that day from D2HDto.D2HPaymentSearch and builds a fresh
 * Master.oReceipt from them. It then applies any loyalty redemption or consignment-count promotion
 * and opens frmReceive to take the money. Finally it saves the payment and marks the D2H records
 * paid. The dialogs and this code pass data through the static Master fields, so each step reads
 * values the earlier dialog left there. ManagementSearch is separate: it queries D2H headers and
 * binds one row per distinct date, number and status.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Log;
using WinPos.Models;
using log4net;
using System.Collections.Generic;
using System.Linq;
using WinPos.Extensions;
using System.Globalization;
using System.Reflection;
using WinPos.Function;
using WinPos.Models.Feature;
using WinPos.Services;
using WinPos.Services.D2H;
using WinPos.Services.Payment;

namespace WinPos.Views
{
    public partial class frmD2H : Form
    {

        /// <summary>
        /// Runs the whole payment flow for one sender and one day, and nothing happens unless the
        /// payment grid has a selected row. The outer catch only logs, showing no message, so a bad
        /// cast of the first two cells ends the click silently. Only errors after the inner try
        /// opens are shown to the user.
        /// </summary>
        internal void btnPayment_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvPaymentSender.SelectedRows.Count > 0)
                {
                    // The row is taken from CurrentCell rather than SelectedRows[0]. Cell 0 must
                    // hold a DateTime and cell 1 a string, or the casts throw.
                    int i = dgvPaymentSender.CurrentCell.RowIndex;
                    DateTime createDate = (DateTime)dgvPaymentSender.Rows[i].Cells[0].Value;
                    string senderMobile = (string)dgvPaymentSender.Rows[i].Cells[1].Value;
                    // Both buttons stay disabled while the dialogs are open, so a second payment
                    // cannot start. Each early return below and the end of the inner try re-enable
                    // them.
                    btnPayment.Enabled = false;
                    btnPaymentSearch.Enabled = false;
                    string sendername = string.Empty;
                    string mobile = string.Empty;
                    string rightname = string.Empty;
                    var codAccountList = new List<DisplayCodAccountList>();
                    var prodPackage = new List<PackageDetailBasePriceGroup>();
                    btnPayment.Enabled = false;
                    try
                    {
                        // This is a deferred query, so it is evaluated again against
                        // D2HPaymentSearch each time it is enumerated. It matches on the date part
                        // only, so every consignment the sender created that day is paid together.
                        // For example, three consignments from one mobile at 09:00, 13:00 and
                        // 17:00 all fall into one payment.
                        var displaRowSelect = D2HDto.D2HPaymentSearch.Where(x => x.CreateDate.Date == createDate.Date && x.SenderMobileNo == senderMobile);
                        List<string> codAccountIdList = new List<string>();

                        var totalPrice = (double)displaRowSelect.Where(x=>x.CostType == "COD").Sum(sum => sum.Amount);

                        // The rows are already filtered to one mobile, so this lookup has at most
                        // one group. The inner loop walks the consignments and keeps the sender
                        // name of the last one it visits.
                        var displayPaymentGroupbySender = displaRowSelect.ToLookup(x => x.SenderMobileNo);
                        foreach (var senderGroup in displayPaymentGroupbySender)
                        {
                            var rowPaymentSenderSender = displayPaymentGroupbySender.GetValues(senderGroup.Key);
                            if (!rowPaymentSenderSender.Any())
                            {
                                continue;
                            }
                            var displayPaymentGroupbyCon = displaRowSelect.ToLookup(x => x.ConsignmentNo);
                            foreach (var con in displayPaymentGroupbyCon)
                            {
                                var rowPaymentSenderCon = displayPaymentGroupbyCon.GetValues(con.Key);
                                if (!rowPaymentSenderCon.Any())
                                {
                                    continue;
                                }
                                var conFirst = rowPaymentSenderCon.FirstOrDefault();
                                sendername = conFirst.SenderName;

                                var codAccount = string.Empty;
                                if (!string.IsNullOrWhiteSpace(codAccount) && !codAccountIdList.Contains(codAccount))
                                {
                                    codAccountIdList.Add(codAccount);
                                }
                                if (!codAccountList.Any(x => x.codAccountId == codAccount))
                                {
                                    DisplayCodAccountList codAccList = new DisplayCodAccountList()
                                    {
                                        codAccountId = codAccount
                                    };
                                    codAccountList.Add(codAccList);
                                }
                            }
                        }

                        // The billing-address dialog can only appear when Profile.codpEnable is
                        // false, some COD account id was collected, and the current member has no
                        // valid billing address.
                        if (!Master.oMasterData.Profile.codpEnable && (codAccountIdList != null && codAccountIdList.Count > 0))
                        {
                            if (Master.oMember != null && !Master.oMember.IsValidBillingAddress)
                            {
                                frmInformationDialog frmInfo = new frmInformationDialog();
                                frmInfo.ShowDialog();
                            }
                        }

                        // topay adds up every cost type, including COD and FUEL rows. For example,
                        // rows of 50 shipping, 10 FUEL and 200 COD give topay 260 and fuelCharge
                        // 10. totalAmount, amount and total_vat are parsed from the total label,
                        // so that label must already show the selected total.
                        var topay = (double)displaRowSelect.Sum(sum => sum.Amount);
                        Master.oReceipt = new Master.Receipt()
                        {
                            full_receipt = false,
                            totalAmount = ParseUtil.ParseStringToFormatNumberDouble(lblPaymentTotal.Text),
                            surcharge = topay,
                            amount = ParseUtil.ParseStringToFormatNumberDouble(lblPaymentTotal.Text),
                            total_vat = ParseUtil.ParseStringToFormatNumberDouble(lblPaymentTotal.Text),
                            discount = 0,
                            fuelCharge = displaRowSelect.Where(x => x.CostType == "FUEL").Sum(sum => sum.Amount),
                            discountAbleAount = topay,
                            discountAllAmount = topay
                        };
                        // isSurcharge is handed to frmReceive as _discountEnabled, and isLoyalty
                        // gates the loyalty dialog below. Neither one changes in this method.
                        bool isSurcharge = true;
                        bool isLoyalty = true;
                        List<string> totalConNo = new List<string>();
                        // Builds one package entry per consignment. The package type, package
                        // number and zone come from the first row, and Surcharge is the sum of all
                        // that consignment's rows. A recipient postal code that is not found gives
                        // an empty price zone, and that empty value is passed to GetZoneType.
                        var returnShipmentAndAmount = displaRowSelect.ToLookup(x => x.ConsignmentNo);
                        foreach (var res in returnShipmentAndAmount)
                        {
                            var rowConNo = returnShipmentAndAmount.GetValues(res.Key);
                            if (!rowConNo.Any())
                            {
                                continue;
                            }
                            var shipmentGroup = rowConNo.First();
                            var sizePackage = PostalCodeExtension.GetPostalCodeInfo(shipmentGroup.RecipientPostalCodeID)?.pricezone ?? string.Empty;
                            //Get Zone Type to Service
                            var zoneTypeService = PostalCodeExtension.GetZoneType(sizePackage);
                            // A DimPackageID with no RateSurcharge entry (PKGCUSTOM, the sizes typed
                            // on the PVS screen) is sent as it is.
                            var package = Master.oMasterData.RateSurcharge.FirstOrDefault(x => x.packageType == shipmentGroup.DimPackageID);

                            var detail = new PackageDetailBasePriceGroup()
                            {
                                consignmentNo = shipmentGroup.ConsignmentNo,
                                packageNo = shipmentGroup.PackageSeqNo,
                                packageType = package?.packageType ?? shipmentGroup.DimPackageID,
                                zoneId = zoneTypeService,
                                zonePrice = sizePackage,
                                discountAmount = 0,
                                Surcharge = (double)rowConNo.Sum(sum => sum.Amount),
                            };
                            prodPackage.Add(detail);
                        }

                        string codAccountId = string.Empty;

                        // Lookup keys keep the order in which each consignment first appears. The
                        // count of this list decides the promotion threshold, and the list itself
                        // goes to frmReceive and drives the discount spreading after payment.
                        totalConNo = displaRowSelect
                            .ToLookup(x => x.ConsignmentNo)
                            .Select(s => s.Key)
                            .ToList();

                        // The loyalty model is reset before the lookup so that a member from the
                        // previous payment does not carry over. Every branch that finds no member
                        // resets it again.
                        Master.oMemberLoyaltyModel = new MemberLoyaltyModel();
                        if (!string.IsNullOrWhiteSpace(senderMobile))
                        {
                            using (Loyalty loy = new Loyalty())
                            {
                                ReqSearchCustomerLoyaltyModel reqdata = new ReqSearchCustomerLoyaltyModel()
                                {
                                    Phone = senderMobile
                                };
                                var res = loy.GetCustomerLoyalty(reqdata);
                                // A member is accepted only with ResultCode "200" and a non-null
                                // last entry in the detail list.
                                if (res != null && res.ResultCode == "200" && res.CustomerDetailList?.LastOrDefault() != null)
                                {
                                    // Takes the last customer entry. An empty list is handled
                                    // as no loyalty member.
                                    var customerDetail = res.CustomerDetailList.LastOrDefault();
                                    // An InsuranceCoverage of exactly 0 is replaced with 2000. Any
                                    // other value, including a negative one, is kept as it is.
                                    MemberLoyaltyModel memberLoyalty = new MemberLoyaltyModel()
                                    {
                                        phone = senderMobile,
                                        loyaltyNumber = customerDetail.LoyaltyNumber,
                                        firstName = customerDetail.FirstName,
                                        lastName = customerDetail.LastName,
                                        tier = customerDetail.Tier,
                                        jalratroPoint = ParseUtil.ParseLongToFormatNumberInterger(customerDetail.JalratroPoint),
                                        jalratroCash = customerDetail.JalratroCash,
                                        customerId = ParseUtil.ParseObjectToString(customerDetail.CustomerId),
                                        activeStatus = customerDetail.ActiveStatus,
                                        insuranceCoverage = customerDetail.InsuranceCoverage == 0d ? 2000d : customerDetail.InsuranceCoverage,
                                        insurancePromo = customerDetail.InsurancePromo,
                                    };
                                    Master.oMemberLoyaltyModel = memberLoyalty;

                                    // The burn and earn flags are copied only when this mobile is
                                    // in memberPrice. Otherwise Master.memberPriceMobileModel
                                    // keeps whatever values it already holds.
                                    if (Master.oMasterData.memberPrice.Any(x => x.mobileNo == senderMobile))
                                    {
                                        var memberPriceFromMaster = Master.oMasterData.memberPrice.First(x => x.mobileNo == senderMobile);
                                        Master.memberPriceMobileModel.isBurn = memberPriceFromMaster.isBurn;
                                        Master.memberPriceMobileModel.isEarn = memberPriceFromMaster.isEarn;
                                    }

                                    // The first clause alone makes the OR true, so in effect the
                                    // promotion dialog opens whenever the member has a non-empty
                                    // loyaltyNumber and isLoyalty is set.
                                    if (((!string.IsNullOrWhiteSpace(Master.oMemberLoyaltyModel.loyaltyNumber)) //Json Data loyaltyNumber
                                        || ((!string.IsNullOrWhiteSpace(Master.oMemberLoyaltyModel.loyaltyNumber))
                                        && (Master.oMasterData.memberPrice.Any(x => x.mobileNo == senderMobile)
                                            && Master.memberPriceMobileModel.isBurn)))
                                        && isLoyalty)
                                    {
                                        frmKELoyaltySelectPromotion frmSelectLoyalty = new frmKELoyaltySelectPromotion();
                                        frmSelectLoyalty.ShowDialog();
                                        // Cancelling or failing the loyalty dialog stops the
                                        // payment before anything is saved. The receipt already
                                        // built stays in Master.oReceipt until the next click
                                        // replaces it.
                                        if (frmSelectLoyalty.DialogResult != DialogResult.OK)
                                        {
                                            MessageBox.Show("ไม่สามารถใช้งานส่วนลด Loyalty ได้ รบกวนติดต่อผู้ดูแลระบบ", "Error Loyalty", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            btnPayment.Enabled = true;
                                            btnPaymentSearch.Enabled = true;
                                            return;
                                        }
                                        else
                                        {
                                            // The redemption is read back from
                                            // Master.oMemberLoyaltyModel after the dialog closes.
                                            // A discount and promotion code are set only when a
                                            // redemption with redeemId above 0 was chosen.
                                            Master.oReceipt.member_id = Master.oMemberLoyaltyModel.loyaltyNumber;
                                            if (Master.oMemberLoyaltyModel.redeemId > 0)
                                            {
                                                Master.oReceipt.discount = Master.oMemberLoyaltyModel.redeemAmount;
                                                Master.oReceipt.promotion_code = Master.oMemberLoyaltyModel.redeemCode;
                                            }
                                        }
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

                        //USE PROMOTION
                        using (Function.Shipment shp = new Function.Shipment())
                        {
                            var verifyPromo = shp.GetVerifyPromotionUse(senderMobile);
                            // A promotion is considered only when there is at least one row and no
                            // loyalty redemption was made. That covers a known loyalty phone with
                            // redeemId 0, and a model with no phone at all.
                            if (((Master.oMemberLoyaltyModel.redeemId == 0 && !string.IsNullOrWhiteSpace(Master.oMemberLoyaltyModel?.phone)) ||
                                (string.IsNullOrWhiteSpace(Master.oMemberLoyaltyModel?.phone)))
                                && displaRowSelect.Count() > 0)
                            {
                                var totalCon = totalConNo.Count();
                                // Picks the highest promotionId among "CON" promotions whose
                                // minimumAmount does not exceed the consignment count. For
                                // example, with id 5 at minimum 3, id 7 at minimum 10 and 4
                                // consignments, id 5 is chosen.
                                var promotionMasterModel = Master.oMasterData.promotionMaster
                                    .OrderByDescending(x => x.promotionId)
                                    .FirstOrDefault(x => x.discountType.ToUpper() == "CON" && x.minimumAmount <= totalCon);

                                if (promotionMasterModel != null)
                                {
                                    // discountMemberId has to appear both as a mobileNo and as a
                                    // memberId in memberPrice, though these may be two different
                                    // entries. Only then is the member price fetched.
                                    if (Master.oMasterData.memberPrice.Any(x => x.mobileNo == promotionMasterModel.discountMemberId))
                                    {
                                        if (Master.oMasterData.memberPrice.Any(x => x.memberId == promotionMasterModel.discountMemberId))
                                        {
                                            var memberCompany = MemberPriceExtention.GetMemberPrice(promotionMasterModel.discountMemberId);
                                            // A missing result or a non-"200" status throws with
                                            // the service's description. The inner catch then logs
                                            // it and shows it, and the payment is not saved.
                                            if (memberCompany == null || memberCompany.status == null || memberCompany.status.statusCode != "200") throw new Exception(memberCompany?.status?.statusDesc);
                                            if (memberCompany != null && memberCompany.status != null && memberCompany.status.statusCode == "200")
                                            {
                                                double discount = 0;
                                                // The discount is the sum over consignments of the
                                                // member-price surcharge for the consignment's zone
                                                // and package. The package is matched by sizeDesc
                                                // here, not by packageType as above, and a missing
                                                // zone or package price adds 0.
                                                var returnShipmentAndAmountForPromotion = displaRowSelect.ToLookup(x => x.ConsignmentNo);
                                                foreach (var res in returnShipmentAndAmountForPromotion)
                                                {
                                                    var rowPromotion = returnShipmentAndAmount.GetValues(res.Key);
                                                    if (!rowPromotion.Any())
                                                    {
                                                        continue;
                                                    }
                                                    var shipmentGroup = rowPromotion.First();
                                                    var sizePackage = PostalCodeExtension.GetPostalCodeInfo(shipmentGroup.RecipientPostalCodeID)?.pricezone ?? string.Empty;
                                                    string zoneId = PostalCodeExtension.GetZoneType(sizePackage);
                                                    var package = Master.oMasterData.RateSurcharge.FirstOrDefault(x => x.sizeDesc == shipmentGroup.DimPackageID);
                                                    var surcharge = memberCompany.memberPriceDetail.FirstOrDefault(x => x.zoneId == zoneId && x.packageId == package.packageType)?.surcharge ?? 0;
                                                    discount += surcharge;
                                                }
                                                // The promotion applies only when it leaves
                                                // something to pay. For example, with topay 260 a
                                                // discount of 200 is applied, but a discount of 260
                                                // or more is ignored entirely.
                                                double sendDisc = topay - discount;
                                                if (sendDisc > 0)
                                                {
                                                    Master.oReceipt.discount = discount;
                                                    Master.oReceipt.profileId = promotionMasterModel.discountProfile;
                                                    Master.oReceipt.promotion_code = promotionMasterModel.discountMemberId;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // CASH is only the preset; frmReceive may change it, and the value is read
                        // back into rightname after the dialog.
                        Master.oReceipt.edc_rabbit_card_type = "CASH";
                        frmReceive frm = new frmReceive
                        {
                            Tag = "Shipment",
                            _senderName = sendername,
                            _mobileNumber = senderMobile,
                            _discountEnabled = isSurcharge,
                            _saleType = "D2H",
                            _isMultiSennderPhone = !(!string.IsNullOrWhiteSpace(senderMobile)),
                            _consignmentList = totalConNo,
                        };
                        frm.ShowDialog();

                        // Closing frmReceive without OK abandons the payment with nothing saved
                        // and re-enables the buttons.
                        if (frm.DialogResult != DialogResult.OK)
                        {
                            btnPayment.Enabled = true;
                            btnPaymentSearch.Enabled = true;
                            btnPayment.Update();
                            return;
                        }

                        // Only the package rebuild and the full-receipt prompt depend on the
                        // amount received covering amount minus discount. The save below runs in
                        // either case once frmReceive returned OK.
                        if (Master.oReceipt.receive >= (Master.oReceipt.amount - Master.oReceipt.discount))
                        {
                            // For discounts outside the three listed profiles, the discount is
                            // spread over consignments in totalConNo order, using non-COD rows
                            // only. For example, a discount of 100 over A at 60 and B at 70 gives
                            // A 60 and B the remaining 40.
                            if ("BAOBAO" != Master.oReceipt.profileId
                                && "HARA" != Master.oReceipt.profileId
                                && "FRUITPRO" != Master.oReceipt.profileId
                                && Master.oReceipt.discount > 0)
                            {
                                prodPackage = new List<PackageDetailBasePriceGroup>();
                                if (totalConNo.Any())
                                {
                                    var returnShipmentAndAmountForDiscount = displaRowSelect.Where(x=> x.CostType != "COD").ToLookup(x => x.ConsignmentNo);
                                    var returnShipmentAmount = displaRowSelect.Where(x => x.CostType != "COD");
                                    // topay is recalculated as the non-COD total. The Where result
                                    // is never null, so an empty set gives 0.
                                    topay = (double)(returnShipmentAmount != null ? returnShipmentAmount.Sum(x => x.Amount) : 0);
                                    double discount = Master.oReceipt.discount;
                                    foreach (var consigmentNo in totalConNo)
                                    {
                                        var rowConNoPackig = returnShipmentAndAmountForDiscount.GetValues(consigmentNo);
                                        // A consignment whose rows are all COD has no group here
                                        // and gets no entry.
                                        if (!rowConNoPackig.Any())
                                        {
                                            continue;
                                        }
                                        var package = PackageExtension.GetRateSurcharge(rowConNoPackig.First().DimPackageID);
                                        double amount = rowConNoPackig != null ? (double)rowConNoPackig.Sum(x => x.Amount) : 0;
                                        prodPackage.Add(new PackageDetailBasePriceGroup
                                        {
                                            consignmentNo = consigmentNo,
                                            packageNo = rowConNoPackig.First().PackageSeqNo,
                                            packageType = package?.packageType ?? rowConNoPackig.First().DimPackageID,
                                            discountAmount = discount > amount ? amount : discount,
                                            Surcharge = amount,
                                        });

                                        if (discount > amount)
                                        {
                                            discount -= amount;
                                        }
                                        else
                                        {
                                            discount = 0;
                                        }
                                    }
                                }
                            }

                            // The default button is No, so pressing Enter keeps the short receipt.
                            // Cancelling the address dialog turns the full receipt off again.
                            Master.oReceipt.full_receipt = MessageBox.Show("ต้องการพิมพ์ใบเสร็จรับเงินเต็มรูปแบบหรือไม่ ?", "ยืนยัน", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                            if (Master.oReceipt.full_receipt)
                            {
                                // The KBDExtraCare feature switches to the V2 address form. Both
                                // forms are handled the same way afterwards.
                                if (FeatureSettingExtensions.FeatureActive(FeatureNames.KBDExtraCare))
                                {
                                    frmReceiptFullAddress_V2 frmReceiptFullAddress = new frmReceiptFullAddress_V2();
                                    frmReceiptFullAddress.ShowDialog();
                                    if (frmReceiptFullAddress.DialogResult != DialogResult.OK)
                                    {
                                        Master.oReceipt.full_receipt = false;
                                    }
                                }
                                else
                                {
                                    frmReceiptFullAddress frmReceiptFullAddress = new frmReceiptFullAddress();
                                    frmReceiptFullAddress.ShowDialog();
                                    if (frmReceiptFullAddress.DialogResult != DialogResult.OK)
                                    {
                                        Master.oReceipt.full_receipt = false;
                                    }
                                }
                            }
                        }
                        rightname = Master.oReceipt.edc_rabbit_card_type;

                        string jsonRequest = string.Empty;

                        using (Config config = new Config())
                        {
                            // The cutoff-time history and whether a sender mobile was present are
                            // passed to GetConsignmentToPay, which builds the save request from
                            // the selected rows.
                            DateTime? cutoffTimeHistory = _cutoffTimeService.GetCutoffTimeHistory();
                            var saveRequest = D2HPaymentService.GetConsignmentToPay(displaRowSelect, !string.IsNullOrWhiteSpace(senderMobile), cutoffTimeHistory);
                            // Everything after the save runs only when it succeeds. If SavePayment
                            // returns false, the grid and total are left unchanged.
                            if (ReceiveService.SavePayment(saveRequest))
                            {
                                // Senders are checked against the full search set, not just the
                                // selected rows.
                                var displayPaymentGroupbyD2HNo = D2HDto.D2HPaymentSearch.ToLookup(x => x.D2HNo);
                                foreach (var d2h in saveRequest.d2HReceipt)
                                {
                                    var rowData = displayPaymentGroupbyD2HNo.GetValues(d2h.D2HNo);
                                    if (!rowData.Any())
                                    {
                                        continue;
                                    }
                                    // A D2H number whose rows carry more than one sender mobile is
                                    // not marked paid here, even though its selected rows were
                                    // just saved.
                                    var checkSenderMultiPhone = rowData.ToLookup(x => x.SenderMobileNo).Count();
                                    if (checkSenderMultiPhone > 1)
                                    {
                                        continue;
                                    }
                                    D2HHeadService.D2HExcutePaid(d2h.D2HNo);
                                }
                                // After marking the records paid, the total is reset and the grid
                                // is cleared and searched again, so paid rows should drop out of
                                // the list.
                                lblPaymentTotal.Text = 0.00M.ToString("N2");
                                ClearDataPaymentGrid();
                                PaymentSearch();
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // Errors anywhere in the inner flow are logged and shown, and then control
                        // falls through to re-enable the buttons.
                        _log.Error("btnPayment_Click Error: " + exception.Message);
                        MessageBox.Show(exception.Message);
                    }

                    // Reached after a success, a failed save or a caught error. The early returns
                    // above re-enable the buttons themselves.
                    btnPayment.Update();
                    btnPayment.Enabled = true;
                    btnPayment.Update();
                    btnPayment.Enabled = true;
                    btnPaymentSearch.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Logs the inner exception's message when there is one, otherwise the outer
                // message.
                var innerException = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + innerException);
            }
        }


        /// <summary>
        /// Fills the management header grid from the search boxes. The create date is used only
        /// when its checkbox is ticked; otherwise an empty string is passed.
        /// </summary>
        private void ManagementSearch()
        {
            try
            {
                // The date is formatted through _enUS rather than the thread culture, so the
                // yyyy-MM-dd text does not follow the machine's calendar settings.
                string createDate = chManageCreateDate.Checked ? dtManageCreateDate.Value.ToString("yyyy-MM-dd", _enUS) : string.Empty;
                string mobileNo = txtSearchManageSenderMobile.Text;
                string senderName = txtSearchManageSenderName.Text;
                string d2hNo = txtSearchManageD2HNo.Text;

                var headList = D2HManageService.SearchD2HManageHeaderList(d2hNo, createDate, mobileNo, senderName);
                // Collapses the header list to one row per distinct create date, D2H number and
                // status. For example, a number with two rows of the same status shows once, while
                // one with two different statuses shows twice.
                var data = headList.ToLookup(x => new { x.CreateDate, x.D2HNo, x.Status })
                    .Select(x => new { x.Key.CreateDate, x.Key.D2HNo, x.Key.Status })
                    .ToList();
                // With auto-generation off, only the columns already defined on the grid are
                // shown. They bind to the anonymous type's CreateDate, D2HNo and Status
                // properties.
                dgvManageD2HHead.AutoGenerateColumns = false;
                dgvManageD2HHead.DataSource = data;
            }
            catch (Exception e)
            {
                // A failed search is only logged, and the grid keeps whatever it showed before.
                var innerException = e.InnerException == null ? e.Message : e.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + innerException);
            }
        }

    }
}
