/*
 * Flat JSON shape of a single shipment: sender contact and full address parts, recipient contact
 * with one address string, service and routing codes, a print user, a COD amount, a priority flag,
 * and product and icon string lists.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WinPos.Models.SF
{
    public class ShipmentModel
    {
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }

        [JsonProperty("sender_name")]
        public string SenderName { get; set; }

        [JsonProperty("sender_mobile_no")]
        public string SenderMobileNo { get; set; }

        [JsonProperty("sender_address")]
        public string SenderAddress { get; set; }

        [JsonProperty("sender_postal_code")]
        public string SenderPostalCode { get; set; }

        [JsonProperty("sender_sub_district")]
        public string SenderSubDistrict { get; set; }

        [JsonProperty("sender_district")]
        public string SenderDistrict { get; set; }

        [JsonProperty("sender_province")]
        public string SenderProvince { get; set; }

        [JsonProperty("recipient_name")]
        public string RecipientName { get; set; }

        [JsonProperty("recipient_mobile_no")]
        public string RecipientMobileNo { get; set; }

        /// <summary>
        /// The recipient has only one combined address string and a postal code, unlike the
        /// sender's separate district and province fields.
        /// </summary>
        [JsonProperty("recipient_address")]
        public string RecipientFullAddress { get; set; }

        [JsonProperty("recipient_postal_code")]
        public string RecipientPostalCode { get; set; }

        [JsonProperty("service_code")]
        public string ServiceCode { get; set; }

        [JsonProperty("dc_code")]
        public string DCCode { get; set; }

        [JsonProperty("del_route")]
        public string DelRoute { get; set; }

        /// <summary>
        /// The JSON key "linehual_route" must be kept exactly as written to bind.
        /// </summary>
        [JsonProperty("linehual_route")]
        public string LinehualRoute { get; set; }

        /// <summary>
        /// The wire key is "batch_type", although the property is named PresortOption.
        /// </summary>
        [JsonProperty("batch_type")]
        public string PresortOption { get; set; }

        [JsonProperty("print_by_user")]
        public string PrintByUser { get; set; }

        /// <summary>
        /// decimal keeps the exact amount, and it defaults to 0 when unset.
        /// </summary>
        [JsonProperty("cod_amount")]
        public decimal CODAmount { get; set; }

        [JsonProperty("shipment_priority")]
        public bool ShipmentPriority { get; set; }

        /// <summary>
        /// Both lists stay null unless assigned, and Newtonsoft's default settings then write null
        /// for them.
        /// </summary>
        [JsonProperty("product_list")]
        public List<string> ProductList { get; set; }

        [JsonProperty("print_icons")]
        public List<string> PrintIcons { get; set; }
    }
}
