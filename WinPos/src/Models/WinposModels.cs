/*
 * Holds end-of-day figures: a close-shop summary of charges, payment-channel totals and counts, an
 * EOD review result of three flags, and verified payment totals. Amounts are double and counts are
 * int.
 */
using Newtonsoft.Json;

namespace WinPos.Models
{
    /// <summary>
    /// Only FuelCharge has a JsonProperty; every other member serializes under its declared name,
    /// so the output mixes PascalCase (AmCharge) and camelCase (saleOther, totalDrop). By default
    /// Json.NET matches names case-insensitively when reading, so either casing is accepted on
    /// input.
    /// </summary>
    public class SummaryDetailCloseShop
    {
        public double AmCharge { get; set; }
        public double PupCharge { get; set; }
        public double SatCharge { get; set; }
        public double RasCharge { get; set; }
        [JsonProperty("fuelCharge")]
        public double FuelCharge { get; set; }
        public double FreightCharge { get; set; }
        public double InterCharge { get; set; }
        public double InterChargeVat { get; set; }
        public double CodCharge { get; set; }
        public double InsurCharge { get; set; }
        public double PkgCharge { get; set; }
        public double CardAll { get; set; }
        public double Rabbit { get; set; }
        public double LinePay { get; set; }
        public double QRPay { get; set; }
        public double Airpay { get; set; }
        public double Cash { get; set; }
        public double LineTopup { get; set; }
        public double CodChange { get; set; }
        public double SalePackage { get; set; }
        public double saleOther { get; set; }
        public double Surcharge { get; set; }
        public double Discount { get; set; }
        /// <summary>
        /// totalDrop, TotalCon and the box totals are int, so they cannot hold fractional values.
        /// </summary>
        public int totalDrop { get; set; }
        public int TotalCon { get; set; }
        public int TotalBox { get; set; }
        public int TotalBoxInter { get; set; }
        public int TotalBoxDropReceipt { get; set; }
        /// <summary>
        /// A bool among the numbers, false unless set.
        /// </summary>
        public bool CloseStatus { get; set; }
        public double mpayTopup { get; set; }
        public double mpayBill { get; set; }
        public double mpayFiber { get; set; }
        public int totalMPayBill { get; set; }
        public double jalratroWallet { get; set; }
        public double jalratroWalletTopup { get; set; }
        public double weChatPayAndAlipay { get; set; }
        public double rabbitCash { get; set; }
        public double vasSurcharge { get; set; }
        public double totalVat { get; set; }
    }

    /// <summary>
    /// All three flags are false when their keys are missing.
    /// </summary>
    public class GetEODReviewRs
    {
        public bool autoFixedTaxinvoice { get; set; }
        public bool autoFixedShipment { get; set; }
        public bool checkScanOut { get; set; }
    }

    /// <summary>
    /// Same camelCase style; isSendWebStock is the one bool and is false by default, while missing
    /// amounts read as 0.
    /// </summary>
    public class GetEODVerifyPaymentRs
    {
        public double card { get; set; }
        public double rabbit { get; set; }
        public double linePay { get; set; }
        public double qrpay { get; set; }
        public double cash { get; set; }
        public double lineTopup { get; set; }
        public double mPayTopup { get; set; }
        public double jalratroWallet { get; set; }
        public double jalratroWalletTopup { get; set; }
        public double airPay { get; set; }
        public double whtAmount { get; set; }
        public double weChatPayAndAlipay { get; set; }
        public double rabbitCash { get; set; }
        public bool isSendWebStock { get; set; }
    }
}
