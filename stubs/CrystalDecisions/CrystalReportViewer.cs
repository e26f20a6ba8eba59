// Stand-in for Crystal Reports' Windows Forms viewer, which Function/Printer.cs imports for the
// preview (frmPreviewPrint takes the ReportDocument). It shows the report's plain listing as
// read-only text.
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : TextBox
    {
        private object _reportSource;

        public CrystalReportViewer()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
        }

        /// <summary>A ReportDocument; its listing is shown.</summary>
        public object ReportSource
        {
            get => _reportSource;
            set
            {
                _reportSource = value;
                Text = (value as ReportDocument)?.Listing().ToString() ?? string.Empty;
            }
        }
    }
}
