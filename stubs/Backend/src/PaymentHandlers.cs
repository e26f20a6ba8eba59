// A stand-in for the company's back end, for running and testing WinPos here:
// payments and sales besides parcels: wallet top-ups, COD changes, withholding tax, AIS/MPay top-ups and bills,
// EDC terminal transactions and the shop's stock orders (Stock/*, WebStockUrl).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using static Backend.ReportHandlers;

namespace Backend
{
    public static class PaymentHandlers
    {
        public static void Register(Router r, Store store)
        {
            var seed = store.Seed;
            const string S = Routes.Serverless;

            // ---- wallet top-up (Function.Payment) ----
            // JalratroWalletTopup: ReqJalratroWalletTopupModel -> ResJalratroWalletTopupModel{status, transactionId, receiptNo}; kept under transactionId.
            r.Add("POST " + S + "/Payment/KerrywalletTopup", c =>
            {
                var rq = (JObject)c.Json;
                if (Num(rq, "amount") <= 0) return Json.Status(null, "400", "จำนวนเงินไม่ถูกต้อง");
                var transactionId = string.IsNullOrEmpty(c.Get("transactionId")) ? store.Next("KW") : c.Get("transactionId");
                rq["transactionId"] = transactionId;
                rq["receiptNo"] = store.Next("W" + seed.BranchId);
                rq["createdDate"] = DateTime.Now;
                store.Save("walletTopup", transactionId, rq);
                return Json.Status(new { transactionId, receiptNo = (string)rq["receiptNo"] });
            });
            // JalratroWalletTopupVerify: -> ResJalratroWalletTopupVerifyModel{status, result{transactionId,orderId,amount,ref1,ref2,ref3}} of a saved top-up.
            r.Add("POST " + S + "/Payment/KerrywalletTopupVerify", c =>
            {
                var t = store.Find("walletTopup", c.Get("transactionId")) ?? store.All("walletTopup").FirstOrDefault(x => (string)x["orderId"] == c.Get("orderId"));
                if (t == null) return Json.Status(null, "404", "ไม่พบรายการเติมเงิน");
                return Json.Status(new { result = new { transactionId = (string)t["transactionId"], orderId = (string)t["orderId"], amount = Num(t, "amount"), ref1 = (string)t["ref1"], ref2 = (string)t["ref2"], ref3 = (string)t["ref3"] } });
            });
            // PrintJalratroWalletTopup(transactionId): ResPrintJalratroWalletTopupModel{status, noneShipmentDetail{...}}.
            r.Add("GET " + S + "/Print/PrintJalratroWalletTopup/{branchId}", c =>
            {
                var t = store.Find("walletTopup", c.Get("transactionId"));
                if (t == null) return Json.Status(null, "404", "ไม่พบรายการเติมเงิน");
                return Json.Status(new
                {
                    noneShipmentDetail = new
                    {
                        recordId = 1, receiptNo = (string)t["receiptNo"], createdDate = (DateTime)t["createdDate"], branchId = (string)t["branchId"], userId = (string)t["userId"],
                        walletNo = (string)t["ref1"], transactionId = (string)t["transactionId"], transactionType = (string)t["transactionType"] ?? "TOPUP",
                        topupAmount = Num(t, "amount"), receiptType = "WALLET", receiptStaff = (string)t["userId"],
                    },
                });
            });
            // GetJalratroWalletTopupDetail(reportDate, keyword): ResGetJalratroWalletTopupModel{transactionDetail[...]}.
            r.Add("GET " + S + "/Shipment/GetJalratroWalletTopupDetail/{branchId}", c => Json.Status(new
            {
                transactionDetail = store.All("walletTopup").Where(t => InRange((DateTime)t["createdDate"], c.Get("reportDate"), c.Get("reportDate")))
                    .Where(t => string.IsNullOrEmpty(c.Get("keyword")) || t.ToString().Contains(c.Get("keyword"))).Select(t => new
                    {
                        transactionDate = (DateTime)t["createdDate"], transactionNo = (string)t["transactionId"], orderNo = (string)t["orderId"], topupAmount = Num(t, "amount"),
                        refNo = (string)t["ref1"], userId = (string)t["userId"], transactionStatus = "SUCCESS", cancel = "N", print = "Y", receiptNo = (string)t["receiptNo"],
                    }),
            }));

            // ---- COD changes (Function.COD); ResSaveCodChangeAccount / ResCodChangePaymentModel are not in the code: status envelope. ----
            r.Add("POST " + S + "/Sale/CodChangeAccount", c =>
            {
                var s = store.Find("shipment", c.Get("consignmentNo"));
                if (s?["shipment"] == null) return Json.Status(null, "404", "ไม่พบข้อมูล Consignment");
                s["shipment"]["codAccountId"] = c.Get("codAccountId");
                s["codChanges"] = new JArray(((JArray)s["codChanges"] ?? new JArray()).Append(c.Json));
                return Json.Status(new { consignmentNo = c.Get("consignmentNo"), codAccountId = c.Get("codAccountId") });
            });
            r.Add("POST " + S + "/Sale/CodChangePayment", c =>
            {
                var s = store.Find("shipment", c.Get("consignmentNo"));
                if (s?["shipment"] == null) return Json.Status(null, "404", "ไม่พบข้อมูล Consignment");
                foreach (var name in new[] { "codAccountId", "codAmount", "codSurcharge" }) if (c.Json[name] != null) s["shipment"][name] = c.Json[name];
                s["codChanges"] = new JArray(((JArray)s["codChanges"] ?? new JArray()).Append(c.Json));
                return Json.Status(new { consignmentNo = c.Get("consignmentNo"), codAmount = Num(c.Json, "codAmount"), codSurcharge = Num(c.Json, "codSurcharge") });
            });

            // ---- withholding tax (Function.WHT) ----
            // SearchTaxDetail {branchId,taxId,taxInvoiceNo}: ResGetTaxDetailModel{status, detail[ResGetTaxDetail]} of the customer's tax-invoiced receipts.
            Func<Call, JObject> taxDetail = c => Json.Status(new
            {
                detail = store.All("receipt").Where(x => x["taxinvoiceNo"]?.Type == JTokenType.String
                        && (string.IsNullOrEmpty(c.Get("taxId")) || (string)x["custTaxId"] == c.Get("taxId"))
                        && (string.IsNullOrEmpty(c.Get("taxInvoiceNo")) || (string)x["taxinvoiceNo"] == c.Get("taxInvoiceNo")))
                    .Select((x, i) =>
                    {
                        var wht = store.All("wht").FirstOrDefault(w => w["details"].Any(d => (string)d["receiptNo"] == (string)x["receiptNo"]));
                        return new
                        {
                            check = false, no = i + 1, receiptDate = ((DateTime)x["receiptDate"]).ToString("yyyy-MM-dd"), custTaxId = (string)x["custTaxId"], custTaxName = (string)x["custName"],
                            taxType = "SERVICE", receiptNo = (string)x["receiptNo"], beforeVatAmount = Num(x, "totalAmount") - Num(x, "totalVat"), withHoldingTax = 3,
                            totalAmount = Num(x, "totalAmount"), totalAmountDisplay = Num(x, "totalAmount"), totalVat = Num(x, "totalVat"),
                            statusWithHoldingTax = wht != null, statusWithHoldingTaxText = wht != null ? "บันทึกแล้ว" : "", withHoldingTaxNo = (string)wht?["withHoldingTaxNo"],
                        };
                    }),
            });
            r.Add("POST " + S + "/WithHoldingTax/SearchTaxDetail", c => taxDetail(c));
            // SearchTaxDetailPOSWeb: the same as BaseResponse<ResGetTaxDetailModel>.
            r.Add("POST " + Routes.PosWeb + "/WithHoldingTax/SearchTaxDetail", c => CutoffHandlers.PosWeb(taxDetail(c)));
            // SaveWithHoldingTax: ReqSaveWithHoldingTaxModel -> ResSaveWithHoldingTaxModel{status, withHoldingTaxNo} (running number); kept.
            r.Add("POST " + S + "/WithHoldingTax/SaveWithHoldingTax", c =>
            {
                var rq = (JObject)c.Json;
                if (!(rq["details"] is JArray d) || d.Count == 0) return Json.Status(null, "400", "ไม่พบรายการใบเสร็จ");
                var no = store.Next("WHT" + seed.BranchId);
                rq["withHoldingTaxNo"] = no;
                rq["createdDate"] = DateTime.Now;
                store.Save("wht", no, rq);
                return Json.Status(new { withHoldingTaxNo = no });
            });
            // PrintWHTReceipt(receiptNo = the WHT number, computerName): ResPrintWHTReceiptModel{status, whtNo, whtDate, createBy, counterNo, detail[{receiptNo,whtAmt,whtRate}]}.
            r.Add("GET " + S + "/Print/PrintWHTReceipt/{branchId}", c =>
            {
                var w = store.Find("wht", c.Get("receiptNo"));
                if (w == null) return Json.Status(null, "404", "ไม่พบใบหัก ณ ที่จ่าย");
                return Json.Status(new
                {
                    whtNo = (string)w["withHoldingTaxNo"], whtDate = (DateTime)w["createdDate"], createBy = (string)w["createdBy"], counterNo = 1,
                    detail = w["details"].Select(d => new { receiptNo = (string)d["receiptNo"], whtAmt = Num(d, "whtAmount"), whtRate = (int)Num(d, "whtRate") }),
                });
            });
            // ReportWithHoldingTax(dateFrom, dateTo): ResReportWithHoldingTaxModel{status, header[...], details[...]}.
            r.Add("GET " + S + "/Report/ReportWithHoldingTax/{branchId}", c =>
            {
                var list = store.All("wht").Where(w => InRange((DateTime)w["createdDate"], c.Get("dateFrom"), c.Get("dateTo"))).ToList();
                return Json.Status(new
                {
                    header = list.Select(w => new
                    {
                        branchType = (string)seed.Profile["branchType"], branchId = (string)w["branchId"], whtNo = (string)w["withHoldingTaxNo"], whtDate = ((DateTime)w["createdDate"]).ToString("yyyy-MM-dd"),
                        custTaxName = (string)w["custTaxName"], custTaxId = (string)w["custTaxId"], revenueName = "ค่าบริการ", whtRate = (string)w["details"].First()["whtRate"],
                        beforeVat = Num(w, "beforeWhtAmount"), whtAmount = Num(w, "whtAmount"),
                    }),
                    details = list.SelectMany(w => w["details"].Select(d => new
                    {
                        whtNo = (string)w["withHoldingTaxNo"], whtDate = ((DateTime)w["createdDate"]).ToString("yyyy-MM-dd"), receiptNo = (string)d["receiptNo"], receiptDate = (string)d["receiptDate"],
                        revenueName = "ค่าบริการ", whtRate = (string)d["whtRate"], beforeVat = Num(d, "totalAmount") - Num(d, "totalVat"), whtAmount = Num(d, "whtAmount"),
                    })),
                });
            });

            // ---- AIS / MPay (Function.MPay). Res* models are not in the code (nobody reads them): status envelope plus the ids and amounts. ----
            // Bills come from data/aisbills.json by mobile number.
            Func<string, JObject> bill = mobile => ((JArray)seed["aisbills"]).OfType<JObject>().FirstOrDefault(b => (string)b["mobileNo"] == mobile);
            Func<Call, string, object> topup = (c, kind) =>
            {
                var rq = (JObject)c.Json;
                if (Num(rq, "amount") <= 0) return Json.Status(null, "400", "จำนวนเงินไม่ถูกต้อง");
                var transactionId = store.Next(kind);
                rq["transactionId"] = transactionId;
                rq["reference"] = transactionId;
                rq["receiptNo"] = store.Next("M" + seed.BranchId);
                rq["createdDate"] = DateTime.Now;
                store.Save("mpay", transactionId, rq);
                return Json.Status(new { transactionId, reference = transactionId, sessionId = transactionId, mobileNo = (string)rq["mobileNo"], amount = Num(rq, "amount") });
            };
            r.Add("POST " + S + "/AIS/MPayTopup", c => topup(c, "MP"));
            r.Add("POST " + S + "/AIS/AirPayTopup", c => topup(c, "AP"));
            r.Add("POST " + S + "/AIS/AirPayTopupConfirm", c =>
            {
                var t = store.Find("mpay", c.Get("reference"));
                if (t == null) return Json.Status(null, "404", "ไม่พบรายการ");
                t["confirmed"] = true;
                return Json.Status(new { transactionId = (string)t["transactionId"], amount = Num(t, "amount"), receiptNo = (string)t["receiptNo"] });
            });
            r.Add("GET " + S + "/Print/PrintMPayTopup/{branchId}", c =>
            {
                var t = store.Find("mpay", c.Get("transactionId"));
                return t == null ? Json.Status(null, "404", "ไม่พบรายการ")
                    : Json.Status(new { transactionId = (string)t["transactionId"], mobileNo = (string)t["mobileNo"], amount = Num(t, "amount"), createdDate = (DateTime)t["createdDate"], receiptNo = (string)t["receiptNo"] });
            });
            const string G = "/pgw/mpay/api";
            r.Add("POST " + G + "/BillService/gsm/request", c =>
            {
                var b = bill(c.Get("mobileNo"));
                if (b == null) return Json.Status(null, "404", "ไม่พบข้อมูลค้างชำระ");
                var reference = store.Next("AB");
                store.Save("aisBill", reference, new JObject { ["mobileNo"] = b["mobileNo"], ["invoices"] = b["invoices"] });
                return Json.Status(new { reference, sessionId = reference, mobileNo = (string)b["mobileNo"], customerName = (string)b["customerName"], invoices = b["invoices"], totalAmount = b["invoices"].Sum(i => Num(i, "amount")) });
            });
            r.Add("POST " + G + "/BillService/gsm/confirm1", c =>
            {
                var b = store.Find("aisBill", c.Get("reference"));
                var inv = b?["invoices"].FirstOrDefault(i => (string)i["invoiceIndex"] == c.Get("invoiceIndex"));
                return inv == null ? Json.Status(null, "404", "ไม่พบใบแจ้งหนี้") : Json.Status(new { reference = c.Get("reference"), piIndex = (string)inv["invoiceIndex"], amount = Num(inv, "amount") });
            });
            r.Add("POST " + G + "/Airnet/Request", c =>
            {
                var b = bill(c.Get("mobileNo"));
                if (b == null || (string)b["airnetReference"] != c.Get("airnetReference")) return Json.Status(null, "404", "ไม่พบข้อมูลค้างชำระ");
                var reference = store.Next("AF");
                store.Save("aisBill", reference, new JObject { ["mobileNo"] = b["mobileNo"], ["invoices"] = b["invoices"] });
                return Json.Status(new { reference, sessionId = reference, customerName = (string)b["customerName"], invoices = b["invoices"], totalAmount = b["invoices"].Sum(i => Num(i, "amount")) });
            });
            Func<Call, object> confirmBill = c =>
            {
                var b = store.Find("aisBill", c.Get("reference"));
                var due = b?["invoices"].Sum(i => Num(i, "amount"));
                if (b == null) return Json.Status(null, "404", "ไม่พบรายการ");
                if (Math.Abs((due ?? 0) - Num(c.Json, "totalAmount")) > 0.001) return Json.Status(null, "400", "ยอดชำระไม่ตรงกับยอดค้างชำระ " + due);
                b["paid"] = true;
                b["receiptNo"] = store.Next("M" + seed.BranchId);
                return Json.Status(new { reference = c.Get("reference"), totalAmount = due, receiptNo = (string)b["receiptNo"] });
            };
            r.Add("POST " + S + "/AIS/AisBillConfirm", confirmBill);
            r.Add("POST " + S + "/AIS/AisFibreConfirm", confirmBill);

            // ---- EDC terminal (Function.EDCRabbit, Shipment.CheckEDCPaymentStatus) ----
            // SaveEDCRabbitTransaction: SaveEDCRabbitTransactionRq -> SaveEDCRabbitTransactionRs{statusCode,statusDesc} (flat); kept per request id.
            r.Add("POST " + S + "/Shipment/SaveEDCTran", c =>
            {
                store.Save("edcTran", c.Get("branchId") + "|" + c.Get("requestId"), (JObject)c.Json);
                return Json.Flat();
            });
            // then PUT UpdateEDCRabbitRq -> UpdateEDCRabbitRs{statusCode,statusDesc}: marks the saved request processed.
            r.Add("PUT " + S + "/Shipment/UpdateEDCRabbitReq", c =>
            {
                var t = store.Find("edcTran", c.Get("branchId") + "|" + c.Get("requestId"));
                if (t == null) return Json.Flat("404", "ไม่พบรายการ EDC");
                t["processed"] = true;
                t["transactionId"] = c.Get("transactionId");
                t["processedDate"] = c.Json["processedDate"];
                return Json.Flat();
            });
            // CheckEDCPaymentStatus: ReqCheckEDCPaymentStatusModel -> ResCheckEDCPaymentStatusModel (not in the code): status + the saved transaction.
            r.Add("POST " + S + "/Shipment/CheckEDCPaymentStatus", c =>
            {
                var t = store.Find("edcTran", c.Get("branchId") + "|" + c.Get("requestId"));
                if (t == null) return Json.Status(new { processed = false }, "404", "ยังไม่ได้รับชำระเงิน");
                return Json.Status(new { processed = (bool?)t["processed"] == true, requestId = (int)Num(t, "requestId"), transactionId = (string)t["transactionId"], amount = Num(t, "amount"), statusId = (string)t["statusId"], cardNumber = (string)t["cardNumber"] });
            });
            // EDCTransactionPaymentGateway: {transactionId,confirmCode} -> ResCheckEDCTransactionPaymentGatewayModel{status_code,status_desc,detail{...}} (detail class inferred).
            r.Add("POST /pgw/edcpay/edc_payment/payment_stauts", c =>
            {
                var t = store.All("edcTran").FirstOrDefault(x => (string)x["transactionId"] == c.Get("transactionId"));
                if (t == null) return new { status_code = "404", status_desc = "transaction not found" };
                return new { status_code = "200", status_desc = "Success", detail = new { transactionId = (string)t["transactionId"], amount = Num(t, "amount"), statusId = (string)t["statusId"], cardType = (string)t["cardType"], cardNumber = (string)t["cardNumber"], approvalCode = (string)t["approvalCode"], terminalId = (string)t["terminalId"] } };
            });

            // ---- stock orders (Function.StockOrder); products from data/products.json ----
            r.Add("GET " + S + "/Stock/GetProductByShopCode/{branchId}", c => Json.Status(new
            {
                order = new { minOrderAmount = 100 }, result = seed["products"], mapping_free_item = new JArray(),
            }));
            // SaveOrder: ReqSaveOrderModel -> ResSaveOrderModel (not in the code): status + result[{orderNo,orderCode,qrRef1,qrRef2,qrCode,paymentAmount}].
            // The amount is recomputed from the product prices; the order number is a running number.
            r.Add("POST " + S + "/Stock/SaveOrder", c =>
            {
                var rq = (JObject)c.Json;
                var products = (JArray)seed["products"];
                var lines = rq["productDetail"] as JArray ?? new JArray();
                var missing = lines.FirstOrDefault(l => products.All(p => (string)p["productId"] != (string)l["productId"]));
                if (lines.Count == 0 || missing != null) return Json.Status(null, "400", "ไม่พบสินค้า " + missing?["productId"]);
                foreach (var l in lines)
                {
                    var product = products.First(p => (string)p["productId"] == (string)l["productId"]);
                    l["productAmount"] = product["productPrice"];
                    l["productName"] = product["productName"];
                }
                var orderNo = store.Next("SO" + seed.BranchId);
                rq["orderNo"] = orderNo;
                rq["totalAmount"] = lines.Sum(l => Num(l, "productAmount") * Num(l, "productQty"));
                rq["createdDate"] = DateTime.Now;
                rq["orderStatusId"] = 1;
                rq["orderStatus"] = "รอชำระเงิน";
                store.Save("stockOrder", orderNo, rq);
                return Json.Status(new { orderNo, result = new[] { new { orderNo, orderCode = orderNo, qrRef1 = orderNo, qrRef2 = seed.BranchId, qrCode = Qr(orderNo, Num(rq, "totalAmount")), paymentAmount = Num(rq, "totalAmount") } } });
            });
            r.Add("GET " + S + "/Stock/GetOrderList/{branchId}", c => Json.Status(new
            {
                result = store.All("stockOrder").Where(o => string.IsNullOrEmpty(c.Get("orderMonth")) || ((DateTime)o["createdDate"]).ToString("yyyyMM") == Day(c.Get("orderMonth")).ToString("yyyyMM")).Select(o => new
                {
                    orderCode = (string)o["orderNo"], orderDate = (DateTime)o["createdDate"], orderDateConvert = ((DateTime)o["createdDate"]).ToString("dd/MM/yyyy"),
                    totalAmount = Num(o, "totalAmount"), paymentAmount = (bool?)o["paid"] == true ? Num(o, "totalAmount") : 0,
                    orderStatusId = (int)Num(o, "orderStatusId"), orderStatus = (string)o["orderStatus"], orderType = (string)o["orderType"], remark = (string)o["remark"],
                }),
            }));
            // GetOrderDetail(orderCode): ResGetOrderDetailModel (not in the code): status + the order head and result[product lines].
            r.Add("GET " + S + "/Stock/GetOrderDetail/{branchId}", c =>
            {
                var o = store.Find("stockOrder", c.Get("orderCode"));
                return o == null ? Json.Status(null, "404", "ไม่พบคำสั่งซื้อ") : Json.Status(new
                {
                    orderCode = (string)o["orderNo"], orderDate = (DateTime)o["createdDate"], totalAmount = Num(o, "totalAmount"), orderStatusId = (int)Num(o, "orderStatusId"), orderStatus = (string)o["orderStatus"],
                    result = o["productDetail"],
                });
            });
            // GenarateQRPayment(orderNo): ResGenarateQRPaymentDetailModel (not in the code): status + {orderNo,qrCode,qrRef1,qrRef2,amount}.
            r.Add("GET " + S + "/Stock/GenarateQRPayment/{branchId}", c =>
            {
                var o = store.Find("stockOrder", c.Get("orderNo"));
                if (o == null) return Json.Status(null, "404", "ไม่พบคำสั่งซื้อ");
                o["qrCode"] = Qr((string)o["orderNo"], Num(o, "totalAmount"));
                return Json.Status(new { orderNo = (string)o["orderNo"], qrCode = (string)o["qrCode"], qrRef1 = (string)o["orderNo"], qrRef2 = seed.BranchId, amount = Num(o, "totalAmount") });
            });
            // CheckPaymentByReceipt {branchId,qrvalue,orderNo}: the stand-in has no bank, so a QR it made for the order counts as paid.
            r.Add("POST " + S + "/Stock/CheckPaymentByReceipt", c =>
            {
                var o = store.Find("stockOrder", c.Get("orderNo"));
                if (o == null || o["qrCode"] == null || (string)o["qrCode"] != c.Get("qrvalue")) return Json.Status(new { isPaid = false }, "404", "ยังไม่ได้รับชำระเงิน");
                o["paid"] = true;
                o["orderStatusId"] = 2;
                o["orderStatus"] = "ชำระเงินแล้ว";
                return Json.Status(new { isPaid = true, orderNo = (string)o["orderNo"], amount = Num(o, "totalAmount") });
            });
            // CheckPayment(orderNo): Status (flat), "200" once paid.
            r.Add("GET " + S + "/Stock/CheckPayment/{branchId}", c =>
                (bool?)store.Find("stockOrder", c.Get("orderNo"))?["paid"] == true ? Json.Flat() : Json.Flat("400", "ยังไม่ได้รับชำระเงิน"));
            // UpdatedStatus (PUT ReqUpdatedStatusModel): the shop confirms receipt of the goods. UpdatedStatusToCancel: cancels an unpaid order.
            r.Add("PUT " + S + "/Stock/UpdatedStatus", c =>
            {
                var o = store.Find("stockOrder", c.Get("orderNo"));
                if (o == null) return Json.Status(null, "404", "ไม่พบคำสั่งซื้อ");
                o["orderStatusId"] = 3;
                o["orderStatus"] = "ได้รับสินค้าแล้ว";
                o["updatedBy"] = c.Get("userId");
                return Json.Status(new { orderNo = (string)o["orderNo"], orderStatusId = 3 });
            });
            r.Add("PUT " + S + "/Stock/UpdatedStatusToCancel", c =>
            {
                var o = store.Find("stockOrder", c.Get("orderNo") ?? c.Get("orderCode"));
                if (o == null) return Json.Status(null, "404", "ไม่พบคำสั่งซื้อ");
                if ((bool?)o["paid"] == true) return Json.Status(null, "400", "คำสั่งซื้อชำระเงินแล้ว ยกเลิกไม่ได้");
                o["orderStatusId"] = 9;
                o["orderStatus"] = "ยกเลิก";
                return Json.Status(new { orderNo = (string)o["orderNo"], orderStatusId = 9 });
            });
            // GetBillingAddressStock (WebStockApiHelper to WebStockUrl, "SP152"): ResGetBillingAddressStockModel{status, result[...]} of the branch profile.
            r.Add("POST /webstock/{sp?}", c =>
            {
                var p = seed.Profile;
                if (!string.IsNullOrEmpty(c.Get("shopCode")) && c.Get("shopCode") != seed.BranchId) return Json.Status(new { result = new JArray() }, "404", "shop not found");
                return Json.Status(new
                {
                    result = new[] { new { shopCode = seed.BranchId, taxBranch = (string)p["taxinvoiceBranchName"], taxCompany = (string)p["taxinvoiceCompanyName"], taxAddress1 = (string)p["taxinvoiceAddress1"],
                        taxAddress2 = (string)p["taxinvoiceAddress2"], taxPostalCode = (string)p["taxinvoicePostalCode"], taxId = (string)p["taxId"], taxEmail = (string)p["email"] } },
                });
            });
        }

        /// <summary>A QR payload naming the reference and amount (not a real PromptPay code).</summary>
        public static string Qr(string reference, double amount) => "QR|" + reference + "|" + amount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
    }
}
