namespace WinPos.Models
{
    /// <summary>
    /// MPayInsertLog.Create
    /// </summary>
    public class ReqRabbitCashPaymentCreateModel
    {
        /// <summary>
        /// Branch Code
        /// </summary>
        public string branchId { get; set; }
        /// <summary>
        /// Branch.branch_type
        /// </summary>
        public string branchType { get; set; }
        /// <summary>
        /// Branch.branch_name
        /// </summary>
        public string branchName { get; set; }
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
        /// Terminal Id
        /// </summary>
        public string terminalId { get; set; }
        /// <summary>
        /// ERP Desciption
        /// </summary>
        public string desciption { get; set; }
        /// <summary>
        /// Source
        /// </summary>
        public string source { get; set; }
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
        /// T8 (Top-up Jalratro Wallet)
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
        /// MPayShow.QrReference
        /// </summary>
        public string qrReference { get; set; }
        /// <summary>
        /// MPayShow.AccountID
        /// </summary>
        public string accountID { get; set; }
    }

}
