// A stand-in for the company's back end, for running and testing WinPos here:
// printing a saved receipt (Print/PrintReceipt), drop receipts (/posweb/drop-receipt) and courier sales (CourierSale/SaveCourierSale).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using static Backend.ReportHandlers;

namespace Backend
{
    public static class ReceiptHandlers
    {
        public static void Register(Router r, Store store)
        {
            var seed = store.Seed;
            var p = seed.Profile;

            // Printer.PrintReceipt (frmMDE.Receive, after SaveReceipt[V2]): receiptNo, userId, computerName -> PrintReceipt{profile, receiptHead, receiptDetail[...],
            // TaxInvoice, taxInvoiceDetail[...], loyaltyDetail} from the saved receipt, its shipments and the seed profile. TaxInvoice and
            // taxInvoiceDetail only for a full tax invoice, loyaltyDetail only for a loyalty sale. printedTimes is "0" the first time, then 1, 2 ...
            r.Add("GET " + Routes.Serverless + "/Print/PrintReceipt/{branchId}", c =>
            {
                var x = store.Find("receipt", c.Get("receiptNo"));
                if (x == null) return Json.Status(null, "404", "ไม่พบใบเสร็จ " + c.Get("receiptNo"));
                var printed = (int?)x["printCount"] ?? 0;
                x["printCount"] = printed + 1;
                Func<string, string> cust = n => (string)x[n] ?? (string)x["fullTaxDetails"]?[n];
                var computer = (string)x["computerName"] ?? c.Get("computerName");
                var counterNo = (int?)((JArray)seed.Branch["devices"]).FirstOrDefault(d => string.Equals((string)d["computerName"], computer, StringComparison.OrdinalIgnoreCase))?["counterNo"] ?? 1;
                var fullTax = (bool?)x["fullTax"] == true && !string.IsNullOrEmpty((string)x["taxinvoiceNo"]);
                var canceled = (bool?)x["canceled"] == true;
                var rows = Cons(x).Select(con => (con, s: store.Find("shipment", con), lines: Lines(x, store.Find("shipment", con)))).ToList();
                var head = new JObject
                {
                    ["companyName"] = p["companyName"], ["branchName"] = p["receiptBranchName"], ["address1"] = p["taxinvoiceAddress1"], ["address2"] = p["taxinvoiceAddress2"],
                    ["postalCode"] = p["postalCode"], ["telephone"] = p["telephone"], ["taxId"] = p["taxId"], ["printedTimes"] = printed.ToString(), ["receiptDate"] = x["receiptDate"],
                    ["userId"] = x["userId"], ["userName"] = x["userName"], ["totalAmount"] = Num(x, "totalAmount"), ["totalReceived"] = Num(x, "totalReceived"),
                    ["totalDiscount"] = Num(x, "totalDiscount"), ["totalVat"] = Num(x, "totalVat"), ["receiptStaff"] = x["userId"], ["receivedType"] = x["receivedType"],
                    ["custName"] = cust("custName"), ["custTelephone"] = x["custTelephone"], ["custAddress"] = cust("custAddress"), ["custDistrict"] = cust("custDistrict"),
                    ["custAmphur"] = cust("custAmphur"), ["custProvince"] = cust("custProvince"), ["custPostalCode"] = cust("custPostalCode"), ["custTaxId"] = cust("custTaxId"),
                    ["custBranchName"] = cust("custBranchName"), ["counterNo"] = counterNo, ["isFullReceipt"] = fullTax, ["canceled"] = canceled,
                    ["canceledBy"] = x["canceledBy"], ["canceledRemark"] = x["canceledRemark"], ["canceledDate"] = (string)x["canceledDate"],
                    ["cutOff"] = rows.Any(y => y.s?["batchNo"] != null),
                };
                var detail = rows.Select(y => new
                {
                    isPkgStd = (bool?)y.s["shipment"]?["pkgStd"] ?? (bool?)y.s["create"]?["packageStandard"] ?? true, consignmentNo = y.con,
                    recipientName = (string)y.s["create"]?["recipient"]?["recipientName"], qty = (int)Num(y.s["shipment"], "qty"), remark = (string)y.s["shipment"]?["Remark"],
                    codAmount = Num(y.s["shipment"], "codAmount") > 0 ? Num(y.s["shipment"], "codAmount").ToString("0.00") : null, codAccount = (string)y.s["shipment"]?["codAccountId"],
                    codSurcharge = Num(y.s["shipment"], "codSurcharge"), deliveryRoute = (string)y.s["shipment"]?["routeCode"], estDelDate = (string)y.s["shipment"]?["estDelDate"],
                    receiptCanceled = canceled, shipmentType = (string)y.s["shipment"]?["shipmentType"],
                    detail = y.lines.Select((l, i) => new { receiptNo = (string)x["receiptNo"], itemNo = i + 1, desc = l.Desc, amount = l.Amount + l.Vat, productId = l.ProductId, vatAmount = l.Vat, qty = l.Qty, discount = l.Discount }),
                }).ToList();
                var tax = !fullTax ? null : new JObject
                {
                    ["taxInvoiceNo"] = x["taxinvoiceNo"], ["receiptStaff"] = x["userId"], ["userId"] = x["userId"], ["userName"] = x["userName"], ["totalAmount"] = Num(x, "totalAmount"),
                    ["totalVat"] = Num(x, "totalVat"), ["totalReceived"] = Num(x, "totalReceived"), ["totalDiscount"] = Num(x, "totalDiscount"), ["receivedType"] = x["receivedType"],
                    ["companyName"] = p["taxinvoiceCompanyName"], ["branchName"] = p["taxinvoiceBranchName"], ["address1"] = p["taxinvoiceAddress1"], ["address2"] = p["taxinvoiceAddress2"],
                    ["postalCode"] = p["taxinvoicePostalCode"], ["taxId"] = p["taxinvoiceId"], ["taxInvoiceDate"] = x["receiptDate"], ["telephone"] = p["taxinvoiceTelephone"],
                    ["custBranchName"] = cust("custBranchName"), ["custAddress"] = cust("custAddress"), ["custDistrict"] = cust("custDistrict"), ["custAmphur"] = cust("custAmphur"),
                    ["custProvince"] = cust("custProvince"), ["custPostalCode"] = cust("custPostalCode"), ["custTaxId"] = cust("custTaxId"), ["custName"] = cust("custName"),
                    ["custTelephone"] = x["custTelephone"], ["counterNo"] = counterNo, ["printedTimes"] = printed.ToString(), ["isFullReceipt"] = true, ["canceled"] = canceled,
                    ["canceledBy"] = x["canceledBy"], ["canceledRemark"] = x["canceledRemark"], ["canceledDate"] = (string)x["canceledDate"],
                };
                var taxDetail = !fullTax ? null : rows.SelectMany(y => y.lines.Select((l, i) => new
                {
                    consignmentNo = y.con, productId = l.ProductId, itemNo = (i + 1).ToString(), desc = l.Desc, amount = l.Amount, vatAmount = l.Vat,
                    declareValue = Num(y.s["shipment"], "declareValue"), sealNo = (string)y.s["shipment"]?["sealNo"], discount = l.Discount.ToString("0.00"),
                })).ToList();
                var loy = x["loyaltyDetails"] as JObject ?? x;
                var loyalty = (bool?)x["isLoyalty"] != true && string.IsNullOrEmpty((string)loy["loyaltyNumber"]) ? null : new
                {
                    loyaltyNumber = (string)loy["loyaltyNumber"], tier = (string)loy["loyaltyTier"], tel = (string)loy["loyaltyTel"], name = (string)loy["loyaltyName"],
                    rewardPoint = Num(loy, "loyaltyRewardPoint"), currentPoint = Num(loy, "loyaltyCurrentPoint"), useKEDollar = Num(loy, "loyaltyUseKEDollar"),
                    currentKEDollar = Num(loy, "loyaltyCurrentKEDollar"), sendtoLoyalty = (bool?)loy["loyaltySend"] ?? (bool?)x["isLoyalty"] ?? false, PaidAmount = Num(loy, "loyaltyPaidAmount"),
                };
                return Json.Status(new
                {
                    profile = new { branchName = (string)p["branchName"], branchId = (string)x["branchId"] ?? seed.BranchId, mobile1 = (string)p["mobile1"], operatingDate = (string)p["operatingDatetime"], note = (string)p["note"] },
                    receiptHead = head, receiptDetail = detail, TaxInvoice = tax, taxInvoiceDetail = taxDetail, loyaltyDetail = loyalty,
                });
            });

            // DropReceiptService.CompleteDropReceipt: SaveDropReceiptRequest{branch_id, drop_receipt_type, total_received, received_type, user_id, username, hostname,
            // consignment_list} -> BaseResponse<SaveDropReceiptResponse>{result{drop_receipt_no, drop_receipt_date, sender_name, sender_mobile_1, ref_no,
            // shop_consignments[{seq, item_no, description, amount}], consignment_info_to_telsavia[ShopConsignmentModel]}}: the saved shipments of the list;
            // the drop receipt is kept under its running number ("D" + branch + yyMMdd + n) and linked to its consignments.
            r.Add("POST " + Routes.PosWeb + "/drop-receipt", c =>
            {
                var rq = (JObject)c.Json;
                var cons = (rq["consignment_list"] as JArray ?? new JArray()).Select(t => (string)t).Where(t => !string.IsNullOrWhiteSpace(t)).ToList();
                if (cons.Count == 0) return CutoffHandlers.PosWeb(null, 400, "consignment_list is required");
                var missing = cons.FirstOrDefault(con => store.Find("shipment", con)?["shipment"] == null);
                if (missing != null) return CutoffHandlers.PosWeb(null, 404, "ไม่พบข้อมูล Consignment " + missing);
                var dropped = cons.FirstOrDefault(con => store.Find("shipment", con)["dropReceiptNo"] != null || store.Find("shipment", con)["canceled"] != null);
                if (dropped != null) return CutoffHandlers.PosWeb(null, 400, "Consignment " + dropped + " ออกใบรับฝากแล้วหรือถูกยกเลิก");
                var ships = cons.Select(con => store.Find("shipment", con)).ToList();
                var no = store.Next("D" + ((string)rq["branch_id"] ?? seed.BranchId));
                var sender = ships[0]["create"]?["sender"];
                rq["drop_receipt_no"] = no;
                rq["drop_receipt_date"] = DateTime.Now;
                store.Save("dropReceipt", no, rq);
                foreach (var s in ships) s["dropReceiptNo"] = no;
                return CutoffHandlers.PosWeb(new
                {
                    drop_receipt_no = no, drop_receipt_date = (DateTime)rq["drop_receipt_date"], sender_name = (string)sender?["senderName"], sender_mobile_1 = (string)sender?["mobileNo"], ref_no = no,
                    shop_consignments = ships.Select((s, i) => new
                    {
                        seq = i + 1, item_no = Con(s), description = (string)s["create"]?["recipient"]?["recipientName"] ?? (string)s["shipment"]["serviceCode"],
                        amount = (Num(s["shipment"], "surcharge") + Num(s["shipment"], "vasSurcharge")).ToString("0.00"),
                    }),
                    consignment_info_to_telsavia = ships.Select(s => new JObject
                    {
                        ["consignment_no"] = Con(s), ["shipment_type"] = s["shipment"]["shipmentType"], ["drop_receipt_no"] = no, ["mde_datetime"] = Date(s).ToString("yyyy-MM-dd HH:mm:ss"),
                        ["sender_name"] = s["create"]?["sender"]?["senderName"], ["recipient_name"] = s["create"]?["recipient"]?["recipientName"],
                        ["recipient_address"] = s["create"]?["recipient"]?["recipientAddress1"], ["recipient_postalcode"] = s["create"]?["recipient"]?["recipientPostalCode"],
                        ["service_code"] = s["shipment"]["serviceCode"], ["route_code"] = s["shipment"]["routeCode"], ["linehual_route"] = s["shipment"]["linehualRoute"],
                        ["surcharge"] = Num(s["shipment"], "surcharge"), ["total_package"] = (int)Num(s["shipment"], "qty"), ["is_pkg_std"] = s["shipment"]["pkgStd"],
                        ["cod_account"] = s["shipment"]["codAccountId"], ["cod_amount"] = Num(s["shipment"], "codAmount"),
                    }),
                });
            });

            // CourierSaleService.SaveCourierSale (WebApiHelperNoWaiting; the reply is not read): {branchId, refNo, refType "receipt" | "drop_receipt", userId}.
            // The sale is kept under refType|refNo when the receipt or drop receipt is known; status envelope.
            r.Add("POST " + Routes.Serverless + "/CourierSale/SaveCourierSale", c =>
            {
                var refType = c.Get("refType") ?? "";
                var known = refType == "drop_receipt" ? store.Find("dropReceipt", c.Get("refNo")) : refType == "receipt" ? store.Find("receipt", c.Get("refNo")) : null;
                if (known == null) return Json.Status(null, "404", "ไม่พบเอกสาร " + refType + " " + c.Get("refNo"));
                var rq = (JObject)c.Json;
                rq["createdDate"] = DateTime.Now;
                store.Save("courierSale", refType + "|" + c.Get("refNo"), rq);
                return Json.Status(new { refNo = c.Get("refNo"), refType });
            });
        }

        /// <summary>The charge lines of a shipment on a receipt: transport (less the receipt's package discounts), then each VAS line.</summary>
        private static List<(string ProductId, string Desc, double Amount, double Vat, int Qty, double Discount)> Lines(JObject receipt, JObject s)
        {
            var sh = s?["shipment"] as JObject ?? new JObject();
            var con = Con(s);
            var packages = (receipt["consignmentDetails"] as JArray)?.FirstOrDefault(d => (string)d["consignmentNo"] == con)?["packageDetails"] as JArray;
            var discount = packages != null ? packages.Sum(d => Num(d, "discountAmount")) : Num(sh, "PromotionDiscountAmount");
            var vas = (s?["shipmentVas"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            var transportVat = Math.Round(Math.Max(0, Num(sh, "totalVat") - vas.Sum(v => Num(v, "vatAmount"))), 2);   // the shipment's VAT less its VAS lines' VAT
            var lines = new List<(string, string, double, double, int, double)> { ("TRANSPORT", "ค่าขนส่ง", Num(sh, "surcharge"), transportVat, (int)Num(sh, "qty"), discount) };
            foreach (var v in vas)
                lines.Add(((string)v["vasId"], (string)v["vasDesc"] ?? (string)v["vasId"], Num(v, "amount"), Num(v, "vatAmount"), Math.Max(1, (int)Num(v, "qty")), 0));
            return lines;
        }
    }
}
