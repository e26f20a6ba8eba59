/*
 * Defines the request and response shapes exchanged when handling SOP bags and cages at a branch,
 * plus presort settings and a per-package record. Requests carry branch_id and usually user_id,
 * under the snake_case JSON keys set by the JsonProperty attributes. Two responses inherit from
 * their requests, so a deserialized response holds the request fields as well as the returned
 * ones. PackageSOPBagModel has no JSON attributes, so if it is serialized its keys are the member
 * names as written.
 */
namespace WinPos.Models
{
    using DropoffOnCounter.Models;
    using Newtonsoft.Json;

    public class CreateCageRequest
    {
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("user_id")]
        public string UserID { get; set; }
    }

    public class ChangeStatusBagRequest
    {
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("bag_no")]
        public string BagNo { get; set; }

        [JsonProperty("seal_no")]
        public string SealNo { get; set; }

        [JsonProperty("user_id")]
        public string UserID { get; set; }
    }

    public class CommandSOPBagRequest
    {
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("command_code")]
        public string CommandCode { get; set; }

        [JsonProperty("region_code")]
        public string RegionCode { get; set; }

        [JsonProperty("user_id")]
        public string UserID { get; set; }
    }

    /// <summary>
    /// Inherits branch_id, command_code, region_code and user_id, so one object holds both what was
    /// sent and the command_action, presort_option, bag_no and bag_detail that come back.
    /// </summary>
    public class CommandSOPBagResponse : CommandSOPBagRequest
    {
        [JsonProperty("command_action")]
        public string CommandAction { get; set; }

        [JsonProperty("presort_option")]
        public string PresortOption { get; set; }

        [JsonProperty("bag_no")]
        public string BagNo { get; set; }

        /// <summary>
        /// Typed as CageDetailModel from the DropoffOnCounter.Models namespace imported above.
        /// </summary>
        [JsonProperty("bag_detail")]
        public CageDetailModel BagDetail { get; set; }

    }

    /// <summary>
    /// One scanned package with its bag, presort and scan-out state; Weight is decimal,
    /// ScanOutDatetime is null until set, and Status takes a ScanOutStatus value.
    /// </summary>
    public class PackageSOPBagModel
    {
        public string BranchID { get; set; }
        public bool IsDropoff { get; set; }
        public string ConsignmentNo { get; set; }
        public int PackageNo { get; set; }
        public string PackageID { get; set; }
        public decimal Weight { get; set; }
        public bool IsSOP { get; set; }
        public string PresortOption { get; set; }
        public string Linehaul { get; set; }
        public string BagNo { get; set; }
        public string DisplayScanOut { get; set; }
        public string PayerId { get; set; }
        public System.DateTime? ScanOutDatetime { get; set; }
        public Enums.PresortEnum.ScanOutStatus Status { get; set; }
        public bool ProtectMode { get; set; }

        public string ScanRegion { get; set; }

        public MassageAlert MassageAlert { get; set; }

        public bool BagWeightLimit { get; set; }
    }

    public class PresortBranchModel
    {
        [JsonProperty("id")]
        public string ID { get; set; }

        [JsonProperty("branch_id")]
        public string BranchID { get; set; }

        [JsonProperty("presort_type")]
        public string PresortType { get; set; }

        [JsonProperty("printlabel_unwrap")]
        public bool PrintlabelUnwrap { get; set; }

        [JsonProperty("printlabel_text")]
        public string PrintlabelText { get; set; }
    }

    /// <summary>
    /// Reads the same id key as PresortBranchModel, but as an int, so an id that is not numeric can
    /// be read into the string model but not into this one.
    /// </summary>
    public class PresortBranchResponse
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("presort_option")]
        public string PresortOption { get; set; }

        [JsonProperty("activated")]
        public bool Activated { get; set; }

        [JsonProperty("printlabel_unwrap")]
        public bool LabelUnwrap { get; set; }
    }


    public class PresortPackageModel
    {
        [JsonProperty("id")]
        public string ID { get; set; }

        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("package_id")]
        public string PackageId { get; set; }
    }

    public class RemoveBagRequest
    {
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("bag_no")]
        public string BagNo { get; set; }

        [JsonProperty("user_id")]
        public string UserID { get; set; }
    }

    public class ScanPackageSOPBagRequest
    {
        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("consignment_no")]
        public string ConsignmentNo { get; set; }

        [JsonProperty("package_no")]
        public int PackageNo { get; set; }

        /// <summary>
        /// Typed as the ShipmentType enum, so code can only assign values of that enum.
        /// </summary>
        [JsonProperty("consignment_type")]
        public Enums.PresortEnum.ShipmentType ConsignmentType { get; set; }

        /// <summary>
        /// Nullable, so the request can hold no value at all, which is distinct from an explicit
        /// false.
        /// </summary>
        [JsonProperty ("protect_mode")]
        public bool? ProtectMode { get; set; }

        [JsonProperty("presort_option")]
        public string PresortOption { get; set; }

        [JsonProperty("bag_type")]
        public string BagType { get; set; }

        [JsonProperty("region_code")]
        public string RegionCode { get; set; }

        [JsonProperty("user_id")]
        public string UserId { get; set; }
    }

    /// <summary>
    /// Inherits every request field, then declares its own presort_option; this member hides the
    /// base PresortOption, so code reading through a ScanPackageSOPBagRequest reference gets the
    /// base property, not this one.
    /// </summary>
    public class ScanPackageSOPBagResponse : ScanPackageSOPBagRequest
    {
        [JsonProperty("presort_option")]
        public string PresortOption { get; set; }

        /// <summary>
        /// Not nullable, so a response without scan_datetime leaves DateTime.MinValue here.
        /// </summary>
        [JsonProperty("scan_datetime")]
        public System.DateTime ScanDatetime { get; set; }

        [JsonProperty("bag_no")]
        public string BagNo { get; set; }
    }

}
