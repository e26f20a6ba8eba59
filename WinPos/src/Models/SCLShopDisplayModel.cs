/*
 * Describes one shop for display: branch id, type and name, a display sequence, recipient contact
 * and address fields, a recipient group and a package list. Every field is a string, so sorting by
 * displaySequence as text would put "10" before "9".
 */
namespace WinPos.Models 
{ 
    public class SCLShopDisplayModel 
    { 
        public string branchId { set; get; } 
        public string branchType { set; get; } 
        public string displaySequence { set; get; } 
        public string branchName { set; get; } 
        public string recipentName { set; get; } 
        public string recipentContact { set; get; } 
        public string recipentAddress { set; get; } 
        public string recipentRoad { set; get; } 
        public string recipentDistrict { set; get; } 
        public string recipentAmphur { set; get; } 
        public string recipentProvince { set; get; } 
        public string recipentPostalcode { set; get; } 
        public string recipentPostalcodeId { set; get; } 
        public string recipentMobile { set; get; } 
        public string recipentTelephone { set; get; } 
        public string recipentEmail { set; get; } 
        public string recipentGroup { set; get; } 
        /// <summary>
        /// Holds a single string, not a list, so any splitting falls to the code that reads it.
        /// </summary>
        public string packageList { set; get; } 
    } 
} 
