/*
 * Result of creating bookings. CreateBookingReponse carries a result code and description, a list
 * of booking numbers, and BookingResponse entries pairing a booking number with its sender code
 * and name.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class BookingResponse
    {
        [JsonProperty("booking_no")]
        public string BookingNo { get; set; }

        [JsonProperty("sender_code")]
        public string SenderCode { get; set; }

        [JsonProperty("sender_name")]
        public string SenderName { get; set; }
    }

    public class CreateBookingReponse
    {
        public string ResultCode { get; set; }
        public string ResultDescription { get; set; }
        public List<string> BookingNoList { get; set; }
        public List<BookingResponse> BookingReturnList { get; set; }
    }
}
