/*
 * Carries one package's saved values, including weights, charges, VAT, price scheme, dimensions
 * and goods description, as auto-properties keyed by consignment and package number.
 */
namespace WinPos.Models
{
    public class SavePackageDetail
    {
        public string consignmentNo { get; set; }
        public int packageNo { get; set; }
        public string packageType { get; set; }
        public double weight { get; set; }
        public bool packaging { get; set; }
        /// <summary>
        /// Text rather than a number, unlike weight and chargeableWeight, so a numeric value has to
        /// be formatted before it is placed here.
        /// </summary>
        public string dimWeight { get; set; }
        public double surcharge { get; set; }
        public double paidByRecipientFee { get; set; }
        public double discount { get; set; }
        public double packageSurcharge { get; set; }
        public double totalVat { get; set; }
        public string priceSchemeId { get; set; }
        public  int breadth { get; set; }
        public int length { get; set; }
        public int height { get; set; }
        public double chargeableWeight { get; set; }
        public decimal cbm { get; set; }
        public decimal factor { get; set; }

        public string GoodsType { get; set; }
        public string GoodsTypeDetail { get; set; }
        public string GoodsProductName { get; set; }
        public string GoodsProductPrice { get; set; }
        /// <summary>
        /// Nullable, so a missing quantity stays distinct from 0.
        /// </summary>
        public int? GoodsQty { get; set; }
        public string GoodsUnit { get; set; }
        public string GoodsColor { get; set; }
    }
}
