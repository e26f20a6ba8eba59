/*
 * Reply shape for a consignment look-up: flags and tier at the top, one detail record and a list
 * of packages. The detail and package classes tell Newtonsoft to skip null JSON values, so each
 * property keeps its declared default or initializer when the reply sends null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WinPos.Models.Shipment
{
    /// <summary>
    /// Reply of Shipment/GetDataByConsignment: a booked shipment with the parcels saved for it.
    /// </summary>
    public class GetDataByConsignment
    {
        public string tier { get; set; }
        public bool isAddService { get; set; }
        public bool vasIdSD { get; set; }
        public bool vasIdPUP { get; set; }
        public GetDataByConsignmentDetail consignmentDetail { get; set; }
        /// <summary>
        /// No initializer, so packageDetail is null when the reply omits the list.
        /// </summary>
        public List<GetDataByConsignmentPackage> packageDetail { get; set; }
    }

    /// <summary>
    /// An amount the back end leaves null reads as 0.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class GetDataByConsignmentDetail
    {
        public string senderMobile1 { get; set; }
        public string recipientName { get; set; }
        public string recipientMobile1 { get; set; }
        public string recipientMobile2 { get; set; }
        public string recipientDistrict { get; set; }
        public string recipientAmphur { get; set; }
        public string recipientProvince { get; set; }
        public string recipientPostalCode { get; set; }
        public string recipientPostalCodeId { get; set; }
        /// <summary>
        /// createdDate is nullable here but not on the package class, where an absent date stays
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? createdDate { get; set; }
        public bool isPkgStd { get; set; }
        public string serviceCode { get; set; }
        public string productCode { get; set; }
        public string shipmentType { get; set; }
        public string routeCode { get; set; }
        public string linehualRoute { get; set; }
        public double declareValue { get; set; }
        public string sealNo { get; set; }
        public double codAmount { get; set; }
        public string codAccountId { get; set; }
        public double codSurchargePercentage { get; set; }
        public string codAccountGroup { get; set; }
        /// <summary>
        /// packageList is a single string, separate from the packageDetail list on the parent
        /// object.
        /// </summary>
        public string packageList { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// surcharge is nullable while the other amounts are not, so an absent surcharge stays
        /// null, not 0.
        /// </summary>
        public double? surcharge { get; set; }
        public string PromotionCode { get; set; }
        public string PromotionProfile { get; set; }
        public string PromotionPurpose { get; set; }
        public string PromotionName { get; set; }
        public string PromotionExpirationLabel { get; set; }
        public string PromotionNote { get; set; }
        public string PromotionPackageType { get; set; }
        /// <summary>
        /// PromotionDiscountAmount is a nullable decimal, unlike the double amounts above, so
        /// mixing it with them needs an explicit cast and a null check.
        /// </summary>
        public decimal? PromotionDiscountAmount { get; set; }
    }

    /// <summary>
    /// With nulls ignored, subPackageType keeps its empty-string initializer when the reply sends
    /// null, and non-nullable numbers, flags and dates keep their defaults.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class GetDataByConsignmentPackage
    {
        public string packageType { get; set; }
        /// <summary>
        /// dimWeight is text while weight is a double, so only weight can be used in arithmetic
        /// without parsing.
        /// </summary>
        public string dimWeight { get; set; }
        public double weight { get; set; }
        public bool packaging { get; set; }
        public decimal? paidByRecipientFee { get; set; }
        public string subPackageType { get; set; } = string.Empty;
        public int size { get; set; }
        public DateTime createdDate { get; set; }
        public bool samplePkg { get; set; }
        public string GoodsType { get; set; }
        public string GoodsTypeDetail { get; set; }
        public string GoodsProductName { get; set; }
        /// <summary>
        /// GoodsProductPrice is a string and GoodsQty a nullable int, so a missing quantity reads
        /// as null, not 0.
        /// </summary>
        public string GoodsProductPrice { get; set; }
        public int? GoodsQty { get; set; }
        public string GoodsUnit { get; set; }
        public string GoodsColor { get; set; }
        /// <summary>
        /// Breadth, Length and Height are whole numbers; any dimension the reply leaves out or
        /// sends as null stays 0.
        /// </summary>
        public int Breadth { get; set; }
        public int Length { get; set; }
        public int Height { get; set; }
    }
}
