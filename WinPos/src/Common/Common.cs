/*
 * Static helpers for a point-of-sale client cover several jobs: machine identity (MAC address,
 * drive serial and a digit pin derived from it for the registration check), key-press filters for
 * numeric text boxes, ID-card and e-mail checks, app-setting updates and the end-of-day
 * shop-closing calls. Most network helpers open a WebAPIUtil and a Config, send JSON, and parse
 * the reply into a DataSet. They then compare a status_code from the first reply row with a
 * success code, returning false on exceptions. DailyRevenueRequestApi posts close details first,
 * then builds a revenue summary from the reply and forwards it. Branch and user data come from
 * Master.oProfile and Master.oUser.
 */
using System.Net.NetworkInformation;
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.Services.Description;
using System.Linq;

using WinPos.Log;
using WinPos.Models;
using System.Configuration;
using System.Collections;
using WinPos.Views;
using System.Reflection;
using System.Globalization;
using System.Text;
using Microsoft.VisualBasic;
using WinPos.Views.POS;
using System.Net.Http.Headers;
using System.Net.Http;

namespace WinPos.Common
{
    public static class Common
    {
        #region "Constant And Variable"
        /// <summary>
        /// One file logger shared by the class's methods, tagged with the declaring type found
        /// through reflection when the type is initialised.
        /// </summary>
        static readonly ILogService log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Fixed culture for the eight-digit yyyyMMdd report date in DailyRevenueRequestApi, so the
        /// date string does not depend on the machine's current culture.
        /// </summary>
        static readonly CultureInfo enGB = new CultureInfo("en-US");
        #endregion
        /// <summary>
        /// Returns the physical address of the last adapter, in enumeration order, that passes the
        /// filters, as the separator-free hex string PhysicalAddress.ToString gives. Returns an
        /// empty string when none qualifies or enumeration throws.
        /// </summary>
        public static string getMacAddress()
        {
            try
            {
                NetworkInterface[] mac = NetworkInterface.GetAllNetworkInterfaces();
                string mac_address = string.Empty;
                foreach (var nic in mac)
                {
                    // PPP, loopback and tunnel adapters are skipped; every other adapter type is
                    // considered.
                    switch (nic.NetworkInterfaceType)
                    {
                        case NetworkInterfaceType.Ppp:
                        case NetworkInterfaceType.Loopback:
                        case NetworkInterfaceType.Tunnel:
                            continue;
                    }
                    // A blank address and the one fixed value compared here are rejected. The loop
                    // does not break, so a later qualifying adapter overwrites an earlier one.
                    if (!string.IsNullOrWhiteSpace(nic.GetPhysicalAddress().ToString()) && !"00000000000000E0".Equals(nic.GetPhysicalAddress().ToString()))
                    {
                        mac_address = nic.GetPhysicalAddress().ToString();
                    }
                }
                return mac_address;

            }
            catch (Exception)
            {
                return string.Empty;
            }

        }
        /// <summary>
        /// Reads a volume serial through the Scripting.FileSystemObject COM object, so it needs
        /// Windows with that ProgID registered. An empty DriveLetter means the drive holding the
        /// current working directory. There is no try block, so COM or late-binding errors reach
        /// the caller.
        /// </summary>
        public static long GetDriveSerialNumber(string DriveLetter = "")
        {
            long serialNumber = 0;

            Type fsoType = Type.GetTypeFromProgID("Scripting.FileSystemObject");
            dynamic fso = Activator.CreateInstance(fsoType);

            dynamic drive;
            if (DriveLetter != "")
            {
                drive = fso.GetDrive(DriveLetter);
            }
            else
            {
                // GetDriveName reduces the working-directory path to its drive part, e.g.
                // C:\app\bin to C:, before the lookup.
                drive = fso.GetDrive(fso.GetDriveName(Directory.GetCurrentDirectory()));
            }
            if (drive.IsReady)
            {
                // Math.Abs keeps a ready drive's serial non-negative, which leaves -1 free to mean
                // the drive was not ready.
                serialNumber = Math.Abs(drive.SerialNumber);
            }
            else
            {
                serialNumber = -1;
            }

            return serialNumber;
        }

        /// <summary>
        /// Key filter for decimal input. The dot and digits pass through, backspace comes back
        /// unchanged, and any other key becomes char 0, which the caller can assign back to reject
        /// the key.
        /// </summary>
        public static char CheckKeyNumInt(char KeyAsscii)
        {
            return CheckKeyEx(".0123456789", KeyAsscii);
        }

        /// <summary>
        /// Returns KeyAsscii when it occurs in StrCheck, backspace (char 8) unchanged, and char 0
        /// for anything else. Example: CheckKeyEx(".0123456789", 'a') gives '\0', while '7' gives
        /// '7'.
        /// </summary>
        public static char CheckKeyEx(string StrCheck, char KeyAsscii)
        {
            const char vbKeyBack = (char)8;
            // StrCheck is encoded and decoded with UTF-7 to get its characters as an array; for
            // the plain ASCII sets passed in this class, the round trip yields the same
            // characters.
            var utf7 = new System.Text.UTF7Encoding();
            Byte[] ASCIIBytes = utf7.GetBytes(StrCheck);
            Char[] Chars = utf7.GetChars(ASCIIBytes);
            int I;
            var blnFound = false;
            int intPos = -1;
            // Backspace is returned before the lookup, so it is always allowed even though it is
            // not in StrCheck.
            if (vbKeyBack != KeyAsscii)
            {
                // Scans the whole array but records only the first match. intPos stays -1 when
                // nothing matches, and the blnFound check keeps that -1 from being used as an
                // index.
                for (I = 0; I <= Chars.Length - 1; I++)
                {
                    if (blnFound == false)
                    {
                        if (KeyAsscii == Chars[I])
                        {
                            blnFound = true;
                            intPos = I;
                        }
                    }
                }
                if (blnFound == true) return Chars[intPos];
                else return Convert.ToChar(0);
            }
            else
                return KeyAsscii;

        }

        /// <summary>
        /// Like CheckKeyNumInt, but also rejects a key that would stop the text from parsing as a
        /// double. Example: text "12." with '5' gives "12.5" and the key is kept. Text "1.2" with
        /// '.' gives "1.2.", which fails to parse, so char 0 is returned.
        /// </summary>
        public static char CheckKeyCurrency(string TextBefore, char KeyAsscii)
        {
            // Control keys such as backspace or Enter return at once, before any filtering or
            // parsing.
            if (char.IsControl(KeyAsscii)) return KeyAsscii;
            char vKeyAsska = CheckKeyEx(".0123456789", KeyAsscii);
            double result = 0;
            // The key is treated as appended to the end of TextBefore; the caret position is not
            // taken into account.
            var isNumber = double.TryParse(TextBefore + vKeyAsska, out result);
            if (!(isNumber)) vKeyAsska = Convert.ToChar(0);
            return vKeyAsska;
        }

        public static bool CheckInternetConnection()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Asks the EOD service whether the shop is already closed for closeShopDate, using the
        /// ApiUrl app setting and the serverless credentials from Config. Returns the reply's
        /// CloseStatus, or false when the reply is null or any step throws (the error is logged).
        /// </summary>
        public static bool CheckCloseShop(string closeShopDate)
        {
            bool isFlag = false;
            try
            {
                using (WebAPIUtil webApiUtil = new WebAPIUtil())
                {
                    using (Config conf = new Config())
                    {
                        // The Hashtable carries the request parameters; here it holds only
                        // reportDate, while the branch id is passed as its own argument.
                        Hashtable ht = new Hashtable();
                        ht.Add("reportDate", closeShopDate);
                        GetEODAlreadyRs rs = webApiUtil.GetWebAPI<GetEODAlreadyRs>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "EOD", "GetEODAlready", conf.getAppIDServerless(), conf.getAppKeyServerless(), Master.oProfile.branchId, ht);
                        if (rs != null)
                        {
                            isFlag = rs.CloseStatus;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("CheckCloseShop Error : " + ex.Message);
                isFlag = false;
            }

            return isFlag;
        }

        /// <summary>
        /// Derives a digit string as long as sn. A running total adds each character's UTF-16 code
        /// times its 1-based position, and each step appends the total's last digit. Example: "12"
        /// gives 49, then 49 + 50×2 = 149, so "99". Returns "-" if anything throws, such as a null
        /// sn.
        /// </summary>
        public static string EnCode(string sn)
        {
            try
            {
                string pin = "";
                int i = 0;
                Double nTotal = 0;
                for (i = 0; i <= sn.Length - 1; i++)
                {
                    string chr2 = Strings.Mid(sn, i + 1, 1);
                    int chrAsc = Strings.AscW(chr2);
                    nTotal = nTotal + (chrAsc * (i + 1));
                    pin = pin + (nTotal % 10).ToString();
                }
                return pin;
            }
            catch (Exception ex)
            {
                return "-";
            }
        }

        /// <summary>
        /// Compares the pin EnCode derives from the current drive's serial with the value
        /// Config.ReadRegister returns; equal strings mean registered. A drive that is not ready
        /// yields serial -1, whose pin is "53" (45 gives 5, then 45 + 49×2 = 143 gives 3). Errors
        /// from the serial lookup are not caught here.
        /// </summary>
        public static bool Registered()
        {
            using (Config cfile = new Config())
            {
                string SN = Common.GetDriveSerialNumber("").ToString();
                string pin = EnCode(SN);
                string rpin = cfile.ReadRegister();

                if (pin == rpin)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Posts the caller's JSON to /pos/CloseShop under the address and credentials from Config.
        /// Returns true only when the reply's first "info" row has status_code "000". A reply
        /// without that table or row leaves the code empty, which counts as failure.
        /// </summary>
        public static bool PostCloseShop(string json)
        {
            try
            {
                using (WebAPIUtil webapi = new WebAPIUtil())
                {
                    using (Config conf = new Config())
                    {
                        string serviceUrl = conf.getWebAPIAddress() + "/pos/CloseShop";
                        string res = webapi.WebApiHelper(serviceUrl, json, conf.getAppID(), conf.getAppKey());
                        // ParseUtil.JsonToDataset turns the reply into tables; only the "info"
                        // table is read, and only its first row.
                        DataSet ds = ParseUtil.JsonToDataset(res);
                        string status_code = "";
                        string status_desc = "";
                        if (ds.Tables.Contains("info"))
                        {
                            if (ds.Tables["info"].Rows.Count > 0)
                            {
                                status_code = ParseUtil.GetDataRow(ds.Tables["info"], 0, "status_code").ToString();
                                status_desc = ParseUtil.GetDataRow(ds.Tables["info"], 0, "status_desc").ToString();
                            }
                        }
                        log.Info("Post End Of Day Status -> status_code : " + status_code + "|status_desc : " + status_desc);
                        if (status_code == "000") return true;
                        else return false;
                    }

                }
            }
            catch (Exception ex)
            {
                log.Error("modWebApi.PostCloseShop(" + json + ") -> Exception| " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same request, parsing and "000" success rule as PostCloseShop, but against
        /// /pos/get_closeshop_status; the JSON body is passed through unchanged.
        /// </summary>
        public static bool CloseShopVerify(string json)
        {
            try
            {
                using (WebAPIUtil webapi = new WebAPIUtil())
                {
                    using (Config conf = new Config())
                    {
                        string serviceUrl = conf.getWebAPIAddress() + "/pos/get_closeshop_status";
                        string res = webapi.WebApiHelper(serviceUrl, json, conf.getAppID(), conf.getAppKey());
                        DataSet ds = ParseUtil.JsonToDataset(res);
                        string status_code = "";
                        string status_desc = "";
                        if (ds.Tables.Contains("info"))
                        {
                            if (ds.Tables["info"].Rows.Count > 0)
                            {
                                status_code = ParseUtil.GetDataRow(ds.Tables["info"], 0, "status_code").ToString();
                                status_desc = ParseUtil.GetDataRow(ds.Tables["info"], 0, "status_desc").ToString();
                            }
                        }
                        log.Info("Close Shop Verify Status -> status_code : " + status_code + "|status_desc : " + status_desc);
                        if (status_code == "000") return true;
                        else return false;
                    }

                }
            }
            catch (Exception ex)
            {
                log.Error("modWebApi.PostCloseShop(" + json + ") -> Exception| " + ex.Message);
                return false;
            }
        }

        public static bool CancelCloseShop(string daily_date)
        {
            return true;
        }

        /// <summary>
        /// Runs the end-of-day upload for SalesDate. It first posts the branch, date, user and
        /// early-close remark to the EOD SetCloseShopDetail service and takes the day's service and
        /// payment figures from the reply. From those figures it works out the transfer total,
        /// builds the revenue JSON and sends it to DailyRevenueRequest or
        /// CloseshopWithoutDailyRevenue. It returns that call's result; any exception, including a
        /// null reply from the first call, is logged and gives false.
        /// </summary>
        public static bool DailyRevenueRequestApi(DateTime SalesDate)
        {
            log.Info("Starting to calculate summary report and send to Pos WebApi...");
            // yyyyMMdd gives the eight-digit date used both in the first request and in the header
            // of the summary JSON.
            var requestDate = SalesDate.ToString("yyyyMMdd", enGB);
            log.Info("Request Date: " + requestDate);
            var postdata = string.Empty;
            var result = false;
            try
            {
                var query = string.Empty;
                var dts = new DataSet();

                using (WebAPIUtil webapi = new WebAPIUtil())
                {
                    using (Config conf = new Config())
                    {
                        CloseShopDetailRq closeShopDetailRq = new CloseShopDetailRq();
                        closeShopDetailRq.branchId = Master.oProfile.branchId;
                        closeShopDetailRq.reportDate = requestDate;
                        closeShopDetailRq.userId = Master.oUser.UserID;
                        // The early-close reason is read from a static field on the warning form;
                        // whatever it holds at this moment is sent as the remark.
                        closeShopDetailRq.closeRemark = frmWarningCloseShopEarly._reasonClosedShopEarly;
                        postdata = Newtonsoft.Json.JsonConvert.SerializeObject(closeShopDetailRq);

                        // This first call uses the ApiUrl app setting and the serverless
                        // credentials. The later /pos calls use the Config web API address and app
                        // credentials instead.
                        string serviceUrl = ConfigurationManager.AppSettings["ApiUrl"].ToString() + "/EOD/SetCloseShopDetail";
                        string res = webapi.WebApiHelper(serviceUrl, postdata, conf.getAppIDServerless(), conf.getAppKeyServerless());
                        var rowCloseShopDetailRs = Newtonsoft.Json.JsonConvert.DeserializeObject(res, typeof(CloseShopDetailRs));
                        var closeShopDetailRs = (CloseShopDetailRs)rowCloseShopDetailRs;

                        // A reply that deserialises to null stops the run here; the thrown message
                        // ends up in the error log and the method returns false.
                        if (closeShopDetailRs == null) throw new Exception("ไม่สามารถสร้างข้อมูล Update ข้อมูลยอดเงินการปิดร้านได้ กรุณาติดต่อผู้ดูแลระบบ");

                        double transportation = closeShopDetailRs == null ? 0 : closeShopDetailRs.transportation;
                        double amService = closeShopDetailRs == null ? 0 : closeShopDetailRs.amService;
                        double pupService = closeShopDetailRs == null ? 0 : closeShopDetailRs.pupService;
                        double satService = closeShopDetailRs == null ? 0 : closeShopDetailRs.satService;
                        double rasService = closeShopDetailRs == null ? 0 : closeShopDetailRs.rasService;
                        double fuelCharge = closeShopDetailRs == null ? 0 : closeShopDetailRs.fuelService;
                        double lntup_service = closeShopDetailRs == null ? 0 : closeShopDetailRs.lntupService;
                        double discount = closeShopDetailRs == null ? 0 : closeShopDetailRs.totalDiscount;
                        double dhlService = closeShopDetailRs == null ? 0 : closeShopDetailRs.dhlService;
                        //เพิ่มยอด Airpay ไว้แสดงผลที่ PAYMENT
                        double airpay = closeShopDetailRs == null ? 0 : closeShopDetailRs.airpay;
                        // The three mPay amounts are summed into one figure that feeds the
                        // transfer total.
                        double MPayServices = closeShopDetailRs == null ? 0 : closeShopDetailRs.mPayFiber + closeShopDetailRs.mPayBill + closeShopDetailRs.mPayTopup;
                        double JalratroWallet = closeShopDetailRs == null ? 0 : closeShopDetailRs.JalratroWallet;
                        double JalratroWalletTopUp = closeShopDetailRs == null ? 0 : closeShopDetailRs.JalratroWalletTopUp;
                        double interCharge = Convert.ToDouble(closeShopDetailRs.interCharge);
                        double interVat = Convert.ToDouble(closeShopDetailRs.interVat);
                        double packageService = closeShopDetailRs == null ? 0 : closeShopDetailRs.packageService;
                        double codService = closeShopDetailRs == null ? 0 : closeShopDetailRs.codService;
                        double insurService = closeShopDetailRs == null ? 0 : closeShopDetailRs.insurService;
                        double salesService = closeShopDetailRs == null ? 0 : closeShopDetailRs.salesService;
                        double saleOther = closeShopDetailRs == null ? 0 : closeShopDetailRs.saleOther;
                        // Charge plus VAT is sent as the single InterCharge value in the summary.
                        double interTotal = interCharge + interVat;
                        double totalServices = transportation + amService + pupService + satService +
                                        rasService + fuelCharge + codService + insurService +
                                        packageService + lntup_service + salesService + saleOther + JalratroWallet + JalratroWalletTopUp - discount;

                        double credit = closeShopDetailRs == null ? 0 : closeShopDetailRs.credit;
                        double creditBbl = closeShopDetailRs == null ? 0 : closeShopDetailRs.creditBbl;
                        double creditScb = closeShopDetailRs == null ? 0 : closeShopDetailRs.creditScb;
                        double rabbit = closeShopDetailRs == null ? 0 : closeShopDetailRs.rabbit;
                        double linepay = closeShopDetailRs == null ? 0 : closeShopDetailRs.linepay;
                        double qrpay = closeShopDetailRs == null ? 0 : closeShopDetailRs.qrpay;
                        double WeChatPayAndAlipay = closeShopDetailRs == null ? 0 : closeShopDetailRs.WeChatPayAndAlipay;
                        double RabbitCash = closeShopDetailRs == null ? 0 : closeShopDetailRs.RabbitCash;
                        double cash = closeShopDetailRs == null ? 0 : closeShopDetailRs.cash;

                        double totalPayment = cash + rabbit + credit + linepay + qrpay + saleOther + WeChatPayAndAlipay + RabbitCash;

                        double cTransportation = closeShopDetailRs.transportation;
                        double cDiscount = discount;
                        double cVasSurcharge = closeShopDetailRs == null ? 0 : closeShopDetailRs.vasSurcharge;
                        // VAT counts only for profiles with fcVatable true; otherwise it is 0 in
                        // both the surcharge figure and the VAT field of the payload.
                        double cVat = Master.oProfile.fcVatable == true ? closeShopDetailRs == null ? 0 : closeShopDetailRs.totalVat : 0;
                        double totalSurcharge = cTransportation + (cVasSurcharge + cVat);

                        int inter_boxes = Convert.ToInt32(closeShopDetailRs.interBoxes);
                        int dropReceiptBoxes = Convert.ToInt32(closeShopDetailRs.dropReceiptBoxes);

                        int dropoffShipment = closeShopDetailRs == null ? 0 : closeShopDetailRs.dropoffShipment;
                        int dropoffBoxes = closeShopDetailRs == null ? 0 : closeShopDetailRs.dropoffBoxes;
                        int shipment = closeShopDetailRs == null ? 0 : closeShopDetailRs.shipment;
                        int boxes = closeShopDetailRs == null ? 0 : closeShopDetailRs.boxes;

                        //Check closed by as Pos automatic or specific user
                        string closedBy = string.Empty;
                        //Check franchise
                        double totalTransferAmt = 0;
                        string totalTransferHeaderDispplay = string.Empty;
                        string transferLabelDisplay = string.Empty;
                        // When the profile's tax id equals its tax-invoice id, the transfer total
                        // also includes the COD, insurance, package, sales and other-sale amounts;
                        // otherwise those five are left out. In both cases the wallet amount is
                        // subtracted and the wallet top-up is added. The non-cash payments in the
                        // bracket, plus the discount, are then taken off.
                        if (Master.oProfile.taxId == Master.oProfile.taxinvoiceId)
                        {
                            totalTransferHeaderDispplay = "ยอดโอนทั้งสิ้น (KE)";
                            transferLabelDisplay = "(สำหรับ DRABENEX Shop)";
                            // Example: transportation 1000, credit 300, discount 50 and every
                            // other figure 0 gives 1000 - (300 + 50) = 650. Cash is not subtracted
                            // in either formula.
                            totalTransferAmt = transportation + amService + pupService + satService +
                                               rasService + fuelCharge + codService + insurService +
                                               packageService + lntup_service + salesService + saleOther + MPayServices - JalratroWallet + JalratroWalletTopUp -
                                               (credit + rabbit + linepay + cDiscount + qrpay + airpay + WeChatPayAndAlipay + RabbitCash);
                        }
                        else
                        {
                            totalTransferHeaderDispplay = "ยอดโอนทั้งสิ้น (FC)";
                            transferLabelDisplay = "(สำหรับ Franchise Shop)";
                            totalTransferAmt = transportation + amService + pupService + satService +
                                               rasService + fuelCharge + lntup_service + MPayServices - JalratroWallet + JalratroWalletTopUp -
                                               (credit + rabbit + linepay + cDiscount + qrpay + airpay + WeChatPayAndAlipay + RabbitCash);
                        }

                        string erpId = string.Empty;
                        // CostCenter is sent as an empty string when the profile has no ERP id.
                        if (!string.IsNullOrWhiteSpace(Master.oProfile.erpId)) erpId = Master.oProfile.erpId;

                        // An empty user id is recorded as an automatic close by the POS; otherwise
                        // the user id goes into ClosedBy.
                        if (Master.oUser.UserID == "")
                            closedBy = "CloseBy POS(Auto)";
                        else
                            closedBy = "CloseBy " + Master.oUser.UserID;

                        // The JSON is concatenated by hand. Money uses the custom format
                        // "###0.#0", which keeps at least one integer digit and always two
                        // decimals, so 1234.5 becomes "1234.50" and 0 becomes "0.00". Counts are
                        // plain integers and airpay uses the default ToString. The mPay, wallet,
                        // inter and drop-receipt fields are sent as quoted strings. TotalServices,
                        // TotalPayment and TotalSurcharge come straight from the reply object.
                        postdata = "{\"req\": {" +
                                   "\"header\": {\"branch_id\": \"" + Master.oProfile.branchId + "\",\"report_date\": \"" + requestDate + "\"}," +
                                   "\"info\":{" +
                                   "\"TotalTransfer\":" + totalTransferAmt.ToString("###0.#0") + "," +
                                   "\"Shipment\":" + shipment.ToString() + "," +
                                   "\"app_id\": \"A05\"," +
                                   "\"Boxes\":" + boxes.ToString() + "," +
                                   "\"DropOffShipment\":" + dropoffShipment.ToString() + "," +
                                   "\"DropOffBoxes\":" + dropoffBoxes.ToString() + "," +
                                   "\"TransportService\":" + transportation.ToString("###0.#0") + "," +
                                   "\"AMService\":" + amService.ToString("###0.#0") + "," +
                                   "\"PUPService\":" + pupService.ToString("###0.#0") + "," +
                                   "\"SATService\":" + satService.ToString("###0.#0") + "," +
                                   "\"RASService\":" + rasService.ToString("###0.#0") + "," +
                                   "\"FuelCharge\":" + fuelCharge.ToString("###0.#0") + "," +
                                   "\"CODService\":" + codService.ToString("###0.#0") + "," +
                                   "\"INSURService\":" + insurService.ToString("###0.#0") + "," +
                                   "\"PACKAGEService\":" + packageService.ToString("###0.#0") + "," +
                                   "\"SALEService\":" + salesService.ToString("###0.#0") + "," +
                                   "\"sale_other\":" + saleOther.ToString("###0.#0") + "," +
                                   "\"LNTUPService\":" + lntup_service.ToString("###0.#0") + "," +
                                   "\"DHLService\":" + dhlService.ToString("###0.#0") + "," +
                                   "\"Cash\":" + cash.ToString("###0.#0") + "," +
                                   "\"Rabbit\":" + rabbit.ToString("###0.#0") + "," +
                                   "\"Credit\":" + credit.ToString("###0.#0") + "," +
                                   "\"CreditBBL\":" + creditBbl.ToString("###0.#0") + "," +
                                   "\"CreditSCB\":" + creditScb.ToString("###0.#0") + "," +
                                   "\"LinePay\":" + linepay.ToString("###0.#0") + "," +
                                   "\"QRPay\":" + qrpay.ToString("###0.#0") + "," +
                                   "\"Transportation\":" + cTransportation.ToString("###0.#0") + "," +
                                   "\"VASSurcharge\":" + cVasSurcharge.ToString("###0.#0") + "," +
                                   "\"Discount\":" + cDiscount.ToString("###0.#0") + "," +
                                   "\"TotalServices\":" + (closeShopDetailRs?.totalServices ?? 0).ToString("###0.#0") + "," +
                                   "\"TotalPayment\":" + (closeShopDetailRs?.totalPayment ?? 0).ToString("###0.#0") + "," +
                                   "\"TotalSurcharge\":" + (closeShopDetailRs?.totalSurcharge ?? 0).ToString("###0.#0") + "," +
                                   "\"VAT\":" + cVat.ToString("###0.#0") + "," +
                                   "\"airpay\":" + airpay.ToString() + "," +
                                   "\"wechatpay_alipay\":" + WeChatPayAndAlipay.ToString("###0.#0") + "," +
                                   "\"rabbit_cash\":" + RabbitCash.ToString("###0.#0") + "," +
                                   "\"CostCenter\":" + "\"" + erpId + "\"," +
                                   "\"ClosedBy\":" + "\"" + closedBy + "\"," +
                                   "\"MPayTopUpService\":" + "\"" + closeShopDetailRs.mPayTopup.ToString("###0.#0") + "\"," +
                                   "\"MPayBillService\":" + "\"" + (closeShopDetailRs.mPayBill + closeShopDetailRs.mPayFiber).ToString("###0.#0") + "\"," +
                                   "\"MPayTotalBill\":" + "\"" + closeShopDetailRs.totalMPayBill.ToString("###0.#0") + "\"," +
                                   "\"JalratroWallet\":" + "\"" + closeShopDetailRs.JalratroWallet.ToString("###0.#0") + "\"," +
                                   "\"JalratroWalletTopUp\":" + "\"" + closeShopDetailRs.JalratroWalletTopUp.ToString("###0.#0") + "\"," +
                                   "\"InterCharge\":" + "\"" + interTotal.ToString("###0.#0") + "\"," +
                                   "\"InterBoxes\":" + "\"" + inter_boxes.ToString() + "\"," +
                                   "\"DropReceiptBoxes\":" + "\"" + dropReceiptBoxes.ToString() + "\""
                                   + "}}}";

                        // The daily-revenue endpoint is used when both Master.blnGenFile and
                        // Master.blnSendSFTP are set, or when the user id is ADMIN in any casing;
                        // every other case goes to CloseshopWithoutDailyRevenue. The
                        // zero-transfer-with-drop-off-boxes branch differs from the final else
                        // only in its log text.
                        if ((Master.blnGenFile && Master.blnSendSFTP) || Master.oUser.UserID.ToUpper() == "ADMIN")
                        {
                            log.Info("Send Request To PosWebApi: " + postdata);
                            result = DailyRevenueRequest(postdata);
                            log.Info("Send Daily Cash Report Cover is " + result.ToString());
                        }
                        else if (totalTransferAmt == 0 && dropoffBoxes > 0)
                        {
                            log.Info("Start Send Close Shop without Daily Cash Request is: " + postdata);
                            result = CloseshopWithoutDailyRevenue(postdata);
                            log.Info("End Send Close Shop without Daily Cash Response is: " + result.ToString());
                        }
                        else
                        {
                            log.Info("Start Send Close Shop without All Revenue Request is: " + postdata);
                            result = CloseshopWithoutDailyRevenue(postdata);
                            log.Info("End Send Close Shop without Daily Cash Response is: " + result.ToString());
                        }
                    }
                    log.Info("*******************************************************************");
                }

                return result;
            }
            catch (Exception ex)
            {
                // Any failure in the whole run ends here with false; requestDate is logged to
                // identify the day.
                log.Error("modPrinter.PrintAccReport(" + requestDate + ") Exception| " + ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Sends the summary JSON to /pos/daily_revenue_request. Success is status_code "000" in
        /// the first "info" row; failures are logged at info level and return false.
        /// </summary>
        public static bool DailyRevenueRequest(string json)
        {
            try
            {
                using (WebAPIUtil webapi = new WebAPIUtil())
                {
                    using (Config conf = new Config())
                    {
                        string serviceUrl = conf.getWebAPIAddress() + "/pos/daily_revenue_request";
                        string res = webapi.WebApiHelper(serviceUrl, json, conf.getAppID(), conf.getAppKey());
                        DataSet ds = ParseUtil.JsonToDataset(res);
                        string status_code = "";
                        string status_desc = "";
                        if (ds.Tables.Contains("info"))
                        {
                            if (ds.Tables["info"].Rows.Count > 0)
                            {
                                status_code = ParseUtil.GetDataRow(ds.Tables["info"], 0, "status_code").ToString();
                                status_desc = ParseUtil.GetDataRow(ds.Tables["info"], 0, "status_desc").ToString();
                            }
                        }
                        log.Info("Post End Of Day Status -> status_code : " + status_code + "|status_desc : " + status_desc);
                        if (status_code == "000") return true;
                        else return false;
                    }

                }
            }
            catch (Exception ex)
            {
                log.Info("PostCloseShop(" + json + ") " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same shape as DailyRevenueRequest, but against /pos/CloseshopWithoutDailyRevenue.
        /// DailyRevenueRequestApi sends the same summary JSON here when the daily-revenue path is
        /// not chosen.
        /// </summary>
        public static bool CloseshopWithoutDailyRevenue(string json)
        {
            try
            {
                using (WebAPIUtil webapi = new WebAPIUtil())
                {
                    using (Config conf = new Config())
                    {
                        string serviceUrl = conf.getWebAPIAddress() + "/pos/CloseshopWithoutDailyRevenue";
                        string res = webapi.WebApiHelper(serviceUrl, json, conf.getAppID(), conf.getAppKey());
                        DataSet ds = ParseUtil.JsonToDataset(res);
                        string status_code = "";
                        string status_desc = "";
                        if (ds.Tables.Contains("info"))
                        {
                            if (ds.Tables["info"].Rows.Count > 0)
                            {
                                status_code = ParseUtil.GetDataRow(ds.Tables["info"], 0, "status_code").ToString();
                                status_desc = ParseUtil.GetDataRow(ds.Tables["info"], 0, "status_desc").ToString();
                            }
                        }
                        log.Info("Post End Of Day Status -> status_code : " + status_code + "|status_desc : " + status_desc);
                        if (status_code == "000") return true;
                        else return false;
                    }

                }
            }
            catch (Exception ex)
            {
                log.Info("PostCloseShop(" + json + ") " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Posts one tb_BSD row with the branch, amount and close date to /pos/check_bsd_payment.
        /// Unlike the close-shop calls, success here is status_code "200"; any other code or an
        /// exception gives false.
        /// </summary>
        public static bool CheckBSDAmount(string branchId, double bsdAmount, string closeDate)
        {
            bool isFlag = false;
            try
            {
                using (WebAPIUtil webapi = new WebAPIUtil())
                {
                    using (Config conf = new Config())
                    {
                        string serviceUrl = conf.getWebAPIAddress() + "/pos/check_bsd_payment";
                        // bsd_amount is written unquoted as a JSON number with the default double
                        // formatting, while branch_id and close_date are quoted strings.
                        string json = "{ \"tb_BSD\": [{\"branch_id\": \"" + branchId + "\", \"bsd_amount\": " + bsdAmount + ", \"close_date\": \"" + closeDate + "\" }] }";
                        string res = webapi.WebApiHelper(serviceUrl, json, conf.getAppID(), conf.getAppKey());
                        DataSet ds = ParseUtil.JsonToDataset(res);
                        string status_code = "";
                        string status_desc = "";
                        if (ds.Tables.Contains("info"))
                        {
                            if (ds.Tables["info"].Rows.Count > 0)
                            {
                                status_code = ParseUtil.GetDataRow(ds.Tables["info"], 0, "status_code").ToString();
                                status_desc = ParseUtil.GetDataRow(ds.Tables["info"], 0, "status_desc").ToString();
                            }
                        }
                        log.Info("Post End Of Day Status -> status_code : " + status_code + "|status_desc : " + status_desc);
                        if (status_code == "200") return true;
                        else return false;
                    }

                }
            }
            catch (Exception ex)
            {
                isFlag = false;
                log.Error("Cannot Connect to BSD API " + closeDate + "-> Exception|" + ex.Message);
            }
            // Reached only through the catch block, so this returns false; replies are answered by
            // the returns inside the using blocks.
            return isFlag;
        }

        /// <summary>
        /// Sends the withholding-tax amount for a branch and report date to
        /// /pos/UpdateWithHoldingTax, with the amount quoted as a string in the body. Returns true
        /// only when the first table's first row has status_code "200".
        /// </summary>
        public static bool UpdatewithholdingtaxAmount(string branchId, string reportDate, double withholdingtaxAmount)
        {
            bool isFlag = false;
            try
            {
                using (WebAPIUtil webapi = new WebAPIUtil())
                {
                    using (Config conf = new Config())
                    {
                        string json = @" {""BranchId"": """ + branchId + @""", ""ReportDate"": """ + reportDate + @""", ""WithHoldingTaxAmount"": """ + withholdingtaxAmount.ToString() + @""" }";
                        string serviceUrl = conf.getWebAPIAddress() + "/pos/UpdateWithHoldingTax";
                        string res = webapi.WebApiHelper(serviceUrl, json, conf.getAppID(), conf.getAppKey());
                        DataSet ds = ParseUtil.JsonToDataset(res);
                        // This reads the first table of the reply whatever its name, unlike the
                        // close-shop helpers that look for "info". A row without a status_code
                        // column throws, which is caught as failure.
                        if (ds.Tables.Count > 0)
                        {
                            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["status_code"].ToString() == "200")
                                isFlag = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Cannot update to withholdingtaxAmount API " + reportDate + "-> Exception|" + ex.Message);
                isFlag = false;
            }
            return isFlag;
        }

        /// <summary>
        /// Same request shape and "200" check as UpdatewithholdingtaxAmount, posting a SaleOther
        /// amount to /pos/UpdateSaleOther.
        /// </summary>
        public static bool UpdateSaleOtherAmount(string branchId, string reportDate, double saleOther)
        {
            bool isFlag = false;
            try
            {
                using (WebAPIUtil webapi = new WebAPIUtil())
                {
                    using (Config conf = new Config())
                    {
                        string json = @" {""BranchId"": """ + branchId + @""", ""ReportDate"": """ + reportDate + @""", ""SaleOther"": """ + saleOther.ToString() + @""" }";
                        string serviceUrl = conf.getWebAPIAddress() + "/pos/UpdateSaleOther";
                        string res = webapi.WebApiHelper(serviceUrl, json, conf.getAppID(), conf.getAppKey());
                        DataSet ds = ParseUtil.JsonToDataset(res);
                        if (ds.Tables.Count > 0)
                        {
                            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0]["status_code"].ToString() == "200")
                                isFlag = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Cannot update to withholdingtaxAmount API " + reportDate + "-> Exception|" + ex.Message);
                isFlag = false;
            }
            return isFlag;
        }

        /// <summary>
        /// Returns true when branchType begins with the prefix "KBD" in any letter case. A null
        /// branchType throws, since there is no try block.
        /// </summary>
        public static bool IsJalratroBuddy(string branchType)
        {
            bool isJalratroBuddy = false;
            if (branchType.ToUpper().StartsWith("KBD"))
            {
                isJalratroBuddy = true;
            }
            return isJalratroBuddy;
        }

        /// <summary>
        /// Extension method checking a 13-character ID number by its check digit. Digits 1 to 12
        /// are weighted 13 down to 2, the sum is taken mod 11, and the last digit of 11 minus that
        /// remainder must equal the 13th character. Any other length, or a null string (caught),
        /// gives false.
        /// </summary>
        public static bool ValidIDCard(this string IDCARD)
        {
            try
            {
                //1.นำเลขประจำตัวประชาชน
                //2.นำมาคูณตามตัวเลขเรียงกันไป โดยเรียงให้ถูกต้อง 13 หลัก 
                //(นำตัวท้ายสุด ไปคุณด้วย 2, ตัวที่ 2 จากท้ายสุด นำไปคูณด้วย 3, ตัวที่ 3 จากท้ายสุดไปคูณด้วย 4… ไปเรื่อยๆ จนถึงเลขตัวแรก) 
                if (IDCARD.Length == 13)
                {
                    // Conversion.Val turns a non-digit character into 0 instead of throwing, so
                    // letters in the first twelve positions only change the sum.
                    int check = 0;
                    //Loop for int i = 1 To 12
                    for (int i = 1; i <= 12; i++)
                        check = Convert.ToInt32(check + Conversion.Val(Strings.Mid(IDCARD, i, 1)) * (14 - i));

                    string result = Strings.Right(IDCARD, 1);
                    int a = check % 11;
                    int r = 11 - a;

                    // Taking the last digit folds the two-digit results: remainder 0 gives 11 and
                    // so "1", and remainder 1 gives 10 and so "0". Example: "1234567890121" sums
                    // to 352, 352 mod 11 = 0, 11 - 0 = 11, whose last digit "1" matches, so it is
                    // valid.
                    string RR = Strings.Right(r.ToString(), 1);
                    if (result.Equals(RR))
                        return true;
                    else
                        return false;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes one appSettings value into the executable's config file and saves it. The key
        /// must already exist: the indexer returns null for an unknown key, and the assignment
        /// would then throw.
        /// </summary>
        public static void UpdateSetting(string key, string value)
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            configuration.AppSettings.Settings[key].Value = value;
            configuration.Save(ConfigurationSaveMode.Full, true);
            // RefreshSection makes later ConfigurationManager.AppSettings reads see the new value
            // instead of the cached section.
            ConfigurationManager.RefreshSection("appSettings");
        }


        /// <summary>
        /// Builds a log prefix such as "[Common.UpdateSetting]: " from the method's declaring type
        /// name and method name.
        /// </summary>
        public static string GetCurrentMethod(MethodBase method)
        {
            return "[" + method.DeclaringType.Name + "." + method.Name + "]: ";
        }

        /// <summary>
        /// Joins that prefix with the message, e.g. "[Common.UpdateSetting]: saved".
        /// </summary>
        public static string GetMessageToWriteLog(MethodBase methodBase, String message)
        {
            return GetCurrentMethod(methodBase) + message;
        }

        public static bool ValidateEmailFormat(string email)
        {
            bool isFlag;
            try
            {
                string regularExpressions = @"^[^@\s]+@[^@\s]+\.[^@\s]+$";
                isFlag = Regex.IsMatch(email, regularExpressions);
            }
            catch (Exception ex)
            {
                log.Error("ValidateEmailFormat : " + ex.Message);
                isFlag = false;
            }
            return isFlag;
        }
    }
}
