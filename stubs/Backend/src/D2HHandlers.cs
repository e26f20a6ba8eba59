// A stand-in for the company's back end, for running and testing WinPos here:
// the door-to-home slips (POSWebAPI D2H/*): the D2H masters, slips and their statuses, scans (kept as the "d2h" records
// that D2H/Payment reads), the manage and report searches, and the shipments the scans become.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static class D2HHandlers
    {
        private static readonly string[] Statuses = { "", "Created", "Pending", "Completed", "Paid", "Deleted" };
        private static readonly string[] CostCodes = { "", "TRANS", "RAS", "FUEL", "COD" };

        public static void Register(Router r, Store store)
        {
            const string P = Routes.PosWeb + "/D2H";
            Func<JObject, JObject> heads = head => head == null ? CutoffHandlers.PosWeb(null, 404, "Not found") : CutoffHandlers.PosWeb(new { d2h_header = new[] { head } });
            Func<string, JArray> details = no => store.Find("d2h", no)?["details"] as JArray ?? new JArray();
            Func<Call, string, string, bool> like = (c, name, value) => string.IsNullOrEmpty(c.Get(name)) || (value ?? "").Contains(c.Get(name));

            // D2HService.InitialMasterData: the cost types, price zones (code = the postal codes' pricezone) and COD types.
            r.Add("GET " + P + "/CostType", c => CutoffHandlers.PosWeb(new { d2h_cost_type = Enumerable.Range(1, 4).Select(i => new { id = i, code = CostCodes[i] }) }));
            r.Add("GET " + P + "/PriceZone", c => CutoffHandlers.PosWeb(new { d2h_price_zone = Enumerable.Range(1, 5).Select(i => new { id = 10 + i, code = i.ToString() }) }));
            r.Add("GET " + P + "/CodType", c => CutoffHandlers.PosWeb(new { d2h_status = new[] { new { id = 1, code = "COD" }, new { id = 2, code = "CODP" } } }));

            // D2HHeadService: a new slip gets a running number; its status moves by d2h_status_id (1 Created .. 5 Deleted).
            r.Add("POST " + P + "/Header", c =>
            {
                string no = store.Next("D2H");
                return heads(store.Save("d2hHead", no, new JObject { ["d2h_no"] = no, ["branch_id"] = c.Get("branch_id"), ["create_by"] = c.Get("user_id"), ["create_date"] = DateTime.Now, ["status"] = "Created" }));
            });
            r.Add("GET " + P + "/Header", c => heads(store.Find("d2hHead", c.Get("d2h_no"))));
            r.Add("POST " + P + "/Header/Status", c =>
            {
                JObject head = store.Find("d2hHead", c.Get("d2h_no"));
                if (head != null) (head["status"], head["reason"]) = (Statuses[int.Parse(c.Get("d2h_status_id"))], c.Get("d2h_status_reason"));
                return heads(head);
            });
            // frmD2HSearch: the branch's slips still open for scanning.
            r.Add("GET " + P + "/Header/Search", c => CutoffHandlers.PosWeb(store.All("d2hHead")
                .Where(h => (string)h["branch_id"] == c.Get("branch_id") && ((string)h["status"] == "Created" || (string)h["status"] == "Pending"))
                .Select(h => new { D2HNo = h["d2h_no"], CreateDate = h["create_date"], CreateByName = h["create_by"] })));

            // D2HService.D2HSaveScanAPI: a priced parcel; its costs become the slip's payment rows, the parcel a detail row.
            r.Add("POST " + P + "/Scan", c =>
            {
                JObject rq = (JObject)c.Json, mde = (JObject)rq["d2h_mde"], item = (JObject)rq["d2h_scan_item"], package = (JObject)rq["d2h_package"], transit = rq["d2h_transit_info"] as JObject, cod = rq["d2h_cod"] as JObject;
                string no = (string)rq["d2h_no"];
                JObject head = store.Find("d2hHead", no);
                JObject slip = store.Find("d2h", no) ?? store.Save("d2h", no, new JObject { ["branch_id"] = head?["branch_id"] ?? store.Seed.BranchId, ["d2h_no"] = no, ["create_date"] = DateTime.Now, ["sender_name"] = mde["sender_name"], ["sender_mobile_no"] = mde["sender_mobile_no"], ["packages"] = new JArray(), ["details"] = new JArray() });
                int id = details(no).Select(d => (int)d["ID"]).DefaultIfEmpty().Max() + 1;
                foreach (JToken cost in rq["d2h_cost"])
                    ((JArray)slip["packages"]).Add(new JObject { ["consignment_no"] = item["consignment_no"], ["package_seq_no"] = item["package_seq_no"], ["dim_package_id"] = package["dim_package_id"], ["amount"] = cost["amount"], ["cost_type"] = CostCodes[(int)cost["cost_type_id"]] });
                Func<string, decimal> amount = code => rq["d2h_cost"].Where(x => CostCodes[(int)x["cost_type_id"]] == code).Sum(x => (decimal)x["amount"]);
                ((JArray)slip["details"]).Add(new JObject
                {
                    ["ID"] = id, ["D2HNo"] = no, ["ConsignmentNo"] = item["consignment_no"], ["PackageNo"] = item["package_seq_no"], ["CMSOrderNo"] = item["cms_order_number"],
                    ["PackageID"] = package["package_id"], ["DimWtPackageID"] = package["dim_package_id"], ["Weight"] = package["weight"], ["Width"] = package["width"], ["Length"] = package["length"], ["Height"] = package["height"], ["ChargeableWeight"] = package["chargeable_weight"],
                    ["SenderName"] = mde["sender_name"], ["SenderMobile"] = mde["sender_mobile_no"], ["RecipientName"] = mde["recipient_name"], ["RecipientMobile"] = mde["recipient_mobile_no"], ["RecipientAddress"] = mde["recipient_address"], ["RecipientPostalCodeID"] = mde["recipient_postalcode_id"],
                    ["ServiceCode"] = transit?["service_code"], ["DCCode"] = transit?["dc_code"], ["DCZone"] = transit?["dc_zone"], ["RouteCode"] = transit?["dc_zone"], ["LinehualRoute"] = transit?["linehual_route"], ["BatchType"] = transit?["batch_type"],
                    ["CODAccountID"] = cod?["cod_account"], ["CODAmount"] = cod?["cod_amount"] ?? 0, ["SIPDate"] = DateTime.Now, ["UserID"] = rq["user_id"],
                    ["TRANS"] = amount("TRANS"), ["RAS"] = amount("RAS"), ["FUEL"] = amount("FUEL")
                });
                return CutoffHandlers.PosWeb(new { d2h_scan_item = new { id, consignment_no = item["consignment_no"] } });
            });
            // D2HDetailService.DeleteD2HDetail: every package of the consignment leaves the slip.
            r.Add("POST " + P + "/Scan/Remove", c =>
            {
                JObject slip = store.Find("d2h", c.Get("d2h_no"));
                var removed = c.Json["d2h_remove_item_list"].Select(x => (string)x["consignment_no"]).ToList();
                foreach (var list in new[] { slip?["details"], slip?["packages"] }.OfType<JArray>())
                    foreach (var row in list.Where(d => removed.Contains((string)(d["ConsignmentNo"] ?? d["consignment_no"]))).ToList()) row.Remove();
                return CutoffHandlers.PosWeb(new { deleted = slip != null, d2h_remove_item_list = c.Json["d2h_remove_item_list"], d2h_no = c.Get("d2h_no"), user_id = c.Get("user_id") });
            });
            r.Add("GET " + P + "/Detail", c => CutoffHandlers.PosWeb(details(c.Get("d2h_no")).Select(d => new JObject((JObject)d) { ["CreatedShipment"] = store.Find("d2hShipment", (string)d["ConsignmentNo"] + "/" + d["PackageNo"]) != null })));

            // D2HManageService / D2HDetailService.GetD2HManageSearchItem: the branch's slips, one row a parcel, and a slip's parcels.
            r.Add("GET " + P + "/Manage", c => CutoffHandlers.PosWeb(store.All("d2hHead")
                .Where(h => (string)h["branch_id"] == c.Get("branch_id") && like(c, "d2h_no", (string)h["d2h_no"])
                    && (string.IsNullOrEmpty(c.Get("create_date")) || ReportHandlers.InRange((DateTime)h["create_date"], c.Get("create_date"), c.Get("create_date"))))
                .SelectMany(h => details((string)h["d2h_no"]).Where(d => like(c, "sender_mobile", (string)d["SenderMobile"]) && like(c, "sender_name", (string)d["SenderName"]))
                    .Select(d => new { CreateDate = h["create_date"], D2HNo = h["d2h_no"], Status = h["status"] }))));
            r.Add("GET " + P + "/Manage/Item", c => CutoffHandlers.PosWeb(new
            {
                d2h_manage_item = details(c.Get("d2h_no")).Select(d => new
                {
                    id = d["ID"], d2h_no = d["D2HNo"], sender_mobile_no = d["SenderMobile"], sender_name = d["SenderName"], consignment_no = d["ConsignmentNo"], package_seq_no = d["PackageNo"],
                    dim_package_id = d["DimWtPackageID"], width = d["Width"], length = d["Length"], height = d["Height"], chargeable_weight = d["ChargeableWeight"],
                    recipient_mobile_no = d["RecipientMobile"], recipient_name = d["RecipientName"], recipient_address = d["RecipientAddress"], recipient_postal_code_id = d["RecipientPostalCodeID"], service_code = d["ServiceCode"], cms_order_no = d["CMSOrderNo"]
                })
            }));
            // D2HHistoryService: the parcels scanned in a date range, a paid one with the receipt its consignment's shipment was paid by.
            Func<JToken, JObject> receipt = d => store.Find("receipt", (string)store.Find("shipment", (string)d["ConsignmentNo"])?["receiptNo"]);
            r.Add("GET " + P + "/Report", c => CutoffHandlers.PosWeb(new
            {
                d2h_report = store.All("d2h").Where(s => (string)s["branch_id"] == c.Get("branch_id") && like(c, "d2h_no", (string)s["d2h_no"]) && ReportHandlers.InRange((DateTime)s["create_date"], c.Get("date_from"), c.Get("date_to")))
                    .SelectMany(s => ((JArray)s["details"]).Where(d => like(c, "sender_mobile", (string)d["SenderMobile"]) && like(c, "sender_name", (string)d["SenderName"])).Select(d => { var paid = receipt(d); return new
                    {
                        id = d["ID"], consignment_no = d["ConsignmentNo"], package_seq_no = d["PackageNo"], created_shipment = store.Find("d2hShipment", (string)d["ConsignmentNo"] + "/" + d["PackageNo"]) != null,
                        d2h_no = d["D2HNo"], branch_id = s["branch_id"], sender_name = d["SenderName"], sender_mobile = d["SenderMobile"], recipient_name = d["RecipientName"], recipient_mobile = d["RecipientMobile"],
                        recipient_address = d["RecipientAddress"], recipient_postalcode_id = d["RecipientPostalCodeID"], service_code = d["ServiceCode"], package_id = d["PackageID"], dim_weight_package_id = d["DimWtPackageID"],
                        weight = d["Weight"], width = d["Width"], length = d["Length"], height = d["Height"], chargeable_weight = d["ChargeableWeight"], qty = 1, cms_order_no = d["CMSOrderNo"],
                        cod_amount = d["CODAmount"], cod_account = d["CODAccountID"], trans = d["TRANS"], ras = d["RAS"], fuel = d["FUEL"], user_id = d["UserID"],
                        receipt_no = paid?["receiptNo"], receipt_date = paid?["receiptDate"], receipt_type = paid?["receivedType"]
                    }; }))
            }));

            // D2HShipmentService / D2HService.CreateD2HToShipment: each scanned package, whether it is a shipment yet (by consignment, the scan's
            // check, only those of slips no longer open for scanning: another parcel of a consignment made while its slip is open is still taken);
            // the packages asked for are converted into shipments to create, and each created one is kept.
            Func<JToken, JObject> shipment = d => new JObject
            {
                ["consignment_no"] = d["ConsignmentNo"], ["package_seq_no"] = d["PackageNo"], ["d2h_no"] = d["D2HNo"], ["save_datetime"] = d["SIPDate"],
                ["created_shipment"] = store.Find("d2hShipment", (string)d["ConsignmentNo"] + "/" + d["PackageNo"]) != null
            };
            r.Add("GET " + P + "/Shipment", c => CutoffHandlers.PosWeb(new
            {
                d2h_shipment = (c.Get("d2h_no") != null ? details(c.Get("d2h_no")) : store.All("d2h").Where(s => !new[] { "Created", "Pending" }.Contains((string)store.Find("d2hHead", (string)s["d2h_no"])?["status"]))
                    .SelectMany(s => (JArray)s["details"]).Where(d => (string)d["ConsignmentNo"] == c.Get("consignment_no"))).Select(shipment)
            }));
            r.Add("POST " + P + "/Shipment/Convert", c => CutoffHandlers.PosWeb(c.Json["d2h_convert_shipments"].Select(x => store.All("d2h").SelectMany(s => (JArray)s["details"])
                .FirstOrDefault(d => (string)d["ConsignmentNo"] == (string)x["consignment_no"] && (int)d["PackageNo"] == (int)x["package_seq_no"])).Where(d => d != null).Select(d => new
                {
                    d2h_no = d["D2HNo"], consignment_no = d["ConsignmentNo"],
                    tb_shipment = new { consignment_no = d["ConsignmentNo"], sender_name = d["SenderName"], sender_mobile1 = d["SenderMobile"], recipient_name = d["RecipientName"], recipient_mobile1 = d["RecipientMobile"], recipient_address = d["RecipientAddress"], recipient_postal_code_id = d["RecipientPostalCodeID"], parcel_size = d["DimWtPackageID"] },
                    tb_package_detail = new[] { new { package_no = d["PackageNo"] } }
                })));
            r.Add("POST " + P + "/Shipment/Create", c =>
            {
                var model = c.Json["d2h_shipment"];
                var package = (int?)model["tb_package_detail"]?.FirstOrDefault()?["package_no"];
                var detail = details((string)model["d2h_no"]).FirstOrDefault(d => (string)d["ConsignmentNo"] == (string)model["consignment_no"] && (package == null || (int)d["PackageNo"] == package));
                if (detail == null) return CutoffHandlers.PosWeb(null, 404, "Not found");
                store.Save("d2hShipment", (string)detail["ConsignmentNo"] + "/" + detail["PackageNo"], (JObject)model);
                // the shipment a receipt is then saved for, kept as CreateShipment keeps one (sender, recipient with its postal code, service and
                // the postal code's route, as GetDataByConsignment and PrintReceipt read them), with the slip's packages of the consignment (its stickers)
                var postal = store.Seed.PostalCode((string)detail["RecipientPostalCodeID"]);
                var create = new JObject
                {
                    ["consignmentNo"] = detail["ConsignmentNo"], ["createdDate"] = DateTime.Now, ["serviceCode"] = detail["ServiceCode"] ?? postal?["serviceCode"], ["routeCode"] = postal?["routeCode"], ["linehualRoute"] = postal?["linehualRoute"],
                    ["sender"] = new JObject { ["senderName"] = detail["SenderName"], ["mobileNo"] = detail["SenderMobile"] },
                    ["recipient"] = new JObject { ["recipientName"] = detail["RecipientName"], ["mobileNo"] = detail["RecipientMobile"], ["recipientAddress1"] = detail["RecipientAddress"], ["recipientDistrict"] = postal?["district"],
                        ["recipientAmphur"] = postal?["amphur"], ["recipientProvince"] = postal?["province"], ["recipientPostalCode"] = postal?["postalCode"], ["recipientPostalCodeId"] = detail["RecipientPostalCodeID"] }
                };
                var record = store.Find("shipment", (string)detail["ConsignmentNo"])
                    ?? store.Save("shipment", (string)detail["ConsignmentNo"], new JObject { ["consignmentNo"] = detail["ConsignmentNo"], ["branchId"] = store.Find("d2h", (string)detail["D2HNo"])["branch_id"], ["create"] = create, ["shipment"] = model["tb_shipment"] });
                var packages = details((string)detail["D2HNo"]).Where(d => (string)d["ConsignmentNo"] == (string)detail["ConsignmentNo"]).ToList();
                record["packageDetail"] = new JArray(packages.Select(d => new JObject { ["packageNo"] = d["PackageNo"], ["packageType"] = d["DimWtPackageID"], ["weight"] = (double?)d["Weight"] ?? 0, ["breadth"] = (int?)d["Width"] ?? 0, ["length"] = (int?)d["Length"] ?? 0, ["height"] = (int?)d["Height"] ?? 0 }));
                // the receipt's transport line and the MDE export: the consignment's parcels, their weight, service and charges, in SaveShipment's names
                (record["shipment"]["consignmentNo"], record["shipment"]["qty"], record["shipment"]["weight"], record["shipment"]["serviceCode"], record["shipment"]["surcharge"]) =
                    (detail["ConsignmentNo"], packages.Count, packages.Sum(d => (double?)d["Weight"] ?? 0), record["create"]?["serviceCode"], packages.Sum(d => (decimal)d["TRANS"] + (decimal)d["RAS"] + (decimal)d["FUEL"]));
                return CutoffHandlers.PosWeb(shipment(detail));
            });
            // PackageService.GetDimensionHistories (the PVS screen's used sizes): {branch_id,telephone} -> the sender's sizes kept with the slips, each once.
            r.Add("POST " + Routes.PosWeb + "/dimension-history", c => CutoffHandlers.PosWeb(store.All("d2h").Where(s => (string)s["branch_id"] == c.Get("branch_id"))
                .SelectMany(s => (JArray)s["details"]).Where(d => (string)d["SenderMobile"] == c.Get("telephone") && (int?)d["Width"] > 0)
                .Select(d => new { length = (int?)d["Length"], width = (int?)d["Width"], height = (int?)d["Height"] }).Distinct()));
            // D2HShipmentService.GetTransitInfoAPI: the recipient postal code's route and zone, as the drop-off paths give them.
            r.Add("POST " + P + "/TransitInfo", c =>
            {
                var postal = store.Seed.PostalCode(c.Get("RecipientPostalCode"));
                if (postal == null) return CutoffHandlers.PosWeb(null, 404, "Postal code not found");
                return CutoffHandlers.PosWeb(new { consignment_no = c.Get("ConsignmentNo"), dc_code = postal["routeCode"], dc_zone = postal["pricezone"], linehual_route = postal["linehualRoute"], service_code = c.Get("ServiceCode") ?? postal["serviceCode"] });
            });
        }

        /// <summary>
        /// CMSService.GetCMSAPI from the D2H scan ({scan_qr_value,d2h_no,user_id}, on the CMS scan path): the parcel of the QR's first
        /// part (consignment no. or QR code) from data/easyship.json as cms_api, with the scan item, the MDE part and, for a COD parcel, the COD part.
        /// </summary>
        public static object Scan(Call c, Store store)
        {
            var qr = c.Get("scan_qr_value").Trim().Split(' ');
            var o = ((JArray)store.Seed["easyship"]).OfType<JObject>().FirstOrDefault(x => (string)x["qrcode"] == qr[0] || (string)x["consignment_no"] == qr[0]);
            if (o == null) return Reply.NotFound(c);
            var postal = store.Seed.PostalCode((string)o["recipient_zipcode"]);
            var (no, cod) = ((string)o["consignment_no"], decimal.Parse((string)o["cod_amount"] ?? "0"));
            return new
            {
                cms_api = o,
                d2h_scan_item = new { d2h_no = c.Get("d2h_no"), scan_qr_value = c.Get("scan_qr_value"), scan_qr_datetime = DateTime.Now, consignment_no = no, package_seq_no = qr.Length > 1 ? int.Parse(qr[1]) : 1, cod_account = o["cod_account_id"], cod_amount = cod, cms_order_number = o["order_number"] },
                d2h_mde = new { consignment_no = no, sender_name = o["sender_name"], sender_mobile_no = o["sender_mobile"], recipient_name = o["recipient_name"], recipient_mobile_no = o["recipient_mobile"], recipient_address = o["recipient_address"], recipient_postalcode_id = postal == null ? (int?)null : (int)postal["postalCodeId"] },
                d2h_cod = cod > 0 ? new { consignment_no = no, cod_account = o["cod_account_id"], cod_amount = cod } : null
            };
        }
    }
}
