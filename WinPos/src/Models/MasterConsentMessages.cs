/*
 * Holds consent message text keyed by a string responseCode, with isActive and a nullable
 * createDate.
 */
using System; 

namespace WinPos.Models 
{ 
    public class MasterConsentMessages 
    { 
        public string responseCode { get; set; } 
        public string consentMessage { get; set; } 
        public bool isActive { get; set; } 
        public DateTime? createDate { get; set; } 
    } 
} 
