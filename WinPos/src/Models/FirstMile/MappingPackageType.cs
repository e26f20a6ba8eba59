/*
 * Pairs a package type id with its ezpId, both as strings.
 */
namespace WinPos.Models.FirstMile
{
    public class MappingPackageType
    {
        public string id { get; set; }
        public string ezpId { get; set; }
    }
}
