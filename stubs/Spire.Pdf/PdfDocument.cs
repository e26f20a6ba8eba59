// Replacement for Spire.PDF's PdfDocument, written from the project's calls (WinPos
// Function/PDF.cs, DropoffOnCounter Helpers/PrintHelper.cs). It loads a PDF and prints it through
// System.Drawing.Printing: PDFium (bblanchon.PDFium.Linux) renders each page to a bitmap, which is
// scaled to fit the paper and turned a quarter when that fits the paper better.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;

namespace Spire.Pdf
{
    /// <summary>
    /// This stub only loads and prints. Spire.PDF's PdfDocument also creates, edits and saves
    /// documents (for example with SaveToFile).
    /// </summary>
    public class PdfDocument : IDisposable
    {
        private const int RenderDpi = 200;
        private static readonly object _pdfium = new object();
        private IntPtr _document;
        private GCHandle _data;
        private PrintDocument _printDocument;
        private int _nextPage;

        public PdfPageCollection Pages { get; } = new PdfPageCollection();
        public PdfPrintSettings PrintSettings { get; } = new PdfPrintSettings();
        public PdfPageSettings PageSettings { get; } = new PdfPageSettings();
        public PdfPrintPageScaling PageScaling { get; set; }
        public int PrintFromPage { get; set; } = 1;

        /// <summary>Last page to print; 0 prints to the end.</summary>
        public int PrintToPage { get; set; }

        public string PrinterName
        {
            get => PrintSettings.PrinterName;
            set => PrintSettings.PrinterName = value;
        }

        public void LoadFromFile(string fileName)
        {
            Load(File.ReadAllBytes(fileName));
        }

        public void LoadFromStream(Stream stream)
        {
            using (var buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                Load(buffer.ToArray());
            }
        }

        /// <summary>
        /// The print job for this document, made once. The printer named in PrinterName is applied
        /// each time it is read, so a caller can change the paper before printing.
        /// </summary>
        public PrintDocument PrintDocument
        {
            get
            {
                if (_printDocument == null)
                {
                    _printDocument = new PrintDocument();
                    _printDocument.BeginPrint += (s, e) => _nextPage = Math.Max(PrintFromPage, 1) - 1;
                    _printDocument.PrintPage += PrintPage;
                }
                if (!string.IsNullOrEmpty(PrinterName) && _printDocument.PrinterSettings.PrinterName != PrinterName)
                    _printDocument.PrinterSettings.PrinterName = PrinterName;
                return _printDocument;
            }
        }

        public void Print()
        {
            PrintDocument document = PrintDocument;
            document.DefaultPageSettings.Landscape = PrintSettings.Landscape;
            document.Print();
        }

        public void Close()
        {
            Dispose();
        }

        public void Dispose()
        {
            _printDocument?.Dispose();
            _printDocument = null;
            CloseDocument();
        }

        private void Load(byte[] data)
        {
            CloseDocument();
            _data = GCHandle.Alloc(data, GCHandleType.Pinned);
            lock (_pdfium)
            {
                FPDF_InitLibrary();
                _document = FPDF_LoadMemDocument(_data.AddrOfPinnedObject(), data.Length, null);
                if (_document == IntPtr.Zero)
                {
                    _data.Free();
                    throw new InvalidDataException("PDFium could not open the PDF (error " + FPDF_GetLastError() + ").");
                }
                int count = FPDF_GetPageCount(_document);
                for (int i = 0; i < count; i++)
                {
                    FPDF_GetPageSizeByIndex(_document, i, out double width, out double height);
                    Pages.Add(new PdfPageBase(new SizeF((float)width, (float)height)));
                }
            }
        }

        private void CloseDocument()
        {
            Pages.Clear();
            if (_document != IntPtr.Zero)
            {
                lock (_pdfium)
                    FPDF_CloseDocument(_document);
                _document = IntPtr.Zero;
            }
            if (_data.IsAllocated)
                _data.Free();
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            int last = PrintToPage > 0 ? Math.Min(PrintToPage, Pages.Count) : Pages.Count;
            int index = _nextPage++;
            SizeF size = Pages[index].Size;
            Rectangle paper = e.PageBounds;
            // Mono reports a landscape paper's bounds unturned, though its drawing surface is turned.
            if (e.PageSettings.Landscape && paper.Height > paper.Width)
                paper = new Rectangle(paper.X, paper.Y, paper.Height, paper.Width);
            // A quarter turn when the page and the paper lie differently (one wide, one tall).
            bool turn = size.Width > size.Height != paper.Width > paper.Height;
            float width = (turn ? size.Height : size.Width) * 100f / 72f;
            float height = (turn ? size.Width : size.Height) * 100f / 72f;
            float scale = Math.Min(paper.Width / width, paper.Height / height);
            var target = new RectangleF(paper.X, paper.Y, width * scale, height * scale);

            int pixelWidth = Math.Max(1, (int)(target.Width * RenderDpi / 100f));
            int pixelHeight = Math.Max(1, (int)(target.Height * RenderDpi / 100f));
            using (var bitmap = new Bitmap(pixelWidth, pixelHeight, PixelFormat.Format32bppArgb))
            {
                using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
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
            e.HasMorePages = _nextPage < last;
        }

        private const int FPDFBitmap_BGRA = 4;
        private const int FPDF_ANNOT = 0x01;
        private const int FPDF_PRINTING = 0x800;

        [DllImport("pdfium")] private static extern void FPDF_InitLibrary();
        [DllImport("pdfium")] private static extern IntPtr FPDF_LoadMemDocument(IntPtr data, int size, [MarshalAs(UnmanagedType.LPStr)] string password);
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

    public class PdfPageCollection
    {
        private readonly List<PdfPageBase> _pages = new List<PdfPageBase>();

        public int Count => _pages.Count;
        public PdfPageBase this[int index] => _pages[index];

        internal void Add(PdfPageBase page) => _pages.Add(page);
        internal void Clear() => _pages.Clear();
    }

    /// <summary>
    /// This stub holds only the page size. Spire.PDF's PdfPageBase also gives access to the page's
    /// content, such as its Canvas and ExtractText.
    /// </summary>
    public class PdfPageBase
    {
        internal PdfPageBase(SizeF size)
        {
            Size = size;
        }

        /// <summary>Page size in points (1/72 inch).</summary>
        public SizeF Size { get; }
    }

    /// <summary>
    /// This stub has only the printer name and a landscape flag. Spire.PDF's PdfPrintSettings also
    /// sets the paper size and the page range.
    /// </summary>
    public class PdfPrintSettings
    {
        public string PrinterName { get; set; }
        public bool Landscape { get; set; }
    }

    /// <summary>Kept for the callers; pages are turned to suit the paper whatever it says.</summary>
    public class PdfPageSettings
    {
        public PdfPageOrientation Orientation { get; set; }
    }

    public enum PdfPageOrientation
    {
        Portrait,
        Landscape
    }

    /// <summary>Pages are always fitted to the paper, keeping their proportions.</summary>
    public enum PdfPrintPageScaling
    {
        FitSize
    }
}
