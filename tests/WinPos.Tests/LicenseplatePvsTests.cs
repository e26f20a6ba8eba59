/*
 * Tests for the frmLicensePlatePVS screen against a local HTTP back end, which prices each parcel
 * by size from its weight and its three sides. Each test books a shipment by posting straight to
 * CreateShipment and adds the returned consignment number to Master.oShipmentList. It then opens
 * the form with that number as its Tag, keys parcels through the scale label and the dimension
 * boxes, and reads the grid and totals. The saving tests then read the shipment back over
 * GetDataByConsignment to check what the back end stored. The Find helper comes from MdeTests
 * through the static using.
 */
using System;
using System.Linq;
using System.Net;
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
    /// The PVS license-plate screen against the back-end stand-in, started (with the seed master
    /// data and the dialog answerer) by LicenseplateTests.
    /// </summary>
    [Collection("back end")]
    public class LicenseplatePvsTests : IDisposable
    {
        /// <summary>
        /// Every request in these tests goes to this fixed local address, so a server must be
        /// listening on port 18080 while they run.
        /// </summary>
        private const string Url = "http://127.0.0.1:18080/serverless";
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own
        /// LicenseplateTests back end, released again through Dispose.
        /// </summary>
        private readonly LicenseplateTests backend = new LicenseplateTests();

        public void Dispose() => backend.Dispose();

        private static string Book()
        {
            // UTF-8 encoding keeps the Thai sender and recipient names intact in the JSON that is
            // sent and read back.
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                // The header is set before UploadString so that the POST body is sent as JSON.
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                // Books the shipment on the back end and keeps only the consignmentNo from the
                // reply; the recipient name sent here is what the first test expects in
                // txtReceiverName.
                string consignmentNo = (string)JObject.Parse(client.UploadString(Url + "/Shipment/CreateShipment", JsonConvert.SerializeObject(new
                {
                    sender = new { mobileNo = "0812223333", senderName = "ผู้ส่ง" },
                    recipient = new { recipientName = "ผู้รับ ทดสอบ", recipientPostalCodeId = "1050001", recipientPostalCode = "10500" },
                    serviceCode = "ND",
                    shipmentType = "SHOP",
                })))["consignmentNo"];
                // The client-side shipment list gets the same number and the SHOP type that the
                // back end was given.
                Master.oShipmentList.Add(new Master.ShipmentModel { consignmentNo = consignmentNo, shipmentType = "SHOP" });
                return consignmentNo;
            }
        }

        private static frmLicensePlatePVS Open(string consignmentNo)
        {
            // The form receives only the consignment number, through Tag; Show followed by
            // DoEvents lets its load handling and pending messages run before any control is
            // searched.
            frmLicensePlatePVS frm = new frmLicensePlatePVS { Tag = consignmentNo };
            frm.Show();
            Application.DoEvents();
            // The print-label box is cleared right after opening, before any parcel is added or
            // saved.
            Find<CheckBox>(frm, "chkPrintLabel").Checked = false;
            return frm;
        }

        /// <summary>
        /// Puts a weight on the scale and keys the width, length and height, then presses Add.
        /// </summary>
        private static DataGridViewRow AddParcel(frmLicensePlatePVS frm, string weight, string width, string length, string height)
        {
            // The weight goes into a Label, not a TextBox, because the screen shows the scale
            // reading that way.
            Find<Label>(frm, "txtWeightValue").Text = weight;
            Find<TextBox>(frm, "txtWidth").Text = width;
            Find<TextBox>(frm, "txtLength").Text = length;
            Find<TextBox>(frm, "txtHeight").Text = height;
            Find<Button>(frm, "btnAdd").PerformClick();
            DataGridView grid = Find<DataGridView>(frm, "dgvLicensePlate");
            // Returns the last grid row after Add, or null when Add left the grid empty, as the
            // oversize test expects.
            return grid.Rows.Cast<DataGridViewRow>().LastOrDefault();
        }

        /// <summary>
        /// A 4.2 kg box of 30 by 30 by 30 prices as size M at 80.00. The chargeable weight is shown
        /// with three decimals as 4.200, and the grand total of one parcel equals its surcharge.
        /// </summary>
        [Fact]
        public void ParcelPricedByPvsIsSavedWithItsDimensionsAndFoundAgain()
        {
            string consignmentNo = Book();
            using (frmLicensePlatePVS frm = Open(consignmentNo))
            {
                Assert.Equal("ผู้รับ ทดสอบ", Find<TextBox>(frm, "txtReceiverName").Text);
                DataGridViewRow row = AddParcel(frm, "4.2", "30", "30", "30");
                Assert.Equal(("M", "80.00", "4.200"), (row.Cells["Size"].Value, row.Cells["Surcharge"].Value, row.Cells["ChargeableWeight"].Value));
                Assert.Equal("80.00", Find<Label>(frm, "lblGrandTotal").Text);

                Find<Button>(frm, "btnSave").PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // packageDetail must hold exactly one package, since Single throws otherwise; its
            // weight 4.2, surcharge 80 and breadth 30 are checked.
            JArray packages = (JArray)JObject.Parse(new WebClient { Encoding = Encoding.UTF8 }.DownloadString(Url + "/Shipment/GetDataByConsignment/TH0001?consignmentNo=" + consignmentNo))["packageDetail"];
            // Without packaging the box goes out as PKGCUSTOM; its PVS freight and dimensions stay.
            Assert.Equal(("PKGCUSTOM", 4.2, 80.0, 30), ((string)packages.Single()["packageType"], (double)packages[0]["weight"], (double)packages[0]["surcharge"], (int)packages[0]["breadth"]));
        }

        /// <summary>
        /// COD of 1000 is keyed before the parcel. A 2 kg parcel measuring 50 by 40 by 30 comes out
        /// as L at 150.00, and the grand total must be 150 plus the COD surcharge that the screen
        /// shows.
        /// </summary>
        [Fact]
        public void SizeFollowsTheDimensionsAsWellAsTheWeightAndCodIsPricedOnTop()
        {
            using (frmLicensePlatePVS frm = Open(Book()))
            {
                Find<TextBox>(frm, "txtCodAmount").Text = "1000";
                DataGridViewRow row = AddParcel(frm, "2", "50", "40", "30");
                Assert.Equal(("L", "150.00"), (row.Cells["Size"].Value, row.Cells["Surcharge"].Value));
                Assert.NotEqual("0.00", Find<TextBox>(frm, "txtSurCOD").Text);
                Assert.Equal(150 + double.Parse(Find<TextBox>(frm, "txtSurCOD").Text), double.Parse(Find<Label>(frm, "lblGrandTotal").Text));
            }
        }

        /// <summary>
        /// Sides of 60 by 60 by 60 exceed every size, so Add keeps no row and the quantity label
        /// stays at 0.
        /// </summary>
        [Fact]
        public void ParcelLargerThanTheLargestSizeIsNotKept()
        {
            using (frmLicensePlatePVS frm = Open(Book()))
            {
                AddParcel(frm, "1", "60", "60", "60");
                Assert.Equal((0, "0"), (Find<DataGridView>(frm, "dgvLicensePlate").Rows.Count, Find<Label>(frm, "lblQty").Text));
            }
        }

        [Fact]
        public void TruckloadTakesThePopupsTypeAndIsSavedAsThatShipmentType()
        {
            string consignmentNo = Book();
            using (frmLicensePlatePVS frm = Open(consignmentNo))
            {
                // The click is raised through Control's protected OnClick by reflection, as
                // MdeTests.Raise does. The first grid row then carries FULLTRUCKLOAD both as its
                // size and as its price scheme.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Find<Button>(frm, "btnPopupTruckLoad"), new object[] { EventArgs.Empty });
                DataGridViewRow row = Find<DataGridView>(frm, "dgvLicensePlate").Rows[0];
                Assert.Equal(("FULLTRUCKLOAD", "FULLTRUCKLOAD"), (row.Cells["Size"].Value, row.Cells["PriceSchemeId"].Value));

                Find<Button>(frm, "btnSave").PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // After saving, the back end's consignmentDetail must carry FULLTRUCKLOAD as the
            // shipment type.
            Assert.Equal("FULLTRUCKLOAD", (string)JObject.Parse(new WebClient { Encoding = Encoding.UTF8 }.DownloadString(Url + "/Shipment/GetDataByConsignment/TH0001?consignmentNo=" + consignmentNo))["consignmentDetail"]["shipmentType"]);
        }
    }
}
