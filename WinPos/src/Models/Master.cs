/*
 * Holds the program's shared in-memory state as static fields of one class, so any code in the
 * program reads and writes the same current shipment, receipt, user, device settings and flags
 * without passing objects around. Nested types describe those records. A shipment carries its own
 * VAS list and package list, each a fixed array of item slots with a separate Count, and the
 * receipt collects payment, loyalty and card-terminal results. Static field initializers run
 * before the first use of Master, and building the static User then looks up the host name, IP
 * address and MAC address. Nothing here resets these objects, so their values last until some code
 * replaces them.
 */
using System;
using System.Collections.Generic;
using System.Net;
using WinPos.Const;
using System.IO.Ports;
using WinPos.Common;
using EDCLibrary.EDC;
using WinPos.Models.BZB;
using WinPos.Models.Feature;
using System.Drawing.Printing;
using WinPos.Models.Queue;
using WinPos.Models.SF;
using WinPos.Models.FirstMile;
using WinPos.Models.RAS;

namespace WinPos.Models
{
    public class Master
    {
        /// <summary>
        /// These are const, so their values are copied into any assembly that references them when
        /// it compiles, and changing one means rebuilding those callers; VasItem.Code and
        /// ListVASCodeIgnoreDiscount hold codes of the same form.
        /// </summary>
        public const string VASPUP = "SVPUP";
        public const string VASAM = "SVAM";
        public const string VASSD1600 = "SVSD1600";
        public const string VASSD2000 = "SVSD2000";
        public const string VASSD = "SVSD";
        public const string VASCOD = "COD";
        public const string VASCODP = "CODP";
        public const string VASPBR = "PBR";
        public const string VASMSP = "MSP";
        public const string VASINSUR = "INSUR";
        public const string VASRemoteAreaSurcharge = "RAS";
        public const string VASFUEL = "FUEL";

        /// <summary>
        /// Groups the COD, FUEL and CODP codes; readonly fixes only the array reference, so code
        /// can still overwrite an element at run time and change the set for every caller.
        /// </summary>
        public static readonly string[] ListVASCodeIgnoreDiscount = {
            VASCOD,
            VASFUEL,
            VASCODP,
        };

        /// <summary>
        /// Stored as the string "3" rather than a number, so any comparison against it is a text
        /// comparison.
        /// </summary>
        public const string DefaultPricingMode = "3";

        /// <summary>
        /// Four type codes in one readonly array; as with the VAS list, the elements themselves
        /// stay writable.
        /// </summary>
        public static readonly string[] RTMType = {
            "DCSP",
            "FC-UPC",
            "KBD",
            "KE-UPC"
        };

        /// <summary>
        /// Starts from CODConst.CODPercentageDefault when Master is initialized and then holds
        /// whatever was last assigned; Receipt.surcharge and ShipmentModel.surcharge are separate
        /// fields that this one does not update.
        /// </summary>
        public static double surcharge = CODConst.CODPercentageDefault;
        /// <summary>
        /// ShipmentModel has its own minimumSurcharge property that starts at 0 independently of
        /// this static.
        /// </summary>
        public static double minimunsurcharge = 0.00;

        /// <summary>
        /// The list and the single current customer are separate objects, so adding to the list
        /// does not change customerDetail, and assigning customerDetail does not add it to the
        /// list.
        /// </summary>
        public static List<CustomerDetail> customerDetails = new List<CustomerDetail>();
        public static CustomerDetail customerDetail = new CustomerDetail();
        public static List<ShipmentMDE> oShipmentMDE = new List<ShipmentMDE>();

        /// <summary>
        /// As with customers, oShipment is not an element of oShipmentList unless some code adds
        /// it.
        /// </summary>
        public static List<ShipmentModel> oShipmentList = new List<ShipmentModel>();
        public static ShipmentModel oShipment = new ShipmentModel();
        /// <summary>
        /// isSubForm starts false and formName starts null, because neither auto-property has an
        /// initializer.
        /// </summary>
        public class SubForm
        {
            public bool isSubForm { get; set; }
            public string formName { get; set; }
        }
        public static SubForm oSubForm = new SubForm();

        /// <summary>
        /// One receipt for the whole process; its fields keep their last values until they are
        /// assigned again or the object is replaced.
        /// </summary>
        public static Receipt oReceipt = new Receipt();

        /// <summary>
        /// The terminal's Rs232 is its own instance, separate from the one inside WeightScale, so
        /// changing the terminal's port or baud rate leaves the scale's settings untouched.
        /// </summary>
        public class EDCRabbit
        {
            public Rs232 RS232 = new Rs232();
            public EDCLibrary.EDC.Models EDCModel = default(EDCLibrary.EDC.Models);
        }
        /// <summary>
        /// Defaults are 19200 baud, 8 data bits, no parity, one stop bit and no handshake, held in
        /// the System.IO.Ports enum types that SerialPort properties take; Port is kept as text.
        /// </summary>
        public class Rs232
        {
            public string MsgIn = string.Empty;
            public bool Online = false;
            public string Port = "1";
            public int BaudRate = 19200;
            public Parity Parity = Parity.None;
            public int DataBits = 8;
            public StopBits StopBits = StopBits.One;
            public Handshake Handshake = Handshake.None;
            public string Model = string.Empty;
            public bool RtsEnable = false;
        }
        /// <summary>
        /// Interval and Timeout are plain integers with no unit stated here; with the defaults, the
        /// timeout is 30 times the interval.
        /// </summary>
        public class Computer
        {
            public string SqlComputerName = "";
            public string TerminalID = "";

            public int Interval = 500;
            public int Timeout = 15000;
        }
        public static Computer oComputer = new Computer();

        public static EDCRabbit oEDCRabbit = new EDCRabbit();
        public static Profile oProfile = new Profile();
        /// <summary>
        /// Money amounts are double except fuelCharge, which is decimal and starts at zero, so
        /// adding fuelCharge to the others needs an explicit cast.
        /// </summary>
        public class Receipt
        {
            public double totalAmount = 0.00;
            public double surcharge = 0.00;
            public double amount = 0.00;
            public double discount = 0.00;
            public double receive = 0.00;
            public double change = 0.00;
            public double total_vat = 0.00;
            public decimal fuelCharge = new decimal();

            public string promotion_code = string.Empty;
            /// <summary>
            /// Has no initializer, so unlike the other reference fields it is null until a list is
            /// assigned, and calling Add or iterating before then throws.
            /// </summary>
            public List<PromotionDetail> promotion;

            //Loyalty
            public string profileId = string.Empty;
            public string cardType = string.Empty;
            public string loyaltyName = string.Empty;
            public string loyaltyMobile = string.Empty;
            public string loyaltyBirthdate = string.Empty;
            /// <summary>
            /// The three point counters are whole numbers that start at 0, separate from the double
            /// discount fields.
            /// </summary>
            public int loyaltyPoint = 0;
            public int loyaltyUsePoint = 0;
            public int loyaltyRewardPoint = 0;

            //Discount ELP
            public double discountAllAmount = 0.00;
            public double discountAbleAount = 0.00;

            //Attach customer ID
            public bool full_receipt = false;

            //ETax invoice
            public bool full_tax = false;
            public string cust_id = string.Empty;

            //M-Station
            public string member_id = string.Empty;

            //EDC Rabbit
            public int edc_rabbit_trans_no = 0;
            /// <summary>
            /// The terminal reply is stored field by field as text, each starting empty, while the
            /// transaction number starts at 0.
            /// </summary>
            public string edc_rabbit_status_id = string.Empty;
            public string edc_rabbit_response_text = string.Empty;
            public string edc_rabbit_card_type = string.Empty;
            public string edc_rabbit_card_number = string.Empty;
            public string edc_rabbit_invoice_number = string.Empty;
            public string edc_rabbit_terminal_id = string.Empty;
            public string edc_rabbit_type = string.Empty;

            //LINEPAY
            public string linepay_transaction_id = string.Empty;

            //AIRPAY
            public string airpay_transaction_id = string.Empty;
        }
        /// <summary>
        /// Ties a promotion code and profile to a product, consignment and zone;
        /// PromotionDiscountAmount is decimal (zero by default) while Receipt.discount is double,
        /// so combining them needs an explicit conversion.
        /// </summary>
        public class PromotionDetail
        {
            public string PromotionCode = string.Empty;
            public string PromotionProfile = string.Empty;
            public string ProductID = string.Empty;
            public string ConsignmentNo = string.Empty;
            public decimal PromotionDiscountAmount = new decimal();
            public string ZoneName = string.Empty;
        }
        /// <summary>
        /// HostName, IP and MacAddress are filled by field initializers, so every new User resolves
        /// the machine name, takes the first address that name resolves to, and reads the MAC
        /// address at construction time. If a lookup throws, the exception leaves the constructor,
        /// and for the static oUser it surfaces as a TypeInitializationException when Master is
        /// first used.
        /// </summary>
        public class User
        {
            public string Token = string.Empty;
            public string UserID = string.Empty;
            public string Password = string.Empty;
            public string UserName = string.Empty;
            public string roleId = string.Empty;
            public int Status = 0;
            public string HostName = Dns.GetHostName();
            public string IP = Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString();
            public string MacAddress = Common.Common.getMacAddress();
        }
        public static User oUser = new User();

        /// <summary>
        /// Created during Master's static initialization, so its two image paths are fixed to the
        /// working directory at that moment.
        /// </summary>
        public static Printer oPrinter = new Printer();
        public static WeightScale oWeightScale = new WeightScale();

        public static MasterData oMasterData = new MasterData();
        public static MasterPostalCode oPostalCode = new MasterPostalCode();
        public static CreateShipmentRs oCreateShipmentRs = new CreateShipmentRs();
        public static CutOffSearchRs oCutOffSearchRs = new CutOffSearchRs();
        public static MemberModel oMember = new MemberModel();
        public static VerifyResponseDetail oBZB = new VerifyResponseDetail();
        public static MemberLoyaltyModel oMemberLoyaltyModel = new MemberLoyaltyModel();
        public static MemberPriceMobileModel memberPriceMobileModel = new MemberPriceMobileModel();
        public static StockOrderProductlView stockOrderProductlCreate = new StockOrderProductlView();
        public static SCLShopDisplayModel sclShopDisplayModel = new SCLShopDisplayModel();
        public static DirectDebit directDebit = new DirectDebit();
        public static BillingAddress billingAddress = new BillingAddress();

        public static List<ResGetTaxDetail> dataWithholdingTax = new List<ResGetTaxDetail>();
        public static ResGetBillingAddressStockDetailModel billingAddressStock = new ResGetBillingAddressStockDetailModel();

        public static List<ResGetProductByShopCodeDetailModel> _productStock = new List<ResGetProductByShopCodeDetailModel>();
        public static List<ResGetProductByShopCodeMappingFreeItemModel> _mappingFreeproductStock = new List<ResGetProductByShopCodeMappingFreeItemModel>();

        /// <summary>
        /// Three separate objects of the same type, each starting empty, so a setting loaded into
        /// one is not visible through the others.
        /// </summary>
        public static ResGetFeatureSetting features = new ResGetFeatureSetting();
        public static ResGetFeatureSetting featureCommon = new ResGetFeatureSetting();
        public static ResGetFeatureSetting featureDropOff = new ResGetFeatureSetting();

        public static QueueModel queue = new QueueModel();

        public static SFInternationalSender oSFSender = new SFInternationalSender();

        /// <summary>
        /// Explicit values 1 and 2 leave 0 unnamed, so default(CustType) or a cast from 0 is not a
        /// defined member; ShipmentModel sidesteps this by starting at WalkIn.
        /// </summary>
        public enum CustType
        {
            WalkIn = 1,
            PickUp = 2
        }

        /// <summary>
        /// Null is 0 and each day name carries its own count, so casting to int gives the number of
        /// days (TwoDay gives 2); ShipmentModel.serviceCode is a string, not this enum.
        /// </summary>
        public enum ServiceCode 
        {
            Null = 0,
            OneDay = 1,
            TwoDay = 2,
            ThreeDay = 3,
            FourDay = 4,
            FiveDay = 5
        }

        /// <summary>
        /// Mixes fields and auto-properties: string fields start as String.Empty, but string
        /// properties such as remark, productCode and PromotionCode start null and numeric
        /// properties start at 0, so the properties need null checks where the fields do not.
        /// </summary>
        public class ShipmentModel
        {
            public string consignmentNo = String.Empty;

            /// <summary>
            /// The only property here with an initializer, so a new shipment is "Shop" until set
            /// otherwise.
            /// </summary>
            public string shipmentType { get; set; } = "Shop";

            public string branchId = String.Empty;
            /// <summary>
            /// Defaults to WalkIn (1), so a new shipment does not hold the unnamed value 0 unless
            /// it is assigned that value.
            /// </summary>
            public CustType custType = CustType.WalkIn;
            public string senderName = String.Empty;
            public string senderMobile1 = String.Empty;
            public string senderMobile2 = String.Empty;
            public string senderTelephone = String.Empty;
            public string senderEmail = String.Empty;
            public string recipientMobile1 = String.Empty;
            public string recipientMobile2 = String.Empty;
            public string recipientTelephone = String.Empty;
            public string recipientName = String.Empty;
            public string recipientContactPerson = String.Empty;
            public string recipientEmail = String.Empty;
            public string recipientAddress1 = String.Empty;
            public string recipientAddress2 = String.Empty;
            public string recipientVillage = String.Empty;
            public string recipientMoo = String.Empty;
            public string recipientSoi = String.Empty;
            public string recipientRoad = String.Empty;
            public string recipientDistrict = String.Empty;
            public string recipientAmphur = String.Empty;
            public string recipientProvince = String.Empty;
            public string recipientPostalCode = String.Empty;
            public string recipientPostalCodeID = String.Empty;
            public string idCard = String.Empty;
            public string passportNo = String.Empty;
            public string realSendername = String.Empty;
            public string serviceCode = String.Empty;
            public bool saturdayService = false;

            public int QTY = 0;
            public double totalWeight = 0.00;
            public double totalChargeableWeight = 0.00;

            public double surcharge = 0.00;
            public double codAmount { get; set; }
            public string codAccountId { get; set; }
            public double paidByRecipient = 0.00;
            public double vasSurcharge = 0.00;
            public double totalDiscount = 0.00;
            public double totalVatAmount = 0.00;
            public string remark { get; set; }
            public string codAccountGroup { get; set; }
            public double minCoverage { get; set; }
            public double minimumSurcharge { get; set; }

            public string productCode { get; set; }
            public string productDescription { get; set; }
            /// <summary>
            /// Nullable, so "no item" (null) stays distinct from an item id of 0.
            /// </summary>
            public int? productItemId { get; set; }
            public string productItemRemark { get; set; }
            /// <summary>
            /// Each shipment gets its own VAS object with 501 empty slots and Count 0, so shipments
            /// never share service lines.
            /// </summary>
            public VAS VAS = new VAS();
            public string deliveryRoute = string.Empty;
            public string lhRoute = string.Empty;
            public double declareValue = 0.00;
            public string sealNo = String.Empty;

            public string cmsOrderNo { get; set; }
            public string courierSaleId { get; set; }
            /// <summary>
            /// memberId (property, null by default) and memberID (field, empty by default) differ
            /// only in case and are separate storage, so a value set through one is not seen
            /// through the other.
            /// </summary>
            public string memberId { get; set; }
            public string memberID = String.Empty;
            public string sclLocation { get; set; }
            public string packageList { get; set; }

            public string isValid { get; set; }

            /*Package*/
            public PackageDetail PackageDetail = new PackageDetail();
            /// <summary>
            /// A new shipment counts as standard packaging until this is cleared.
            /// </summary>
            public bool packageStandard = true;
            public string gender = string.Empty;

            //EasyShip Full Label
            public bool easyShipFullLabel = false;

            public string PromotionCode { get; set; }
            public string PromotionProfile { get; set; }
            /// <summary>
            /// Nullable decimal, so a shipment with no promotion can hold null instead of 0;
            /// SaveShipment uses the same type.
            /// </summary>
            public decimal? PromotionDiscountAmount { get; set; }
            public string PromotionPurpose { get; set; }
            public string PromotionName { get; set; }
            public string PromotionExpirationLabel { get; set; }
            public string PromotionNote { get; set; }
            public string PromotionPackageType { get; set; }
            public string item_type { get; set; }
            public string sender_zipcode { get; set; }
            public double totalAmount { get; set; }
            public string bookingNo { get; set; }
            public double totalSurcharge { get; set; }
            public string Insurance { get; set; }
        }
        public class EasyShipParcelDetail
        {
            public string parcel_type_id { get; set; }
            public string parcel_type_desc { get; set; }
            public string width { get; set; }
            public string length { get; set; }
            public string height { get; set; }
            public string weight { get; set; }
        }
        /// <summary>
        /// A static auto-property with no initializer, so it is null until assigned, unlike most
        /// statics here that start with a new object.
        /// </summary>
        public static EasyShipParcelDetail easyShipParcelDetail { get; set; }
        public class EasyShipGoodsDetail
        {
            public string GoodsType { get; set; }
            public string GoodsTypeDetail { get; set; }
            public string GoodsProductName { get; set; }
            public string GoodsProductPrice { get; set; }
            public int? GoodsQty { get; set; }
            public string GoodsUnit { get; set; }
            public string GoodsColor { get; set; }
        }
        /// <summary>
        /// Also null until assigned, for the same reason as easyShipParcelDetail.
        /// </summary>
        public static EasyShipGoodsDetail easyShipGoodsDetail { get; set; }
        /// <summary>
        /// item always has Length 501 and every slot starts null, while Count is a separate field
        /// starting at 0; the number of real packages comes from Count, and an index past 500
        /// throws IndexOutOfRangeException.
        /// </summary>
        public class PackageDetail
        {
            public int Count = 0;
            public PackageItemDetail[] item = new PackageItemDetail[501];
            public int totalContent { get; set; }
        }
        /// <summary>
        /// Weights and charges are double, CBM and Factor are decimal (zero by default), and
        /// breadth, length and height are whole numbers.
        /// </summary>
        public class PackageItemDetail
        {
            public int packageNo { get; set; }
            public double Weight = 0.00;
            public string boxSize = string.Empty;
            public string DimBoxSize = string.Empty;
            public bool Packaging = false;

            public double Surcharge = 0.00;
            public double PaidByRecipientFee = 0.00;
            public double Discount = 0.00;
            public double vat = 0.00;

            public double PackageSurcharge = 0.00;
            public string SubPackageType = string.Empty;
            public int SumDimension = 0;
            public DateTime CreatedDate = new DateTime(1900, 1, 1);
            public bool SamplePackage = false;

            /// <summary>
            /// Each new package starts on the BASEPRICE scheme until another id is assigned.
            /// </summary>
            public string priceSchemeId = "BASEPRICE";
            public int breadth = 0;
            public int length = 0;
            public int height = 0;
            public double ChargeableWeight = 0;

            public decimal CBM = new decimal();
            public decimal Factor = new decimal();
            public string VASItems { get; set; }
            public int serviceAh { get; set; }
            public bool isWeighted { get; set; }
            public string package_type { get; set; }
        }
        /// <summary>
        /// Same slot layout as PackageDetail: 501 null VasItem slots and Count at 0, so each
        /// VasItem has to be created before its fields can be set.
        /// </summary>
        public class VAS
        {
            public int Count = 0;
            public VasItem[] item = new VasItem[501];
        }
        /// <summary>
        /// One service line whose Code has the same form as the VAS constants, with quantity,
        /// amount and VAT amount kept as separate values.
        /// </summary>
        public class VasItem
        {
            public string Code = string.Empty;
            public int QTY = 0;
            public double Amount = 0.00;
            public double VatAmount = 0.00;
            public string Remark = string.Empty;
        }
        public class App
        {
            public string app_id = string.Empty;
            public string app_key = string.Empty;
            public string url = string.Empty;
        }

        /// <summary>
        /// Has its own Rs232 with the same defaults as the terminal's; Weigh starts at 0.00, and
        /// manualWeight is a separate flag that starts false.
        /// </summary>
        public class WeightScale
        {
            public string Model = string.Empty;
            public Rs232 RS232 = new Rs232();
            public double Weigh = 0.00;
            public bool manualWeight = false;
        }
        /// <summary>
        /// Barcode and Receipt start empty; both image paths join Environment.CurrentDirectory to a
        /// file name with a backslash, computed once when the Printer is created.
        /// </summary>
        public class Printer
        {
            public string Barcode = "";
            public string Receipt = "";

            public string receipt_logo = Environment.CurrentDirectory + "\\receipt_logo.jpg";
            public string receipt_line = Environment.CurrentDirectory + "\\line_promotion.jpg";
        }

        /// <summary>
        /// Process-wide COD account state, starting with no account number and codAccountSelected
        /// false.
        /// </summary>
        public static string codAccountNo = "";
        public static bool codAccountSelected = false;
        public static bool payMentEdcRabbit = false;

        //DEV
        public static bool blnVersionDev = false;

        // EOD
        public static bool blnGenFile = false;
        public static bool blnSendSFTP = false;
        public static bool blnCloseEOD = false;

        //FAST-LANE
        public static bool blnFastlane = false;

        public static bool isForceClose = false;

        //GET KE USER IN ORDER TO CLOSE SHOP
        public static bool isCloseShop = false;

        // support notify 
        public static string LineTokenNotifySupport = "YOUR_LINE_NOTIFY_SUPPORT_TOKEN";

        //NORLABEX notify
        public static string LineTokenNotifyNORLABEX = "YOUR_LINE_NOTIFY_NORLABEX_TOKEN";

        public static bool isLockSize = false;
        public static bool isPackaging = false;

        public static string sizeId = string.Empty;
        public static string farmerId = string.Empty;
        public static string cutOffTime = string.Empty;
        /// <summary>
        /// Static dimensions kept apart from each PackageItemDetail's breadth, length and height,
        /// so setting these changes no package.
        /// </summary>
        public static int breadth = 0;
        public static int length = 0;
        public static int height = 0;

        public static List<MappingPackageType> MappingPackageTypes = new List<MappingPackageType>();

        /// <summary>
        /// A single shared dimension object, present from startup rather than null.
        /// </summary>
        public static DimentionModel LockedDimention = new DimentionModel();
    }
}
