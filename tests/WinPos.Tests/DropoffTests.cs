/*
 * Tests of the drop-off counter code: the pop-up buttons, the HTTP calls it makes for temporary
 * shipments, drop-status sync, branch cut-off time, cloud label printing, consignment look-up and
 * OTP requests, the config.ini reader, and a full booking run from the main window. Most tests
 * start a Listener, point a static MasterData API entry at its Url, call the code, then check the
 * recorded requests and the parsed replies. MasterData is static and shared, so each test sets
 * every field it needs before calling. The last test drives real forms with a WinForms timer and
 * reads the printed PDFs back as text.
 */
using DropoffOnCounter.Common;
using DropoffOnCounter.Extension;
using DropoffOnCounter.Helpers;
using DropoffOnCounter.Models;
using DropoffOnCounter.Models.JalratroFriends;
using DropoffOnCounter.Models.Kafka;
using DropoffOnCounter.Models.OTP;
using DropoffOnCounter.Models.Shipment;
using DropoffOnCounter.Services.CutOffTime;
using DropoffOnCounter.Services.Kafka;
using DropoffOnCounter.Services.SF;
using DropoffOnCounter.Views;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WinPos.Tests
{
    /// <summary>
    /// The tests share static MasterData settings, so each one sets the settings its calls depend
    /// on.
    /// </summary>
    public class DropoffTests
    {
        [Fact]
        public void PopUpButtonsGiveOkYesAndCancelAndContactShowsTheChannels()
        {
            // This is set by the timer handler when a contact-channel window shows up, and that
            // window is then closed so the button click can return.
            bool contactShown = false;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The handler polls every 100 ms for an open frmChanelContact.
                    Form contact = Application.OpenForms.OfType<frmChanelContact>().FirstOrDefault();
                    if (contact != null) { contactShown = true; contact.Close(); }
                };
                timer.Start();
                // Shows a fresh pop-up non-modally, clicks the button with that control name
                // (searched through nested controls) and returns the DialogResult the click
                // leaves.
                DialogResult Click(string button)
                {
                    using (frmDropOffPopUp popup = new frmDropOffPopUp())
                    {
                        popup.Show();
                        ((Button)popup.Controls.Find(button, true)[0]).PerformClick();
                        return popup.DialogResult;
                    }
                }
                Assert.Equal(DialogResult.OK, Click("btPopUpConfirm"));
                Assert.Equal(DialogResult.Cancel, Click("btBack"));
                // Confirm and Back must not open the contact window; only the contact-service
                // button does.
                Assert.False(contactShown);
                Assert.Equal(DialogResult.Yes, Click("btContactService"));
                Assert.True(contactShown);
            }
        }

        [Fact]
        public void WeighedPackageIsSavedToDropOffSaveTempShipmentWithAppHeaders()
        {
            // The handler lambda reads this variable at reply time, so changing it switches later
            // responses from success to failure.
            string status = "200";
            using (Listener server = new Listener(r => (200, "{\"status\":{\"statusCode\":\"" + status + "\"}}")))
            {
                MasterData.sApiDetail = new MasterData.ApiDetail { urlApi = server.Url + "/serverless", appId = "id1", appKey = "key1" };
                MasterData.sProfile = new MasterData.Profile { branchId = "B01" };
                MasterData.sUser = new MasterData.User { userId = "U01" };
                List<ResPrintLPPackageDetail> packages = new List<ResPrintLPPackageDetail> { new ResPrintLPPackageDetail { consignmentNo = "GRB0000000011", packageNo = 1, dimWeight = 2.5, dimBreadth = 1, dimLength = 1, dimHeight = 1 } };

                // A 200 status code in the reply makes SaveTempShipment return true, and 500 makes
                // it return false.
                Assert.True(packages.SaveTempShipment());
                status = "500";
                Assert.False(packages.SaveTempShipment());

                // Requests[0] is the first, successful call; both calls are expected to send the
                // same request.
                var request = server.Requests[0];
                JObject body = JObject.Parse(request.Body);
                // This route sends the headers as appId/appKey; the Kafka route uses
                // app_id/app_key and the KF route AppID/AppKey.
                Assert.Equal(("POST", "/serverless/DropOff/SaveTempShipment", "id1", "key1"), (request.Method, request.Url, request.Headers["appId"], request.Headers["appKey"]));
                Assert.Equal(("GRB0000000011", 2.5, "B01", "U01"), ((string)body["consignmentNo"], (double)body["dimWeight"], (string)body["branchId"], (string)body["userId"]));
            }
        }

        [Fact]
        public void KafkaDropStatusPostsWithAppHeadersAndSucceedsOnlyOnCode200()
        {
            // The response_code in the body decides the result, not the HTTP status, which stays
            // 200 for both calls.
            int code = 200;
            using (Listener server = new Listener(r => (200, "{\"response_code\":" + code + ",\"response_description\":\"x\"}")))
            {
                MasterData.sApiPosWeb = new MasterData.ApiPosWeb { urlApi = server.Url + "/posweb/", appId = "id1", appKey = "key1" };
                Assert.True(KafkaService.SendKafka(new DropStatusProduceRequest { ConsignmentNo = "CON1", Detail = "{}" }));
                code = 500;
                Assert.False(KafkaService.SendKafka(new DropStatusProduceRequest { ConsignmentNo = "CON1", Detail = "{}" }));

                var request = server.Requests[0];
                // The consignment number is sent under the hyphenated JSON key consignment-no.
                Assert.Equal(("POST", "/posweb/kafka/sync-drop-status", "id1", "key1", "CON1"), (request.Method, request.Url, request.Headers["app_id"], request.Headers["app_key"], (string)JObject.Parse(request.Body)["consignment-no"]));
            }
        }

        [Fact]
        public void CutoffTimeIsFetchedForTheBranchAndKeptOnlyForToday()
        {
            // 17:00 today, sent in the sortable "s" format, for example 2024-01-02T17:00:00 style
            // text.
            DateTime cutoff = DateTime.Today.AddHours(17);
            using (Listener server = new Listener(r => (200, "{\"response_code\":200,\"result\":{\"branch_id\":\"B01\",\"cutoff_time\":\"" + cutoff.ToString("s") + "\"}}")))
            {
                MasterData.sApiPosWeb = new MasterData.ApiPosWeb { urlApi = server.Url + "/posweb", appId = "id1", appKey = "key1" };
                MasterData.sProfile = new MasterData.Profile { branchId = "B01" };
                // Clearing the cached value forces the first call to go to the server.
                MasterData.CutoffTimeToday = null;

                Assert.Equal(cutoff, CutoffTimeService.GetCutoffTimeHistory());
                // The second call must be served from the cached value: Single below proves only
                // one GET was made.
                Assert.Equal(cutoff, CutoffTimeService.GetCutoffTimeHistory());
                Assert.Equal(("GET", "/posweb/cutoff-time?branch_id=B01"), (server.Requests.Single().Method, server.Requests.Single().Url));

                // A cached value from the day before counts as stale, so the next call fetches
                // again and the request count becomes 2.
                MasterData.CutoffTimeToday = cutoff.AddDays(-1);
                Assert.Equal(cutoff, CutoffTimeService.GetCutoffTimeHistory());
                Assert.Equal(2, server.Requests.Count);
            }
        }

        [Fact]
        public void SFCloudPrintFollowsAQueuedJobToTheLabelUrl()
        {
            // A POST gets 202 with a quoted job path in the body; any other request gets the
            // finished job holding the label file URL.
            using (Listener server = new Listener(r => r.Method == "POST"
                ? (202, "\"sf/jobs/7\"")
                : (200, "{\"response_code\":200,\"result\":{\"obj\":{\"files\":[{\"url\":\"http://127.0.0.1/label.pdf\"}]}}}")))
            {
                MasterData.sApiPosWeb = new MasterData.ApiPosWeb { urlApi = server.Url + "/posweb/", appId = "id1", appKey = "key1" };
                MasterData.sProfile = new MasterData.Profile { branchId = "B01" };

                Assert.Equal("http://127.0.0.1/label.pdf", SFService.SFCloudPrintPDF(new List<StandardLP> { new StandardLP { ConsignmentNo = "CON1", PackageNo = 1, QTY = 1 } }));
                // The job path from the 202 body is appended to the posweb base URL and fetched
                // with GET after the POST.
                Assert.Equal(new[] { "POST /posweb/sf/cloud-print", "GET /posweb/sf/jobs/7" }, server.Requests.Select(r => r.Method + " " + r.Url));
                Assert.Equal("CON1", (string)JObject.Parse(server.Requests[0].Body)["shipment_mde"]["consignment_no"]);
            }
        }

        [Fact]
        public void KFConsignmentDetailIsReadWithAppHeadersIntoLabelAndPackages()
        {
            // This Listener gives the same fixed body to every request.
            using (Listener server = new Listener("{\"success\":true,\"data\":{\"consignmentNo\":\"KF001\",\"serviceCode\":\"2D\",\"totPkg\":2,\"recipientAddress\":\"- 12 Main Rd\",\"packages\":[{\"packageNo\":\"1\",\"weight\":\"2.5\"},{\"packageNo\":\"2\",\"weight\":\"\",\"length\":\"12.7\"}]}}"))
            {
                MasterData.sApiKFDetail = new MasterData.ApiKFDetail { urlApi = server.Url + "/kf/", appId = "id1", appKey = "key1" };

                (ResPrintLPModel shipment, List<ResPrintLPPackageDetail> packages) = "KF001".GetConsignmentDetail().Result;

                // The leading "- " of the recipient address is expected to be dropped, and totPkg
                // becomes totalPackage.
                Assert.Equal(("KF001", 2, "12 Main Rd"), (shipment.tb_ShipmentDropOff.consignmentNo, shipment.tb_ShipmentDropOff.totalPackage, shipment.tb_ShipmentDropOff.recipientAddress));
                // An empty weight string is expected to come back as 0.
                Assert.Equal(new double?[] { 2.5, 0 }, packages.Select(x => x.dimWeight));
                // A length of "12.7" is expected to come back as 13.
                Assert.Equal(13, packages[1].dimLength);
                var request = server.Requests.Single();
                Assert.Equal(("GET", "/kf/external/consignment/KF001", "id1", "key1"), (request.Method, request.Url, request.Headers["AppID"], request.Headers["AppKey"]));
            }
        }

        [Fact]
        public void OtpRequestPostsThePhoneToItsRouteAndReadsTheToken()
        {
            using (Listener server = new Listener("{\"Status\":1,\"Token\":\"T1\",\"Reference\":\"R1\"}"))
            {
                (OtpResponse otp, string status) = new ApiParsing().PostAPIWIthTInputOTP<OtpRequest, OtpResponse>(server.Url + "/otp/", OTPEnum.otpRequest.Controller, OTPEnum.otpRequest.Method, string.Format(OTPEnum.otpRequest.QueryString, "0812345678"), new OtpRequest { PhoneNumber = "0812345678" }, "id1", "key1").Result;

                // A Status of 1 in the reply is expected to give the status text "OK".
                Assert.Equal(("T1", "R1", "OK"), (otp.Token, otp.Reference, status));
                var request = server.Requests.Single();
                // The Controller and Method from OTPEnum, plus the phone number in the
                // query-string format, make up the /otp/OTP/0812345678 route.
                Assert.Equal(("POST", "/otp/OTP/0812345678", "id1", "0812345678"), (request.Method, request.Url, request.Headers["AppID"], (string)JObject.Parse(request.Body)["PhoneNumber"]));
            }
        }

        [Fact]
        public void ConfigReadsAppPrinterAndWeightScaleFromTheConfigIniAboveTheWorkingFolder()
        {
            // The reader looks for config.ini one folder above the working directory.
            string ini = Path.GetFullPath(Path.Combine(Directory.GetCurrentDirectory(), "..", "config.ini"));
            // The file holds sections for API keys, the web API address, printers and the RS232
            // weight scale.
            File.WriteAllText(ini, "[API]\nAppID=A1\nAppKey=K1\n[WebAPI]\nAddress=http://127.0.0.1:18080/webapi\n[PRINTER]\nReceipt=PDF\nBarcode=LABEL\n[WeightScale]\noRS232.Online=True\noRS232.Port=/dev/ttyS0\noRS232.Baudrate=9600\noRS232.DataBits=8\noRS232.Parity=Even\noRS232.StopBits=Two\nModel=CAS\n");
            try
            {
                using (DropoffOnCounter.Helpers.Config config = new DropoffOnCounter.Helpers.Config())
                {
                    DropoffOnCounter.Master.App app = config.ReadAppConfig();
                    DropoffOnCounter.Master.WeightScale scale = config.ReadWeightScaleConfig();
                    Assert.Equal(("A1", "K1", "http://127.0.0.1:18080/webapi"), (app.app_id, app.app_key, app.url));
                    Assert.Equal(("PDF", "LABEL"), (config.ReadPrinterConfig().Receipt, config.ReadPrinterConfig().Barcode));
                    // BaudRate stays the string "9600", while DataBits becomes an int and Parity
                    // and StopBits become System.IO.Ports enums.
                    Assert.Equal(("CAS", true, "9600", 8, System.IO.Ports.Parity.Even, System.IO.Ports.StopBits.Two), (scale.Model, scale.RS232.Online, scale.RS232.BaudRate, scale.RS232.DataBits, scale.RS232.Parity, scale.RS232.StopBits));
                }
            }
            finally
            {
                // The file is deleted even when an assertion fails, so later tests never read it.
                File.Delete(ini);
            }
        }

        [Fact]
        public void GrabDropOffFromTheMainWindowRunsABookingWithTwoParcelsToTheReceipt()
        {
            // Backend.Server answers the requests made by the forms, which are recorded in
            // server.Requests for the checks below.
            Backend.Server server = new Backend.Server();
            server.Start();
            // Only PDFs written after this moment count as output of this run.
            DateTime started = DateTime.Now;
            try
            {
                // The booking is searched again after its first parcel is weighed: that parcel stays confirmed.
                Queue<string> scans = new Queue<string>(new[] { "GB0000001", "GRB100000001", "GB0000001", "GRB100000002", "confirm" });
                // This flag stops the timer from queuing a new step while the previous one is
                // still running on the message loop.
                bool busy = false;
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    List<Form> open = Application.OpenForms.Cast<Form>().ToList();
                    // An open weight dialog takes priority, then a custom message dialog, then the
                    // drop-off grab window itself.
                    Form top = open.OfType<frmWeight>().FirstOrDefault() ?? open.OfType<DropoffOnCounter.Views.Dialog.frmShowDialogCustom1>().FirstOrDefault() ?? (Form)open.OfType<frmDropoffGrab>().FirstOrDefault();
                    if (top is frmWeight weight)
                    {
                        ((NumericUpDown)typeof(frmWeight).GetField("numWeight", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(weight)).Value = 1.5m;
                        weight.DialogResult = DialogResult.OK;
                    }
                    else if (top is DropoffOnCounter.Views.Dialog.frmShowDialogCustom1 dialog)
                    {
                        dialog.DialogResult = DialogResult.OK;
                    }
                    else if (top is frmDropoffGrab grab && !busy)
                    {
                        // Each step runs from the message loop, not inside Tick, so the dialogs it opens get answered.
                        busy = true;
                        // BeginInvoke queues the step and returns at once, so the next ticks can
                        // answer any modal dialog the step opens.
                        grab.BeginInvoke((MethodInvoker)(() =>
                        {
                            Control Find(string name) => grab.Controls.Find(name, true)[0];
                            // When the queue is empty the grab window is closed, which ends the
                            // flow.
                            string scan = scans.Count > 0 ? scans.Dequeue() : null;
                            if (scan == null)
                            {
                                grab.Close();
                            }
                            else if (scan == "GB0000001")
                            {
                                // Each search of the booking GB0000001 reloads its parcels.
                                Find("txtBooking").Text = scan;
                                ((Button)Find("btnSearch")).PerformClick();
                            }
                            else if (scan == "confirm")
                            {
                                ((Button)Find("btnConfirm")).PerformClick();
                            }
                            else
                            {
                                Find("txtConsignment").Text = scan;
                                // The private key-press handler is called with Return, as if the
                                // parcel barcode had just been scanned.
                                typeof(frmDropoffGrab).GetMethod("txtConsignment_KeyPressAsync", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grab, new object[] { grab, new KeyPressEventArgs((char)Keys.Return) });
                            }
                            busy = false;
                        }));
                    }
                };
                using (WinPos.Views.frmMain main = new WinPos.Views.frmMain())
                {
                    // frmPST runs first to load the start-up data, with its message boxes answered
                    // by FormsTests.Answer.
                    using (var pst = new WinPos.Views.frmPST()) FormsTests.Answer(() => pst.ShowDialog()); // start-up, as program.cs runs it
                    main.Show();
                    timer.Start();
                    // The scripted steps run while this click is in progress, and the timer stops
                    // once it returns.
                    main.MainMenuStrip.Items["mnuDropoff"].PerformClick();
                    timer.Stop();
                }

                // Each request is reduced to "METHOD path" for counting by route suffix.
                List<string> paths = server.Requests.Select(r => r.Method + " " + r.Path).ToList();
                // Two parcels are weighed, yet three temporary-shipment saves and three
                // drop-status syncs are expected.
                Assert.Equal(3, paths.Count(p => p.EndsWith("/DropOff/SaveTempShipment")));
                Assert.Equal(3, paths.Count(p => p.EndsWith("/kafka/sync-drop-status")));
                Assert.Contains(paths, p => p.EndsWith("/DropOff/SaveReceivedV2"));
                Assert.Contains(paths, p => p.EndsWith("/v1/booking/deposit"));
                Assert.Contains(paths, p => p.EndsWith("/Shipment/SaveShipmentForGrab"));
                // Three labels and the receipt reach the PDF printer that .ci/cups.sh sets up.
                string receivedNo = server.Requests.Last(r => r.Path.Contains("/Print/PrintReceivedDropOff/")).Query.Split('=').Last();
                List<string> printed = new List<string>();
                bool receiptPrinted = false;
                // The loop polls up to 50 times, 200 ms apart (about 10 seconds), until the
                // receipt appears.
                for (int i = 0; i < 50 && !receiptPrinted; i++, System.Threading.Thread.Sleep(200))
                {
                    // Each new PDF is turned into text by running pdftotext with output to stdout.
                    printed = Directory.GetFiles("/var/spool/cups-pdf/out", "*.pdf").Where(f => File.GetLastWriteTime(f) >= started)
                        .Select(f => System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + f + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd()).ToList();
                    // The receipt is known by the received number that was sent in the last
                    // PrintReceivedDropOff query.
                    receiptPrinted = printed.Any(text => text.Contains("received_no: " + receivedNo));
                }
                Assert.True(receiptPrinted);
                // Each label carries the parcel's delivery date, in its data row and its parameter.
                List<string> labels = printed.Where(text => text.Contains("consignment_no: GRB10000000")).ToList();
                // At least three labels must be found, because PDFs from the earlier polls are
                // read again as well.
                Assert.True(labels.Count >= 3);
                // Each label must show exactly two dd/mm/20yy delivery dates.
                Assert.All(labels, text => Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(text, @"Est_Del_Date: \d\d/\d\d/20\d\d").Count));
            }
            finally
            {
                // The server is stopped even when the run fails, so the next test can start its
                // own.
                server.Stop();
            }
        }
    }
}
