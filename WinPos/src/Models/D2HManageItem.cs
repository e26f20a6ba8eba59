/*
 * Carries one scanned package record between JSON and C#. Newtonsoft.Json maps each snake_case
 * key, through its JsonProperty attribute, onto a PascalCase property. Properties can be renamed
 * freely, but editing an attribute string changes the wire format. The type has no behaviour: it
 * only holds sender, recipient, package dimension, chargeable weight and service fields from
 * deserialization to whatever reads them.
 */
using Newtonsoft.Json;

namespace WinPos.Models
{
    /// <summary>
    /// The non-nullable ints ID, PackageSeqNo and RecipientPostalCodeID read as 0 when their key is
    /// absent, so 0 cannot be told from missing. The nullable dimensions and chargeable weight stay
    /// null instead.
    /// </summary>
    public class D2HManageItem
    {
        /// <summary>
        /// 0, // id
        /// </summary>
        [JsonProperty("id")]
        public int ID
        {
            get;
            set;
        }
        /// <summary>
        /// "mock-info-1-1682556471003", // d2h_no
        /// </summary>
        [JsonProperty("d2h_no")]
        public string D2HNo
        {
            get;
            set;
        }
        /// <summary>
        /// Kept as a string, so leading zeros in a phone number survive the round trip. It is null
        /// when the key is absent.
        /// </summary>
        [JsonProperty("sender_mobile_no")]
        public string SenderMobileNo
        {
            get;
            set;
        }
        /// <summary>
        /// "test name 1ogry", // sender_name
        /// </summary>
        [JsonProperty("sender_name")]
        public string SenderName
        {
            get;
            set;
        }
        /// <summary>
        /// "60087035494504", // consignment_no
        /// </summary>
        [JsonProperty("consignment_no")]
        public string ConsignmentNo
        {
            get;
            set;
        }
        /// <summary>
        /// 0, // package_seq_no
        /// </summary>
        [JsonProperty("package_seq_no")]
        public int PackageSeqNo
        {
            get;
            set;
        }
        /// <summary>
        /// "108", // dim_package_id
        /// </summary>
        [JsonProperty("dim_package_id")]
        public string DimPackageID
        {
            get;
            set;
        }
        /// <summary>
        /// "ซองกันกระแทกเบอร์ 4 (20*30 ซม.)", // dim_package_desc
        /// </summary>
        [JsonProperty("dim_package_desc")]
        public string DimPackageDesc
        {
            get;
            set;
        }
        /// <summary>
        /// 33, // width
        /// </summary>
        [JsonProperty("width")]
        public int? Width
        {
            // Width, Length and Height are whole numbers only. A null or missing key leaves them
            // null rather than 0, so code that multiplies them must handle null first.
            get;
            set;
        }
        /// <summary>
        /// 33, // length
        /// </summary>
        [JsonProperty("length")]
        public int? Length
        {
            get;
            set;
        }
        /// <summary>
        /// 44, // height
        /// </summary>
        [JsonProperty("height")]
        public int? Height
        {
            get;
            set;
        }
        /// <summary>
        /// 25.5, // chargeable_weight
        /// </summary>
        [JsonProperty("chargeable_weight")]
        public double? ChargeableWeight
        {
            // Declared as double, so fractional weights survive. Null means the payload sent null
            // or left the key out.
            get;
            set;
        }
        /// <summary>
        /// Like SenderMobileNo, this is plain text with no format check in this type.
        /// </summary>
        [JsonProperty("recipient_mobile_no")]
        public string RecipientMobileNo
        {
            get;
            set;
        }
        /// <summary>
        /// "Recipient 13041543-1", // recipient_name
        /// </summary>
        [JsonProperty("recipient_name")]
        public string RecipientName
        {
            get;
            set;
        }
        /// <summary>
        /// "Recipient 13041543-1 Address", // recipient_address
        /// </summary>
        [JsonProperty("recipient_address")]
        public string RecipientAddress
        {
            get;
            set;
        }
        /// <summary>
        /// 38969, // recipient_postal_code_id
        /// </summary>
        [JsonProperty("recipient_postal_code_id")]
        public int RecipientPostalCodeID
        {
            // Typed int here, while D2HTbShipment and D2HReportModel hold a similar postal-code id
            // as a string, so code copying values between them must convert.
            get;
            set;
        }
        /// <summary>
        /// "ND", // service_code
        /// </summary>
        [JsonProperty("service_code")]
        public string ServiceCode
        {
            get;
            set;
        }
        /// <summary>
        /// Optional in practice: nothing marks it required, so it is null unless the payload
        /// supplies cms_order_no.
        /// </summary>
        [JsonProperty("cms_order_no")]
        public string CMSOrderNo
        {
            get;
            set;
        }
    }
}
