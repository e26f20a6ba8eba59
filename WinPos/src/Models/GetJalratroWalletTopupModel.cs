/*
 * Shapes of a wallet top-up history response. GetJalratroWalletTopupModel wraps a list of
 * GetJalratroWalletTopupDetailModel rows, and each row holds one transaction's date, numbers,
 * amount, status and flags.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class GetJalratroWalletTopupDetailModel
    {
        public string keTransactionDate { get; set; }
        public string keTransactionNo { get; set; }
        public string keOrderNo { get; set; }
        /// <summary>
        /// This is the only numeric field in the row. Every other field, including the cancel and
        /// print flags, is kept as a string.
        /// </summary>
        public double keTopupAmount { get; set; }
        public string keRefNo { get; set; }
        public string keUserId { get; set; }
        public string keTransactionStatus { get; set; }
        public string keCancel { get; set; }
        public string kePrint { get; set; }
        public string dataNo { get; set; }
        public string keReceiptNo { get; set; }
    }

    public class GetJalratroWalletTopupModel
    {
        public List<GetJalratroWalletTopupDetailModel> getJalratroWalletTopupDetailModels { get; set; }
    }
}
