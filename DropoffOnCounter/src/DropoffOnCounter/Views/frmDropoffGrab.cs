/*
 * Runs a counter drop-off of one booking through two grids: a booking number loads its parcels
 * into the waiting grid, each scanned parcel number asks for a weight per package, prints labels
 * and moves the row to the confirm grid, and confirming saves the received record and prints a
 * receipt. The two grids are the shared state. CheckDataConfirmDuplicate looks things up in the
 * confirm grid, and CalulateTotalShipment recounts both grids and sets the confirm button. Steps
 * must come in order: the booking box first, the parcel box only after a good load, and SetAlready
 * returns the form to its start after a failed load or a finished save. Each server call returns
 * its reply as a string before the handler goes on, and success is judged by a status code of
 * "200".
 */
using DropoffOnCounter.Common;
using DropoffOnCounter.Helpers;
using DropoffOnCounter.Models;
using static DropoffOnCounter.Models.FirstMileModels;
using DropoffOnCounter.Models.Grab;
using static DropoffOnCounter.Models.MasterData;
using DropoffOnCounter.Models.Shipment;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static DropoffOnCounter.Helpers.ApiHelper;

namespace DropoffOnCounter.Views
{
    public partial class frmDropoffGrab : Form
    {
        /// <summary>
        /// One logger is shared by all instances. Every method logs its start and end with the
        /// SmartLog markers.
        /// </summary>
        private static readonly NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// One print helper per form. ToPrintLP uses it for package labels and SaveReceivedGrab
        /// uses it for the receipt.
        /// </summary>
        private PrintHelper _printHelper = new PrintHelper();

        public frmDropoffGrab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes both grids read-only with whole-row selection and fixed sizes, so rows change only
        /// through code. At start only the booking box takes input; the parcel box and the confirm
        /// button stay off until ScanBooking and CalulateTotalShipment turn them on.
        /// </summary>
        private void frmDropoffGrab_Load(object sender, EventArgs e)
        {
            _logger.Info($"{SmartLog.startMethod}{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
            #region DataGridView

            dgvDetailWaiting.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dgvDetailWaiting.AllowUserToResizeRows = false;
            dgvDetailWaiting.AllowUserToResizeColumns = false;
            dgvDetailWaiting.ReadOnly = true;
            dgvDetailWaiting.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvDetailConfirm.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dgvDetailConfirm.AllowUserToResizeRows = false;
            dgvDetailConfirm.AllowUserToResizeColumns = false;
            dgvDetailConfirm.ReadOnly = true;
            dgvDetailConfirm.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            #endregion DataGridView

            txtBooking.Focus();
            txtBooking.Select();
            txtConsignment.Enabled = false;
            btnConfirm.Enabled = false;
            _logger.Info($"{SmartLog.endMethod}{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
        }

        #region Event

        /// <summary>
        /// Only the Return key starts the booking lookup; other keys type into the box as usual.
        /// </summary>
        private void txtBooking_KeyPressAsync(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                _logger.Info($"{SmartLog.startMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
                ScanBooking();
                _logger.Info($"{SmartLog.endMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
            }
        }

        /// <summary>
        /// Does the same lookup as pressing Return in the booking box.
        /// </summary>
        private void btnSearch_ClickAsync(object sender, EventArgs e)
        {
            _logger.Info($"{SmartLog.startMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
            ScanBooking();
            _logger.Info($"{SmartLog.endMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
        }

        /// <summary>
        /// Return checks the typed or scanned parcel number against the waiting grid.
        /// </summary>
        private void txtConsignment_KeyPressAsync(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                _logger.Info($"{SmartLog.startMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
                ScanConsignment();
                _logger.Info($"{SmartLog.endMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
            }
        }

        private void btnConfirm_ClickAsync(object sender, EventArgs e)
        {
            // Repeats the rule from CalulateTotalShipment, so a click does nothing unless every
            // waiting row has been confirmed and at least one row is confirmed. The booking text
            // is passed only for messages; SaveBooking and SaveShipmentToServer read the box
            // themselves.
            if (dgvDetailWaiting.Rows.Count == 0 && dgvDetailConfirm.Rows.Count > 0)
            {
                _logger.Info($"{SmartLog.startMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
                SaveReceivedGrab(txtBooking.Text);
                _logger.Info($"{SmartLog.endMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
            }
        }

        #endregion Event

        #region Function

        #region Scan

        /// <summary>
        /// Loads a booking's parcels from DropOff/Shipment into the waiting grid and, on success,
        /// locks the booking box and moves input to the parcel box. An empty reply leaves the boxes
        /// as they were so the same booking can be searched again. A reply without a "200" status
        /// resets the whole form.
        /// </summary>
        private void ScanBooking()
        {
            _logger.Info($"{SmartLog.startMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
            //Check textbox is null or empty
            if (!string.IsNullOrEmpty(txtBooking.Text))
            {
                // Lets pending window messages, such as repaints, run before the server call holds
                // the UI thread.
                Application.DoEvents();
                // Only the waiting grid is cleared, so rows already in the confirm grid stay. A
                // reloaded parcel that is already confirmed is not added back to the waiting grid.
                dgvDetailWaiting.Rows.Clear();

                // consignmentNo is left empty so the lookup is by booking alone; the branch and
                // the machine name go with it.
                ReqShipmentModel shipmentData = new ReqShipmentModel()
                {
                    branchId = sProfile.branchId,
                    consignmentNo = string.Empty,
                    booking = txtBooking.Text,
                    OnTime = true,
                    computerName = Environment.MachineName
                };

                string jsonData = JsonConvert.SerializeObject(shipmentData);
                string resData = ApiHelper.RequestWebApiPost(sApiDetail.urlApi, "DropOff", "Shipment", sApiDetail.appId, sApiDetail.appKey, jsonData);

                if (!string.IsNullOrEmpty(resData))
                {
                    ResConDropAlreadyModel shipmentAlready = JsonConvert.DeserializeObject<ResConDropAlreadyModel>(resData);
                    // The parcel list is read only when the reply, its status and a "200" code are
                    // all present; anything else counts as a failed load.
                    if (shipmentAlready != null && shipmentAlready.status != null && shipmentAlready.status.statusCode == "200")
                    {
                        // Each row shows the number with its last four characters replaced, so
                        // ABC12345678 shows as ABC1234XXXX. The full number goes into the hidden
                        // conNo column, which ScanConsignment matches against, and the full
                        // address is kept hidden too. The masking needs at least four characters
                        // in each number.
                        foreach (BookingFirstMileDetail shipment in shipmentAlready.bookingInfo)
                        {
                            if (CheckDataConfirmDuplicate(shipment.consignment))
                                continue;
                            //Add Data to dgvDetailWaiting
                            dgvDetailWaiting.Rows.Add(
                                    shipment.consignment.Substring(0, (shipment.consignment.Length) - 4) + "XXXX",
                                    shipment.sender_name,
                                    shipment.recipient_name,
                                    shipment.price,
                                    shipment.consignment,
                                    shipment.recipient_fulladdress
                                );
                        }
                    }
                    else
                    {
                        // SetAlready clears both grids and the booking. Returning here skips the
                        // box changes and the recount below, which SetAlready has already done.
                        _logger.Error("บันทึก " + txtBooking.Text + " ไม่สำเร็จ");
                        ShowDialogHelper.ShowDialogWarning("แจ้งเตือน", $"ไม่สามารถบันทึก booking \r\n " + txtBooking.Text);
                        SetAlready();
                        return;
                    }

                    //Set TextBox
                    txtBooking.Enabled = false;
                    // With the booking box now locked, parcel scans are accepted. Only SetAlready
                    // unlocks the booking box again, so one booking is handled at a time.
                    txtConsignment.Enabled = true;
                    txtConsignment.Focus();
                    txtConsignment.Select();
                }
                else
                {
                    // With no reply the booking box stays open for a retry, and the waiting rows
                    // cleared above stay cleared.
                    _logger.Error($"ไม่สามารถดึงข้อมูล booking ได้ {txtBooking.Text}");
                    ShowDialogHelper.ShowDialogWarning("แจ้งเตือน", $"ไม่สามารถดึงข้อมูล booking ได้ \r\n " + txtBooking.Text);
                }

                // Runs after a good load and after an empty reply, so the counts and the confirm
                // button match the grids.
                CalulateTotalShipment();
            }
            else
            {
                _logger.Error("txtbooking is null or Empty");
                ShowDialogHelper.ShowDialogWarning("แจ้งเตือน", "กรุณาตรวจสอบหมายเลข Booking");
            }
            _logger.Info($"{SmartLog.endMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
        }

        /// <summary>
        /// Moves one parcel from waiting to confirm once its labels are printed. The match is exact
        /// against the hidden full number, so the masked text shown in the grid does not match and
        /// letter case must agree. A parcel that is not waiting, or is already confirmed, only
        /// brings up a warning.
        /// </summary>
        private void ScanConsignment()
        {

            _logger.Info($"{SmartLog.startMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
            string consignmentNo = txtConsignment.Text;
            //search confirm consignment no in dgvDetailWaiting
            var chkData = dgvDetailWaiting.Rows.Cast<DataGridViewRow>()
            .Where(x => Convert.ToString(x.Cells["conNo"].Value) == consignmentNo)
            .Select(s => new
            {
                consignment = Convert.ToString(s.Cells["conNo"].Value),
                sender_name = Convert.ToString(s.Cells["senderName"].Value),
                recipient_name = Convert.ToString(s.Cells["recipientName"].Value),
                price = Convert.ToDouble(s.Cells["price"].Value),
                recipientFullAddress = Convert.ToString(s.Cells["recipientFullAddress"].Value),
                rowIndex = s.Index
            }).FirstOrDefault();

            _logger.Info($"check consignment : {consignmentNo} in dgvDetailWaiting");
            // Both tests must pass: the parcel is in the waiting grid and is not yet in the
            // confirm grid.
            if (chkData != null && !CheckDataConfirmDuplicate(chkData.consignment))
            {
                _logger.Info($"Found consignment : {consignmentNo} in dgvDetailWaiting");
                // Labels print before the row moves. A cancelled weight dialog ends with
                // OperationCanceledException and leaves the parcel waiting to be scanned again,
                // but the packages weighed before the cancel are already saved and printed. When
                // ToPrintLP gets no reply or a status other than "200", it prints nothing and does
                // not throw, so the row still moves.
                try
                {
                    //Print LP
                    ToPrintLP(consignmentNo, true);
                    //add consignment to dgvDetailConfirm
                    dgvDetailConfirm.Rows.Add(
                        chkData.consignment,
                        chkData.sender_name,
                        chkData.recipient_name,
                        chkData.price
                    );

                    //check dgvDetailConfirm is duplicate
                    if (CheckDataConfirmDuplicate(chkData.consignment))
                        dgvDetailWaiting.Rows.RemoveAt(chkData.rowIndex);

                    // By this point the check above is true because the row was just added, so the
                    // waiting row at its saved index is gone. The saved index still fits because
                    // nothing changes the waiting grid between the lookup and the removal.
                    dgvDetailWaiting.Refresh();
                    dgvDetailConfirm.Refresh();
                }
                catch (OperationCanceledException)
                {
                    // A cancel is expected and only logged; control goes on to the box reset
                    // below.
                    _logger.Info($"Weight entry cancelled for consignment : {consignmentNo}");
                }
                catch (Exception ex)
                {
                    // Other errors are logged and rethrown, so the box reset and recount below do
                    // not run.
                    _logger.Fatal(ex, $"{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
                    throw;
                }
            }
            else
            {
                _logger.Error($"Not found consignment : {consignmentNo} in dgvDetailWaiting");
                ShowDialogHelper.ShowDialogWarning("แจ้งเตือน", "ไม่พบข้อมูล shipment");
            }

            //reset textbox
            txtConsignment.Text = "";
            // The box is cleared after every scan, found or not, ready for the next parcel.
            txtConsignment.Focus();
            txtConsignment.Select();
            CalulateTotalShipment();
            _logger.Info($"{SmartLog.endMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
        }
        #endregion Scan

        /// <summary>
        /// Reports the booking as deposited to the first-mile API, sending the number from
        /// txtBooking and the given branch. Returns true only when "code" is "200"; an empty reply
        /// or any other code returns false. It must run before SetAlready clears txtBooking.
        /// </summary>
        private bool SaveBooking(string branchId)
        {
            _logger.Info($"{SmartLog.startMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
            bool output = false;
            _logger.Info("SaveBooking is branchId : " + branchId);
            string data = JsonConvert.SerializeObject(new
            {
                bookingNo = txtBooking.Text,
                branchId = branchId
            });

            string resData = ApiHelper.WebApiHelper(sApiFirstSmile.urlApi, "v1/booking", "deposit", string.Empty, string.Empty, sApiFirstSmile.appId, sApiFirstSmile.appKey, string.Empty, data, 0);
            if (!string.IsNullOrEmpty(resData))
            {
                JObject output_code = JObject.Parse(resData);

                bool error = Convert.ToBoolean(output_code["error"]);
                // The result depends on code alone; description is only logged.
                string code = ((dynamic)output_code["code"]).ToString();
                string description = ((dynamic)output_code["description"]).ToString();
                if (code == "200")
                {
                    _logger.Info("SaveBooking complete resCode : " + code + " , resDesc : " + description);
                    output = true;
                }
                else
                {
                    _logger.Error("SaveBooking not complete resCode : " + code + " , resDesc : " + description);
                }
            }
            _logger.Info($"{SmartLog.endMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
            return output;
        }

        /// <summary>
        /// Returns true once the received shipments are found and the post of them answers "200".
        /// </summary>
        private bool SaveShipmentToServer(string receiptNo, string branchId)
        {
            _logger.Info($"{SmartLog.startMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
            bool output = false;
            Hashtable request = new Hashtable();
            string jsonData = string.Empty;

            // Fetches the shipments of the receipt from GetShipmentGrab. On a "200" status they
            // are posted, with the booking number from txtBooking, to SaveShipmentForGrab on the
            // separate drop-off API, which is passed empty strings where the other calls pass app
            // id and key.
            string resData = ApiHelper.RequestWebApiGet(sApiDetail.urlApi, "DropOff", "GetShipmentGrab", sApiDetail.appId, sApiDetail.appKey, receiptNo, request);

            ResGetShipmentGrab resConsignment = (ResGetShipmentGrab)JsonConvert.DeserializeObject(resData, typeof(ResGetShipmentGrab));

            if (resConsignment.status.statusCode == "200")
            {
                ReqSaveShipmentForGrabModel reqShipment = new ReqSaveShipmentForGrabModel
                {
                    bookingNo = txtBooking.Text,
                    branchId = branchId,
                    shipmentDetail = resConsignment.consignmentDetail
                };

                jsonData = JsonConvert.SerializeObject(reqShipment);
                resData = ApiHelper.WebApiHelper(sApiDropOffDetail.urlApi, "Shipment", "SaveShipmentForGrab", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, jsonData, 0);

                // The null-conditional chain gives false for a reply that deserializes to null or
                // has no status, instead of throwing.
                output = ((ResGetShipmentGrab)JsonConvert.DeserializeObject(resData, typeof(ResGetShipmentGrab)))?.status?.statusCode == "200";
            }
            else
            {
                _logger.Error("receiptNo : " + receiptNo + " not found consignment");
            }

            _logger.Info($"{SmartLog.endMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
            return output;
        }

        /// <summary>
        /// Returns true when at least one confirm row holds this full number in its first column.
        /// ScanBooking uses it to skip parcels already confirmed, and ScanConsignment uses it to
        /// screen a scan and to check the add before it removes the waiting row.
        /// </summary>
        private bool CheckDataConfirmDuplicate(string consignmentNo)
        {
            _logger.Info($"{SmartLog.startMethod}{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
            //search consignment no in dgvDetailConfirm
            int count = dgvDetailConfirm.Rows.Cast<DataGridViewRow>()
                        .Where(x => Convert.ToString(x.Cells["confirmConsignmentNo"].Value) == consignmentNo).Count();
            _logger.Info($"ConsignmentNo is count {count} in dgvDetailConfirm");
            _logger.Info($"{SmartLog.endMethod}{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
            return count == 0 ? false : true;
        }

        private void CalulateTotalShipment()
        {
            _logger.Info($"{SmartLog.startMethod}{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
            lblWaiting.Text = $"จำนวนรายการ: {dgvDetailWaiting.Rows.Count}";
            lblConfirm.Text = $"จำนวนรายการ: {dgvDetailConfirm.Rows.Count}";
            // The button is on only when nothing waits and something is confirmed. Waiting 0 and
            // confirmed 3 turns it on; waiting 1 and confirmed 3 turns it off, as does waiting 0
            // and confirmed 0.
            btnConfirm.Enabled = dgvDetailWaiting.Rows.Count == 0 && dgvDetailConfirm.Rows.Count > 0 ? true : false;
            _logger.Info($"{SmartLog.endMethod}{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
        }

        /// <summary>
        /// Returns the form to its start: both boxes empty, both grids cleared, the parcel box off
        /// and the booking box on and focused. It runs after a failed booking load and after a
        /// finished confirm.
        /// </summary>
        private void SetAlready()
        {
            _logger.Info($"{SmartLog.startMethod}{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
            //clear text box barcode and booking
            txtBooking.Text = "";
            txtConsignment.Text = "";

            //clear all data grid view
            dgvDetailWaiting.Rows.Clear();
            dgvDetailConfirm.Rows.Clear();

            dgvDetailWaiting.Refresh();
            dgvDetailConfirm.Refresh();

            btnConfirm.Enabled = false;
            txtConsignment.Enabled = false;
            txtBooking.Enabled = true;
            txtBooking.Focus();
            txtBooking.Select();

            CalulateTotalShipment();
            _logger.Info($"{SmartLog.endMethod}{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
        }

        /// <summary>
        /// Fetches the drop-off record of a parcel and, for each of its totalPackage packages, asks
        /// for a weight, saves it as a temp shipment and prints that package's label. With
        /// totalPackage 3 the dialogs read "1 of 3", "2 of 3" and "3 of 3", and each label prints
        /// after its own dialog. A null reply, a status other than "200" or a total of zero prints
        /// nothing and returns normally.
        /// </summary>
        private void ToPrintLP(string consignmentNo, bool isDim)
        {
            _logger.Info($"{SmartLog.startMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
            ResPrintLPModel shipmentRes = new ResPrintLPModel();
            Hashtable request = new Hashtable();
            request.Add("consignmentNo", consignmentNo);
            string branchId = sProfile.branchId;
            string resData = ApiHelper.RequestWebApiGet(sApiDetail.urlApi, "Print", "PrintLicencePlateDropOff", sApiDetail.appId, sApiDetail.appKey, branchId, request);
            if (resData != null)
            {
                shipmentRes = JsonConvert.DeserializeObject<ResPrintLPModel>(resData);
                if (shipmentRes.status.statusCode == "200")
                {
                    int totalPackage = shipmentRes.tb_ShipmentDropOff.totalPackage;
                    for (int running = 0; running < totalPackage; running++)
                    {
                        // The list is rebuilt for each package and holds at most one entry, so
                        // each temp save and each label covers one package.
                        List<ResPrintLPPackageDetail> getPackage = new List<ResPrintLPPackageDetail>();
                        int packageNo = running + 1;
                        // With isDim false no dialog is shown, the list stays empty and the throw
                        // below fires on the first package.
                        if (isDim)
                        {
                            using (frmWeight weightFrm = new frmWeight(consignmentNo, $"{packageNo} of {totalPackage}", false))
                            {
                                if (weightFrm.ShowDialog() == DialogResult.OK)
                                {
                                    // Only the weight comes from the dialog. Breadth, height and
                                    // length are fixed at 1, and the number is upper-cased.
                                    ResPrintLPPackageDetail package = new ResPrintLPPackageDetail
                                    {
                                        consignmentNo = consignmentNo.ToUpper(),
                                        packageNo = packageNo,
                                        dimWeight = Convert.ToDouble(weightFrm.dimWeight),
                                        dimBreadth = 1,
                                        dimHeight = 1,
                                        dimLength = 1,
                                        packageType = string.Empty,
                                    };
                                    getPackage.Add(package);
                                }
                            }
                        }

                        // A weight dialog closed without OK stops the loop. Earlier packages stay
                        // saved and printed, and ScanConsignment catches this so the parcel stays
                        // waiting.
                        if (getPackage.Count == 0)
                            throw new OperationCanceledException();
                        SaveTempShipment(getPackage);
                        _logger.Info($"SaveTempShipment : {consignmentNo} complete");

                        // The record's package list is replaced with this single package before
                        // printing, and SetDataToPrintLP is given the package number.
                        shipmentRes.tb_ShipmentDropOffPackage = getPackage;

                        _printHelper.SetDataToPrintLP(shipmentRes, packageNo);
                    }
                }
            }
            _logger.Info($"{SmartLog.endMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
        }

        /// <summary>
        /// Sends the weight of the first package, with fixed dimensions of 1 and the current branch
        /// and user, to SaveTempShipment. A null weight is sent as 0. Only element 0 is read, which
        /// fits the one-item lists from ToPrintLP, and ToPrintLP calls this only with a list that
        /// is not empty.
        /// </summary>
        private void SaveTempShipment(List<ResPrintLPPackageDetail> packageDetail)
        {
            _logger.Info($"{SmartLog.startMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");

            SaveTempShipmentModel req = new SaveTempShipmentModel()
            {
                consignmentNo = packageDetail[0].consignmentNo,
                packageNo = packageDetail[0].packageNo,
                dimWeight = packageDetail[0].dimWeight.GetValueOrDefault(0d),
                dimBreadth = 1,
                dimLength = 1,
                dimHeight = 1,
                branchId = sProfile.branchId,
                userId = sUser.userId
            };

            string jsonData = JsonConvert.SerializeObject(req);
            string resData = ApiHelper.RequestWebApiPost(sApiDetail.urlApi, "DropOff", "SaveTempShipment", sApiDetail.appId, sApiDetail.appKey, jsonData);

            // Nothing after this depends on the reply; ToPrintLP goes on to print the label
            // whatever the server answers.
            if (!string.IsNullOrWhiteSpace(resData))
            {
                ResSaveTempShipmentModel res = JsonConvert.DeserializeObject<ResSaveTempShipmentModel>(resData);
                if (res.status.statusCode == "200")
                {
                }
            }

            _logger.Info($"{SmartLog.endMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
        }

        /// <summary>
        /// Closes the booking. SaveReceivedV2 creates a received record, its receipt is printed,
        /// SaveBooking and SaveShipmentToServer report the deposit, and SetAlready resets the form.
        /// bookingNo is used only in logs and messages; the two save calls read txtBooking
        /// themselves, so SetAlready has to come last. Any exception is caught and shown in a
        /// message box.
        /// </summary>
        private void SaveReceivedGrab(string bookingNo)
        {
            _logger.Info($"{SmartLog.startMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
            try
            {
                string jsonData = JsonConvert.SerializeObject(new
                {
                    branchId = sProfile.branchId,
                    userId = sUser.userId,
                    userName = sUser.userName
                });

                // The request names only the branch and the user, not the booking or its parcels.
                string resData = ApiHelper.RequestWebApiPost(sApiDetail.urlApi, "DropOff", "SaveReceivedV2", sApiDetail.appId, sApiDetail.appKey, jsonData);
                if (!string.IsNullOrEmpty(resData))
                {
                    JObject receivedHead = JObject.Parse(resData);
                    string resCode = ((dynamic)receivedHead["status"]["statusCode"]).ToString();
                    string resDesc = ((dynamic)receivedHead["status"]["statusDesc"]).ToString();
                    // receivedNo is the key for both the receipt print and SaveShipmentToServer.
                    string receiveNo = ((dynamic)receivedHead["tb_ReceivedDropOffHead"]["receivedNo"]).ToString();

                    if (resCode == "200")
                    {
                        Hashtable request = new Hashtable();
                        request.Add("receivedNo", receiveNo);

                        string branchId = sProfile.branchId;

                        string outputRes = ApiHelper.RequestWebApiGet(sApiDetail.urlApi, "Print", "PrintReceivedDropOff", sApiDetail.appId, sApiDetail.appKey, branchId, request);
                        {
                            // An empty print reply becomes null instead of being deserialized.
                            ResSaveReceivedModel recived = string.IsNullOrEmpty(outputRes) ? null : (ResSaveReceivedModel)JsonConvert.DeserializeObject(outputRes, typeof(ResSaveReceivedModel));
                            if (recived != null && recived.status.statusCode == "200")
                            {
                                _printHelper.PrintReceived(recived, sProfile.branchId, "All",true);
                            }

                            // This runs whatever the print response, even if it is empty or its
                            // status is not 200 and nothing was printed.
                            if (SaveBooking(sProfile.branchId))
                            {
                                _logger.Info("Save booking complete booking : " + bookingNo + " ");
                                // The success message is shown only when SaveShipmentToServer
                                // returns true; the form is reset either way.
                                if (SaveShipmentToServer(receiveNo, sProfile.branchId))
                                    ShowDialogHelper.ShowDialogWarning("แจ้งเตือน", $"นำฝาก " + bookingNo + " สำเร็จ");
                                else
                                    ShowDialogHelper.ShowDialogWarning("แจ้งเตือน", $"นำฝาก " + bookingNo + " ไม่สำเร็จ");
                                SetAlready();
                            }
                            else
                            {
                                // When SaveBooking fails, the grids, the booking and the confirm
                                // button all keep their state, because neither SetAlready nor the
                                // recount runs.
                                _logger.Error("Save booking not complete booking : " + bookingNo + " ");
                                ShowDialogHelper.ShowDialogWarning("แจ้งเตือน", $"นำฝาก " + bookingNo + " ไม่สำเร็จ");
                            }
                        }
                    }
                    else
                    {
                        _logger.Error("can't SaveReceived");
                        frmShowDialogWarning frmWarning = new frmShowDialogWarning("ไม่สามารถสร้างบันทึก Reveiced ได้", $"code: {resCode} \r\n desc: {resDesc}");
                        frmWarning.ShowDialog();
                        // Setting DialogResult closes the form when it was opened with ShowDialog.
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    _logger.Error("can't SaveReceived");
                    frmShowDialogWarning frmWarning = new frmShowDialogWarning("ไม่สามารถสร้างบันทึก Reveiced ได้", $"API Not Response");
                    frmWarning.ShowDialog();
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Errors in this method, including a reply that lacks the fields read above, end
                // in a message box instead of leaving the handler.
                _logger.Fatal(ex, $"{System.Reflection.MethodBase.GetCurrentMethod().Name}()");
                MessageBox.Show("Exception: " + ex.Message, "SaveReceived Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            _logger.Info($"{SmartLog.endMethod}{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType}()");
        }
        #endregion Function
    }
}
