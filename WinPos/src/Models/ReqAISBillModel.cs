/*
 * Request bodies for bill operations keyed by a mobile number. ReqAISBillModel and
 * ReqAisFibrePaymentGatewayModel carry erp, branch, order, device and user ids, and the latter
 * adds airnetReference. Both confirm models carry reference and sessionId: one adds invoiceIndex,
 * the other adds piIndex, an amount, and branch, computer and user ids.
 */
namespace WinPos.Models
{
    public class ReqAISBillModel
    {
        public string mobileNo { get; set; }
        public string erpId { get; set; }
        public string branchId { get; set; }
        public string orderId { get; set; }
        public string deviceId { get; set; }
        public string username { get; set; }
    }

    public class ReqAISBillConfirmModel
    {
        public string mobileNo { get; set; }
        public string reference { get; set; }
        public string sessionId { get; set; }
        public string invoiceIndex { get; set; }
    }

    public class ReqConfirmAisBillModel
    {
        public string mobileNo { get; set; }
        public string reference { get; set; }
        public string sessionId { get; set; }
        public string piIndex { get; set; }
        /// <summary>
        /// The only numeric field in these requests; indexes such as piIndex stay strings.
        /// </summary>
        public double totalAmount { get; set; }
        public string branchId { get; set; }
        public string computerName { get; set; }
        public string userId { get; set; }
    }

    public class ReqAisFibrePaymentGatewayModel
    {
        public string mobileNo { get; set; }
        public string airnetReference { get; set; }
        public string erpId { get; set; }
        public string branchId { get; set; }
        public string orderId { get; set; }
        public string deviceId { get; set; }
        public string username { get; set; }
    }
}
