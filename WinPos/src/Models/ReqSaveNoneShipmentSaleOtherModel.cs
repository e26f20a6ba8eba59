using System.Collections.Generic;

namespace WinPos.Models
{
    /// <summary>
    /// One item sold. qty is an int, so a fractional quantity cannot be sent. unitPrice is the
    /// price of a single unit.
    /// </summary>
    public class ReqSaveNoneShipmentSaleOtherDetailModel
    {
        /// <summary>
        /// VAS Reference
        /// </summary>
        public string vasId { get; set; }

        /// <summary>
        /// VAS Reference Desc
        /// </summary>
        public string vasDesc { get; set; }

        /// <summary>
        /// VAS(Sale Other) Quantity
        /// </summary>
        public int qty { get; set; }

        /// <summary>
        /// VAS(Sale Other) Price Per Unit
        /// </summary>
        public double unitPrice { get; set; }
    }
    /// <summary>
    /// Sale of extra items not tied to any shipment. detail is null until assigned, and an empty
    /// list is still sent as an empty list.
    /// </summary>
    public class ReqSaveNoneShipmentSaleOtherModel
    {
        /// <summary>
        /// Branch Code
        /// </summary>
        public string branchId { get; set; }

        /// <summary>
        /// User Id
        /// </summary>
        public string userId { get; set; }

        /// <summary>
        /// Computer Name
        /// </summary>
        public string computerName { get; set; }

        /// <summary>
        /// VAS Reference
        /// </summary>
        public List<ReqSaveNoneShipmentSaleOtherDetailModel> detail { get; set; }
    }
}
