using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinPos.Views;
using Xunit;

namespace WinPos.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsWithItsLogoResource()
        {
            // Its Load runs the start-up loader frmPST against the stand-in.
            FormsTests.WithBackend(() => FormsTests.Answer(() =>
            {
                using (frmMain frm = new frmMain())
                {
                    frm.Show();
                    Application.DoEvents();
                    Assert.True(frm.Visible);
                    Assert.NotNull(frm.MainMenuStrip);
                }
            }));
            // D2HPvsService reads the logo this way for its Excel sheet.
            Image logo = (Image)new ComponentResourceManager(typeof(frmMain)).GetObject("PictureBox1.Image");
            Assert.True(logo.Width > 0 && logo.Height > 0);
        }
    }
}
