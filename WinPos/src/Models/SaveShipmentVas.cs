/*
 * Carries one VAS line for a consignment: id, description, amount, quantity, VAT amount and
 * remark.
 */
namespace WinPos.Models
{
    public class SaveShipmentVas
    {
        public string consignmentNo { get; set; }
        public string vasId { get; set; }
        public string vasDesc { get; set; }
        public double amount { get; set; }
        public int qty { get; set; }
        public double vatAmount { get; set; }
        public string remark { get; set; }
    }
}
