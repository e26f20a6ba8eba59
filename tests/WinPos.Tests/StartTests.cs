using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MasterData = DropoffOnCounter.Models.MasterData;
using WinPos.Models;
using WinPos.Services;
using WinPos.Views;
using Xunit;

namespace WinPos.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartUpWithoutTheBackEndShowsItsErrorAndEnds()
        {
            // No stand-in listens: frmPST fails, and Main returns instead of running the main window. On a
            // thread of its own, whose message queue keeps the quit that frmPST's Application.Exit posts.
            List<string> boxes = null;
            var main = new Thread(() => boxes = SaleTests.Drive(() => Type.GetType("WinPos.Program, WinPos").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null), f => true));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Assert.True(main.Join(TimeSpan.FromMinutes(1)));

            Assert.Equal(new[] { "ไม่สามารถ Download ค่าตั้งต้นได้ กรุณาติดต่อผู้ดูแลระบบ Error" }, boxes);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmMain);
        }

        [Fact]
        public void MainWindowHandsTheLibraryItsSettingsAndFeaturesSoTheCutoffIsReadWithoutGrab()
        {
            MasterData.sProfile = null;
            MasterData.sApiPosWeb = null;
            MasterData.CutoffTimeToday = null;
            MasterData.features = new DropoffOnCounter.Models.Feature.FeatureSettingsRequest();
            FormsTests.WithBackend(() => FormsTests.Answer(() =>
            {
                using (var pst = new frmPST()) Assert.Equal(DialogResult.OK, pst.ShowDialog());
                using (frmMain frm = new frmMain())
                {
                    frm.Show();
                    Application.DoEvents();
                    Assert.Equal("TH0001", MasterData.sProfile.branchId);
                    Assert.Equal(new[] { "used_sf_license_plate", "used_landscape_license_plate" }, MasterData.features.FeatureSettings.Select(f => f.Name));
                    // As the MDE payment reads it (frmMDE.3.cs), before the Grab screen was ever opened.
                    Assert.Equal(DateTime.Today.Add(TimeSpan.Parse(Master.oMasterData.Profile.cutoffTime)), new CutoffTimeService().GetCutoffTimeHistory());
                }
            }));
            // D2HPvsService reads the logo this way for its Excel sheet.
            Image logo = (Image)new ComponentResourceManager(typeof(frmMain)).GetObject("PictureBox1.Image");
            Assert.True(logo.Width > 0 && logo.Height > 0);
        }
    }
}
