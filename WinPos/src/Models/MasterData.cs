/*
 * Plain data classes that hold branch master data and its parts; they have no methods and nothing
 * in them checks values. MasterData gathers a Profile, the single branchOpen and branchConfig
 * objects, and many lists whose row types include the classes declared below. Property names mix
 * camelCase and PascalCase and differ between related classes, so code that binds by name must use
 * each spelling exactly as it stands. Value-type properties read as zero or false when never set,
 * while nullable ones keep absence apart from those values.
 */
using System;
using System.Collections.Generic;
using WinPos.Models.RAS;

namespace WinPos.Models
{
    /// <summary>
    /// Branch master data downloaded from the server. No property has an initializer, so any
    /// section the data leaves out stays null and must be checked before iterating.
    /// </summary>
    public class MasterData
    {
        /// <summary>
        /// Profile, PostalCode and RateSurcharge are PascalCase while every other property here is
        /// camelCase, so a name-based mapping must follow each spelling exactly.
        /// </summary>
        public Profile Profile { set; get; }
        public List<MasterPostalCode> PostalCode { set; get; }
        public List<MasterRateSurcharge> RateSurcharge { set; get; }
        public List<MasterVAS> vas { set; get; }
        public List<PhonePrefix> phonePrefix { set; get; }
        public List<MasterServices> services { set; get; }
        public List<Device> devices { set; get; }

        /// <summary>
        /// keRoyaltyRedeemlist holds LoyaltyRedeem rows and keRoyaltyEarninglist holds LoyaltyEarn
        /// rows; both property names are used as they stand.
        /// </summary>
        public List<LoyaltyRedeem> keRoyaltyRedeemlist { set; get; }
        public List<LoyaltyEarn> keRoyaltyEarninglist { set; get; }
        public List<MemberPriceModel> memberPrice { set; get; }
        public List<PromotionMasterModel> promotionMaster { set; get; }
        public List<OperationHolidaysModel> operationHolidays { set; get; }
        /// <summary>
        /// branchOpen, and branchConfig below, are single objects rather than lists, so callers
        /// read their members directly after the null check instead of iterating.
        /// </summary>
        public BranchOpen branchOpen { set; get; }
        public List<MasterPostalCodeCapacities> masterPostalCodeCapacities { set; get; }
        public List<MasterWeight> masterWeight { set; get; }
        public List<MasterConsignmentPrefixe> masterConsignmentPrefixes { set; get; }
        public List<MasterConsentMessages> consentMessages { set; get; }
        public List<MasterBlockSize> masterBlockSize { set; get; }
        public BranchConfig branchConfig { set; get; }
        public List<FuseMessages> fuseMessages { set; get; }
        public List<RASModel> ras { set; get; }
    }

    /// <summary>
    /// Wraps a single Profile under a lower-case profile property, whereas MasterData uses Profile.
    /// </summary>
    public class GetProfile
    {
        public Profile profile { set; get; }
    }

    /// <summary>
    /// A flat record for one branch: its own address, a separate set of sender address fields,
    /// tax-invoice header text, five receipt text lines and many flags. operatingDatetime and
    /// cutoffTime are strings and need parsing, whereas winscl_date is already a DateTime?.
    /// </summary>
    public class Profile
    {
        public string  branchId { set; get; }
        public string  branchName { set; get; }
        public string  contactPerson { set; get; }
        public string  homeAddress { set; get; }
        public string  road { set; get; }
        public string  district { set; get; }
        public string  amphur { set; get; }
        public string  province { set; get; }
        public string  postalCode { set; get; }
        public string  postalCodeId { set; get; }
        public string  telephone { set; get; }
        public string  mobile1 { set; get; }
        public string  mobile2 { set; get; }
        public string  email { set; get; }
        public string  consignmentPrefix { set; get; }
        public string  registerKey { set; get; }
        public string  senderName { set; get; }
        public string  senderContractPerson { set; get; }
        public string  senderHomeAddress { set; get; }
        public string  senderRoad { set; get; }
        public string  senderDistrict { set; get; }
        public string  senderAmphur { set; get; }
        public string  senderProvince { set; get; }
        public string  senderPostalCode { set; get; }
        public string  senderPostalCodeId { set; get; }
        public string  senderMobile1 { set; get; }
        public string  senderMobile2 { set; get; }
        public string  senderEmail { set; get; }
        public string  companyName { set; get; }
        public string  taxId { set; get; }
        public string  dmsId { set; get; }
        public string  operatingDatetime { set; get; }
        public string  taxinvoiceBranchName { set; get; }
        public string  receiptBranchName { set; get; }
        public string  taxinvoiceCompanyName { set; get; }
        public string  taxinvoiceAddress1 { set; get; }
        public string  taxinvoiceAddress2 { set; get; }
        public string  taxinvoicePostalCode { set; get; }
        public string  taxinvoiceTelephone { set; get; }
        public string  taxinvoiceId { set; get; }
        /// <summary>
        /// Every non-nullable bool here reads false when the data never sets it, so a flag that is
        /// left out cannot be told apart from an explicit false.
        /// </summary>
        public bool fcVatable { set; get; }
        public string  note { set; get; }
        public bool taxinvoiceFromServer { set; get; }
        public string ediUsername { set; get; }
        public string ediPassword { set; get; }
        public string apiKey { set; get; }
        public bool taxAbb { set; get; }
        public string erpId { set; get; }
        public string erpRegionId { set; get; }
        public string branchType { set; get; }
        public bool linepayEnable { set; get; }
        public bool dropoffEnable { set; get; }
        public bool sendToTelsavia { set; get; }
        public bool codEnable { set; get; }
        public bool creditEnable { set; get; }
        public bool qrpayEnable { set; get; }
        public bool sclEnable { set; get; }
        public bool vgiEnable { set; get; }
        /// <summary>
        /// connonLimit is a plain int, so an unset value reads 0 and cannot be told from an
        /// explicit 0, unlike delayMinuteAutoCutOff below.
        /// </summary>
        public int connonLimit { set; get; }
        public string cutoffTime { set; get; }
        public string routeId { set; get; }
        /// <summary>
        /// receiptText1 to receiptText5 are separate properties, so a sixth line would need a new
        /// property.
        /// </summary>
        public string receiptText1 { set; get; }
        public string receiptText2 { set; get; }
        public string receiptText3 { set; get; }
        public string receiptText4 { set; get; }
        public string receiptText5 { set; get; }
        public bool isConsignmentSuffix { set; get; }
        /// <summary>
        /// Spelled inActive here and in MasterRateSurcharge, inactive in MasterPostalCode and
        /// isActive in MasterVAS. All default to false, which under the last name has the reverse
        /// wording of the first two.
        /// </summary>
        public bool inActive { set; get; }
        public bool isNotPrintCopy { get; set; }
        public bool codpEnable { get; set; }
        public bool isPON { get; set; }
        public bool isQrPayment { get; set; }
        public bool isAirPay { get; set; }
        public bool isReqInfo { get; set; }
        public bool isConsentEnable { get; set; }
        public bool isShopeeLabelEnable { get; set; }
        /// <summary>
        /// Nullable, so an absent date stays null.
        /// </summary>
        public DateTime? winscl_date { get; set; }
        public string RTMType { set; get; }
        /// <summary>
        /// Nullable: null is kept apart from zero minutes.
        /// </summary>
        public int? delayMinuteAutoCutOff { set; get; }
    }

    public class MasterPostalCode
    {
        /// <summary>
        /// postalCodeId and postalCode are both strings, so leading zeros survive and matching is
        /// by text, not by number.
        /// </summary>
        public string  postalCodeId { set; get; }
        public string  postalCode { set; get; }
        public string  province { set; get; }
        public string  amphur { set; get; }
        public string  district { set; get; }
        public string  remark { set; get; }
        public string  pricezone { set; get; }
        public string  routeCode { set; get; }
        public string  linehualRoute { set; get; }
        /// <summary>
        /// Named esaSurcharged here but esaSurcharge in MasterBSA, so code that binds by name must
        /// use each class's own spelling.
        /// </summary>
        public bool esaSurcharged { get; set; }
        public string secondLinehualRoute { get; set; }
        public string serviceCode { get; set; }
        public string warningMessage { set; get; }
        public bool inactive { set; get; }
    }

    /// <summary>
    /// Prices are flat columns, priceZone1 to priceZone5 and pupZone1 to pupZone3, not a list, so
    /// adding a zone means adding a property.
    /// </summary>
    public class MasterRateSurcharge
    {
        public string branchId { set; get; }
        public string sizeId { set; get; }
        public string sizeDesc { set; get; }
        /// <summary>
        /// weightMax is a double but dimMax is an int, and dimMax reads 0 when unset.
        /// </summary>
        public double weightMax { set; get; }
        public int dimMax { set; get; }
        public string packageType { get; set; }
        public double discount { set; get; }
        /// <summary>
        /// Zone prices are doubles, while FreightChargeRequest and SaveShipmentRs carry amounts as
        /// decimal. Sums of doubles can differ from the same sums in decimal: in double, 0.1 + 0.2
        /// is not exactly 0.3.
        /// </summary>
        public double priceZone1 { set; get; }
        public double priceZone2 { set; get; }
        public double priceZone3 { set; get; }
        public double priceZone4 { set; get; }
        public double priceZone5 { set; get; }
        public double pupZone1 { set; get; }
        public double pupZone2 { set; get; }
        public double pupZone3 { set; get; }
        public bool inActive { set; get; }
        public int sequence { set; get; }
        public string sizeGroup { set; get; }
        /// <summary>
        /// Nullable bool, so null is a third state distinct from false.
        /// </summary>
        public bool? isDisplay { set; get; }
        public string groupType { set; get; }
        public int adjustDays { set; get; }
        /// <summary>
        /// Zone and IsWeighted are PascalCase in an otherwise camelCase class.
        /// </summary>
        public string Zone { set; get; }
        public bool IsWeighted { set; get; }
        /// <summary>
        /// Unlike dimMax, these three sides are nullable, so a missing side is null rather than 0.
        /// </summary>
        public int? breadth { set; get; }
        public int? length { set; get; }
        public int? height { set; get; }
    }

    /// <summary>
    /// Uses maxWeight where MasterRateSurcharge uses weightMax.
    /// </summary>
    public class BoxSize
    {
        /// <summary>
        /// Named size here where MasterRateSurcharge has sizeId. The two classes share packageType,
        /// sizeDesc and groupType by name.
        /// </summary>
        public string size { get; set; }
        public string packageType { get; set; }
        public string sizeDesc { get; set; }
        public double maxWeight { get; set; }
        public string groupType { get; set; }
    }

    /// <summary>
    /// Shares the postalCode, serviceCode, routeCode and linehualRoute names with MasterPostalCode,
    /// and adds branchId and zoneId.
    /// </summary>
    public class MasterBSA
    {
        public string branchId { set; get; }
        public string postalCode { set; get; }
        public string serviceCode { set; get; }
        public string routeCode { set; get; }
        public string linehualRoute { set; get; }
        public string zoneId { set; get; }
        public bool esaSurcharge { set; get; }
    }

    public class PhonePrefix
    {
        public string prefix { set; get; }
        public int digit { set; get; }
    }

    public class MasterServices
    {
        public string serviceCode { set; get; }
        /// <summary>
        /// Non-nullable, so it cannot express absence, and an unset value reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime commitTime { set; get; }
        /// <summary>
        /// transitDay reads 0 when unset and cannot be told apart from an explicit 0.
        /// </summary>
        public int transitDay { set; get; }
    }

    public class MasterVAS
    {
        public string branchId { set; get; }
        public string vasId { set; get; }
        public string vasDescription { set; get; }
        public double unitPrice { set; get; }
        public double discount { set; get; }
        /// <summary>
        /// vat is an int here, while Master.VasItem.VatAmount is a double.
        /// </summary>
        public int vat { set; get; }
        public bool issuedReceipt { set; get; }
        public int sequence { set; get; }
        public string saleType { set; get; }
        public bool isActive { set; get; }
        /// <summary>
        /// buyQty and getQty read 0 when unset, and nothing in this class checks them against each
        /// other or against buyVasId.
        /// </summary>
        public string buyVasId { set; get; }
        public int buyQty { set; get; }
        public int getQty { set; get; }
        /// <summary>
        /// VASCategory has the same spelling as VasModel.VASCategory, in a class whose other names
        /// are camelCase.
        /// </summary>
        public string VASCategory { set; get; }
    }

    public class Device
    {
        public string branchId { set; get; }
        public string computerName { set; get; }
        /// <summary>
        /// counterNo is numeric and counterName is text, and neither is derived from the other
        /// here.
        /// </summary>
        public int counterNo { set; get; }
        public string counterName { set; get; }
        public string macAddress { set; get; }
        public string ipAddress { set; get; }
        public string edcTerminal { set; get; }
        public string edcType { set; get; }
        public string userId { set; get; }
        public bool showVersionDesc { set; get; }
        public bool isFastlane { set; get; }
    }

    public class LoyaltyRedeem
    {
        public int redeemId { get; set; }
        public string branchId { get; set; }
        public string redeemName { get; set; }
        public string redeemType { get; set; }
        /// <summary>
        /// requiredKedollar and activeAlltime are strings, not a number and a bool, so they need
        /// parsing before any comparison.
        /// </summary>
        public string requiredKedollar { get; set; }
        public string redeemCode { get; set; }
        public string tier { get; set; }
        /// <summary>
        /// discountAmount and discountPercent are separate doubles, both 0 when unset, and this
        /// class does not say which one applies.
        /// </summary>
        public double discountAmount { get; set; }
        public double discountPercent { get; set; }
        public string activeAlltime { get; set; }
        /// <summary>
        /// Both range bounds are nullable, so either end may be missing.
        /// </summary>
        public DateTime? startDate { get; set; }
        public DateTime? endDate { get; set; }
        /// <summary>
        /// branch is a string kept apart from branchId, and the class does not relate the two.
        /// </summary>
        public string branch { get; set; }
    }

    public class LoyaltyEarn
    {
        public int earningId { get; set; }
        public string branchId { get; set; }
        public string earningCode { get; set; }
        public string earningName { get; set; }
        public string earningType { get; set; }
        public string tier { get; set; }
        /// <summary>
        /// pointEarning is an int and requiredAmount is a double, and both read 0 when unset.
        /// </summary>
        public int pointEarning { get; set; }
        public double requiredAmount { get; set; }
        /// <summary>
        /// Spelled activeAllTime here but activeAlltime in LoyaltyRedeem.
        /// </summary>
        public string activeAllTime { get; set; }
        public DateTime? startDate { get; set; }
        public DateTime? endDate { get; set; }
        /// <summary>
        /// As in LoyaltyRedeem, branch sits beside branchId with no link between them in this
        /// class.
        /// </summary>
        public string branch { get; set; }
    }
}
