/*
 * Finds the executable path of a locally installed PDF reader by reading the machine-wide App
 * Paths registry entries, and caches it in the shared ShopCommon.AdobeAcrobatAppPath.
 * GetAdobeAcrobat is the only public entry point: it returns the cached path if there is one,
 * otherwise it tries the Acrobat.exe entry and then the AcroRd32.exe entry. If neither is found,
 * it asks the user whether to open a download page. Every failure is logged and ends as an empty
 * string rather than an exception.
 */
using log4net;
using Microsoft.Win32;
using System;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using WinPos.Common;
using WinPos.Log;

namespace WinPos.Services
{
    public static class LocalMachineService
    {
        private static readonly ILogService _log = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public static string GetAdobeAcrobat()
        {
            try
            {
                // A path cached by an earlier call is returned without touching the registry.
                if (!string.IsNullOrWhiteSpace(ShopCommon.AdobeAcrobatAppPath))
                {
                    return ShopCommon.AdobeAcrobatAppPath; 
                }

                string path64 = GetAdobeAcrobat64();

                // The Acrobat.exe entry wins whenever it holds a non-blank path, and the
                // AcroRd32.exe entry is read only as a fallback.
                if (string.IsNullOrWhiteSpace(path64))
                {
                    path64 = GetAdobeAcrobat32();
                }

                // The prompt does not stop the method: whether the user answers Yes or No, the
                // empty path is still cached and returned below.
                if (string.IsNullOrWhiteSpace(path64))
                {
                    string errorHeader = "กรุณาติดตั้งโปรแกรม Adobe Acrobat Reader";
                    string errorMessage = "เนื่องจากไม่พบโปรแกรมดังกล่าวบนเครื่อง https://get.adobe.com/reader/";

                    if (MessageBox.Show(errorMessage, errorHeader, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start("https://get.adobe.com/reader/download?os=Windows+10&name=Reader+2024.002.20857+English+Windows%2864Bit%29&lang=en&nativeOs=Windows+10&accepted=&declined=mss%2Ccr&preInstalled=&site=otherversions");
                        
                    }
                }

                // An empty value stored here fails the whitespace check at the top, so the next
                // call searches the registry again.
                ShopCommon.AdobeAcrobatAppPath = path64;
                return ShopCommon.AdobeAcrobatAppPath;
            }
            catch (Exception e)
            {
                // An exception here, including one from the message box or the shell start, leaves
                // the cache unchanged and yields an empty string.
                _log.Error("GetAdobeAcrobat Error: " + e.Message);
                return string.Empty;
            }
        }

        private static string GetAdobeAcrobat32()
        {
            try
            {
                // OpenSubKey returns null for a missing key, so the next call in the chain throws,
                // which the catch below turns into an empty string. GetValue(string.Empty) reads
                // the key's default value.
                string appPath32 = Registry.LocalMachine
                                           .OpenSubKey("Software")
                                           .OpenSubKey("Microsoft")
                                           .OpenSubKey("Windows")
                                           .OpenSubKey("CurrentVersion")
                                           .OpenSubKey("App Paths")
                                           .OpenSubKey("AcroRd32.exe")
                                           .GetValue(string.Empty).ToString();

                return appPath32;
            }
            catch (Exception e)
            {
                _log.Error("GetAdobeAcrobat32 Error: " + e.Message);
                return string.Empty;
            }
        }

        private static string GetAdobeAcrobat64()
        {
            try
            {
                // Same lookup as the AcroRd32.exe reader above, but under the Acrobat.exe entry.
                string appPath64 = Registry.LocalMachine
                                           .OpenSubKey("Software")
                                           .OpenSubKey("Microsoft")
                                           .OpenSubKey("Windows")
                                           .OpenSubKey("CurrentVersion")
                                           .OpenSubKey("App Paths")
                                           .OpenSubKey("Acrobat.exe")
                                           .GetValue(string.Empty).ToString();

                return appPath64;
            }
            catch (Exception e)
            {
                _log.Error("GetAdobeAcrobat64 Error: " + e.Message);
                return string.Empty;
            }
        }
    }
}
