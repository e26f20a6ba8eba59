/*
 * Renders small QR-code labels to PDF files with PDFsharp and can send an existing PDF to a
 * printer. PrintSCLQrCode builds a 210×210 point page with a QR image and text lines, and saves it
 * under a per-day folder named after the QR value. PrintSopQrPDF calls ProcessSopQrPagePDF, which
 * calls CreateSopQrPDFMultiPage; that method draws a QR image with centred text and saves it under
 * D:\POS\SopQr, replacing any earlier file. The fonts, cursor and margin fields are static, and
 * the render methods overwrite them, so every instance shares them. PrintPDF hands a file to the
 * shell's PrintTo verb.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PdfSharp.Drawing;
using XFontStyle = PdfSharp.Drawing.XFontStyleEx;
using PdfSharp.Pdf;
using WinPos.Log;
using WinPos.Models;

namespace WinPos.Function
{
    partial class PDF : IDisposable
    {
        /// <summary>
        /// GetCurrentMethod here runs inside the static initializer, so DeclaringType is PDF and
        /// log entries are tagged with this class.
        /// </summary>
        private static readonly ILogService log = new FileLogService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        // PDFsharp finds no system fonts by itself; set before the fonts below are built.
        private static readonly PdfSharp.Fonts.IFontResolver fontResolver = PdfSharp.Fonts.GlobalFontSettings.FontResolver ??= new PdfFontResolver();

        private bool disposedValue = false;

        private readonly CultureInfo enGB = new CultureInfo("en-US");

        public static ResPrintWHTReceiptModel _printWHTReceiptModel = new ResPrintWHTReceiptModel();

        /*  #region Font Configuration    */
        public static int CurrentY = 0;

        /// <summary>
        /// The cursor and margin fields are static, so they are shared by all PDF instances;
        /// CreateSopQrPDFMultiPage resets CurrentX, CurrentY and rightMargin at its start, and two
        /// renders running at once would move the same cursor.
        /// </summary>
        public static int CurrentX = 0;

        public static int leftMargin = 0;

        public static int rightMargin = 0;

        public static int topMargin = 0;

        public static int bottomMargin = 0;
        public static int InvoiceWidth = 0;
        public static int InvoiceHeight = 0;
        /// <summary>
        /// These fonts are only defaults; the render methods replace them with Unicode-encoded
        /// copies, and the new values stay in place for any later user of the fields.
        /// </summary>
        public static XFont InvTitleFont = new XFont("TH SarabunPSK", 9, XFontStyle.Bold);
        public static XFont InvTitleFont8 = new XFont("TH SarabunPSK", 8, XFontStyle.Bold);
        public static int InvTitleHeight = 0;

        public static XFont InvSubTitleFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold);
        public static int InvSubTitleHeight = 0;
        public static XFont InvoiceFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold);
        public static int InvoiceFontHeight = 0;
        public static XFont detailFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold);
        public static int detailFontHeight = 0;

        public static XFont QueFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold);
        public static int QueFontHeight = 0;

        public static XFont BarcodeFont = new XFont("Free 3 of 10", 10, XFontStyle.Regular);
        public static int BarcodeFontHeight = 0;

        public static XFont normalFont = new XFont("TH SarabunPSK", 9, XFontStyle.Bold);
        public static int normalFontHeight = 0;

        /// <summary>
        /// BlueBrush is built with XColors.Black, so text drawn with it comes out black.
        /// </summary>
        public static XSolidBrush BlueBrush = new XSolidBrush(XColors.Black);
        public static XSolidBrush RedBrush = new XSolidBrush(XColors.Red);
        public static XSolidBrush BlackBrush = new XSolidBrush(XColors.Black);
        /* #endregion    */

        public static string ReceiptNo = string.Empty;
        public static string LogoPath = "";
        public static string TaxInvoiceNo = "";
        public static string ReceiptStatus = "";

        /* #region GroupPage */
        public static List<string> _conGroupPage = new List<string>();
        /* #endregion GroupPage */

        public static int _pageReceipt = 1;
        public static int _maxPageReceipt = 1;
        public static int _pageTaxInvoice = 1;
        public static int _maxPageTaxInvoice = 1;
        public static bool _isLastPage = false;

        /// <summary>
        /// Encodes the image as PNG into memory and rewinds the stream to position 0, so XImage
        /// reads it from the first byte rather than from the end left by Save.
        /// </summary>
        private static XImage ToXImage(Image image)
        {
            MemoryStream ms = new MemoryStream();
            image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            ms.Position = 0;
            return XImage.FromStream(ms);
        }

        public void PrintSCLQrCode(string printerName, string qrCode, string dateTimeQr)
        {
            // The document is created before the try so the catch block can still dispose it when
            // drawing or saving fails.
            PdfDocument pdf = new PdfDocument();
            try
            {
                int X = 0;
                int Y = 10;
                int lineHeight = 10;
                string fontResult = string.Empty;

                PdfPage page = pdf.AddPage();

                // PDFsharp page sizes are in points, so this gives a square label of about 74 mm
                // per side.
                page.Width = 210;
                page.Height = 210;

                // Unicode encoding lets the Thai strings below be embedded; the static normalFont
                // is replaced, so later code using it gets this version.
                XPdfFontOptions pdfOption = new XPdfFontOptions(PdfFontEncoding.Unicode);
                normalFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, pdfOption);
                XGraphics gfx = XGraphics.FromPdfPage(page);

                //Print IMG
                QRCoder code = new QRCoder();
                int imgY = Y;
                var bitMap = new System.Drawing.Bitmap(ByteToBmp(code.GenerateQrCode_ConsignmentNo(qrCode)));
                // The QR image is drawn 55×55 at x=75, y=10, so its bottom edge is at y=65, just
                // above the title baseline.
                gfx.DrawImage(ToXImage(bitMap), X + 75, imgY, 55, 55);

                //Title
                Y = 60 + lineHeight;
                fontResult = "Parcel Courier";
                Y += lineHeight;
                gfx.DrawString(fontResult, normalFont, PDF.BlackBrush, X + 80, Y);

                //Instruction to scan
                fontResult = "กรุณาสแกน QR Code เพื่อรับพัสดุ SCL";
                Y = Y + lineHeight + 10;
                gfx.DrawString(fontResult, normalFont, PDF.BlueBrush, X + 55, Y);

                //End title line
                fontResult = "--------------------------------------------------------------------";
                Y = Y + lineHeight + 10;
                gfx.DrawString(fontResult, normalFont, PDF.BlueBrush, X + 25, Y);

                fontResult = "ต้นฉบับใบพัสดุ SCL";
                Y += lineHeight;
                gfx.DrawString(fontResult, normalFont, PDF.BlueBrush, X + 25, Y);

                fontResult = "วันที่-เวลา : " + dateTimeQr;
                Y += lineHeight;
                gfx.DrawString(fontResult, normalFont, PDF.BlueBrush, X + 25, Y);

                fontResult = "เลขที่พัสดุ SCL : " + qrCode;
                Y += lineHeight;
                gfx.DrawString(fontResult, normalFont, PDF.BlueBrush, X + 25, Y);

                // If Master.oUser is null, this throws a NullReferenceException, which the catch
                // below logs, shows and rethrows.
                fontResult = "ผู้ใช้งาน : " + Models.Master.oUser.UserName;
                Y += lineHeight;
                gfx.DrawString(fontResult, normalFont, PDF.BlueBrush, X + 25, Y);

                fontResult = "--------------------------------------------------------------------";
                Y = Y + lineHeight + 10;
                gfx.DrawString(fontResult, normalFont, PDF.BlueBrush, X + 25, Y);

                fontResult = "ใช้สำหรับภายในเท่านั้น ห้ามเผยแพร่";
                Y = Y + lineHeight + 10;
                gfx.DrawString(fontResult, normalFont, PDF.BlueBrush, X + 55, Y);

                string dirPath = @"D:\POS\ExportSCLQrCode\";
                if (!Directory.Exists(dirPath))
                    Directory.CreateDirectory(dirPath);

                string yyyyMMdd = DateTime.Now.ToString("yyyyMMdd");
                // Files are grouped by the local date, e.g. D:\POS\ExportSCLQrCode\20240131\
                // followed by <qrCode>.pdf; CreateDirectory also creates any missing parent
                // folders.
                string filePath = @"D:\POS\ExportSCLQrCode\" + yyyyMMdd + @"\";
                if (!Directory.Exists(filePath))
                    Directory.CreateDirectory(filePath);


                string filename = qrCode + ".pdf";
                string path = filePath + filename;
                pdf.Save(path);
                log.Info("Saved QR Code No. " + qrCode + " to path: " + path);
                pdf.Dispose();
                pdf.Close();
            }
            catch (Exception ex)
            {
                pdf.Dispose();
                pdf.Close();
                log.Error("Sorry there is a problem printing" + Environment.NewLine + ex.ToString());
                MessageBox.Show(ex.Message);
                // The error is shown to the user and then rethrown, so the caller also has to
                // handle it.
                throw ex;
            }
        }

        public void PrintPDF(string filename, string printer)
        {
            // The file is opened through the shell, so the program associated with .pdf files does
            // the printing; PrintTo passes the printer name as its argument.
            var info = new ProcessStartInfo(filename);
#pragma warning disable S1075 // URIs should not be hardcoded
            // The printer name is quoted so a name containing spaces reaches the handler as one
            // argument.
            info.Arguments = "\"" + printer + "\"";
#pragma warning restore S1075 // URIs should not be hardcoded
            info.CreateNoWindow = true;
            info.WindowStyle = ProcessWindowStyle.Hidden;
            // Verb is only honoured when UseShellExecute is true. Process.Start returns without
            // waiting for printing to finish.
            info.UseShellExecute = true;
            info.Verb = "PrintTo";
            System.Diagnostics.Process.Start(info);
        }

        public void PrintSopQrPDF(string printerName, string barcode, string box, string weight)
        {
            try
            {
                // ProcessSopQrPagePDF handles its own failures, so this catch only sees errors
                // raised outside the page builder.
                ProcessSopQrPagePDF(printerName, barcode, box, weight);
            }
            catch (Exception ex)
            {
                log.Error("PrintReceiptMultiPagePDF Sorry there is a problem printing" + Environment.NewLine + ex.ToString());
                MessageBox.Show(ex.Message);
                throw ex;
            }
        }

        private void ProcessSopQrPagePDF(string printerName, string barcode, string box, string weight)
        {
            try
            {
                /* contructur pdffile properties */
                PdfDocument pdffile = new PdfDocument();
                // The page builder logs its own errors and passes them on, so this catch also sees
                // failures raised inside it.
                CreateSopQrPDFMultiPage(pdffile, barcode, box, weight);
            }
            catch (Exception ex)
            {
                // Failures stop here: they are logged and shown but not rethrown, so
                // PrintSopQrPDF's caller returns normally even when no file was written.
                log.Error("ProcessSopQrPagePDF Error : " + ex);
                MessageBox.Show("ไม่สามารถปริ้นท์ใบเสร็จได้ : " + ex);
            }
        }

        public void CreateSopQrPDFMultiPage(PdfDocument pdf, string barcode, string box, string weight)
        {
            StringBuilder strHTMLBuilder = new StringBuilder();
            DataSet ds = new DataSet();

            int width = 0, start = 0;
            try
            {
                string file = ReceiptNo + ".pdf";
                PdfPage pdffile = pdf.AddPage();
                XGraphics graph = XGraphics.FromPdfPage(pdffile);
                XPdfFontOptions pdfOption = new XPdfFontOptions(PdfFontEncoding.Unicode);

                //Set configuration font

                //widthSettings Receipt
                /* #region Editing A5*/
                CurrentX = 5;
                // rightMargin is used below as the width that text is centred within, not as a
                // drawing limit.
                CurrentY = 10;
                rightMargin = 200;
                /* #endregion A5*/


                //Invoice
                InvTitleFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, pdfOption);
                InvSubTitleFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, pdfOption);
                InvoiceFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, pdfOption);
                detailFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, pdfOption);
                normalFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, pdfOption);
                // Each line height is the font's height rounded to an int, minus 3, which tightens
                // line spacing; every later CurrentY step uses these values.
                InvTitleHeight = Convert.ToInt32(InvTitleFont.GetHeight()) - 3;
                InvSubTitleHeight = Convert.ToInt32(InvSubTitleFont.GetHeight()) - 3;
                normalFontHeight = Convert.ToInt32(normalFont.GetHeight()) - 3;
                InvoiceFontHeight = Convert.ToInt32(InvoiceFont.GetHeight()) - 3;

                string text = string.Empty;


                #region Barcode
                normalFont = new XFont("TH SarabunPSK", 10, XFontStyle.Bold, pdfOption);
                CurrentY += normalFontHeight;
                text = "Qr code no. " + barcode;
                width = Convert.ToInt32(graph.MeasureString(text, normalFont).Width);
                // Centring example: a label 80 points wide gives start = (200 − 80) / 2 = 60, and
                // the text is drawn at x = 90 because of the +30 shift.
                start = (rightMargin - width) / 2;
                // The label's baseline is one line below CurrentY, so it sits level with the upper
                // part of the QR image, which is drawn at CurrentY itself.
                graph.DrawString(text, normalFont, PDF.BlackBrush, start + 30, CurrentY + normalFontHeight);

                var bitMap = new System.Drawing.Bitmap(ByteToBmp(QRCoder.GenerateQrCodePayIn(barcode)));
                // The QR position comes from the label's start, so with start = 60 the 70×70 image
                // lands at x = 10, to the left of the label.
                graph.DrawImage(ToXImage(bitMap), start - 50, CurrentY, 70, 70);
                // The cursor moves down only two text lines, not the 70-point image height, so the
                // lines below are drawn beside the image rather than under it.
                CurrentY = CurrentY + normalFontHeight + normalFontHeight;
                text = "พัสดุที่อยู่ในสาขาทั้งหมด";
                width = Convert.ToInt32(graph.MeasureString(text, normalFont).Width);
                start = (rightMargin - width) / 2;
                graph.DrawString(text, normalFont, PDF.BlackBrush, start + 28, CurrentY);
                CurrentY += normalFontHeight;
                // Box count and weight are inserted as given, with no formatting or checks; an
                // empty string gives a line that starts with the box label alone.
                text = string.Format("{0} กล่อง | {1} น้ำหนัก", box, weight);
                width = Convert.ToInt32(graph.MeasureString(text, normalFont).Width);
                start = (rightMargin - width) / 2;
                graph.DrawString(text, normalFont, PDF.BlackBrush, start + 26, CurrentY);
                #endregion Barcode


                // The two footnote lines use a smaller 6-point font, with a line height worked out
                // the same way as the others.
                XFont fontTitle = new XFont("TH SarabunPSK", 6, XFontStyle.Bold, pdfOption);
                int lineHeight = Convert.ToInt32(fontTitle.GetHeight()) - 3;
                #region * หลังจากรับเรียบร้อย shop ต้องคลิ๊ก 'บันทึกนำส่ง' อีกครั้ง
                CurrentY += normalFontHeight;
                text = "* หลังจากรับเรียบร้อย shop ต้องคลิ๊ก 'บันทึกนำส่ง' อีกครั้ง";
                width = Convert.ToInt32(graph.MeasureString(text, fontTitle).Width);
                start = (rightMargin - width) / 2;
                graph.DrawString(text, fontTitle, PDF.BlackBrush, start + 38, CurrentY);
                CurrentY += lineHeight;
                text = "เพื่อออกเอกสาร pickup minifest";
                width = Convert.ToInt32(graph.MeasureString(text, fontTitle).Width);
                start = (rightMargin - width) / 2;
                graph.DrawString(text, fontTitle, PDF.BlackBrush, start + 22, CurrentY);
                #endregion

                if (!System.IO.Directory.Exists(@"D:\POS\SopQr\"))
                {
                    System.IO.Directory.CreateDirectory(@"D:\POS\SopQr\");
                }
                // A file for the same barcode is deleted first, so a reprint replaces the earlier
                // label.
                string path = @"D:\POS\SopQr\" + barcode + ".pdf";
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }
                pdf.Save(path);
                // The document is disposed after saving, so the PdfDocument passed in cannot be
                // used again by the caller.
                pdf.Dispose();
                pdf.Close();
            }
            catch (Exception ex)
            {
                // Failures are logged here and then passed on to the caller.
                log.Error("Print Receipt PDF Error : " + ex);
                pdf.Dispose();
                pdf.Close();
                // throw without an operand rethrows the exception with its stack trace intact, so
                // ProcessSopQrPagePDF logs the original location.
                throw;
            }
        }
    }
}
