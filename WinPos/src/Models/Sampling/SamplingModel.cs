/*
 * Sampling record for one consignment. Sender fields use an s_ key prefix and an S property
 * prefix, and receiver fields use r_ and R. Each property is bound to its key by JsonProperty, so
 * renaming a property keeps the wire format, while changing a key string alters it. Most values
 * are strings; the COD and insurance amounts are doubles and the category ids are a list of ints.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WinPos.Models.Sampling
{
    public class SamplingModel
    {
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }

        /// <summary>
        /// The pickup time stays a string, and no date parsing happens in this class.
        /// </summary>
        [JsonProperty("pickup_datetime")]
        public string PickupDatetime { get; set; }

        [JsonProperty("r_email")]
        public string REmail { get; set; }

        [JsonProperty("r_mobile")]
        public string RMobile { get; set; }

        [JsonProperty("r_name")]
        public string RName { get; set; }

        [JsonProperty("r_zipcode")]
        public string RZipcode { get; set; }

        [JsonProperty("s_email")]
        public string SEmail { get; set; }

        [JsonProperty("s_mobile")]
        public string SMobile { get; set; }

        [JsonProperty("s_name")]
        public string SName { get; set; }

        [JsonProperty("sampling_status")]
        public string SamplingStatus { get; set; }

        [JsonProperty("target_gender")]
        public string TargetGender { get; set; }

        /// <summary>
        /// This is a non-nullable double. A missing key reads 0, and a JSON null makes Newtonsoft
        /// throw during deserialization.
        /// </summary>
        [JsonProperty("cod_amount")]
        public double CODAmount { get; set; }

        [JsonProperty("sampling_type")]
        public string SamplingType { get; set; }

        [JsonProperty("receipt_id")]
        public string ReceiptId { get; set; }

        [JsonProperty("member_id")]
        public string MemberId { get; set; }

        /// <summary>
        /// Unlike the COD and insurance amounts, the parcel amount is a string and must be parsed
        /// before any arithmetic.
        /// </summary>
        [JsonProperty("parcel_amount")]
        public string ParcelAmount { get; set; }

        /// <summary>
        /// The flag is kept as text beside the numeric InsuranceAmount.
        /// </summary>
        [JsonProperty("insurance_flag")]
        public string InsuranceFlag { get; set; }

        [JsonProperty("insurance_amount")]
        public double InsuranceAmount { get; set; }

        [JsonProperty("spending_range")]
        public string SpendingRange { get; set; }

        [JsonProperty("cod_amount_range_for_cs")]
        public string CODAmountRangeForCS { get; set; }

        [JsonProperty("cod_range_id")]
        public string CODRangeId { get; set; }

        [JsonProperty("cod_account_id")]
        public string CODAccountId { get; set; }

        [JsonProperty("cod_account_name")]
        public string CODAccountName { get; set; }

        /// <summary>
        /// District and amphur are separate keys for both sides, and no street address field
        /// appears in this model.
        /// </summary>
        [JsonProperty("r_district")]
        public string RDistrict { get; set; }

        [JsonProperty("r_amphur")]
        public string RAmphur { get; set; }

        [JsonProperty("s_district")]
        public string SDistrict { get; set; }

        [JsonProperty("s_amphur")]
        public string SAmphur { get; set; }

        [JsonProperty("jalratro_shop_id")]
        public string JalratroShopId { get; set; }

        [JsonProperty("s_province")]
        public string SProvince { get; set; }

        [JsonProperty("s_zipcode")]
        public string SZipcode { get; set; }

        [JsonProperty("s_gender")]
        public string SGender { get; set; }

        [JsonProperty("r_province")]
        public string RProvince { get; set; }

        [JsonProperty("payment_type")]
        public string PaymentType { get; set; }

        [JsonProperty("consignment_type")]
        public string ConsignmentType { get; set; }

        [JsonProperty("consignment_subtype")]
        public string ConsignmentSubtype { get; set; }

        /// <summary>
        /// A list of ints under the singular key "category_id". An empty JSON array gives an empty
        /// list, and a missing key leaves null.
        /// </summary>
        [JsonProperty("category_id")]
        public List<int> CategoryId { get; set; }
    }
}
