/*
 * Groups the shapes of cut-off data: a search result pairing a totals header with rows, a save
 * request listing consignment numbers, a status reply, and a report with its own totals and detail
 * rows. The types only hold values; none computes totals or checks that header figures match the
 * rows they come with.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class CutOffSearchRs
    {
        /// <summary>
        /// Both properties are null until assigned, since neither has an initializer, so readers
        /// should check them before use.
        /// </summary>
        public EODCutOffSearchHeadRs cutOffHead { get; set; }
        public List<EODCutOff> cutOffDetail { get; set; }
    }

    public class EODCutOffSearchHeadRs
    {
        /// <summary>
        /// These totals are doubles here but ints on ReportCutOffRs, so copying them across needs
        /// an explicit cast that drops any fraction; for example 12.7 becomes 12.
        /// </summary>
        public double totalLength { get; set; }
        public double totalBreadth { get; set; }
        public double totalHeight { get; set; }
    }

    public class EODCutOff
    {
        public int no { get; set; }
        public string consignmentNo { get; set; }
        public string receiptNo { get; set; }
        public string hostname { get; set; }
        public int counterNo { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime shipmentDate { get; set; }
        public DateTime receiptDate { get; set; }
        public string recipientName { get; set; }
        public string recipientAddress { get; set; }
        public string recipientVillage { get; set; }
        public string recipientMoo { get; set; }
        public string recipientSoi { get; set; }
        public string recipientRoad { get; set; }
        public string recipientPostalCode { get; set; }
        public string senderName { get; set; }
        public int qty { get; set; }
        public double weight { get; set; }
        public string serviceCode { get; set; }
        public double surcharge { get; set; }
        public double vasSurcharge { get; set; }
        public double amount { get; set; }
        public double vol { get; set; }
    }

    public class SetCutOffRq
    {
        public string branchId { get; set; }
        public string hostName { get; set; }
        public string userId { get; set; }
        /// <summary>
        /// Each entry carries only a consignment number; branch, host and user are given once for
        /// the whole list on the request.
        /// </summary>
        public List<SavecutOff> eodCutOff { get; set; }
    }

    public class SavecutOff
    {
        public string consignmentNo { get; set; }
    }

    public class SetCutOffRs
    {
        public string statusCode { get; set; }
        public string statusDesc { get; set; }
    }

    public class ReportCutOffRs
    {
        public string jobId { get; set; }
        public string jobDate { get; set; }
        public int totalShipment { get; set; }
        public int totalBoxes { get; set; }
        public int totalLength { get; set; }
        public int totalBreadth { get; set; }
        public int totalHeight { get; set; }
        public List<ReportCutOffDetail> cutOffDetail { get; set; }
    }

    public class ReportCutOffDetail
    {
        public string consignmentNo { get; set; }
        public DateTime receiptDate { get; set; }
        /// <summary>
        /// Unlike receiptDate, these two dates are plain strings, so their format is whatever the
        /// producer wrote and nothing here parses them.
        /// </summary>
        public string createDate { get; set; }
        public string shipmentDate { get; set; }
        public string recipientName { get; set; }
        public string senderName { get; set; }
        public string postalCode { get; set; }
        public string serviceCode { get; set; }
        public double weight { get; set; }
        public string pupStatus { get; set; }
        public string pupTime { get; set; }
    }
}
