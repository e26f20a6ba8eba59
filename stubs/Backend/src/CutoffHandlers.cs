// A stand-in for the company's back end, for running and testing WinPos here:
// cut-off and scan-out (CutOff/*), the MDE export, pick-up bookings (CutOff/SaveBooking, /posweb/pos/create_booking)
// and the auto-booking calls of BookingService (/posweb/auto-booking/*), from the shipments the program saved.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using static Backend.ReportHandlers;

namespace Backend
{
    public static class CutoffHandlers
    {
        public static void Register(Router r, Store store)
        {
            var seed = store.Seed;
            const string S = Routes.Serverless;

            // The batches the trucks took before (data/batches.json), with their bags and shipments, as scan-out keeps them.
            foreach (var batch in ((JArray)seed["batches"]).OfType<JObject>())
            {
                foreach (var bag in ((JArray)batch["bags"]).OfType<JObject>()) { bag["batchNo"] = batch["batchNo"]; store.Save("bag", (string)bag["bagNo"], bag); }
                foreach (var s in ((JArray)batch["shipments"]).OfType<JObject>()) { s["batchNo"] = batch["batchNo"]; store.Save("shipment", Con(s), s); }
                batch.Remove("bags");
                batch.Remove("shipments");
                store.Save("batch", (string)batch["batchNo"], batch);
            }

            // Shipments with a receipt, not cancelled, not yet in a batch or bag: what scan-out may take.
            Func<JObject[]> ready = () => store.All("shipment")
                .Where(s => s["receiptNo"] != null && s["canceled"] == null && s["batchNo"] == null && s["bagNo"] == null).ToArray();

            // Scanout.GetDataScanOutReady: GetDataScanOutReadyRs{booking[{bookingNo}], readyToScan[ScanOutModel], bagReadyToScan[{bagNo}], batchDetail[ScanOutBatch]}.
            // ScanOutModel is not in the code: one row per package {consignmentNo, packageNo, shipmentType, serviceCode, routeCode, scanOutDatetime, status} is inferred.
            r.Add("GET " + S + "/CutOff/GetScanOut/{branchId}", c => Json.Status(new
            {
                booking = store.All("booking").Where(b => ((DateTime)b["bookingDate"]).Date == DateTime.Today).Select(b => new { bookingNo = (string)b["bookingNo"] }),
                readyToScan = ready().SelectMany(Packages),
                bagReadyToScan = store.All("bag").Where(b => b["batchNo"] == null).Select(b => new { bagNo = (string)b["bagNo"] }),
                batchDetail = store.All("batch").Select(b => b.ToObject<JObject>()),
            }));

            // Scanout.GetBatchDetail: DataGridBatchDetail{batchDetail[BatchDetail]}.
            r.Add("GET " + S + "/CutOff/GetBatchDetail/{branchId}", c => Json.Status(new
            {
                batchDetail = store.All("batch").Select((b, i) => new
                {
                    no = i + 1, batchStatus = (string)b["batchStatus"] ?? "CLOSED", batchNo = (string)b["batchNo"], batchDate = (DateTime?)b["batchDate"],
                    totalShipment = store.All("shipment").Count(s => (string)s["batchNo"] == (string)b["batchNo"]).ToString(),
                    totalWeight = store.All("shipment").Where(s => (string)s["batchNo"] == (string)b["batchNo"]).Sum(s => Num(s["shipment"], "weight")),
                    totalAmount = store.All("shipment").Where(s => (string)s["batchNo"] == (string)b["batchNo"]).Sum(s => Num(s["shipment"], "surcharge")),
                    truckId = (string)b["truckId"], driverId = (string)b["driverId"], driverName = (string)b["driverName"], routeCode = (string)b["routeCode"],
                    batchType = (string)b["batchType"], bookingNo = (string)b["bookingNo"],
                }),
            }));

            // Scanout.GetDataScanOutBagReady: ResGetScanOutToBagModel{status, bagDetails, shipmentDetails[ResGetBagDetailShipmentModel]}.
            r.Add("GET " + S + "/CutOff/GetScanOutToBag/{branchId}", c => Json.Status(new { bagDetails = Bags(store), shipmentDetails = ready().SelectMany(Packages) }));

            // Scanout.GetBagDetail: ResGetBagTotalModel{status, bagDetails[ResGetBagDetailModel]}.
            r.Add("GET " + S + "/CutOff/GetBagDetail/{branchId}", c => Json.Status(new { bagDetails = Bags(store) }));

            // Cutoff.GetBagManifestToExcel(bagNo): ResGetBagManifestToExcelModel{status, shipment[...snake_case], shipmentPackage[...]} of the bag's shipments.
            r.Add("GET " + S + "/Cutoff/GetBagManifestToExcel/{branchId}", c =>
            {
                var bagNo = c.Get("bagNo");
                if (store.Find("bag", bagNo) == null) return Json.Status(null, "404", "ไม่พบข้อมูลถุง " + bagNo);
                var list = store.All("shipment").Where(s => (string)s["bagNo"] == bagNo).ToList();
                return Json.Status(new
                {
                    shipment = list.Select(s => new
                    {
                        batch_bag_no = bagNo, consignment_no = Con(s), payerid = seed.BranchId, payer_name = (string)seed.Profile["branchName"],
                        sender_name = (string)s["create"]?["sender"]?["senderName"], sender_telephone = (string)s["create"]?["sender"]?["mobileNo"],
                        recipient_name = (string)s["create"]?["recipient"]?["recipientName"], recipient_address1 = (string)s["create"]?["recipient"]?["recipientAddress1"],
                        recipient_address2 = (string)s["create"]?["recipient"]?["recipientAddress2"], recipient_zipcode = (string)s["create"]?["recipient"]?["recipientPostalCode"],
                        recipient_telephone = (string)s["create"]?["recipient"]?["mobileNo"], service_code = (string)s["shipment"]?["serviceCode"],
                        declare_value = Num(s["shipment"], "declareValue").ToString(), cod_amount = Num(s["shipment"], "codAmount").ToString(),
                    }),
                    shipmentPackage = list.SelectMany(s => (s["packageDetail"] as JArray ?? new JArray()).Select(p => new
                    {
                        batch_bag_no = bagNo, consignment_no = Con(s), mps_code = (int)Num(p, "packageNo"),
                        pkg_length = Num(p, "length"), pkg_breadth = Num(p, "breadth"), pkg_height = Num(p, "height"), pkg_wt = Num(p, "weight"), pkg_qty = 1,
                    })),
                });
            });

            // Printer.PrintPickUpManifest (PresortService.GetPrintPickUpManifest): GetDataReportManifest{batch header, reportType[], shipmentDetail[],
            // bagDetail[], bagConsignmentDetails[]} of a batch: its shipments outside bags, its bags with their totals, and the shipments in those bags.
            r.Add("GET " + S + "/CutOff/GetPrintPickUpManifest/{branchId}", c =>
            {
                var batch = store.Find("batch", c.Get("batchNo"));
                if (batch == null) return Json.Status(null, "404", "ไม่พบข้อมูล batch " + c.Get("batchNo"));
                var batchNo = (string)batch["batchNo"];
                var list = store.All("shipment").Where(s => (string)s["batchNo"] == batchNo).ToList();
                var inBags = list.Where(s => s["bagNo"] != null).ToList();
                return Json.Status(new
                {
                    batchNo, batchDate = (DateTime?)batch["batchDate"], truckId = (string)batch["truckId"], routeCode = (string)batch["routeCode"], driverId = (string)batch["driverId"],
                    driverName = (string)batch["driverName"], batchType = (string)batch["batchType"], bookingNo = (string)batch["bookingNo"],
                    reportType = new[] { new { reportType = "SHIPMENT", reportNo = 1 }, new { reportType = "BAG", reportNo = 2 } },
                    shipmentDetail = list.Where(s => s["bagNo"] == null).Select((s, i) => new
                    {
                        reportType = "SHIPMENT", consignmentNo = Con(s), createdDate = Date(s).ToString("dd/MM/yyyy HH:mm"), shipmentDate = Date(s),
                        recipientName = (string)s["create"]?["recipient"]?["recipientName"], recipientPostalCode = (string)s["create"]?["recipient"]?["recipientPostalCode"],
                        senderName = (string)s["create"]?["sender"]?["senderName"], parcelWeight = Num(s["shipment"], "weight"), serviceCode = (string)s["shipment"]?["serviceCode"],
                        qty = (int)Num(s["shipment"], "qty"), shipmentType = (string)s["shipment"]?["shipmentType"], shipmentSequence = i + 1, scannedTime = (DateTime?)s["scanOutDatetime"],
                        parcelSize = (string)s["shipment"]?["sizeId"], routeCode = (string)s["shipment"]?["routeCode"], linehualRoute = (string)s["shipment"]?["linehualRoute"],
                    }),
                    bagDetail = store.All("bag").Where(b => (string)b["batchNo"] == batchNo).Select(b =>
                    {
                        var cons = inBags.Where(s => (string)s["bagNo"] == (string)b["bagNo"]).ToList();
                        return new
                        {
                            reportType = "BAG", bagNo = (string)b["bagNo"], bagDate = ((DateTime?)b["bagDate"])?.ToString("dd/MM/yyyy"), totalShipment = cons.Count,
                            totalWeight = cons.Sum(s => Num(s["shipment"], "weight")), totalBox = cons.Sum(s => (int)Num(s["shipment"], "qty")), scannedTime = (DateTime?)b["scanOutDatetime"],
                        };
                    }),
                    bagConsignmentDetails = inBags.Select(s => new { consignmentNo = Con(s), routeCode = (string)s["shipment"]?["routeCode"], linehualRoute = (string)s["shipment"]?["linehualRoute"] }),
                });
            });

            // Cutoff.SaveCutoffDevice: PUT ReqSaveCutoffDeviceModel{branchId,computerName,isCut} -> ResSaveCutoffDeviceModel{status, cutoffTime}; kept per computer.
            r.Add("PUT " + S + "/Cutoff/SaveCutoffDeviceV2", c =>
            {
                var device = (JObject)c.Json;
                var old = store.Find("cutoffDevice", c.Get("computerName"));
                device["cutoffTime"] = (bool?)device["isCut"] == true ? (string)old?["cutoffTime"] ?? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : null;
                store.Save("cutoffDevice", c.Get("computerName"), device);
                return Json.Status(new { cutoffTime = (string)device["cutoffTime"] });
            });

            // FrmEODExport.btnSearch: GetExportDataRs{shipmentDetail[GetExportDataShipmentDetail]} of the day's shipments, each at its amount with its VAT (as its receipt totals it).
            r.Add("GET " + S + "/CutOff/GetExportMDE/{branchId}", c => Json.Status(new
            {
                shipmentDetail = Shipments(store, c.Get("reportDate"), c.Get("reportDate")).Select((s, i) => new
                {
                    row = i + 1, consignmentNo = Con(s), shipmentDate = Date(s).ToString("yyyy-MM-dd"), recipientName = (string)s["create"]?["recipient"]?["recipientName"],
                    recipientAddress1 = (string)s["create"]?["recipient"]?["recipientAddress1"], recipientPostalCode = (string)s["create"]?["recipient"]?["recipientPostalCode"],
                    senderName = (string)s["create"]?["sender"]?["senderName"], qty = (int)Num(s["shipment"], "qty"), weight = Num(s["shipment"], "weight"),
                    serviceCode = (string)s["shipment"]?["serviceCode"], amount = Num(s["shipment"], "surcharge") + Num(s["shipment"], "vasSurcharge") + Num(s["shipment"], "totalVat"),
                    totalDiscount = Num(s["shipment"], "PromotionDiscountAmount"),
                }),
            }));

            // FrmEODExport.btnExportMDE: PUT ExportFileMDERq{branchId,reportDate} -> ExportFileMDERs{totalCon, consignment[...], package[...], swbFile[...]}.
            // A package saved without sizes (a standard size: S, M ...) is taken at its size's box in the seed's rate surcharges.
            JToken Box(JToken p) => Num(p, "length") > 0 ? p : seed.RateSurcharges.OfType<JObject>().FirstOrDefault(x => (string)x["packageType"] == (string)p["packageType"]) ?? p;
            r.Add("PUT " + S + "/CutOff/ExportFileMDE", c =>
            {
                var list = Shipments(store, c.Get("reportDate"), c.Get("reportDate")).ToList();
                return Json.Status(new
                {
                    totalCon = list.Count,
                    consignment = list.Select(s => new
                    {
                        bookingNo = (string)s["bookingNo"], consignmentNo = Con(s), payerId = seed.BranchId, payerName = (string)seed.Profile["branchName"],
                        payerAddress1 = (string)seed.Profile["homeAddress"], payerZipcode = (string)seed.Profile["postalCode"], payerTelephone = (string)seed.Profile["telephone"],
                        paymentMode = "CASH", senderAddress1 = (string)s["create"]?["sender"]?["senderAddress1"], senderZipcode = (string)s["create"]?["sender"]?["senderPostalCode"],
                        recipientAddress1 = (string)s["create"]?["recipient"]?["recipientAddress1"], recipientAddress2 = (string)s["create"]?["recipient"]?["recipientAddress2"],
                        recipientZipcode = (string)s["create"]?["recipient"]?["recipientPostalCode"], serviceCode = (string)s["shipment"]?["serviceCode"],
                        declareValue = Num(s["shipment"], "declareValue").ToString(), codAmount = Num(s["shipment"], "codAmount"),
                    }),
                    package = list.SelectMany(s => (s["packageDetail"] as JArray ?? new JArray()).Select(p => new
                    {
                        consignmentNo = Con(s), mpsCode = (int)Num(p, "packageNo"), pkgLlength = Num(Box(p), "length"), pkgBreadthHeight = Num(Box(p), "breadth"), pkgWeight = Num(p, "weight"), pkgQty = 1,
                    })),
                    swbFile = list.Select(s => new
                    {
                        consignmentNo = Con(s), recipientZipcode = (string)s["create"]?["recipient"]?["recipientPostalCode"], serviceCode = (string)s["shipment"]?["serviceCode"],
                        totalPkg = (int)Num(s["shipment"], "qty"), totalWeight = Num(s["shipment"], "weight"),
                        cbm = (s["packageDetail"] as JArray ?? new JArray()).Select(Box).Sum(p => Num(p, "breadth") * Num(p, "length") * Num(p, "height")) / 1000000,   // cm³ to m³
                    }),
                });
            });

            // BookingService.SaveBooking: SaveBookingRequest -> SaveBookingResponse{statusCode,statusDesc} (flat); kept under bookingNo.
            r.Add("POST " + S + "/CutOff/SaveBooking", c =>
            {
                if (string.IsNullOrWhiteSpace(c.Get("bookingNo"))) return Json.Flat("400", "bookingNo is required");
                store.Save("booking", c.Get("bookingNo"), (JObject)c.Json);
                return Json.Flat();
            });

            // BookingService.GetBookingDetail: BookingDetailsResponse{bookingDetail[BookingDetailsModel]} of the bookings of bookingDate.
            r.Add("GET " + S + "/CutOff/GetBookginDetail/{branchId}", c => new
            {
                bookingDetail = store.All("booking").Where(b => InRange((DateTime)b["bookingDate"], c.Get("bookingDate"), c.Get("bookingDate"))).Select((b, i) =>
                {
                    var cons = store.All("shipment").Where(s => (string)s["bookingNo"] == (string)b["bookingNo"]).ToList();
                    return new
                    {
                        no = i + 1, bookingNo = (string)b["bookingNo"], bookingDate = (DateTime)b["bookingDate"], batchNo = (string)b["batchNo"],
                        totalShipment = cons.Count, totalWeight = cons.Sum(s => Num(s["shipment"], "weight")), totalAmount = cons.Sum(s => Num(s["shipment"], "surcharge")),
                        remark = (string)b["remark"], routeCode = (string)b["routeCode"], pupStatus = Num(b, "pupStatus") > 0,
                        createdBy = (string)b["createdBy"], createdDate = (DateTime?)b["createdDate"] ?? (DateTime)b["bookingDate"],
                    };
                }),
            });

            // BookingService.GetRouteInBooking: the booking's route code as a JSON string (Send<string>).
            r.Add("GET " + S + "/CutOff/GetRouteInBooking/{bookingNo}", c => (string)store.Find("booking", c.Get("bookingNo"))?["routeCode"] ?? "");

            // BookingService.GetShipmentSameDayAPI: ShipmentResponse{ShipmentSameday[{Shipment{...}}], printBatchDate}: the day's same-day (SD) shipments.
            r.Add("GET " + S + "/CutOff/GetShipmentSameDay/{branchId}", c => new
            {
                ShipmentSameday = Shipments(store, c.Get("reportDate"), c.Get("reportDate")).Where(s => (string)s["shipment"]?["serviceCode"] == "SD").Select(s => new
                {
                    Shipment = new
                    {
                        consignmentNo = Con(s), bookingNo = (string)s["bookingNo"], cretatedDatetime = Date(s).ToString("yyyy-MM-dd HH:mm:ss"),
                        senderName = (string)s["create"]?["sender"]?["senderName"], senderMobile1 = (string)s["create"]?["sender"]?["mobileNo"],
                        recipientName = (string)s["create"]?["recipient"]?["recipientName"], recipientMobile1 = (string)s["create"]?["recipient"]?["mobileNo"],
                        recipientPostalCode = (string)s["create"]?["recipient"]?["recipientPostalCode"], serviceCode = "SD",
                    },
                }),
                printBatchDate = DateTime.Now,
            });

            // BookingService.GetShopConsignmentsAPI: BaseResponse<ShopConsingmentsResponse>{result{shop_consignments[ShopConsignmentModel]}}: the day's shipments with a receipt not yet booked.
            r.Add("GET " + S + "/ShopConsignment/{branchId}", c => PosWeb(new
            {
                shop_consignments = Shipments(store, c.Get("reportDate"), c.Get("reportDate")).Where(s => s["receiptNo"] != null && s["bookingNo"] == null && s["canceled"] == null).Select(s => new JObject
                {
                    ["consignment_no"] = Con(s), ["shipment_type"] = s["shipment"]?["shipmentType"], ["mde_datetime"] = Date(s).ToString("yyyy-MM-dd HH:mm:ss"),
                    ["sender_name"] = s["create"]?["sender"]?["senderName"], ["sender_mobile1"] = s["create"]?["sender"]?["mobileNo"],
                    ["recipient_name"] = s["create"]?["recipient"]?["recipientName"], ["recipient_mobile1"] = s["create"]?["recipient"]?["mobileNo"],
                    ["recipient_address"] = s["create"]?["recipient"]?["recipientAddress1"], ["recipient_postal_code"] = s["create"]?["recipient"]?["recipientPostalCode"],
                    ["service_code"] = s["shipment"]?["serviceCode"],
                }),
            }));

            // BookingService.CreateBookingAPI: CreateBookingRequest -> CreateBookingReponse{ResultCode:"200", BookingReturnList[{booking_no,sender_code,sender_name}], BookingNoList}.
            r.Add("POST " + Routes.PosWeb + "/pos/create_booking", c =>
            {
                var rq = c.Json as JObject ?? new JObject();
                var bookingNo = store.Next("BK");
                store.Save("booking", bookingNo, new JObject
                {
                    ["bookingNo"] = bookingNo, ["bookingDate"] = DateTime.Now, ["branchId"] = rq["branch_code"], ["routeCode"] = rq["route_code"],
                    ["senderCode"] = rq["sender_code"], ["senderName"] = rq["sender_name"], ["createdBy"] = rq["created_by"], ["createdDate"] = DateTime.Now, ["request"] = rq,
                });
                return new
                {
                    ResultCode = "200", ResultDescription = "Success", BookingNoList = new[] { bookingNo },
                    BookingReturnList = new[] { new { booking_no = bookingNo, sender_code = (string)rq["sender_code"], sender_name = (string)rq["sender_name"] } },
                };
            });

            // BookingService auto-booking (POSWebAPI, BaseResponse<T> envelope).
            const string A = Routes.PosWeb + "/auto-booking";
            // GetAutoBookingsAPI: AutoBookingResponse{branch_id, booking_date, booking_desc[AutoBookingModel]} of today's saved rounds.
            r.Add("GET " + A, c => PosWeb(new
            {
                branch_id = c.Get("branch_id"), booking_date = DateTime.Today,
                booking_desc = store.All("autoBooking").Where(b => (string)b["branch_id"] == c.Get("branch_id") && ((DateTime)b["round_datetime"]).Date == DateTime.Today),
            }));
            // SaveAutoBookingAPI: AutoBookingSaveRequestModel -> AutoBookingResponse with the branch's rounds so far.
            r.Add("POST " + A + "/save", c =>
            {
                var rq = (JObject)c.Json;
                store.Save("autoBooking", (string)rq["booking_no"], rq);
                return PosWeb(new { branch_id = (string)rq["branch_id"], booking_date = DateTime.Today, booking_desc = store.All("autoBooking").Where(b => (string)b["branch_id"] == (string)rq["branch_id"]) });
            });
            // GetBookingPupStatusAPI: BookingPupStatusResponseModel{BookingPupStatus} (class not in the code; both spellings sent): picked up once a batch took the booking.
            r.Add("GET " + A + "/pup-status", c =>
            {
                var picked = store.All("shipment").Any(s => (string)s["bookingNo"] == c.Get("booking_no") && s["batchNo"] != null);
                return PosWeb(new { BookingPupStatus = picked, booking_pup_status = picked });
            });
            // GetAutoBookingDelayMinuteAPI: AutoBookingDelayMinuteModel{DelayMinute} (class not in the code): the profile's delayMinuteAutoCutOff.
            r.Add("GET " + A + "/delay-minute", c =>
            {
                var minutes = (int?)seed.Profile["delayMinuteAutoCutOff"] ?? 0;
                return PosWeb(new { DelayMinute = minutes, delay_minute = minutes });
            });
            // GetAlreadySendEDIConsignmentInfoAPI: AutoBookingShopConsignmentModel of today: consignments already sent.
            r.Add("GET " + A + "/shop-consignment", c => PosWeb(store.Find("shopConsignment", c.Get("branch_id") + "|" + DateTime.Today.ToString("yyyyMMdd"))
                ?? new JObject { ["branch_id"] = c.Get("branch_id"), ["booking_date"] = DateTime.Today, ["consignments"] = new JArray() }));
            // SaveShopConsignmentsAPI: {shop_consignment{branch_id,user_id,booking_date,booking_no,consignments}} -> ShopConsignmentResponseModel{consignments}.
            // The consignments are marked with the booking and added to today's list.
            r.Add("POST " + A + "/save-shop-consignment", c =>
            {
                var rq = (JObject)c.Json["shop_consignment"] ?? new JObject();
                var key = (string)rq["branch_id"] + "|" + DateTime.Today.ToString("yyyyMMdd");
                var day = store.Find("shopConsignment", key) ?? new JObject { ["branch_id"] = rq["branch_id"], ["booking_date"] = DateTime.Today, ["consignments"] = new JArray() };
                day["user_id"] = rq["user_id"];
                day["booking_no"] = rq["booking_no"];
                foreach (var con in (rq["consignments"] as JArray ?? new JArray()).Select(x => (string)x))
                {
                    if (!day["consignments"].Any(x => (string)x == con)) ((JArray)day["consignments"]).Add(con);
                    var s = store.Find("shipment", con);
                    if (s != null) s["bookingNo"] = rq["booking_no"];
                }
                store.Save("shopConsignment", key, day);
                return PosWeb(new { consignments = rq["consignments"] ?? new JArray() });
            });
        }

        /// <summary>The POS web envelope: {"response_code":200,"response_description":...,"result":...}.</summary>
        public static JObject PosWeb(object result, int code = 200, string description = "Success") =>
            new JObject { ["response_code"] = code, ["response_description"] = description, ["result"] = result == null ? null : JToken.FromObject(result) };

        /// <summary>One scan-out row per package of a shipment (ResGetBagDetailShipmentModel).</summary>
        private static System.Collections.Generic.IEnumerable<object> Packages(JObject s) =>
            Enumerable.Range(1, Math.Max(1, (int)Num(s["shipment"], "qty"))).Select(n => new
            {
                consignmentNo = Con(s), packageNo = n.ToString(), shipmentType = (string)s["shipment"]?["shipmentType"], payerId = (string)s["branchId"],
                serviceCode = (string)s["shipment"]?["serviceCode"], routeCode = (string)s["shipment"]?["routeCode"],
                displayScanOut = "N", scanOutDatetime = DateTime.MinValue, status = "READY", batchType = "SHIPMENT",
            });

        private static object Bags(Store store) => store.All("bag").Select((b, i) =>
        {
            var cons = store.All("shipment").Where(s => (string)s["bagNo"] == (string)b["bagNo"]).ToList();
            return new
            {
                no = i + 1, bagDate = (DateTime?)b["bagDate"], bagNo = (string)b["bagNo"], totalShipment = cons.Count,
                totalWeight = cons.Sum(s => Num(s["shipment"], "weight")), totalBox = cons.Sum(s => (int)Num(s["shipment"], "qty")),
                totalAmount = cons.Sum(s => Num(s["shipment"], "surcharge")), bagStatus = (string)b["bagStatus"] ?? "OPEN", batchType = (string)b["batchType"] ?? "SHIPMENT",
            };
        }).ToList();
    }
}
