/*
 * Data shapes for a pickup booking: the request with its totals, and two replies whose JSON keys
 * Newtonsoft maps to nullable values.
 */
using Newtonsoft.Json;
using System;

namespace WinPos.Models
{
    public class BookingRequest
    {
        public DateTime RequestPickupDateTime { get; set; }
        public string RouteCode { get; set; }
        public string Remark { get; set; }
        public int TotalConsignment { get; set; }
        public int TotalPackage { get; set; }
        public double TotalWeight { get; set; }
        public double TotalDimWeight { get; set; }
    }

    public class BookingPupStatusResponseModel
    {
        /// <summary>
        /// Nullable, so a missing or null booking_pup_status key stays null instead of reading as
        /// false.
        /// </summary>
        [JsonProperty("booking_pup_status")]
        public bool? BookingPupStatus { get; set; }
    }

    public class AutoBookingDelayMinuteModel
    {
        [JsonProperty("delay_minute")]
        public int? DelayMinute { get; set; }
    }
}
