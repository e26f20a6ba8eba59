/*
 * Payment data for one consignment, bound to snake_case JSON keys. Every property has a default,
 * so an unset object serializes empty strings and zeros instead of nulls.
 */
using Newtonsoft.Json;

namespace WinPos.Models.Payment
{
    public class PaymentConsignmentsModel
    {
        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; } = string.Empty;
        [JsonProperty("shipment_type")]
        public string ShipmentType { get; set; } = string.Empty;
        [JsonProperty("paid_by_recipient_amount")]
        public decimal PaidByRecipientAmount { get; set; } = 0;
        [JsonProperty("sender_name")]
        public string SenderName { get; set; } = string.Empty;
        /// <summary>
        /// COD is a double while the paid-by-recipient amount is a decimal, so combining them needs
        /// an explicit conversion.
        /// </summary>
        [JsonProperty("cod_amount")]
        public double Cod { get; set; } = 0;
        [JsonProperty("count_scl_con")]
        public int CountSCLCon { get; set; } = 0;
        /// <summary>
        /// The plural key "cod_accounts" maps to a single string.
        /// </summary>
        [JsonProperty("cod_accounts")]
        public string PbrCodAccountId { get; set; } = string.Empty;
    }
}
