/*
 * Holds an order number, two QR reference strings and a QR code string, all settable.
 */
namespace WinPos.Models
{
    public class ResSaveOrderDetailModel
    {
        public string orderNo { get; set; }
        public string qrRef1 { get; set; }
        public string qrRef2 { get; set; }
        public string qrCode { get; set; }
    }
}
