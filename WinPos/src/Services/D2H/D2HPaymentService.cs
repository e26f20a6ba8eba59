/*
 * Fetches D2H payment rows for the current branch and user from the POS web API, caches them in
 * Common.D2HDto.D2HPaymentSearch and builds summaries from them: per sender and day totals, per
 * package type box counts and TRANS surcharges, and per non-TRANS cost type totals.
 * SearchD2HPaymentSenderList has to run first, because the package and VAS searches read only that
 * cached list and return nothing when it is empty. GetConsignmentToPay turns the chosen rows and
 * the receipt, customer and loyalty state held in Master into a SaveReceiptV2Rq body. Public
 * methods log exceptions and return what they have built so far, or null for the receipt body,
 * instead of throwing.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Log;
using WinPos.Models;

namespace WinPos.Services.D2H
{
    public static class D2HPaymentService
    {
        #region Fields

        /// <summary>
        /// Shared by every call; supplies the app id and key sent with the API request.
        /// </summary>
        private static readonly Config _config = new Config();

        private static readonly RequestAPI _requestAPI = new RequestAPI(false);

        private static readonly ILogService _log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Resolves the cutoff time and on-time flag used in GetConsignmentToPay.
        /// </summary>
        private static readonly CutoffTimeService _cutoffTimeService = new CutoffTimeService();

        #endregion

        /// <summary>
        /// Search D2H Payment Sender List
        /// </summary>
        public static List<D2HPaymentSender> SearchD2HPaymentSenderList(string createDate, string senderMobile, string senderName)
        {
            var d2hPaymentSenderList = new List<D2HPaymentSender>();

            try
            {
                var d2HPaymentSearch = new Hashtable
                {
                    { "branch_id", Master.oProfile.branchId },
                    { "user_id", Master.oUser.UserID },
                    { "create_date", createDate },
                    { "sender_name", senderName },
                    { "sender_mobile", senderMobile },
                };

                // A failed or non-OK call comes back as an empty list, so the cache below is then
                // replaced by an empty list and later package and VAS searches return nothing.
                var senderList = GetD2HPaymentAPI(d2HPaymentSearch);
                Common.D2HDto.D2HPaymentSearch = senderList;
                // Groups rows by calendar day and sender mobile; Tuple compares by value, so rows
                // with the same day and mobile share one group whatever their time of day.
                var senderMobileNoName = senderList.ToLookup(x => new Tuple<DateTime, string>(x.CreateDate.Date, x.SenderMobileNo));
                foreach (var item in senderMobileNoName)
                {
                    // The key rebuilt here equals item.Key, since Item1 already holds only the
                    // date.
                    var senders = senderMobileNoName.GetValues(new Tuple<DateTime, string>(item.Key.Item1.Date, item.Key.Item2));

                    if (!senders.Any()) continue;

                    var sumAmount = senders.Sum(sum => sum.Amount);
                    // Counts distinct (ConsignmentNo, PackageSeqNo) pairs, so a box with several
                    // cost rows counts once: rows C1/1 TRANS, C1/1 COD and C1/2 TRANS give 2
                    // boxes, while the amount sums all three rows.
                    var countBoxs = senders.ToLookup(x => new Tuple<string, int>(x.ConsignmentNo, x.PackageSeqNo)).Count();

                    d2hPaymentSenderList.Add(new D2HPaymentSender
                    {
                        CreateDate = senders.First().CreateDate.Date,
                        SenderMobile = senders.First().SenderMobileNo,
                        SenderName = senders.First().SenderName,
                        TotalAmount = sumAmount,
                        TotalBoxs = countBoxs,
                    });
                }

                return d2hPaymentSenderList;
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "Error : " + ex.Message));
                return d2hPaymentSenderList;
            }
        }

        /// <summary>
        /// GetD2HPaymentAPI
        /// </summary>
        private static List<D2HPaymentModel> GetD2HPaymentAPI(Hashtable d2HPaymentSearch)
        {
            var currentMethod = Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod());
            var d2hPaymentList = new List<D2HPaymentModel>();

            try
            {
                _log.Info($"{currentMethod}START: ");

                // The search Hashtable is passed as the request's parameters for this GET call.
                var requestAPI = new ApiRequestModel
                {
                    Method = HttpMethod.Get,
                    BaseUrl = ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    Endpoint = "D2H/Payment",
                    AppId = _config.GetPosWebAPIAppId(),
                    AppKey = _config.GetPosWebAPIAppKey(),
                    Hashtable = d2HPaymentSearch
                };

                // Only method, URL, endpoint and parameters are logged, so the app id and key stay
                // out of the log.
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"RequestAPI: {JsonConvert.SerializeObject(new { requestAPI.Method, requestAPI.BaseUrl, requestAPI.Endpoint, requestAPI.Hashtable })}"));

                var responseApi = _requestAPI.Send<BaseResponse<D2HPaymentResponse>>(requestAPI);

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"ResponseAPI: {JsonConvert.SerializeObject(responseApi)}"));

                // Only an OK response yields data; any other code or a null response gives an
                // empty list, as does a missing result list.
                if (responseApi?.ResponseCode == HttpStatusCode.OK)
                {
                    return responseApi?.Result?.D2HPaymentList ?? new List<D2HPaymentModel>();
                }
                else
                {
                    return d2hPaymentList;
                }
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "Error : " + ex.Message));
                return d2hPaymentList;
            }
        }

        /// <summary>
        /// Search D2H Payment Package List
        /// </summary>
        public static List<D2HPaymentPackage> SearchD2HPaymentPackageList(DateTime createDate, string senderMobile)
        {
            var d2hPaymentPackageList = new List<D2HPaymentPackage>();

            try
            {
                // Guards against a null or empty cache, which also covers a search that has not
                // yet run.
                if (!(Common.D2HDto.D2HPaymentSearch ?? new List<D2HPaymentModel>()).Any())
                    return d2hPaymentPackageList;

                var packages = Common.D2HDto.D2HPaymentSearch.Where(x => x.CreateDate.Date == createDate.Date && x.SenderMobileNo == senderMobile);
                // One group per package dimension id; each group becomes one row of the package
                // summary.
                var dimPackageIDSurcharge = packages.ToLookup(x => x.DimPackageID);
                foreach (var groupPackages in dimPackageIDSurcharge)
                {
                    var packagesValues = dimPackageIDSurcharge.GetValues(groupPackages.Key);
                    if (!packagesValues.Any()) continue;

                    // Only TRANS cost rows count as surcharge, compared case-insensitively; every
                    // other cost type is summed in SearchD2HPaymentVASList instead.
                    var surcharge = packagesValues.Where(x => x.CostType.ToUpper() == "TRANS").Sum(sum => sum.Amount);
                    // Boxes are distinct (ConsignmentNo, PackageSeqNo) pairs, as in the sender
                    // summary.
                    var amountBoxs = packagesValues.ToLookup(x => new Tuple<string, int>(x.ConsignmentNo, x.PackageSeqNo)).Count();

                    d2hPaymentPackageList.Add(new D2HPaymentPackage
                    {
                        SizeDesc = groupPackages.Key.GetPackageDescription(),
                        TotalQty = amountBoxs,
                        TotalSurcharge = surcharge,
                    });
                }

                return d2hPaymentPackageList;
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "Error : " + ex.Message));
                return d2hPaymentPackageList;
            }
        }

        /// <summary>
        /// Search D2H Payment VAS List
        /// </summary>
        public static List<D2HPaymentVAS> SearchD2HPaymentVASList(DateTime createDate, string senderMobile)
        {
            var d2hPaymentVasList = new List<D2HPaymentVAS>();

            try
            {
                if (!(Common.D2HDto.D2HPaymentSearch ?? new List<D2HPaymentModel>()).Any())
                    return d2hPaymentVasList;

                // Ordering by cost type first makes the lookup below yield its groups, and so the
                // VAS rows, in that sorted order.
                var packages = Common.D2HDto.D2HPaymentSearch.Where(x => x.CreateDate.Date == createDate.Date && x.SenderMobileNo == senderMobile).OrderBy(x => x.CostType);
                // Excludes TRANS rows, which the package summary already reports as surcharge.
                var dimPackageIDSurcharge = packages.Where(x => x.CostType.ToUpper() != "TRANS").ToLookup(x => x.CostType);
                foreach (var groupPackages in dimPackageIDSurcharge)
                {
                    var packagesValues = dimPackageIDSurcharge.GetValues(groupPackages.Key);
                    if (!packagesValues.Any()) continue;

                    var vasTotal = packagesValues.Sum(sum => sum.Amount);

                    d2hPaymentVasList.Add(new D2HPaymentVAS
                    {
                        VASID = groupPackages.Key,
                        VASTotal = vasTotal,
                    });
                }

                return d2hPaymentVasList;
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "Error : " + ex.Message));
                return d2hPaymentVasList;
            }
        }

        /// <summary>
        /// Get Consignment To Pay
        /// </summary>
        public static SaveReceiptV2Rq GetConsignmentToPay(IEnumerable<D2HPaymentModel> d2hPaymentSenders, bool isPhoneToLoyalty, DateTime? cutoffTime)
        {
            try
            {
                // A null payment type makes the ToUpper in the switch below throw, and the method
                // then returns null.
                var receivedType = Master.oReceipt.edc_rabbit_card_type;
                // Customer details are copied only for a full tax receipt and are otherwise empty
                // strings; custIsHq is copied in both cases.
                var fullTaxDetails = new SaveReceiptV2FullTaxDetails
                {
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
                    custTaxId = Master.oReceipt.full_receipt ? Master.customerDetail.custTaxId : string.Empty
                };

                var onTime = Master.oMasterData.Profile.cutoffTime;
                // The profile's cutoff time is a time-of-day string, parsed here as a TimeSpan and
                // combined with the current time below.
                var cutoffTime2 = TimeSpan.Parse(onTime);
                var dateNow = DateTime.Now;
                // Overwrites the cutoffTime parameter and sets isOntime; cutOffTime below reads
                // cutoffTime.Value, so a null result throws and the method returns null.
                _cutoffTimeService.SetCutoffTimeAndOnTime(cutoffTime, dateNow, cutoffTime2, out cutoffTime, out bool isOntime);

                // totalAmount excludes VAT: amount 107 with total_vat 7 gives 100.
                var body = new SaveReceiptV2Rq
                {
                    consignmentDetails = new List<SaveReceiptV2ConsignmentDetail>(),
                    fullTaxDetails = fullTaxDetails,
                    loyaltyDetails = new SaveReceiptV2LoyaltyDetails(),
                    branchId = Master.oProfile.branchId,
                    computerName = Master.oUser.HostName,
                    fullTax = Master.oReceipt.full_receipt,
                    receivedType = receivedType,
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
                    onTime = isOntime,
                    cutOffTime = cutoffTime.Value.ToString("yyyy-MM-dd HH:mm:ss",CultureInfo.CreateSpecificCulture("en-US"))
                };

                //Transaction ID
                switch (receivedType.ToUpper())
                {
                    // Only these payment types set transactionId; any other type leaves it unset.
                    case "LINEPAY":
                        body.transactionId = Master.oReceipt.linepay_transaction_id;
                        break;
                    case "AIRPAY":
                        body.transactionId = Master.oReceipt.airpay_transaction_id;
                        break;
                    // Takes its id from the same receipt field as AIRPAY.
                    case "KEWALLET":
                        body.transactionId = Master.oReceipt.airpay_transaction_id;
                        break;
                }

                //Phone To Loyalty
                if (!string.IsNullOrWhiteSpace(Master.oMemberLoyaltyModel.loyaltyNumber) && Master.oMemberLoyaltyModel.activeStatus == "Y" && isPhoneToLoyalty)
                {
                    // Picks the first all-time-active earning rule for the member's tier that
                    // earns 1 point, falling back to id 3 when none matches; the result is also
                    // written back to the shared loyalty model.
                    Master.oMemberLoyaltyModel.earningID = Master.oMasterData.keRoyaltyEarninglist.FirstOrDefault(x => x.activeAllTime.ToUpper() == "Y" && x.tier.ToUpper() == Master.oMemberLoyaltyModel.tier.ToUpper() && x.pointEarning == 1)?.earningId ?? 3;
                    Master.oMemberLoyaltyModel.totalAmountVat = Master.oReceipt.amount;
                    Master.oMemberLoyaltyModel.totalAmount = Master.oReceipt.discountAbleAount;
                    // Paid amount is the receipt amount less discount: 500 with a 50 discount
                    // gives 450.
                    Master.oMemberLoyaltyModel.paidAmount = Master.oReceipt.amount - Master.oReceipt.discount;

                    // The loyalty block runs only with a member number, active status Y and the
                    // caller's flag; otherwise isLoyalty stays false and loyaltyDetails stays
                    // empty.
                    body.isLoyalty = true;
                    body.loyaltyDetails.loyaltyCurrentKEDollar = Master.oMemberLoyaltyModel.jalratroCash;
                    body.loyaltyDetails.loyaltyCurrentPoint = Master.oMemberLoyaltyModel.jalratroPoint;
                    body.loyaltyDetails.loyaltyCustomerId = Master.oMemberLoyaltyModel.customerId;
                    body.loyaltyDetails.loyaltyDiscountCode = Master.oMemberLoyaltyModel.redeemCode;
                    body.loyaltyDetails.loyaltyEarningId = Master.oMemberLoyaltyModel.earningID;
                    body.loyaltyDetails.loyaltyNumber = Master.oMemberLoyaltyModel.loyaltyNumber;
                    body.loyaltyDetails.loyaltyPaidAmount = Master.oMemberLoyaltyModel.paidAmount;
                    body.loyaltyDetails.loyaltyRedeemAmount = Master.oMemberLoyaltyModel.redeemAmount;
                    body.loyaltyDetails.loyaltyRedeemId = Master.oMemberLoyaltyModel.redeemId;
                    body.loyaltyDetails.loyaltyRewardPoint = Master.oReceipt.loyaltyPoint;
                    body.loyaltyDetails.loyaltyTier = Master.oMemberLoyaltyModel.tier;
                    body.loyaltyDetails.loyaltyTotalAmount = Master.oMemberLoyaltyModel.totalAmount;
                    body.loyaltyDetails.loyaltyTotalAmountVat = Master.oMemberLoyaltyModel.totalAmountVat;
                    body.loyaltyDetails.loyaltyName = Master.oMemberLoyaltyModel.firstName + " " + Master.oMemberLoyaltyModel.lastName;
                    body.loyaltyDetails.loyaltyTel = Master.oMemberLoyaltyModel.phone;
                    body.loyaltyDetails.loyaltyTransactionId = 0; //fix 0
                }

                //consignmentDetails
                foreach (var item in d2hPaymentSenders)
                {
                    // Returns the matching entry's packageType, which equals DimPackageID, so the
                    // value is the package id when RateSurcharge holds it and an empty string when
                    // it does not.
                    var packageType = Master.oMasterData.RateSurcharge.FirstOrDefault(x => x.packageType == item.DimPackageID)?.packageType ?? string.Empty;
                    var packageDetail = new SaveReceiptV2PackageDetail
                    {
                        packageNo = item.PackageSeqNo,
                        packageType = packageType,
                        discountAmount = 0
                    };
                    // Each row becomes its own consignment entry with a single package, so a
                    // consignment with several rows appears several times.
                    body.consignmentDetails.Add(new SaveReceiptV2ConsignmentDetail
                    {
                        consignmentNo = item.ConsignmentNo,
                        packageDetails = new List<SaveReceiptV2PackageDetail>
                        {
                            packageDetail
                        }
                    });
                }

                body.isD2H = true;

                //d2HReceipt
                var senderMobileNo = d2hPaymentSenders.FirstOrDefault().SenderMobileNo;
                // Keeps each D2HNo once, so rows sharing a number produce one D2HReceipt.
                var d2HNoList = d2hPaymentSenders.ToLookup(x => x.D2HNo).Select(s => s.Key).ToList();
                body.d2HReceipt = d2HNoList.Select(s => new D2HReceipt { D2HNo = s, SenderMobileNo = senderMobileNo }).ToList();

                return body;
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), "Error : " + ex.Message));
                return null;
            }
        }
    }
}
