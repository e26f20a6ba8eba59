/*
 * JSON reply for one consignment: a success flag, an error message and a data object holding
 * sender and recipient contacts, service and COD fields, routing codes, status codes and a list of
 * packages with size and weight. Most numeric-looking values, such as codAmount, weight and the
 * dimensions, are strings that callers must parse. totPkg, declareValue and packageNo are
 * integers, so deserialization throws if the reply sends non-numeric text for them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DropoffOnCounter.Models.JalratroFriends
{
    public class ConsignmentDetailResponse
    {
        /// <summary>
        /// This has no JsonProperty attribute, so Newtonsoft matches it to a status key by name,
        /// ignoring case when reading.
        /// </summary>
        public Status status { get; set; }
        [JsonProperty("success")]
        public bool Success { get; set; }
        /// <summary>
        /// This stays null when the reply has no errorMsg key.
        /// </summary>
        [JsonProperty("errorMsg")]
        public string ErrorMsg { get; set; }
        /// <summary>
        /// This is null if the reply omits data, so check Success or null before reading its
        /// fields.
        /// </summary>
        [JsonProperty("data")]
        public ConsignmentDetail Data { get; set; }
        public class ConsignmentDetail
        {
            [JsonProperty("custId")]
            public string CustId { get; set; }
            [JsonProperty("consignmentNo")]
            public string ConsignmentNo { get; set; }
            [JsonProperty("senderName")]
            public string SenderName { get; set; }
            [JsonProperty("senderAddress")]
            public string SenderAddress { get; set; }
            [JsonProperty("senderProvince")]
            public string SenderProvince { get; set; }
            [JsonProperty("senderZipcode")]
            public string SenderZipcode { get; set; }
            /// <summary>
            /// Each party has two mobile slots plus a telephone; any key that is absent leaves its
            /// value null.
            /// </summary>
            [JsonProperty("senderMobile1")]
            public string SenderMobile1 { get; set; }
            [JsonProperty("senderMobile2")]
            public string SenderMobile2 { get; set; }
            [JsonProperty("senderTelephone")]
            public string SenderTelephone { get; set; }
            [JsonProperty("senderEmail")]
            public string SenderEmail { get; set; }
            [JsonProperty("senderContactperson")]
            public string SenderContactperson { get; set; }
            [JsonProperty("recipientName")]
            public string RecipientName { get; set; }
            [JsonProperty("recipientAddress")]
            public string RecipientAddress { get; set; }
            [JsonProperty("recipientSubdistrict")]
            public string RecipientSubdistrict { get; set; }
            [JsonProperty("recipientDistrict")]
            public string RecipientDistrict { get; set; }
            [JsonProperty("recipientProvince")]
            public string RecipientProvince { get; set; }
            [JsonProperty("recipientZipcode")]
            public string RecipientZipcode { get; set; }
            [JsonProperty("recipientMobile1")]
            public string RecipientMobile1 { get; set; }
            [JsonProperty("recipientMobile2")]
            public string RecipientMobile2 { get; set; }
            [JsonProperty("recipientTelephone")]
            public string RecipientTelephone { get; set; }
            [JsonProperty("recipientEmail")]
            public string RecipientEmail { get; set; }
            [JsonProperty("recipientContactperson")]
            public string RecipientContactperson { get; set; }
            [JsonProperty("specialNote")]
            public string SpecialNote { get; set; }
            [JsonProperty("serviceCode")]
            public string ServiceCode { get; set; }
            /// <summary>
            /// This is kept as a string: a numeric JSON value is stored as its text, and callers
            /// parse it themselves.
            /// </summary>
            [JsonProperty("codAmount")]
            public string CodAmount { get; set; }
            [JsonProperty("codType")]
            public string CodType { get; set; }
            /// <summary>
            /// This is an integer: a missing key leaves 0, and a non-numeric value makes
            /// deserialization throw.
            /// </summary>
            [JsonProperty("totPkg")]
            public int TotPkg { get; set; }
            [JsonProperty("declareValue")]
            public int DeclareValue { get; set; }
            [JsonProperty("refNo")]
            public string RefNo { get; set; }
            [JsonProperty("merchantId")]
            public string MerchantId { get; set; }
            [JsonProperty("routeCode")]
            public string RouteCode { get; set; }
            [JsonProperty("route")]
            public string Route { get; set; }
            /// <summary>
            /// The key and the property share the spelling linehualRoute; changing either one
            /// breaks the mapping.
            /// </summary>
            [JsonProperty("linehualRoute")]
            public string LinehualRoute { get; set; }
            [JsonProperty("dcCode")]
            public string DcCode { get; set; }
            [JsonProperty("dcZone")]
            public string DcZone { get; set; }
            [JsonProperty("batchType")]
            public string BatchType { get; set; }
            [JsonProperty("printStatusCode")]
            public string PrintStatusCode { get; set; }
            [JsonProperty("statusCode")]
            public string StatusCode { get; set; }
            [JsonProperty("packages")]
            public List<PackageDetail> Packages = new List<PackageDetail>();
        }

        /// <summary>
        /// One package entry; packageNo is an integer, while every size and weight value is a
        /// string.
        /// </summary>
        public class PackageDetail
        {
            /// <summary>
            /// This is 0 when the key is missing.
            /// </summary>
            [JsonProperty("packageNo")]
            public int PackageNo { get; set; }
            [JsonProperty("weight")]
            public string Weight { get; set; }
            [JsonProperty("sizeId")]
            public string SizeId { get; set; }
            [JsonProperty("sizeDesc")]
            public string SizeDesc { get; set; }
            /// <summary>
            /// Length, breadth and height arrive as strings, so any arithmetic on them needs
            /// parsing first.
            /// </summary>
            [JsonProperty("length")]
            public string Length { get; set; }
            [JsonProperty("breadth")]
            public string Breadth { get; set; }
            [JsonProperty("height")]
            public string Height { get; set; }
        }
    }
}
