// A stand-in for the company's back end, for running and testing WinPos here:
// shipments, receipts and members on the serverless API (ApiUrl).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static class ShipmentHandlers
    {
        public static void Register(Router r, Store store)
        {
            var seed = store.Seed;
            const string S = Routes.Serverless + "/Shipment";

            // Function.Shipment.CreateShipment (frmMDE.Shipment): CreateShipmentRq -> CreateShipmentRs{status,consignmentNo,isAddService,recipient,bsa}.
            // bsa (service, route, zone, batch type, DC) comes from the recipient's postal code in the seed.
            r.Add("POST " + S + "/CreateShipment", c =>
            {
                var rq = (JObject)c.Json;
                var recipient = (JObject)rq["recipient"] ?? new JObject();
                var postal = seed.PostalCode((string)recipient["recipientPostalCodeId"]) ?? seed.PostalCode((string)recipient["recipientPostalCode"]);
                if (postal == null) return Json.Status(null, "400", "ไม่พบรหัสไปรษณีย์ปลายทาง");
                var consignmentNo = (string)rq["consignmentNo"];
                if (string.IsNullOrWhiteSpace(consignmentNo)) consignmentNo = store.Next((string)seed.Profile["consignmentPrefix"]);
                var existing = store.Find("shipment", consignmentNo);
                rq["consignmentNo"] = consignmentNo;
                rq["createdDate"] = DateTime.Now;
                if (string.IsNullOrEmpty((string)rq["serviceCode"])) rq["serviceCode"] = postal["serviceCode"];
                rq["routeCode"] = postal["routeCode"];
                rq["linehualRoute"] = postal["linehualRoute"];
                var record = existing ?? new JObject();   // a second call (add service) keeps what was saved
                record["create"] = rq;
                store.Save("shipment", consignmentNo, record);
                return Json.Status(new
                {
                    consignmentNo,
                    isAddService = existing != null,
                    recipient = new
                    {
                        RecipientName = (string)recipient["recipientName"],
                        RecipientAddress = ((string)recipient["recipientAddress1"] + " " + (string)recipient["recipientAddress2"]).Trim(),
                        RecipientDistrict = (string)postal["district"],
                        RecipientAmphur = (string)postal["amphur"],
                        RecipientProvince = (string)postal["province"],
                        RecipientPostalCode = (string)postal["postalCode"],
                        RecipientPostalCodeId = (string)postal["postalCodeId"],
                    },
                    bsa = new
                    {
                        ServiceCode = (string)postal["serviceCode"],
                        RouteCode = (string)postal["routeCode"],
                        LinehualRoute = (string)postal["linehualRoute"],
                        ZoneId = (string)postal["pricezone"],
                        EsaSurcharge = (bool)postal["esaSurcharged"] ? "Y" : "N",
                        BatchType = (string)postal["batchType"],
                        DcCode = (string)postal["dcCode"],
                    },
                });
            });

            // Function.Shipment.SaveShipment (frmLicensePlate.SaveToApi, frmLicensePlatePVS.SaveToApi): SaveShipmentRq{branchId,shipment,packageDetail,shipmentVas}
            // -> SaveShipmentRs{status, consignmentNo, senderName, idCard, recipientName, recipientMobile, pkgAmount, totalVat, qty, codAmount, codAccountId, codAccountGroup}.
            r.Add("POST " + S + "/SaveShipment", c =>
            {
                var rq = (JObject)c.Json;
                var shipment = (JObject)rq["shipment"];
                var consignmentNo = (string)shipment?["consignmentNo"];
                if (string.IsNullOrWhiteSpace(consignmentNo)) return Json.Status(null, "400", "consignmentNo is required");
                var record = store.Find("shipment", consignmentNo) ?? new JObject();
                foreach (var pkg in (rq["packageDetail"] as JArray ?? new JArray()).OfType<JObject>()) pkg["createdDate"] = DateTime.Now;
                record["branchId"] = rq["branchId"];
                record["shipment"] = shipment;
                record["packageDetail"] = rq["packageDetail"] ?? new JArray();
                record["shipmentVas"] = rq["shipmentVas"] ?? new JArray();
                store.Save("shipment", consignmentNo, record);
                var create = record["create"] as JObject ?? new JObject();
                return Json.Status(new
                {
                    consignmentNo, senderName = (string)create["sender"]?["senderName"], idCard = (string)create["realSender"]?["idCard"],
                    recipientName = (string)create["recipient"]?["recipientName"], recipientMobile = (string)create["recipient"]?["mobileNo"],
                    pkgAmount = (rq["shipmentVas"] as JArray ?? new JArray()).Where(v => ((string)v["vasId"] ?? "").StartsWith("BOX")).Sum(v => (decimal?)v["amount"] ?? 0),
                    totalVat = (decimal?)shipment["totalVat"] ?? 0, qty = (int?)shipment["qty"] ?? 0, codAmount = (decimal?)shipment["codAmount"] ?? 0,
                    codAccountId = (string)shipment["codAccountId"], codAccountGroup = (string)shipment["codAccountGroup"],
                });
            });

            // Function.Shipment.GetDataByConsignment (frmLicensePlate.ShipmentDetail, frmLicensePlatePVS, frmCMS, MemberExtension):
            // {status, tier, consignmentDetail{...}, packageDetail[...]} from what CreateShipment and SaveShipment saved.
            r.Add("GET " + S + "/GetDataByConsignment/{branchId}", c =>
            {
                var record = store.Find("shipment", c.Get("consignmentNo"));
                if (record == null) return Json.Status(null, "404", "ไม่พบข้อมูล Consignment");
                var create = (JObject)record["create"] ?? new JObject();
                var sender = create["sender"] ?? new JObject();
                var recipient = create["recipient"] ?? new JObject();
                var shipment = record["shipment"] as JObject ?? new JObject();
                var detail = new JObject
                {
                    ["consignmentNo"] = c.Get("consignmentNo"),
                    ["senderName"] = sender["senderName"],
                    ["senderMobile1"] = sender["mobileNo"],
                    ["recipientName"] = recipient["recipientName"],
                    ["recipientMobile1"] = recipient["mobileNo"],
                    ["recipientMobile2"] = recipient["phoneNo"],
                    ["recipientDistrict"] = recipient["recipientDistrict"],
                    ["recipientAmphur"] = recipient["recipientAmphur"],
                    ["recipientProvince"] = recipient["recipientProvince"],
                    ["recipientPostalCode"] = recipient["recipientPostalCode"],
                    ["recipientPostalCodeId"] = recipient["recipientPostalCodeId"],
                    ["createdDate"] = create["createdDate"],
                    ["isPkgStd"] = shipment["pkgStd"] ?? create["packageStandard"] ?? false,
                    ["serviceCode"] = shipment["serviceCode"] ?? create["serviceCode"],
                    ["shipmentType"] = shipment["shipmentType"] ?? create["shipmentType"],
                    ["codAmount"] = shipment["codAmount"] ?? create["codAmount"],
                    ["codAccountId"] = shipment["codAccountId"] ?? create["codAccountId"],
                    ["codAccountGroup"] = shipment["codAccountGroup"] ?? create["codAccountGroup"],
                    ["remark"] = shipment["Remark"] ?? create["remark"],
                    ["productCode"] = create["productCode"],
                    ["packageList"] = create["packageList"],
                };
                foreach (var name in new[] { "routeCode", "linehualRoute", "declareValue", "sealNo", "surcharge", "PromotionCode", "PromotionProfile",
                    "PromotionDiscountAmount", "PromotionPurpose", "PromotionName", "PromotionExpirationLabel", "PromotionNote", "PromotionPackageType" })
                    detail[name] = shipment[name] ?? create[name];
                var member = Member(seed, (string)sender["mobileNo"]);
                return Json.Status(new { tier = (string)member?["tier"] ?? "", consignmentDetail = detail, packageDetail = record["packageDetail"] ?? new JArray() });
            });

            // Function.Shipment.SaveReceipt / SaveReceiptV2 (frmMDE.Receive): -> SaveReceiptRs{status,receiptNo,taxinvoiceNo,receivedType,totalAmount}.
            // Receipt and tax-invoice numbers are running numbers; the receipt is kept under its number and linked to its consignments.
            Func<Call, object> saveReceipt = c =>
            {
                var rq = (JObject)c.Json;
                var consignments = rq["consignmentDetails"] is JArray list
                    ? list.Select(x => (string)x["consignmentNo"]).ToList()
                    : ((string)rq["consignmentNo"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
                var missing = consignments.FirstOrDefault(x => store.Find("shipment", x) == null);
                if (missing != null) return Json.Status(null, "404", "ไม่พบข้อมูล Consignment " + missing);
                var receiptNo = store.Next("R" + seed.BranchId);
                var fullTax = (bool?)rq["fullTax"] == true;
                var taxinvoiceNo = fullTax ? store.Next("T" + seed.BranchId) : (string)rq["taxinvoiceNo"];
                var custTelephone = (string)rq["custTelephone"] ?? (string)rq["fullTaxDetails"]?["custTelephone"];
                rq["receiptNo"] = receiptNo;
                rq["taxinvoiceNo"] = taxinvoiceNo;
                rq["custTelephone"] = custTelephone;
                rq["receiptDate"] = DateTime.Now;
                store.Save("receipt", receiptNo, rq);
                foreach (var con in consignments) store.Find("shipment", con)["receiptNo"] = receiptNo;
                return Json.Status(new { receiptNo, taxinvoiceNo, receivedType = (string)rq["receivedType"], totalAmount = (decimal?)rq["totalAmount"] ?? 0 });
            };
            r.Add("POST " + S + "/SaveReceipt", saveReceipt);
            r.Add("POST " + S + "/SaveReceiptV2", saveReceipt);

            // Function.Shipment.GetAddressHistory (frmLicensePlate): AddressHistory (flat) of the last shipment sent to or from this mobile.
            r.Add("GET " + S + "/AddressHistory/{branchId}", c =>
            {
                var mobile = c.Get("keyword");
                var recipient = store.All("shipment").Select(s => s["create"]?["recipient"]).LastOrDefault(x => x != null && (string)x["mobileNo"] == mobile);
                var member = Member(seed, mobile);
                if (recipient == null && member == null) return new JObject();
                return new
                {
                    telephoneNo1 = mobile,
                    contactPerson = (string)recipient?["recipientName"] ?? (string)member?["custName"],
                    contractEmail = (string)member?["email"],
                    contractAddress1 = (string)recipient?["recipientAddress1"],
                    contractAddress2 = (string)recipient?["recipientAddress2"],
                    contractPostalCode = (string)recipient?["recipientPostalCode"],
                    contractPostalCodeId = (string)recipient?["recipientPostalCodeId"],
                    contractProvince = (string)recipient?["recipientProvince"],
                    contractAmphur = (string)recipient?["recipientAmphur"],
                    contractDistrict = (string)recipient?["recipientDistrict"],
                    tier = (string)member?["tier"],
                };
            });

            // Function.Shipment.GetVerifyPromotionUse (frmCoupon...): {promotionDetail:[{promotionCode,isUse}]} from this customer's receipts.
            r.Add("GET " + S + "/VerifyPromotionUse/{branchId}", c =>
            {
                var used = store.All("receipt")
                    .Where(x => (string)x["custTelephone"] == c.Get("custTelephone") && !string.IsNullOrEmpty((string)x["promotionCode"]))
                    .Select(x => new { promotionCode = (string)x["promotionCode"], isUse = true });
                return new { promotionDetail = used };
            });

            // MemberPriceExtention.GetMemberPrice: ResMemberPriceModel{status, member, memberPriceDetail[{packageId,zoneId,price,surcharge}]} from the member seed.
            r.Add("GET " + S + "/GetMemberPriceDetail/{branchId}", c =>
            {
                var member = Member(seed, c.Get("mobileNo"));
                if (member == null) return Json.Status(null, "404", "Not a member");
                return Json.Status(new
                {
                    member = new { mobileNo = member["mobileNo"], memberId = member["memberId"], custName = member["custName"] },
                    memberPriceDetail = member["priceDetail"],
                });
            });

            // Function.Member.SaveMember, frmCMS: SaveMemberRq -> SaveMemberRs{statusCode,statusDesc} (flat); kept under memberId.
            r.Add("POST " + S + "/SaveMember", c =>
            {
                var memberId = c.Get("memberId");
                if (string.IsNullOrWhiteSpace(memberId)) return Json.Flat("400", "memberId is required");
                store.Save("member", memberId, (JObject)c.Json);
                return Json.Flat();
            });

            // ---- ShipmentService and the rest of Function.Shipment ----

            // ShipmentService.GetShipmentAPI / CheckDuplicateConsignmentNo: BaseResponse<TbShipment>{result{Consignment_No,...,Status}};
            // Status "1" saved, "2" paid, "3" cancelled, "4" cut off (in a batch); an unknown number gives an empty result.
            r.Add("GET " + S + "/GetShipment/{consignmentNo}", c =>
            {
                var rec = store.Find("shipment", c.Get("consignmentNo"));
                if (rec == null) return CutoffHandlers.PosWeb(new JObject(), 404, "ไม่พบข้อมูล Consignment");
                var sh = rec["shipment"] as JObject ?? new JObject();
                var create = rec["create"] as JObject ?? new JObject();
                return CutoffHandlers.PosWeb(new JObject
                {
                    ["Consignment_No"] = c.Get("consignmentNo"), ["BranchID"] = rec["branchId"] ?? seed.BranchId,
                    ["Status"] = rec["canceled"] != null ? "3" : rec["batchNo"] != null ? "4" : rec["receiptNo"] != null ? "2" : "1",
                    ["Sender_Name"] = create["sender"]?["senderName"], ["Sender_Mobile1"] = create["sender"]?["mobileNo"],
                    ["Recipient_Name"] = create["recipient"]?["recipientName"], ["Recipient_Mobile1"] = create["recipient"]?["mobileNo"],
                    ["Recipient_PostalCode"] = create["recipient"]?["recipientPostalCode"], ["Recipient_PostalCodeID"] = create["recipient"]?["recipientPostalCodeId"],
                    ["Weight"] = sh["weight"], ["Surcharge"] = sh["surcharge"], ["VasSurcharge"] = sh["vasSurcharge"], ["Service_Code"] = sh["serviceCode"] ?? create["serviceCode"],
                    ["QTY"] = sh["qty"], ["ReceiptNo"] = rec["receiptNo"], ["Created_Date"] = create["createdDate"], ["ShipmentType"] = sh["shipmentType"],
                });
            });

            // ShipmentService.GetShipmentIssue(issueDate): ShipmentIssueModel (not in the code): status + issues[{consignmentNo, issue, createdDate}]:
            // the day's shipments still without a receipt (NO_RECEIPT) or cancelled (CANCELED).
            r.Add("GET " + S + "/issue/{branchId}", c => Json.Status(new
            {
                issues = ReportHandlers.Shipments(store, c.Get("issueDate"), c.Get("issueDate")).Where(x => x["receiptNo"] == null || x["canceled"] != null)
                    .Select(x => new { consignmentNo = ReportHandlers.Con(x), issue = x["canceled"] != null ? "CANCELED" : "NO_RECEIPT", createdDate = ReportHandlers.Date(x) }),
            }));

            // Shipment.GetReadyShipmentToReceipt(userId): ReadyShipmentToReceiptRs (not in the code): status + shipments[...] saved and not yet paid
            // (no receipt and no drop receipt).
            r.Add("GET " + S + "/ReadyShipmentToReceipt/{branchId}", c => Json.Status(new
            {
                shipments = store.All("shipment").Where(x => x["shipment"] is JObject && x["receiptNo"] == null && x["dropReceiptNo"] == null && x["canceled"] == null
                        && (string.IsNullOrEmpty(c.Get("userId")) || (string)x["create"]?["userId"] == null || (string)x["create"]?["userId"] == c.Get("userId")))
                    .Select(x => new
                    {
                        consignmentNo = ReportHandlers.Con(x), senderName = (string)x["create"]?["sender"]?["senderName"], recipientName = (string)x["create"]?["recipient"]?["recipientName"],
                        qty = (int)ReportHandlers.Num(x["shipment"], "qty"), surcharge = ReportHandlers.Num(x["shipment"], "surcharge"), vasSurcharge = ReportHandlers.Num(x["shipment"], "vasSurcharge"),
                        totalVat = ReportHandlers.Num(x["shipment"], "totalVat"), codAmount = ReportHandlers.Num(x["shipment"], "codAmount"), serviceCode = (string)x["shipment"]["serviceCode"],
                    }),
            }));

            // Shipment.GetReceiptHead(mobile in the branch slot, custTelephone): ReceiptHeadModel (flat, snake_case) of the customer's last receipt.
            r.Add("GET " + S + "/ReceiptHead/{mobile}", c =>
            {
                var x = store.All("receipt").Where(y => (string)y["custTelephone"] == (c.Get("custTelephone") ?? c.Get("mobile"))).OrderBy(y => (DateTime)y["receiptDate"]).LastOrDefault();
                if (x == null) return new JObject();
                var p = seed.Profile;
                return new
                {
                    receipt_no = (string)x["receiptNo"], branch_id = (string)x["branchId"], receipt_branch_name = (string)p["receiptBranchName"], company_name = (string)p["companyName"],
                    address1 = (string)p["taxinvoiceAddress1"], address2 = (string)p["taxinvoiceAddress2"], postal_code = (string)p["postalCode"], telephone = (string)p["telephone"], tax_id = (string)p["taxId"],
                    taxinvoice_no = (string)x["taxinvoiceNo"], user_id = (string)x["userId"], user_name = (string)x["userName"], receipt_date = (DateTime)x["receiptDate"],
                    total_amount = (decimal?)x["totalAmount"], total_received = (decimal?)x["totalReceived"], total_discount = (decimal?)x["totalDiscount"], total_vat = (decimal?)x["totalVat"],
                    is_full_receipt = (bool?)x["fullTax"], cust_telephone = (string)x["custTelephone"], cust_name = (string)x["custName"] ?? (string)x["fullTaxDetails"]?["custName"],
                    cust_address = (string)x["custAddress"], cust_postal_code = (string)x["custPostalCode"], cust_tax_id = (string)x["custTaxId"], cust_is_hq = (bool?)x["custIsHq"],
                    cust_branch_name = (string)x["custBranchName"], promotion_code = (string)x["promotionCode"], received_type = (string)x["receivedType"],
                    canceled = (bool?)x["canceled"] ?? false, receipt_staff = (string)x["userId"], hostname = (string)x["computerName"], discount_profile = (string)x["discountProfile"],
                };
            });

            // Shipment.CanceledConsignment (PUT): CanceledConsignmentRq (not in the code: consignmentNo, canceledBy/userId, canceledRemark) ->
            // CanceledConsignmentRs (inferred: status + consignmentNo). A paid consignment is refused.
            r.Add("PUT " + S + "/CanceledConsignment", c =>
            {
                var rec = store.Find("shipment", c.Get("consignmentNo"));
                if (rec == null) return Json.Status(null, "404", "ไม่พบข้อมูล Consignment");
                if (rec["receiptNo"] != null) return Json.Status(null, "400", "Consignment นี้ชำระเงินแล้ว");
                rec["canceled"] = new JObject { ["by"] = c.Get("canceledBy") ?? c.Get("userId"), ["remark"] = c.Get("canceledRemark") ?? c.Get("remark"), ["date"] = DateTime.Now };
                return Json.Status(new { consignmentNo = c.Get("consignmentNo") });
            });

            // Shipment.SaveTaxInvoiceSF: SaveReceiptV2Rq -> SaveReceiptRs, as SaveReceiptV2 with a full tax invoice always issued.
            r.Add("POST " + S + "/SaveTaxInvoiceSF", c =>
            {
                var rq = (JObject)c.Json.DeepClone();
                rq["fullTax"] = true;
                return r.Dispatch(new Call("POST", S + "/SaveReceiptV2", "", rq.ToString()));
            });

            // Shipment.SaveReceiptDLY29: CreateShipmentDLY29Request (not in the code: inferred as a shipment plus its receipt in one call,
            // consignmentNo or consignmentDetails[], sender/recipient, totals) -> SaveReceiptDLY29Rs{status, detail{profile, receiptHead, receiptDetail[...]}}.
            r.Add("POST " + S + "/SaveReceiptDLY29", c =>
            {
                var rq = (JObject)c.Json.DeepClone();
                var cons = ReportHandlers.Cons(rq).ToList();
                if (cons.Count == 0) return Json.Status(null, "400", "consignmentNo is required");
                foreach (var con in cons.Where(x => store.Find("shipment", x) == null))
                    store.Save("shipment", con, new JObject { ["create"] = new JObject { ["consignmentNo"] = con, ["sender"] = rq["sender"], ["recipient"] = rq["recipient"], ["createdDate"] = DateTime.Now, ["userId"] = rq["userId"] },
                        ["shipment"] = new JObject { ["consignmentNo"] = con, ["qty"] = rq["qty"] ?? 1, ["surcharge"] = rq["totalAmount"], ["serviceCode"] = rq["serviceCode"] }, ["branchId"] = rq["branchId"] });
                var saved = JObject.Parse(r.Dispatch(new Call("POST", S + "/SaveReceiptV2", "", rq.ToString())).Body);
                if ((string)saved["status"]?["statusCode"] != "200") return saved;
                var receipt = store.Find("receipt", (string)saved["receiptNo"]);
                var p = seed.Profile;
                return Json.Status(new
                {
                    detail = new
                    {
                        profile = new { branchName = (string)p["branchName"], branchId = (string)p["branchId"], mobile1 = (string)p["mobile1"], operatingDate = (string)p["operatingDatetime"], note = (string)p["note"] },
                        receiptHead = new
                        {
                            companyName = (string)p["companyName"], branchName = (string)p["receiptBranchName"], address1 = (string)p["taxinvoiceAddress1"], address2 = (string)p["taxinvoiceAddress2"],
                            postalCode = (string)p["postalCode"], telephone = (string)p["telephone"], taxId = (string)p["taxId"], printedTimes = "1", receiptNo = (string)receipt["receiptNo"],
                            receiptDate = (DateTime)receipt["receiptDate"], userId = (string)receipt["userId"], userName = (string)receipt["userName"], totalAmount = ReportHandlers.Num(receipt, "totalAmount"),
                            totalReceived = ReportHandlers.Num(receipt, "totalReceived"), totalDiscount = ReportHandlers.Num(receipt, "totalDiscount"), totalVat = ReportHandlers.Num(receipt, "totalVat"),
                            receiptStaff = (string)receipt["userId"], receivedType = (string)receipt["receivedType"], custName = (string)receipt["custName"], custTelephone = (string)receipt["custTelephone"], counterNo = 1,
                        },
                        receiptDetail = cons.Select(con => store.Find("shipment", con)).Select(x => new
                        {
                            consignmentNo = ReportHandlers.Con(x), recipientName = (string)x["create"]?["recipient"]?["recipientName"], qty = (int)ReportHandlers.Num(x["shipment"], "qty"),
                            deliveryRoute = (string)x["shipment"]?["routeCode"], shipmentType = (string)x["shipment"]?["shipmentType"], codAmount = ReportHandlers.Num(x["shipment"], "codAmount").ToString("0.00"),
                            detail = new[] { new { receiptNo = (string)receipt["receiptNo"], itemNo = 1, desc = "ค่าขนส่ง", amount = ReportHandlers.Num(x["shipment"], "surcharge"), productId = "TRANSPORT" } },
                        }),
                    },
                });
            });

            // Shipment.VerifyTotalAmount: VerifyTotalAmountByConsingmentRequest (not in the code: consignments/consignmentNo list + totalAmount) ->
            // BaseResponse<VerifyTotalAmountByConsingmentResponse> (inferred: {isValid, totalAmount}): the saved shipments' surcharge + VAS against the amount sent.
            r.Add("POST " + S + "/verifytotalamount", c =>
            {
                var rq = (JObject)c.Json;
                var list = (rq["consignments"] ?? rq["consignmentNos"] ?? rq["consignmentDetails"]) is JArray a
                    ? a.Select(x => x.Type == JTokenType.Object ? (string)x["consignmentNo"] : (string)x).ToList() : ReportHandlers.Cons(rq).ToList();
                var missing = list.FirstOrDefault(x => store.Find("shipment", x)?["shipment"] == null);
                if (list.Count == 0 || missing != null) return CutoffHandlers.PosWeb(null, 404, "ไม่พบข้อมูล Consignment " + missing);
                var total = list.Sum(x => ReportHandlers.Num(store.Find("shipment", x)["shipment"], "surcharge") + ReportHandlers.Num(store.Find("shipment", x)["shipment"], "vasSurcharge"));
                var sent = ReportHandlers.Num(rq, "totalAmount");
                return CutoffHandlers.PosWeb(new { isValid = Math.Abs(total - sent) < 0.005, totalAmount = total }, Math.Abs(total - sent) < 0.005 ? 200 : 400, Math.Abs(total - sent) < 0.005 ? "Success" : "ยอดเงินไม่ตรงกับรายการ");
            });

            // Shipment.SentSampling (WebApiHelperNoWaiting; the reply is not read): SamplingModel{consignment_no,sampling_status,...}, kept by consignment.
            r.Add("POST " + Routes.Serverless + "/Sampling/UpdateSampling", c =>
            {
                if (string.IsNullOrWhiteSpace(c.Get("consignment_no"))) return Json.Flat("400", "consignment_no is required");
                store.Save("sampling", c.Get("consignment_no"), (JObject)c.Json);
                return Json.Flat();
            });

            // PDF.PrintTaxInvoiceMultiPagePDF -> WebApiUploadFile(ApiUrl, "Shipment", "SaveTempPDF", folder, file, {branchId,refNo,refType,printedBy}):
            // a multipart form; the file is kept (bytes, name) with the form fields under refNo + file name. Status (flat).
            r.Add("POST " + S + "/SaveTempPDF/{branchId?}", c =>
            {
                var parts = Multipart(c);
                var file = parts.FirstOrDefault(x => x.FileName != null);
                if (file.Data == null) return Json.Flat("400", "no file");
                var form = parts.Where(x => x.FileName == null).ToDictionary(x => x.Name, x => Encoding.UTF8.GetString(x.Data), StringComparer.OrdinalIgnoreCase);
                form.TryGetValue("refNo", out var refNo);
                var record = new JObject { ["fileName"] = file.FileName, ["size"] = file.Data.Length, ["data"] = Convert.ToBase64String(file.Data), ["savedDate"] = DateTime.Now };
                foreach (var kv in form) record[kv.Key] = kv.Value;
                store.Save("tempPdf", refNo + "|" + file.FileName, record);
                return Json.Flat();
            });
        }

        /// <summary>The parts of a multipart/form-data body: name, file name (null for plain fields) and bytes.</summary>
        private static List<(string Name, string FileName, byte[] Data)> Multipart(Call c)
        {
            var list = new List<(string, string, byte[])>();
            var boundary = (c.ContentType ?? "").Split(';').Select(x => x.Trim()).FirstOrDefault(x => x.StartsWith("boundary="))?.Substring(9).Trim('"');
            if (boundary == null || c.RawBody == null) return list;
            var raw = c.RawBody;
            var latin = Encoding.GetEncoding(28591).GetString(raw);   // one char per byte, so indexes are byte offsets
            var marker = "--" + boundary;
            for (int start = latin.IndexOf(marker); start >= 0;)
            {
                var next = latin.IndexOf(marker, start + marker.Length);
                if (next < 0) break;
                var part = latin.Substring(start + marker.Length, next - start - marker.Length);
                var split = part.IndexOf("\r\n\r\n");
                if (split > 0)
                {
                    var head = Encoding.UTF8.GetString(Encoding.GetEncoding(28591).GetBytes(part.Substring(0, split)));
                    var bodyStart = start + marker.Length + split + 4;
                    var bodyLen = next - 2 - bodyStart;   // less the CRLF before the next boundary
                    var name = Regex.Match(head, "name=\"([^\"]*)\"").Groups[1].Value;
                    var fileMatch = Regex.Match(head, "filename=\"([^\"]*)\"");
                    var data = new byte[Math.Max(0, bodyLen)];
                    Array.Copy(raw, bodyStart, data, 0, data.Length);
                    list.Add((name, fileMatch.Success ? fileMatch.Groups[1].Value : null, data));
                }
                start = next;
            }
            return list;
        }

        public static JObject Member(Seed seed, string mobile) =>
            mobile == null ? null : ((JArray)seed["members"]).OfType<JObject>().FirstOrDefault(m => (string)m["mobileNo"] == mobile);
    }
}
