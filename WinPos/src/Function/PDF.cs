/*
 * Converts image bytes into a standalone Bitmap and prints a PDF file on the receipt printer with
 * Spire.Pdf. For printing, custom paper is sized from the first page, and each page is scaled to
 * fit. Print is static and needs no instance, while ByteToBmp is an instance method.
 */
using Spire.Pdf;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using WinPos.Models;

namespace WinPos.Function
{
    partial class PDF : IDisposable
    {

        public static int GetHeight;
        #region IDisposable Support

        /// <summary>
        /// Both paths only set disposedValue, so calling Dispose again has no further effect.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        /// <summary>
        /// Decodes the bytes through a MemoryStream, then copies the decoded image into a new
        /// Bitmap so the returned image does not depend on the stream disposed before returning.
        /// </summary>
        public Bitmap ByteToBmp(Byte[] _imgByteArray)
        {
            MemoryStream ms = new MemoryStream(_imgByteArray, 0, _imgByteArray.Length);
            ms.Write(_imgByteArray, 0, _imgByteArray.Length);
            Bitmap bmp;
            using (Bitmap src = new Bitmap(ms))
            {
                bmp = new Bitmap(src);
            }
            ms.Flush();
            ms.Dispose();
            return bmp;
        }
        /// <summary>
        /// Prints every page of the file; the dialog is never shown and only carries the range 1 to
        /// the page count into the document.
        /// </summary>
        public static void Print(string filename)
        {
            PdfDocument doc = new PdfDocument();
            doc.LoadFromFile(filename);

            PrintDialog dialog = new PrintDialog();
            dialog.AllowPrintToFile = true;
            dialog.AllowSomePages = true;
            dialog.PrinterSettings.MinimumPage = 1;
            dialog.PrinterSettings.MaximumPage = doc.Pages.Count;
            dialog.PrinterSettings.FromPage = 1;
            dialog.PrinterSettings.ToPage = doc.Pages.Count;
            doc.PrintFromPage = dialog.PrinterSettings.FromPage;
            doc.PrintToPage = dialog.PrinterSettings.ToPage;

            //Use specific printer
            doc.PrinterName = Master.oPrinter.Receipt;

            //Set Print no margin
            SizeF PageSize = doc.Pages[0].Size;
            // Paper is the first page's width plus 50 by its height, e.g. a 200 by 600 page gives
            // 250 by 600, and later pages use the same paper.
            PaperSize paperSize = new PaperSize("Custom", Convert.ToInt32(PageSize.Width) + 50, Convert.ToInt32(PageSize.Height));
            paperSize.RawKind = Convert.ToInt32(PaperKind.Custom);
            doc.PrintDocument.DefaultPageSettings.PaperSize = paperSize;

            //Fit page to paper
            doc.PageScaling = PdfPrintPageScaling.FitSize;

            var PrintDoc = doc.PrintDocument;
            PrintDoc.Print();
            PrintDoc.Dispose();
            doc.Dispose();
        }

    }
}
