/*
 * Maps one package's number, total count, description and weight to and from JSON.
 */
using Newtonsoft.Json;

namespace WinPos.Models.SF
{
    public class PackageDetailModel
    {
        [JsonProperty("package_no")]
        public int PackageNo { get; set; }

        [JsonProperty("total_package")]
        public int TotalPackage { get; set; }

        /// <summary>
        /// The wire key is "remark", although the property is named DimWtPackageDesc.
        /// </summary>
        [JsonProperty("remark")]
        public string DimWtPackageDesc { get; set; }

        [JsonProperty("weight")]
        public double Weight { get; set; }
    }
}
