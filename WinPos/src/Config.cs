/*
 * Reads and writes the program's settings in a config.ini through the Win32 private-profile calls,
 * one section and key per value. Many getters follow one pattern: read the key, and when it comes
 * back empty, write a built-in default into the file and return that, so the first call fixes the
 * value for later runs. Serial-port settings for the payment terminal and the weight scale are
 * parsed from text into Rs232 fields. ImportConfigFromServer copies printer and device keys from a
 * second INI file at a fixed path into the local one. Instances hold no resources, so Dispose only
 * sets a flag.
 */
using log4net;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Log;
using static WinPos.Models.Master;

namespace WinPos
{
    /// <summary>
    /// Each instance fixes path when it is constructed, so an instance made after the working
    /// directory changes reads and writes a different config.ini.
    /// </summary>
    public class Config : IDisposable
    {
        /// <summary>
        /// Used only by ReadEDCRabbitConfig, to log the exception it swallows.
        /// </summary>
        private static readonly ILogService log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        // Uses kernel32.
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Copies at most size minus one characters plus a terminator into retVal, and copies def
        /// when the key or file is missing; the return value is the count copied.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Returns defaultValue when the key is absent; otherwise the stored text is read as an
        /// integer.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileInt(
        string section,
        string key,
        int defaultValue,
        string filePath);

        /// <summary>
        /// Set by the first Dispose call so that later calls do nothing; no other member reads it.
        /// </summary>
        private bool disposedValue = false;
        /// <summary>
        /// Every read and write goes to this file except the ReadBackupPos methods; with a working
        /// directory of C:\POS it is C:\POS\config.ini.
        /// </summary>
        public string path = string.Format("{0}\\config.ini", Directory.GetCurrentDirectory());
        /// <summary>
        /// A fixed absolute path to a second INI file, read only by ReadBackupPosString and
        /// ReadBackupPosInt, which ImportConfigFromServer uses as its source. The format string has
        /// no placeholder, so the working directory does not change it.
        /// </summary>
        public string pathImportServer = string.Format(@"D:\Program Files\MelreVo (Thailand)\POS\Config.ini", Directory.GetCurrentDirectory());
        /// <summary>
        /// There are no fields to release, so both branches only mark the object disposed; this
        /// still lets Config sit in a using block, as WebAPIUtil.WebApiBillingHelper uses it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {

                }

                disposedValue = true;
            }
        }

        #region "Write INI file and Save Util"
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Write INITIALIZER
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // WritePrivateProfileString creates the file, section and key as needed. A null Value
            // deletes the key, while an empty string keeps it with no text. The result is
            // discarded, so a failed write is silent.
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        /// <summary>
        /// A missing file, section or key gives the empty string, never null. The 255-character
        /// buffer cuts longer values to 254 characters.
        /// </summary>
        public string ReadIniString(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, string.Empty, temp, 255, this.path);
            return temp.ToString();

        }
        /// <summary>
        /// Same as ReadIniString, but against pathImportServer instead of path.
        /// </summary>
        public string ReadBackupPosString(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, string.Empty, temp, 255, this.pathImportServer);
            return temp.ToString();

        }
        /// <summary>
        /// A missing key gives 255, the passed default, which cannot be told apart from a stored
        /// 255.
        /// </summary>
        public int ReadBackupPosInt(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileInt(Section, Key, 255, this.pathImportServer);
            return i;
        }

        /// <summary>
        /// Reads the raw values with no defaults, unlike getAppID, getAppKey and getWebAPIAddress,
        /// which read the same three keys but write a default when they are empty.
        /// </summary>
        public App ReadAppConfig()
        {
            var eApp = new App()
            {
                app_id = ReadIniString("API", "AppID"),
                app_key = ReadIniString("API", "AppKey"),
                url = ReadIniString("WebAPI", "Address")
            };

            return eApp;
        }

        /// <summary>
        /// Shares its keys with ReadAppConfig, getAppID, getAppKey and getWebAPIAddress. It returns
        /// true whatever happens, since write results are ignored, and a null field deletes its
        /// key.
        /// </summary>
        public bool WriteAppConfig(App app)
        {
            IniWriteValue("API", "AppID", app.app_id);
            IniWriteValue("API", "AppKey", app.app_key);
            IniWriteValue("WebAPI", "Address", app.url);

            return true;
        }

        /// <summary>
        /// Always returns true; UserID and Token are stored as given, with no encryption.
        /// </summary>
        public bool WriteUserConfig(User user)
        {
            IniWriteValue("USER", "UserId", user.UserID);
            IniWriteValue("USER", "Token", user.Token);

            return true;
        }

        public string ReadBranch()
        {
            return this.ReadIniString("BRANCH", "BranchId");
        }

        public bool WriteBranch(string branchId)
        {
            this.IniWriteValue("BRANCH", "BranchId", branchId);
            return true;
        }

        /// <summary>
        /// Returns the raw text, so callers compare it against the 1 or 0 that
        /// WriteConfigAutoUpdate stores; a missing key gives the empty string.
        /// </summary>
        public string ReadConfigAutoUpdate()
        {
            return this.ReadIniString("AutoUpdate", "AutoUpdate");
        }

        public bool WriteConfigAutoUpdate(bool flagAutoUpdate)
        {
            this.IniWriteValue("AutoUpdate", "AutoUpdate", flagAutoUpdate ? "1" : "0");
            return true;
        }

        public string ReadCounterNo()
        {
            return this.ReadIniString("COMPUTER", "CounterNo");
        }

        public bool WriteCounterNo(string counterNo)
        {
            this.IniWriteValue("COMPUTER", "CounterNo", counterNo);
            return true;
        }

        /// <summary>
        /// Reads only Receipt and Barcode; the Receipt_epson, Receipt_epson_enable and PDF keys
        /// that ImportConfigFromServer copies are not read here.
        /// </summary>
        public Printer ReadPrinterConfig()
        {
            var eConfig = new Printer()
            {
                Receipt = ReadIniString("PRINTER", "Receipt"),
                Barcode = ReadIniString("PRINTER", "Barcode")
            };

            return eConfig;
        }

        /// <summary>
        /// Writes the keys ReadEDCRabbit reads, with the model under oRS232.EDCModel. ReadEDCRabbit
        /// matches Parity, StopBits and Handshake by enum name, such as Odd or XOnXOff, so they
        /// round-trip only if ParseObjectToString writes that name.
        /// </summary>
        public void WriteEDCRabbitConfig(Rs232 vRS232)
        {
            Rs232 eRS232 = vRS232;

            IniWriteValue("EDCRabbit", "oRS232.Port", eRS232.Port);
            IniWriteValue("EDCRabbit", "oRS232.Baudrate", ParseUtil.ParseObjectToString(eRS232.BaudRate));
            IniWriteValue("EDCRabbit", "oRS232.DataBits", ParseUtil.ParseObjectToString(eRS232.DataBits));
            IniWriteValue("EDCRabbit", "oRS232.Parity", ParseUtil.ParseObjectToString(eRS232.Parity));
            IniWriteValue("EDCRabbit", "oRS232.StopBits", ParseUtil.ParseObjectToString(eRS232.StopBits));
            IniWriteValue("EDCRabbit", "oRS232.Handshake", ParseUtil.ParseObjectToString(eRS232.Handshake));
            IniWriteValue("EDCRabbit", "oRS232.RtsEnable", ParseUtil.ParseObjectToString(eRS232.RtsEnable));
            IniWriteValue("EDCRabbit", "oRS232.EDCModel", ParseUtil.ParseObjectToString(eRS232.Model));
        }

        /// <summary>
        /// Any exception from ReadEDCRabbit is logged and replaced by a freshly constructed
        /// EDCRabbit, so callers get an object rather than an exception.
        /// </summary>
        public EDCRabbit ReadEDCRabbitConfig()
        {
            try
            {
                EDCRabbit eEDCWant = new EDCRabbit();
                eEDCWant.RS232 = ReadEDCRabbit();
                return eEDCWant;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new EDCRabbit();
            }

        }
        /// <summary>
        /// Only TerminalID is read back; the Interval and Timeout that WriteComputerName stores are
        /// not.
        /// </summary>
        public Computer ReadComputerName()
        {
            var eEDC = new Computer()
            {
                TerminalID = ReadIniString("EDC", "TerminalID"),
            };

            return eEDC;
        }

        /// <summary>
        /// TerminalID goes under the EDC section, but Interval and Timeout go under EDCRabbit, the
        /// section that holds the serial settings.
        /// </summary>
        public void WriteComputerName(Computer eEDCComputerName)
        {
            Computer eEDC = eEDCComputerName;
            IniWriteValue("EDC", "TerminalID", eEDC.TerminalID);
            IniWriteValue("EDCRabbit", "Interval", eEDC.Interval.ToString());
            IniWriteValue("EDCRabbit", "Timeout", eEDC.Timeout.ToString());

        }

        public bool WritePrinterConfig(Printer printer)
        {
            IniWriteValue("PRINTER", "Receipt", printer.Receipt);
            IniWriteValue("PRINTER", "Barcode", printer.Barcode);
            return true;
        }

        /// <summary>
        /// GetRememberUser and GetReadIniPos return the raw APP values, and a missing key gives the
        /// empty string.
        /// </summary>
        public string GetRememberUser()
        {
            return ReadIniString("APP", "RememberUser");
        }

        public string GetReadIniPos()
        {
            return ReadIniString("APP", "ReadIniPos");
        }

        /// <summary>
        /// Always returns true; an empty user_id leaves the key present but blank.
        /// </summary>
        public bool SaveRememberUser(string user_id)
        {
            IniWriteValue("APP", "RememberUser", user_id);

            return true;
        }

        public bool SaveReadIniPos(string status)
        {
            IniWriteValue("APP", "ReadIniPos", status);

            return true;
        }

        /// <summary>
        /// Lazy default: when the key reads back as the empty string, a fixed value (here the key's
        /// own name) is written back and returned, so the file holds it from the first call on.
        /// </summary>
        public string getMachineID()
        {
            string result = ReadIniString("TaxDevice", "machine_id");

            if (result == "")
            {
                result = "machine_id";
                IniWriteValue("TaxDevice", "machine_id", result);
            }

            return result;
        }
        /// <summary>
        /// Returns the stored isFirst text unchanged; WriteFirstStock stores whatever string it is
        /// given, so callers must agree on its form.
        /// </summary>
        public string ReadFirstStock()
        {
            return this.ReadIniString("ReadFirstStock", "isFirst");
        }

        public bool WriteFirstStock(string status)
        {
            this.IniWriteValue("ReadFirstStock", "isFirst", status);

            return true;
        }


        /// <summary>
        /// Raw version text, empty when it has never been written.
        /// </summary>
        public string ReadSaveReceiptVersion()
        {
            return this.ReadIniString("SaveReceipt", "version");
        }

        public bool WriteSaveReceiptVersion(string status)
        {
            this.IniWriteValue("SaveReceipt", "version", status);

            return true;
        }

        /// <summary>
        /// Same lazy default as getMachineID. Once the built-in address is written it stays in
        /// config.ini, so a changed built-in default only reaches machines whose key is still
        /// empty.
        /// </summary>
        public string getCMSWebAPIAddress()
        {
            string result = ReadIniString("WebCMSAPI", "Address");

            if (result == "")
            {
                result = "https://cms.th.parcel-pos.example/cmskeappapi";
                IniWriteValue("WebCMSAPI", "Address", result);
            }

            return result;
        }

        /// <summary>
        /// Shares WebAPI/Address with ReadAppConfig and WriteAppConfig; calling this first means
        /// ReadAppConfig never sees an empty url.
        /// </summary>
        public string getWebAPIAddress()
        {
            string result = ReadIniString("WebAPI", "Address");

            if (result == "")
            {
                result = "https://pos.th.parcel-pos.example/poswebapi";
                IniWriteValue("WebAPI", "Address", result);
            }

            return result;
        }


        /// <summary>
        /// The base address is kept apart from CheckPaymentURI below, whose default is a path
        /// beginning with a slash.
        /// </summary>
        public string getWebAPIPaymentGatewayAddress()
        {
            string result = ReadIniString("WebAPIPaymentGateway", "Address");

            if (result == "")
            {
                result = "https://pmgw.th.parcel-pos.example";
                IniWriteValue("WebAPIPaymentGateway", "Address", result);
            }

            return result;
        }
        /// <summary>
        /// Stores only the path part, so it must be joined to the gateway address to form a full
        /// request URL.
        /// </summary>
        public string CheckPaymentURI()
        {
            string result = ReadIniString("WebAPIPaymentGateway", "CheckPaymentURI");

            if (result == "")
            {
                result = "/qrpay/qr_payment/check_payment";
                IniWriteValue("WebAPIPaymentGateway", "CheckPaymentURI", result);
            }

            return result;
        }

        /// <summary>
        /// The default is a full endpoint that includes its search path, not a base address.
        /// </summary>
        public string getWebAPICodAccountAddress()
        {
            string result = ReadIniString("WebAPICodAccount", "Address");

            if (result == "")
            {
                result = "https://cms.th.parcel-pos.example/CentralizeApi/api/CODAccount/v2/Search";
                IniWriteValue("WebAPICodAccount", "Address", result);
            }

            return result;
        }

        /// <summary>
        /// The INI section is named getWebAPIConsent, the same as the method.
        /// </summary>
        public string getWebAPIConsent()
        {
            string result = ReadIniString("getWebAPIConsent", "Address");

            if (result == "")
            {
                result = "https://poc-c2c.th.parcel-pos.example/privacynotice/api/consent/sms";
                IniWriteValue("getWebAPIConsent", "Address", result);
            }

            return result;
        }

        /// <summary>
        /// Reads the WebAPICustomerIO section; the Auth value for these calls lives under
        /// APIBillingAddress and is read by getAuthBillingAddress.
        /// </summary>
        public string getWebAPIBillingAddress()
        {
            string result = ReadIniString("WebAPICustomerIO", "Address");

            if (result == "")
            {
                result = "https://io.th.parcel-pos.example/cps/profile/retrieve/address";
                IniWriteValue("WebAPICustomerIO", "Address", result);
            }

            return result;
        }

        /// <summary>
        /// A separate AddressIO section whose default is another path on the same host as
        /// getWebAPIBillingAddress.
        /// </summary>
        public string getWebAPIAddressIO()
        {
            string result = ReadIniString("AddressIO", "Address");

            if (result == "")
            {
                result = "https://io.th.parcel-pos.example/cps/address/retrieve/subdistrict";
                IniWriteValue("AddressIO", "Address", result);
            }

            return result;
        }
        public string getWebAPIGetTokenSCL()
        {
            string result = ReadIniString("WebAPIGetTokenSCL", "Address");

            if (result == "")
            {
                result = "https://cms.th.parcel-pos.example/centralizeapi/api/Location";
                IniWriteValue("WebAPIGetTokenSCL", "Address", result);
            }

            return result;
        }

        /// <summary>
        /// Each app id and key getter has its own section and writes a placeholder when the key is
        /// empty. The placeholder is returned like a real value, so the caller cannot tell that the
        /// key was unset.
        /// </summary>
        public string getAppIDPaymentGateway()
        {
            string result = ReadIniString("APIPAYMENTGATEWAY", "AppID");

            if (result == "")
            {
                result = "YOUR_PAYMENT_GATEWAY_APP_ID";
                IniWriteValue("APIPAYMENTGATEWAY", "AppID", result);
            }

            return result;
        }
        public string getAppKeyPaymentGateway()
        {
            string result = ReadIniString("APIPAYMENTGATEWAY", "AppKey");

            if (result == "")
            {
                result = "YOUR_PAYMENT_GATEWAY_APP_KEY";
                IniWriteValue("APIPAYMENTGATEWAY", "AppKey", result);
            }

            return result;
        }
        public string getAppIDCMS()
        {
            string result = ReadIniString("CMSAPI", "AppID");

            if (result == "")
            {
                result = "YOUR_CMS_APP_ID";
                IniWriteValue("CMSAPI", "AppID", result);
            }

            return result;
        }
        public string getAppKeyCMS()
        {
            string result = ReadIniString("CMSAPI", "AppKey");

            if (result == "")
            {
                result = "YOUR_CMS_APP_KEY";
                IniWriteValue("CMSAPI", "AppKey", result);
            }

            return result;
        }
        public string getAppIDServerless()
        {
            string result = ReadIniString("APISERVERLESS", "AppID");

            if (result == "")
            {
                result = "YOUR_SERVERLESS_APP_ID";
                IniWriteValue("APISERVERLESS", "AppID", result);
            }

            return result;
        }
        public string getAppKeyServerless()
        {
            string result = ReadIniString("APISERVERLESS", "AppKey");

            if (result == "")
            {
                result = "YOUR_SERVERLESS_APP_KEY";
                IniWriteValue("APISERVERLESS", "AppKey", result);
            }

            return result;
        }
        /// <summary>
        /// Tested with IsNullOrWhiteSpace, so a whitespace-only value is replaced too. The POSWeb
        /// section is separate from the WebAPI/AppID key that GetPosWebAPIAppId reads, though both
        /// fall back to the same placeholder.
        /// </summary>
        public string getAppIDPosWeb()
        {
            string result = ReadIniString("POSWeb", "AppID");

            if (string.IsNullOrWhiteSpace(result))
            {
                result = "YOUR_POSWEB_APP_ID";
                IniWriteValue("POSWeb", "AppID", result);
            }

            return result;
        }
        /// <summary>
        /// Pairs with getAppIDPosWeb in the POSWeb section and uses the same whitespace test.
        /// </summary>
        public string getAppKeyPosWeb()
        {
            string result = ReadIniString("POSWeb", "AppKey");

            if (string.IsNullOrWhiteSpace(result))
            {
                result = "YOUR_POSWEB_APP_KEY";
                IniWriteValue("POSWeb", "AppKey", result);
            }

            return result;
        }

        /// <summary>
        /// The stock-order pair uses the plain empty-string test, unlike the POSWeb pair.
        /// </summary>
        public string getAppIdStockOrder()
        {
            string result = ReadIniString("APISTOCKORDER", "AppID");

            if (result == "")
            {
                result = "YOUR_STOCK_ORDER_APP_ID";
                IniWriteValue("APISTOCKORDER", "AppID", result);
            }

            return result;
        }
        public string getAppKeyStockOrder()
        {
            string result = ReadIniString("APISTOCKORDER", "AppKey");

            if (result == "")
            {
                result = "YOUR_STOCK_ORDER_APP_KEY";
                IniWriteValue("APISTOCKORDER", "AppKey", result);
            }

            return result;
        }

        /// <summary>
        /// Reads the WebAPI section, the same section as the web API address, not POSWeb.
        /// </summary>
        public string GetPosWebAPIAppId()
        {
            var result = ReadIniString("WebAPI", "AppID");
            if (string.IsNullOrWhiteSpace(result))
            {
                result = "YOUR_POSWEB_APP_ID";
                this.IniWriteValue("WebAPI", "AppID", result);
            }

            return result;
        }

        public string GetPosWebAPIAppKey()
        {
            var result = ReadIniString("WebAPI", "AppKey");
            if (string.IsNullOrWhiteSpace(result))
            {
                result = "YOUR_POSWEB_APP_KEY";
                this.IniWriteValue("WebAPI", "AppKey", result);
            }

            return result;
        }

        /// <summary>
        /// Same API/AppID key that ReadAppConfig reads without a default; calling this first fills
        /// it.
        /// </summary>
        public string getAppID()
        {
            string result = ReadIniString("API", "AppID");

            if (result == "")
            {
                result = "YOUR_API_APP_ID";
                IniWriteValue("API", "AppID", result);
            }

            return result;
        }
        /// <summary>
        /// The default has no trailing slash while getAddressPosPrice's does, so callers that join
        /// paths must handle each form.
        /// </summary>
        public string getAddressPricePortal()
        {
            string result = ReadIniString("PricePortal", "Address");

            if (result == "")
            {
                result = "https://pos.th.parcel-pos.example/priceportal-api/api";
                IniWriteValue("PricePortal", "Address", result);
            }

            return result;
        }

        public string getAddressPosPrice()
        {
            string result = ReadIniString("POSPrice", "Address");

            if (result == "")
            {
                result = "https://pos.th.parcel-pos.example/pospriceapi/api/";
                IniWriteValue("POSPrice", "Address", result);
            }

            return result;
        }
        /// <summary>
        /// Pairs with getAppID on API/AppKey, with the same empty-string test.
        /// </summary>
        public string getAppKey()
        {
            string result = ReadIniString("API", "AppKey");

            if (result == "")
            {
                result = "YOUR_API_APP_KEY";
                IniWriteValue("API", "AppKey", result);
            }

            return result;
        }

        /// <summary>
        /// QRPayServiceHealthCheck has its own id and key, separate from the payment-gateway pair.
        /// </summary>
        public string getAppIDQRPayServiceHealthCheck()
        {
            string result = ReadIniString("QRPayServiceHealthCheck", "AppID");

            if (result == "")
            {
                result = "YOUR_QRPAY_APP_ID";
                IniWriteValue("QRPayServiceHealthCheck", "AppID", result);
            }

            return result;
        }

        public string getAppKeyQRPayServiceHealthCheck()
        {
            string result = ReadIniString("QRPayServiceHealthCheck", "AppKey");

            if (result == "")
            {
                result = "YOUR_QRPAY_APP_KEY";
                IniWriteValue("QRPayServiceHealthCheck", "AppKey", result);
            }

            return result;
        }

        /// <summary>
        /// Holds a single Auth value rather than an app id and key; a whitespace-only value also
        /// counts as unset.
        /// </summary>
        public string getAuthLoyalty()
        {
            string result = ReadIniString("APILOYALTY", "Auth");

            if (string.IsNullOrWhiteSpace(result))
            {
                result = "YOUR_LOYALTY_AUTH_TOKEN";
                IniWriteValue("APILOYALTY", "Auth", result);
            }

            return result;
        }

        /// <summary>
        /// WebAPIUtil.WebApiBillingHelper sends this value as the Authorization header.
        /// </summary>
        public string getAuthBillingAddress()
        {
            string result = ReadIniString("APIBillingAddress", "Auth");

            if (string.IsNullOrWhiteSpace(result))
            {
                result = "YOUR_BILLING_ADDRESS_AUTH_TOKEN";
                IniWriteValue("APIBillingAddress", "Auth", result);
            }

            return result;
        }

        /// <summary>
        /// The SFGateway pair uses the plain empty-string test, like most getters here.
        /// </summary>
        public string getAppIDSfGateway()
        {
            string result = ReadIniString("SFGateway", "AppID");

            if (result == "")
            {
                result = "YOUR_SF_GATEWAY_APP_ID";
                IniWriteValue("SFGateway", "AppID", result);
            }

            return result;
        }

        public string getAppKeySfGateway()
        {
            string result = ReadIniString("SFGateway", "AppKey");

            if (result == "")
            {
                result = "YOUR_SF_GATEWAY_APP_KEY";
                IniWriteValue("SFGateway", "AppKey", result);
            }

            return result;
        }

        #endregion "Write INI file"

        #region "Read INI file"

        /// <summary>
        /// Boolean.Parse throws on a missing or empty Online value, and ReadWeightScaleConfig
        /// catches it. Parity and StopBits are matched by exact, case-sensitive name; any other
        /// text leaves the value the Rs232 constructor set. Each comparison reads the file again.
        /// </summary>
        public Rs232 ReadWeightScale()
        {
            Rs232 eRS232 = new Rs232();
            Rs232 oRS232 = eRS232;
            oRS232.Online = Boolean.Parse(ReadIniString("WeightScale", "oRS232.Online"));
            oRS232.Port = ReadIniString("WeightScale", "oRS232.Port");
            oRS232.BaudRate = ParseUtil.ParseStringToFormatNumberInterger(ReadIniString("WeightScale", "oRS232.Baudrate"));
            oRS232.DataBits = ParseUtil.ParseStringToFormatNumberInterger(ReadIniString("WeightScale", "oRS232.DataBits"));
            if (ReadIniString("WeightScale", "oRS232.Parity") == "None") { oRS232.Parity = Parity.None; }
            else if (ReadIniString("WeightScale", "oRS232.Parity") == "Odd") { oRS232.Parity = Parity.Odd; }
            else if (ReadIniString("WeightScale", "oRS232.Parity") == "Even") { oRS232.Parity = Parity.Even; }
            if (ReadIniString("WeightScale", "oRS232.StopBits") == "None") { oRS232.StopBits = StopBits.None; }
            else if (ReadIniString("WeightScale", "oRS232.StopBits") == "One") { oRS232.StopBits = StopBits.One; }
            else if (ReadIniString("WeightScale", "oRS232.StopBits") == "Two") { oRS232.StopBits = StopBits.Two; }
            // Model comes from the plain Model key, not an oRS232-prefixed one, which matches what
            // WriteWeightScaleConfig writes.
            oRS232.Model = ReadIniString("WeightScale", "Model");
            return eRS232;
        }
        /// <summary>
        /// Reads no Online value. Parity and StopBits work as in ReadWeightScale, but Handshake
        /// always gets a value: any text other than None, XOnXOff or RequestToSend, including an
        /// empty key, gives RequestToSendXOnXOff.
        /// </summary>
        public Rs232 ReadEDCRabbit()
        {
            Rs232 eRS232 = new Rs232();Rs232 oRS232 = eRS232;
            oRS232.Port = ReadIniString("EDCRabbit", "oRS232.Port");
            oRS232.BaudRate = ParseUtil.ParseStringToFormatNumberInterger(ReadIniString("EDCRabbit", "oRS232.Baudrate"));
            oRS232.DataBits = ParseUtil.ParseStringToFormatNumberInterger(ReadIniString("EDCRabbit", "oRS232.DataBits"));
            // True only for the text true in any case: True is lowered to true and yields true,
            // while 1 or an empty value yields false.
            oRS232.RtsEnable = (ReadIniString("EDCRabbit", "oRS232.RtsEnable").ToLower().Equals("true") ? 1 : 0) == 1 ? true : false;
            if (ReadIniString("EDCRabbit", "oRS232.Parity").Equals("None")) { oRS232.Parity = Parity.None; }
            else if (ReadIniString("EDCRabbit", "oRS232.Parity").Equals("Odd")) { oRS232.Parity = Parity.Odd; }
            else if (ReadIniString("EDCRabbit", "oRS232.Parity").Equals("Even")) { oRS232.Parity = Parity.Even; }
            if (ReadIniString("EDCRabbit", "oRS232.StopBits").Equals("None")) { oRS232.StopBits = StopBits.None; }
            else if (ReadIniString("EDCRabbit", "oRS232.StopBits").Equals("One")) { oRS232.StopBits = StopBits.One; }
            else if (ReadIniString("EDCRabbit", "oRS232.StopBits").Equals("Two")) { oRS232.StopBits = StopBits.Two; }
            if (ReadIniString("EDCRabbit", "oRS232.Handshake").Equals("None")) { oRS232.Handshake = Handshake.None; }
            else if (ReadIniString("EDCRabbit", "oRS232.Handshake").Equals("XOnXOff")) { oRS232.Handshake = Handshake.XOnXOff; }
            else if (ReadIniString("EDCRabbit", "oRS232.Handshake").Equals("RequestToSend")) { oRS232.Handshake = Handshake.RequestToSend; }
            else { oRS232.Handshake = Handshake.RequestToSendXOnXOff; }
            oRS232.Model = ReadIniString("EDCRabbit", "oRS232.EDCModel");
            return eRS232;
        }
        /// <summary>
        /// Writes no Handshake or RtsEnable, and ReadWeightScale reads neither;
        /// ImportConfigFromServer still copies both keys.
        /// </summary>
        public void WriteWeightScaleConfig(Rs232 vRS232)
        {
            Rs232 eRS232 = vRS232;
            IniWriteValue("WeightScale", "oRS232.Online", ParseUtil.ParseObjectToString(eRS232.Online));
            IniWriteValue("WeightScale", "oRS232.Port", eRS232.Port);
            IniWriteValue("WeightScale", "oRS232.Baudrate", ParseUtil.ParseObjectToString(eRS232.BaudRate));
            IniWriteValue("WeightScale", "oRS232.DataBits", ParseUtil.ParseObjectToString(eRS232.DataBits));
            IniWriteValue("WeightScale", "oRS232.Parity", ParseUtil.ParseObjectToString(eRS232.Parity));
            IniWriteValue("WeightScale", "oRS232.StopBits", ParseUtil.ParseObjectToString(eRS232.StopBits));
            IniWriteValue("WeightScale", "Model", ParseUtil.ParseObjectToString(eRS232.Model));
        }

        /// <summary>
        /// The top-level Model and RS232.Model come from the same key. Any exception, such as
        /// Boolean.Parse on an empty Online value, returns a default WeightScale and is not logged.
        /// </summary>
        public WeightScale ReadWeightScaleConfig()
        {
            try
            {
                var eWeightScaleModel = new WeightScale();
                eWeightScaleModel.Model = ReadIniString("WeightScale", "Model");
                eWeightScaleModel.RS232 = ReadWeightScale();
                eWeightScaleModel.Weigh = 0.0;

                return eWeightScaleModel;
            }
            catch (Exception ex)
            {
                return new WeightScale();
            }
        }

        /// <summary>
        /// getMachineID runs first and writes its default machine_id if that key is empty. The
        /// stored CODE is then passed through EncryptUtil.Decrypt, pairing with WriteRegister.
        /// </summary>
        public string ReadRegister()
        {
            var dEncrypt = new EncryptUtil();
            var CpuID = getMachineID();

            var CODE = dEncrypt.Decrypt(ReadIniString("REGISTER", "CODE"));
            return CODE;
        }

        /// <summary>
        /// Stores CODE only in encrypted form; ReadRegister reverses it.
        /// </summary>
        public void WriteRegister(string CODE)
        {
            var dEncrypt = new EncryptUtil();
            IniWriteValue("REGISTER", "CODE", dEncrypt.Encrypt(CODE));
        }

        /// <summary>
        /// The default is the working directory at the time of this first call, and it is then
        /// pinned in the file even if the program later starts from elsewhere.
        /// </summary>
        public string ReadPathPOS()
        {
            string result = ReadIniString("PATH", "PathPOS");

            if (string.IsNullOrWhiteSpace(result))
            {
                result = System.IO.Directory.GetCurrentDirectory();
                IniWriteValue("PATH", "PathPOS", result);
            }

            return result;
        }

        public void WritePathPOS(string path)
        {
            IniWriteValue("PATH", "PathPOS", path);
        }

        public void WriteAllow100Cons(string isAllow100Cons)
        {
            IniWriteValue("Allow100Cons", "IsAllow100Cons", isAllow100Cons);
        }

        /// <summary>
        /// A missing or empty key becomes the text 0 and is written back; the value stays a string,
        /// so callers compare strings.
        /// </summary>
        public string ReadAllow100Cons()
        {
            string result = ReadIniString("Allow100Cons", "IsAllow100Cons");

            if (result == string.Empty)
            {
                result = "0";
                IniWriteValue("Allow100Cons", "IsAllow100Cons", result);
            }

            return result;
        }

        /// <summary>
        /// The default comes from a substring test on the ApiUrl app setting: any ApiUrl containing
        /// pos.th picks ke-pos-prod, and any other picks ke-pos-uat. If ApiUrl is absent,
        /// AppSettings returns null and ToString throws; this can only happen while the INI value
        /// is blank.
        /// </summary>
        public string S3BucketName()
        {
            var result = ReadIniString("S3", "BucketName");

            if (string.IsNullOrWhiteSpace(result))
            {
                result = System.Configuration.ConfigurationManager.AppSettings["ApiUrl"].ToString().IndexOf("pos.th") > -1 ? "ke-pos-prod" : "ke-pos-uat";
                IniWriteValue("S3", "BucketName", result);
            }

            return result;
        }
        /// <summary>
        /// Copies each listed key from the fixed-path file into config.ini, overwriting local
        /// values. A key missing there reads as an empty string and is written as such, leaving the
        /// local key present but blank. Nothing is checked first, so a missing backup file blanks
        /// every listed key.
        /// </summary>
        public void ImportConfigFromServer()
        {
            var CounterNo = ReadBackupPosString("COMPUTER", "CounterNo");
            WriteCounterNo(CounterNo);

            var Receipt = ReadBackupPosString("PRINTER", "Receipt");
            IniWriteValue("PRINTER", "Receipt", Receipt);

            var Barcode = ReadBackupPosString("PRINTER", "Barcode");
            IniWriteValue("PRINTER", "Barcode", Barcode);

            var Receipt_epson = ReadBackupPosString("PRINTER", "Receipt_epson");
            IniWriteValue("PRINTER", "Receipt_epson", Receipt_epson);

            var Receipt_epson_enable = ReadBackupPosString("PRINTER", "Receipt_epson_enable");
            IniWriteValue("PRINTER", "Receipt_epson_enable", Receipt_epson_enable);

            var PDF = ReadBackupPosString("PRINTER", "PDF");
            IniWriteValue("PRINTER", "PDF", PDF);

            var edcRabbitPort = ReadBackupPosString("EDCRabbit", "oRS232.Port");
            IniWriteValue("EDCRabbit", "oRS232.Port", edcRabbitPort);

            var edcRabbitBaudrate = ReadBackupPosString("EDCRabbit", "oRS232.Baudrate");
            IniWriteValue("EDCRabbit", "oRS232.Baudrate", edcRabbitBaudrate);

            var edcRabbitDataBits = ReadBackupPosString("EDCRabbit", "oRS232.DataBits");
            IniWriteValue("EDCRabbit", "oRS232.DataBits", edcRabbitDataBits);

            var edcRabbitParity = ReadBackupPosString("EDCRabbit", "oRS232.Parity");
            IniWriteValue("EDCRabbit", "oRS232.Parity", edcRabbitParity);

            var edcRabbitStopBits = ReadBackupPosString("EDCRabbit", "oRS232.StopBits");
            IniWriteValue("EDCRabbit", "oRS232.StopBits", edcRabbitStopBits);

            var edcRabbitHandshake = ReadBackupPosString("EDCRabbit", "oRS232.Handshake");
            IniWriteValue("EDCRabbit", "oRS232.Handshake", edcRabbitHandshake);

            var edcRabbitRtsEnable = ReadBackupPosString("EDCRabbit", "oRS232.RtsEnable");
            IniWriteValue("EDCRabbit", "oRS232.RtsEnable", edcRabbitRtsEnable);

            // The backup's EDCModel key is written under both EDCModel and oRS232.EDCModel;
            // ReadEDCRabbit and WriteEDCRabbitConfig use only the latter.
            var edcRabbitEdcModel = ReadBackupPosString("EDCRabbit", "EDCModel");
            IniWriteValue("EDCRabbit", "EDCModel", edcRabbitEdcModel);
            IniWriteValue("EDCRabbit", "oRS232.EDCModel", edcRabbitEdcModel);

            // Values are copied as text, so an empty Online value here makes the next
            // ReadWeightScaleConfig fall back to a default WeightScale.
            var weightScaleOnline = ReadBackupPosString("WeightScale", "oRS232.Online");
            IniWriteValue("WeightScale", "oRS232.Online", weightScaleOnline);

            var weightScalePort = ReadBackupPosString("WeightScale", "oRS232.Port");
            IniWriteValue("WeightScale", "oRS232.Port", weightScalePort);

            var weightScaleBaudrate = ReadBackupPosString("WeightScale", "oRS232.Baudrate");
            IniWriteValue("WeightScale", "oRS232.Baudrate", weightScaleBaudrate);

            var weightScaleDataBits = ReadBackupPosString("WeightScale", "oRS232.DataBits");
            IniWriteValue("WeightScale", "oRS232.DataBits", weightScaleDataBits);

            var weightScaleParity = ReadBackupPosString("WeightScale", "oRS232.Parity");
            IniWriteValue("WeightScale", "oRS232.Parity", weightScaleParity);

            var weightScaleStopBits = ReadBackupPosString("WeightScale", "oRS232.StopBits");
            IniWriteValue("WeightScale", "oRS232.StopBits", weightScaleStopBits);

            var weightScaleModel = ReadBackupPosString("WeightScale", "Model");
            IniWriteValue("WeightScale", "Model", weightScaleModel);

            var weightScaleHandshake = ReadBackupPosString("WeightScale", "oRS232.Handshake");
            IniWriteValue("WeightScale", "oRS232.Handshake", weightScaleHandshake);

            var weightScaleRtsEnable = ReadBackupPosString("WeightScale", "oRS232.RtsEnable");
            IniWriteValue("WeightScale", "oRS232.RtsEnable", weightScaleRtsEnable);

        }

        /// <summary>
        /// A missing or empty key is written as False. Only the exact text True returns true, which
        /// matches what bool.ToString writes in UpdateFirstRun.
        /// </summary>
        public bool GetIsFirstRun()
        {
            var result = this.ReadIniString("REGISTER", "IsFirstRun");
            if (result == "")
            {
                result = "False";
                this.IniWriteValue("REGISTER", "IsFirstRun", result);
            }
            return result == "True";
        }

        public void UpdateFirstRun(bool isFirstRun)
        {
            this.IniWriteValue("REGISTER", "IsFirstRun", isFirstRun.ToString());
        }
        /// <summary>
        /// Generates a GUID once and keeps it in the default lowercase, hyphenated form. Removing
        /// the key or the file gives a new ID on the next call.
        /// </summary>
        public string GetAndGeneratePosId()
        {
            var result = this.ReadIniString("REGISTER", "PosID");
            if (result == "")
            {
                result = Guid.NewGuid().ToString();
                this.IniWriteValue("REGISTER", "PosID", result);
            }
            return result;
        }
        #endregion "Read INI file"
    }
}
