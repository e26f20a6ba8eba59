/*
 * Holds one payment line as plain settable properties with no logic, so nothing here keeps
 * quantity, prices, VAT figures and discount consistent with each other.
 */
namespace WinPos.Models
{
    public class DetailPaymentService
    {
        public string vasId { get; set; }
        public string remark { get; set; }
        public int qty { get; set; }
        public double beforeVat { get; set; }
        public double afterVat { get; set; }
        public double vatAmount { get; set; }
        public double unitPrice { get; set; }
        public string consignmentNo { get; set; }
        public double discount { get; set; }
    }
}
