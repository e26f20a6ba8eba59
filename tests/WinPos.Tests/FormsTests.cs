using System;
using System.Collections.Generic;
using System.IO;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using WinPos.Models;
using WinPos.Views;
using Xunit;
using Xunit.Abstractions;

// Mono's WinForms runs one message loop at a time well: test classes that show forms must not
// run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
// Mono's SOAP client hands the domain's configuration to System.Web, after which App.config's
// appSettings read as null: its tests run last.
[assembly: TestCollectionOrderer("WinPos.Tests.SoapLastOrderer", "WinPos.Tests")]

namespace WinPos.Tests
{
    public class SoapLastOrderer : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections) =>
            collections.OrderBy(c => c.DisplayName.Contains(nameof(PosWebServiceTests)));
    }

    /// <summary>
    /// The screens run against the back-end stand-in at the address App.config names (127.0.0.1:18080),
    /// one server for the whole test run. Message boxes are answered by <see cref="Answer"/>.
    /// </summary>
    [Collection("Forms")]
    public class FormsTests
    {
        // The stand-in runs in its own AppDomain (its HttpUtility would hand this domain's
        // configuration to System.Web under Mono) on a free port, which App.config's addresses are
        // pointed at: 18080 is shared with every other run on the machine.
        private static readonly Lazy<int> _port = new Lazy<int>(() =>
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            AppDomain domain = AppDomain.CreateDomain("Backend", null, AppDomain.CurrentDomain.SetupInformation);
            domain.SetData("port", port);
            domain.DoCallBack(() => new Backend.Server().Start((int)AppDomain.CurrentDomain.GetData("port")));
            return port;
        });

        public static void EnsureBackend()
        {
            int port = _port.Value;
            // A SOAP client (PosWebServiceTests) hands this domain's configuration to System.Web,
            // which reads no App.config: give it back to a client configuration, read from a copy
            // of App.config whose addresses go to this stand-in.
            string copy = Path.Combine(Path.GetTempPath(), "WinPos.Tests." + port + ".config");
            if (!File.Exists(copy))
            {
                File.WriteAllText(copy, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace(":18080/", ":" + port + "/"));
                var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
                setup.ConfigurationFile = copy;
            }
            var clientSystem = Activator.CreateInstance(Type.GetType("System.Configuration.ClientConfigurationSystem, System.Configuration"), true);
            typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new[] { clientSystem });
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
            EnsureBackend();
            DialogResult result = DialogResult.None;
            var boxes = Answer(() => { using (var frm = new frmPST()) result = frm.ShowDialog(); });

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
