/*
 * Price request whose channel, source postcode and consignment time are set when the object is
 * built. The caller supplies the destination, size, weight, package type and services.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using WinPos.Extensions;

namespace WinPos.Models.SF
{
    public class SFPriceRequest
    {
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }
        [JsonProperty("channel")]
        public string Channel { get; set; } = "kbd";

        /// <summary>
        /// This is taken from Master.oProfile at creation, so the profile must be loaded before a
        /// request is built.
        /// </summary>
        [JsonProperty("source_postcode")]
        public string SourcePostcode { get; set; } = Master.oProfile.senderPostalCode;

        [JsonProperty("destination_postcode")]
        public string DestinationPostcode { get; set; }

        [JsonProperty("weight")]
        public double Weight { get; set; }

        [JsonProperty("width")]
        public double Width { get; set; }

        [JsonProperty("length")]
        public double Length { get; set; }

        /// <summary>
        /// Height, pricing mode and freight are nullable and are written as null when unset. Width,
        /// length and weight default to 0.
        /// </summary>
        [JsonProperty("height")]
        public double? Height { get; set; }

        [JsonProperty("package_type")]
        public string PackageType { get; set; }

        [JsonProperty("pricing_mode")]
        public int? PricingMode { get; set; }

        /// <summary>
        /// Stamped from the local clock through the ToUnixTime extension at construction. A request
        /// built early and sent later carries the earlier time.
        /// </summary>
        [JsonProperty("consignment_unix_time")]
        public long ConsignmentUnixTime { get; set; } = DateTime.Now.ToUnixTime();

        [JsonProperty("freight")]
        public decimal? Freight { get; set; }

        [JsonProperty("service_list")]
        public List<SFServicesModel> ServicesList { get; set; }
    }
}
