// A stand-in for the company's back end, for running and testing WinPos here:
// shipments, receipts and members on the serverless API (ApiUrl).
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static class ShipmentHandlers
    {
        public static void Register(Router r, Store store)
        {
            var seed = store.Seed;
            const string S = Routes.Serverless + "/Shipment";

            // Function.Shipment.CreateShipment (frmMDE.4): CreateShipmentRq -> CreateShipmentRs{status,consignmentNo,isAddService,recipient,bsa}.
            // bsa (service, route, zone) comes from the recipient's postal code in the seed.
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
                store.Save("shipment", consignmentNo, new JObject { ["create"] = rq, ["shipment"] = existing?["shipment"], ["packageDetail"] = existing?["packageDetail"] });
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
                    },
                });
            });

            // Function.Shipment.SaveShipment (frmLicensePlate.8, frmLicensePlatePVS.4): SaveShipmentRq{branchId,shipment,packageDetail,shipmentVas}
            // -> {status, consignmentNo}.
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
                record["packageDetail"] = rq["packageDetail"];
                record["shipmentVas"] = rq["shipmentVas"];
                store.Save("shipment", consignmentNo, record);
                return Json.Status(new { consignmentNo });
            });

            // Function.Shipment.GetDataByConsignment (frmLicensePlate.4, frmLicensePlatePVS, frmCMS, MemberExtension):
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
                    detail[name] = shipment[name];
                var member = Member(seed, (string)sender["mobileNo"]);
                return Json.Status(new { tier = (string)member?["tier"] ?? "", consignmentDetail = detail, packageDetail = record["packageDetail"] ?? new JArray() });
            });

            // Function.Shipment.SaveReceipt / SaveReceiptV2 (frmMDE.3): -> SaveReceiptRs{status,receiptNo,taxinvoiceNo,receivedType,totalAmount}.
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
        }

        public static JObject Member(Seed seed, string mobile) =>
            mobile == null ? null : ((JArray)seed["members"]).OfType<JObject>().FirstOrDefault(m => (string)m["mobileNo"] == mobile);
    }
}
