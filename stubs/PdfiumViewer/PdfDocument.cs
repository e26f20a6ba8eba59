// Replacement for PdfiumViewer's PdfDocument, written from the project's one call
// (DropoffOnCounter Helpers/PrintHelper.cs, the landscape label print): Load a file and
// CreatePrintDocument. PDFium (bblanchon.PDFium.Linux) renders each page to a bitmap, which is
// scaled to fit the paper and turned a quarter when that fits the paper better.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;

namespace PdfiumViewer
{
    public class PdfDocument : IDisposable
    {
        private const int RenderDpi = 200;
        private static readonly object _pdfium = new object();
        private IntPtr _document;

        private PdfDocument(IntPtr document)
        {
            _document = document;
        }

        public static PdfDocument Load(string path)
        {
            lock (_pdfium)
            {
                FPDF_InitLibrary();
                IntPtr document = FPDF_LoadDocument(path, null);
                // A file PDFium cannot open raises InvalidDataException in this stub, where
                // PdfiumViewer throws its own PdfException.
                if (document == IntPtr.Zero)
                    throw new InvalidDataException($"PDFium could not open '{path}' (error {FPDF_GetLastError()}).");
                return new PdfDocument(document);
            }
        }

        /// <summary>
        /// A print job for every page. It reads the paper from the printer settings the caller
        /// gives it, so it must be printed before this document is disposed.
        /// </summary>
        public PrintDocument CreatePrintDocument()
        {
            var printDocument = new PrintDocument();
            int nextPage = 0;
            printDocument.BeginPrint += (s, e) => nextPage = 0;
            printDocument.PrintPage += (s, e) =>
            {
                PrintPage(nextPage++, e);
                e.HasMorePages = nextPage < PageCount();
            };
            return printDocument;
        }

        public void Dispose()
        {
            if (_document == IntPtr.Zero)
                return;
            lock (_pdfium)
                FPDF_CloseDocument(_document);
            _document = IntPtr.Zero;
        }

        private int PageCount()
        {
            lock (_pdfium)
                return FPDF_GetPageCount(_document);
        }

        private void PrintPage(int index, PrintPageEventArgs e)
        {
            double pageWidth, pageHeight;
            lock (_pdfium)
                FPDF_GetPageSizeByIndex(_document, index, out pageWidth, out pageHeight);
            Rectangle paper = e.PageBounds;
            // Mono reports a landscape paper's bounds unturned, though its drawing surface is turned.
            if (e.PageSettings.Landscape && paper.Height > paper.Width)
                paper = new Rectangle(paper.X, paper.Y, paper.Height, paper.Width);
            // A quarter turn when the page and the paper lie differently (one wide, one tall).
            bool turn = pageWidth > pageHeight != paper.Width > paper.Height;
            double width = (turn ? pageHeight : pageWidth) * 100 / 72;
            double height = (turn ? pageWidth : pageHeight) * 100 / 72;
            double scale = Math.Min(paper.Width / width, paper.Height / height);
            var target = new RectangleF(paper.X, paper.Y, (float)(width * scale), (float)(height * scale));

            int pixelWidth = Math.Max(1, (int)(target.Width * RenderDpi / 100));
            int pixelHeight = Math.Max(1, (int)(target.Height * RenderDpi / 100));
            using (var bitmap = new Bitmap(pixelWidth, pixelHeight, PixelFormat.Format32bppArgb))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(Color.White);
                BitmapData bits = bitmap.LockBits(new Rectangle(0, 0, pixelWidth, pixelHeight), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                lock (_pdfium)
                {
                    IntPtr page = FPDF_LoadPage(_document, index);
                    IntPtr pdfiumBitmap = FPDFBitmap_CreateEx(pixelWidth, pixelHeight, FPDFBitmap_BGRA, bits.Scan0, bits.Stride);
                    FPDF_RenderPageBitmap(pdfiumBitmap, page, 0, 0, pixelWidth, pixelHeight, turn ? 1 : 0, FPDF_ANNOT | FPDF_PRINTING);
                    FPDFBitmap_Destroy(pdfiumBitmap);
                    FPDF_ClosePage(page);
                }
                bitmap.UnlockBits(bits);
                e.Graphics.DrawImage(bitmap, target);
            }
        }

        private const int FPDFBitmap_BGRA = 4;
        private const int FPDF_ANNOT = 0x01;
        private const int FPDF_PRINTING = 0x800;

        [DllImport("pdfium")] private static extern void FPDF_InitLibrary();
        [DllImport("pdfium")] private static extern IntPtr FPDF_LoadDocument([MarshalAs(UnmanagedType.LPUTF8Str)] string path, [MarshalAs(UnmanagedType.LPStr)] string password);
        [DllImport("pdfium")] private static extern ulong FPDF_GetLastError();
        [DllImport("pdfium")] private static extern int FPDF_GetPageCount(IntPtr document);
        [DllImport("pdfium")] private static extern int FPDF_GetPageSizeByIndex(IntPtr document, int index, out double width, out double height);
        [DllImport("pdfium")] private static extern IntPtr FPDF_LoadPage(IntPtr document, int index);
        [DllImport("pdfium")] private static extern void FPDF_ClosePage(IntPtr page);
        [DllImport("pdfium")] private static extern void FPDF_CloseDocument(IntPtr document);
        [DllImport("pdfium")] private static extern IntPtr FPDFBitmap_CreateEx(int width, int height, int format, IntPtr firstScan, int stride);
        [DllImport("pdfium")] private static extern void FPDFBitmap_Destroy(IntPtr bitmap);
        [DllImport("pdfium")] private static extern void FPDF_RenderPageBitmap(IntPtr bitmap, IntPtr page, int startX, int startY, int sizeX, int sizeY, int rotate, int flags);
    }
}
