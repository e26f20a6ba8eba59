/*
 * Daily revenue report response, nested three deep: ResDailyRevenueReportModel holds
 * informaionDetail, which holds the list of ResDailyRevenueDetailModel rows, one per consignment.
 * The classes only carry data and have no logic of their own.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResDailyRevenueDetailModel
    {
        /// <summary>
        /// Kept as a string, unlike shipmentDate below, so no date parsing happens for it in this
        /// class.
        /// </summary>
        public string createdDate { get; set; }
        public DateTime shipmentDate { get; set; }
        public string recipientPostalCode { get; set; }
        public string parcelSize { get; set; }
        public double weight { get; set; }
        public string serviceCode { get; set; }
        public double surcharge { get; set; }
        public double vasSurcharge { get; set; }
        public string consignmentNo { get; set; }
        public string createdBy { get; set; }
        /// <summary>
        /// Count is an int, while the money and weight values around it are doubles.
        /// </summary>
        public int qty { get; set; }
        public double totalDiscount { get; set; }
        public double totalVat { get; set; }
    }

    public class ResDailyRevenueDetailReportModel
    {
        public List<ResDailyRevenueDetailModel> dailyRevenueDetail { get; set; }
    }

    public class ResDailyRevenueReportModel
    {
        public ResDailyRevenueDetailReportModel informaionDetail { get; set; }
    }
}
