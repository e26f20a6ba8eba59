using System.Linq;

namespace WinPos.Models
{
    /// <summary>
    /// JalratroWalletPayment.Create
    /// </summary>
    public class ReqJalratroWalletPaymentCreateModel
    {
        /// <summary>
        /// Branch Code
        /// </summary>
        public string branchId { get; set; }
        /// <summary>
        /// Computer Name/IpAddress
        /// </summary>
        public string computerName { get; set; }
        /// <summary>
        /// User Id
        /// </summary>
        public string userId { get; set; }
        /// <summary>
        /// ERP Ref : {branch}{counterno}{yyyyMMdd}{000000000}
        /// </summary>
        public string erpId { get; set; }
        /// <summary>
        /// From Paylinx
        /// </summary>
        public string orderId { get; set; }
        /// <summary>
        /// From Paylinx
        /// </summary>
        public string qrValue { get; set; }
        /// <summary>
        /// Amount
        /// </summary>
        public double amount { get; set; }
        /// <summary>
        /// Terminal Id from Pay linx
        /// </summary>
        public string terminalId { get; set; }
        /// <summary>
        /// ERP Desciption   First Box No. + Date + Branch ID ex. 5114150000029 19-11-2018 T1063
        /// </summary>
        public string desciption { get; set; }
        /// <summary>
        /// Source SWS or WIN
        /// </summary>
        public string source { get; set; }
        /// <summary>
        /// T1 (Shipment Charge),T5 (Shipment Transaction) ,T8 (Top-up Jalratro Wallet)
        /// </summary>
        public string transactionType { get; set; }
        /// <summary>
        /// ERP requestBy (user id)
        /// </summary>
        public string requestBy { get; set; }
        /// <summary>
        /// First Box No.
        /// </summary>
        public string firstConsigmentNo { get; set; }
        /// <summary>
        /// From Pay Linx
        /// </summary>
        public string transactionId { get; set; }
        /// <summary>
        /// ERP Ref1
        /// </summary>
        public string ref1 { get; set; }
        /// <summary>
        /// ERP Ref2
        /// </summary>
        public string ref2 { get; set; }
    }
    /// <summary>
    /// JalratroWalletPayment.Inquiry  
    /// </summary>
    public class ReqJalratroWalletPaymentInquiryModel
    {
        /// <summary>
        /// Branch Code
        /// </summary>
        public string branchId { get; set; }
        /// <summary>
        /// From Paylinx
        /// </summary>
        public string orderId { get; set; }
        /// <summary>
        /// From Pay Linx
        /// </summary>
        public string transactionId { get; set; }
    }
    /// <summary>
    /// Jalratro Wallet Topup 
    /// </summary>
    public class ReqJalratroWalletTopupModel
    {
        /// <summary>
        /// Branch Code
        /// </summary>
        public string branchId { get; set; }
        /// <summary>
        /// Computer Name/IpAddress
        /// </summary>
        public string computerName { get; set; }
        /// <summary>
        /// User Id
        /// </summary>
        public string userId { get; set; }
        /// <summary>
        /// ERP Ref : {branch}{counterno}{yyyyMMdd}{000000000}
        /// </summary>
        public string erpId { get; set; }
        /// <summary>
        /// From Paylinx
        /// </summary>
        public string orderId { get; set; }
        /// <summary>
        /// From Paylinx
        /// </summary>
        public string qrValue { get; set; }
        /// <summary>
        /// Amount
        /// </summary>
        public double amount { get; set; }
        /// <summary>
        /// From Pay Linx
        /// </summary>
        public string transactionId { get; set; }
        /// <summary>
        /// ERP Ref1
        /// </summary>
        public string ref1 { get; set; }
        /// <summary>
        /// ERP Ref2
        /// </summary>
        public string ref2 { get; set; }
        /// <summary>
        /// ERP Ref3
        /// </summary>
        public string ref3 { get; set; }
        /// <summary>
        /// Source SWS or WIN
        /// </summary>
        public string source { get; set; }
        /// <summary>
        /// T8 (Top-up Jalratro Wallet)
        /// </summary>
        public string transactionType { get; set; }
    }

}
