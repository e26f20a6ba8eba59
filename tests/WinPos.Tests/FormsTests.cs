using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinPos.Models;
using WinPos.Views;
using Xunit;

namespace System.Runtime.CompilerServices
{
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace WinPos.Tests
{
    internal static class MonoConfiguration
    {
        /// <summary>
        /// Under Mono the first use of System.Web's configuration (HttpUtility in the stand-in, a
        /// SOAP client) hands the domain's configuration to System.Web, which reads no App.config:
        /// appSettings would read as null from then on. Let that happen once, before any test, and
        /// give it back to the client configuration; it is not taken again.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            Type.GetType("System.Web.HttpUtility, System.Web, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")
                .GetMethod("ParseQueryString", new[] { typeof(string) }).Invoke(null, new object[] { "a=b" });
            var clientSystem = Activator.CreateInstance(Type.GetType("System.Configuration.ClientConfigurationSystem, System.Configuration"), true);
            typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new[] { clientSystem });
        }
    }

    /// <summary>
    /// The screens run against the back-end stand-in at the address App.config names (127.0.0.1:18080),
    /// one server for the whole test run. Message boxes are answered by <see cref="Answer"/>.
    /// </summary>
    public class FormsTests
    {
        /// <summary>
        /// Runs test with the back-end stand-in listening where App.config points (127.0.0.1:18080).
        /// </summary>
        public static void WithBackend(Action test)
        {
            var server = new Backend.Server();
            server.Start();
            try { test(); }
            finally { server.Stop(); }
        }

        /// <summary>
        /// Runs show (which opens a modal form) while a timer closes every message box it meets,
        /// returning their texts.
        /// </summary>
        public static List<string> Answer(Action show)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)) + box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                show();
            }
            return texts;
        }

        [Fact]
        public void StartUpLoadsBranchMasterDataAndFeatures()
        {
            DialogResult result = DialogResult.None;
            var boxes = new List<string>();
            WithBackend(() => boxes = Answer(() => { using (var frm = new frmPST()) result = frm.ShowDialog(); }));

            Assert.True(result == DialogResult.OK, string.Join(" | ", boxes));
            Assert.Equal("TH0001", Master.oProfile.branchId);
            Assert.NotEmpty(Master.oMasterData.RateSurcharge);
            Assert.Contains(Master.features.FeatureSettings, f => f.Name == "skip_using_adobe_acrobat" && f.Active);
            Assert.Equal(DateTime.Today.AddHours(17.5), Common.ShopCommon.autoCutoffDateTime);
            Assert.Single(boxes);
        }
    

        private static void Click(Form frm, string button)
        {
            frm.Show();
            ((Button)frm.GetType().GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).PerformClick();
        }

        [Fact]
        public void PopupsAnswerAsTheirCallersRead()
        {
            using (var cutBag = new Views.Popup.frmPopupAlertCutBag { TotalCon = 4, TotalBox = 6, BagNo = "B01" })
            {
                Click(cutBag, "btnCloseBag");
                Assert.True(cutBag.IsConfirm);
            }
            using (var cutBag = new Views.Popup.frmPopupAlertCutBag())
            {
                Click(cutBag, "btnContinue");
                Assert.False(cutBag.IsConfirm);
            }
            using (var sfInter = new Views.Popup.frmSFInterPopupAlert())
            {
                sfInter.Show();
                typeof(Views.Popup.frmSFInterPopupAlert).GetMethod("btnInfo1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sfInter, new object[] { null, EventArgs.Empty });
                Assert.True(sfInter.Controls.Find("lblMessage2", true)[0].Visible);
            }
            using (var box = new Views.Popup.CustomMessageBox("ยืนยัน", "หัวข้อ"))
            {
                Click(box, "buttonYes");
                Assert.Equal(DialogResult.Yes, box.DialogResult);
            }
        }
    }
}
