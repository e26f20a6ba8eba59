/*
 * Declares the form's state as static fields, so one set of values is shared by every instance of
 * the form and, for the public ones, by any other code that reads or writes them; each value lasts
 * until it is reassigned, not just while one window is open.
 */
using Ardalis.SmartEnum;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using EDCLibrary;
using EDCLibrary.MySqlDB;
using Spire.Pdf.Barcode;
using log4net.Core;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;
using Spire.Pdf.Conversion;
using Spire.Pdf.General;
using Spire.Pdf.Graphics;
using Spire.Pdf.Widget;
using System.Drawing.Printing;
using System.Drawing;
using Button = System.Windows.Forms.Button;
using DataGridViewCellStyle = System.Windows.Forms.DataGridViewCellStyle;
using MessageBox = System.Windows.Forms.MessageBox;
using Color = System.Drawing.Color;
using System.Security.Cryptography;
using System.Web.UI.WebControls;
using WinPos.Models;

namespace WinPos.Views
{
    public partial class frmLicensePlatePVS : Form
    {
        #region Fields
        /// <summary>
        /// File-based log service tagged with this form's type, which is found through reflection
        /// on the running member rather than a literal name.
        /// </summary>
        private static readonly Log.ILogService _log = new Log.FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Fixed en-US culture, so formatting and parsing do not follow the machine's regional
        /// settings.
        /// </summary>
        private static readonly System.Globalization.CultureInfo _enUS = new System.Globalization.CultureInfo("en-US");

        private static bool checkFirstAddPkg = true;
        private static string cod_account = string.Empty;
        private static string senderPhone = string.Empty;
        private static string recipientProvince = string.Empty;
        private static string recipientMobile = string.Empty;

        public static string accountCode = string.Empty;
        public static string CodAccountGroup = string.Empty;
        public static string Percentage = string.Empty;
        public static string sizeId = string.Empty;
        public static string sizeDesc = string.Empty;

        public static double weight = 0;

        public static bool AllowPackaging = true;
        public static bool _isPackage = false;

        public static bool _allowPaidByRecipient = false;
        public static bool onTime = false;
        public static string estDelDate = string.Empty;

        public static string _tierMember = string.Empty;
        /// <summary>
        /// Read once from the profile when the class is first initialized; a bool is copied, so
        /// later profile changes do not reach this field unless it is assigned again.
        /// </summary>
        public static bool isCodP = Models.Master.oProfile.codpEnable;

        public static bool _isAddService = false;
        public static string _baseServiceCode = string.Empty;
        public static string _serviceCodeMax = string.Empty;

        public static bool _isRasRebate = false;
        public static int adjustDay = 0;

        /// <summary>
        /// The three surcharge lists start empty rather than null, so code can enumerate or add to
        /// them before any data is loaded.
        /// </summary>
        private static List<MasterRateSurcharge> _rateSurchargeStandard = new List<MasterRateSurcharge>();
        private static List<MasterRateSurcharge> _rateSurchargeOther = new List<MasterRateSurcharge>();
        private static List<MasterRateSurcharge> _rateSurchargeECO = new List<MasterRateSurcharge>();
        #endregion
    }
}
