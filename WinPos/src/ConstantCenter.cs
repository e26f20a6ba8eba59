/*
 * Holds the fixed values the rest of the program reads: string codes, numeric limits, field-name
 * patterns, masking settings and user-interface text, grouped into nested classes by topic. No
 * logic runs here. Callers read fields directly, as ConstantCenter.Name or
 * ConstantCenter.Group.Name. Members declared const are copied into each caller's compiled code,
 * so changing one needs a rebuild of every assembly that uses it. The readonly static fields,
 * arrays and lists are single shared objects read at run time.
 */
using System.Collections.Generic;

namespace WinPos
{
    /// <summary>
    /// A non-static class with only constant and static members; every value is reached through the
    /// type name, and no instance is needed.
    /// </summary>
    public class ConstantCenter
    {
        public const string All = "All";
        public const string Sender = "Sender";
        public const string Recipient = "Recipient";
        public const string RadioButtonProduct = "rdoProduct";
        /// <summary>
        /// This is a verbatim string, so its backslashes are literal, and the trailing backslash
        /// lets a file name be appended directly: PathLicenscPlatePDF + "a.pdf" yields
        /// D:\POS\LicenscPlatePDF\a.pdf.
        /// </summary>
        public const string PathLicenscPlatePDF = @"D:\POS\LicenscPlatePDF\";

        /// <summary>
        /// This constant and AddressLimitLength below both hold 150 but are independent, so
        /// changing one leaves the other as it is.
        /// </summary>
        public const int limitLenghtAddress1 = 150;
        /// <summary>
        /// Because these are readonly static rather than const, they are set when the type
        /// initializes and are not copied into callers, and they cannot be used as switch case
        /// labels or attribute arguments.
        /// </summary>
        public readonly static decimal VAT = 7;
        public readonly static decimal MinCoverageDefault = 2000;
        public readonly static decimal DeclareValueDefault = 100000;
        public const int CutOffBookingInHours = 15;

        public const int AddressLimitLength = 150;

        public const int limitRetry = 3;

        /// <summary>
        /// readonly fixes only the array reference; an element can still be overwritten, and every
        /// reader sees the change. Each pattern begins or ends with an asterisk, and the letter
        /// case is kept as written.
        /// </summary>
        public readonly static string[] MaskPhoneFields = { "*mobile", "mobile*", "*mobile*", "*member_id*", "*cust_name", "*Phone*", "*keyword*" };
        public readonly static string[] MaskPasswordFields = { "*Password", "*token*" };
        public readonly static string[] MaskCitizenFields = { "*citizenId*", "*idCard*" };
        public readonly static string[] MaskPassportFields = { "*Passport*" };
        public readonly static string[] IndividualCanUsePrefixCoupon = { "SRB", "SRF" };

        /// <summary>
        /// The leading '|' is part of the value, not a separator added later.
        /// </summary>
        public const string BillPaymentCode = "|010756300003700";
        public const int MaxConsignmentPerPage = 100;
        /// <summary>
        /// The first entry is a single space; the rest mix abbreviations ending in a period with
        /// the full words.
        /// </summary>
        public readonly static string[] AddressPrefix = { " ", "ต.", "อ.", "จ.", "ตำบล", "อำเภอ", "แขวง", "เขต", "จังหวัด" };

        /// <summary>
        /// With no explicit values, the members take 0 to 3 in declaration order, so inserting or
        /// reordering a member changes the number of every member after it wherever these are
        /// stored or compared as integers.
        /// </summary>
        public enum MaskingType
        {
            Password,
            Phone,
            Citizen,
            Passport
        }

        public class DimensionTH
        {
            public const string Width = "กว้าง";
            public const string Length = "ยาว";
            public const string Height = "สูง";
        }
        public class RAS
        {
            public const string AllPackage = "ALL";
        }
        public class TrackingStatus
        {
            public const string DROP = "DROP";
            public const string PUP = "PUP";
            public const string MED = "MED";
        }

        public class PriceMember
        {
            public const string Individual = "Individual";
        }
        public class ConsignmentType
        {
            public const string Normal = "Normal";
        }
        public class PriceSchemeId
        {
            public const string IndividualPrice = "INDIVIDUAL";
            public const string BasePrice = "BASEPRICE";
            public const string CodkPrice = "CODKPRICE";
            public const string TierPrice = "TIERPRICE";
            public const string SFPrice = "SFPRICE";
            public const string MSPPrice = "MSPPRICE";
        }

        public class TELSAVIASourceType
        {
            public const string POS = "POS";
            public const string Dropoff = "Dropoff";
        }

        public class ShipmentType
        {
            /// <summary>
            /// Values differ in case and spacing ("STANDARD" against "Normal shipment"), and
            /// ordinary string equality is case-sensitive, so callers must match the exact text.
            /// </summary>
            public const string Normal = "Normal shipment";
            public const string PreMde = "Pre-MDE";
            public const string Shop = "Shop";
            public const string SelfCollection = "SelfCollection";
            public const string KEApp = "KEApp";
            public const string Standard = "STANDARD";
            public const string Express = "EXPRESS";
            public const string EasyShip = "EasyShip";
            public const string Shipment = "Shipment";
            public const string PBR = "PBR";
            public const string MSP = "MSP";
            public const string D2H = "D2H";
            public const string BSD = "BSD";
            public const string D2D = "D2D";
            public const string FullTruckLoad = "FULLTRUCKLOAD";
            public const string RollPallet = "ROLLPALLET";
        }

        public class SenderType
        {
            public const string LT = "LT";
            public const string RKA = "RKA";
            public const string CKA = "CKA";
            public const string SKA = "SKA";
        }

        public class Payments
        {
            public const string Card = "Card";
            public const string RABBIT = "RABBIT";
            public const string LINEPAY = "LINEPAY";
            public const string QRPay = "QRPay";
            public const string CASH = "CASH";
            public const string AIRPay = "AIRPay";
            public const string WE_ALI = "WE_ALI";
            public const string KEWALLET = "KEWALLET";
            public const string RABBITCASH = "RABBITCASH";
        }

        public class ServiceCode
        {
            public const string SameDay = "SD";
            public const string AnteMeridiem = "AM";
            public const string NextDay = "ND";
            public const string TwoDay = "2D";
            public const string ThreeDay = "3D";
            public const string FourDay = "4D";
            public const string FiveDay = "5D";
        }
        public class BoolStringValue
        {
            /// <summary>
            /// These are strings, not bools, so a check must compare against "1" or "0" as text.
            /// </summary>
            public const string True = "1";
            public const string False = "0";
        }

        public class PrintStatus
        {
            public const string Reprint = "Reprint";
            public const string Cancel = "Cancel";
            public const string Copy = "Copy";
        }

        public class PackageTypeName
        {
            public const string XXL = "XXL";
        }

        public class PackageGroupType
        {
            /// <summary>
            /// StandardBox has the same text as ShipmentType.Standard, so a bare string cannot tell
            /// which group it came from.
            /// </summary>
            public const string FruitBox = "FRUIT";
            public const string DrabenexFruitBox = "KEXFRUIT";
            public const string StandardBox = "STANDARD";
        }

        public class Booking
        {
            /// <summary>
            /// CashOnPickup is the string "0", while ExtendBookingMinute is an int, so the two are
            /// used in different kinds of expressions.
            /// </summary>
            public const string CashOnPickup = "0";
            public const string AutoBooking = "AutoBooking";
            public const int ExtendBookingMinute = 60;
        }
        public class SOPStatus
        {
            /// <summary>
            /// SOPStatus and ActiveStringValue both use "Y" and "N", so a stored value alone does
            /// not show which of the two it belongs to.
            /// </summary>
            public const string Yes = "Y";
            public const string No = "N";
        }
        public class EDIConsignmentInfo
        {
            public const string User = "POS";
            public const string Method = "RALRIVEX_Consignment_Info";
            public const string Password = "<EDI_PASSWORD>";
            public const string TokenString = "<EDI_TOKEN>";
        }
        
        public class Masking
        {
            public class Telephone
            {
                /// <summary>
                /// All three masking groups use 'X'. Telephone pairs a start value with an end
                /// value, while Citizen and Passport share a start of 6 and differ only in
                /// plusDigit, 3 against 4.
                /// </summary>
                public const int startDigit = 2;
                public const int endDigit = 6;
                public const char character = 'X';
            }
            public class Citizen
            {
                public const int startDigit = 6;
                public const int plusDigit = 3;
                public const char character = 'X';
            }
            public class Passport
            {
                public const int startDigit = 6;
                public const int plusDigit = 4;
                public const char character = 'X';
            }
        }

        public class CloseShopType
        {
            /// <summary>
            /// "Normal" also appears in ConsignmentType and CloseShopStatusConst, so comparing
            /// strings cannot tell these three apart.
            /// </summary>
            public const string Normal = "Normal";
            public const string NonFreight = "NonFreight";
            public const string Dropoff = "Dropoff";
        }
        public class CouponType
        {
            public const string BZB = "KEXKC";
            public const string KCWND = "KCWND";
        }
        public class ConsignmentPrefix {
            public const string DRABENEX = "DRABENEX";
        }
        public class SF
        {
            public const string SearchConsignment = "cons";
            public const string Source = "SF";
        }
        public class ActiveStringValue
        {
            public const string Active = "Y";
            public const string InActive = "N";
        }
        public class Message
        {
            public const string AdditionalRemark = "ระบุจำนวนคอนและความต้องการเพิ่มเติม";
        }
        public class CloseShopStatusConst
        {
            public const string Normal = "Normal";
            public const string Closing = "Closing";
            public const string Closed = "Closed";
        }
        public class CourierSaleConst
        {
            public const string CourierSale = "Courier sale";
        }
        public class IMPConst
        {
            public const string DiscountProfile = "IMP-Discount";
            public const string CouponProfile = "IMP-Coupon";
            public const string DiscountText = "ส่วนลดที่ใช้อยู่";
            /// <summary>
            /// A const may be set from another const; this one is fixed at compile time to the same
            /// text as SenderType.LT and follows it after a rebuild.
            /// </summary>
            public const string UseTypeLT = ConstantCenter.SenderType.LT;
            public const string UseTypeRKA = ConstantCenter.SenderType.RKA;
            public const int PageSize = 10;
        }
        public class CODDetailConst
        {
            public const string DefaultGoodsType = "ไซส์";
            public const string DefaultGoodsUnit = "ชิ้น";
            /// <summary>
            /// The trailing spaces are part of the value, so trimming or editing them changes the
            /// text shown.
            /// </summary>
            public const string GoodsProductPlaceholder = "กรอกชื่อสินค้า เช่น เสื้อยืด DRABENEX คอลเล็กชั่นหน้าร้อน       "; 
            public class TypeSize
            {
                public const string Name = "ไซส์";
                /// <summary>
                /// These placeholders also end in spaces that belong to the value, as the product
                /// placeholder above does.
                /// </summary>
                public const string Placeholder = "กรอกขนาด เช่น S M         ";
            }
            public class TypeWeight
            {
                public const string Name = "น้ำหนัก";
                public const string Placeholder = "กรอกน้ำหนัก เช่น 1 กก       ";
            }
            public class TypeDimension
            {
                public const string Name = "ปริมาตร";
                public const string Placeholder = "กรอกขนาด เช่น กxยxส       ";
            }
        }
        public class Receipt_FullAddress_V2
        {
            public const string LabelIdentityCard = "หมายเลขประชาชน";
            public const string LabelIdentityPassport = "หมายเลขพาสปอร์ต";
            /// <summary>
            /// Kept as a string so the leading zeros survive; parsing it as a number would give 0.
            /// </summary>
            public const string TextDefaultIsHQ = "00000";
            public const string TextIsHQ = "สำนักงานใหญ่";
        }
        public class ExtraCareForKBD
        {
            /// <summary>
            /// readonly stops the field from being reassigned, but Add or Remove on the list
            /// changes it for every reader.
            /// </summary>
            public static readonly List<string> BranchTyeKBD= new List<string>() { "KBDS", "KBDM", "KBDL" };
        }
        public class LicensePlateDetailConst
        {
            /// <summary>
            /// This field is neither const nor readonly. The list is built once when the type first
            /// initializes, and both the field and its contents can be replaced or changed later by
            /// any caller.
            /// </summary>
            public static List<string> ListDefaultPackage = new List<string>()
            { 
                "PKG1567",
                "PKG02",
                "PKG1668"
            };
            /// <summary>
            /// Both limits are plain integers compiled into callers.
            /// </summary>
            public const int ConditionWeightFillDimension = 3;
            public const int LimitDimensionCM = 205;
            public const string MessageRow0InPackage = "ใช้กล่องfennezoมาตรฐาน";
            public const string MessageRow0InDimension = "ขนาดที่ใช้บ่อย";
        }
        public class SFPromotion
        {
            public const string SFMember = "SFMEM";
            /// <summary>
            /// Like VAT above, this decimal is readonly static, so it is read at run time rather
            /// than copied into callers.
            /// </summary>
            public readonly static decimal DiscountInterSF = 100;
        }
        public class TruckLoadConst
        {
            public const string txtRemark = "ระบุหมายเลขออเดอร์และราคาต้นทุน";
            /// <summary>
            /// This is text rather than a number, so it must be parsed before any arithmetic.
            /// </summary>
            public const string txtSurchage = "0.00";
            public const string printIconTruckLoad = "truckLoad";
            public const string printIconRollPallet = "rollPallet";
        }
    }
}
