/*
 * Plain data classes for the create-shipment call and for saving a shipment. CreateShipmentRq
 * holds flat shipment fields plus four nested objects for profile, realSender, sender and
 * recipient. CreateShipmentRs holds the reply, and SaveShipmentRq groups a shipment with
 * SavePackageDetail and SaveShipmentVas lists. The classes have no logic. Under default Json.NET
 * settings each property name is its JSON key, so renaming a property changes the wire format
 * unless a JsonProperty attribute pins the key.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    /// <summary>
    /// The nested profile, realSender, sender and recipient objects are null until the caller
    /// assigns them, because no constructor creates them.
    /// </summary>
    public class CreateShipmentRq
    {
        public string consignmentNo { get; set; }
        public string serviceCode { get; set; }
        public bool packageStandard { get; set; }
        public string shipmentType { get; set; }
        public string memberId { get; set; }
        public string codAccountId { get; set; }
        /// <summary>
        /// codAmount and minCoverage are double, while CreateShipmentRs.fuelCost is decimal, so
        /// arithmetic that mixes them needs an explicit cast.
        /// </summary>
        public double codAmount { get; set; }
        public string remark { get; set; }
        public string codAccountGroup { get; set; }
        public double minCoverage { get; set; }
        public string sclLocation { get; set; }
        public int shipmentPriority { get; set; }
        /// <summary>
        /// Initialized to true, so a new request sends true unless a caller clears it.
        /// Deserializing JSON that omits the key also leaves it true, not false.
        /// </summary>
        public bool isSkipPos { get; set; } = true;
        public string productCode { get; set; }
        public string productDescription { get; set; }
        /// <summary>
        /// Nullable, so it stays null unless set, unlike the other numeric fields, which default to
        /// zero.
        /// </summary>
        public Nullable<int> productItemId { get; set; }
        public string productItemRemark { get; set; }
        public string cmsOrderNo { get; set; }
        public string packageList { get; set; }
        /// <summary>
        /// Pins the JSON key to the lower-case name instead of the property's own capitalization.
        /// </summary>
        [JsonProperty("individualgrade")]
        public string IndividualGrade { get; set; }
        public string courierSaleId { get; set; }
        public string estDelDate { get; set; }

        public ProfileCreateShipment profile { get; set; }
        public RealSenderCreateShipment realSender { get; set; }
        public SenderCreateShipment sender { get; set; }
        public RecipientCreateShipment recipient { get; set; }

    }

    public class ProfileCreateShipment {
        public string branchId { get; set; }
        public string userId { get; set; }
        public string computerName { get; set; }
    }

    public class RealSenderCreateShipment
    {
        public string idCard { get; set; }
        public string passPort { get; set; }
        public string realSenderName { get; set; }
    }

    public class SenderCreateShipment {
        public string mobileNo { get; set; }
        public string phoneNo { get; set; }
        public string senderName { get; set; }
        public string senderEmail  { get; set; }
        public string farmerId { get; set; }
    }

    public class RecipientCreateShipment
    {
        public string mobileNo { get; set; }
        public string phoneNo { get; set; }
        public string recipientName { get; set; }
        public string recipientAddress1 { get; set; }
        public string recipientAddress2 { get; set; }
        public string recipientDistrict { get; set; }
        public string recipientAmphur { get; set; }
        public string recipientProvince { get; set; }
        public string recipientPostalCode { get; set; }
        public string recipientPostalCodeId  { get; set; }
    }
    /// <summary>
    /// Reply to the create call. recipient and bsa stay null when the JSON omits them.
    /// </summary>
    public class CreateShipmentRs
    {
        public Status status { get; set; }
        public string consignmentNo { get; set; }
        public bool isAddService { get; set; }
        public RecipientRs recipient { get; set; }
        public BSARs bsa { get; set; }
        public decimal fuelCost { get; set; }
    }
    /// <summary>
    /// Uses PascalCase property names, unlike the camelCase request classes. Json.NET matches names
    /// case-insensitively when reading by default, but writes them exactly as declared.
    /// </summary>
    public class RecipientRs
    {
        public string RecipientName { get; set; }
        public string RecipientAddress { get; set; }
        public string RecipientDistrict { get; set; }
        public string RecipientAmphur { get; set; }
        public string RecipientProvince { get; set; }
        public string RecipientPostalCode { get; set; }
        public string RecipientPostalCodeId { get; set; }
    }
    public class BSARs
    {
        public string ServiceCode { get; set; }
        public string RouteCode { get; set; }
        public string LinehualRoute { get; set; }
        public string ZoneId { get; set; }
        public string EsaSurcharge { get; set; }
        public string BatchType { get; set; }
        public string DcCode { get; set; }
    }

    /// <summary>
    /// branchId sits at the top level here rather than inside a profile object. Both lists are null
    /// until assigned.
    /// </summary>
    public class SaveShipmentRq
    {
        public string branchId { get; set; }
        public SaveShipment shipment { get; set; }
        public List<SavePackageDetail> packageDetail { get; set; }
        public List<SaveShipmentVas> shipmentVas { get; set; }

    }
}
