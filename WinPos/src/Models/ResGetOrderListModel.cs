/*
 * Order list response: a status object plus a list of order rows, each with code, dates, amounts
 * and status.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResGetOrderListModel
    {
        public ResStatusModel status { get; set; }
        public List<ResGetOrderListDetailModel> result { get; set; }
    }

    public class ResGetOrderListDetailModel
    {
        public string orderCode  { get; set; }
        /// <summary>
        /// Nullable, so a row may come without a date; orderDateConvert is a separate string and is
        /// not derived from it here.
        /// </summary>
        public DateTime? orderDate  { get; set; }
        public string orderDateConvert  { get; set; }
        public string consignmentNo  { get; set; }
        public double totalAmount  { get; set; }
        public double paymentAmount  { get; set; }
        /// <summary>
        /// Numeric status id, held beside the orderStatus text.
        /// </summary>
        public int orderStatusId  { get; set; }
        public string orderStatus  { get; set; }
        public string orderType  { get; set; }
        public string remark { get; set; }
    }
}
