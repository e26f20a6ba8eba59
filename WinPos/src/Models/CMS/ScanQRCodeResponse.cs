/*
 * Describes the JSON returned for a scanned QR code. The outer object holds "res", which holds an
 * "info" array, and each element of that array becomes one ScanQRCodeDetails. Newtonsoft maps each
 * service key to a property through JsonProperty, and every service value is kept as a string,
 * including flags, amounts and dates. ScanQRCodeDetails also has properties without attributes,
 * which Newtonsoft fills only from JSON keys that match their own names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WinPos.Models.CMS
{
    public class ScanQRCodeResponse
    {
        /// <summary>
        /// Callers reach the entries through Response.Info. Either level is null when its key is
        /// missing, so check both before indexing.
        /// </summary>
        [JsonProperty("res")]
        public ScanQRCodeInfo Response { get; set; }
    }

    public class ScanQRCodeInfo
    {
        /// <summary>
        /// This is a list, so one scan can yield several consignment entries. An empty JSON array
        /// gives an empty list, not null.
        /// </summary>
        [JsonProperty("info")]
        public List<ScanQRCodeDetails> Info { get; set; }
    }

    public class ScanQRCodeDetails
    {
        [JsonProperty("source")]
        public string Source { get; set; }
        [JsonProperty("merchant_id")]
        public string MerchantID { get; set; }
        [JsonProperty("payer_id")]
        public string PayerID { get; set; }
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }
        [JsonProperty("shipment_type")]
        public string ShipmentType { get; set; }
        [JsonProperty("order_number")]
        public string OrderNo { get; set; }
        [JsonProperty("batch_number")]
        public string BatchNo { get; set; }
        [JsonProperty("service_code")]
        public string ServiceCode { get; set; }
        /// <summary>
        /// The required and picked-up flags stay strings, so callers compare their text rather than
        /// test a bool.
        /// </summary>
        [JsonProperty("idcard_required")]
        public string IDCardRequired { get; set; }
        [JsonProperty("picture_required")]
        public string PictureRequired { get; set; }
        [JsonProperty("is_pickedup")]
        public string PickedUp { get; set; }
        [JsonProperty("pickup_date")]
        public string PickUpDate { get; set; }
        [JsonProperty("sender_name")]
        public string SenderName { get; set; }
        [JsonProperty("sender_mobile")]
        public string SenderMobile { get; set; }
        [JsonProperty("sender_email")]
        public string SenderEmail { get; set; }
        /// <summary>
        /// "sender_address" maps to SenderAddress1. The key comes from the attribute, so renaming
        /// the property does not change what is read or written.
        /// </summary>
        [JsonProperty("sender_address")]
        public string SenderAddress1 { get; set; }
        [JsonProperty("sender_address2")]
        public string SenderAddress2 { get; set; }
        [JsonProperty("sender_tambon")]
        public string SenderTambon { get; set; }
        [JsonProperty("sender_amphur")]
        public string SenderAmphur { get; set; }
        [JsonProperty("sender_province")]
        public string SenderProvince { get; set; }
        [JsonProperty("sender_zipcode")]
        public string SenderZipcode { get; set; }
        [JsonProperty("recipient_name")]
        public string RecipientName { get; set; }
        [JsonProperty("recipient_mobile")]
        public string RecipientMobile { get; set; }
        [JsonProperty("recipient_email")]
        public string RecipientEmail { get; set; }
        [JsonProperty("recipient_address")]
        public string RecipientAddress1 { get; set; }
        [JsonProperty("recipient_address2")]
        public string RecipientAddress2 { get; set; }
        [JsonProperty("recipient_tambon")]
        public string RecipientTambon { get; set; }
        [JsonProperty("recipient_amphur")]
        public string RecipientAmphur { get; set; }
        [JsonProperty("recipient_province")]
        public string RecipientProvince { get; set; }
        /// <summary>
        /// "recipient_zipcode" maps to RecipientPostalCode, which is named differently from the
        /// sender side's SenderZipcode.
        /// </summary>
        [JsonProperty("recipient_zipcode")]
        public string RecipientPostalCode { get; set; }
        [JsonProperty("is_valid")]
        public string Validated { get; set; }
        /// <summary>
        /// The COD amount arrives as a string. Any arithmetic needs a parse first, and an empty or
        /// null value must be handled at that point.
        /// </summary>
        [JsonProperty("cod_amount")]
        public string CODAmount { get; set; }
        [JsonProperty("cod_account_id")]
        public string CODAccountID { get; set; }
        [JsonProperty("scl_location")]
        public string SCL_Location { get; set; }
        [JsonProperty("remark")]
        public string Remark { get; set; }
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// From here on no JsonProperty is set. These properties are filled only if the JSON has
        /// keys matching their names, and they are written under these names when the object is
        /// serialized.
        /// </summary>
        public bool Updated { get; set; }
        /// <summary>
        /// The Original* properties match the recipient address and COD properties above by name.
        /// Nothing in this class copies between them, so any code that edits those fields must fill
        /// these itself.
        /// </summary>
        public string OriginalRecipientTambon { get; set; }
        public string OriginalRecipientAmphur { get; set; }
        public string OriginalRecipientProvince { get; set; }
        public string OriginalRecipientPostalCode { get; set; }
        public string OriginalCODAccountID { get; set; }
        public string OriginalCODAmount { get; set; }
        public bool HasLPValue { get; set; }
        public string LinehualRoute { get; set; }

        #region PL Fields
        /// <summary>
        /// Like the block above, these four properties have no JSON key mapping.
        /// </summary>
        public string RouteCode { get; set; }
        public string DCCode { get; set; }
        public string DCZone { get; set; }
        public string BatchType { get; set; }
        #endregion
    }
}
