using System.Collections.Generic;

namespace WinPos.Models
{
    /// <summary>
    /// Public fields, not properties. whtRate is a whole-number percent, so 3 % is sent as 3. A
    /// rate such as 0.03 cannot be held.
    /// </summary>
    public class ReqSaveWithHoldingTaxDetailModel
    {
        /// <summary>
        /// เลขที่ใบเสร็จ
        /// </summary>
        public string receiptNo;

        /// <summary>
        /// วันที่ใบเสร็จ  "yyyy-MM-dd"
        /// </summary>
        public string receiptDate;

        /// <summary>
        /// ค่าบริการ
        /// </summary>
        public double totalAmount;

        /// <summary>
        /// ค่าบริการ VAT 7 %
        /// </summary>
        public double totalVat;

        /// <summary>
        /// หักภาษี 3 %
        /// </summary>
        public int whtRate;

        /// <summary>
        /// Amount of WHT
        /// </summary>
        public double whtAmount;
    }

    /// <summary>
    /// beforeWhtAmount is the total before deduction. fileUploadType picks the certificate layout,
    /// "1" or "2".
    /// </summary>
    public class ReqSaveWithHoldingTaxModel
    {
        /// <summary>
        /// Branch Code
        /// </summary>
        public string branchId;

        /// <summary>
        /// Tax Id
        /// </summary>
        public string custTaxId;

        /// <summary>
        /// ชื่อผุ้เสียภาษี
        /// </summary>
        public string custTaxName;

        /// <summary>
        /// ยอดรวม (ยังไม่ได้หักภาษี)
        /// </summary>
        public double beforeWhtAmount;

        /// <summary>
        /// หักภาษี
        /// </summary>
        public double whtAmount;

        /// <summary>
        /// Created By
        /// </summary>
        public string createdBy;

        /// <summary>
        /// "1" = default ใบหนังสือรับรองการหักภาษี ณ ที่จ่าย ของเดิม
        /// "2" = ใบหนังสือรับรองการหักภาษี ณ ที่จ่าย ฉบับปรับปรุงใหม่
        /// </summary>
        public string fileUploadType;

        /// <summary>
        /// One row per receipt covered by the certificate.
        /// </summary>
        public List<ReqSaveWithHoldingTaxDetailModel> details;
    }
}
