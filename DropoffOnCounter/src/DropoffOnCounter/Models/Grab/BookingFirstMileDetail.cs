/*
 * Plain data holder for one booking's first-mile details: sender and recipient contacts, a
 * recipient address split into parts plus a full form, a price, the codes routeCode, serviceCode,
 * linehualRoute, dcCode, dcZone and batchType, and an estimated delivery date. It has no JSON
 * attributes, so any serializer uses the property names exactly as written, mixed casing included.
 */
using System;

namespace DropoffOnCounter.Models.Grab
{
    public class BookingFirstMileDetail
    {
        public string bookingNo { get; set; }
        public string BranchId { get; set; }
        public string consignment { get; set; }
        public string sender_name { get; set; }
        public string sender_mobile { get; set; }
        public string recipient_name { get; set; }
        public string recipient_mobile { get; set; }
        public string recipient_fulladdress { get; set; }
        public string recipient_address { get; set; }
        public string recipient_subdistrict { get; set; }
        public string recipient_district { get; set; }
        public string recipient_province { get; set; }
        public string recipient_zipcode { get; set; }
        public double price { get; set; }
        public string routeCode { get; set; }      
        public string serviceCode { get; set; }
        public string linehualRoute { get; set; }
        public string dcCode { get; set; }
        public string dcZone { get; set; }
        public string batchType { get; set; }
        /// <summary>
        /// This is not nullable, so an unset value stays DateTime.MinValue.
        /// </summary>
        public DateTime estDelDate { get; set; }
        
    }
}
