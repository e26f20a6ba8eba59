/*
 * Nested data types for first-mile bookings: a booking lookup reply with its consignment lines, a
 * request to save shipments for a booking and branch, and a reply listing saved shipment details
 * with a status. None of the properties has a JsonProperty attribute. So when these are serialized
 * by name, each property name is itself the key, in snake_case or camelCase exactly as written,
 * and renaming one changes the wire format.
 */
using System.Collections.Generic;

namespace DropoffOnCounter.Models
{
    public class FirstMileModels 
    {
        /// <summary>
        /// Booking reply: an error flag, a code and a description, with one ResBookingModelDetail
        /// per consignment in result.
        /// </summary>
        public class ResBookingModel
        {
            public bool error { get; set; }
            public string code { get; set; }
            public string description { get; set; }
            public List<ResBookingModelDetail> result { get; set; }
        }
        public class ResBookingModelDetail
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
            /// <summary>
            /// Nullable, so a booking line can carry no price.
            /// </summary>
            public decimal? price { get; set; }
        }
        /// <summary>
        /// Save request: one booking number and branch, with one detail entry per consignment.
        /// </summary>
        public class ReqSaveShipmentForGrabModel
        {
            public string bookingNo { get; set; }
            public string branchId { get; set; }
            public List<ReqSaveShipmentForGrabDetail> shipmentDetail { get; set; }
        }

        public class ReqSaveShipmentForGrabDetail
        {
            public string consignmentNo { get; set; }
            public string senderName { get; set; }
            public string senderMobile { get; set; }
            public string recipientName { get; set; }
            public string recipientMobile { get; set; }
            public string recipientAddress { get; set; }
            public string recipientSubdistrict { get; set; }
            public string recipientDistrict { get; set; }
            public string recipientProvince { get; set; }
            public string recipientZipcode { get; set; }
            public string recipientZipcodeId { get; set; }
            public decimal? price { get; set; }
            public string dropoffLocation { get; set; }
            public string receiptDropoffNo { get; set; }
            public string routeCode { get; set; }
            public string linehualRoute { get; set; }
            public string dcCode { get; set; }
            public string dcZone { get; set; }
            public string refNo { get; set; }
            public string serviceCode { get; set; }
        }

        /// <summary>
        /// Reply type that reuses the save-request detail shape for each consignment, plus a Status
        /// with a code and description.
        /// </summary>
        public class ResGetShipmentGrab
        {
            public List<ReqSaveShipmentForGrabDetail> consignmentDetail { get; set; }
            public Status status { get; set; }
        }

        public class Status
        {
            public string statusCode { get; set; }
            public string statusDesc { get; set; }
        }
    }
}
