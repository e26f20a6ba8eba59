/*
 * Request and response shapes for PVS pricing. POSGetPricePVSRequest describes one consignment
 * (time, weight, postcodes, origin and destination ids, phones, piece count) plus nested service
 * and package lists. POSGetPricePVSResponse returns separate charge components and a total.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WinPos.Models
{
    public class POSGetPricePVSResponse
    {
        /// <summary>
        /// Every charge is a nullable decimal, so a component the response leaves out stays null
        /// rather than 0.
        /// </summary>
        [JsonProperty("surcharge")]
        public decimal? Surcharge { get; set; }

        [JsonProperty("pbr")]
        public decimal? PBR { get; set; }

        [JsonProperty("ras")]
        public decimal? RAS { get; set; }

        [JsonProperty("afc")]
        public decimal? AFC { get; set; }

        [JsonProperty("ecs")]
        public decimal? ECS { get; set; }

        [JsonProperty("cod")]
        public decimal? COD { get; set; }

        [JsonProperty("total")]
        public decimal? Total { get; set; }

        [JsonProperty("chargeable_weight")]
        public decimal? ChargeableWeight { get; set; }

        [JsonProperty("packaging")]
        public decimal? Packaging { get; set; }

        [JsonProperty("user_type")]
        public string UserType { get; set; }
        /// <summary>
        /// These three have no JsonProperty, so they bind to keys matching "PriceSchemeId",
        /// "ResponseCode" and "ResponseDescription" rather than snake_case.
        /// </summary>
        public string PriceSchemeId { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseDescription { get; set; }

        /// <summary>
        /// StdRate is a string while Rate is decimal?, so the two can't be compared without parsing
        /// StdRate.
        /// </summary>
        [JsonProperty("std_rate")]
        public string StdRate { get; set; }

        [JsonProperty("rate")]
        public decimal? Rate { get; set; }
    }
    public class POSGetPricePVSRequest
    {
        /// <summary>
        /// ConsignedTm, Weight, OriginId, DestinationId and PieceNum are non-nullable, so they
        /// serialize as 0 if never set. Under default settings, the nullable Length, Width and
        /// Height serialize as null instead.
        /// </summary>
        [JsonProperty("consigned_tm")]
        public long ConsignedTm { get; set; }
        [JsonProperty("weight")]
        public decimal Weight { get; set; }
        [JsonProperty("src_post_code")]
        public string SrcPostCode { get; set; }
        [JsonProperty("origin_id")]
        public int OriginId { get; set; }
        [JsonProperty("destination_id")]
        public int DestinationId { get; set; }
        [JsonProperty("sender_mobile")]
        public string SenderMobile { get; set; }
        [JsonProperty("receiver_mobile")]
        public string ReceiverMobile { get; set; }
        [JsonProperty("dest_post_code")]
        public string DestPostCode { get; set; }
        /// <summary>
        /// PayType is a string, so a PAYTYPE value has to be converted before assignment. Whether
        /// the name or the number 1 is sent depends on that conversion.
        /// </summary>
        [JsonProperty("pay_type")]
        public string PayType { get; set; }
        [JsonProperty("piece_num")]
        public int PieceNum { get; set; }
        /// <summary>
        /// Neither list has an initializer, so each serializes as null when unset.
        /// </summary>
        [JsonProperty("service_list")]
        public List<Servicelist> ServiceList { get; set; }
        [JsonProperty("user_type")]
        public string UserType { get; set; }
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }
        [JsonProperty("package_info_list")]
        public List<Packageinfolist> PackageInfoList { get; set; }
        [JsonProperty("length")]
        public decimal? Length { get; set; }
        [JsonProperty("width")]
        public decimal? Width { get; set; }
        [JsonProperty("height")]
        public decimal? Height { get; set; }
        [JsonProperty("package_type")]
        public string PackageType { get; set; }
        [JsonProperty("branch_id")]
        public string BranchID { get; set; }
    }

    public class Servicelist
    {
        [JsonProperty("service_code")]
        public string ServiceCode { get; set; }
        [JsonProperty("declare_value")]
        public decimal? DeclareValue { get; set; }
        [JsonProperty("collection_amount")]
        public decimal? CollectionAmount { get; set; }
        [JsonProperty("package_type")]
        public string PackageType { get; set; }
        /// <summary>
        /// IsPBR is a plain bool, so it is sent as false unless set, while the amounts beside it
        /// may be null.
        /// </summary>
        [JsonProperty("is_pbr")]
        public bool IsPBR { get; set; }
    }

    public class Packageinfolist
    {
        [JsonProperty("package_type")]
        public string PackageType { get; set; }
        [JsonProperty("weight")]
        public decimal? Weight { get; set; }
        [JsonProperty("size")]
        public decimal? Size { get; set; }
        [JsonProperty("length")]
        public decimal? Length { get; set; }
        [JsonProperty("width")]
        public decimal? Width { get; set; }
        [JsonProperty("height")]
        public decimal? Height { get; set; }
    }
    /// <summary>How a PVS-priced parcel is paid (pay_type).</summary>
    public enum PAYTYPE { CASH_PAY = 1 }
}
