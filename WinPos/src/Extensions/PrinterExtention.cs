/*
 * Decides from receipt status strings whether a printed receipt shows its reference number.
 */
using System;
using System.Drawing.Printing;
using WinPos.Common;

namespace WinPos.Extensions
{
    public static class PrinterExtention
    {
        /// <summary>
        /// ตรวจสอบว่าพิมพ์ครั้งแรกหรือพิมพ์ซ้ำใบเสร็จ
        /// </summary>
        public static bool ToShowRefNo(this string printStatus)
        {
            // The comparison ignores case, so "reprint" or "COPY" returns false, while any other
            // status, including an empty string, returns true.
            if (printStatus.ToUpper() != "Reprint".ToUpper() && printStatus.ToUpper() != "Copy".ToUpper())
                return true;
            else
                return false;
        }

        /// <summary>
        /// เช็คว่าสถานะใบเสร็จว่างและตั้งค่าให้แสดงเลขอ้างอิงหรือไม่
        /// </summary>
        public static bool IsShowRefNo(this string receiptStatus)
        {
            // True only for a null, empty or whitespace status while NpsCommon.IsShowRefNo is set.
            return string.IsNullOrWhiteSpace(receiptStatus) && NpsCommon.IsShowRefNo;
        }
    }
}
