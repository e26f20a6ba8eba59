/*
 * Feature-flag keys, group names and the shapes that carry flag settings. A reply lists name and
 * active pairs; an update targets a list of branches or all branches and groups its settings per
 * app.
 */
using System.Collections.Generic;

namespace WinPos.Models.Feature
{
    /// <summary>
    /// These are static string fields rather than const, so they are read at run time and cannot
    /// serve as case labels in a switch statement.
    /// </summary>
    public static class FeatureNames
    {
        public static string CODPercentageFromPVS = "cod_percentage_from_pvs";
        public static string CourierSale = "courier_sale";
        public static string DynamicReceipt = "dynamic_receipt";
        public static string EnableBlackLabel = "enable_black_label";
        public static string EnableEasyShipWeight = "enable_easy_ship_weight";
        public static string EnableGetEODDailyReportV1 = "enable_get_eod_daily_report_v1";
        public static string EnableNewLicensePlate = "enable_new_license_plate";
        public static string FullTruckLoad = "full_truck_load";
        public static string GetMasterDataStaticFile = "get_master_data_static_file";
        public static string GoodsDetail = "goods_detail";
        public static string IMPDrabenexPoint = "imp_drabenex_point";
        public static string KBDExtraCare = "kbd_extra_care";
        public static string NpsSurvey = "nps_survey";
        public static string PaidByRecipient = "paid_by_recipient";
        public static string ParcelEasyShip = "parcel_easy_ship";
        public static string PrintIconFruit = "print_icon_fruit";
        public static string SFRatePrice = "sf_rate_price";
        public static string SalePackages = "sale_packages";
        public static string SkipUsingAdobeAcrobat = "skip_using_adobe_acrobat";
        public static string Used1925AllUser = "used_1925_all_user";
        public static string Used1925OnlyJalratroClub = "used_1925_only_jalratro_club";
        public static string UsedNewBSA = "used_new_bsa";
        public static string UsedSFLicensePlate = "used_sf_license_plate";
    }

    /// <summary>
    /// Same pattern for feature groups. Unlike FeatureNames, this class is not static, so it can be
    /// instantiated even though it has no instance members.
    /// </summary>
    public class FeatureType
    {
        public static string POSServerless = "POS_Serverless";
        public static string Common = "Common";
        public static string DropOff = "DropOff";
    }

    public class ResGetFeatureSetting
    {
        /// <summary>
        /// No initializer, so the list stays null until a reply or caller sets it.
        /// </summary>
        public List<FeatureSetting> FeatureSettings { get; set; }
    }

    public class FeatureSetting
    {
        public string Name { get; set; }
        public bool Active { get; set; }
    }

    /// <summary>
    /// Branches and AllBranches are separate fields, and nothing here stops both being set at once;
    /// the receiver of the update decides how they combine.
    /// </summary>
    public class UpdateFeatureSetting
    {
        public List<string> Branches { get; set; }
        public bool AllBranches { get; set; }
        public List<AppFeatureSetting> AppFeatureSettings { get; set; }
    }

    public class AppFeatureSetting
    {
        public string AppName { get; set; }
        public List<FeatureSetting> FeatureSettings { get; set; }
    }
}
