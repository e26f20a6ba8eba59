/*
 * Finds the path of an installed Adobe Acrobat program and keeps it in
 * ShopCommon.AdobeAcrobatAppPath. GetAdobeAcrobat returns that cached path when it is set.
 * Otherwise it reads the registry App Paths entry for Acrobat.exe, then the one for AcroRd32.exe,
 * and asks the user to install the reader when neither is found. Lookup errors are logged as fatal
 * and turn into an empty string.
 */
using DropoffOnCounter.Log;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Reflection;
using WinPos.Common.Base;
using static System.Windows.Forms.DialogResult;

namespace DropoffOnCounter.Services.Feature
{
    public static class LocalService
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public static string GetAdobeAcrobat()
        {
            try
            {
                // A whitespace-only path counts as unset, so a cached empty result makes every
                // later call search again.
                if (!string.IsNullOrWhiteSpace(ShopCommon.AdobeAcrobatAppPath))
                {
                    return ShopCommon.AdobeAcrobatAppPath;
                }
                var result = GetAdobeAcrobat64();
                if (string.IsNullOrWhiteSpace(result))
                {
                    result = GetAdobeAcrobat32();
                }
                // Answering Yes opens the reader download page. Either answer continues with an
                // empty result.
                if (string.IsNullOrWhiteSpace(result))
                {
                    string caption = "กรุณาติดตั้งโปรแกรม Acrobat Reader";
                    string message = $"เนื่องจากไม่พบโปรแกรมดังกล่าวบนเครื่อง https://get.adobe.com/reader/";

                    if (System.Windows.Forms.MessageBox.Show(message, caption,
                        System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Information) == Yes)
                        Process.Start("https://get.adobe.com/reader/");
                }

                // Stored even when empty, so a failed lookup is retried on the next call, prompt
                // included.
                ShopCommon.AdobeAcrobatAppPath = result;
                return ShopCommon.AdobeAcrobatAppPath;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name} Error: {ex.Message}");
                return string.Empty;
            }
        }

        /// <summary>
        /// Path of Acrobat Reader (AcroRd32.exe)
        /// </summary>
        private static string GetAdobeAcrobat32()
        {
            try
            {
                // Reads the default value of the App Paths key for AcroRd32.exe. When any subkey
                // is absent, OpenSubKey returns null, the next call in the chain throws, and the
                // catch returns an empty string.
                return Registry.LocalMachine.OpenSubKey("Software")
                    .OpenSubKey("Microsoft")
                    .OpenSubKey("Windows")
                    .OpenSubKey("CurrentVersion")
                    .OpenSubKey("App Paths")
                    .OpenSubKey("AcroRd32.exe")
                    .GetValue(string.Empty).ToString();
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name} Error: {ex.Message}");
                return string.Empty;
            }
        }
        /// <summary>
        /// Path of Acrobat (Acrobat.exe)
        /// </summary>
        private static string GetAdobeAcrobat64()
        {
            try
            {
                // Same registry walk for Acrobat.exe; GetAdobeAcrobat tries this one first.
                return Registry.LocalMachine.OpenSubKey("Software")
                    .OpenSubKey("Microsoft")
                    .OpenSubKey("Windows")
                    .OpenSubKey("CurrentVersion")
                    .OpenSubKey("App Paths")
                    .OpenSubKey("Acrobat.exe")
                    .GetValue(string.Empty).ToString();
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name} Error: {ex.Message}");
                return string.Empty;
            }
        }
    }
}
