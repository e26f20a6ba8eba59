/*
 * Shapes the payment and top-up exchanges: save requests answered with an int running number,
 * update messages answered with a status, a pending top-up check, printable receipt rows, and a
 * transaction history list. The types hold values only; no amounts are computed here. Most status
 * replies keep statusCode and statusDesc flat, while UpdateLinePayTopupRs nests them in a Status
 * object, so reading it means response.status.statusCode.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class SaveLinePayment
    {
        public string branchId { get; set; }
        public string hostname { get; set; }
        public string userId { get; set; }
        public string userName { get; set; }
        public double amount { get; set; }
        /// <summary>
        /// A single string rather than a collection; how several consignments are joined inside it
        /// isn't defined by this type.
        /// </summary>
        public string consignmentList { get; set; }
        public string oneTimeKey { get; set; }
    }

    public class SaveLinePaymentRs
    {
        public int runningNo { get; set; }
    }

    public class UpdateLinePayPayment
    {
        public string statusCode { get; set; }
        public string statusDesc { get; set; }
        public string qrCode { get; set; }
        public string transId { get; set; }
        public string secureCode { get; set; }
        /// <summary>
        /// A string here but an int on UpdateLinePayTopupRq, and SaveLinePaymentRs.runningNo is an
        /// int, so filling this from that number needs a ToString conversion.
        /// </summary>
        public string runningId { get; set; }
        public string branchId { get; set; }
    }

    public class UpdateLinePayPaymentRs
    {
        public string statusCode { get; set; }
        public string statusDesc { get; set; }
    }

    public class SaveLinePayTopupRq
    {
        public string branchId { get; set; }
        public string hostname { get; set; }
        public string userId { get; set; }
        public string userName { get; set; }
        public double amount { get; set; }
        public string oneTimeKey { get; set; }
        public string orderId { get; set; }
    }

    public class SaveLinePayTopupRs
    {
        public int runningNo { get; set; }
    }

    /// <summary>
    /// createdDate is non-nullable and reads as DateTime.MinValue when not set, and running is an
    /// int defaulting to 0.
    /// </summary>
    public class GetLinePayTopupCheckRs
    {
        public DateTime createdDate { get; set; }
        public string oneTimeKey { get; set; }
        public int running { get; set; }
        public double topupAmount { get; set; }
        public string orderId { get; set; }
        public string deviceId { get; set; }
        public string userName { get; set; }

    }

    public class UpdateLinePayTopupRq
    {
        public string branchId { get; set; }
        public int runningId { get; set; }
        public string transactionId { get; set; }
        public double balance { get; set; }
        public string transactionType { get; set; }
        public string currency { get; set; }
        public string refNo { get; set; }
        public string vasId { get; set; }
        public string vasDesc { get; set; }
        public double amount { get; set; }
        public string userId { get; set; }
        public string hostname { get; set; }
        /// <summary>
        /// Held beside amount and balance; this type derives none of them from the others.
        /// </summary>
        public double totalReceived { get; set; }
    }

    public class Status
    {
        public string statusCode { get; set; }
        public string statusDesc { get; set; }
    }

    /// <summary>
    /// One receipt row with six separate amount doubles; none is computed from another here, so a
    /// row with receivedAmount 100 and totalAmount 80 only shows changedAmount 20 if the producer
    /// set it.
    /// </summary>
    public class NoneShipmentDetail
    {
        public int recordId { get; set; }
        public string headerShop { get; set; }
        public string receiptNo { get; set; }
        public string createdDate { get; set; }
        public string branchId { get; set; }
        public string userId { get; set; }
        public string refNo { get; set; }
        public string transactionType { get; set; }
        public double beforeTopup { get; set; }
        public double topupAmount { get; set; }
        public double remainAmount { get; set; }
        public double totalAmount { get; set; }
        public double receivedAmount { get; set; }
        public double changedAmount { get; set; }
        public string receiptType { get; set; }
    }

    public class UpdateLinePayTopupRs
    {
        /// <summary>
        /// Null until assigned, so check status before reading status.statusCode.
        /// </summary>
        public Status status { get; set; }
        public List<NoneShipmentDetail> noneShipmentDetail { get; set; }
    }

    /// <summary>
    /// Has the same fifteen members as NoneShipmentDetail but is a separate type, so moving a row
    /// between them means copying each field.
    /// </summary>
    public class PrintNoneShipmentDetail
    {
        public int recordId { get; set; }
        public string headerShop { get; set; }
        public string receiptNo { get; set; }
        public string createdDate { get; set; }
        public string branchId { get; set; }
        public string userId { get; set; }
        public string refNo { get; set; }
        public string transactionType { get; set; }
        public double beforeTopup { get; set; }
        public double topupAmount { get; set; }
        public double remainAmount { get; set; }
        public double totalAmount { get; set; }
        public double receivedAmount { get; set; }
        public double changedAmount { get; set; }
        public string receiptType { get; set; }
    }

    public class PrintLineTopupRs
    {
        public List<PrintNoneShipmentDetail> noneShipmentDetail { get; set; }
    }
    
    /// <summary>
    /// transactionDate is non-nullable, while cancel and print are strings rather than bools, so
    /// checking them means comparing text.
    /// </summary>
    public class TransactionDetail
    {
        public DateTime transactionDate { get; set; }
        public string transactionNo { get; set; }
        public string orderNo { get; set; }
        public double topupAmount { get; set; }
        public string refNo { get; set; }
        public string userId { get; set; }
        public string transactionStatus { get; set; }
        public string cancel { get; set; }
        public string print { get; set; }
    }

    public class GetLinePayTopupDetailRs
    {
        /// <summary>
        /// Null until assigned, so check it before iterating.
        /// </summary>
        public List<TransactionDetail> transactionDetail { get; set; }
    }
}
