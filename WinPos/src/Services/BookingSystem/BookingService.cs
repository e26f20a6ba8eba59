/*
 * Books parcel pickups for the branch, either manually through SaveBooking or on a timed automatic
 * cycle through AutoBooking, by calling two HTTP services configured as ApiUrl and POSWebAPI plus
 * the TELSAVIA EDI service. In the automatic path, GetRequestPickupDateTime decides whether the
 * current minute opens a round, and GetAutoBookingHistory stops an already recorded round from
 * going further. The pending consignments are then either added to today's open AutoBooking
 * booking or passed to SaveAutoBooking, which creates a new booking. ShopCommon holds the shared
 * state read and written across calls: the cached delay minute, the cut-off time and the in-memory
 * list of recorded rounds. Each API helper builds an ApiRequestModel, logs the request and
 * response as JSON, and then either returns an empty or null fallback or rethrows the message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Log;
using WinPos.Models;
using WinPos.Services.TELSAVIA;
using Newtonsoft.Json;

namespace WinPos.Services.BookingSystem
{
    /// <summary>
    /// All members are static, so the caches here and in ShopCommon are shared by every caller of
    /// the class.
    /// </summary>
    public static class BookingService
    {
        /// <summary>
        /// Supplies the AppId/AppKey pairs: the serverless pair for ApiUrl calls, the PosWebAPI
        /// pair for create_booking and the PosWeb pair for the auto-booking endpoints on POSWebAPI.
        /// </summary>
        private static readonly Config _config = new Config();
        /// <summary>
        /// One shared RequestAPI instance sends every request made by this class.
        /// </summary>
        private static readonly RequestAPI _requestAPI = new RequestAPI(false);
        /// <summary>
        /// Every date string sent to the APIs is formatted with this fixed culture, so the year and
        /// month come from the Gregorian calendar whatever the machine's current culture is.
        /// </summary>
        private static readonly CultureInfo _enUS = new CultureInfo("en-US");
        /// <summary>
        /// The initializer runs inside the static constructor, so DeclaringType here resolves to
        /// BookingService and the log is named after it.
        /// </summary>
        private static readonly ILogService _log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Runs one auto-booking check and logs every exception instead of throwing, so a repeating
        /// caller keeps working after a failure. counterNo only affects timing: its parity shifts
        /// the trigger minute in GetRequestPickupDateTime.
        /// </summary>
        public static void AutoBooking(int counterNo)
        {
            try
            {
                // Null means the current minute is not a trigger minute for any round, so the call
                // does nothing.
                var autoBooking = GetRequestPickupDateTime(counterNo);

                if (autoBooking == null) return;

                var autoBookingHistory = GetAutoBookingHistory(autoBooking);

                // GetAutoBookingHistory only returns an entry whose RoundDateTime equals this
                // round, so this test is true exactly when the round is already recorded in memory
                // or on the server; a null history compares unequal and the run continues.
                if (autoBooking.RoundDateTime == autoBookingHistory?.RoundDateTime) return;

                // A failed or empty fetch ends the run before any booking is looked up or created.
                var shopConsignments = GetShopConsignmentsAPI() ?? new List<ShopConsignmentModel>();

                if (!shopConsignments.Any()) return;

                // A failed fetch yields an empty list, which leaves lastBooking null and sends the
                // run down the create-new-booking path.
                var bookings = GetBookingDetailAPI(DateTime.Today) ?? new List<BookingDetailsModel>();
                // Takes the first booking in the returned order that is not picked up and whose
                // creator is AutoBooking, compared case-insensitively through ToUpper;
                // PrepareRequestCreateBooking puts that creator on automatic bookings.
                var lastBooking = bookings.FirstOrDefault(x => !x.pupStatus && x.createdBy.ToUpper() == "AutoBooking".ToUpper());

                // No open automatic booking today: keep only the unsent consignments and create a
                // fresh booking for them.
                if (lastBooking == null)
                {
                    var _shopConsignmentRequest = PrepareShopConsignmentRequest(shopConsignments);

                    SaveAutoBooking(autoBooking, _shopConsignmentRequest);
                }
                else
                {
                    // lastBooking is non-null in this branch, so the history booking number is
                    // used only when the listed booking carries no number.
                    var bookingNo = lastBooking?.bookingNo ?? autoBookingHistory?.BookingNo ?? string.Empty;
                    // A blank number counts as picked up and forces a new booking without calling
                    // the status API; the status API itself answers false on any failure, so an
                    // unreachable service leads to the existing booking being reused.
                    bool isPups = string.IsNullOrWhiteSpace(bookingNo) || CheckBookingPupStatusAPI(bookingNo); ;

                    // Still open: send the new consignments to the existing booking through EDI
                    // instead of creating another booking.
                    if (!isPups)
                    {
                        var _shopConsignmentRequest = PrepareShopConsignmentRequest(shopConsignments);

                        // With nothing new to send, the EDI call is skipped, but the round is
                        // still recorded below with a count of zero, so later calls in this round
                        // stop at the history check.
                        if (_shopConsignmentRequest.Any())
                        {
                            var autoBookingShopConsignment = TELSAVIAService.SendEDIConsignmentInfo(bookingNo, _shopConsignmentRequest);
                            // Records the consignment numbers returned by the EDI call, not the
                            // request list, against the existing booking.
                            SaveShopConsignmentsAPI(bookingNo, autoBookingShopConsignment.Consignments);
                        }

                        // The in-memory entry is written before the server history, so the next
                        // call in this round stops at the history check even if the server save
                        // fails, because SaveAutoBookingHistoryAPI only logs its errors.
                        autoBooking.BookingNo = bookingNo;
                        autoBooking.ConsignmentCount = _shopConsignmentRequest.Count();
                        SaveShopAutoBookings(autoBooking);
                        SaveAutoBookingHistoryAPI(autoBooking);
                    }
                    else
                    {
                        // Booking already picked up, or no booking number known: the consignments
                        // go into a new booking instead.
                        var _shopConsignmentRequest = PrepareShopConsignmentRequest(shopConsignments);
                        SaveAutoBooking(autoBooking, _shopConsignmentRequest);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the inner exception's message when there is one, otherwise the outer one;
                // nothing is rethrown, so failures from any step, including the rethrow in
                // SaveAutoBooking, end here.
                string msgLog = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + msgLog);
            }
        }

        /// <summary>
        /// Appends the round to the shared in-memory history, creating the list on first use; the
        /// assignment back is what stores a newly created list in ShopCommon.
        /// </summary>
        private static void SaveShopAutoBookings(AutoBookingModel autoBooking)
        {
            var autoBookings = ShopCommon.AutoBookings ?? new List<AutoBookingModel>();
            autoBookings.Add(autoBooking);
            ShopCommon.AutoBookings = autoBookings;
        }

        /// <summary>
        /// Returns the consignments not yet reported as sent for this branch, each with its Remark
        /// set to the AutoBooking text; the input items are changed in place. If the sent record
        /// cannot be fetched it is treated as empty, so every non-null consignment passes. Any
        /// exception yields an empty list, which makes SaveAutoBooking create nothing and the reuse
        /// path in AutoBooking skip the EDI call.
        /// </summary>
        private static List<ShopConsignmentModel> PrepareShopConsignmentRequest(List<ShopConsignmentModel> shopConsignments)
        {
            try
            {
                var autoBookingShopConsignments = GetAlreadySendEDIConsignmentInfoAPI() ?? new AutoBookingShopConsignmentModel();
                var _shopConsignments = new List<ShopConsignmentModel>();
                var consignments = autoBookingShopConsignments?.Consignments ?? new List<string>();
                // A lookup, unlike a dictionary, accepts repeated consignment numbers without
                // throwing.
                var indexedCopy = consignments.ToLookup(consignment => consignment);

                foreach (var item in shopConsignments)
                {
                    // Null entries are dropped here, so SaveAutoBooking's projection of
                    // ConsignmentNo later reads only non-null items.
                    if (item == null) continue;

                    var matches = indexedCopy.GetValues(item.ConsignmentNo);

                    // A consignment whose number already has matches in the sent record is
                    // skipped, so it is not submitted twice.
                    if (matches.Any()) continue;

                    item.Remark = "POS AutoBooking";
                    _shopConsignments.Add(item);
                }

                return _shopConsignments;
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {ex.Message}"));
                return new List<ShopConsignmentModel>();
            }
        }

        /// <summary>
        /// Decides whether the current minute opens an auto-booking round and which round it is.
        /// Three checks run in order and the first match wins: the branch cut-off time from
        /// ShopCommon, then the rounds at hours 10 and 14 through CheckBookingTime. Returns null
        /// when none matches.
        /// </summary>
        private static AutoBookingModel GetRequestPickupDateTime(int counterNo)
        {
            var currentDate = DateTime.Today;
            var currentDateTime = DateTime.Now;
            var delayMinute = GetAutoBookingDelayMinuteAPI() ?? 0;
            // Odd counter numbers trigger one minute later than even ones, on top of the branch
            // delay; for example, counter 3 with a delay of 2 gives 3 and counter 4 gives 2. A
            // negative odd counter gives a remainder of -1, which moves it one minute earlier.
            var autoBookingMinute = (counterNo % 2) + delayMinute;

            var autoCutoffDateTime = ShopCommon.autoCutoffDateTime;
            // Today's date at the cut-off hour and minute with seconds set to zero; it is the
            // round key of the cut-off round and the pickup time of the two fixed-hour rounds.
            DateTime dtNow = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, autoCutoffDateTime.Hour, autoCutoffDateTime.Minute, 0);

            // Only the hour and minute are compared, so the check holds for the whole trigger
            // minute; for example, a cut-off of 17:20 with autoBookingMinute 3 matches from
            // 17:23:00 to 17:23:59. Repeated calls within that minute are stopped by the history
            // check in AutoBooking.
            if (currentDateTime.Hour == autoCutoffDateTime.Hour && currentDateTime.Minute == autoCutoffDateTime.AddMinutes(autoBookingMinute).Minute)
            {

                // The round is keyed by the cut-off time itself, while the pickup time is the
                // cut-off time passed through ExtendAutoBookingMinute.
                var autoBooking = new AutoBookingModel
                {
                    RoundDateTime = dtNow,
                    RequestPickupDateTime = dtNow.ExtendAutoBookingMinute(),
                };

                return autoBooking;
            }

            // Round keyed at 10:00 today, with the pickup requested at the cut-off time; it is
            // checked only when the cut-off round did not match.
            var cutoffOffTime12 = 10;
            var canCreateBookingAt12 = currentDateTime.CheckBookingTime(cutoffOffTime12, autoBookingMinute);

            if (canCreateBookingAt12)
            {
                var autoBooking = new AutoBookingModel
                {
                    RoundDateTime = currentDate.AddHours(cutoffOffTime12),
                    RequestPickupDateTime = dtNow,
                };

                return autoBooking;
            }

            // Round keyed at 14:00 today, also with the pickup at the cut-off time; it is reached
            // only when both earlier checks fail.
            var cutoffOffTime18 = 14;
            var canCreateBookingAt18 = currentDateTime.CheckBookingTime(cutoffOffTime18, autoBookingMinute);

            if (canCreateBookingAt18)
            {
                var autoBooking = new AutoBookingModel
                {
                    RoundDateTime = currentDate.AddHours(cutoffOffTime18),
                    RequestPickupDateTime = dtNow,
                };

                return autoBooking;
            }

            return null;
        }

        /// <summary>
        /// Creates a new booking for the given consignments and records it. An empty list creates
        /// nothing and records no history, so a later call in the same trigger minute tries again.
        /// Totals come from the package details, the route code is empty, and only a non-blank
        /// booking number leads to saving the booking, its consignments and the round history.
        /// </summary>
        private static void SaveAutoBooking(AutoBookingModel autoBooking, List<ShopConsignmentModel> shopConsignments)
        {
            try
            {
                if (!shopConsignments.Any()) return;

                bool canCreateBooking = true;
                var routeCode = string.Empty;
                var requestPickupDateTime = autoBooking.RequestPickupDateTime;
                int totalConsignment = 0, totalPackage = 0;
                double totalWeight = 0, totalDimWeight = 0;

                foreach (var consignment in shopConsignments)
                {
                    if (consignment == null) continue;

                    // Null entries are skipped, and a consignment without package details still
                    // counts as one consignment with zero packages and zero weight.
                    totalConsignment++;
                    var packageDetails = consignment?.PackageDetails;
                    totalPackage += packageDetails?.Count() ?? 0;
                    totalWeight += packageDetails?.Sum(x => x.Weight) ?? 0;
                    totalDimWeight += packageDetails?.Sum(x => x.Breadth * x.Length * x.Height / 1000000) ?? 0;
                }

                // Totals are rounded to two decimals before sending, for example 3.14159 becomes
                // 3.14; passing true sets CreatedBy to AutoBooking, which is the creator
                // AutoBooking later matches when it looks for today's open booking.
                var createBookingRequest = PrepareRequestCreateBooking(new BookingRequest
                {
                    RequestPickupDateTime = requestPickupDateTime,
                    RouteCode = routeCode,
                    Remark = "POS AutoBooking",
                    TotalConsignment = totalConsignment,
                    TotalPackage = totalPackage,
                    TotalWeight = Math.Round(totalWeight, 2),
                    TotalDimWeight = Math.Round(totalDimWeight, 2),
                }, canCreateBooking);

                var newBookingNo = CreateBookingAPI(createBookingRequest);

                // A blank number means the service returned no booking; nothing is saved, so the
                // round stays unrecorded and is tried again on a later call in the same trigger
                // minute.
                if (!string.IsNullOrWhiteSpace(newBookingNo))
                {
                    // bookingDate is the requested pickup time, while createdDate holds the moment
                    // the record is built.
                    var request = new SaveBookingRequest()
                    {
                        bookingNo = newBookingNo,
                        bookingDate = requestPickupDateTime,
                        pupStatus = 0,
                        bookingType = createBookingRequest.BookingType,
                        branchId = Master.oProfile.branchId,
                        createdBy = createBookingRequest.CreatedBy,
                        createdDate = DateTime.Now,
                        senderCode = createBookingRequest.SenderCode,
                        senderName = createBookingRequest.SenderName
                    };

                    SaveBookingAPI(request);
                    SaveShopConsignmentsAPI(newBookingNo, shopConsignments.Select(s => s.ConsignmentNo).ToList());

                    autoBooking.BookingNo = newBookingNo;
                    // The count is the non-null total computed above, which equals the list length
                    // because PrepareShopConsignmentRequest already dropped null entries.
                    autoBooking.ConsignmentCount = createBookingRequest.TotalConsignment;
                    SaveShopAutoBookings(autoBooking);
                    SaveAutoBookingHistoryAPI(autoBooking);
                }
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {ex.Message}"));

                // Only the message is passed on, so the original exception type and stack trace
                // are lost; AutoBooking catches and logs it.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Creates a manual booking for one pickup time and route and returns its number, or an
        /// empty string when the service returns none. The booking is sized as one consignment and
        /// one package with zero weight. Errors are logged and rethrown as a new exception carrying
        /// the inner message when there is one.
        /// </summary>
        public static string SaveBooking(DateTime requestPickupDateTime, string routeCode, string remark)
        {
            try
            {
                // The create request gets the remark with the Manual prefix, while the saved
                // record below keeps the raw text; for example, "late" is sent as "Manual : late"
                // and saved as "late".
                var bookingRequest = new BookingRequest
                {
                    RequestPickupDateTime = requestPickupDateTime,
                    RouteCode = routeCode,
                    Remark = $"Manual : {remark}",
                    TotalConsignment = 1,
                    TotalPackage = 1,
                    TotalWeight = 0,
                    TotalDimWeight = 0,
                };

                // Without the second argument, CreatedBy is the logged-in user's ID, so manual
                // bookings carry that ID rather than the AutoBooking creator.
                var createBookingRequest = PrepareRequestCreateBooking(bookingRequest);
                var newBookingNo = CreateBookingAPI(createBookingRequest);

                if (!string.IsNullOrWhiteSpace(newBookingNo))
                {
                    var request = new SaveBookingRequest()
                    {
                        bookingNo = newBookingNo,
                        bookingDate = requestPickupDateTime,
                        pupStatus = 0,
                        bookingType = createBookingRequest.BookingType,
                        branchId = Master.oProfile.branchId,
                        createdBy = createBookingRequest.CreatedBy,
                        createdDate = DateTime.Now,
                        senderCode = createBookingRequest.SenderCode,
                        senderName = createBookingRequest.SenderName,
                        remark = remark,
                        routeCode = routeCode
                    };

                    // The boolean result is not checked, so the booking number is returned even
                    // when the save reports a status other than 200.
                    SaveBookingAPI(request);
                }

                return newBookingNo;
            }
            catch (Exception ex)
            {
                string msgLog = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) + " Exception: " + msgLog);

                throw new Exception(msgLog);
            }
        }

        /// <summary>
        /// Maps a BookingRequest and the branch profile in Master.oProfile into the create-booking
        /// payload, with SenderCode and BranchCode both set to the branch id. The pickup and
        /// booking times use yyyyMMdd HH:mm with literal zero seconds, so a pickup at 17:23:45 is
        /// sent as 17:23:00, while CreatedDate puts the day first and keeps the real seconds. The
        /// autoBooking flag changes only CreatedBy.
        /// </summary>
        private static CreateBookingRequest PrepareRequestCreateBooking(BookingRequest request, bool autoBooking = false)
        {
            try
            {
                // One timestamp feeds both BookingDatetime and CreatedDate so that the two values
                // agree.
                var nowDateTime = DateTime.Now;
                // String concatenation treats null profile parts as empty, so a missing part
                // leaves extra spaces instead of throwing.
                var address2 = Master.oProfile.senderRoad + " " + Master.oProfile.senderDistrict + " " + Master.oProfile.senderAmphur + " " + Master.oProfile.senderProvince + " " + Master.oProfile.senderPostalCode;

                var model = new CreateBookingRequest()
                {
                    Address = Master.oProfile.senderHomeAddress,
                    Address2 = address2,
                    RequestPickupDateTime = request.RequestPickupDateTime.ToString("yyyyMMdd HH:mm:00", _enUS),
                    BookingDatetime = nowDateTime.ToString("yyyyMMdd HH:mm:00", _enUS),
                    BookingTimeslot = request.RequestPickupDateTime.ToString("HH:mm:00", _enUS),
                    BookingNo = string.Empty,
                    BookingType = "POS",
                    BranchCode = Master.oProfile.branchId,
                    SenderCode = Master.oProfile.branchId,
                    SenderName = Master.oProfile.senderName,
                    CashOnPickup = "0",
                    Contact_Person = Master.oProfile.senderContractPerson,
                    CreatedBy = autoBooking ? "AutoBooking" : Master.oUser.UserID,
                    CreatedDate = nowDateTime.ToString("dd/MM/yyyy HH:mm:ss", _enUS),
                    CustomerCode = Master.oProfile.dmsId,
                    Email = Master.oProfile.senderEmail,
                    GEOLocation = string.Empty,
                    PickupLocation = string.Empty,
                    Machine = string.Empty,
                    MobileNo1 = Master.oProfile.senderMobile1,
                    MobileNo2 = Master.oProfile.senderMobile2,
                    PhoneNo = string.Empty,
                    Postcode = Master.oProfile.senderPostalCode,
                    Remark = request.Remark,
                    RouteCode = request.RouteCode,
                    Road = string.Empty,
                    Soi = string.Empty,
                    SourceName = "POS",
                    SubDistrict = string.Empty,
                    District = string.Empty,
                    Province = string.Empty,
                    TotalConsignment = request.TotalConsignment,
                    TotalPackage = request.TotalPackage,
                    TotalWeight = request.TotalWeight,
                    TotalDimWeight = request.TotalDimWeight
                };

                return model;
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {ex.Message}"));

                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Logs the method, base URL, endpoint, query table and body only; AppId and AppKey are
        /// left out of the JSON.
        /// </summary>
        private static string SerializeRequestForLog(ApiRequestModel requestAPI)
        {
            return JsonConvert.SerializeObject(new
            {
                requestAPI.Method,
                requestAPI.BaseUrl,
                requestAPI.Endpoint,
                requestAPI.Hashtable,
                requestAPI.Data,
            });
        }

        /// <summary>
        /// Posts the booking record to ApiUrl and returns true only when statusCode is the string
        /// "200"; a null response gives false. Exceptions are logged and rethrown with their
        /// message, so they reach the callers' catch blocks.
        /// </summary>
        private static bool SaveBookingAPI(SaveBookingRequest request)
        {
            try
            {
                var resultCode = string.Empty;
                var requestAPI = new ApiRequestModel
                {
                    Method = HttpMethod.Post,
                    BaseUrl = System.Configuration.ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    Endpoint = "/CutOff/SaveBooking",
                    AppId = _config.getAppIDServerless(),
                    AppKey = _config.getAppKeyServerless(),
                    Data = request,
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"RequestAPI: {SerializeRequestForLog(requestAPI)}"));
                var result = _requestAPI.Send<SaveBookingResponse>(requestAPI);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"ResponseAPI: {JsonConvert.SerializeObject(result)}"));

                return (result?.statusCode ?? string.Empty) == ((int)HttpStatusCode.OK).ToString();
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {ex.Message}"));

                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Posts the create request to POSWebAPI and returns the BookingNo of the first returned
        /// entry when ResultCode is "200" and the list is non-empty; otherwise it returns an empty
        /// string, which callers treat as no booking. Exceptions are logged and rethrown.
        /// </summary>
        private static string CreateBookingAPI(CreateBookingRequest request)
        {
            try
            {
                var bookingNo = string.Empty;
                var requestAPI = new ApiRequestModel
                {
                    Method = HttpMethod.Post,
                    BaseUrl = System.Configuration.ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    Endpoint = "/pos/create_booking",
                    AppId = _config.GetPosWebAPIAppId(),
                    AppKey = _config.GetPosWebAPIAppKey(),
                    Data = request,
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"RequestAPI: {SerializeRequestForLog(requestAPI)}"));
                var result = _requestAPI.Send<CreateBookingReponse>(requestAPI);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"ResponseAPI: {JsonConvert.SerializeObject(result)}"));

                if (result?.ResultCode == ((int)HttpStatusCode.OK).ToString() && (result.BookingReturnList ?? new List<BookingResponse>()).Any())
                {
                    bookingNo = result.BookingReturnList.FirstOrDefault()?.BookingNo ?? string.Empty;
                }

                return bookingNo;
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {ex.Message}"));

                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Reads the branch's bookings for one date, sent as a yyyyMMdd query value, from ApiUrl. A
        /// null body or any failure returns an empty list; failures log the inner exception's
        /// message when there is one.
        /// </summary>
        public static List<BookingDetailsModel> GetBookingDetailAPI(DateTime bookingDate)
        {
            try
            {
                var requestAPI = new ApiRequestModel
                {
                    Method = HttpMethod.Get,
                    BaseUrl = System.Configuration.ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    Endpoint = "/CutOff/GetBookginDetail/" + Master.oProfile.branchId,
                    AppId = _config.getAppIDServerless(),
                    AppKey = _config.getAppKeyServerless(),
                    Hashtable = new Hashtable { { "bookingDate", bookingDate.ToString("yyyyMMdd", _enUS) }, },
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"RequestAPI: {SerializeRequestForLog(requestAPI)}"));
                var result = _requestAPI.Send<BookingDetailsResponse>(requestAPI);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"ResponseAPI: {JsonConvert.SerializeObject(result)}"));
                return result?.bookingDetail ?? new List<BookingDetailsModel>();
            }
            catch (Exception ex)
            {
                var msgError = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {msgError}"));

                return new List<BookingDetailsModel>();
            }
        }
        /// <summary>
        /// Returns the GetRouteInBooking response string for a booking id; a null, empty or failed
        /// response returns an empty string.
        /// </summary>
        public static string GetRouteInBookingAPI(string bookingId)
        {
            try
            {
                var requestAPI = new ApiRequestModel
                {
                    Method = HttpMethod.Get,
                    BaseUrl = System.Configuration.ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    Endpoint = "/CutOff/GetRouteInBooking/" + bookingId,
                    AppId = _config.getAppIDServerless(),
                    AppKey = _config.getAppKeyServerless()
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"RequestAPI: {SerializeRequestForLog(requestAPI)}"));
                var result = _requestAPI.Send<string>(requestAPI);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"ResponseAPI: {JsonConvert.SerializeObject(result)}"));
                return string.IsNullOrEmpty(result) ? string.Empty : result.ToString();
            }
            catch (Exception ex)
            {
                var msgError = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {msgError}"));

                return string.Empty;
            }
        }

        /// <summary>
        /// Reads today's shop consignments for the branch, building the endpoint by replacing the
        /// branch_id placeholder. A failure or a missing Result returns an empty list, which ends
        /// AutoBooking early.
        /// </summary>
        public static List<ShopConsignmentModel> GetShopConsignmentsAPI()
        {
            try
            {
                var requestAPI = new ApiRequestModel
                {
                    Method = HttpMethod.Get,
                    BaseUrl = System.Configuration.ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    Endpoint = "ShopConsignment/{branch_id}".Replace("{branch_id}", Master.oProfile.branchId),
                    AppId = _config.getAppIDServerless(),
                    AppKey = _config.getAppKeyServerless(),
                    Hashtable = new Hashtable { { "reportDate", DateTime.Today.ToString("yyyyMMdd", _enUS) }, },
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"RequestAPI: {SerializeRequestForLog(requestAPI)}"));
                var result = _requestAPI.Send<BaseResponse<ShopConsingmentsResponse>>(requestAPI);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"ResponseAPI: {JsonConvert.SerializeObject(result)}"));

                return result?.Result?.ShopConsingments ?? new List<ShopConsignmentModel>();
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {ex.Message}"));

                return new List<ShopConsignmentModel>();
            }
        }
        /// <summary>
        /// Returns the raw same-day shipment response for the branch and report date, or null when
        /// the call throws; START and END entries bracket the call in the log.
        /// </summary>
        public static ShipmentResponse GetShipmentSameDay(DateTime reportDate)
        {
            try {
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"START"));

                var requestAPI = new ApiRequestModel
                {
                    Method = HttpMethod.Get,
                    BaseUrl = System.Configuration.ConfigurationManager.AppSettings["ApiUrl"].ToString(),
                    Endpoint = "/CutOff/GetShipmentSameDay/" + Master.oProfile.branchId,
                    AppId = _config.getAppIDServerless(),
                    AppKey = _config.getAppKeyServerless(),
                    Hashtable = new Hashtable { { "reportDate", reportDate.ToString("yyyyMMdd", _enUS) }, },
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"RequestAPI: {SerializeRequestForLog(requestAPI)}"));

                var result = _requestAPI.Send<ShipmentResponse>(requestAPI);

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"ResponseAPI: {JsonConvert.SerializeObject(result)}"));

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"END"));

                return result;
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {ex.Message}"));

                return null;
            }
        }

        /// <summary>
        /// Asks POSWebAPI whether the booking has been picked up. Only a 200 response with a true
        /// BookingPupStatus yields true; a blank number, another status, a missing result or an
        /// exception all yield false, which AutoBooking treats as the booking still being open.
        /// </summary>
        private static bool CheckBookingPupStatusAPI(string bookingNo)
        {
            if (string.IsNullOrWhiteSpace(bookingNo)) return false;

            try
            {
                var requestAPI = new ApiRequestModel
                {
                    Method = HttpMethod.Get,
                    BaseUrl = System.Configuration.ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    AppId = _config.getAppIDPosWeb(),
                    AppKey = _config.getAppKeyPosWeb(),
                    Endpoint = "/auto-booking/pup-status?booking_no={booking_no}".Replace("{booking_no}", bookingNo)
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"RequestAPI: {SerializeRequestForLog(requestAPI)}"));

                var result = _requestAPI.Send<BaseResponse<BookingPupStatusResponseModel>>(requestAPI);

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"ResponseAPI: {JsonConvert.SerializeObject(result)}"));

                if (result?.ResponseCode == HttpStatusCode.OK)
                {
                    return result?.Result?.BookingPupStatus ?? false;
                }
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {ex.Message}"));
            }

            return false;
        }

        /// <summary>
        /// Finds the recorded round whose RoundDateTime matches the request, looking in
        /// ShopCommon.AutoBookings first and calling the history API only on a miss. Returns null
        /// when no round matches or on any exception.
        /// </summary>
        private static AutoBookingModel GetAutoBookingHistory(AutoBookingModel autoBookingRequest)
        {
            try
            {
                var roundDateTime = autoBookingRequest.RoundDateTime;
                var autoBookingInMemory = ShopCommon.AutoBookings?.FirstOrDefault(x => x.RoundDateTime == roundDateTime);
                // A round added in memory by SaveShopAutoBookings is found here without any
                // network call.
                if (autoBookingInMemory != null) return autoBookingInMemory;

                // A miss replaces the whole in-memory list with the server's list, or with an
                // empty list when the API fails, so entries held only in memory are dropped.
                ShopCommon.AutoBookings = GetAutoBookingHistoryAPI() ?? new List<AutoBookingModel>();
                var autoBooking = ShopCommon.AutoBookings?.FirstOrDefault(x => x.RoundDateTime == roundDateTime);

                return autoBooking;
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {ex.Message}"));
                return null;
            }
        }

        /// <summary>
        /// Returns the branch's auto-booking history on a 200 response, or an empty list when the
        /// result is missing; any other status, or a logged exception, returns null.
        /// </summary>
        private static List<AutoBookingModel> GetAutoBookingHistoryAPI()
        {
            try
            {
                var requestAPI = new ApiRequestModel
                {
                    Method = HttpMethod.Get,
                    BaseUrl = System.Configuration.ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    AppId = _config.getAppIDPosWeb(),
                    AppKey = _config.getAppKeyPosWeb(),
                    Endpoint = "/auto-booking?branch_id={branch_id}".Replace("{branch_id}", Master.oProfile.branchId)
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"RequestAPI: {SerializeRequestForLog(requestAPI)}"));

                var result = _requestAPI.Send<BaseResponse<AutoBookingResponse>>(requestAPI);

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"ResponseAPI: {JsonConvert.SerializeObject(result)}"));

                if (result?.ResponseCode == HttpStatusCode.OK)
                {
                    return result?.Result?.BookingDesc ?? new List<AutoBookingModel>();
                }
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {ex.Message}"));
            }

            return null;
        }

        /// <summary>
        /// Returns the branch delay in minutes, fetched once and then served from
        /// ShopCommon.autoBookingDelayMinute. Only a 200 response is cached, with a missing value
        /// stored as 0; another status or an exception returns null without caching, so the next
        /// call asks again and GetRequestPickupDateTime uses 0 in the meantime.
        /// </summary>
        private static int? GetAutoBookingDelayMinuteAPI()
        {
            try
            {
                if (ShopCommon.autoBookingDelayMinute.HasValue) return ShopCommon.autoBookingDelayMinute;

                var requestAPI = new ApiRequestModel
                {
                    Method = HttpMethod.Get,
                    BaseUrl = System.Configuration.ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    AppId = _config.getAppIDPosWeb(),
                    AppKey = _config.getAppKeyPosWeb(),
                    Endpoint = "/auto-booking/delay-minute?branch_id={branch_id}".Replace("{branch_id}", Master.oProfile.branchId)
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"RequestAPI: {SerializeRequestForLog(requestAPI)}"));

                var result = _requestAPI.Send<BaseResponse<AutoBookingDelayMinuteModel>>(requestAPI);

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"ResponseAPI: {JsonConvert.SerializeObject(result)}"));

                if (result?.ResponseCode == HttpStatusCode.OK)
                {
                    var delayMinute = result?.Result?.DelayMinute ?? 0;
                    ShopCommon.autoBookingDelayMinute = delayMinute;
                    return ShopCommon.autoBookingDelayMinute;
                }
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {ex.Message}"));
            }

            return null;
        }

        /// <summary>
        /// Returns the branch's already-sent consignment record on a 200 response, an empty model
        /// when the result is missing, and null on any other status or exception;
        /// PrepareShopConsignmentRequest treats null the same as an empty record.
        /// </summary>
        private static AutoBookingShopConsignmentModel GetAlreadySendEDIConsignmentInfoAPI()
        {
            try
            {
                var requestAPI = new ApiRequestModel
                {
                    Method = HttpMethod.Get,
                    BaseUrl = System.Configuration.ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    AppId = _config.getAppIDPosWeb(),
                    AppKey = _config.getAppKeyPosWeb(),
                    Endpoint = "/auto-booking/shop-consignment?branch_id={branch_id}".Replace("{branch_id}", Master.oProfile.branchId)
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"RequestAPI: {SerializeRequestForLog(requestAPI)}"));

                var result = _requestAPI.Send<BaseResponse<AutoBookingShopConsignmentModel>>(requestAPI);

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"ResponseAPI: {JsonConvert.SerializeObject(result)}"));

                if (result?.ResponseCode == HttpStatusCode.OK)
                {
                    return result?.Result ?? new AutoBookingShopConsignmentModel();
                }
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {ex.Message}"));
            }

            return null;
        }

        /// <summary>
        /// Posts one round (booking number, round key, pickup time and consignment count) to
        /// POSWebAPI under user AutoBooking. A null model returns null without a request;
        /// exceptions are logged and return null, and both callers ignore the result.
        /// </summary>
        private static BaseResponse<AutoBookingResponse> SaveAutoBookingHistoryAPI(AutoBookingModel autoBooking)
        {
            try
            {
                if (autoBooking == null) return null;

                var requestAPI = new ApiRequestModel()
                {
                    Method = HttpMethod.Post,
                    BaseUrl = System.Configuration.ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    AppId = _config.getAppIDPosWeb(),
                    AppKey = _config.getAppKeyPosWeb(),
                    Endpoint = "/auto-booking/save",
                    Data = new AutoBookingSaveRequestModel
                    {
                        BranchId = Master.oProfile.branchId,
                        UserId = "AutoBooking",
                        BookingNo = autoBooking.BookingNo,
                        RoundDateTime = autoBooking.RoundDateTime,
                        RequestPickupDateTime = autoBooking.RequestPickupDateTime,
                        ConsignmentCount = autoBooking.ConsignmentCount,
                    }
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"RequestAPI: {SerializeRequestForLog(requestAPI)}"));
                var result = _requestAPI.Send<BaseResponse<AutoBookingResponse>>(requestAPI);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"ResponseAPI: {JsonConvert.SerializeObject(result)}"));

                return result;
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {ex.Message}"));

                return null;
            }
        }

        /// <summary>
        /// Posts a booking's consignment numbers for the branch, dated today and under user
        /// AutoBooking. Failures are logged and return null; the callers in AutoBooking and
        /// SaveAutoBooking ignore the result, so a failed save leaves the booking and the round
        /// history in place.
        /// </summary>
        private static BaseResponse<ShopConsignmentResponseModel> SaveShopConsignmentsAPI(string bookingNo, List<string> consignments)
        {
            try
            {
                var data = new ShopConsignmentSaveRequestModel
                {
                    ShopConsignment = new AutoBookingShopConsignmentModel
                    {
                        BranchId = Master.oProfile.branchId,
                        UserId = "AutoBooking",
                        BookingDate = DateTime.Today,
                        BookingNo = bookingNo,
                        Consignments = consignments
                    }
                };

                var requestAPI = new ApiRequestModel()
                {
                    Method = HttpMethod.Post,
                    BaseUrl = System.Configuration.ConfigurationManager.AppSettings["POSWebAPI"].ToString(),
                    AppId = _config.getAppIDPosWeb(),
                    AppKey = _config.getAppKeyPosWeb(),
                    Endpoint = "/auto-booking/save-shop-consignment",
                    Data = data
                };

                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"RequestAPI: {SerializeRequestForLog(requestAPI)}"));
                var result = _requestAPI.Send<BaseResponse<ShopConsignmentResponseModel>>(requestAPI);
                _log.Info(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"ResponseAPI: {JsonConvert.SerializeObject(result)}"));

                return result;
            }
            catch (Exception ex)
            {
                _log.Error(Common.Common.GetMessageToWriteLog(MethodBase.GetCurrentMethod(), $"Exception: {ex.Message}"));

                return null;
            }
        }
    }
}
