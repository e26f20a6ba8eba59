// Stand-in for Crystal Reports' ReportDocument, written from the project's calls (WinPos
// Function/Printer.cs, DropoffOnCounter Helpers/PrintHelper.cs). The .rpt layouts are not in the
// repo, so Load only records the report's name; the data source and parameters are kept, and
// ExportToDisk and PrintToPrinter put them out as a plain listing (see ReportListing).
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        private readonly OrderedDictionary _parameters = new OrderedDictionary();
        private DataTable[] _tables = new DataTable[0];
        private string _fileName;

        public PrintOptions PrintOptions { get; } = new PrintOptions();

        /// <summary>Records the report file; the file itself is not read, and need not exist.</summary>
        public void Load(string filename)
        {
            _fileName = filename;
        }

        /// <summary>Keeps a copy of the tables as they are now.</summary>
        public void SetDataSource(DataSet dataSet)
        {
            _tables = dataSet.Tables.Cast<DataTable>().Select(t => t.Copy()).ToArray();
        }

        public void SetDataSource(DataTable dataTable)
        {
            _tables = new[] { dataTable.Copy() };
        }

        /// <summary>Setting a name again replaces its value and keeps its place.</summary>
        public void SetParameterValue(string name, object val)
        {
            _parameters[name] = val;
        }

        /// <summary>Writes the listing as a PDF, the only format the project asks for.</summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            Listing().ExportPdf(fileName);
        }

        /// <summary>
        /// Prints the listing to PrintOptions.PrinterName (the default printer when empty). Pages
        /// run from startPageN to endPageN; 0 for both prints them all.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            Listing().Print(PrintOptions.PrinterName, PrintOptions.PaperSize == PaperSize.PaperA4, nCopies, collated, startPageN, endPageN);
        }

        public void Close()
        {
            _tables = new DataTable[0];
            _parameters.Clear();
            _fileName = null;
        }

        public void Dispose()
        {
            Close();
        }

        internal ReportListing Listing()
        {
            return new ReportListing(_fileName, _parameters, _tables);
        }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; } = string.Empty;
        public PaperSize PaperSize { get; set; }
    }
}
