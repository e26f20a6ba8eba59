 
/*
 * Describes a package type with PascalCase members: id, description, a RateId, and nullable int
 * dimensions that stay null when not given.
 */
namespace WinPos.Models 
{ 
    public class MasterPackage 
    { 
        public string PackageId { get; set; } 
        public string PackageDesc { get; set; } 
        public int? Length { get; set; } 
        public int? Breadth { get; set; } 
        public int? Height { get; set; } 
        public string RateId { get; set; } 
    } 
} 
