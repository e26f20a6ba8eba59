/*
 * Data shapes for D2H work: a create request naming a branch and a user, a header list returned
 * under "d2h_header", and two per-package detail records. The request and header classes map to
 * snake_case JSON keys through Newtonsoft attributes. Both detail classes have no attributes, so
 * they serialize under their C# property names.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WinPos.Models
{
    public class D2HCreateRequest
    {
        /// <summary>
        /// JsonRequired makes Newtonsoft deserialization throw when "branch_id" is missing or null.
        /// The empty-string default only applies to objects built in code, so a new request
        /// serializes "" rather than null until the value is set.
        /// </summary>
        [JsonRequired, JsonProperty("branch_id")]
        public string BranchId { get; set; } = string.Empty;

        [JsonRequired, JsonProperty("user_id")]
        public string UserId { get; set; } = string.Empty;
    }

    /// <summary>
    /// With no JsonProperty attributes, JSON keys are the property names as written, for example
    /// "D2HNo" and "CODAmount".
    /// </summary>
    public class D2HDetail
    {
        public int ID { get; set; }
        public string D2HNo { get; set; }
        public bool CreatedShipment { get; set; }
        public string ConsignmentNo { get; set; }
        public int PackageNo { get; set; }
        public string CMSOrderNo { get; set; }
        public string PackageID { get; set; }
        public double Weight { get; set; }
        /// <summary>
        /// Dimensions are nullable whole numbers while Weight is a non-nullable double, so a
        /// package can carry a weight with no measured size. A null in the dimensions,
        /// ChargeableWeight, CBM or Factor means the value is absent, which is not the same as
        /// zero.
        /// </summary>
        public int? Width { get; set; }
        public int? Length { get; set; }
        public int? Height { get; set; }
        public double? ChargeableWeight { get; set; }
        public double? CBM { get; set; }
        public double? Factor { get; set; }
        public string DimWtPackageID { get; set; }
        public string MerchantID { get; set; }
        public string PayerID { get; set; }
        public string RecipientMobile { get; set; }
        public string RecipientName { get; set; }
        public string RecipientAddress { get; set; }
        public string RecipientPostalCode { get; set; }
        public string RecipientPostalCodeID { get; set; }
        public string ServiceCode { get; set; }
        public string SenderMobile { get; set; }
        public string SenderName { get; set; }
        public string SenderEmail { get; set; }
        public string CODAccountID { get; set; }
        public string CODType { get; set; }
        public decimal CODPercent { get; set; }
        public decimal CODAmount { get; set; }
        /// <summary>
        /// This is non-nullable, so a record that never sets it holds DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime SIPDate { get; set; }
        public decimal TRANS { get; set; }
        public decimal RAS { get; set; }
        public decimal FUEL { get; set; }
        public string LinehualRoute { get; set; }
        public string RouteCode { get; set; }
        public string DCCode { get; set; }
        public string DCZone { get; set; }
        public string BatchType { get; set; }
    }
    public class D2HHeaderResponse
    {
        [JsonProperty("d2h_header")]
        public List<D2HHeader> D2HHeader { get; set; }
    }
    public class D2HHeader
    {
        [JsonProperty("d2h_no")]
        public string D2HNo { get; set; }
        [JsonProperty("create_date")]
        public DateTime? CreateDate { get; set; }
        /// <summary>
        /// Output writes the key as "complete_Date". On input, Newtonsoft falls back to a
        /// case-insensitive match, so "complete_date" also binds.
        /// </summary>
        [JsonProperty("complete_Date")]
        public DateTime? CompleteDate { get; set; }
        [JsonProperty("create_by")]
        public string CreateBy { get; set; }
        [JsonProperty("branch_id")]
        public string BranchID { get; set; }
        [JsonProperty("status")]
        public string Status { get; set; }
    }
    /// <summary>
    /// Weight, Surcharge and Discount are decimal here, while D2HDetail.Weight is double, so
    /// copying between the two needs an explicit conversion.
    /// </summary>
    public class D2HPackageDetail
    {
        public string D2HNo { get; set; }
        public string ConsignmentNo { get; set; }
        public int PackageNo { get; set; }
        public string PackageID { get; set; }
        public decimal Weight { get; set; }
        public string DimWtPackageID { get; set; }
        public decimal Surcharge { get; set; }
        public decimal Discount { get; set; }
        public string PriceSchemeID { get; set; }
    }
}
