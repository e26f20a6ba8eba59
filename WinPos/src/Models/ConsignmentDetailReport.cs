/*
 * Holds one consignment's measurement row as plain properties with no logic; every numeric field
 * is nullable, so an unmeasured value stays null rather than 0.
 */
namespace WinPos.Models
{
    public class ConsignmentDetailReport
    {
        public string ReceiptNo { get; set; }
        public string ConsignmentNo { get; set; }
        public int? Breadth { get; set; }
        public int? Length { get; set; }
        public int? Height { get; set; }
        public decimal? Weight { get; set; }
        public decimal? Factor3000 { get; set; }
        public decimal? Factor6000 { get; set; }
        public int? ChargeableWeight { get; set; }
    }
}
