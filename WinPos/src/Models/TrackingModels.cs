/*
 * Describes a consignment information request: login fields, a type string and a list of
 * ConsignmentInfo records. Each record holds sender and recipient details, COD and declared
 * values, flags, dates, status, and lists of charges and packages. No member has a JsonProperty
 * attribute, so when serialized the keys are the member names exactly as written, including the
 * underscores and the lowercase location.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class RALRIVEXConsignmentInfoRequest
    {
        /// <summary>
        /// The password and token sit in the same object as the consignment list.
        /// </summary>
        public string Password { get; set; }
        public string TokenString { get; set; }
        public string User { get; set; }
        /// <summary>
        /// Not initialized, so it is null until assigned.
        /// </summary>
        public List<ConsignmentInfo> Consignment { get; set; }
        public string Type { get; set; }
    }

    public class ConsignmentInfo
    {
        public string AccountIsDropOff { get; set; }
        public string AccountNumberReference { get; set; }
        public string BookingDate { get; set; }
        public string BookingNO { get; set; }
        public string CODAccountGroup { get; set; }
        /// <summary>
        /// Money fields are decimal, while counts and dates such as TotalPackage, BookingDate and
        /// EstDeliveryDate are strings whose format depends on whatever fills them.
        /// </summary>
        public decimal CODAmount { get; set; }
        public string CODCType { get; set; }
        public string Cod_Account_Id { get; set; }
        public string ConsignmentNo { get; set; }
        public string ConsignmentRefNo { get; set; }
        public string ConsignmentType { get; set; }
        public string CustomerID { get; set; }
        public string BranchCode  { get; set; }
        public string CustomerName { get; set; }
        public string CustomerRefNo { get; set; }
        public decimal DeclareValue { get; set; }
        public string DestinationDC { get; set; }
        public string EstDeliveryDate { get; set; }
        /// <summary>
        /// Flags are held as strings, not bools, so their values are compared as text.
        /// </summary>
        public string HCR_Flag { get; set; }
        public string INVR_Flag { get; set; }
        /// <summary>
        /// Internal setters: only code in this assembly can assign these two. Json.NET's default
        /// contract resolver does not write through non-public setters without a JsonProperty
        /// attribute, so deserialization leaves them null, while serialization still emits them.
        /// </summary>
        public string Last_Status { get; internal set; }
        public string Last_Status_Datetime { get; internal set; }
        public string MDE_Datetime { get; set; }
        public string MerchantID { get; set; }
        public string SenderType { get; set; }
        public string OriginDC { get; set; }
        public string Package_Type { get; set; }
        public string PaymentType { get; set; }
        public string Pickup_Type { get; set; }
        public string RecipientAddress { get; set; }
        public string RecipientContact { get; set; }
        public string RecipientDistrict { get; set; }
        public string RecipientEmail { get; set; }
        public string RecipientFax { get; set; }
        public string RecipientMobile1 { get; set; }
        public string RecipientMobile2 { get; set; }
        public string RecipientName { get; set; }
        public string RecipientPhone { get; set; }
        public string RecipientPostCode { get; set; }
        public string RecipientProvince { get; set; }
        public string RecipientRoad { get; set; }
        public string RecipientSoi { get; set; }
        public string RecipientSubDistrict { get; set; }
        public string Remark { get; set; }
        public string SOPStatus { get; set; }
        public string SatDel_Flag { get; set; }
        public string SenderAddress { get; set; }
        public string SenderContact { get; set; }
        public string SenderDistrict { get; set; }
        public string SenderEmail { get; set; }
        public string SenderFax { get; set; }
        public string SenderMobile1 { get; set; }
        public string SenderMobile2 { get; set; }
        public string SenderName { get; set; }
        public string SenderPhone { get; set; }
        public string SenderPostcode { get; set; }
        public string SenderProvince { get; set; }
        public string SenderRoad { get; set; }
        public string SenderSoi { get; set; }
        public string SenderSubDistrict { get; set; }
        public string Sender_Identity_Card_Number { get; set; }
        public string Sender_Identity_Card_Type { get; set; }
        public string Service { get; set; }
        public string TotalPackage { get; set; }
        public string location { get; set; }

        /// <summary>
        /// Both lists are null until assigned.
        /// </summary>
        public List<FreightChargeModel> Charge { get; set; }

        public List<PackageModel> Package { get; set; }
    }
}
