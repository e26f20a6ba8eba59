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
            // The D2H records carry numeric postal code ids (recipient_postalcode_id is an int).
            Master.oMasterData.PostalCode.ForEach(p => p.postalCodeId = p.postalCodeId.Replace("-", ""));
            Master.oProfile = Master.oMasterData.Profile;
            Master.oProfile.senderPostalCodeId = "1050001";
            Master.oUser.UserID = "U001";
            D2HService.D2HClearAllCommon();
            D2HService.InitialMasterData();
        }

        public void Dispose()
        {
            _server.Stop();
            (Master.oMasterData, Master.oProfile, Master.oUser.UserID) = _master;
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
        public void AQrScannedOnTheScreenOpensANewSlipAndItsParcelConfirmedIsPricedAndSavedOnIt()
        {
            using (var answer = new Timer { Interval = 50 })
            using (var frm = new frmD2H())
            {
                // Answers "create a new slip now?" with OK.
                answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.OK);
                answer.Start();
                frm.Show();
                Application.DoEvents();
                Control scan = frm.Controls.Find("txtScanConsignment", true).Single();
                scan.Text = "EZP100000002 1 1";
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scan, new object[] { new KeyPressEventArgs('\r') });

                string Text(string name) => frm.Controls.Find(name, true).Single().Text;
                Assert.Equal("Created", D2HHeadService.GetD2HHeadByD2HNo(Text("txtD2HNo")).Status);
                Assert.Equal(("EZP100000002", "0891112222", "10110"), (Text("txtConNo"), Text("txtSenderMobile"), Text("lblRecipientPostalCode")));
                Assert.True(frm.Controls.Find("btnConfirm", true).Single().Enabled);

                // Size M picked, 2.5 kg on the scale, goods of another kind named: confirmed, the parcel is priced and saved on the slip.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm.Controls.Find("lblSizeM", true).Single(), new object[] { EventArgs.Empty });
                frm.Controls.Find("lblWeightValue", true).Single().Text = "2.5";
                ((ComboBox)frm.Controls.Find("cbbProductCategory", true).Single()).SelectedValue = "9999";
                frm.Controls.Find("txtProductCategoryRemark", true).Single().Text = "หนังสือ";
                ((Button)frm.Controls.Find("btnConfirm", true).Single()).PerformClick();
                D2HDetail saved = D2HDetailService.GetD2HDetailByD2HNo(Text("txtD2HNo")).Single();
                Assert.Equal(("EZP100000002", (decimal)Master.oMasterData.RateSurcharge.First(x => x.sizeId == "M").priceZone1), (saved.ConsignmentNo, saved.TRANS));
                Assert.Equal(1, ((DataGridView)frm.Controls.Find("dgvSIPComplete", true).Single()).Rows.Count);
            }
        }

        [Fact]
        public void ASlipIsOpenedItsParcelPricedFromTheSeedRatesSavedFoundAgainPaidForAndCompleted()
        {
            D2HHeader head = D2HHeadService.CreateD2HHeaderAPI();
            Assert.Equal("Created", D2HHeadService.GetD2HHeadByD2HNo(head.D2HNo).Status);

            D2HDto.SelectedPackage = Master.oMasterData.RateSurcharge.First(x => x.sizeId == "M");
            D2HSaveScanRequest request = D2HService.ConvertToD2HSaveScan(Scanned("C0001", 2000001, "20000"), 2.5m, head.D2HNo);
            // Zone 2 (postal code 20000) of size M in the seed rates; no remote-area or fuel surcharge there.
            Assert.Equal(new[] { ("TRANS", (decimal)D2HDto.SelectedPackage.priceZone2) }, request.D2HCosts.Select(x => (CostCodes[x.D2HCostTypeID.Value], x.Amount)));
            Assert.Equal(12, request.D2HTransitInfo.D2HPriceZoneID);
            Assert.Equal(1, D2HService.D2HSaveScanAPI(request));

            D2HDetail found = D2HDetailService.GetD2HDetailByD2HNo(head.D2HNo).Single();
            Assert.Equal(("C0001", (decimal)D2HDto.SelectedPackage.priceZone2), (found.ConsignmentNo, found.TRANS));
            D2HScanQR row = D2HDetailService.ConvertToSIPCompleteList(new List<D2HDetail> { found }).Single();
            Assert.Equal(D2HDto.SelectedPackage.packageType.GetPackageDescription(), row.DimPackageSize);

            D2HPaymentSender sender = D2HPaymentService.SearchD2HPaymentSenderList(DateTime.Today.ToString("yyyy-MM-dd"), "0891112222", "").Single();
            Assert.Equal((1, (decimal)D2HDto.SelectedPackage.priceZone2), (sender.TotalBoxs, sender.TotalAmount));

            // The shipment queue: the parcel converted and made a shipment leaves the queue.
            D2HDto.SaveScanQueue.AddRange(D2HShipmentService.D2HConvertToShipmentAPI(new D2HConvertShipmentRequest { D2HConvertShipments = new List<D2HItem> { new D2HItem { ConsignmentNo = "C0001", PackageSeqNo = 1 } } }));
            Assert.Equal("C0001", D2HDto.SaveScanQueue.Single().ConsignmentNo);
            D2HService.CreateD2HToShipment();
            Assert.Empty(D2HDto.SaveScanQueue);
            Assert.True(D2HShipmentService.CheckCreatedShipmentAPI("C0001", false));

            SaveReceiptV2Rq receipt = D2HPaymentService.GetConsignmentToPay(D2HDto.D2HPaymentSearch, true, null);
            Assert.Equal(head.D2HNo, receipt.d2HReceipt.Single().D2HNo);
            Assert.True(ReceiveService.SavePayment(receipt));

            Assert.True(D2HHeadService.D2HExcuteCompleted(head.D2HNo));
            Assert.Equal("Completed", D2HHeadService.GetD2HHeadByD2HNo(head.D2HNo).Status);
            Assert.Null(D2HHeadService.GetD2HHeadByD2HNo("D2H-NONE"));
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
        public void ScanChecksTakeTheConsignmentFromTheQrAndJudgePostalCodesPhonesAndBlockedSizes()
        {
            Assert.Equal("C0003", "C0003 1 2 X".ToArrayToString(0));

            Master.oMasterData.masterPostalCodeCapacities = new List<MasterPostalCodeCapacities> { new MasterPostalCodeCapacities { postalCode = "50000", isFull = true } };
            Assert.Equal(new[] { 0, 1, 2 }, new[] { "1050001", "9999999", "5000001" }.Select(x => x.VerifyPostalCodeID()));

            Assert.Equal(new[] { true, false, false, true }, new[] { "0891112222", "089111222", "0791112222", "021234567" }.Select(x => x.CheckValid()));

            Master.oMasterData.masterBlockSize = new List<MasterBlockSize> { new MasterBlockSize { postalCode = "58000", packageId = "BOX", isActive = true }, new MasterBlockSize { postalCode = "50000", packageId = "BOX", isActive = false } };
            Assert.Equal(new[] { true, false, false }, new[] { "58000", "50000", "10110" }.Select(x => "BOX".BlockByPostalCode(x)));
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
