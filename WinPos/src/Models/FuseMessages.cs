 
/*
 * Holds one message text keyed by an int messageId, with an isActive flag.
 */
namespace WinPos.Models 
{ 
    public class FuseMessages 
    { 
        public int messageId { get; set; } 
        public string messageDesc { get; set; } 
        public bool isActive { get; set; } 
    } 
} 
