/*
 * Pairs a status object with a list of order entries, each carrying a code, an optional date, a
 * formatted date string and an amount.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResCreateOrderModel
    {
        public ResStatusModel status { get; set; }
        public List<ResCreateOrderDetailModel> result { get; set; }
    }
    public class ResCreateOrderDetailModel
    {
         public string orderCode { get; set; }
        /// <summary>
        /// Nullable, so an absent date stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? orderDate { get; set; }
         public string orderDateFormat { get; set; }
         public double paymentAmount { get; set; }
    }
}
