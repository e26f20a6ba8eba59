using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace WinPos.Views
{
    /// <summary>
    /// Shows a filled Crystal report, from which the user prints it.
    /// </summary>
    public class frmPreviewPrint : Form
    {
        public frmPreviewPrint(ReportDocument report)
        {
            CrystalReportViewer viewer = new CrystalReportViewer();
            viewer.Dock = DockStyle.Fill;
            viewer.ReportSource = report;
            Controls.Add(viewer);
            WindowState = FormWindowState.Maximized;
        }
    }
}
