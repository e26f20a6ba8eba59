// A stand-in for the company's back end, for running and testing WinPos here:
// the DropoffOnCounter library's Grab drop-off screen (frmDropoffGrab): booking look-up, labels, temp saves,
// drop-off receipts, booking deposit, shipments for Grab and the Kafka drop status.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static class DropOffHandlers
    {
        public static void Register(Router r, Store store)
        {
            var seed = store.Seed;
            // The library's DropOff/Print API (sApiDetail) and its shipment API (sApiDropOffDetail) may be configured
            // with either address, so both answer.
            var apis = new[] { Routes.Serverless, Routes.DropOff };

            // frmDropoffGrab.ScanBooking: ReqShipmentModel{branchId,booking,...} -> ResConDropAlreadyModel{status,bookingInfo[BookingFirstMileDetail]}.
            r.Add(apis, "POST /DropOff/Shipment", c =>
            {
                var booking = Booking(seed, c.Get("booking"));
                if (booking == null) return Json.Status(null, "404", "ไม่พบข้อมูล booking");
                if (store.Find("deposit", (string)booking["bookingNo"]) != null) return Json.Status(null, "400", "booking นี้นำฝากแล้ว");
                return Json.Status(new { bookingInfo = booking["parcels"].Select(p => BookingDetail(seed, booking, (JObject)p)) });
            });

            // frmDropoffGrab.ToPrintLP: ResPrintLPModel{status, tb_ShipmentDropOff, tb_ShipmentDropOffPackage}.
            r.Add(apis, "GET /Print/PrintLicencePlateDropOff/{branchId}", c =>
            {
                var (booking, parcel) = Parcel(seed, c.Get("consignmentNo"));
                if (parcel == null) return Json.Status(null, "404", "ไม่พบข้อมูล Consignment");
                var postal = seed.PostalCode((string)parcel["recipient_zipcode"]);
                return Json.Status(new
                {
                    tb_ShipmentDropOff = new
                    {
                        custId = (string)booking["bookingNo"],
                        consignmentNo = (string)parcel["consignment"],
                        senderName = (string)parcel["sender_name"],
                        senderAddress = (string)parcel["sender_address"],
                        senderProvince = (string)parcel["sender_province"],
                        senderMobile1 = (string)parcel["sender_mobile"],
                        recipientName = (string)parcel["recipient_name"],
                        recipientAddress = (string)parcel["recipient_address"],
                        recipientSubDistrict = (string)parcel["recipient_subdistrict"],
                        recipientDistrict = (string)parcel["recipient_district"],
                        recipientProvince = (string)parcel["recipient_province"],
                        recipientPostalCode = (string)parcel["recipient_zipcode"],
                        recipientMobile1 = (string)parcel["recipient_mobile"],
                        serviceCode = (string)postal?["serviceCode"],
                        routeCode = (string)postal?["routeCode"],
                        linehualRoute = (string)postal?["linehualRoute"],
                        dcCode = (string)postal?["routeCode"],
                        dcZone = (string)postal?["pricezone"],
                        batchType = "DROPOFF",
                        totalPackage = (int)parcel["totalPackage"],
                        waybillType = "GRAB",
                        exchangeRemark = "",
                        estDelDate = EstDelDate(seed, (string)postal?["serviceCode"]),
                    },
                    tb_ShipmentDropOffPackage = new JArray(),
                });
            });

            // frmDropoffGrab.SaveTempShipment: SaveTempShipmentModel{consignmentNo,packageNo,dimWeight,...,branchId,userId}
            // -> ResSaveTempShipmentModel{status,totalCon,totalBox,shipmentDetail[{id,consignmentNo,packageNo,dimWeight}]}: the user's weighed packages so far.
            r.Add(apis, "POST /DropOff/SaveTempShipment", c =>
            {
                if (Parcel(seed, c.Get("consignmentNo")).Parcel == null) return Json.Status(null, "404", "ไม่พบข้อมูล Consignment");
                var owner = c.Get("branchId") + "|" + c.Get("userId");
                var temp = store.Find("dropoffTemp", owner) ?? store.Save("dropoffTemp", owner, new JObject { ["packages"] = new JArray() });
                var packages = (JArray)temp["packages"];
                packages.Where(p => (string)p["consignmentNo"] == c.Get("consignmentNo") && (string)p["packageNo"] == c.Get("packageNo")).ToList().ForEach(p => p.Remove());
                packages.Add(new JObject
                {
                    ["id"] = packages.Count + 1,
                    ["consignmentNo"] = c.Get("consignmentNo"),
                    ["packageNo"] = int.Parse(c.Get("packageNo")),
                    ["dimWeight"] = double.Parse(c.Get("dimWeight") ?? "0"),
                });
                return Json.Status(new { totalCon = packages.Select(p => (string)p["consignmentNo"]).Distinct().Count(), totalBox = packages.Count, shipmentDetail = packages });
            });

            // frmDropoffGrab.SaveReceivedGrab: {branchId,userId,userName} -> {status, tb_ReceivedDropOffHead{receivedNo,...}}.
            // The drop-off receipt takes the packages this user weighed; its number is a running number.
            r.Add(apis, "POST /DropOff/SaveReceivedV2", c =>
            {
                var owner = c.Get("branchId") + "|" + c.Get("userId");
                var packages = (JArray)store.Find("dropoffTemp", owner)?["packages"];
                if (packages == null || packages.Count == 0) return Json.Status(new { tb_ReceivedDropOffHead = new { receivedNo = "" } }, "400", "ไม่พบพัสดุที่รอรับ");
                var receivedNo = store.Next("DO" + c.Get("branchId"));
                var received = new JObject
                {
                    ["receivedNo"] = receivedNo,
                    ["receivedDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    ["branchId"] = c.Get("branchId"),
                    ["userId"] = c.Get("userId"),
                    ["userName"] = c.Get("userName"),
                    ["packages"] = packages,
                };
                store.Save("dropoffReceived", receivedNo, received);
                store.Save("dropoffTemp", owner, new JObject { ["packages"] = new JArray() });
                return Json.Status(new { tb_ReceivedDropOffHead = Head(seed, received) });
            });

            // frmDropoffGrab.SaveReceivedGrab -> PrintHelper.PrintReceived: ResSaveReceivedModel{status, tb_ReceivedDropOffHead, tb_ReceivedDropOffDetail}.
            r.Add(apis, "GET /Print/PrintReceivedDropOff/{branchId}", c =>
            {
                var received = store.Find("dropoffReceived", c.Get("receivedNo"));
                if (received == null) return Json.Status(null, "404", "ไม่พบใบรับฝาก");
                var details = Consignments(received).Select(con =>
                {
                    var parcel = Parcel(seed, con).Parcel;
                    var postal = seed.PostalCode((string)parcel["recipient_zipcode"]);
                    return new
                    {
                        consignmentNo = con,
                        recipientName = (string)parcel["recipient_name"],
                        recipientMobile = (string)parcel["recipient_mobile"],
                        recepientPostalcode = (string)parcel["recipient_zipcode"],
                        senderName = (string)parcel["sender_name"],
                        qty = received["packages"].Count(p => (string)p["consignmentNo"] == con),
                        totalPackage = (int)parcel["totalPackage"],
                        routeCode = (string)postal?["routeCode"],
                        canceled = false,
                        estDeldate = EstDelDate(seed, (string)postal?["serviceCode"]).ToString("dd/MM/yyyy"),
                    };
                });
                return Json.Status(new { tb_ReceivedDropOffHead = Head(seed, received), tb_ReceivedDropOffDetail = details });
            });

            // frmDropoffGrab.SaveShipmentToServer: ResGetShipmentGrab{status, consignmentDetail[ReqSaveShipmentForGrabDetail]} of a drop-off receipt.
            r.Add(apis, "GET /DropOff/GetShipmentGrab/{receivedNo}", c =>
            {
                var received = store.Find("dropoffReceived", c.Get("receivedNo"));
                if (received == null) return Json.Status(null, "404", "ไม่พบใบรับฝาก");
                return Json.Status(new
                {
                    consignmentDetail = Consignments(received).Select(con =>
                    {
                        var (booking, parcel) = Parcel(seed, con);
                        var d = BookingDetail(seed, booking, parcel);
                        var postal = seed.PostalCode((string)parcel["recipient_zipcode"]);
                        return new
                        {
                            consignmentNo = con,
                            senderName = d["sender_name"],
                            senderMobile = d["sender_mobile"],
                            recipientName = d["recipient_name"],
                            recipientMobile = d["recipient_mobile"],
                            recipientAddress = d["recipient_address"],
                            recipientSubdistrict = d["recipient_subdistrict"],
                            recipientDistrict = d["recipient_district"],
                            recipientProvince = d["recipient_province"],
                            recipientZipcode = d["recipient_zipcode"],
                            recipientZipcodeId = (string)postal?["postalCodeId"],
                            price = d["price"],
                            dropoffLocation = (string)received["branchId"],
                            receiptDropoffNo = (string)received["receivedNo"],
                            routeCode = d["routeCode"],
                            linehualRoute = d["linehualRoute"],
                            dcCode = d["dcCode"],
                            dcZone = d["dcZone"],
                            refNo = (string)booking["bookingNo"],
                            serviceCode = d["serviceCode"],
                        };
                    }),
                });
            });

            // frmDropoffGrab.SaveShipmentToServer: ReqSaveShipmentForGrabModel, kept under the booking; its status is read.
            r.Add(apis, "POST /Shipment/SaveShipmentForGrab", c =>
            {
                store.Save("grabShipment", c.Get("bookingNo"), (JObject)c.Json);
                return Json.Status();
            });

            // frmDropoffGrab.SaveBooking (sApiFirstSmile): {bookingNo,branchId} -> {error,code,description}.
            r.Add("POST " + Routes.FirstmilePos + "/v1/booking/deposit", c =>
            {
                var booking = Booking(seed, c.Get("bookingNo"));
                if (booking == null) return new { error = true, code = "404", description = "booking not found" };
                store.Save("deposit", (string)booking["bookingNo"], (JObject)c.Json);
                return new { error = false, code = "200", description = "deposited" };
            });

            // PrintHelper.PrintReceived -> KafkaService.SendKafka: DropStatusProduceRequest -> BaseResponse{response_code,response_description}.
            r.Add("POST " + Routes.PosWeb + "/kafka/sync-drop-status", c =>
            {
                store.Save("dropStatus", Guid.NewGuid().ToString(), (JObject)c.Json);
                return new { response_code = 200, response_description = "Success" };
            });
        }

        private static JObject Booking(Seed seed, string bookingNo) =>
            ((JArray)seed["bookings"]).OfType<JObject>().FirstOrDefault(b => string.Equals((string)b["bookingNo"], bookingNo, StringComparison.OrdinalIgnoreCase));

        private static (JObject Booking, JObject Parcel) Parcel(Seed seed, string consignment)
        {
            foreach (var booking in ((JArray)seed["bookings"]).OfType<JObject>())
                foreach (var parcel in booking["parcels"].OfType<JObject>())
                    if (string.Equals((string)parcel["consignment"], consignment, StringComparison.OrdinalIgnoreCase)) return (booking, parcel);
            // A JalratroFriends (KF) consignment (data/kfbatches.json) goes through the same drop-off steps: its batch stands for the booking.
            var batches = (JArray)seed["kfbatches"];
            var kf = LibraryHandlers.KfConsignment(batches, consignment);
            if (kf == null) return (null, null);
            var batch = batches.First(b => b["consignments"].Any(x => (string)x["consignmentNo"] == (string)kf["consignmentNo"]));
            return (new JObject { ["bookingNo"] = batch["batchNo"], ["branchId"] = seed.BranchId }, new JObject
            {
                ["consignment"] = kf["consignmentNo"], ["size"] = kf["packages"].First()["sizeId"], ["totalPackage"] = kf["packages"].Count(),
                ["sender_name"] = kf["senderName"], ["sender_mobile"] = kf["senderMobile1"], ["sender_address"] = kf["senderAddress"], ["sender_province"] = kf["senderProvince"],
                ["recipient_name"] = kf["recipientName"], ["recipient_mobile"] = kf["recipientMobile1"], ["recipient_address"] = kf["recipientAddress"],
                ["recipient_subdistrict"] = kf["recipientSubdistrict"], ["recipient_district"] = kf["recipientDistrict"], ["recipient_province"] = kf["recipientProvince"],
                ["recipient_zipcode"] = kf["recipientZipcode"],
            });
        }

        private static IEnumerable<string> Consignments(JObject received) =>
            received["packages"].Select(p => (string)p["consignmentNo"]).Distinct();

        /// <summary>BookingFirstMileDetail of a seed parcel; price from the rate table by the parcel's size and the recipient's zone.</summary>
        private static JObject BookingDetail(Seed seed, JObject booking, JObject parcel)
        {
            var postal = seed.PostalCode((string)parcel["recipient_zipcode"]);
            var d = new JObject
            {
                ["bookingNo"] = booking["bookingNo"],
                ["BranchId"] = booking["branchId"],
                ["price"] = seed.Price((string)parcel["size"], (string)postal?["pricezone"]) * (int)parcel["totalPackage"],
                ["routeCode"] = postal?["routeCode"],
                ["serviceCode"] = postal?["serviceCode"],
                ["linehualRoute"] = postal?["linehualRoute"],
                ["dcCode"] = postal?["routeCode"],
                ["dcZone"] = postal?["pricezone"],
                ["batchType"] = "DROPOFF",
                ["estDelDate"] = EstDelDate(seed, (string)postal?["serviceCode"]),
            };
            foreach (var name in new[] { "consignment", "sender_name", "sender_mobile", "recipient_name", "recipient_mobile", "recipient_address",
                "recipient_subdistrict", "recipient_district", "recipient_province", "recipient_zipcode" })
                d[name] = parcel[name];
            d["recipient_fulladdress"] = string.Join(" ", new[] { "recipient_address", "recipient_subdistrict", "recipient_district", "recipient_province", "recipient_zipcode" }.Select(n => (string)parcel[n]));
            return d;
        }

        /// <summary>Today plus the service's transit days from the seed.</summary>
        private static DateTime EstDelDate(Seed seed, string serviceCode)
        {
            var service = ((JArray)seed["services"]).FirstOrDefault(s => (string)s["serviceCode"] == serviceCode);
            return DateTime.Today.AddDays((int?)service?["transitDay"] ?? 1);
        }

        private static JObject Head(Seed seed, JObject received)
        {
            var profile = seed.Profile;
            var packages = (JArray)received["packages"];
            return new JObject
            {
                ["receivedNo"] = received["receivedNo"],
                ["receivedDate"] = received["receivedDate"],
                ["totalShipments"] = Consignments(received).Count(),
                ["totalBoxes"] = packages.Count,
                ["totalPackage"] = packages.Count,
                ["companyName"] = profile["taxinvoiceCompanyName"],
                ["companyAddress1"] = profile["taxinvoiceAddress1"],
                ["companyAddress2"] = profile["taxinvoiceAddress2"],
                ["companyTaxId"] = profile["taxId"],
                ["companyTelephone"] = profile["taxinvoiceTelephone"],
                ["userId"] = received["userId"],
                ["userName"] = received["userName"],
                ["branchId"] = received["branchId"],
                ["canceledCon"] = false,
            };
        }
    }
}
