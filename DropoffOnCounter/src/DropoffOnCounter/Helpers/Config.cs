/*
 * Reads and writes settings in an INI file through the Win32 private-profile functions, and builds
 * app, printer and weight-scale settings objects from them. Every read goes through one of two
 * helpers that fetch a value into a 255-character buffer and log it. ReadWeightScaleConfig calls
 * ReadWeightScale, which parses the serial-port entries and maps parity and stop-bit names to enum
 * values.
 */
using System;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using DropoffOnCounter.Log;

namespace DropoffOnCounter.Helpers
{
    public class Config : IDisposable
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        private bool disposedValue = false;
        /// <summary>
        /// Resolved once per instance from the current working directory, not the executable's
        /// folder: with C:\app\bin as the working directory this gives C:\app\config.ini.
        /// </summary>
        string path = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), @"..\\config.ini"));

        /// <summary>
        /// Shared by all instances and tagged with the Config type.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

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

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            // Writes to the same file the read helpers use, so a later read returns this value.
            WritePrivateProfileString(Section, Key, Value, path);
        }
        public string ReadIniString(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            // A missing key yields the empty default, and values longer than 254 characters are
            // cut short because the buffer size includes the terminating null.
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            // Only the log line is masked; the caller still receives the real AppKey.
            string logged = Key == "AppKey" ? "***" : temp.ToString();
            _logger.Info(string.Format("{0} {1}", MethodBase.GetCurrentMethod().Name, logged));
            return temp.ToString();
        }
        public string ReadIniPosString(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            // Unlike ReadIniString, this logs every value as read, with no masking.
            _logger.Info(string.Format("{0} {1}", MethodBase.GetCurrentMethod().Name, temp));
            return temp.ToString();
        }

        public Master.App ReadAppConfig()
        {
            // The app ID and key come from the API section, while the address comes from the
            // WebAPI section.
            return new Master.App
            {
                app_id = ReadIniString("API", "AppID"),
                app_key = ReadIniString("API", "AppKey"),
                url = ReadIniString("WebAPI", "Address")
            };
        }
        public Master.Printer ReadPrinterConfig()
        {
            return new Master.Printer
            {
                Receipt = ReadIniString("PRINTER", "Receipt"),
                Barcode = ReadIniString("PRINTER", "Barcode")
            };
        }
        public bool WritePrinterConfig(Master.Printer printer)
        {
            IniWriteValue("PRINTER", "Receipt", printer.Receipt);
            IniWriteValue("PRINTER", "Barcode", printer.Barcode);

            return true;
        }
        public Master.Rs232 ReadWeightScale()
        {
            Master.Rs232 rs232 = new Master.Rs232();
            // bool.Parse throws if the key is missing (empty string) or holds anything other than
            // True or False, compared case-insensitively; int.Parse below throws the same way.
            rs232.Online = bool.Parse(ReadIniPosString("WeightScale", "oRS232.Online"));
            rs232.Port = ReadIniPosString("WeightScale", "oRS232.Port");
            rs232.BaudRate = ReadIniPosString("WeightScale", "oRS232.Baudrate");
            rs232.DataBits = int.Parse(ReadIniPosString("WeightScale", "oRS232.DataBits"));

            // Each branch reads the file again. The match is case-sensitive, and any other text
            // leaves Parity unassigned here.
            if (ReadIniPosString("WeightScale", "oRS232.Parity") == "None")
            {
                rs232.Parity = Parity.None;
            }
            else if (ReadIniPosString("WeightScale", "oRS232.Parity") == "Odd")
            {
                rs232.Parity = Parity.Odd;
            }
            else if (ReadIniPosString("WeightScale", "oRS232.Parity") == "Even")
            {
                rs232.Parity = Parity.Even;
            }

            // Same mapping as parity: text other than exactly None, One or Two leaves StopBits
            // unassigned here.
            if (ReadIniPosString("WeightScale", "oRS232.StopBits") == "None")
            {
                rs232.StopBits = StopBits.None;
            }
            else if (ReadIniPosString("WeightScale", "oRS232.StopBits") == "One")
            {
                rs232.StopBits = StopBits.One;
            }
            else if (ReadIniPosString("WeightScale", "oRS232.StopBits") == "Two")
            {
                rs232.StopBits = StopBits.Two;
            }

            // The same Model key is read again by ReadWeightScaleConfig for the outer object.
            rs232.Model = ReadIniPosString("WeightScale", "Model");

            return rs232;
        }
        public Master.WeightScale ReadWeightScaleConfig()
        {
            Master.WeightScale _weightScale = new Master.WeightScale();
            _weightScale.Model = ReadIniPosString("WeightScale", "Model");
            _weightScale.RS232 = ReadWeightScale();
            // No reading has been taken yet, so the weight starts at 0.
            _weightScale.Weigh = 0;

            return _weightScale;
        }
    }
}
