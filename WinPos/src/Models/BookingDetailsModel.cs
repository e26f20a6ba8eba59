/*
 * One row of booking details, with counts, weight, amount, driver, route and pickup status, mapped
 * by Newtonsoft through these camelCase property names because there are no JsonProperty
 * attributes.
 */
using System;

namespace WinPos.Models
{
   public class BookingDetailsModel
    {
        public int no { get; set; }
        public string bookingNo { get; set; }
        public DateTime bookingDate { get; set; }
        public string batchNo { get; set; }
        public int totalShipment { get; set; }
        public double totalWeight { get; set; }
        public double totalAmount { get; set; }
        public string truckId { get; set; }
        public string driverId { get; set; }
        public string driverName { get; set; }
        public string remark { get; set; }
        public string routeCode { get; set; }
        /// <summary>
        /// pupStatus is a bool here, whereas SaveBookingRequest sends pupStatus as an int.
        /// </summary>
        public bool pupStatus { get; set; }
        public string createdBy { get; set; }
        public DateTime createdDate { get; set; }
    }
}
