/*
 * Counter review report response: the wrapper holds informaionDetail, which holds one row per
 * counter with hostname, counter number and totals split by document type and payment method.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResReviewCounterDetailModel
    {
        public string hostname { get; set; }
        public double totalReceipt { get; set; }
        public double totalTaxinvoice { get; set; }
        public double totalDropReceipt { get; set; }
        public double receiptDiscount { get; set; }
        public double salePackage { get; set; }
        /// <summary>
        /// Top-up totals are kept apart from payments through the same channel, for example
        /// totalRabbitTopup beside totalRabbit and totalJalratroWalletTopup beside
        /// totalJalratroWallet.
        /// </summary>
        public double totalLineTopup { get; set; }
        public double totalRabbitTopup { get; set; }
        public double totalDHL { get; set; }
        public double totalCash { get; set; }
        public double totalRabbit { get; set; }
        public double totalCredit { get; set; }
        public double totalLinePay { get; set; }
        public double totalQrPay { get; set; }
        public double totalMPayTopup { get; set; }
        public double totalMPayBill { get; set; }
        /// <summary>
        /// counterNo, totalShipment and totalBoxes are ints; every other total in this row is a
        /// double amount.
        /// </summary>
        public int counterNo { get; set; }
        public int totalShipment { get; set; }
        public int totalBoxes { get; set; }
        public double totalJalratroWallet { get; set; }
        public double totalJalratroWalletTopup { get; set; }
        public double totalWeChatAndAlipay { get; set; }
        public double totalRabbitCash { get; set; }
        public double totalAirPay { get; set; }
    }

    public class ResReportReviewCounterDetailModel
    {
        public List<ResReviewCounterDetailModel> reviewCounterDetail { get; set; }
    }

    public class ResGetReviewCounterReportModel
    {
        public ResReportReviewCounterDetailModel informaionDetail { get; set; }
    }
}
