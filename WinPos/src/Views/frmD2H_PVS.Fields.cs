/*
 * Holds static state for the frmD2H_PVS form, shared by every instance: three public strings
 * starting empty, a first-connection flag, and cutoff-time, en-US culture and file-log helpers.
 */
#pragma warning disable IDE1006 // Naming Styles

using Newtonsoft.Json;
using QRCoder;
using Spire.Pdf;
using System.Windows.Forms;
using WinPos.Log;
using WinPos.Properties;
using WinPos.Services;

namespace WinPos.Views
{
    public partial class frmD2H_PVS : frmD2H
    {
        public static string accountCode = string.Empty;
        public static string CodAccountGroup = string.Empty;
        public static string Percentage = string.Empty;
        private static bool firstConnected = true;

        private static readonly CutoffTimeService _cutoffTimeService = new CutoffTimeService();
        private static readonly System.Globalization.CultureInfo _enUS = new System.Globalization.CultureInfo("en-US");
        /// <summary>
        /// Runs in the static initializer, so DeclaringType resolves to frmD2H_PVS and tags this
        /// form's log output.
        /// </summary>
        private static readonly ILogService _log = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
