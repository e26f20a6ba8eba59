/*
 * Completes a receipt for the selected MDE shipments, using the static Master objects as shared
 * state throughout. It opens the payment dialog, which fills Master.oReceipt. If the amount
 * received covers the total, it gathers the ticked consignments, spreads the discount over the
 * packages and settles the full-tax-receipt choice. It then works out the cutoff time and on-time
 * flag, builds one of two save-request shapes depending on a configured version, posts it through
 * the Shipment service, prints the returned receipt, may mark a promotion as used, and reserves
 * SCL capacity. It returns true only when every step is reached; cancels, rejected saves and
 * exceptions return false.
 */
using static WinPos.ConstantCenter;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using WinPos.Function;
using WinPos.Log;
using WinPos.Models;
using static WinPos.Models.Master;
using WinPos.Models.Receive;
using WinPos.Models.Feature;

using static WinPos.Extensions.FeatureSettingExtensions;
using static WinPos.Models.Feature.FeatureNames;
using WinPos.Services.IMPSystem;
using WinPos.Models.IMP.Request;
using WinPos.Extensions;

namespace WinPos.Views
{
    public partial class frmMDE : Form
    {
        public bool CompleteReceive(ReceiveRequest receiveRequest,List<ShipmentModel> consignmentSelect)
        {
            // Preset to cash before the payment dialog opens; whatever value is left here after
            // the dialog is copied into ReceivedType further down, so cash is recorded unless the
            // dialog changes it.
            Master.oReceipt.edc_rabbit_card_type = "CASH";

            // Stays false unless SetCutoffTimeAndOnTime sets it through its out parameter; both
            // request shapes send this value.
            bool onTime = false;

            // Every step below, including dialogs, service calls and printing, runs inside this
            // try; any exception is logged, its message shown and false returned, and steps
            // already done, such as a saved receipt, are left as they are.
            try
            {

                // The payment dialog receives its inputs through these fields before ShowDialog;
                // its results come back through Master.oReceipt, not through the form.
                var frm = new frmReceive();
                frm.Tag = "Shipment";
                frm._senderName = receiveRequest.SenderName;
                frm._mobileNumber = receiveRequest.MobileNo;
                frm._discountEnabled = receiveRequest.AllowDiscount;
                frm._saleType = "MDE";
                // Inverted on purpose: the multi-sender phone mode is on exactly when the phone is
                // not being linked to loyalty.
                frm._isMultiSennderPhone = receiveRequest.IsPhoneToLoyalty ? false : true;
                frm._consignmentList = receiveRequest.ConsignmentSelectList;
                frm._isVerifyTotalAmount = true;
                // ShowDialog blocks until the payment dialog closes, so Master.oReceipt is fully
                // filled before the next line reads it.
                frm.ShowDialog();
                frm.Dispose();

                // A cancelled payment saves nothing; the receive button is re-enabled and
                // repainted at once so the user can try again.
                if (frm.DialogResult != DialogResult.OK)
                {
                    btnReceive.Enabled = true;
                    btnReceive.Update();
                    return false;
                }
                // Net amount due, for example amount 150 with discount 20 gives a TotalAmount of
                // 130.
                receiveRequest.TotalAmount = Master.oReceipt.amount - Master.oReceipt.discount;
                // Consignment collection, the discount split and the full-receipt prompt run only
                // when the received amount covers the total; received 100 against 130 skips them
                // and goes straight on to the cutoff step.
                if (Master.oReceipt.receive >= receiveRequest.TotalAmount)
                {
                    // Rebuilt from the grid on every call, so consignments ticked in an earlier
                    // attempt do not carry over.
                    receiveRequest.ArrayConsignment = new List<string>();
                    receiveRequest.ReceiptNo = string.Empty;
                    // Column 0 is read as the tick box and column 1 as the consignment number; a
                    // cell whose value is null makes the cast or ToString throw, which the outer
                    // catch turns into a false return.
                    for (int row = 0; row <= DataGridView1.Rows.Count - 1; row++)
                    {
                        if ((bool)DataGridView1[0, row].Value)
                        {
                            string consignmentNo = DataGridView1[1, row].Value.ToString();
                            receiveRequest.ArrayConsignment.Add(consignmentNo);
                        }
                    }
                    //Package Detail Base and Discount
                    if (Master.oReceipt.profileId != "BAOBAO" && Master.oReceipt.profileId != "HARA" && Master.oReceipt.profileId != "FRUITPRO" &&  Master.oReceipt.discount > 0)
                    {
                        // This block runs only for a non-zero discount and a profile other than
                        // the three excluded ones; the groups list is created only here, which
                        // later decides how the V2 package details are built.
                        receiveRequest.PackageDetailBasePriceGroups = new List<PackageDetailBasePriceGroup>();
                        // Shipments are picked from the shared list when either their consignment
                        // number or their booking number appears in the request's selection list,
                        // not from the grid ticks.
                        receiveRequest.Shipments = Master.oShipmentList.Where(v => receiveRequest.ConsignmentSelectList.Contains(v.consignmentNo) || receiveRequest.ConsignmentSelectList.Contains(v.bookingNo)).ToList();
                        if (receiveRequest.Shipments != null && receiveRequest.Shipments.Count > 0)
                        {
                            // Uses the same consignment-or-booking filter as the line above, so
                            // the surcharge total covers exactly the selected shipments.
                            receiveRequest.TotalSurcharge = Master.oShipmentList.Where(v => receiveRequest.ConsignmentSelectList.Contains(v.consignmentNo) || receiveRequest.ConsignmentSelectList.Contains(v.bookingNo)).Sum(v => v.totalSurcharge);
                            // The discount is handed out greedily in shipment and package order:
                            // each package takes the smaller of the remaining discount and its own
                            // surcharge.
                            double discountAmount = Master.oReceipt.discount;
                            foreach (var shipemnt in receiveRequest.Shipments)
                            {
                                // Null package entries are skipped below, but PackageDetail itself
                                // must be set on each selected shipment.
                                foreach (var packageDetailGroup in shipemnt.PackageDetail.item)
                                {
                                    if (packageDetailGroup != null)
                                    {
                                        //Find Package Type
                                        string packageType = Master.oMasterData.RateSurcharge.Where(v => v.sizeId == packageDetailGroup.boxSize).Select(v => v.packageType).FirstOrDefault();
                                        // The package type comes from the surcharge rate by box
                                        // size first; when no rate matches, the VAS description
                                        // for the package's VAS item is used, and the type can
                                        // still end up null.
                                        if (string.IsNullOrWhiteSpace(packageType))
                                        {
                                            packageType = Master.oMasterData.vas.Where(v => v.vasId == packageDetailGroup.VASItems).Select(v => v.vasDescription).FirstOrDefault();
                                        }


                                        var packageDetailBasePriceGroup = new PackageDetailBasePriceGroup();
                                        packageDetailBasePriceGroup.consignmentNo = shipemnt.consignmentNo;
                                        packageDetailBasePriceGroup.packageNo = packageDetailGroup.packageNo;
                                        packageDetailBasePriceGroup.packageType = packageType;
                                        // Worked example: discount 50 over surcharges 30, 40 and
                                        // 10 gives package discounts of 30, 20 and 0.
                                        packageDetailBasePriceGroup.discountAmount = discountAmount > packageDetailGroup.Surcharge ? packageDetailGroup.Surcharge : discountAmount;
                                        packageDetailBasePriceGroup.Surcharge = packageDetailGroup.Surcharge;

                                        receiveRequest.PackageDetailBasePriceGroups.Add(packageDetailBasePriceGroup);

                                        // Reduces the remaining discount for the next package; in
                                        // the example above it drops from 50 to 20 and then to 0,
                                        // never below zero.
                                        if (discountAmount > packageDetailGroup.Surcharge)
                                        {
                                            discountAmount = discountAmount - packageDetailGroup.Surcharge;
                                        }
                                        else
                                        {
                                            discountAmount = 0;
                                        }
                                    }
                                }
                            }


                        }
                    }

                    //Full Receipt Address
                    if (FeatureNames.KBDExtraCare.FeatureActive())
                    {
                        // The insurance check looks at every shipment in the shared list, not only
                        // the selected ones.
                        var isInsurance = Master.oShipmentList.Any(v => v.Insurance == "Y");
                        // True when the profile's branch type appears in the configured KBD
                        // branch-type list.
                        var isBranchTypeKBD = ExtraCareForKBD.BranchTyeKBD.Any(v => v == Master.oProfile.branchType);

                        // When both hold, the full receipt is forced without asking; cancelling
                        // the address form aborts the whole receipt.
                        if (isInsurance && isBranchTypeKBD)
                        {
                            Master.oReceipt.full_receipt = true;
                            var frmReceiptFullAddress = new frmReceiptFullAddress_V2(frmReceiptFullAddress_V2.EnumKBDExtraCare.KBDExtraCare);
                            frmReceiptFullAddress.IsBranchTypeKBD = isBranchTypeKBD;
                            frmReceiptFullAddress.IsInsurance = isInsurance;
                            
                            frmReceiptFullAddress.ShowDialog();
                            if (frmReceiptFullAddress.DialogResult != DialogResult.OK)
                            {
                                // The flag is reset before returning so the next attempt does not
                                // inherit a full-receipt choice that has no address behind it.
                                Interaction.MsgBox("ข้อมูลไม่ถูกต้อง กรุณาตรวจสอบอีกครั้ง", MsgBoxStyle.OkOnly);
                                Master.oReceipt.full_receipt = false;
                                return false;
                            }
                        }
                        else
                        {
                            // Otherwise the cashier is asked; the second button (No) is the
                            // default, so pressing Enter keeps a short receipt.
                            Master.oReceipt.full_receipt = System.Windows.Forms.MessageBox.Show("ต้องการพิมพ์ใบเสร็จรับเงินเต็มรูปแบบหรือไม่ ?", "ยืนยัน", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                            if (Master.oReceipt.full_receipt)
                            {
                                var frmReceiptFullAddress = new frmReceiptFullAddress_V2();
                                frmReceiptFullAddress.ShowDialog();
                                if (frmReceiptFullAddress.DialogResult != DialogResult.OK)
                                {
                                    Interaction.MsgBox("ข้อมูลไม่ถูกต้อง กรุณาตรวจสอบอีกครั้ง", MsgBoxStyle.OkOnly);
                                    Master.oReceipt.full_receipt = false;
                                    return false;
                                }
                            }
                        }

                    }
                    else
                    {
                        // Without the KBDExtraCare feature the same question is asked, but the
                        // address is captured with the non-V2 form.
                        Master.oReceipt.full_receipt = System.Windows.Forms.MessageBox.Show("ต้องการพิมพ์ใบเสร็จรับเงินเต็มรูปแบบหรือไม่ ?", "ยืนยัน", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                        if (Master.oReceipt.full_receipt)
                        {
                            var frmReceiptFullAddress = new frmReceiptFullAddress();
                            frmReceiptFullAddress.ShowDialog();
                            if (frmReceiptFullAddress.DialogResult != DialogResult.OK)
                            {
                                Interaction.MsgBox("ข้อมูลไม่ถูกต้อง กรุณาตรวจสอบอีกครั้ง", MsgBoxStyle.OkOnly);
                                Master.oReceipt.full_receipt = false;
                                return false;
                            }
                        }
                    }
                }

                // ReceivedType is the payment type left by the payment dialog and drives the
                // transaction-id choice in both request shapes.
                receiveRequest.ReceivedType = Master.oReceipt.edc_rabbit_card_type;
                string receiptNo = string.Empty;
                // Starts from the stored cutoff history; SetCutoffTimeAndOnTime below may replace
                // it through its out parameter.
                DateTime? newCutOffTime = _cutoffTimeService.GetCutoffTimeHistory();

                string origCutOffTime = Master.oMasterData.Profile.cutoffTime;
                // The profile's cutoff string is parsed as a time of day, so "17:30" becomes 17 h
                // 30 min; a malformed value throws and the outer catch returns false.
                TimeSpan cutOffTimeTime = TimeSpan.Parse(origCutOffTime);
                DateTime pickupDateTime = DateTime.Now;
                // Both request builders read newCutOffTime.Value afterwards, so this call must
                // leave it with a value.
                _cutoffTimeService.SetCutoffTimeAndOnTime(newCutOffTime, pickupDateTime, cutOffTimeTime, out newCutOffTime, out onTime);

                // SaveReceipt V2
                var saveReceiptVersion = _config.ReadSaveReceiptVersion();
                // Only a configured version of exactly "1" selects the flat SaveReceipt request;
                // any other value, including none, selects the nested SaveReceiptV2 request.
                if (!string.IsNullOrWhiteSpace(saveReceiptVersion) && saveReceiptVersion == "1")
                {
                    // Consignments are sent as one pipe-separated string, so A1 and A2 become
                    // "A1|A2".
                    var consignmentNo = string.Join("|", receiveRequest.ArrayConsignment.ToList());
                    // Customer fields are blanked unless a full receipt was chosen, except
                    // custIsHq, which is always sent; totalAmount is the amount before VAT, so 107
                    // with 7 VAT sends 100.
                    var saveReceiptRq = new SaveReceiptRq
                    {
                        branchId = Master.oMasterData.Profile.branchId,
                        computerName = Master.oUser.HostName,
                        consignmentNo = consignmentNo,
                        fullTax = Master.oReceipt.full_receipt,
                        custTelephone = Master.oReceipt.full_receipt ? Master.customerDetail.custTelephone : string.Empty,
                        custName = Master.oReceipt.full_receipt ? Master.customerDetail.custName : string.Empty,
                        custAddress = Master.oReceipt.full_receipt ? Master.customerDetail.custAddress : string.Empty,
                        custPostalCodeId = Master.oReceipt.full_receipt ? Master.customerDetail.custPostalCodeId : string.Empty,
                        custPostalCode = Master.oReceipt.full_receipt ? Master.customerDetail.custPostalCode : string.Empty,
                        custDistrict = Master.oReceipt.full_receipt ? Master.customerDetail.custDistrict : string.Empty,
                        custAmphur = Master.oReceipt.full_receipt ? Master.customerDetail.custAmphur : string.Empty,
                        custProvince = Master.oReceipt.full_receipt ? Master.customerDetail.custProvince : string.Empty,
                        custIsHq = Master.customerDetail.custIsHq,
                        custBranchName = Master.oReceipt.full_receipt ? Master.customerDetail.custBranchName : string.Empty,
                        custTaxId = Master.oReceipt.full_receipt ? Master.customerDetail.custTaxId : string.Empty,
                        custEmail = Master.oReceipt.full_receipt ? Master.customerDetail.custEmail : string.Empty,
                        custIsPersonal = Master.oReceipt.full_receipt ? Master.customerDetail.custIsPersonal : null,
                        custIsIdentitycard = Master.oReceipt.full_receipt ? Master.customerDetail.custIsIdentitycard : null,
                        receivedType = receiveRequest.ReceivedType,
                        totalAmount = Master.oReceipt.amount - Master.oReceipt.total_vat,
                        totalDiscount = Master.oReceipt.discount,
                        totalReceived = Master.oReceipt.receive,
                        totalVat = Master.oReceipt.total_vat,
                        promotionCode = Master.oReceipt.promotion_code,
                        userId = Master.oUser.UserID,
                        userName = Master.oUser.UserName,
                        discountProfile = Master.oReceipt.profileId,
                        onTime = onTime,
                        cutOffTime = newCutOffTime.Value.ToString("yyyy-MM-dd HH:mm:ss", new System.Globalization.CultureInfo("en-US"))
                    };


                    // Exact, case-sensitive match on the payment type; three of the four types
                    // take the airpay transaction id, and any other type leaves transactionId
                    // unset.
                    if ("LinePay".Equals(receiveRequest.ReceivedType))
                    {
                        saveReceiptRq.transactionId = Master.oReceipt.linepay_transaction_id;
                    }
                    else if ("AirPay".Equals(receiveRequest.ReceivedType))
                    {
                        saveReceiptRq.transactionId = Master.oReceipt.airpay_transaction_id;
                    }
                    else if ("KEWALLET".Equals(receiveRequest.ReceivedType))
                    {
                        saveReceiptRq.transactionId = Master.oReceipt.airpay_transaction_id;
                    }
                    else if ("RABBITCASH".Equals(receiveRequest.ReceivedType))
                    {
                        saveReceiptRq.transactionId = Master.oReceipt.airpay_transaction_id;
                    }

                    //Loyalty Member
                    if (!string.IsNullOrWhiteSpace(Master.oMemberLoyaltyModel.loyaltyNumber)
                        && Master.oMemberLoyaltyModel.activeStatus == "Y"
                        && receiveRequest.IsPhoneToLoyalty == true)
                    {

                        // Uses the earning id of the entry whose code is P9, or 3 when the list
                        // has no such entry.
                        Master.oMemberLoyaltyModel.earningID = Master.oMasterData.keRoyaltyEarninglist.FirstOrDefault(_ => _.earningCode == "P9")?.earningId ?? 3;
                        // These assignments change the shared loyalty model as well as feeding the
                        // request below.
                        Master.oMemberLoyaltyModel.totalAmountVat = Master.oReceipt.amount;
                        Master.oMemberLoyaltyModel.totalAmount = Master.oReceipt.discountAbleAount;
                        Master.oMemberLoyaltyModel.paidAmount = Master.oReceipt.amount - Master.oReceipt.discount; //Discount - VatExc (Outside promotion)

                        // The loyalty fields are filled only for a member with a number, an active
                        // status of "Y" and a phone chosen for loyalty linking.
                        saveReceiptRq.isLoyalty = true;
                        saveReceiptRq.loyaltyCurrentKEDollar = Master.oMemberLoyaltyModel.jalratroCash;
                        saveReceiptRq.loyaltyCurrentPoint = Master.oMemberLoyaltyModel.jalratroPoint;
                        saveReceiptRq.loyaltyCustomerId = Master.oMemberLoyaltyModel.customerId;
                        saveReceiptRq.loyaltyDiscountCode = Master.oMemberLoyaltyModel.redeemCode;
                        saveReceiptRq.loyaltyEarningId = Master.oMemberLoyaltyModel.earningID;
                        saveReceiptRq.loyaltyNumber = Master.oMemberLoyaltyModel.loyaltyNumber;
                        saveReceiptRq.loyaltyPaidAmount = Master.oMemberLoyaltyModel.paidAmount;
                        saveReceiptRq.loyaltyRedeemAmount = Master.oMemberLoyaltyModel.redeemAmount;
                        saveReceiptRq.loyaltyRedeemId = Master.oMemberLoyaltyModel.redeemId;
                        saveReceiptRq.loyaltyRewardPoint = Master.oReceipt.loyaltyPoint; //Sum all consignment point
                        saveReceiptRq.loyaltyTier = Master.oMemberLoyaltyModel.tier;
                        saveReceiptRq.loyaltyTotalAmount = Master.oMemberLoyaltyModel.totalAmount;
                        saveReceiptRq.loyaltyTotalAmountVat = Master.oMemberLoyaltyModel.totalAmountVat;
                        saveReceiptRq.loyaltyName = Master.oMemberLoyaltyModel.firstName + " " + Master.oMemberLoyaltyModel.lastName;
                        saveReceiptRq.loyaltyTel = Master.oMemberLoyaltyModel.phone;
                        // Sent as 0 from the till.
                        saveReceiptRq.loyaltyTransactionId = 0;

                    }

                    // save reciept
                    using (Shipment service = new Shipment())
                    {
                        // A 202 status means the branch quota is full and ends with a warning; any
                        // other non-200 result, including a null response or null status, shows
                        // the service's description and re-enables the receive button.
                        var savereceipt = service.SaveReceipt(saveReceiptRq);
                        if (savereceipt != null && savereceipt.status != null && "202".Equals(savereceipt.status.statusCode))
                        {
                            System.Windows.Forms.MessageBox.Show("ขณะนี้จำนวนโควต้าการรับ-ส่งพัสดุของสาขาคุณได้จำนวนเต็มแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        else if (!(savereceipt != null && savereceipt.status != null && "200".Equals(savereceipt.status.statusCode)))
                        {
                            System.Windows.Forms.MessageBox.Show("บันทึกข้อมูลไม่สำเร็จ  \r\n รายละเอียด  : " + savereceipt?.status?.statusDesc, "บันทึกข้อมูลไม่สำเร็จ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            btnReceive.Enabled = true;
                            return false;
                        }

                        // The number is kept in the form's receipt_no field and in the local
                        // variable that printing uses below.
                        receiptNo = savereceipt.receiptNo;
                        receipt_no = receiptNo;
                    }
                }
                else
                {

                    // The V2 shape nests customer, loyalty and per-consignment data;
                    // fullTaxDetails and loyaltyDetails are always created, so they are sent as
                    // empty objects when unused.
                    var saveReceiptRq = new SaveReceiptV2Rq
                    {
                        consignmentDetails = new List<SaveReceiptV2ConsignmentDetail>(),
                        fullTaxDetails = new SaveReceiptV2FullTaxDetails(),
                        loyaltyDetails = new SaveReceiptV2LoyaltyDetails(),
                        branchId = Master.oMasterData.Profile.branchId,
                        computerName = Master.oUser.HostName,
                        fullTax = Master.oReceipt.full_receipt,
                        receivedType = receiveRequest.ReceivedType,
                        totalAmount = Master.oReceipt.amount - Master.oReceipt.total_vat,
                        totalDiscount = Master.oReceipt.discount,
                        totalReceived = Master.oReceipt.receive,
                        totalVat = Master.oReceipt.total_vat,
                        promotionCode = Master.oReceipt.promotion_code,
                        userId = Master.oUser.UserID,
                        userName = Master.oUser.UserName,
                        discountProfile = Master.oReceipt.profileId,
                        isLoyalty = false,
                        promotion = Master.oReceipt.promotion,
                        onTime = onTime,
                        cutOffTime = newCutOffTime.Value.ToString("yyyy-MM-dd HH:mm:ss", new System.Globalization.CultureInfo("en-US"))
                    };

                    // The customer details are copied only for a full receipt, so inside this
                    // block each ternary always takes its customer-detail branch.
                    if (Master.oReceipt.full_receipt)
                    {
                        saveReceiptRq.fullTaxDetails.custTelephone = Master.oReceipt.full_receipt ? Master.customerDetail.custTelephone : string.Empty;
                        saveReceiptRq.fullTaxDetails.custName = Master.oReceipt.full_receipt ? Master.customerDetail.custName : string.Empty;
                        saveReceiptRq.fullTaxDetails.custAddress = Master.oReceipt.full_receipt ? Master.customerDetail.custAddress : string.Empty;
                        saveReceiptRq.fullTaxDetails.custPostalCodeId = Master.oReceipt.full_receipt ? Master.customerDetail.custPostalCodeId : string.Empty;
                        saveReceiptRq.fullTaxDetails.custPostalCode = Master.oReceipt.full_receipt ? Master.customerDetail.custPostalCode : string.Empty;
                        saveReceiptRq.fullTaxDetails.custDistrict = Master.oReceipt.full_receipt ? Master.customerDetail.custDistrict : string.Empty;
                        saveReceiptRq.fullTaxDetails.custAmphur = Master.oReceipt.full_receipt ? Master.customerDetail.custAmphur : string.Empty;
                        saveReceiptRq.fullTaxDetails.custProvince = Master.oReceipt.full_receipt ? Master.customerDetail.custProvince : string.Empty;
                        saveReceiptRq.fullTaxDetails.custIsHq = Master.customerDetail.custIsHq;
                        saveReceiptRq.fullTaxDetails.custBranchName = Master.oReceipt.full_receipt ? Master.customerDetail.custBranchName : string.Empty;
                        saveReceiptRq.fullTaxDetails.custTaxId = Master.oReceipt.full_receipt ? Master.customerDetail.custTaxId : string.Empty;
                        saveReceiptRq.fullTaxDetails.custEmail = Master.oReceipt.full_receipt ? Master.customerDetail.custEmail : string.Empty;
                        saveReceiptRq.fullTaxDetails.custIsPersonal = Master.oReceipt.full_receipt ? Master.customerDetail.custIsPersonal : null;
                        saveReceiptRq.fullTaxDetails.custIsIdentitycard = Master.oReceipt.full_receipt ? Master.customerDetail.custIsIdentitycard : null;
                    }


                    // Matching here is case-insensitive because of ToUpper; a type not listed
                    // leaves transactionId unset, and a null ReceivedType would throw and end in
                    // the outer catch.
                    switch (receiveRequest.ReceivedType.ToUpper())
                    {
                        case "LINEPAY":
                            saveReceiptRq.transactionId = Master.oReceipt.linepay_transaction_id;
                            break;
                        case "AIRPAY":
                            saveReceiptRq.transactionId = Master.oReceipt.airpay_transaction_id;
                            break;
                        case "KEWALLET":
                            saveReceiptRq.transactionId = Master.oReceipt.airpay_transaction_id;
                            break;
                        case "RABBITCASH":
                            saveReceiptRq.transactionId = Master.oReceipt.airpay_transaction_id;
                            break;
                    }

                    //Loyalty Member
                    if (!string.IsNullOrWhiteSpace(Master.oMemberLoyaltyModel.loyaltyNumber)
                        && Master.oMemberLoyaltyModel.activeStatus == "Y"
                        && receiveRequest.IsPhoneToLoyalty == true)
                    {

                        // Same loyalty preparation as the flat shape: the P9 earning id or 3, and
                        // paidAmount as amount minus discount.
                        Master.oMemberLoyaltyModel.earningID = Master.oMasterData.keRoyaltyEarninglist.FirstOrDefault(_ => _.earningCode == "P9")?.earningId ?? 3;
                        Master.oMemberLoyaltyModel.totalAmountVat = Master.oReceipt.amount;
                        Master.oMemberLoyaltyModel.totalAmount = Master.oReceipt.discountAbleAount;
                        Master.oMemberLoyaltyModel.paidAmount = Master.oReceipt.amount - Master.oReceipt.discount; //Discount - VatExc (Outside promotion)

                        saveReceiptRq.isLoyalty = true;
                        saveReceiptRq.loyaltyDetails.loyaltyCurrentKEDollar = Master.oMemberLoyaltyModel.jalratroCash;
                        saveReceiptRq.loyaltyDetails.loyaltyCurrentPoint = Master.oMemberLoyaltyModel.jalratroPoint;
                        saveReceiptRq.loyaltyDetails.loyaltyCustomerId = Master.oMemberLoyaltyModel.customerId;
                        saveReceiptRq.loyaltyDetails.loyaltyDiscountCode = Master.oMemberLoyaltyModel.redeemCode;
                        saveReceiptRq.loyaltyDetails.loyaltyEarningId = Master.oMemberLoyaltyModel.earningID;
                        saveReceiptRq.loyaltyDetails.loyaltyNumber = Master.oMemberLoyaltyModel.loyaltyNumber;
                        saveReceiptRq.loyaltyDetails.loyaltyPaidAmount = Master.oMemberLoyaltyModel.paidAmount;
                        saveReceiptRq.loyaltyDetails.loyaltyRedeemAmount = Master.oMemberLoyaltyModel.redeemAmount;
                        saveReceiptRq.loyaltyDetails.loyaltyRedeemId = Master.oMemberLoyaltyModel.redeemId;
                        saveReceiptRq.loyaltyDetails.loyaltyRewardPoint = Master.oReceipt.loyaltyPoint; //Sum all consignment point
                        saveReceiptRq.loyaltyDetails.loyaltyTier = Master.oMemberLoyaltyModel.tier;
                        saveReceiptRq.loyaltyDetails.loyaltyTotalAmount = Master.oMemberLoyaltyModel.totalAmount;
                        saveReceiptRq.loyaltyDetails.loyaltyTotalAmountVat = Master.oMemberLoyaltyModel.totalAmountVat;
                        saveReceiptRq.loyaltyDetails.loyaltyName = Master.oMemberLoyaltyModel.firstName + " " + Master.oMemberLoyaltyModel.lastName;
                        saveReceiptRq.loyaltyDetails.loyaltyTel = Master.oMemberLoyaltyModel.phone;
                        saveReceiptRq.loyaltyDetails.loyaltyTransactionId = 0;

                    }
                    //RKA
                    var memberid = Master.oShipmentList.Where(v => receiveRequest.ConsignmentSelectList.Contains(v.consignmentNo) || receiveRequest.ConsignmentSelectList.Contains(v.bookingNo)).FirstOrDefault()?.memberId ?? string.Empty;
                    // RKA is decided by the memberId of the first selected shipment; with no match
                    // the empty string is tested, and IsPhoneNumber decides the flag.
                    saveReceiptRq.loyaltyDetails.isRKA = memberid.IsPhoneNumber();
                    //IMP point
                    if (FeatureNames.IMPDrabenexPoint.FeatureActive())
                    {
                        // With the IMP point feature on, the member's point balance is fetched by
                        // mobile number and replaces the loyalty point value set above, truncated
                        // to int, or 0 when no response or value comes back.
                        var impMemberRs = IMPService.member_detail(new POSMemberDetailRequest { SenderMobile = receiveRequest.MobileNo });
                        saveReceiptRq.loyaltyDetails.loyaltyCurrentPoint = (int)(impMemberRs?.PointValue ?? 0);
                        // Overrides any earning id set by the loyalty block: 3 for RKA members,
                        // otherwise 1.
                        saveReceiptRq.loyaltyDetails.loyaltyEarningId = saveReceiptRq.loyaltyDetails.isRKA ? 3 : 1;

                    }


                    // One consignment detail is built for each selected shipment, using the same
                    // consignment-or-booking filter as before.
                    foreach (var item in Master.oShipmentList.Where(v => receiveRequest.ConsignmentSelectList.Contains(v.consignmentNo) || receiveRequest.ConsignmentSelectList.Contains(v.bookingNo)))
                    {
                        var consignmentDetail = new SaveReceiptV2ConsignmentDetail();
                        consignmentDetail.consignmentNo = item.consignmentNo;
                        consignmentDetail.packageDetails = new List<SaveReceiptV2PackageDetail>();

                        foreach (var itemDetail in item.PackageDetail.item)
                        {
                            if (itemDetail != null)
                            {
                                var packageDetail = new SaveReceiptV2PackageDetail();

                                //Find Package Type                                                       
                                string packageType = Master.oMasterData.RateSurcharge.Where(v => v.sizeId == itemDetail.boxSize).Select(v => v.packageType).FirstOrDefault();
                                if (string.IsNullOrWhiteSpace(packageType))
                                {
                                    packageType = Master.oMasterData.vas.Where(v => v.vasId == itemDetail.VASItems).Select(v => v.vasDescription).FirstOrDefault();
                                }

                                // When discount groups exist, packages are taken from the groups
                                // matching this consignment and package number, so a package with
                                // no matching group is not added; otherwise every non-null package
                                // is added with its looked-up type.
                                if (receiveRequest.PackageDetailBasePriceGroups != null && receiveRequest.PackageDetailBasePriceGroups.Count > 0)
                                {
                                    var packageDetailBases = receiveRequest.PackageDetailBasePriceGroups.Where(v => v.consignmentNo == item.consignmentNo && v.packageNo == itemDetail.packageNo).ToList();
                                    if (packageDetailBases != null && packageDetailBases.Count > 0)
                                    {
                                        foreach (var packageDetailBase in packageDetailBases)
                                        {
                                            packageDetail.packageNo = packageDetailBase.packageNo;
                                            packageDetail.packageType = packageDetailBase.packageType;
                                            packageDetail.discountAmount = 0;
                                            consignmentDetail.packageDetails.Add(packageDetail);
                                        }
                                    }
                                }
                                else
                                {
                                    packageDetail.packageNo = itemDetail.packageNo;
                                    packageDetail.packageType = packageType;
                                    packageDetail.discountAmount = 0;
                                    consignmentDetail.packageDetails.Add(packageDetail);
                                }

                            }
                        }


                        // The whole promotion discount of a consignment goes on its first package,
                        // so 25.5 lands there and the other packages keep 0; a null promotion
                        // amount sends 0.
                        if (consignmentDetail.packageDetails.Count > 0)
                        {
                            consignmentDetail.packageDetails[0].discountAmount = (double)(item.PromotionDiscountAmount ?? 0.0m);
                        }

                        saveReceiptRq.consignmentDetails.Add(consignmentDetail);
                    }

                    // save reciept v2
                    using (Shipment service = new Shipment())
                    {
                        // Same status handling as the flat save: 202 is the quota warning, and
                        // anything other than 200 is a failure that re-enables the button.
                        var savereceipt = service.SaveReceiptV2(saveReceiptRq);
                        if (savereceipt != null && savereceipt.status != null && "202".Equals(savereceipt.status.statusCode))
                        {
                            System.Windows.Forms.MessageBox.Show("ขณะนี้จำนวนโควต้าการรับ-ส่งพัสดุของสาขาคุณได้จำนวนเต็มแล้ว", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        else if (!(savereceipt != null && savereceipt.status != null && "200".Equals(savereceipt.status.statusCode)))
                        {
                            System.Windows.Forms.MessageBox.Show("บันทึกข้อมูลไม่สำเร็จ  \r\n รายละเอียด  : " + savereceipt?.status?.statusDesc, "บันทึกข้อมูลไม่สำเร็จ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            btnReceive.Enabled = true;
                            return false;
                        }

                        receiptNo = savereceipt.receiptNo;
                        receipt_no = receiptNo;

                    }
                }

                // print reciept
                using (WinPos.Function.Printer oPrinter = new WinPos.Function.Printer())
                {
                    // Fetches the printable receipt data by number; a null result skips printing,
                    // but the flow still goes on to the promotion and capacity steps.
                    var receiptprint = oPrinter.PrintReceipt(receiptNo, Master.oUser.UserID, Master.oUser.HostName);
                    if (receiptprint != null)
                    {
                        // Prints the header, detail lines, tax-invoice part and loyalty part using
                        // the configured receipt printer and logo.
                        oPrinter.PrintReceiptMultiPage(Master.oPrinter.Receipt, Master.oPrinter.receipt_logo, receiptNo, receiptprint.profile, receiptprint.receiptHead, receiptprint.receiptDetail, string.Empty, receiptprint.TaxInvoice, receiptprint.taxInvoiceDetail, receiptprint.loyaltyDetail, true);
                    }

                    //Promotion update used / update used IMP
                    if (!string.IsNullOrWhiteSpace(Master.oReceipt.promotion_code) && Master.oMemberLoyaltyModel.redeemId == 0
                        && Master.oReceipt.profileId != "BASEDISC" && !Master.oReceipt.promotion_code.Contains("INAC")
                        )
                    {
                        // A promotion is marked as used through IMP only when a code exists, no
                        // loyalty redemption was made, the profile is not BASEDISC, the code lacks
                        // INAC, and the profile is empty or missing from promotionMaster.
                        if (string.IsNullOrWhiteSpace(Master.oReceipt.profileId)
                            || Master.oMasterData.promotionMaster.All(v => v.discountProfile != Master.oReceipt.profileId))
                        {
                            IMPService.UsePromotion(new POSUsePromotionRequest()
                            {
                                ReceiptNo = receiptNo
                            });
                        }
                    }
                }

                // Capacity is reserved only after the receipt is saved, and only when the request
                // counts SCL consignments.
                if (receiveRequest.CountSCLCon > 0)
                {
                    using (WinPos.Function.SCL SCL = new WinPos.Function.SCL())
                    {
                        ReqUpdateTransactionCapacityModel objReqCapacity = new ReqUpdateTransactionCapacityModel();
                        objReqCapacity.branch = Master.oProfile.branchId;
                        objReqCapacity.status = "Reserve";
                        objReqCapacity.pkg = receiveRequest.CountSCLCon;

                        try
                        {
                            var respCapacity = SCL.UpdateTransactionCapacity(objReqCapacity);
                            // Success means a non-null response with item1 equal to 200; anything
                            // else is thrown so the catch below handles it.
                            if (respCapacity == null || !(200 == respCapacity.item1))
                            {
                                throw new Exception(respCapacity.item2);
                            }
                        }
                        catch (Exception ex)
                        {
                            // After logging, a Cancel request for the same package count is sent;
                            // its response is not checked, and an exception from it reaches the
                            // outer catch, which returns false even though the receipt is already
                            // saved.
                            _log.Error(ex);
                            objReqCapacity.status = "Cancel";
                            var respCapacity = SCL.UpdateTransactionCapacity(objReqCapacity);
                        }

                    }
                }

                // Reached only after the save, the print attempt and the capacity steps have all
                // run.
                return true;
            }
            catch (Exception ex)
            {
                // The full exception is logged, while the cashier sees only its message.
                _log.Error("CompleteReceive Error : " + ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
