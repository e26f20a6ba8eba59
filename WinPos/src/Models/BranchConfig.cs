/*
 * Holds per-branch feature switches read from JSON with Newtonsoft. The plain bools read as false
 * when absent, while the last two are nullable and stay null.
 */
using Newtonsoft.Json; 

namespace WinPos.Models 
{ 
    public class BranchConfig 
    { 
        public string branchId { get; set; } 
        public bool isFuseEnable { get; set; } 
        public bool isHoldSop { get; set; }
        public bool isFarmerEnable { get; set; } 
        public bool isBlockShipmentLot { get; set; } 
        // ใช้งานพิมพ์ label ล่วงหน้าระดับ branch เมื่อ = 1 
        public bool isEnableLabelPresort { get; set; } 
        public bool isFuelEnable { get; set; }
        /// <summary>
        /// Binds the JSON key allow_bsd to allowBsd, while every other property binds by its own
        /// name.
        /// </summary>
        [JsonProperty("allow_bsd")]
        public bool? allowBsd { get; set; }
        public bool? allowAutoCutoff { get; set; }
    } 
} 
