/*
 * Holds process-wide state and fixed lookup data as static members of MasterData: payer-id lists,
 * field-name patterns for masking, the signed-in user, branch profile, printer paths, API endpoint
 * settings and feature flags. Every reader shares one copy of these statics. Most reference-typed
 * members start null and throw NullReferenceException if read before assignment. sMasterData and
 * the three FeatureSettingsRequest fields start as empty instances instead. The nested classes are
 * plain data shapes with defaults, read and written through these static fields or used as
 * payloads.
 */
using System;
using System.Collections.Generic;
using DropoffOnCounter.Models.Feature;

namespace DropoffOnCounter.Models
{
    public class MasterData
    {
        #region Constants
        /// <summary>
        /// DropOff Pay Id For Shopee and Tiktok - For Pos 5 But For Serverless Check at the Field("isShopeeTiktokDropoff)
        /// </summary>
        public static readonly string[] payerIdShopee = { "SHOPEE", "SHOPEEDOF", "SDOFEXC" };
        /// <summary>
        /// Companion to payerIdShopee with three payer ids of its own; static readonly fixes the
        /// array reference, not its elements.
        /// </summary>
        public static readonly string[] payerIdTiktok = { "TIKTOK", "TIKTOKDOF", "TIKTOKRTN" };

        /// <summary>
        /// Masking PWD Sufflex
        /// </summary>
        public static readonly string[] MaskPhoneFields =
        {
            "*mobile",
            "mobile*",
            "*mobile*",
            "*member_id*",
            "*cust_name",
            "*Phone*",
            "*keyword*",
            "*telephone*",
        };

        /// <summary>
        /// Uses the same asterisk form as MaskPhoneFields. By name, the four Mask*Fields arrays
        /// line up with the MaskingType values Password, Phone, Citizen and Passport.
        /// </summary>
        public static readonly string[] MaskPasswordFields =
        {
            "*Password",
            "*PWD*",
            "*token*",
            "*apiKey*",
        };

        public static readonly string[] MaskCitizenFields =
        {
            "*citizenId*",
            "*idCard*",
        };

        public static readonly string[] MaskPassportFields = { "*Passport*" };

        #endregion

        #region Properties
        /// <summary>
        /// This auto-property has no initializer, so it is null until a surcharge list is assigned,
        /// and that one List is shared by every reader.
        /// </summary>
        public static List<MasterRateSurcharge> RateSurcharge { get; set; }
        /// <summary>
        /// Holds the signed-in user for the whole process; it is null until assigned, and replacing
        /// it changes what every reader sees.
        /// </summary>
        public static User sUser;
        /// <summary>
        /// Each of the six sApi* fields holds one endpoint's url, app id and app key, in separate
        /// but identically shaped classes; all six start null.
        /// </summary>
        public static ApiDetail sApiDetail;
        public static ApiKFDetail sApiKFDetail;
        public static ApiOTPDetail sApiOTPDetail;
        public static ApiFirstSmile sApiFirstSmile;
        public static ApiDropOff sApiDropOffDetail;
        public static ApiPosWeb sApiPosWeb;
        /// <summary>
        /// ProfileServerless also carries a Profile. This field and sMasterData.profile are
        /// separate references unless the same object is assigned to both; the same holds for
        /// sBranchConfig and sMasterData.branchConfig.
        /// </summary>
        public static Profile sProfile;
        public static Printer sPrinter;
        public static BranchConfig sBranchConfig;
        /// <summary>
        /// Created during static initialization, so it is non-null unless reassigned, but all five
        /// of its members start null.
        /// </summary>
        public static ProfileServerless sMasterData = new ProfileServerless(); //Master data for serverless

        #region Feature Setting
        /// <summary>
        /// These three are independent instances created during static initialization, so they are
        /// non-null from first access and start with FeatureSettingsRequest's own defaults.
        /// </summary>
        public static FeatureSettingsRequest features = new FeatureSettingsRequest();
        public static FeatureSettingsRequest featureCommon = new FeatureSettingsRequest();
        public static FeatureSettingsRequest featureDropOff = new FeatureSettingsRequest();
        #endregion
        /// <summary>
        /// Null means no cutoff has been set; the nullable type keeps that case distinct from any
        /// real time.
        /// </summary>
        public static DateTime? CutoffTimeToday = null;
        /// <summary>
        /// Assigned once, when MasterData's static initializer runs on first access. Later changes
        /// to the setting are not reflected here, and if the setting is not loaded by then, this
        /// keeps whatever value it had at that moment.
        /// </summary>
        public static string urlProduction = Common.AppSetting.POSWebAPI.BaseUrl;
        public static bool blnLockSize = false;
        public static string strLockSize = string.Empty;
        /// <summary>
        /// Typed as object with an internal setter, so only this assembly can assign it and readers
        /// must cast the value; it starts null.
        /// </summary>
        public static object LicensePlateConstant { get; internal set; }
        #endregion
        /// <summary>
        /// pathLicenscPlatePDF is a const reached through the type, not an instance. It ends in a
        /// backslash, so appending a bare file name gives a full path. The instance fields start as
        /// empty strings.
        /// </summary>
        public class Printer
        {
            public const string pathLicenscPlatePDF = @"D:\POS\LicenscPlatePDF\";
            public string licensePlate = string.Empty;
            public string receipt = string.Empty;
        }
        public class User
        {
            public string userId = string.Empty;
            public string userName = string.Empty;
            public string computerName = string.Empty;
            public string counterNo = string.Empty;
            public string token = string.Empty;
        }
        public class ProfileServerless
        {
            public Profile profile;
            public List<MasterServices> services { get; set; }
            public List<OperationHolidaysModel> operationHolidays { get; set; }
            public BranchOpen branchOpen { get; set; }
            public BranchConfig branchConfig { get; set; }
        }
        /// <summary>
        /// cutoffTime and operationDate are strings, not DateTime. A profile built without setting
        /// the flags has isNotPrintCopy true and isShopeeLabel false.
        /// </summary>
        public class Profile
        {
            public string branchId = string.Empty;
            public string branchName = string.Empty;
            public string contactPerson = string.Empty;
            public string address1 = string.Empty;
            public string address2 = string.Empty;
            public string postalCode = string.Empty;
            public string telephone = string.Empty;
            public string mobile1 = string.Empty;
            public string companyName = string.Empty;
            public string taxID = string.Empty;
            public string cutoffTime = string.Empty;
            public string operationDate = string.Empty;
            public bool isNotPrintCopy = true;
            public bool isShopeeLabel = false;
        }
        /// <summary>
        /// With no values filled in, this per-package record reads as package 1 of 1 and has
        /// estDelDate 1900-01-01 rather than DateTime.MinValue. Its dimensions are strings, unlike
        /// the int dimensions in PackageDetail and SaveTempShipmentModel.
        /// </summary>
        public class LP
        {
            public string consignmentNo = string.Empty;
            public int totalPackage = 1;
            public int packageNo = 1;
            public string serviceCode = string.Empty;
            public string postalCode = string.Empty;
            public string routeCode = string.Empty;
            public string linehualRoute = string.Empty;
            public double weight = 0;
            public string sender = string.Empty;
            public string recipient = string.Empty;
            public string package = string.Empty;
            public string custId = string.Empty;
            public string sizeId = string.Empty;
            public string sizeDesc = string.Empty;
            public string dimLength = string.Empty;
            public string dimBreadth = string.Empty;
            public string dimHeight = string.Empty;
            public string branchId = string.Empty;
            public string senderMobile = string.Empty;
            public string receiptMobile = string.Empty;
            public string receiptAddress = string.Empty;
            public string receiptTumbon = string.Empty;
            public string receiptAmphur = string.Empty;
            public string receiptProvince = string.Empty;
            public string printBy = string.Empty;
            public int isPresort = 0;
            public string dcCode = string.Empty;
            public string dcZone = string.Empty;
            public string batchType = string.Empty;
            public DateTime estDelDate = new DateTime(1900, 1, 1);
            public string senderAddress = string.Empty;
            public string senderTumbon = string.Empty;
            public string senderAmphur = string.Empty;
            public string senderProvince = string.Empty;
            public string waybillType = string.Empty;
            public string exchangeRemark = string.Empty;

        }
        public class PostalCode
        {
            public string postalCodeId = string.Empty;
            public string postalCode = string.Empty;
            public string province = string.Empty;
            public string amphur = string.Empty;
            public string district = string.Empty;
            public string routeCode = string.Empty;
            public string linehualRoute = string.Empty;
        }
        /// <summary>
        /// Every numeric limit defaults to 0. This nested MasterData.PackageDetail is a different
        /// type from PackageDetail in the Shipment namespace.
        /// </summary>
        public class PackageDetail
        {
            public string sizeId = string.Empty;
            public string sizeDesc = string.Empty;
            public int sizeMax = 0;
            public string packageId = string.Empty;
            public double weightMax = 0;

            public int dimBreadth = 0;
            public int dimHeight = 0;
            public int dimLength = 0;
            public int dimMax = 0;
        }
        public class ApiDetail
        {
            public string urlApi = string.Empty;
            public string appId = string.Empty;
            public string appKey = string.Empty;
        }
        /// <summary>
        /// Dimensions and packageNo default to 1, not 0, while dimWeight starts at 0. The Shipment
        /// namespace's PackageDetail has the same fields as properties with no initializers, so its
        /// unset ints are 0.
        /// </summary>
        public class SaveTempShipmentModel
        {
            public string consignmentNo = string.Empty;
            public int packageNo = 1;
            public string packageId = string.Empty;
            public double dimWeight = 0;
            public int dimBreadth = 1;
            public int dimHeight = 1;
            public int dimLength = 1;
            public string branchId = string.Empty;
            public string userId = string.Empty;
        }
        public class ApiKFDetail
        {
            public string urlApi = string.Empty;
            public string appId = string.Empty;
            public string appKey = string.Empty;
        }

        public class ApiOTPDetail
        {
            public string urlApi = string.Empty;
            public string appId = string.Empty;
            public string appKey = string.Empty;
        }
        public class ApiFirstSmile
        {
            public string urlApi = string.Empty;
            public string appId = string.Empty;
            public string appKey = string.Empty;
        }
        public class ApiDropOff
        {
            public string urlApi = string.Empty;
            public string appId = string.Empty;
            public string appKey = string.Empty;
        }
        public class ApiPosWeb
        {
            public string urlApi = string.Empty;
            public string appId = string.Empty;
            public string appKey = string.Empty;
        }

        /// <summary>
        /// These are compile-time consts, so their values are copied into any assembly compiled
        /// against them; changing one needs those callers rebuilt.
        /// </summary>
        public class KFConst
        {
            public const string UpdatestatusConsignment = "dropoff_confirmed";
            public const string UpdatePrintLabel = "MDE";
            public const string PrintComplete = "พิมพ์แล้ว";
            public const string KFLabel = "DRABENEX Friends";
            public const string JalratroFriends = "JalratroFriends";
        }
        /// <summary>
        /// These auto-properties have no initializers, so every flag starts false and both shipment
        /// limits start at 0. The type backs both sBranchConfig and ProfileServerless.branchConfig.
        /// </summary>
        public class BranchConfig
        {
            public bool isFuseEnable { get; set; }
            public bool isHoldSop { get; set; }
            public bool isFarmerEnable { get; set; }
            public bool isQuotaEnable { get; set; }
            public int maxWalkinShipment { get; set; }
            public int maxTierShipment { get; set; }
            public bool isBlockShipmentLot { get; set; }
            public bool isEnableLabelPresort { get; set; }
            public bool isEnableJalratroWallet { get; set; }
            public bool isFuelEnable { get; set; }
            public bool allow_dropoff_kerryfriend { get; set; }
            public bool allow_dropoff_grab { get; set; }
        }
        /// <summary>
        /// Telephone gives a start digit of 2, an end digit of 6 and the replacement character 'X',
        /// all as consts.
        /// </summary>
        public class Masking
        {
            public class Telephone
            {
                public const int startDigit = 2;
                public const int endDigit = 6;
                public const char character = 'X';
            }
        }
        public class MasterServices
        {
            public string serviceCode { get; set; }
            public DateTime commitTime { get; set; }
            public int transitDay { get; set; }
        }
        public class OperationHolidaysModel
        {
            public DateTime holidayDate { get; set; }
            public string holidayDesc { get; set; }
            public bool isActive { get; set; }
            public DateTime createdDate { get; set; }
            public bool isPup { get; set; }
            public bool isDel { get; set; }
        }
        /// <summary>
        /// Holds one flag per weekday, Monday to Sunday. All default to false, so an instance built
        /// without data reads as closed every day.
        /// </summary>
        public class BranchOpen
        {
            public string branchId { get; set; }
            public bool isOpenMon { get; set; }
            public bool isOpenTue { get; set; }
            public bool isOpenWed { get; set; }
            public bool isOpenThu { get; set; }
            public bool isOpenFri { get; set; }
            public bool isOpenSat { get; set; }
            public bool isOpenSun { get; set; }
        }
        /// <summary>
        /// Members take the values 0 to 3 in declaration order (Password = 0 through Passport = 3),
        /// so reordering or inserting members changes any stored or compared numeric value.
        /// </summary>
        public enum MaskingType
        {
            Password,
            Phone,
            Citizen,
            Passport,
        }
    }

    /// <summary>
    /// A rate row keyed by branchId and sizeId, with five priceZone and three pupZone prices, a
    /// discount and the weightMax and dimMax limits. isDisplay is nullable, so an unset value stays
    /// distinct from false.
    /// </summary>
    public class MasterRateSurcharge
    {
        public string branchId { get; set; }
        public string sizeId { get; set; }
        public string sizeDesc { get; set; }
        public double weightMax { get; set; }
        public int dimMax { get; set; }
        public string packageType { get; set; }
        public double discount { get; set; }
        public double priceZone1 { get; set; }
        public double priceZone2 { get; set; }
        public double priceZone3 { get; set; }
        public double priceZone4 { get; set; }
        public double priceZone5 { get; set; }
        public double pupZone1 { get; set; }
        public double pupZone2 { get; set; }
        public double pupZone3 { get; set; }
        public bool inActive { get; set; }
        public int sequence { get; set; }
        public string sizeGroup { get; set; }
        public bool? isDisplay { get; set; }
        public string groupType { get; set; }
        public int adjustDays { get; set; }
    }
    /// <summary>
    /// Dimensions are nullable ints, so an unmeasured side stays null rather than 0. Members are
    /// PascalCase properties, unlike most models here.
    /// </summary>
    public class MasterPackage
    {
        public string PackageId { get; set; }
        public string PackageDesc { get; set; }
        public int? Length { get; set; }
        public int? Breadth { get; set; }
        public int? Height { get; set; }
        public string RateId { get; set; }
    }
}
