/*
 * Request and response shapes for saving automatic bookings and pairing a booking number with
 * consignment numbers, all mapped by Newtonsoft to snake_case keys. AutoBookingSaveRequestModel
 * extends AutoBookingModel, so its JSON carries the booking number, both times and the consignment
 * count plus branch_id and user_id. ShopConsignmentSaveRequestModel wraps an
 * AutoBookingShopConsignmentModel under the shop_consignment key.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace WinPos.Models
{
    public class ShopConsignmentSaveRequestModel
    {
        [Required]
            [JsonProperty("shop_consignment")]
            public AutoBookingShopConsignmentModel ShopConsignment { get; set; }
    }

    public class ShopConsignmentResponseModel
    {
        [JsonProperty("consignments")]
        public List<string> Consignments { get; set; }
    }

    public class AutoBookingShopConsignmentModel
    {
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }
        /// <summary>
        /// UserId is typed object here, unlike the string in AutoBookingSaveRequestModel, so
        /// whatever value is assigned is serialized in its own JSON form.
        /// </summary>
        [JsonProperty("user_id")]
        public object UserId { get; set; }
        [JsonProperty("booking_date")]
        public DateTime  BookingDate { get; set; }
        [JsonProperty("booking_no")]
        public string BookingNo { get; set; }

        [JsonProperty("consignments")]
        public List<string> Consignments { get; set; }
    }

   

    public class AutoBookingModel
    {
        [JsonProperty("booking_no")]
        public string BookingNo { get; set; }

        [JsonProperty("round_datetime")]
        public DateTime RoundDateTime { get; set; }

        [JsonProperty("request_pickup_datetime")]
        public DateTime RequestPickupDateTime { get; set; }

        [JsonProperty("consignment_count")]
        public int ConsignmentCount { get; set; }
    }

    public class FreightChargeModel
    {
        public decimal FreightCharge { get; set; }
        public string FreightChargePaidBy { get; set; }
        public string PricingMode { get; set; }
        public List<SurchargeModel> Surcharge { get; set; }
    }

    public class AutoBookingSaveRequestModel : AutoBookingModel
    {
        [Required]
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        /// <summary>
        /// The empty-string default fails RequiredAttribute, which rejects empty strings by
        /// default, so validation fails until a real user id is assigned.
        /// </summary>
        [Required]
        [JsonProperty("user_id")]
        public string UserId { get; set; } = string.Empty;
    }
}
