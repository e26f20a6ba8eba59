namespace WinPos.Models
{
    /// <summary>
    /// Request paying for a cash-on-delivery change, of account or of amount as named in
    /// codChangeType. The money values are non-nullable doubles, so an unset codSurcharge is sent
    /// as 0 rather than left out.
    /// </summary>
    public class ReqCodChangePaymentModel
    {
        /// <summary>
        /// Branch Code
        /// </summary>
        public string branchId { get; set; }
        /// <summary>
        /// Consignment No
        /// </summary>
        public string consignmentNo { get; set; }
        /// <summary>
        /// CodAccount Id
        /// </summary>
        public string codAccountId { get; set; }
        /// <summary>
        /// COD Amount
        /// </summary>
        public double codAmount { get; set; }
        /// <summary>
        /// Surcharge Amount Use Only COD Change Account : 150 Baht
        /// </summary>
        public double codSurcharge { get; set; }
        /// <summary>
        /// VAT Amount
        /// </summary>
        public double codVatAmount { get; set; }
        /// <summary>
        /// Approve By User Id ถ้าคำร้องขอไม่อนุมัติต้องส่งเป็น Empty or “”
        /// </summary>
        public string approveBy { get; set; }
        /// <summary>
        /// User Id
        /// </summary>
        public string userId { get; set; }
        /// <summary>
        /// Computer Name
        /// </summary>
        public string computerName { get; set; }
        /// <summary>
        /// COD Change Account or COD Change Amount
        /// </summary>
        public string codChangeType { get; set; }
    }
}
