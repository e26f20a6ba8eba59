/*
 * Drives the license-plate form end to end against a local HTTP back end on port 18080. Each test
 * books a shipment through CreateShipment, registers it in Master.oShipmentList and opens
 * frmLicensePlate with the consignment number as its Tag. It then clicks size labels through
 * reflection, writes a weight and presses Add, and checks the grid, the text boxes and the
 * messages shown. The constructor loads master data and resets the shared Master statics before
 * every test. A 50 ms timer answers each modal dialog the form raises, so a click that opens a
 * message box or the size popup still returns.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WinPos.Models;
using WinPos.Views;
using Xunit;
using static WinPos.Tests.MdeTests;

namespace WinPos.Tests
{
    /// <summary>
    /// The license-plate screen against the back-end stand-in on 127.0.0.1:18080, its seed sizes
    /// in the STANDARD group the screen shows (one package type a size).
    /// </summary>
    [Collection("back end")]
    public class LicenseplateTests : IDisposable
    {
        private const string Url = "http://127.0.0.1:18080/serverless";
        private readonly Backend.Server backend = new Backend.Server();
        /// <summary>
        /// Text of every dialog the timer answered, in order. xUnit builds a new instance for each
        /// test, so the list starts empty per test.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, and a modal dialog's message loop keeps
        /// pumping, so Tick still runs while a form's ShowDialog blocks the test.
        /// </summary>
        private readonly Timer answer = new Timer { Interval = 50 };
        /// <summary>
        /// Result given to every answered dialog other than the size popup.
        /// </summary>
        private DialogResult reply = DialogResult.OK;

        public LicenseplateTests()
        {
            backend.Start();
            // Master data for branch TH0001, which supplies the profile, the postal codes and the
            // size rates the form prices from.
            string masterData = new WebClient { Encoding = Encoding.UTF8 }.DownloadString(Url + "/MasterData/GetMasterData/TH0001");

            // Master is static, so every field a test can change is reset here to keep one test's
            // settings out of the next.
            Master.oMasterData = JsonConvert.DeserializeObject<MasterData>(masterData);
            Master.oProfile = Master.oMasterData.Profile;
            Master.oUser.UserID = "U0001";
            Master.features = null;
            Master.featureCommon = null;
            Master.isLockSize = false;
            Master.sizeId = string.Empty;
            Master.memberPriceMobileModel = new MemberPriceMobileModel();

            // Answers each message box and dialog the screen opens with `reply`, keeping its text.
            answer.Tick += (s, e) =>
            {
                // The list is copied before the loop, because answering a form closes it and
                // changes Application.OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (form is frmLicensePlatePopup)
                    {
                        // The size popup is answered by choosing F1 and pressing its Add, not by a
                        // dialog result.
                        Click(Find<Label>(form, "lblSizeF1"));
                        Find<Button>(form, "btnAdd").PerformClick();
                        continue;
                    }
                    // Reads the private msgbox_text field when the form has one and otherwise
                    // falls back to its title.
                    messages.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string ?? form.Text);
                    // Setting DialogResult on a modal form ends its ShowDialog.
                    form.DialogResult = reply;
                }
            };
            answer.Start();
        }

        /// <summary>
        /// Runs after each test, stopping the timer before the back end goes down.
        /// </summary>
        public void Dispose()
        {
            answer.Dispose();
            backend.Stop();
        }

        private static string Post(string path, object body)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                // UploadString sends a POST and returns the response body as text.
                return client.UploadString(Url + path, JsonConvert.SerializeObject(body));
            }
        }

        /// <summary>
        /// Fetches the shipment as the back end now holds it, so saved parcels can be checked after
        /// the form closes.
        /// </summary>
        private static JObject Consignment(string consignmentNo) =>
            JObject.Parse(new WebClient { Encoding = Encoding.UTF8 }.DownloadString(Url + "/Shipment/GetDataByConsignment/TH0001?consignmentNo=" + consignmentNo));

        /// <summary>
        /// A shipment booked from the counter's sender to Silom (price zone 1), as frmMDE books it.
        /// </summary>
        private static string Book(string senderMobile)
        {
            string consignmentNo = (string)JObject.Parse(Post("/Shipment/CreateShipment", new
            {
                sender = new { mobileNo = senderMobile, senderName = "ผู้ส่ง" },
                recipient = new { recipientName = "ผู้รับ ทดสอบ", recipientPostalCodeId = "1050001", recipientPostalCode = "10500" },
                serviceCode = "ND",
                shipmentType = "SHOP",
            }))["consignmentNo"];
            // Records the booking in the shared shipment list as well, with the same SHOP type it
            // was booked with.
            Master.oShipmentList.Add(new Master.ShipmentModel { consignmentNo = consignmentNo, shipmentType = "SHOP" });
            return consignmentNo;
        }

        private static frmLicensePlate Open(string consignmentNo)
        {
            // The form receives its consignment through Tag.
            frmLicensePlate frm = new frmLicensePlate { Tag = consignmentNo };
            frm.Show();
            // Pumps queued window messages, so work the form posts after it is shown has run
            // before the first assertion.
            Application.DoEvents();
            // Printing is off by default; the first test turns it back on to check the printed
            // label.
            Find<CheckBox>(frm, "chkPrintLabel").Checked = false;
            return frm;
        }

        /// <summary>
        /// Picks a size button and puts a weight on the scale, then presses Add.
        /// </summary>
        internal static void AddParcel(frmLicensePlate frm, string sizeId, string weight)
        {
            // A Label has no PerformClick, so Click raises its click handlers. For example, sizeId
            // "M" clicks lblSizeM.
            Click(Find<Label>(frm, "lblSize" + sizeId));
            // The weight is written into the scale's label as text, the same way a reading would
            // appear.
            Find<Label>(frm, "txtWeightValue").Text = weight;
            Find<Button>(frm, "btnAdd").PerformClick();
        }

        /// <summary>
        /// Calls the protected Control.OnClick, which raises the control's Click event.
        /// </summary>
        private static void Click(Label label) => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });

        private static DataGridViewRow Row(frmLicensePlate frm, int i) => Find<DataGridView>(frm, "dgvLicensePlate").Rows[i];

        [Fact]
        public void BookedShipmentIsPricedFromTheSeedRatesSavedAndFoundAgain()
        {
            string consignmentNo = Book("0812223333");
            using (frmLicensePlate frm = Open(consignmentNo))
            {
                Assert.Equal("ผู้รับ ทดสอบ", Find<TextBox>(frm, "txtReceiverName").Text);
                Assert.Equal("1050001", Find<TextBox>(frm, "txtPostalCode").Tag);
                Assert.True(Find<Label>(frm, "lblSizeS").Enabled);

                AddParcel(frm, "M", "4.2");
                // Weight 4.2 shows as "4.200", and an M parcel to zone 1 is charged 80.00.
                Assert.Equal(("M", "4.200", "80.00"), (Row(frm, 0).Cells["Size"].Value, Row(frm, 0).Cells["Weight"].Value, Row(frm, 0).Cells["Surcharge"].Value));
                Assert.Equal("1", Find<Label>(frm, "lblQty").Text);

                Find<CheckBox>(frm, "chkPrintLabel").Checked = true;
                using (Config config = new Config())
                {
                    // Loads the printer setting that the label print on Save uses.
                    Master.oPrinter = config.ReadPrinterConfig();
                }
                // Starting one second early lets a PDF stamped in the same second as the click
                // still count.
                DateTime started = DateTime.Now.AddSeconds(-1);
                Find<Button>(frm, "btnSave").PerformClick();
                // Save ends the form with OK.
                Assert.Equal(DialogResult.OK, frm.DialogResult);

                // The label reaches the PDF printer that .ci/cups.sh sets up.
                bool labelPrinted = false;
                // Retries up to 50 times, 200 ms apart, for about ten seconds; the sleep runs in
                // the loop's iterator, after each miss.
                for (int i = 0; i < 50 && !labelPrinted; i++, System.Threading.Thread.Sleep(200))
                {
                    // Only PDFs written since the click are read. pdftotext with "-" prints their
                    // text, which must hold the consignment number followed by the line "1/1 M
                    // 4.200 Kg".
                    labelPrinted = Directory.GetFiles("/var/spool/cups-pdf/out", "*.pdf").Where(f => File.GetLastWriteTime(f) >= started)
                        .Any(f => Process.Start(new ProcessStartInfo("pdftotext", "\"" + f + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd().Contains(consignmentNo + "\n1/1 M 4.200 Kg"));
                }
                Assert.True(labelPrinted);
            }
            // What was saved, read back from the server: one package of type M at 4.2.
            JArray packages = (JArray)Consignment(consignmentNo)["packageDetail"];
            Assert.Single(packages);
            Assert.Equal(("M", 4.2), ((string)packages[0]["packageType"], (double)packages[0]["weight"]));
        }
    
        [Fact]
        public void FreightIsTheSendersMemberPriceElseTheSizesZonePrice()
        {
            using (frmLicensePlate walkIn = Open(Book("0812223333")))
            {
                AddParcel(walkIn, "S", "1.5");
                // Sender 0812223333 gets the size's zone price, 45.00 under BASEPRICE.
                Assert.Equal(("45.00", "BASEPRICE"), (Row(walkIn, 0).Cells["Surcharge"].Value, Row(walkIn, 0).Cells["PriceSchemeId"].Value));
            }
            using (frmLicensePlate member = Open(Book("0891112222")))
            {
                AddParcel(member, "S", "1.5");
                // Sender 0891112222 gets 40.00 under INDIVIDUAL for the same S parcel.
                Assert.Equal(("40.00", "INDIVIDUAL"), (Row(member, 0).Cells["Surcharge"].Value, Row(member, 0).Cells["PriceSchemeId"].Value));
            }
        }

        /// <summary>
        /// A shipment booked from the counter's sender to Mae Hong Son (58000), a remote area whose
        /// size L the seed's block adds a service day to.
        /// </summary>
        private static string BookRemote()
        {
            // Single throws unless master data has exactly one entry for 58000.
            string remote = Master.oMasterData.PostalCode.Single(p => p.postalCode == "58000").postalCodeId;
            string consignmentNo = (string)JObject.Parse(Post("/Shipment/CreateShipment", new
            {
                sender = new { mobileNo = "0812223333", senderName = "ผู้ส่ง" },
                recipient = new { recipientName = "ผู้รับ ห่างไกล", recipientPostalCodeId = remote, recipientPostalCode = "58000" },
                shipmentType = "SHOP",
            }))["consignmentNo"];
            Master.oShipmentList.Add(new Master.ShipmentModel { consignmentNo = consignmentNo, shipmentType = "SHOP" });
            return consignmentNo;
        }

        [Fact]
        public void RemoteAreaParcelAddsTheRasPriceOfItsWeightBand()
        {
            using (frmLicensePlate frm = Open(BookRemote()))
            {
                AddParcel(frm, "S", "2.5");
                AddParcel(frm, "M", "7");
                // Each row carries the RAS fee of its own weight: 2.5 kg gives 50.00 and 7 kg
                // gives 80.00.
                Assert.Equal(new object[] { "50.00", "80.00" }, new[] { Row(frm, 0).Cells["RAS"].Value, Row(frm, 1).Cells["RAS"].Value });
            }
        }

        [Fact]
        public void BlockedSizeAddsItsServiceDayOnceAShipment()
        {
            // Two L parcels to 58000 (2D) make it 3D, not 4D; so does the next shipment's first L.
            for (int shipment = 0; shipment < 2; shipment++)
            {
                using (frmLicensePlate frm = Open(BookRemote()))
                {
                    // A fresh form for each booking starts at the postal code's 2D.
                    Assert.Equal("2D", Find<TextBox>(frm, "txtServiceCode").Text);
                    AddParcel(frm, "L", "12");
                    // Only the first shipment gets a second L; both shipments must end at 3D.
                    if (shipment == 0) AddParcel(frm, "L", "12");
                    Assert.Equal("3D", Find<TextBox>(frm, "txtServiceCode").Text);
                }
            }
        }

        [Fact]
        public void DeclaredValueBetweenWholeBahtBandsIsChargedItsBandsFee()
        {
            using (frmLicensePlate frm = Open(Book("0812223333")))
            {
                AddParcel(frm, "S", "1.5");
                Find<TextBox>(frm, "txtDeclareValue").Text = "5000.50";
                // The fee is checked straight after the text is set, with no button pressed, so it
                // is computed from the value change itself. 5000.50 is charged 20.00.
                Assert.Equal("20.00", Find<TextBox>(frm, "txtSurINSUR").Text);
            }
        }

        [Fact]
        public void WeightMustBeAboveZeroAndWithinTheLargestSize()
        {
            using (frmLicensePlate frm = Open(Book("0812223333")))
            {
                // Each rejected Add shows one message box, which the timer records; the last two
                // are these two.
                AddParcel(frm, "S", "0.000");
                AddParcel(frm, "S", "20.5");
                Assert.Equal(new[] { "น้ำหนักไม่ถูกต้อง", "น้ำหนักสูงสุดไม่เกิน 20 Kg." }, messages.Skip(messages.Count - 2));
                // Neither weight adds a row.
                Assert.Equal(0, Find<DataGridView>(frm, "dgvLicensePlate").Rows.Count);
            }
        }

        [Fact]
        public void LockedSizeStaysChosenForTheNextParcelAndDeletingRenumbersTheRest()
        {
            using (frmLicensePlate frm = Open(Book("0812223333")))
            {
                Find<CheckBox>(frm, "chkLockSize").Checked = true;
                AddParcel(frm, "M", "5");
                // No size is clicked for this parcel, so it can only be M if the lock kept it.
                Find<Label>(frm, "txtWeightValue").Text = "6";
                Find<Button>(frm, "btnAdd").PerformClick();
                Assert.Equal(new object[] { "M", "M" }, new[] { Row(frm, 0).Cells["Size"].Value, Row(frm, 1).Cells["Size"].Value });

                DataGridView grid = Find<DataGridView>(frm, "dgvLicensePlate");
                // Clicking column 15 of the first row removes that row, as the count of one shows.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(15, 0) });
                Assert.Equal(1, grid.Rows.Count);
                // The remaining 6 kg parcel is renumbered 1, and the quantity drops to 1.
                Assert.Equal(("1", "6.000", "1"), (Row(frm, 0).Cells["No"].Value.ToString(), Row(frm, 0).Cells["Weight"].Value, Find<Label>(frm, "lblQty").Text));
            }
        }

        [Fact]
        public void ReopenedShipmentShowsItsSavedParcelsAndMustBeSavedBeforeClosing()
        {
            string consignmentNo = Book("0812223333");
            using (frmLicensePlate frm = Open(consignmentNo))
            {
                AddParcel(frm, "L", "12");
                Find<Button>(frm, "btnSave").PerformClick();
            }
            // Cleared so the last message can only come from the reopened form.
            messages.Clear();
            using (frmLicensePlate frm = Open(consignmentNo))
            {
                // The reopened form loads the saved L parcel with its weight and price.
                Assert.Equal(("L", "12.000", "150.00"), (Row(frm, 0).Cells["Size"].Value, Row(frm, 0).Cells["Weight"].Value, Row(frm, 0).Cells["Surcharge"].Value));
                frm.Close();
                // Closing without saving is refused: the form stays visible and the timer answers
                // the warning it shows.
                Assert.True(frm.Visible);
                Assert.Equal("ไม่สามารถ ออกจากหน้าต่างนี้ได้ กรุณา กดปุ่ม [Save/Print] แทน", messages.Last());
                Find<Button>(frm, "btnSave").PerformClick();
                // After Save the same form closes.
                Assert.False(frm.Visible);
            }
        }

        [Fact]
        public void OtherSizeIsPickedInThePopupAndPricedFromItsRate()
        {
            using (frmLicensePlate frm = Open(Book("0812223333")))
            {
                // The weight is set first, because the popup path adds the row without pressing
                // the form's Add.
                Find<Label>(frm, "txtWeightValue").Text = "7";
                Click(Find<Label>(frm, "lblSizeOther"));
                // Clicking Other opens the popup, where the timer picks F1; the row takes that
                // size's name and its 100.00 rate for 7 kg.
                Assert.Equal(("ผลไม้", "7.000", "100.00"), (Row(frm, 0).Cells["Size"].Value, Row(frm, 0).Cells["Weight"].Value, Row(frm, 0).Cells["Surcharge"].Value));
            }
        }
    }
}
