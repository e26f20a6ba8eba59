using System.Drawing;

namespace WinPos.Common
{
    /// <summary>
    /// The receipt footer pictures (DynamicReceiptService.GetPicFromS3) drawn under the receipt
    /// when the DynamicReceipt feature is on; null draws nothing.
    /// </summary>
    public static class DynamicReceiptCommon
    {
        public static Image PicPosition01;
        public static Image PicPosition02;
        public static Image PicPosition03;
    }
}
