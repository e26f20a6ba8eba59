/*
 * Data shapes for automatic booking. AutoBookingResponse reads snake_case JSON keys into a branch,
 * a date and a list of AutoBookingModel entries. SurchargeModel and PackageModel carry no
 * JsonProperty attributes, so Newtonsoft matches their keys by property name.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class AutoBookingResponse
    {
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("booking_date")]
        public DateTime BookingDate { get; set; }

        /// <summary>
        /// Each booking_desc element is an AutoBookingModel, and a missing key leaves the list
        /// null.
        /// </summary>
        [JsonProperty("booking_desc")]
        public List<AutoBookingModel> BookingDesc { get; set; }
    }

    public class SurchargeModel
    {
        public decimal ChargeAmount { get; set; }
        public decimal MinCoverage { get; set; }
        public string Remark { get; set; }
        public string SurchargeCode { get; set; }
        public string FreightChargePaidBy { get; set; }
        public string PricingMode { get; set; }
    }

    public class PackageModel
    {
        /// <summary>
        /// CBM is text while the other measures are doubles, so any arithmetic on it needs parsing
        /// first.
        /// </summary>
        public string CBM { get; set; }
        public double Width { get; set; }
        public double Length { get; set; }
        public double Height { get; set; }
        public long MPSNo { get; set; }
        public long Quantity { get; set; }
        public string Size { get; set; }
        public double TotalActualWeight { get; set; }
        public double TotalRoundWeight { get; set; }
        public double Weight { get; set; }
    }
}
