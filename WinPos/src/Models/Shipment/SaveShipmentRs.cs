namespace WinPos.Models.Shipment
{
    /// <summary>
    /// Reply of Shipment/SaveShipment: the saved shipment's totals as the counter's list shows them.
    /// </summary>
    public class SaveShipmentRs
    {
        public string consignmentNo { get; set; }
        public string senderName { get; set; }
        public string idCard { get; set; }
        public string recipientName { get; set; }
        public string recipientMobile { get; set; }
        public decimal pkgAmount { get; set; }
        public decimal totalVat { get; set; }
        public int qty { get; set; }
        public decimal codAmount { get; set; }
        public string codAccountId { get; set; }
        public string codAccountGroup { get; set; }
    }
}
