/*
 * Gathers the sender, mobile, discount and loyalty flags, selected consignments, totals, receipt
 * data and shipments in one object. There are no attributes and no defaults, so every list starts
 * null until a caller assigns it.
 */
using System.Collections.Generic;

namespace WinPos.Models.Receive
{
    public class ReceiveRequest
    {
        public string SenderName { get; set; }
        public string MobileNo { get; set; }
        public bool AllowDiscount { get; set; }
        public bool IsPhoneToLoyalty { get; set; }
        public List<string> ConsignmentSelectList { get; set; }
        public double TotalSurcharge { get; set; }
        public double TotalAmount { get; set; }
        public List<string> ArrayConsignment { get; set; }
        public List<PackageDetailBasePriceGroup> PackageDetailBasePriceGroups { get; set; }
        public string ReceiptNo { get; set; }
        public string ReceivedType { get; set; }
        public int CountSCLCon { get; set; }
        public List<Master.ShipmentModel> Shipments { get; set; }
    }
}
