/*
 * Runs the start-up self-test and initial setup for a point-of-sale terminal, logging each step
 * with a timestamp into a text box. When the form is shown, the branch id is read from config or
 * asked for through a dialog; if one is set, a timer starts, and its tick runs every other step in
 * a fixed order. That order is: API ping, scale probe, clearing old update files, logging config,
 * posting terminal info, update check, loading feature settings and master data, branch-status and
 * stock-count checks, and a PDF-reader check. The steps share state through the static Master
 * fields and _branchId. An exception in any step cancels the form and exits the application.
 */
using WinPos.Common;
using WinPos.Extensions;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.Feature;
using WinPos.Services;
using WinPos.Utitlity;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WeightLibrary;
using static WinPos.Models.Master;

namespace WinPos.Views
{
    public partial class frmPST : Form
    {
        /// <summary>
        /// Public and static, so other forms can see it. It is set by VerifyBranch from config.
        /// When the branch dialog closes with OK, whatever value this field then holds is written
        /// back to config. Every later step sends it as the branch key.
        /// </summary>
        public static string _branchId = string.Empty;
        private static readonly ILogService log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly static FeatureService _featureService = new FeatureService();
        private readonly static CultureInfo _enUS = new CultureInfo("en-US");
        /// <summary>
        /// Set only by CheckStockCount when the server rejects the stock count. The timer tick
        /// reads it to stop the start-up sequence, because Application.Exit does not end the
        /// running method.
        /// </summary>
        private bool _stockCountNotConfirmed = false;
        public frmPST()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A blank _branchId after verification means the user cancelled the branch dialog. In that
        /// case the timer is never started, so none of the start-up steps run.
        /// </summary>
        private void frmPST_Shown(object sender, EventArgs e)
        {
            VerifyBranch();
            if (!string.IsNullOrWhiteSpace(_branchId)) tm_ReadConfig.Start();
        }

        /// <summary>
        /// Empty strings are skipped. The en-US culture pins the timestamp to Gregorian digits
        /// whatever the machine culture is. For example, the output looks like "[05/03/2024
        /// 14:02:07.123]  Call API Complete".
        /// </summary>
        private void AppendText(String TextShow)
        {
            if (TextShow != "")
            {
                string text = "[" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss.fff", _enUS) + "]  " + TextShow + Environment.NewLine;
                txtPST.AppendText(text);
            }
        }

        /// <summary>
        /// The branch id comes first from config. Only when config has none does the dialog run. A
        /// result other than OK shows an error and requests exit, and the early return skips
        /// writing config and filling the labels.
        /// </summary>
        private void VerifyBranch()
        {
            AppendText("Call Verify Branch");
            using (Config config = new Config())
            {
                _branchId = config.ReadBranch();
                if (string.IsNullOrWhiteSpace(_branchId))
                {
                    frm_VerifyBranch frm = new frm_VerifyBranch();
                    frm.ShowDialog();
                    if (frm.DialogResult != DialogResult.OK)
                    {
                        MessageBox.Show("ไม่สามารถติดตั้งได้ เนื่องจากไม่ระบุรหัสสาขา", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                        return;
                    }
                    // Persists the branch so later launches skip the dialog. The value written is
                    // the static field as it stands after the dialog closes; nothing is read from
                    // the dialog object here.
                    config.WriteBranch(_branchId);
                }

                lblShopID.Text = _branchId;
                lblVersion.Text = "VERSION " + Application.ProductVersion;
                string ApiUrlServerless = ConfigurationManager.AppSettings["ApiUrl"].ToString();
                // The mode label is a simple substring test on the configured API URL. Any URL
                // that lacks the production host fragment is shown as UAT.
                lblMode.Text = ApiUrlServerless.Contains("pos.production.example") ? "PRD" : "UAT";
                AppendText("BranchId : " + _branchId);
                AppendText("Call Verify Branch Complete.");
                AppendText("=================================================================");
            }

        }
        /// <summary>
        /// This depends on Master.oProfile, which GetMasterData fills, so it must run after that
        /// step. The calls below request exit and close the form, but the method still logs
        /// completion. The tick then checks inActive itself and returns.
        /// </summary>
        private void VerifyPayCashBranch()
        {
            AppendText("Call Verify pay cash Branch");
            if (Master.oProfile.inActive)
            {
                MessageBox.Show("สาขา " + _branchId + " ยังไม่เปิดใช้งาน กรุณาติดต่อผู้ดูแลระบบ", "แจ้งเตือน", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                Close();
            }
            AppendText(" Call Verify pay cash BranchComplete.");
            AppendText("=================================================================");
        }
        /// <summary>
        /// Records the working directory as the POS install path in config. The tick calls this
        /// only after the branch passes the active check.
        /// </summary>
        private void WritePathToConfig()
        {
            using (Config config = new Config())
            {
                config.WritePathPOS(Directory.GetCurrentDirectory());
            }
        }
        /// <summary>
        /// Queries the stock-count status for the profile's branch, so GetMasterData must have set
        /// Master.oProfile first. A null result counts as a pass. Only a non-null result whose code
        /// is not "200" blocks start-up.
        /// </summary>
        private void CheckStockCount()
        {
            AppendText("Check Stock Count Begin...");

            using (var wsUtill = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    var result = wsUtill.GetWebAPI<Status>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "Stock", "GetStockCount",
                        config.getAppIDServerless(), config.getAppKeyServerless(), Models.Master.oProfile.branchId, null);

                    if (result != null)
                    {
                        if (!"200".Equals(result.statusCode))
                        {
                            // The flag is set before the form closes so the tick can stop at its
                            // check instead of going on to load shop data.
                            _stockCountNotConfirmed = true;
                            MessageBox.Show("ไม่สามารถใช้งานระบบได้ เนื่องจากยังไม่มีการ ยืนยัน Stock count" + Environment.NewLine + "กรุณาทำ Stock count ให้เรียบร้อยก่อนใช้งานระบบ", "ไม่สามารถใช้งานระบบได้", 
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.Close();
                            Application.Exit();
                        }
                    }
                }
            }
            AppendText("Check Stock Count Complete");
            AppendText("=================================================================");
        }

        /// <summary>
        /// Empties the local update folder left by a previous download. Files are removed first,
        /// then each subdirectory together with its contents. Any failure is logged and swallowed,
        /// so a locked or missing folder never stops start-up.
        /// </summary>
        private void DeleteFileUpdate(DirectoryInfo directPath)
        {
            try
            {
                foreach (System.IO.FileInfo file in directPath.GetFiles())
                {
                    if (File.Exists(Path.Combine(directPath.FullName, file.Name)))
                    {
                        File.Delete(Path.Combine(directPath.FullName, file.Name));
                    }
                    File.Delete(file.FullName);
                }
                foreach (DirectoryInfo subDirectory in directPath.GetDirectories())
                {
                    Directory.Delete(subDirectory.FullName, true);
                    DeleteFileUpdate(subDirectory);
                }
            }
            catch (Exception ex)
            {
                log.Error("ไม่สามารถลบไฟล์ Update Version ได้");
            }
        }

        /// <summary>
        /// Only logs values: OS and runtime details, printer, scale and card-terminal serial
        /// settings, and the configured API URLs. It also stores the printer, scale and terminal
        /// settings in Master for the rest of the application. A missing appSettings key makes
        /// ToString throw, which aborts start-up through the tick's catch.
        /// </summary>
        private void ReadConfig()
        {
            AppendText("==========#==========#==========#==========#==========#==========");
            AppendText("Operation System Information");

            AppendText(string.Format("Name = {0}", Environment.OSVersion));
            AppendText(string.Format("Version = {0}", Environment.Version));
            AppendText(string.Format("ProgramBits = {0}", Environment.GetEnvironmentVariables()));
            AppendText(string.Format("Framework Version = {0}", RuntimeEnvironment.GetSystemVersion().ToString()));
            AppendText("=================================================================");
            using (Config config = new Config())
            {
                // Master.oPrinter, oWeightScale and oEDCRabbit are shared state. Values assigned
                // here are what the rest of the program reads for device settings.
                Master.oPrinter = config.ReadPrinterConfig();
                AppendText("Printer Barcode : " + Master.oPrinter.Barcode);
                AppendText("Printer Receipt : " + Master.oPrinter.Receipt);
                AppendText("=================================================================");
                Master.oWeightScale = config.ReadWeightScaleConfig();
                AppendText("WeightScale Online : " + Master.oWeightScale.RS232.Online.ToString());
                AppendText("WeightScale Port : " + Master.oWeightScale.RS232.Port);
                AppendText("WeightScale BaudRate : " + Master.oWeightScale.RS232.BaudRate.ToString());
                AppendText("WeightScale DataBits : " + Master.oWeightScale.RS232.DataBits.ToString());
                AppendText("WeightScale Parity : " + Master.oWeightScale.RS232.Parity.ToString());
                AppendText("WeightScale StopBits : " + Master.oWeightScale.RS232.StopBits.ToString());
                AppendText("=================================================================");
                Master.oEDCRabbit = config.ReadEDCRabbitConfig();
                AppendText("EDCRabbit Online : " + Master.oEDCRabbit.RS232.Online.ToString());
                AppendText("EDCRabbit Port : " + Master.oEDCRabbit.RS232.Port);
                AppendText("EDCRabbit BaudRate : " + Master.oEDCRabbit.RS232.BaudRate.ToString());
                AppendText("EDCRabbit DataBits : " + Master.oEDCRabbit.RS232.DataBits.ToString());
                AppendText("EDCRabbit Parity : " + Master.oEDCRabbit.RS232.Parity.ToString());
                AppendText("EDCRabbit StopBits : " + Master.oEDCRabbit.RS232.StopBits.ToString());
                AppendText("EDCRabbit StopBits : " + Master.oEDCRabbit.RS232.StopBits.ToString());
                AppendText("EDCRabbit Handshake : " + Master.oEDCRabbit.RS232.Handshake.ToString());
                AppendText("EDCRabbit RtsEnable : " + Master.oEDCRabbit.RS232.RtsEnable.ToString());
                AppendText("EDCRabbit Model : " + Master.oEDCRabbit.RS232.Model);
                AppendText("=================================================================");

                string ApiUrlServerless = ConfigurationManager.AppSettings["ApiUrl"].ToString();
                AppendText("Pos Serverless API URL : " + ApiUrlServerless);
                AppendText("KE API URL : " + ConfigurationManager.AppSettings["RalriVexApiUrl"].ToString());
                AppendText("CustPromoCode API URL : " + ConfigurationManager.AppSettings["CustPromoCodeUrl"].ToString());

                AppendText("=================================================================");
                AppendText("********************Reading Config Complete********************");
                AppendText("=================================================================");
            }
        }

        /// <summary>
        /// A connectivity ping to the API's TestConnection action, with no branch. A non-200 status
        /// throws with the server's description, which aborts start-up. A null result is treated as
        /// success, and the method only logs completion.
        /// </summary>
        private void TestConfig()
        {
            AppendText("Call API Testing");
            using (var wsUtill = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    var result = wsUtill.GetWebAPI<Status>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "MasterData", "TestConnection",
                        config.getAppIDServerless(), config.getAppKeyServerless(), null, null);
                    if (result != null)
                    {
                        if (!"200".Equals(result.statusCode))
                        {
                            string error_message = result.statusDesc;
                            throw new Exception(error_message);
                        }
                    }
                    AppendText("Call API Complete");
                    AppendText("=================================================================");
                }
            }
        }

        /// <summary>
        /// Connects to the scale using its configured serial settings. For the CAS model, it reads
        /// the weight at the configured baud rate, then at 19200, then at 9600, reconnecting each
        /// time. The readings are only logged for diagnosis; nothing is saved or compared. A failed
        /// connection only logs a message and does not abort start-up.
        /// </summary>
        private void TestWeightScale()
        {
            AppendText("Weight Scale Testing in progress...");

            var weightService = new WeightLibrary.WeightScale();

            using (Config config = new Config())
            {
                var oWt = config.ReadWeightScaleConfig();
                var connWeight = weightService.Connect(oWt.RS232.Port,
                    Convert.ToInt32(oWt.RS232.BaudRate),
                    oWt.RS232.Parity,
                    oWt.RS232.StopBits,
                    oWt.RS232.DataBits,
                    oWt.RS232.Handshake,
                    oWt.RS232.RtsEnable);

                if (connWeight == true)
                {
                    if (oWt.Model == "CAS")
                    {

                        // One request object is reused for all three readings. The
                        // null-conditional on weightResponse logs a blank value instead of
                        // throwing when a read returns nothing.
                        var weightReq = new WeightLibrary.WeightScale.WeightRequest { model = WeightLibrary.WeightScale.Model.CMS_110 };
                        string currentBaudRate = oWt.RS232.BaudRate.ToString();
                        var weightResponse = weightService.GetWeight(weightReq);

                        AppendText("BaudRate:" + currentBaudRate);
                        AppendText($"Test weight 1:{weightResponse?.weight:0.00}, BaudRate : {currentBaudRate}");
                        weightService.Disconnect();

                        currentBaudRate = "19200"; //test baud rate 19200
                        weightService.Connect(oWt.RS232.Port,
                                            ParseUtil.ParseStringToFormatNumberInterger(currentBaudRate),
                                            oWt.RS232.Parity,
                                            oWt.RS232.StopBits,
                                            oWt.RS232.DataBits,
                                            oWt.RS232.Handshake,
                                            oWt.RS232.RtsEnable);
                        // Waits one second after reconnecting at the new baud rate before reading,
                        // giving the port time to settle.
                        System.Threading.Thread.Sleep(1000);
                        weightResponse = weightService.GetWeight(weightReq);
                        AppendText($"Test weight 2:{weightResponse?.weight:0.00}, BaudRate : {currentBaudRate}");
                        weightService.Disconnect();

                        currentBaudRate = "9600"; //test baud rate 9600
                        weightService.Connect(oWt.RS232.Port,
                                            ParseUtil.ParseStringToFormatNumberInterger(currentBaudRate),
                                            oWt.RS232.Parity,
                                            oWt.RS232.StopBits,
                                            oWt.RS232.DataBits,
                                            oWt.RS232.Handshake,
                                            oWt.RS232.RtsEnable);
                        System.Threading.Thread.Sleep(1000);
                        weightResponse = weightService.GetWeight(weightReq);
                        AppendText($"Test weight 3:{weightResponse?.weight:0.00}, BaudRate : {currentBaudRate}");
                    }
                    // Closes whichever connection is open last. For CAS that is the 9600 one;
                    // otherwise it is the first connection.
                    weightService.Disconnect();
                }

                // The result logged here reflects only the first Connect call. The later baud-rate
                // reconnects do not change connWeight.
                if (connWeight == true)
                {
                    AppendText("Weight Scale Connected");
                }
                else
                {
                    AppendText("Weight Scale not Connect");
                }

                AppendText("Weight Scale Testing Complete");
                AppendText("System Testing complete");
            }
        }

        /// <summary>
        /// Posts this terminal's details to MasterData/PosInfo as JSON. These are the branch, app
        /// version, host name, first resolved IP address, app id and working directory. A null
        /// response or a non-200 status throws, which aborts start-up.
        /// </summary>
        private void DownloadMasterDataPOStoServerless()
        {
            AppendText("Call API Download Master Data Begin...");

            PosInfoRq posInfo = new PosInfoRq();
            posInfo.branchId = _branchId;

            posInfo.appVersion = Application.ProductVersion;
            posInfo.computerName = Dns.GetHostName();
            // Uses only the first address the host name resolves to. On a machine with several
            // adapters, that may not be the LAN address.
            posInfo.ipAddress = Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString();            
            posInfo.appId = ConfigurationManager.AppSettings["AppId"].ToString();

            posInfo.appPath = Directory.GetCurrentDirectory();
            using (var wsUtill = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    var requestParam = JsonConvert.SerializeObject(posInfo);
                    string url = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/MasterData/PosInfo";
                    string responseBody = wsUtill.WebApiHelper(url, requestParam, config.getAppIDServerless(), config.getAppKeyServerless());

                    var responseData = (Status)JsonConvert.DeserializeObject(responseBody, typeof(Status));
                    if (responseData == null) throw new Exception("Process PosInfo Error");

                    if (responseData != null)
                    {
                        if (!"200".Equals(responseData.statusCode))
                        {
                            string error_message = responseData.statusDesc;
                            throw new Exception(error_message);
                        }
                    }

                    AppendText("Call API Download Master Data Complete");
                    AppendText("=================================================================");
                }
            }
        }

        /// <summary>
        /// Asks the API for the latest release for this computer and app id, and uses only the
        /// first entry returned. An update is downloaded when that version is newer than the
        /// running one and either the server enables updates or the local auto-update flag is "1".
        /// After the user confirms, the updater is started and this process is killed.
        /// </summary>
        private void CheckReleaseVersion()
        {
            AppendText("Call API Check Release version Begin...");
            using (var wsUtill = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    System.Collections.Hashtable valueHashtable = new System.Collections.Hashtable();
                    valueHashtable.Add("computerName", Dns.GetHostName());
                    valueHashtable.Add("app_id", ConfigurationManager.AppSettings["AppId"].ToString());

                    var responseData = wsUtill.GetWebAPI<ReleaseVersionRs>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "MasterData", "ReleaseVersion",
                        config.getAppIDServerless(), config.getAppKeyServerless(), _branchId, valueHashtable);
                    // A null response or null list aborts start-up. An empty list passes this
                    // check, yields a null download path and version, and IsNewVersion then
                    // returns false.
                    if (responseData == null || responseData.res == null) throw new Exception("Check ReleaseVersion Error");

                    string downloadPath = responseData.res.FirstOrDefault()?.download_url;

                    // The flag is true only when the stored value is exactly "1". It is reset to
                    // false straight away, so a forced update is taken once and not on every
                    // launch.
                    bool bAutoUpdate = (string.IsNullOrWhiteSpace(config.ReadConfigAutoUpdate()) || !"1".Equals(config.ReadConfigAutoUpdate())) ? false : true;
                    if (bAutoUpdate) config.WriteConfigAutoUpdate(false);

                    // Version comes first, so an older or equal release is never installed even
                    // when the server enables updates. FirstOrDefault() is safe here because a
                    // null version already makes IsNewVersion false.
                    if (IsNewVersion(responseData.res.FirstOrDefault()?.app_Version) && (responseData.res.FirstOrDefault().enable_update || bAutoUpdate))
                    {
                        DownloadNewVersion(downloadPath);
                        if (MessageBox.Show("Winpos มีการอัพเดท เวอร์ชันใหม่ กรุณาปิด-เปิดโปรแกรมใหม่", "Update Winpos", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            // Starts the separate updater from the working directory and then
                            // kills this process. The updater therefore replaces files while
                            // WinPos is not running, and the rest of start-up never runs.
                            System.Diagnostics.Process.Start(Directory.GetCurrentDirectory() + @"\WinposAutoUpdate.exe");
                            System.GC.Collect();
                            System.GC.WaitForPendingFinalizers();
                            System.Diagnostics.Process.GetCurrentProcess().Kill();
                        }
                    }
                }
            }
            AppendText("Call API Check Release version Complete");
            AppendText("=================================================================");
        }

        /// <summary>
        /// Common reply shape for the API calls. statusCode is a string and is compared with "200"
        /// as text.
        /// </summary>
        public class Status
        {
            public string statusCode { get; set; }
            public string statusDesc { get; set; }
        }
        public class Res
        {
            public string app_id { get; set; }
            public string app_Name { get; set; }
            public string app_Version { get; set; }
            public int link_id { get; set; }
            public string download_url { get; set; }
            public bool enable_update { get; set; }
        }
        /// <summary>
        /// Deserialization target for the release-version call. CheckReleaseVersion reads only the
        /// first Res entry.
        /// </summary>
        public class ReleaseVersionRs
        {
            public List<Res> res { get; set; }
        }
        /// <summary>
        /// Fills Master.oMasterData from one of two sources and copies its Profile into
        /// Master.oProfile. When the static-file feature is on, the data is read through
        /// WriteTextFile and saved as masterData.txt. Otherwise MasterDataService checks and reads
        /// its own text file. The tick loads feature settings just before this step, so the feature
        /// test sees the current branch's settings.
        /// </summary>
        private void GetMasterData()
        {
            AppendText("Get Master Data Begin...");
            string masterDataPath = Directory.GetCurrentDirectory() + @"\masterData";
            using (var fileUtil = new FileUtil())
            {
                if (!fileUtil.CheckFolderPath(masterDataPath)) fileUtil.CreateFolder(masterDataPath);

                if (FeatureSettingExtensions.FeatureActive(FeatureNames.GetMasterDataStaticFile))
                {
                    var objTempMasterData = new WriteTextFile();
                    Master.oMasterData = objTempMasterData.ReadMasterData(_branchId);

                    string content = JsonConvert.SerializeObject(Master.oMasterData);// JSON
                    // Writes the cache only when serialization produced text, so an empty result
                    // never overwrites the file with nothing.
                    if (!string.IsNullOrWhiteSpace(content))
                    {
                        var strContent = new List<string>();
                        strContent.Add(content);
                        fileUtil.WriteFileText(masterDataPath, "masterData", strContent, ".txt");
                    }
                }
                else
                {
                    MasterDataService.CheckFileMasterData(_branchId?.ToUpper());
                    Master.oMasterData = MasterDataService.ReadTextFileMasterData();
                }

                Master.oProfile = Master.oMasterData.Profile;
                // Shipment state is reset on every start-up rather than carried over.
                Master.oShipment = new ShipmentModel();//init value;

                // A branch without an ERP id cannot use the system. The exit request does not stop
                // the method, so it still logs completion and the tick moves on to the next
                // checks.
                if (string.IsNullOrWhiteSpace(Master.oProfile.erpId))
                {
                    MessageBox.Show("ไม่พบข้อมูลรหัส Erp id ของสาขา" + Environment.NewLine +
                        "กรุณาติดต่อผู้ดูแลระบบ", "ไม่สามารถใช้งานระบบได้", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Close();
                    Application.Exit();
                }
            }
            AppendText("Get Master Data Complete");
            AppendText("=================================================================");
        }

        /// <summary>
        /// Compares dot-separated parts as integers from the left, up to the shorter length. For
        /// example, running 1.2.3 against 1.3.0: part 0 is equal, part 1 has 3 &gt; 2, so the
        /// result is true. 1.2 against 1.2.1 compares only two equal parts and gives false. A null
        /// version gives false. A non-numeric part makes Int32.Parse throw, which aborts start-up.
        /// </summary>
        private bool IsNewVersion(String newVersion)
        {
            bool isNewVersion = false;
            string currentVersion = Application.ProductVersion;

            if (newVersion != null)
            {
                List<string> currentVersionArr = currentVersion.Split('.').ToList<string>();
                List<string> newVersionArr = newVersion.Split('.').ToList<string>();
                int runCount = newVersionArr.Count < currentVersionArr.Count ? newVersionArr.Count : currentVersionArr.Count;

                for (int i = 0; i <= runCount - 1; i++)
                {
                    int currentNumber = Int32.Parse(currentVersionArr[i]);
                    int newNumber = Int32.Parse(newVersionArr[i]);
                    // The first part that differs decides the result. A larger current part breaks
                    // out with false, so later parts are never looked at.
                    if (newNumber > currentNumber)
                    {
                        isNewVersion = true;
                        break;
                    }
                    else if (currentNumber > newNumber)
                    {
                        break;
                    }
                }
            }

            return isNewVersion;
        }

        /// <summary>
        /// Creates the UpdateVersions folder if needed and clears its top-level files. It then
        /// downloads the remote file to UpdateVersions\Winpos.zip, the file the updater works from.
        /// A bad URL makes the Uri constructor throw, and a failed download throws from
        /// DownloadFile; both abort start-up.
        /// </summary>
        private void DownloadNewVersion(String remoteFilePath)
        {
            string localFilePath = Directory.GetCurrentDirectory() + @"\\UpdateVersions";

            if (Directory.Exists(localFilePath) == false) Directory.CreateDirectory(localFilePath);

            DirectoryInfo directoryUpdate = new DirectoryInfo(localFilePath);

            foreach (FileInfo file in directoryUpdate.GetFiles())
            {
                file.Delete();
            }

            localFilePath = localFilePath + @"\\Winpos.zip";

            Uri remoteUri = new Uri(remoteFilePath);
            string remoteEntireFileName = remoteUri.GetLeftPart(UriPartial.Path);
            string remoteFileName = Path.GetFileName(remoteEntireFileName);

            // Lets the form handle pending messages before the blocking download, so the log text
            // drawn so far stays visible.
            Application.DoEvents();

            using (var client = new WebClient())
            {
                client.DownloadFile(remoteFilePath, localFilePath);
                client.Dispose();
            }
        }

        /// <summary>
        /// Loads three feature-setting groups for the branch into Master. The tick runs this before
        /// GetMasterData and CheckAcrobatReader, which query features.
        /// </summary>
        private void SetMasterFeatureData()
        {
            Master.features = _featureService.GetFeatureSettings(_branchId, FeatureType.POSServerless);
            Master.featureCommon = _featureService.GetFeatureSettings(_branchId, FeatureType.Common);
            Master.featureDropOff = _featureService.GetFeatureSettings(_branchId, FeatureType.DropOff);
        }

        /// <summary>
        /// The timer is stopped first so the long, blocking sequence runs only once and a later
        /// tick cannot start it again. Step order matters: master data must load before the profile
        /// and stock checks, and any step that throws jumps to the catch, which cancels the form
        /// and exits.
        /// </summary>
        private void tm_ReadConfig_Tick(object sender, EventArgs e)
        {
            tm_ReadConfig.Stop();
            try
            {
                TestConfig();
                TestWeightScale();
                string localFilePath = Path.Combine(Directory.GetCurrentDirectory(), "UpdateVersions");
                DirectoryInfo directoryUpdate = new DirectoryInfo(localFilePath);
                DeleteFileUpdate(directoryUpdate);
                ReadConfig();
                DownloadMasterDataPOStoServerless();
                CheckReleaseVersion();
                SetMasterFeatureData();
                GetMasterData();
                VerifyPayCashBranch();
                // Stops here because VerifyPayCashBranch only requests exit; without this return
                // the remaining steps would still run against an inactive branch.
                if (Master.oProfile.inActive) return;
                WritePathToConfig();
                CheckStockCount();
                if (_stockCountNotConfirmed) return;
                CheckAcrobatReader();
                AppendText("Loading...");
                ShopService.SetAllCommon();
                MessageBox.Show("ทดสอบระบบสมบูรณ์, Log in เข้าสู่ระบบ WinPos", "ยินดีต้อนรับสู่ WinPos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult closes a modal form and lets its caller go on to login.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                log.Error("frmPST_Load Error : " + ex);
                this.DialogResult = DialogResult.Cancel;
                MessageBox.Show("ไม่สามารถ Download ค่าตั้งต้นได้ กรุณาติดต่อผู้ดูแลระบบ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        /// <summary>
        /// The PDF folder is always cleared first, even when the reader check is skipped. The
        /// reader is required only when the license-plate feature is on and the skip feature is
        /// off. An empty lookup result shows a message and requests exit.
        /// </summary>
        private void CheckAcrobatReader()
        {
            ClearFolderLicenscPlatePdf();
            if (FeatureSettingExtensions.FeatureActive(FeatureNames.SkipUsingAdobeAcrobat)) return;
            if (FeatureSettingExtensions.FeatureActive(FeatureNames.UsedSFLicensePlate))
            {
                string AdobeAcrobat = LocalMachineService.GetAdobeAcrobat();
                if (string.IsNullOrWhiteSpace(AdobeAcrobat))
                {
                    MessageBox.Show($"กรุณาติดตั้งโปรแกรม Acrobat Reader " + Environment.NewLine + "ก่อนเข้าโปรแกรม WinPos", 
                        "ไม่สามารถใช้งานได้", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Application.Exit();
                }
            }
        }
        /// <summary>
        /// Removes every subdirectory of the fixed license-plate PDF folder together with its
        /// contents. Files directly in the folder are kept. The method does nothing when the folder
        /// does not exist.
        /// </summary>
        private void ClearFolderLicenscPlatePdf()
        {
            try
            {
                if (!System.IO.Directory.Exists(@"D:\POS\LicenscPlatePDF\")) return;

                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(@"D:\POS\LicenscPlatePDF\");
                foreach (System.IO.DirectoryInfo dir in di.GetDirectories()) { dir.Delete(true); }
            }
            catch (Exception ex)
            {
                // Logs the inner exception's message when there is one, since it usually names the
                // underlying file error. Otherwise it logs the outer message. The exception is
                // swallowed so start-up continues.
                string exDesc = ex.InnerException == null ? ex.Message : ex.InnerException.Message;
                log.Error(Common.Common.GetCurrentMethod(MethodBase.GetCurrentMethod()) +
                    " Exception: " + exDesc);
            }
        }
    }
}
