 
/*
 * Keeps standartWeight and variance as strings, so they must be parsed before any numeric
 * comparison.
 */
namespace WinPos.Models 
{ 
    public class MasterWeight 
    { 
        public string standartWeight { get; set; } 
        public string variance { get; set; } 
        public bool isActive { get; set; } 
    } 
} 
