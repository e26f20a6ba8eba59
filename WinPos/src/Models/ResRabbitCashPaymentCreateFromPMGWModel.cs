/*
 * Reply from the Rabbit cash payment-create call. A top-level result flag, numeric code and
 * description surround a data object, and JsonProperty attributes map the snake_case keys inside
 * data onto camelCase properties.
 */
namespace WinPos.Models
{
    public class ResRabbitCashPaymentCreateFromPMGWModel
    {
        public bool result { get; set; }

        public int code { get; set; }

        public string description { get; set; }

        public DataRabbitCashResponse data { get; set; }

    }
    public class StatusRabbitCashResponse
    {
        /// <summary>
        /// This code is a string, while the top-level code is an int.
        /// </summary>
        public string code { get; set; }
        public string message { get; set; }

    }
    public class DataRabbitCashResponse
    {
        public StatusRabbitCashResponse status { get; set; }

        [Newtonsoft.Json.JsonProperty("account_id")]
        public string accountId { get; set; }

        [Newtonsoft.Json.JsonProperty("qr_reference")]
        public string qrReference { get; set; }

        public decimal amount { get; set; }

        [Newtonsoft.Json.JsonProperty("order_number")]
        public string orderNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("transaction_reference")]
        public string transactionReference { get; set; }
    }
}
