// A stand-in for the company's back end, for running and testing WinPos here:
// the DropoffOnCounter library's other calls: SF cloud print (and the label PDF it links to), the cut-off time,
// the JalratroFriends (KF) batch drop-off API (/kf, seed data/kfbatches.json) and the OTP API (/otp).
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static class LibraryHandlers
    {
        public static void Register(Router r, Store store)
        {
            var seed = store.Seed;
            var kf = (JArray)seed["kfbatches"];   // one copy, changed by the status updates

            // SFService.SFCloudPrintPDF: SFLicensePlateRequest{requestId, shipment_mde{consignment_no,...}, package[...]} ->
            // BaseResponse<SFLicensePlateResponse>{result{obj{fileType, files[{url,...}], templateCode}, requestId, success}}.
            // The url points back here, at a small PDF label made from the request.
            r.Add("POST " + Routes.PosWeb + "/sf/cloud-print", c =>
            {
                var shipment = c.Json["shipment_mde"] as JObject;
                var con = (string)shipment?["consignment_no"];
                if (string.IsNullOrEmpty(con)) return CutoffHandlers.PosWeb(new { success = false, errorMessage = "shipment_mde.consignment_no is required" }, 400, "Bad request");
                var token = store.Next("LBL");
                var packages = c.Json["package"] as JArray ?? new JArray();
                var lines = new[] { "Consignment " + con, "To " + Ascii((string)shipment["recipient_postal_code"]) + " " + Ascii((string)shipment["service_code"]),
                    "Packages " + Math.Max(1, packages.Count), "Route " + Ascii((string)shipment["dc_code"]) + " " + Ascii((string)shipment["del_route"]) };
                store.Save("label", token, new JObject { ["pdf"] = Pdf(lines), ["request"] = c.Json });
                var url = c.BaseUrl + Routes.PosWeb + "/sf/cloud-print/files/" + token + ".pdf";
                return CutoffHandlers.PosWeb(new
                {
                    requestId = c.Get("requestId"), success = true, errorMessage = (string)null,
                    obj = new { fileType = "pdf", templateCode = "fm_150_standard", sysCode = "POS", files = new[] { new { url, token, pageCount = 1, pageNo = 1, seqNo = 1, areaNo = 1, documentSize = "100x150" } } },
                });
            });
            r.Add("GET " + Routes.PosWeb + "/sf/cloud-print/files/{file}", c =>
            {
                var label = store.Find("label", c.Get("file").Replace(".pdf", ""));
                return label == null ? Reply.NotFound(c) : new Reply(200, (string)label["pdf"], "application/pdf");
            });

            // CutoffTimeService.GetCutoffTimeHistoryAPI: BaseResponse<CutoffTimeResponse>{result{branch_id, cutoff_time}}: today at the
            // last cut-off a computer of the branch made (Cutoff/SaveCutoffDeviceV2), else at the profile's cutoffTime.
            r.Add("GET " + Routes.PosWeb + "/cutoff-time", c =>
            {
                if (c.Get("branch_id") != seed.BranchId) return CutoffHandlers.PosWeb(null, 404, "Branch not found");
                var made = store.All("cutoffDevice").Select(d => (DateTime?)d["cutoffTime"]).Where(t => t?.Date == DateTime.Today).Max();
                var time = made ?? DateTime.Today.Add(TimeSpan.Parse((string)seed.Profile["cutoffTime"]));
                return CutoffHandlers.PosWeb(new { branch_id = seed.BranchId, cutoff_time = time });
            });

            // JalratroFriendsExtension (KF API, sApiKFDetail): batches and consignments waiting for drop-off.
            const string K = "/kf/external";
            r.Add("GET " + K + "/consignment-batch", c => new
            {
                success = true,
                data = new
                {
                    batches = kf.Where(b => string.IsNullOrEmpty(c.Get("keyword")) || ((string)b["batchNo"]).IndexOf(c.Get("keyword"), StringComparison.OrdinalIgnoreCase) >= 0
                            || (string)b["merchantId"] == c.Get("keyword") || b["consignments"].Any(x => (string)x["consignmentNo"] == c.Get("keyword") || (string)x["senderMobile1"] == c.Get("keyword")))
                        .Where(b => b["consignments"].Any(x => string.IsNullOrEmpty(c.Get("batchStatusCode")) || (string)x["statusCode"] == c.Get("batchStatusCode")))
                        .Select(b => new { batchNo = (string)b["batchNo"] }),
                },
            });
            r.Add("GET " + K + "/consignment", c => new
            {
                success = true,
                data = new
                {
                    consignments = kf.Where(b => (string)b["batchNo"] == c.Get("batchNo")).SelectMany(b => b["consignments"])
                        .Where(x => string.IsNullOrEmpty(c.Get("consignmentStatusCode")) || (string)x["statusCode"] == c.Get("consignmentStatusCode"))
                        .Select(x => new
                        {
                            consignmentNo = (string)x["consignmentNo"], refNo = (string)x["refNo"], senderName = (string)x["senderName"], receiverName = (string)x["recipientName"],
                            statusCode = (string)x["statusCode"], printStatusCode = (string)x["printStatusCode"], ServiceCode = (string)seed.PostalCode((string)x["recipientZipcode"])?["serviceCode"],
                        }),
                },
            });
            r.Add("GET " + K + "/consignment/{con}", c =>
            {
                var detail = KfDetail(seed, kf, c.Get("con"));
                return detail == null ? (object)new { success = false, errorMsg = "consignment not found" } : new { success = true, data = detail };
            });
            // PUT update/status and update/print-label: ConsignmentUpdateResquest{consignments[{consignmentNo,statusCode,droppedLocation,estDeliveryDate}]} -> {success}.
            Func<Call, string, object> update = (c, field) =>
            {
                var items = c.Json["consignments"] as JArray ?? new JArray();
                var found = items.Select(i => (i, x: KfConsignment(kf, (string)i["consignmentNo"]))).ToList();
                if (items.Count == 0 || found.Any(f => f.x == null)) return new { success = false };
                foreach (var (i, x) in found)
                {
                    x[field] = i["statusCode"];
                    if (i["droppedLocation"] != null) x["droppedLocation"] = i["droppedLocation"];
                    if (i["estDeliveryDate"] != null) x["estDeliveryDate"] = i["estDeliveryDate"];
                }
                return new { success = true };
            };
            r.Add("PUT " + K + "/consignment/update/status", c => update(c, "statusCode"));
            r.Add("PUT " + K + "/consignment/update/print-label", c => update(c, "printStatusCode"));
            // GetConsignmentDetailAndSave: POST sApiDetail + DropOff/get-shipment-kf {branchId, consignmentNo} -> ConsignmentDetailResponse{status, success, data};
            // the back end takes the consignment from KF and keeps it as a drop-off shipment of the branch.
            r.Add(new[] { Routes.Serverless, Routes.DropOff }, "POST /DropOff/get-shipment-kf", c =>
            {
                var detail = KfDetail(seed, kf, c.Get("consignmentNo"));
                if (detail == null) return Json.Status(new { success = false, errorMsg = "ไม่พบข้อมูล Consignment" }, "404", "ไม่พบข้อมูล Consignment");
                store.Save("kfShipment", c.Get("consignmentNo"), new JObject { ["branchId"] = c.Get("branchId"), ["detail"] = detail, ["createdDate"] = DateTime.Now });
                return Json.Status(new { success = true, data = detail });
            });

            // OTP API (OTPEnum: POST OTP/{0}, OTP/Verify, OTP/Resend/{0}). No SMS leaves here: the code is the last 6 digits of the phone number.
            const string O = "/otp/OTP";
            r.Add("POST " + O + "/Verify", c =>
            {
                var otp = store.Find("otp", c.Get("Token"));
                var valid = otp != null && (string)otp["Reference"] == c.Get("Reference") && (string)otp["Otp"] == c.Get("Otp") && (DateTime)otp["ExpiryDate"] > DateTime.Now;
                if (valid) otp["ExpiryDate"] = DateTime.Now;   // a code is good once
                return new { Token = c.Get("Token"), Reference = c.Get("Reference"), Otp = int.TryParse(c.Get("Otp"), out var n) ? n : 0, Recipient = (string)otp?["Recipient"], IsValidOtp = valid };
            });
            r.Add("POST " + O + "/Resend/{token}", c =>
            {
                var otp = store.Find("otp", c.Get("token"));
                return otp == null ? (object)new { Status = 404, StatusDetail = "token not found" } : Otp(store, (string)otp["Recipient"], (string)otp["Module"], c.Get("token"));
            });
            r.Add("POST " + O + "/{module}", c =>
            {
                var phone = c.Get("PhoneNumber") ?? "";
                if (phone.Length < 9 || !phone.All(char.IsDigit)) return new { Status = 400, StatusDetail = "invalid PhoneNumber" };
                return Otp(store, phone, c.Get("module"), Guid.NewGuid().ToString("N"));
            });
        }

        /// <summary>A KF consignment of the seed, by number.</summary>
        public static JObject KfConsignment(JArray batches, string con) =>
            batches.SelectMany(b => b["consignments"]).OfType<JObject>().FirstOrDefault(x => string.Equals((string)x["consignmentNo"], con, StringComparison.OrdinalIgnoreCase));

        /// <summary>ConsignmentDetailResponse.data: the seed consignment plus its batch's ids and the route of the recipient's postal code.</summary>
        private static JObject KfDetail(Seed seed, JArray batches, string con)
        {
            var x = KfConsignment(batches, con);
            if (x == null) return null;
            var batch = batches.First(b => b["consignments"].Contains(x));
            var postal = seed.PostalCode((string)x["recipientZipcode"]);
            var d = (JObject)x.DeepClone();
            d["custId"] = batch["custId"];
            d["merchantId"] = batch["merchantId"];
            d["totPkg"] = ((JArray)x["packages"]).Count;
            d["serviceCode"] = postal?["serviceCode"];
            d["routeCode"] = postal?["routeCode"];
            d["route"] = postal?["routeCode"];
            d["linehualRoute"] = postal?["linehualRoute"];
            d["dcCode"] = postal?["routeCode"];
            d["dcZone"] = postal?["pricezone"];
            d["batchType"] = "KF";
            return d;
        }

        private static object Otp(Store store, string phone, string module, string token)
        {
            var reference = store.Next("REF", 4).Substring(9);
            var now = DateTime.Now;
            var otp = new JObject
            {
                ["Token"] = token, ["Reference"] = reference, ["Otp"] = phone.Substring(phone.Length - 6), ["Recipient"] = phone, ["Module"] = module,
                ["ExpiryDate"] = now.AddMinutes(5), ["CreatedDate"] = now,
            };
            store.Save("otp", token, otp);
            return new
            {
                Status = 200, StatusDetail = "Success", Token = token, Reference = reference, InitiateSource = "POS", Module = module, Recipient = phone, RecipientType = "SMS",
                ExpiryDate = now.AddMinutes(5), ExpiryDateTimestamp = (int)(now.AddMinutes(5).ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds,
                CreatedDate = now, CreatedDateTimestamp = (int)(now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds,
            };
        }

        private static string Ascii(string s) => new string((s ?? "").Where(ch => ch >= 32 && ch < 127 && ch != '(' && ch != ')' && ch != '\\').ToArray());

        /// <summary>A one-page 100x150 mm PDF (Helvetica, ASCII text lines), written by hand with a correct xref table.</summary>
        public static string Pdf(string[] lines)
        {
            var text = new StringBuilder("BT /F1 12 Tf 20 390 Td 16 TL");
            foreach (var line in lines) text.Append(" (" + Ascii(line) + ") '");
            text.Append(" ET");
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 283 425] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new int[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                offsets[i] = pdf.Length;
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return pdf.ToString();
        }
    }
}
