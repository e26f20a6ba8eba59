/*
 * Plain property bags for the counter: empty placeholder types, per-package pricing inputs, a
 * shipment row, the close-shop request and its summary totals, and a COD account entry. They hold
 * data only; no type here computes, validates or links one value to another.
 */
namespace WinPos.Models
{
    /// <summary>
    /// Has no members, like the next six classes, so an instance carries no data.
    /// </summary>
    public class CageDetailModel
    {
    }

    public class AllowSettingModel
    {
    }

    public class ResCheckEDCTransactionPaymentGatewayDetailModel
    {
    }

    public class ResGetAddressDetailModeil
    {
    }

    public class ScanOutModel
    {
    }

    public class ShopVasDetailModel
    {
    }

    public class StockOrderProductlView
    {
    }

    /// <summary>
    /// One package's pricing inputs. zonePrice is text, while discountAmount and Surcharge are
    /// double, so a caller combining them has to parse zonePrice first.
    /// </summary>
    public class PackageDetailBasePriceGroup
    {
        public string consignmentNo { get; set; }
        public int packageNo { get; set; }
        public string packageType { get; set; }
        public string packageSize { get; set; }
        public string zoneId { get; set; }
        public string zonePrice { get; set; }
        public bool isWeighted { get; set; }
        public bool isUsePromotionAlready { get; set; }
        public double discountAmount { get; set; }
        public double Surcharge { get; set; }
    }

    /// <summary>
    /// One shipment row. Money fields are decimal, but codSurcharge and surcharge are double, so
    /// adding either to a decimal total needs an explicit cast in C#; for example, amount +
    /// (decimal)surcharge.
    /// </summary>
    public class ShipmentMDE
    {
        public bool check { get; set; }
        public bool AllowDiscount { get; set; }
        public string consignmentNo { get; set; }
        public string sender { get; set; }
        public string idCard { get; set; }
        public string recipient { get; set; }
        public string recipeintPhone { get; set; }
        /// <summary>
        /// QTY is a whole count; nothing here ties it to any package list.
        /// </summary>
        public int QTY { get; set; }
        public string ServiceCode { get; set; }
        public decimal amount { get; set; }
        public decimal totalDiscount { get; set; }
        public decimal totalVat { get; set; }
        public decimal totalAmount { get; set; }
        public decimal paidByRecipientAmount { get; set; }
        public decimal codAmount { get; set; }
        public string codAccountId { get; set; }
        public string codAccountGroup { get; set; }
        public double codSurcharge { get; set; }
        public decimal boxValue { get; set; }
        public double surcharge { get; set; }
        public bool packageStandard { get; set; }
        public string shipmentType { get; set; }
    }

    /// <summary>
    /// Close-shop request in which every field is a string, reportDate included, so the date's text
    /// format is set by whoever fills it in.
    /// </summary>
    public class CloseShopDetailRq
    {
        public string branchId { get; set; }
        public string reportDate { get; set; }
        public string userId { get; set; }
        public string closeRemark { get; set; }
    }

    /// <summary>
    /// Close-shop summary. Shipment and box counts are int, except interBoxes and dropReceiptBoxes,
    /// which are double; every service, payment and total figure is double.
    /// </summary>
    public class CloseShopDetailRs
    {
        public int shipment { get; set; }
        public int boxes { get; set; }
        public int dropoffShipment { get; set; }
        public int dropoffBoxes { get; set; }
        public double interBoxes { get; set; }
        public double dropReceiptBoxes { get; set; }
        public double transportation { get; set; }
        public double amService { get; set; }
        public double pupService { get; set; }
        public double satService { get; set; }
        public double rasService { get; set; }
        public double fuelService { get; set; }
        public double lntupService { get; set; }
        public double totalDiscount { get; set; }
        public double codService { get; set; }
        public double insurService { get; set; }
        public double packageService { get; set; }
        public double salesService { get; set; }
        public double saleOther { get; set; }
        public double dhlService { get; set; }
        public double vasSurcharge { get; set; }
        public double totalVat { get; set; }
        public double interCharge { get; set; }
        public double interVat { get; set; }
        public double cash { get; set; }
        public double credit { get; set; }
        public double creditBbl { get; set; }
        public double creditScb { get; set; }
        public double rabbit { get; set; }
        public double linepay { get; set; }
        public double qrpay { get; set; }
        public double airpay { get; set; }
        public double WeChatPayAndAlipay { get; set; }
        public double RabbitCash { get; set; }
        public double JalratroWallet { get; set; }
        public double JalratroWalletTopUp { get; set; }
        public double mPayBill { get; set; }
        public double mPayFiber { get; set; }
        public double mPayTopup { get; set; }
        public double totalMPayBill { get; set; }
        /// <summary>
        /// totalServices, totalPayment and totalSurcharge are stored values, not computed from the
        /// fields above, so nothing here keeps them in step with the per-service or per-payment
        /// figures.
        /// </summary>
        public double totalServices { get; set; }
        public double totalPayment { get; set; }
        public double totalSurcharge { get; set; }
    }

    /// <summary>
    /// Holds only a COD account id.
    /// </summary>
    public class DisplayCodAccountList
    {
        public string codAccountId { get; set; }
    }
}
