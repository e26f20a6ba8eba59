/*
 * Replies for the Jalratro wallet payment-create, top-up, top-up verify, top-up receipt print and
 * top-up listing calls. Most wrap their payload with the shared Status.
 * ResGetJalratroWalletTopupModel carries only the transaction list, so no status can be read from
 * it.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResJalratroWalletPaymentCreateModel
    {
        public Status status { get; set; }
        public ResJalratroWalletPaymentCreateDetailModel result { get; set; }
    }
    public class ResJalratroWalletPaymentCreateDetailModel
    {
        public string transactionId { get; set; }
        public string orderId { get; set; }
        /// <summary>
        /// amount is a double here and in ResJalratroWalletDetail, so cent values are held as
        /// binary approximations and sums can show rounding error.
        /// </summary>
        public double amount { get; set; }
    }

    public class ResJalratroWalletTopupModel
    {
        public Status status { get; set; }
        /// <summary>
        /// The top-up reply returns transactionId and receiptNo directly rather than inside a
        /// result object.
        /// </summary>
        public string transactionId { get; set; }
        public string receiptNo { get; set; }
    }

    public class ResJalratroWalletTopupVerifyModel
    {
        public Status status { get; set; }
        public ResJalratroWalletDetail result { get; set; }
    }
    public class ResJalratroWalletDetail
    {
        public string transactionId { get; set; }
        public string orderId { get; set; }
        public double amount { get; set; }
        public string ref1 { get; set; }
        public string ref2 { get; set; }
        public string ref3 { get; set; }
    }
    public class ResPrintJalratroWalletTopupDetailModel
    {
        public int recordId { get; set; }
        public string receiptNo { get; set; }
        /// <summary>
        /// Non-nullable, so an absent value becomes DateTime.MinValue.
        /// </summary>
        public DateTime createdDate { get; set; }
        public string branchId { get; set; }
        public string userId { get; set; }
        public string walletNo { get; set; }
        public string transactionId { get; set; }
        public string transactionType { get; set; }
        public double topupAmount { get; set; }
        public string receiptType { get; set; }
        public string receiptStaff { get; set; }
    }
    public class ResPrintJalratroWalletTopupModel
    {
        public Status status { get; set; }
        /// <summary>
        /// Despite the property name, it holds the top-up receipt detail class defined just above.
        /// </summary>
        public ResPrintJalratroWalletTopupDetailModel noneShipmentDetail { get; set; }
    }
    public class ResGetJalratroWalletTopupDetailModel
    {
        public DateTime transactionDate { get; set; }
        public string transactionNo { get; set; }
        public string orderNo { get; set; }
        public double topupAmount { get; set; }
        public string refNo { get; set; }
        public string userId { get; set; }
        public string transactionStatus { get; set; }
        /// <summary>
        /// cancel and print are strings on each row, not bool flags.
        /// </summary>
        public string cancel { get; set; }
        public string print { get; set; }
        public string receiptNo { get; set; }
    }
    public class ResGetJalratroWalletTopupModel
    {
        public List<ResGetJalratroWalletTopupDetailModel> transactionDetail { get; set; }
    }
}
