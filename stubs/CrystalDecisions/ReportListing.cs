// Part of the Crystal Reports stand-in: the plain listing that takes the place of a report's
// layout. It names the report, then its parameters, then every table with each row's columns, so
// an exported or printed job holds the data it was given. Images (byte[] columns) show as sizes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// Builds the text lines once, in the constructor, and then lays them out three ways: ToString
    /// joins them for the viewer, ExportPdf draws them on A4 PDF pages, and Print sends them
    /// through a PrintDocument. Both ExportPdf and Print wrap and cut the lines into pages with
    /// Paginate, measuring with their own graphics, so one listing can break into pages differently
    /// on paper and in a PDF.
    /// </summary>
    internal class ReportListing
    {
        private readonly List<string> _lines = new List<string>();

        public ReportListing(string fileName, IDictionary parameters, IEnumerable<DataTable> tables)
        {
            _lines.Add(string.IsNullOrEmpty(fileName) ? "Report" : Path.GetFileNameWithoutExtension(fileName.Replace('\\', '/')));
            if (parameters.Count > 0)
                _lines.Add("Parameters");
            foreach (DictionaryEntry parameter in parameters)
                _lines.Add($"  {parameter.Key}: {Text(parameter.Value)}");
            foreach (DataTable table in tables)
            {
                DataRow[] rows = table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToArray();
                _lines.Add($"Table {table.TableName} ({rows.Length} rows)");
                for (int i = 0; i < rows.Length; i++)
                {
                    _lines.Add($"  Row {i + 1}");
                    foreach (DataColumn column in table.Columns)
                        _lines.Add($"    {column.ColumnName}: {Text(rows[i][column])}");
                }
            }
        }

        /// <summary>An A4 PDF in the listing font (see ListingFontResolver).</summary>
        public void ExportPdf(string fileName)
        {
            const double margin = 40;
            var font = new XFont(ListingFontResolver.FamilyInUse(), 10, XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
            using (var document = new PdfDocument())
            {
                document.Info.Title = _lines[0];
                PdfPage page = document.AddPage();
                var size = new XSize(page.Width.Point, page.Height.Point);
                double lineHeight = font.GetHeight();
                List<List<string>> pages;
                using (XGraphics measure = XGraphics.CreateMeasureContext(size, XGraphicsUnit.Point, XPageDirection.Downwards))
                    pages = Paginate(t => measure.MeasureString(t, font).Width, size.Width - 2 * margin, size.Height - 2 * margin, lineHeight);
                for (int p = 0; p < pages.Count; p++)
                {
                    if (p > 0)
                        page = document.AddPage();
                    using (XGraphics graphics = XGraphics.FromPdfPage(page))
                    {
                        double y = margin;
                        foreach (string line in pages[p])
                        {
                            graphics.DrawString(line, font, XBrushes.Black, margin, y, XStringFormats.TopLeft);
                            y += lineHeight;
                        }
                    }
                }
                document.Save(fileName);
            }
        }

        public void Print(string printerName, bool paperA4, int copies, bool collated, int startPage, int endPage)
        {
            // Mono's printing draws text 100/72 times larger than MeasureString measures it, so
            // there the text is drawn in a font shrunk to match what was measured.
            float drawScale = Type.GetType("Mono.Runtime") != null ? 0.72f : 1f;
            using (var document = new PrintDocument())
            using (var font = new Font(ListingFontResolver.Family, 8f))
            using (var drawFont = new Font(ListingFontResolver.Family, 8f * drawScale))
            {
                document.DocumentName = _lines[0];
                if (!string.IsNullOrEmpty(printerName))
                    document.PrinterSettings.PrinterName = printerName;
                document.PrinterSettings.Copies = (short)Math.Max(1, copies);
                document.PrinterSettings.Collate = collated;
                if (paperA4)
                    document.DefaultPageSettings.PaperSize = document.PrinterSettings.PaperSizes.Cast<PaperSize>().FirstOrDefault(s => s.Kind == PaperKind.A4)
                        ?? new PaperSize("A4", 827, 1169);

                List<List<string>> pages = null;
                int next = 0, last = 0;
                document.PrintPage += (s, e) =>
                {
                    // A tenth of an inch from the paper's edges, as receipt paper is narrow.
                    RectangleF area = e.PageBounds;
                    area.Inflate(-10, -10);
                    float lineHeight = font.GetHeight(e.Graphics);
                    if (pages == null)
                    {
                        pages = Paginate(t => e.Graphics.MeasureString(t, font).Width, area.Width, area.Height, lineHeight);
                        next = startPage > 0 ? Math.Min(startPage, pages.Count) - 1 : 0;
                        last = endPage > 0 ? Math.Min(endPage, pages.Count) : pages.Count;
                    }
                    float y = area.Top;
                    foreach (string line in pages[next])
                    {
                        e.Graphics.DrawString(line, drawFont, Brushes.Black, area.Left, y);
                        y += lineHeight;
                    }
                    next++;
                    e.HasMorePages = next < last;
                };
                document.Print();
            }
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, _lines);
        }

        private static string Text(object value)
        {
            return value is byte[] bytes ? $"({bytes.Length} bytes)" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Wraps each line to the width and cuts the result into pages.</summary>
        private List<List<string>> Paginate(Func<string, double> measure, double width, double height, double lineHeight)
        {
            int perPage = Math.Max(1, (int)(height / lineHeight));
            var pages = new List<List<string>> { new List<string>() };
            foreach (string line in _lines)
            {
                string rest = line;
                do
                {
                    int length = rest.Length;
                    while (length > 1 && measure(rest.Substring(0, length)) > width)
                        length--;
                    if (pages[pages.Count - 1].Count == perPage)
                        pages.Add(new List<string>());
                    pages[pages.Count - 1].Add(rest.Substring(0, length));
                    rest = rest.Substring(length);
                } while (rest.Length > 0);
            }
            return pages;
        }
    }
}
