using System.Collections.Generic;

namespace WinPos.Models
{
    /// <summary>
    /// Shipment.GetReadyShipmentToReceipt: the user's shipments saved and not yet paid.
    /// </summary>
    public class ReadyShipmentToReceiptRs
    {
        public List<ReadyShipmentToReceiptDetail> shipments { get; set; }
    }

    public class ReadyShipmentToReceiptDetail
    {
        public string consignmentNo { get; set; }
    }
}
