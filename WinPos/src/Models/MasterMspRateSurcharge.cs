/*
 * A rate row with a size, its package type, two per-zone prices and a discount, all with no JSON
 * attributes.
 */
namespace WinPos.Models
{
    public class MasterMspRateSurcharge
    {
        public string SizeId { get; set; }

        public string SizeDesc { get; set; }

        public string PackageType { get; set; }

        public decimal PriceZone1 { get; set; }

        public decimal PriceZone2 { get; set; }

        public decimal Discount { get; set; }
    }
}
