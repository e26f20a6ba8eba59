/*
 * Request body for creating a pickup booking, serialized with Newtonsoft to snake_case keys. It
 * carries the booking identity and type, the branch and sender, contact and address fields down to
 * road and soi, the requested pickup and booking times, and totals for consignments, packages and
 * weights. Every date and time is a string, so the caller fixes its format before sending.
 */
using Newtonsoft.Json;

namespace WinPos.Models
{
    public class CreateBookingRequest
    {
        /// <summary>
        /// Unset string fields are written as JSON null, since Newtonsoft includes null values by
        /// default.
        /// </summary>
        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("address2")]
        public string Address2 { get; set; }

        [JsonProperty("auto_status")]
        public string AutoStatus { get; set; }

        [JsonProperty("req_pickup_datetime")]
        public string RequestPickupDateTime { get; set; }

        [JsonProperty("booking_datetime")]
        public string BookingDatetime { get; set; }

        [JsonProperty("booking_timeslot")]
        public string BookingTimeslot { get; set; }

        [JsonProperty("booking_no")]
        public string BookingNo { get; set; }

        [JsonProperty("booking_type")]
        public string BookingType { get; set; }

        [JsonProperty("branch_code")]
        public string BranchCode { get; set; }

        [JsonProperty("sender_code")]
        public string SenderCode { get; set; }

        [JsonProperty("sender_name")]
        public string SenderName { get; set; }

        /// <summary>
        /// cash_on_pickup is a string rather than a bool or an amount, so its values are whatever
        /// text the caller sets.
        /// </summary>
        [JsonProperty("cash_on_pickup")]
        public string CashOnPickup { get; set; }

        /// <summary>
        /// The property Contact_Person maps to contact_person; the underscore in the C# name does
        /// not change the key.
        /// </summary>
        [JsonProperty("contact_person")]
        public string Contact_Person { get; set; }

        [JsonProperty("created_by")]
        public string CreatedBy { get; set; }

        [JsonProperty("created_date")]
        public string CreatedDate { get; set; }

        [JsonProperty("customer_code")]
        public string CustomerCode { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("geo_location")]
        public string GEOLocation { get; set; }

        [JsonProperty("pickup_location")]
        public string PickupLocation { get; set; }

        [JsonProperty("machine")]
        public string Machine { get; set; }

        [JsonProperty("mobile_no1")]
        public string MobileNo1 { get; set; }

        [JsonProperty("mobile_no2")]
        public string MobileNo2 { get; set; }

        [JsonProperty("phone_no")]
        public string PhoneNo { get; set; }

        [JsonProperty("postcode")]
        public string Postcode { get; set; }

        [JsonProperty("remark")]
        public string Remark { get; set; }

        [JsonProperty("route_code")]
        public string RouteCode { get; set; }

        [JsonProperty("road")]
        public string Road { get; set; }

        [JsonProperty("soi")]
        public string Soi { get; set; }

        [JsonProperty("source_name")]
        public string SourceName { get; set; }

        [JsonProperty("sub_district")]
        public string SubDistrict { get; set; }

        [JsonProperty("district")]
        public string District { get; set; }

        [JsonProperty("province")]
        public string Province { get; set; }

        /// <summary>
        /// Numeric totals are not derived here. Each holds what the caller assigns, and an unset
        /// one is written as 0 because Newtonsoft includes default values by default.
        /// </summary>
        [JsonProperty("total_con")]
        public int TotalConsignment { get; set; }

        [JsonProperty("total_pkg")]
        public int TotalPackage { get; set; }

        [JsonProperty("total_weight")]
        public double TotalWeight { get; set; }

        [JsonProperty("total_dim_weight")]
        public double TotalDimWeight { get; set; }
    }

}
