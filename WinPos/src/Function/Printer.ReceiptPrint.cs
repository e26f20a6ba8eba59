/*
 * Prints a saved receipt. PrintReceipt fetches it from the web API, and PrintReceiptMultiPage
 * copies its parts into the static fields below and then prints page by page. Each page's
 * PrintPage handler passes that page's consignments to FormReceiptMultiPage, which draws from the
 * same statics, so they must be assigned before printing starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using WinPos.Common;
using WinPos.Log;
using WinPos.Models;

namespace WinPos.Function
{
    public partial class Printer : IDisposable
    {
        /// <summary>
        /// Logger named after the declaring type, Printer.
        /// </summary>
        private static readonly ILogService log = new FileLogService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// A fixed en-US culture, independent of the machine's regional settings.
        /// </summary>
        private readonly CultureInfo _enUS = new CultureInfo("en-US");

        /* #region Font Configuration */
        public static int CurrentY = 0;
        public static int CurrentX = 0;
        /// <summary>
        /// Reset to 300 before every page is drawn.
        /// </summary>
        public static int rightMargin = 0;

        public static Font InvTitleFont;
        public static Font InvTitleFont8 = new Font("TH SarabunPSK", 8, FontStyle.Bold);
        public static int InvTitleHeight = 0;
        public static Font InvSubTitleFont;
        public static int InvSubTitleHeight = 0;
        public static Font InvoiceFont;
        public static int InvoiceFontHeight = 0;
        public static Font detailFont;
        public static Font normalFont;
        public static int normalFontHeight = 0;

        public static Brush BlueBrush = new SolidBrush(Color.Black);
        public static Brush BlackBrush = new SolidBrush(Color.Black);
        /* #endregion */

        public static string ReceiptNo = string.Empty;
        public static string LogoPath = "";

        /* #region Receipt data */
        public static SaveReceiptProfile SaveReceiptProfile;
        /// <summary>
        /// These fields are static, so every Printer instance shares them, and the drawing reads
        /// whatever the most recent PrintReceiptMultiPage call assigned.
        /// </summary>
        public static SaveReceiptHead SaveReceiptHead;
        public static List<SaveReceiptDetail> SaveReceiptDetail;
        public static List<TaxInvoiceDetail> TaxInvoiceDetail;
        public static ResSaveReceiptloyaltyDetailModel loyaltyDetailModel;
        /* #endregion */

        /// <summary>
        /// Fetches the saved receipt with everything needed to print it.
        /// </summary>
        public PrintReceipt PrintReceipt(string receiptNo, string userId, string hostName)
        {
            using (WebAPIUtil webutil = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    // The API reads these three keys; hostName travels as computerName.
                    Hashtable ht = new Hashtable
                    {
                        { "receiptNo", receiptNo },
                        { "userId", userId },
                        { "computerName", hostName }
                    };
                    return webutil.GetWebAPI<PrintReceipt>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "Print", "PrintReceipt",
                                                           config.getAppIDServerless(), config.getAppKeyServerless(), Master.oProfile.branchId, ht);
                }
            }
        }

        /// <summary>
        /// Prints the receipt on printerName, one page for each 100 consignments; status empty
        /// means the original.
        /// </summary>
        public void PrintReceiptMultiPage(string printerName, string logoPath, string receiptNo, SaveReceiptProfile saveReceiptProfile, SaveReceiptHead saveReceiptHead, List<SaveReceiptDetail> saveReceiptDetails, string status, TaxInvoice taxInvoice, List<TaxInvoiceDetail> taxInvoiceDetails, ResSaveReceiptloyaltyDetailModel loyaltyDetail, bool print)
        {
            LogoPath = logoPath;
            ReceiptNo = receiptNo;
            SaveReceiptProfile = saveReceiptProfile;
            SaveReceiptHead = saveReceiptHead;
            SaveReceiptDetail = saveReceiptDetails;
            TaxInvoiceDetail = taxInvoiceDetails;
            loyaltyDetailModel = loyaltyDetail;

            // A consignment can appear on several detail rows but counts once, in its first-seen
            // order.
            List<string> consignments = saveReceiptDetails.Select(x => x.consignmentNo).Distinct().ToList();
            // This is a ceiling division with a floor of one. With a page size of 100, 250
            // consignments give (250 + 99) / 100 = 3 pages, and an empty list still gives one
            // page.
            int maxPage = Math.Max(1, (consignments.Count + ConstantCenter.MaxConsignmentPerPage - 1) / ConstantCenter.MaxConsignmentPerPage);
            for (int page = 1; page <= maxPage; page++)
            {
                // This copy gives the handler this iteration's page number rather than the loop
                // variable that all iterations share.
                int thisPage = page;
                // The slice for page 3 of 250 consignments skips 200 and takes the remaining 50.
                List<string> conGroupPage = consignments.Skip((page - 1) * ConstantCenter.MaxConsignmentPerPage).Take(ConstantCenter.MaxConsignmentPerPage).ToList();
                using (PrintDocument document = new PrintDocument())
                {
                    document.PrinterSettings.PrinterName = printerName;
                    document.PrintPage += (sender, e) =>
                    {
                        rightMargin = 300;
                        // Only the last page gets true for the final-page flag.
                        FormReceiptMultiPage(e.Graphics, status, conGroupPage, thisPage, maxPage, thisPage == maxPage);
                    };
                    // When print is false, the document is built and then disposed without
                    // printing anything.
                    if (print)
                        document.Print();
                }
            }
        }

        private static Bitmap ByteToBmp(byte[] imgByteArray)
        {
            // The stream stays open, because a GDI+ Bitmap built from a stream needs it for the
            // bitmap's whole lifetime.
            return new Bitmap(new MemoryStream(imgByteArray));
        }

        public void Dispose()
        {
        }
    }
}
