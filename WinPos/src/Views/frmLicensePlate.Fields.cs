/*
 * Holds the shared state of frmLicensePlate: a class logger, a fixed en-US culture, and static
 * fields for size, weight, packaging, pricing and service choices. Static fields are shared by
 * every instance and keep their values between forms until overwritten, which is how
 * frmLicensePlatePopup hands its selection over. Three private static surcharge lists hold
 * MasterRateSurcharge entries kept apart by group.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using WinPos.Log;
using WinPos.Models;

namespace WinPos.Views
{
    public partial class frmLicensePlate : Form
    {
        /// <summary>
        /// The logger is built from the declaring type, found by reflection when the statics
        /// initialize.
        /// </summary>
        private static readonly ILogService _log = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// A fixed culture lets numbers and dates be formatted or parsed the same way whatever the
        /// machine's regional settings.
        /// </summary>
        private static readonly CultureInfo _enUS = new CultureInfo("en-US");
        private static bool checkFirstAddPkg = true;

        private static string cod_account = string.Empty;
        private static string senderPhone = string.Empty;
        private static string recipientProvince = string.Empty;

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
        /// Evaluated once, when the class's statics initialize, so a later change to
        /// Master.oProfile.codpEnable does not update it.
        /// </summary>
        public static bool isCodP = Models.Master.oProfile.codpEnable == true;
        public static bool _isAddService = false;
        public static string _baseServiceCode = string.Empty;
        public static string _serviceCodeMax = string.Empty;
        public static bool _isRasRebate = false;
        public static int adjustDay = 0;

        private static List<MasterRateSurcharge> _rateSurchargeStandard = new List<MasterRateSurcharge>();
        private static List<MasterRateSurcharge> _rateSurchargeOther = new List<MasterRateSurcharge>();
        private static List<MasterRateSurcharge> _rateSurchargeECO = new List<MasterRateSurcharge>();

        /// <summary>
        /// Predicate for list searches: it matches a member price entry whose mobileNo equals this
        /// form's _mobile.
        /// </summary>
        private bool IsSameMobile(MemberPriceModel x)
        {
            return x.mobileNo == _mobile;
        }
    }
}
