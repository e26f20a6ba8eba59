/*
 * Declares static fields for frmD2H, so every instance of the form shares them: account and
 * percentage strings, a label-printed flag, product code and description, a cutoff-time service, a
 * fixed en-US culture and a logger.
 */
using EDCLibrary;
using EDCLibrary.Models;
using EDCLibrary.Services;
using EDCLibrary.Services.Drivers;
using Microsoft.Win32;
using System.Net.Http;
using System.Windows.Forms;
using WinPos.Extensions;
using WinPos.Log;
using WinPos.Services;

namespace WinPos.Views
{
    public partial class frmD2H : Form
    {
        public static string accountCode = string.Empty;
        public static string CodAccountGroup = string.Empty;
        public static string Percentage = string.Empty;

        private static bool firstConnected = true;
        internal static bool _isPrintedLabel = false;
        internal static string _productCode = string.Empty;
        internal static string _productDesc = string.Empty;
        private static readonly CutoffTimeService _cutoffTimeService = new CutoffTimeService();
        private static readonly System.Globalization.CultureInfo _enUS = new System.Globalization.CultureInfo("en-US");

        /// <summary>
        /// Inside a static field initializer, GetCurrentMethod().DeclaringType resolves to frmD2H,
        /// so this logger is created for this form's type.
        /// </summary>
        private static readonly ILogService _log = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
