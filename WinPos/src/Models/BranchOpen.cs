 
/*
 * Holds seven day-of-week flags, Monday to Sunday, for one branch id. Each is a plain bool, so an
 * unset day reads as not open.
 */
namespace WinPos.Models 
{ 
    public class BranchOpen 
    { 
        public string branchId { get; set; } 
        public bool isOpenMon { get; set; } 
        public bool isOpenTue { get; set; } 
        public bool isOpenWed { get; set; } 
        public bool isOpenThu { get; set; } 
        public bool isOpenFri { get; set; } 
        public bool isOpenSat { get; set; } 
        public bool isOpenSun { get; set; } 
    } 
} 
