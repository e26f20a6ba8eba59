/*
 * Booking record sent for saving, keyed by camelCase property names because there are no
 * JsonProperty attributes.
 */
using System;

namespace WinPos.Models
{
    public class SaveBookingRequest
    {

        public string branchId { get; set; }
        public string bookingNo { get; set; }
        public DateTime bookingDate { get; set; }
        public string bookingType { get; set; }
        public string senderCode { get; set; }
        public string senderName { get; set; }
        /// <summary>
        /// pupStatus is an int here, while BookingDetailsModel reads it as a bool; pupDate is
        /// nullable so it can be left empty.
        /// </summary>
        public int pupStatus { get; set; }
        public DateTime? pupDate { get; set; }
        public string createdBy { get; set; }
        public DateTime createdDate { get; set; }
        public string remark { get; set; }
        public string routeCode { get; set; }
    }
}
