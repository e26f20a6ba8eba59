// A stand-in for the company's back end, for running and testing WinPos here:
// reports (Report/*), end of day (EOD/*) and the legacy close-shop calls of [WebAPI] (/webapi/pos/*),
// all computed from the receipts and shipments the program saved.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static class ReportHandlers
    {
        public static void Register(Router r, Store store)
        {
            var seed = store.Seed;
            const string S = Routes.Serverless;

            // Function.Report.GetReportDailyRevenue: ResDailyRevenueReportModel{informaionDetail{dailyRevenueDetail[...]}}, one row per shipment.
            r.Add("GET " + S + "/Report/ReportDailyRevenue/{branchId}", c => Report("dailyRevenueDetail",
                Shipments(store, c.Get("dateFrom"), c.Get("dateTo")).Select(s => new
                {
                    createdDate = Date(s).ToString("yyyy-MM-dd HH:mm:ss"), shipmentDate = Date(s),
                    recipientPostalCode = (string)s["create"]?["recipient"]?["recipientPostalCode"],
                    parcelSize = (string)s["packageDetail"]?.FirstOrDefault()?["packageType"],
                    weight = Num(s["shipment"], "weight"), serviceCode = (string)s["shipment"]?["serviceCode"],
                    surcharge = Num(s["shipment"], "surcharge"), vasSurcharge = Num(s["shipment"], "vasSurcharge"),
                    consignmentNo = (string)s["shipment"]?["consignmentNo"], createdBy = (string)s["create"]?["userId"],
                    qty = (int)Num(s["shipment"], "qty"), totalDiscount = Num(s["shipment"], "PromotionDiscountAmount"), totalVat = Num(s["shipment"], "totalVat"),
                })));

            // Function.Report.GetReceiptReport: ResGetReportReceiptModel{informaionDetail{receiptDetail[...]}}.
            r.Add("GET " + S + "/Report/ReportReceipt/{branchId}", c => Report("receiptDetail",
                Receipts(store, c.Get("dateFrom"), c.Get("dateTo")).Select(x => new
                {
                    receiptDate = ((DateTime)x["receiptDate"]).ToString("yyyy-MM-dd HH:mm:ss"), receiptNo = (string)x["receiptNo"],
                    custTaxId = (string)x["custTaxId"], custIsHq = (bool?)x["custIsHq"] ?? false, custBranchName = (string)x["custBranchName"],
                    totalAmount = Num(x, "totalAmount"), canceled = (bool?)x["canceled"] ?? false,
                })));

            // Function.Report.GetTaxInvoice: ResGetTaxinvoiceReportModel{informaionDetail{taxinvoiceDetail[...]}} of receipts with a tax invoice.
            r.Add("GET " + S + "/Report/ReportTaxinvoice/{branchId}", c => Report("taxinvoiceDetail",
                Receipts(store, c.Get("dateFrom"), c.Get("dateTo")).Where(x => !string.IsNullOrEmpty((string)x["taxinvoiceNo"])).Select(x => new
                {
                    taxinvoiceDate = ((DateTime)x["receiptDate"]).ToString("yyyy-MM-dd HH:mm:ss"), taxinvoiceNo = (string)x["taxinvoiceNo"],
                    custTaxId = (string)x["custTaxId"], custIsHq = (bool?)x["custIsHq"] ?? false, custBranchName = (string)x["custBranchName"],
                    totalAmount = Num(x, "totalAmount"), totalVat = Num(x, "totalVat"), canceled = (bool?)x["canceled"] ?? false,
                })));

            // Function.Report.GetTaxInvoiceShop: ResTaxinvoiceShopReportModel{informaionDetail{taxinvoiceShopDetail[...]}}: tax invoices of shop sales (stock orders).
            r.Add("GET " + S + "/Report/ReportTaxinvoiceShop/{branchId}", c => Report("taxinvoiceShopDetail",
                Receipts(store, c.Get("dateFrom"), c.Get("dateTo")).Where(x => !string.IsNullOrEmpty((string)x["taxinvoiceNo"])).Select(x => new
                {
                    taxinvoiceDate = ((DateTime)x["receiptDate"]).Date, taxinvoiceTime = ((DateTime)x["receiptDate"]).ToString("HH:mm:ss"),
                    taxinvoiceNo = (string)x["taxinvoiceNo"], totalAmount = Num(x, "totalAmount"), totalVatAmount = Num(x, "totalVat"),
                    receivedType = (string)x["receivedType"], branchId = (string)x["branchId"], taxinvoiceType = "SHIPMENT",
                    status = (bool?)x["canceled"] == true ? "CANCELED" : "NORMAL", canceledRemark = (string)x["canceledRemark"], productId = "",
                })));

            // Function.Report.GetReportBoxRevenue: ResGetReportBoxRevenueModel{informaionDetail{boxRevenueDetails[...]}}: the packaging VAS sold on receipts.
            r.Add("GET " + S + "/Report/ReportBoxRevenue/{branchId}", c => Report("boxRevenueDetails", BoxRevenue(store, c.Get("dateFrom"), c.Get("dateTo"))));

            // Function.Report.GetReportShipmentInformation: ResReportShipmentInformationModel{informaionDetail{shipment[...],package[...]}}.
            r.Add("GET " + S + "/Report/ReportShipmentInformaion/{branchId}", c =>
            {
                var list = Shipments(store, c.Get("dateFrom"), c.Get("dateTo"))
                    .Where(s => string.IsNullOrEmpty(c.Get("shipmentType")) || c.Get("shipmentType") == "ALL" || (string)s["shipment"]?["shipmentType"] == c.Get("shipmentType")).ToList();
                return Json.Status(new
                {
                    informaionDetail = new
                    {
                        shipment = list.Select(s => new
                        {
                            consignmentNo = Con(s), createdDate = Date(s), idCard = (string)s["create"]?["sender"]?["idCard"],
                            senderMobile = (string)s["create"]?["sender"]?["mobileNo"], senderName = (string)s["create"]?["sender"]?["senderName"],
                            recipientMobile = (string)s["create"]?["recipient"]?["mobileNo"], recipientName = (string)s["create"]?["recipient"]?["recipientName"],
                            recipientAddress = (string)s["create"]?["recipient"]?["recipientAddress1"], recipientDistrict = (string)s["create"]?["recipient"]?["recipientDistrict"],
                            recipientAmphur = (string)s["create"]?["recipient"]?["recipientAmphur"], recipientProvince = (string)s["create"]?["recipient"]?["recipientProvince"],
                            recipientPostalCode = (string)s["create"]?["recipient"]?["recipientPostalCode"],
                            surcharge = Num(s["shipment"], "surcharge"), vasSurcharge = Num(s["shipment"], "vasSurcharge"), createdBy = (string)s["create"]?["userId"],
                            serviceCode = (string)s["shipment"]?["serviceCode"], receiptNo = (string)s["receiptNo"],
                            status = s["canceled"] != null ? "CANCELED" : s["receiptNo"] != null ? "RECEIPT" : "CREATED", qty = (int)Num(s["shipment"], "qty"),
                            totalDiscount = Num(s["shipment"], "PromotionDiscountAmount"), shipmentType = (string)s["shipment"]?["shipmentType"],
                        }),
                        package = list.SelectMany(s => (s["packageDetail"] as JArray ?? new JArray()).Select(p => new
                        {
                            consignmentNo = Con(s), createdDate = Date(s), packageNo = (int)Num(p, "packageNo"), packageDesc = (string)p["packageType"],
                            weight = Num(p, "weight"), packageing = (bool?)p["packaging"] == true ? "Y" : "N",
                        })),
                    },
                });
            });

            // Function.Report.GetReviewCounter: ResGetReviewCounterReportModel{informaionDetail{reviewCounterDetail[...]}}, one row per computer.
            r.Add("GET " + S + "/Report/ReportReviewCounter/{branchId}", c => Report("reviewCounterDetail",
                Receipts(store, c.Get("reportDate"), c.Get("reportDate")).GroupBy(x => (string)x["computerName"] ?? "").Select(g => new
                {
                    hostname = g.Key, counterNo = 1,
                    totalReceipt = g.Sum(x => Num(x, "totalAmount")), totalTaxinvoice = g.Where(x => x["taxinvoiceNo"]?.Type == JTokenType.String).Sum(x => Num(x, "totalAmount")),
                    receiptDiscount = g.Sum(x => Num(x, "totalDiscount")),
                    totalCash = Paid(g, "CASH"), totalCredit = Paid(g, "CREDIT"), totalQrPay = Paid(g, "QR"), totalLinePay = Paid(g, "LINEPAY"), totalRabbit = Paid(g, "RABBIT"),
                    totalShipment = g.Sum(x => Cons(x).Count()), totalBoxes = g.Sum(x => Cons(x).Sum(con => (int)Num(store.Find("shipment", con)?["shipment"], "qty"))),
                })));

            // Function.Report.GetReportDailyCOP: ResReportDailyCOPModel (flat totals of the day).
            r.Add("GET " + S + "/Report/ReportDailyCOP/{branchId}", c =>
            {
                var day = Receipts(store, c.Get("reportDate"), c.Get("reportDate")).ToList();
                return new
                {
                    totalTransfer = Paid(day, "QR") + Paid(day, "TRANSFER"), lineTopup = 0, packageAmount = BoxRevenue(store, c.Get("reportDate"), c.Get("reportDate")).Sum(b => (double)b["totalAmount"]),
                    salePackageAmount = 0, paymentTotalCon = day.Sum(x => Cons(x).Count()),
                    paymentTotalBox = day.Sum(x => Cons(x).Sum(con => Num(store.Find("shipment", con)?["shipment"], "qty"))), paymentTotalRev = day.Sum(x => Num(x, "totalAmount")),
                };
            });

            // Function.Report.GetNoneShipmentManifest: ResNoneShipmentManifestModel{informaionDetail{noneShipmentDetail[...]}}: sales without a shipment (none kept here but stock orders).
            r.Add("GET " + S + "/Report/ReportNoneShipmentManifest/{branchId}", c => Report("noneShipmentDetail",
                store.All("stockOrder").Where(o => InRange((DateTime)o["createdDate"], c.Get("dateFrom"), c.Get("dateTo"))).SelectMany(o => o["productDetail"].Select(p => new
                {
                    batchNo = 0, createdBy = (string)o["userId"], createdDate = (DateTime)o["createdDate"], recordId = 0, vasId = (string)p["productId"], vasDesc = (string)p["productName"],
                    qty = (int)Num(p, "productQty"), unitPrice = Num(p, "productAmount"), sumTotal = Num(p, "productAmount") * Num(p, "productQty"),
                    totalVat = Math.Round(Num(p, "productAmount") * Num(p, "productQty") * 7 / 107, 2), consignmentNoRef = (string)o["orderNo"],
                }))));

            // Function.Report.GetBatchNoScanout: ResGetBatchNoModel{batchDetail[ScanOutBatch]} of the batches made that day.
            r.Add("GET " + S + "/Report/ReportPickupMenifest/{branchId}", c => Json.Status(new
            {
                batchDetail = store.All("batch").Where(b => InRange((DateTime)b["batchDate"], c.Get("reportDate"), c.Get("reportDate")))
                    .Select(b => new { batchNo = b["batchNo"], bookingNo = b["bookingNo"], routeCode = b["routeCode"], truckId = b["truckId"], driverId = b["driverId"], driverName = b["driverName"], batchType = b["batchType"] }),
            }));

            // Function.Report.ExportAccReport / GetAccReport and EOD: GetEODDailyReportRs{cashReports, invoiceReports, boxRevenueReports, totalVolumn, ...}.
            Func<Call, object> eodDaily = c => EodDaily(store, c.Get("reportDate"));
            r.Add("GET " + S + "/EOD/GetEODDailyReport/{branchId}", eodDaily);
            r.Add("GET " + S + "/v2/EOD/GetEODDailyReport/{branchId}", eodDaily);
            r.Add("GET " + S + "/Report/GetAccDailyReport/{branchId}", eodDaily);

            // Common.CheckCloseShop: GetEODAlreadyRs{closeStatus} (flat): whether the day was closed by /webapi/pos/CloseShop, daily_revenue_request or CloseshopWithoutDailyRevenue.
            r.Add("GET " + S + "/EOD/GetEODAlready/{branchId}", c => new { closeStatus = store.Find("closeShop", c.Get("branchId") + "|" + Day(c.Get("reportDate")).ToString("yyyyMMdd")) != null });

            // EOD.GetCloseShopType: ResCloseShopType{status, closeShopType}: EARLY when closing today before the end of the profile's operatingDatetime, else NORMAL.
            r.Add("GET " + S + "/EOD/GetCloseShopType/{branchId}", c =>
            {
                var close = ((string)seed.Profile["operatingDatetime"] ?? "").Split('-').Last();
                var early = Day(c.Get("closeShopDate")).Date == DateTime.Today && TimeSpan.TryParse(close, out var t) && DateTime.Now.TimeOfDay < t;
                return Json.Status(new { closeShopType = early ? "EARLY" : "NORMAL" });
            });

            // Common.DailyRevenueRequestApi: CloseShopDetailRq{branchId,reportDate,userId,closeRemark} -> CloseShopDetailRs (flat sums of the day's receipts).
            r.Add("POST " + S + "/EOD/SetCloseShopDetail", c =>
            {
                var day = Receipts(store, c.Get("reportDate"), c.Get("reportDate")).ToList();
                var shipments = day.SelectMany(Cons).Select(con => store.Find("shipment", con)?["shipment"]).Where(s => s != null).ToList();
                var total = day.Sum(x => Num(x, "totalAmount"));
                var vat = day.Sum(x => Num(x, "totalVat"));
                store.Save("closeShopDetail", c.Get("branchId") + "|" + c.Get("reportDate"), (JObject)c.Json);
                return new JObject
                {
                    ["statusCode"] = "200", ["statusDesc"] = "Success",
                    ["shipment"] = shipments.Count, ["boxes"] = shipments.Sum(s => (int)Num(s, "qty")), ["dropoffShipment"] = 0, ["dropoffBoxes"] = 0, ["dropReceiptBoxes"] = 0, ["interBoxes"] = 0,
                    ["transportation"] = shipments.Sum(s => Num(s, "surcharge")), ["vasSurcharge"] = shipments.Sum(s => Num(s, "vasSurcharge")),
                    ["codService"] = shipments.Sum(s => Num(s, "codSurcharge")), ["salesService"] = total - vat,
                    ["totalDiscount"] = day.Sum(x => Num(x, "totalDiscount")), ["totalVat"] = vat,
                    ["cash"] = Paid(day, "CASH"), ["credit"] = Paid(day, "CREDIT"), ["qrpay"] = Paid(day, "QR"), ["linepay"] = Paid(day, "LINEPAY"), ["rabbit"] = Paid(day, "RABBIT"),
                    ["packageService"] = BoxRevenue(store, c.Get("reportDate"), c.Get("reportDate")).Sum(b => (double)b["totalAmount"]),
                };
            });

            // EOD.GetTempToETax: ResGetTempToETaxModel{status, tmpDetail[{tempNo}]}: the day's tax invoices not yet posted by PostToETax.
            r.Add("GET " + S + "/EOD/GetTempToETax/{branchId}", c => Json.Status(new
            {
                tmpDetail = store.All("receipt").Where(x => x["taxinvoiceNo"]?.Type == JTokenType.String && store.Find("etax", (string)x["taxinvoiceNo"]) == null)
                    .Select(x => new { tempNo = (string)x["taxinvoiceNo"] }),
            }));

            // EOD.SendPosToETax: ReqPostoETaxModel{branchId,tempNo} -> ResPostoETaxModel{statusCode,statusDesc} (flat).
            r.Add("POST " + S + "/EOD/PostToETax", c =>
            {
                if (!store.All("receipt").Any(x => (string)x["taxinvoiceNo"] == c.Get("tempNo"))) return Json.Flat("404", "ไม่พบใบกำกับภาษี " + c.Get("tempNo"));
                store.Save("etax", c.Get("tempNo"), (JObject)c.Json);
                return Json.Flat();
            });

            // EOD close-shop payment (bank transfer of the day's cash): customer info, OTP, request, verify. Res* models are not in the code;
            // the status envelope plus the fields named after the request are inferred.
            r.Add("GET " + S + "/EOD/PyamentCustomerInformation/{branchId}", c => Json.Status(new
            {
                branchId = seed.BranchId, customerName = (string)seed.Profile["companyName"], mobileNo = (string)seed.Profile["mobile1"],
                bankAccountNo = (string)seed.Branch["bankAccountNo"] ?? "", totalAmount = Paid(Receipts(store, c.Get("reportDate"), c.Get("reportDate")).ToList(), "CASH"),
            }));
            // PaymentRequestOTP passes ReqType: true to GetWebAPI, whose meaning is not in the code: GET and POST both answer.
            Func<Call, object> requestOtp = c =>
            {
                var mobile = c.Get("mobileNo") ?? "";
                if (mobile.Length < 9) return Json.Status(null, "400", "เบอร์โทรศัพท์ไม่ถูกต้อง");
                var reference = store.Next("OTP").Substring(3);
                var token = Guid.NewGuid().ToString("N");
                // No SMS leaves the stand-in: the code is the last 6 digits of the mobile number.
                store.Save("eodOtp", token, new JObject { ["reference"] = reference, ["otpCode"] = mobile.Substring(mobile.Length - 6), ["mobileNo"] = mobile });
                return Json.Status(new { token, reference, mobileNo = c.Get("mobileNo") });
            };
            r.Add("GET " + S + "/EOD/PaymentRequestOTP/{branchId}", requestOtp);
            r.Add("POST " + S + "/EOD/PaymentRequestOTP/{branchId}", requestOtp);
            r.Add("POST " + S + "/EOD/PaymentVerifyOTP", c =>
            {
                var otp = store.Find("eodOtp", c.Get("token"));
                if (otp == null || (string)otp["reference"] != c.Get("reference") || (string)otp["otpCode"] != c.Get("otpCode")) return Json.Status(new { isValid = false }, "400", "รหัส OTP ไม่ถูกต้อง");
                return Json.Status(new { isValid = true });
            });
            r.Add("POST " + S + "/EOD/PaymentRequest", c =>
            {
                var rq = (JObject)c.Json;
                var transactionId = store.Next("PAY");
                rq["transactionId"] = transactionId;
                rq["paid"] = true;
                store.Save("eodPayment", c.Get("branchId") + "|" + c.Get("reportDate"), rq);
                return Json.Status(new { transactionId, totalAmount = Num(rq, "totalAmount") });
            });
            r.Add("GET " + S + "/EOD/PaymentVerify/{branchId}", c =>
            {
                var pay = store.Find("eodPayment", c.Get("branchId") + "|" + c.Get("reportDate"));
                return pay == null ? Json.Status(new { isPaid = false }, "404", "ยังไม่ได้ชำระเงิน")
                    : Json.Status(new { isPaid = (bool?)pay["paid"] == true, transactionId = (string)pay["transactionId"], totalAmount = Num(pay, "totalAmount") + Num(pay, "totalTransfer") });
            });
            r.Add("POST " + S + "/EOD/GenarateQRPaymentForCloseShop", c =>
            {
                var rq = (JObject)c.Json;
                var qrValue = store.Next("QR" + c.Get("branchId"));
                rq["qrValue"] = qrValue;
                rq["transactionId"] = qrValue;
                rq["paid"] = true;   // the stand-in has no bank: a QR counts as paid once made
                store.Save("eodPayment", c.Get("branchId") + "|" + c.Get("reportDate"), rq);
                return Json.Status(new { qrValue, qrCode = qrValue, totalAmount = Num(rq, "totalTransfer") });
            });
            r.Add("POST " + S + "/EOD/CheckPaymentByReceipt", c =>
            {
                var pay = store.Find("eodPayment", c.Get("branchId") + "|" + c.Get("reportDate"));
                return pay != null && (string)pay["qrValue"] == c.Get("qrValue") ? Json.Status(new { isPaid = true, totalAmount = Num(pay, "totalTransfer") })
                    : Json.Status(new { isPaid = false }, "404", "ยังไม่ได้รับชำระเงิน");
            });

            // EOD.GetOnlineDevice: ResGetOnlineDevicesModel (inferred): the computers that reported PosInfo for the branch.
            r.Add("GET " + S + "/EOD/GetOnlineDevices/{branchId}", c => Json.Status(new
            {
                devices = store.All("posInfo").Where(p => (string)p["branchId"] == c.Get("branchId")).Select(p => new { computerName = (string)p["computerName"], ipAddress = (string)p["ipAddress"], isOnline = true }),
            }));

            // EOD.UpdatePackageToWebStock: ReqUpdatePackageToWebStockModel{branchId,reportDate} -> ResUpdatePackageToWebStockModel (no reads): kept.
            r.Add("POST " + S + "/EOD/UpdatePackageToWebStock", c => Json.Status(new { packages = BoxRevenue(store, c.Get("reportDate"), c.Get("reportDate")).Count() }));

            // Legacy [WebAPI] /pos/* (Common.cs): JSON read as a DataSet; success = table "info" row 0 status_code "000"
            // (check_bsd_payment "200"; UpdateWithHoldingTax/UpdateSaleOther: first table "200").
            const string P = "/webapi/pos";
            Func<string, string, object> info = (code, desc) => new { info = new { status_code = code, status_desc = desc } };
            Func<Call, string> closeKey = c =>
            {
                var j = c.Json as JObject ?? new JObject();
                var head = j.Descendants().OfType<JProperty>().FirstOrDefault(p => p.Name.Equals("branch_id", StringComparison.OrdinalIgnoreCase) || p.Name.Equals("branchId", StringComparison.OrdinalIgnoreCase));
                var date = j.Descendants().OfType<JProperty>().FirstOrDefault(p => p.Name.IndexOf("date", StringComparison.OrdinalIgnoreCase) >= 0 && p.Value.Type != JTokenType.Object);
                return ((string)head?.Value ?? seed.BranchId) + "|" + Day((string)date?.Value ?? DateTime.Today.ToString("yyyyMMdd")).ToString("yyyyMMdd");
            };
            foreach (var op in new[] { "CloseShop", "daily_revenue_request", "CloseshopWithoutDailyRevenue" })
                r.Add("POST " + P + "/" + op, c => { store.Save("closeShop", closeKey(c), (JObject)c.Json); return info("000", "Success"); });
            r.Add("POST " + P + "/get_closeshop_status", c => store.Find("closeShop", closeKey(c)) != null ? info("000", "Closed") : info("001", "Not closed"));
            r.Add("POST " + P + "/check_bsd_payment", c =>
            {
                var bsd = c.Json["tb_BSD"]?.FirstOrDefault();
                var cash = Paid(Receipts(store, (string)bsd?["close_date"], (string)bsd?["close_date"]).ToList(), "CASH");
                return (decimal?)bsd?["bsd_amount"] >= (decimal)cash ? info("200", "Success") : info("400", "ยอดนำฝากไม่ครบ " + cash);
            });
            foreach (var op in new[] { "UpdateWithHoldingTax", "UpdateSaleOther" })
                r.Add("POST " + P + "/" + op, c => { store.Save(op, c.Get("BranchId") + "|" + c.Get("ReportDate"), (JObject)c.Json); return info("200", "Success"); });
        }

        // ---- helpers shared by the report areas ----

        public static DateTime Day(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return DateTime.Today;
            foreach (var f in new[] { "yyyyMMdd", "yyyy-MM-dd", "dd/MM/yyyy", "yyyyMM", "yyyy-MM" })
                if (DateTime.TryParseExact(value.Trim(), f, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) return d;
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var any) ? any : DateTime.Today;
        }

        public static bool InRange(DateTime when, string from, string to) => when.Date >= Day(from).Date && when.Date <= Day(to ?? from).Date;

        public static double Num(JToken o, string name)
        {
            var t = (o as JObject)?[name];
            return t == null || t.Type == JTokenType.Null || t.Type == JTokenType.String && !double.TryParse((string)t, out _) ? 0 : (double)t;
        }

        public static IEnumerable<JObject> Receipts(Store store, string from, string to) =>
            store.All("receipt").Where(x => InRange((DateTime)x["receiptDate"], from, to)).OrderBy(x => (DateTime)x["receiptDate"]);

        public static IEnumerable<JObject> Shipments(Store store, string from, string to) =>
            store.All("shipment").Where(s => InRange(Date(s), from, to));

        public static DateTime Date(JObject shipment) => (DateTime?)shipment["create"]?["createdDate"] ?? (DateTime?)shipment["createdDate"] ?? DateTime.Today;

        public static string Con(JObject shipment) => (string)shipment["shipment"]?["consignmentNo"] ?? (string)shipment["create"]?["consignmentNo"];

        /// <summary>The consignments of a receipt.</summary>
        public static IEnumerable<string> Cons(JObject receipt) => receipt["consignmentDetails"] is JArray list
            ? list.Select(x => (string)x["consignmentNo"]).Distinct()
            : ((string)receipt["consignmentNo"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim());

        /// <summary>The amount received of a payment type (receivedType CASH, CREDIT, QR ...).</summary>
        public static double Paid(IEnumerable<JObject> receipts, string type) =>
            receipts.Where(x => string.Equals((string)x["receivedType"], type, StringComparison.OrdinalIgnoreCase) && (bool?)x["canceled"] != true).Sum(x => Num(x, "totalAmount"));

        private static JObject Report(string listName, object rows) =>
            Json.Status(new { informaionDetail = new JObject { [listName] = JToken.FromObject(rows) } });

        /// <summary>The packaging VAS (BOX*) of the receipts' shipments (shipmentVas), as BoxRevenueReport rows, amounts from the records.</summary>
        private static List<JObject> BoxRevenue(Store store, string from, string to) =>
            Receipts(store, from, to).SelectMany(x => Cons(x).SelectMany(con =>
                (store.Find("shipment", con)?["shipmentVas"] as JArray ?? new JArray()).Where(v => ((string)v["vasId"] ?? "").StartsWith("BOX"))
                .Select(v => new JObject
                {
                    ["branchId"] = x["branchId"], ["taxinvoiceNo"] = (string)x["taxinvoiceNo"] ?? (string)x["receiptNo"], ["taxinvoiceDate"] = ((DateTime)x["receiptDate"]).ToString("yyyy-MM-dd"),
                    ["receivedType"] = x["receivedType"], ["productId"] = v["vasId"], ["description"] = v["vasDesc"] ?? v["vasDescription"], ["qty"] = (int)Math.Max(1, Num(v, "qty")),
                    ["totalAmount"] = Num(v, "vasSurcharge") + Num(v, "amount"), ["consignmentNo"] = con, ["canceled"] = (bool?)x["canceled"] == true ? "Y" : "N",
                }))).ToList();

        private static object EodDaily(Store store, string reportDate)
        {
            var day = Receipts(store, reportDate, reportDate).ToList();
            var profile = store.Seed.Profile;
            return new
            {
                cashReports = day.SelectMany(x => Cons(x).Select(con => (x, s: store.Find("shipment", con))).Where(p => p.s != null)).Select(p => new
                {
                    consignmentNo = Con(p.s), branchId = (string)p.x["branchId"], branchName = (string)profile["branchName"],
                    senderName = (string)p.s["create"]?["sender"]?["senderName"], senderTelephone = (string)p.s["create"]?["sender"]?["mobileNo"],
                    recipientName = (string)p.s["create"]?["recipient"]?["recipientName"], recipientAddress1 = (string)p.s["create"]?["recipient"]?["recipientAddress1"],
                    recipientAddress2 = (string)p.s["create"]?["recipient"]?["recipientAddress2"], recipientZipcode = (string)p.s["create"]?["recipient"]?["recipientPostalCode"],
                    recipientTelephone = (string)p.s["create"]?["recipient"]?["mobileNo"], serviceCode = (string)p.s["shipment"]?["serviceCode"],
                    parcelSize = (string)p.s["packageDetail"]?.FirstOrDefault()?["packageType"], weight = Num(p.s["shipment"], "weight"),
                    surcharge = Num(p.s["shipment"], "surcharge"), vasSurcharge = Num(p.s["shipment"], "vasSurcharge"), totalDiscount = Num(p.s["shipment"], "PromotionDiscountAmount"),
                    totalVat = Num(p.s["shipment"], "totalVat"), receiptNo = (string)p.x["receiptNo"], receiptDate = (DateTime)p.x["receiptDate"], taxinvoiceNo = (string)p.x["taxinvoiceNo"],
                    qty = (int)Num(p.s["shipment"], "qty"), declareValue = Num(p.s["shipment"], "declareValue"), codAmount = Num(p.s["shipment"], "codAmount"),
                    codAccountId = (string)p.s["shipment"]?["codAccountId"], codCharge = Num(p.s["shipment"], "codSurcharge"), shipmentType = (string)p.s["shipment"]?["shipmentType"],
                    receivedType = (string)p.x["receivedType"],
                }),
                invoiceReports = day.Where(x => x["taxinvoiceNo"]?.Type == JTokenType.String).Select(x => new
                {
                    branchId = (string)x["branchId"], taxinvoiceDate = ((DateTime)x["receiptDate"]).ToString("yyyy-MM-dd"), taxinvoiceNo = (string)x["taxinvoiceNo"],
                    customerName1 = (string)x["custName"], customerTaxId = (string)x["custTaxId"], headOffice = (bool?)x["custIsHq"] == true ? "Y" : "N", branchName = (string)x["custBranchName"],
                    totalAmount = Num(x, "totalAmount") - Num(x, "totalVat"), totalVat = Num(x, "totalVat"), grandTotal = Num(x, "totalAmount"),
                }),
                boxRevenueReports = BoxRevenue(store, reportDate, reportDate),
                totalVolumn = Shipments(store, reportDate, reportDate).GroupBy(s => (string)s["create"]?["sender"]?["mobileNo"] ?? "").Select(g => new
                {
                    bookingDate = Day(reportDate).ToString("yyyy-MM-dd"), branchId = store.Seed.BranchId, senderName = (string)g.First()["create"]?["sender"]?["senderName"], senderMobile = g.Key,
                    boxes = g.Sum(s => (int)Num(s["shipment"], "qty")), surcharge = g.Sum(s => Num(s["shipment"], "surcharge")),
                }),
                dropReceiptReports = new JArray(), lineInvoiceReportDaily = new JArray(), lineInvoiceReports = new JArray(), lineTopupReports = new JArray(),
                mPayTopupReports = new JArray(), jalratroWalletTopupReports = new JArray(), jalratroWalletInvoiceReports = new JArray(),
                jalratroWalletPaymentReports = new JArray(), consignmentDetailReports = new JArray(), rabbitCashPaymentReports = new JArray(),
            };
        }
    }
}
