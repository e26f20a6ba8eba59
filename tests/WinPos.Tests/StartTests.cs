using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MasterData = DropoffOnCounter.Models.MasterData;
using Newtonsoft.Json.Linq;
using WinPos.Models;
using WinPos.Services;
using WinPos.Views;
using Xunit;

namespace WinPos.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Runs program.cs's Main on a thread of its own, whose message queue keeps the quit that frmPST's
        /// Application.Exit posts; act meets each form it shows. Returns the message boxes' texts.
        /// </summary>
        private static List<string> RunMain(Func<Form, bool> act)
        {
            List<string> boxes = null;
            var main = new Thread(() => boxes = SaleTests.Drive(() => Type.GetType("WinPos.Program, WinPos").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null), act));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            Assert.True(main.Join(TimeSpan.FromMinutes(1)));
            return boxes;
        }

        [Fact]
        public void StartUpWithoutTheBackEndShowsItsErrorAndEnds()
        {
            // No stand-in listens: frmPST fails, and Main returns instead of running the main window.
            List<string> boxes = RunMain(f => true);

            Assert.Equal(new[] { "ไม่สามารถ Download ค่าตั้งต้นได้ กรุณาติดต่อผู้ดูแลระบบ Error" }, boxes);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmMain);
        }

        /// <summary>
        /// RunMain against the stand-in serving a copy of the seed whose branch (branch.json) is changed first; a main
        /// window that opens is closed. Returns the message boxes' texts and whether the main window opened.
        /// </summary>
        private static (List<string> boxes, bool mainOpened) RunMainOnBranch(Action<JObject> change)
        {
            string data = Path.Combine(Path.GetTempPath(), "changed-seed");
            Directory.CreateDirectory(data);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")))
                File.Copy(file, Path.Combine(data, Path.GetFileName(file)), true);
            JObject branch = JObject.Parse(File.ReadAllText(Path.Combine(data, "branch.json")));
            change(branch);
            File.WriteAllText(Path.Combine(data, "branch.json"), branch.ToString());
            var server = new Backend.Server();
            server.Start(Backend.Server.DefaultPort, data);
            bool mainOpened = false;
            try
            {
                List<string> boxes = RunMain(f => { if (f is frmMain) { mainOpened = true; f.Close(); } return true; });
                return (boxes, mainOpened);
            }
            finally
            {
                server.Stop();
                Directory.Delete(data, true);
            }
        }

        [Fact]
        public void StartUpStopsAtItsWarningWhileTheBranchsStockCountIsNotConfirmed()
        {
            // frmPST warns and Main ends, with no welcome box and no main window.
            (List<string> boxes, bool mainOpened) = RunMainOnBranch(branch => branch["stockCountConfirmed"] = false);
            Assert.Equal(new[] { "ไม่สามารถใช้งานระบบได้ เนื่องจากยังไม่มีการ ยืนยัน Stock count" + Environment.NewLine + "กรุณาทำ Stock count ให้เรียบร้อยก่อนใช้งานระบบ ไม่สามารถใช้งานระบบได้" }, boxes);
            Assert.False(mainOpened);
        }

        [Fact]
        public void StartUpGoesOnToTheMainWindowWhenTheBackEndListsNoRelease()
        {
            Assert.True(RunMainOnBranch(branch => branch["release"] = null).mainOpened);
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
                    // As the MDE payment reads it (frmMDE.Receive.cs), before the Grab screen was ever opened.
                    Assert.Equal(DateTime.Today.Add(TimeSpan.Parse(Master.oMasterData.Profile.cutoffTime)), new CutoffTimeService().GetCutoffTimeHistory());
                }
            }));
            // D2HPvsService reads the logo this way for its Excel sheet.
            Image logo = (Image)new ComponentResourceManager(typeof(frmMain)).GetObject("PictureBox1.Image");
            Assert.True(logo.Width > 0 && logo.Height > 0);
        }
    }
}
