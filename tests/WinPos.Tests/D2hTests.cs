using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Extensions.D2H;
using WinPos.Models;
using WinPos.Models.CMS;
using WinPos.Services.D2H;
using WinPos.Services.Payment;
using WinPos.Views;
using Xunit;
using static WinPos.Tests.MdeTests;

namespace WinPos.Tests
{
    /// <summary>
    /// The door-to-home jobs against the in-process back-end stand-in (port 18080, as App.config
    /// and config.ini point), which serves the D2H slip paths (stubs/Backend D2HHandlers).
    /// </summary>
    [Collection("back end")]
    public class D2hTests : IDisposable
    {
        private static readonly string[] CostCodes = { "", "TRANS", "RAS", "FUEL", "COD" };
        private readonly Backend.Server _server = new Backend.Server();
        // The program's shared state these tests replace, given back afterwards for the other tests.
        private readonly (MasterData, Profile, string) _master = (Master.oMasterData, Master.oProfile, Master.oUser.UserID);

        public D2hTests()
        {
            _server.Start();
            string json = new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(_server.BaseUrl + "/serverless/MasterData/GetMasterData/TH0001");
            Master.oMasterData = JObject.Parse(json).ToObject<MasterData>();
            Master.oProfile = Master.oMasterData.Profile;
            Master.oUser.UserID = "U001";
            D2HService.D2HClearAllCommon();
            D2HService.InitialMasterData();
        }

        public void Dispose()
        {
            _server.Stop();
            (Master.oMasterData, Master.oProfile, Master.oUser.UserID) = _master;
        }

        /// <summary>
        /// Opens the main window (its loader reads the branch from the stand-in) and the screen of its menu item, and runs
        /// the steps on that screen one a tick; its dialogs are answered: OK (ตกลง) for the D2H questions, the slip list,
        /// the loyalty choice and the cash received, message boxes and the coupon dialog closed (so the full receipt is declined).
        /// Returns the message boxes' captions and texts.
        /// </summary>
        private static List<string> Run(string menu, params Action<frmD2H>[] steps)
        {
            var boxes = new List<string>();
            var queue = new Queue<Action<frmD2H>>(steps);
            bool busy = false;
            using (var pst = new frmPST()) FormsTests.Answer(() => pst.ShowDialog()); // start-up, as program.cs runs it
            using (var timer = new Timer { Interval = 300 })
            using (var main = new frmMain())
            {
                timer.Tick += (s, e) =>
                {
                    List<Form> open = Application.OpenForms.Cast<Form>().ToList();
                    Form dialog = open.LastOrDefault(f => f.Modal && !(f is frmD2H));
                    if (dialog?.GetType().Name == "MessageBoxForm")
                    {
                        boxes.Add(dialog.Text + ": " + dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
                        dialog.Close();
                    }
                    else if (dialog is frmCoupon) dialog.Close(); // no coupon
                    else if (dialog != null) (dialog.AcceptButton as Button ?? dialog.Controls.OfType<Button>().First(b => b.Text == "ตกลง")).PerformClick();
                    else if (open.OfType<frmD2H>().FirstOrDefault() is frmD2H screen && !busy)
                    {
                        busy = true;
                        screen.BeginInvoke((MethodInvoker)(() => { if (queue.Count > 0) queue.Dequeue()(screen); else screen.Close(); busy = false; }));
                    }
                };
                main.Show();
                timer.Start();
                main.MainMenuStrip.Items[menu].PerformClick();
            }
            return boxes;
        }

        private static Action<frmD2H> Scan(string qr) => frm =>
        {
            Find<TextBox>(frm, "txtScanConsignment").Text = qr;
            Raise(Find<TextBox>(frm, "txtScanConsignment"), "OnKeyPress", new KeyPressEventArgs('\r'));
        };

        /// <summary>2.5 kg on the scale, goods of another kind named, confirmed.</summary>
        private static void Confirm(frmD2H frm)
        {
            frm.Controls.Find("lblWeightValue", true).Single().Text = "2.5";
            Find<ComboBox>(frm, "cbbProductCategory").SelectedValue = "9999";
            Find<TextBox>(frm, "txtProductCategoryRemark").Text = "หนังสือ";
            Find<Button>(frm, "btnConfirm").PerformClick();
        }

        private static void Click(frmD2H frm, string button) => Find<Button>(frm, button).PerformClick();

        /// <summary>The payment tab: today's unpaid slips searched, the first sender's paid.</summary>
        private static Action<frmD2H>[] Pay => new Action<frmD2H>[] { frm => Find<TabControl>(frm, "tbD2H").SelectedIndex = 2, frm => Click(frm, "btnPaymentSearch"), frm => Click(frm, "btnPayment") };

        /// <summary>The text of the PDFs printed since the given time (cups-pdf, .ci/cups.sh), waiting for one that holds text.</summary>
        private static string Printed(DateTime since, string text)
        {
            string all = "";
            for (int i = 0; i < 50 && !all.Contains(text); i++, System.Threading.Thread.Sleep(200))
                all = string.Join("\n", System.IO.Directory.GetFiles("/var/spool/cups-pdf/out", "*.pdf").Where(f => System.IO.File.GetLastWriteTime(f) >= since)
                    .Select(f => System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-layout \"" + f + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd()));
            return all;
        }

        [Fact]
        public void D2hFromTheMenuTakesTwoParcelsCompletesTheSlipAsShipmentsPaysWithAPrintedReceiptAndPrintsItsStickers()
        {
            DateTime started = DateTime.Now;
            string d2hNo = null;
            int shown = 0;
            string[] receipts = null;
            var steps = new List<Action<frmD2H>>
            {
                Scan("EZP100000002 1 2"),
                frm => { Raise(frm.Controls.Find("lblSizeM", true).Single(), "OnClick", EventArgs.Empty); Confirm(frm); },
                // the second parcel of the consignment is taken though the first is already a shipment
                Scan("EZP100000002 2 2"),
                frm => { Raise(frm.Controls.Find("lblSizeL", true).Single(), "OnClick", EventArgs.Empty); Confirm(frm); d2hNo = Find<TextBox>(frm, "txtD2HNo").Text; },
                frm => shown = Find<DataGridView>(frm, "dgvSIPComplete").Rows.Count,
                // completed from the scan tab: the scanned parcels became shipments while the clerk worked
                frm => Click(frm, "btnComplete"),
            };
            steps.AddRange(Pay);
            // the history shows the receipt each parcel was paid by
            steps.Add(frm => Find<TabControl>(frm, "tbD2H").SelectedIndex = 3);
            steps.Add(frm => Click(frm, "btnHistorySearch"));
            steps.Add(frm => receipts = Find<DataGridView>(frm, "dgvHistory").Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Single(c => c.OwningColumn.DataPropertyName == "ReceiptNo").Value as string).ToArray());
            steps.Add(frm => Find<TabControl>(frm, "tbD2H").SelectedIndex = 1);
            steps.Add(frm => Click(frm, "btnManageSearch"));
            steps.Add(frm => { var grid = Find<DataGridView>(frm, "dgvManageD2HDetail"); grid.CurrentCell = grid.Rows[0].Cells[3]; Click(frm, "btnPrintLP"); });
            Run("mnuD2H", steps.ToArray());

            // M and L to 10110 (zone 1) at the seed rates
            List<D2HDetail> parcels = D2HDetailService.GetD2HDetailByD2HNo(d2hNo);
            Assert.Equal(new[] { (1, "M", 80m, true), (2, "L", 150m, true) }, parcels.Select(x => (x.PackageNo, x.DimWtPackageID, x.TRANS, x.CreatedShipment)));
            Assert.Equal(2, shown);
            Assert.Equal("Paid", D2HHeadService.GetD2HHeadByD2HNo(d2hNo).Status);
            string receiptNo = _server.Requests.Last(r => r.Path.Contains("/Print/PrintReceipt/")).Query.Split('&').Single(q => q.StartsWith("receiptNo=")).Split('=')[1];
            Assert.Equal(new[] { receiptNo, receiptNo }, receipts);
            string printed = Printed(started, "2/2");
            Assert.Contains("d2h_no: " + d2hNo, printed); // the slip's received report
            Assert.Matches(receiptNo + "[\\s\\S]*EZP100000002\\s+.*สมชาย ทดสอบ[\\s\\S]*Net Total.*230\\.00", printed);
            // the stickers: service, the postal code's route and line-haul, recipient, postal code
            Assert.Matches("1/2 +M.*\\s+ND +BKK02 +LH-BKK\\s+สมชาย ทดสอบ\\s+10110", printed);
            Assert.Empty(D2HPaymentService.SearchD2HPaymentSenderList(DateTime.Today.ToString("yyyy-MM-dd"), "0891112222", ""));
        }

        [Fact]
        public void D2hPvsFromTheMenuPricesAStandardBoxWithItsDimensionsAndATypedSizeAndIsPaidFor()
        {
            DateTime started = DateTime.Now;
            string d2hNo = null;
            string[] boxSizes = null;
            Func<frmD2H, string[]> sizes = frm => new[] { "txtWidth", "txtLength", "txtHeight" }.Select(x => Find<TextBox>(frm, x).Text).ToArray();
            var steps = new List<Action<frmD2H>>
            {
                Scan("EZP100000002 1 2"),
                // a width too large to read is refused with a message, then sizes typed, no standard box (PKGCUSTOM)
                frm =>
                {
                    Find<ComboBox>(frm, "cbbPackage").SelectedValue = "0";
                    (Find<TextBox>(frm, "txtWidth").Text, Find<TextBox>(frm, "txtLength").Text, Find<TextBox>(frm, "txtHeight").Text) = ("99999999999", "20", "10");
                    Confirm(frm);
                },
                frm =>
                {
                    (Find<TextBox>(frm, "txtWidth").Text, Find<TextBox>(frm, "txtLength").Text, Find<TextBox>(frm, "txtHeight").Text) = ("20", "20", "10");
                    Confirm(frm);
                    d2hNo = Find<TextBox>(frm, "txtD2HNo").Text;
                },
                Scan("EZP100000002 2 2"),
                // the standard box M fills its sizes
                frm => { Find<ComboBox>(frm, "cbbPackage").SelectedValue = "M"; boxSizes = sizes(frm); Confirm(frm); },
                frm => Click(frm, "btnComplete"),
            };
            steps.AddRange(Pay);
            List<string> boxes = Run("mnuD2HPVS", steps.ToArray());

            // priced by PVS from Bangkok 10500 to 10110 (ids 1050001, 1011001), zone 1: 50 cm and 2.5 kg fit size S, the box's 100 cm size M
            Assert.Contains(_server.Requests, r => r.Path.EndsWith("/price/pvs") && r.Body.Contains("\"origin_id\":1050001") && r.Body.Contains("\"destination_id\":1011001"));
            Assert.Contains(boxes, b => b.StartsWith("แจ้งเตือน: ") && b.Contains("Int32"));
            Assert.Equal(new[] { "30", "45", "25" }, boxSizes);
            List<D2HDetail> parcels = D2HDetailService.GetD2HDetailByD2HNo(d2hNo);
            Assert.Equal(new[] { ("PKGCUSTOM", 20, 45m, true), ("M", 30, 80m, true) }, parcels.Select(x => (x.DimWtPackageID, x.Width.Value, x.TRANS, x.CreatedShipment)));
            Assert.Equal("Paid", D2HHeadService.GetD2HHeadByD2HNo(d2hNo).Status);
            string printed = Printed(started, "125.00");
            Assert.Contains("d2h_no: " + d2hNo, printed); // the slip's received report, printed on completing
            Assert.Matches("Net Total.*125\\.00", printed);
        }

        /// <summary>The screen's state after a scanned QR passed the checks, as frmD2H leaves it.</summary>
        private static ScanQRCodeDetails Scanned(string consignmentNo, int postalCodeId, string postalCode, decimal codAmount = 0)
        {
            var cms = new ScanQRCodeDetails { ConsignmentNo = consignmentNo, RecipientPostalCode = postalCode, SenderMobile = "0891112222", RecipientMobile = "0812345678" };
            D2HDto.CurrentScanQR = new D2HScanQR { ConsignmentNo = consignmentNo, PackageNo = 1, Width = 20, Length = 20, Height = 10, Weight = 2.5, PackageSize = "BOX" };
            D2HDto.CurrentScanResponse = new D2HScanResponse
            {
                CMSAPI = cms,
                D2HScanItem = new D2HScanItem { ConsignmentNo = consignmentNo, PackageSeqNo = 1 },
                D2HMde = new D2HMde { ConsignmentNo = consignmentNo, SenderName = "สมหญิง", SenderMobileNo = "0891112222", RecipientPostalCodeID = postalCodeId },
                D2HCODScan = codAmount > 0 ? new D2HCodScan { ConsignmentNo = consignmentNo, CODAccount = "COD0001", CODAmount = codAmount } : null
            };
            return cms;
        }

        [Fact]
        public void PvsPricesTheParcelThroughTheStandInAndAddsTheCodFeeWithoutItsVat()
        {
            Master.oProfile.fcVatable = true;
            // 2.5 kg, 20+20+10 cm to 10110 (zone 1): size S at its zone-1 rate, as PVS prices it.
            decimal surcharge = (decimal)Master.oMasterData.RateSurcharge.First(x => x.sizeId == "S").priceZone1;
            // 1000 COD at the member's 3%: 30.00 with VAT inside, 1.96 of it VAT.
            D2HDto.CurrentMemberLists.Add(new D2HScannedMember { MobileNo = "0891112222", CODType = "COD", CODPercent = 3 });
            D2HSaveScanRequest request = D2HPvsService.ConvertToD2HSaveScan(Scanned("C0002", 1011001, "10110", 1000), 2.5m, "D2H-PVS");
            Assert.Equal(new[] { ("TRANS", surcharge), ("COD", 28.04m) }, request.D2HCosts.Select(x => (CostCodes[x.D2HCostTypeID.Value], x.Amount)));
            Assert.Equal((1000m, 3m, 1), (request.D2HCod.CODAmount, request.D2HCod.CODPercent, request.D2HCod.D2HCODTypeID));

            Master.oProfile.fcVatable = false;
            request = D2HPvsService.ConvertToD2HSaveScan(Scanned("C0002", 1011001, "10110", 1000), 2.5m, "D2H-PVS");
            Assert.Equal(30.00m, request.D2HCosts.Last().Amount);

            D2HDto.CurrentMemberLists[0].CODType = "CODP 2";
            request = D2HPvsService.ConvertToD2HSaveScan(Scanned("C0002", 1011001, "10110", 1000), 2.5m, "D2H-PVS");
            Assert.Equal("TRANS", CostCodes[request.D2HCosts.Single().D2HCostTypeID.Value]);
            Assert.Equal(2, request.D2HCod.D2HCODTypeID);
        }

        [Fact]
        public void AScannedQrIsReadByItsPartsAndTheResponseCheckRecordsTheFirstFailingRule()
        {
            Assert.True("C0004 2 3 R1".ValidateCurrentScanQR());
            Assert.Equal(("C0004", 2, 3, false), (D2HDto.CurrentScanQR.ConsignmentNo, D2HDto.CurrentScanQR.PackageNo, D2HDto.CurrentScanQR.TotalPackage, D2HDto.CurrentScanQR.OldLabel));
            Assert.True("C0004".ValidateCurrentScanQR());
            Assert.True(D2HDto.CurrentScanQR.OldLabel);

            Master.oMasterData.masterPostalCodeCapacities = new List<MasterPostalCodeCapacities> { new MasterPostalCodeCapacities { postalCode = "50000", isFull = true } };
            int? FailCase(string qr, int postalCodeId, string postalCode, string codAccount = null, decimal cod = 0, string mobile = "0891112222")
            {
                ScanQRCodeDetails scanned = Scanned("C0004", postalCodeId, postalCode);
                qr.ValidateCurrentScanQR();
                (scanned.CODAccountID, scanned.CODAmount, scanned.SenderMobile) = (codAccount, cod.ToString(), mobile);
                return scanned.D2HCheckVerifyResponse() ? (int?)null : D2HDto.CurrentScanQR.FailCase;
            }
            Assert.Equal(6, FailCase("C0004 1 1 R1", 1011001, "10110", cod: 100));
            Assert.Equal(4, FailCase("C0004 1 1 R1", 9999999, "99999"));
            Assert.Equal(7, FailCase("C0004 1 1 R1", 5000001, "50000"));
            Assert.Equal(1, FailCase("C0004", 1011001, "10110"));
            Assert.Equal(5, FailCase("C0004 1 1 R1", 1011001, "10110", mobile: "0791112222"));
            Assert.Null(FailCase("C0004 1 1 R1", 1011001, "10110"));
        }
    }
}
