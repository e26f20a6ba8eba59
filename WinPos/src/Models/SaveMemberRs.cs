 
/*
 * Returns the save result as a string statusCode and statusDesc.
 */
namespace WinPos.Models 
{ 
    public class SaveMemberRs 
    { 
        public string statusCode { set; get; } 
        public string statusDesc { set; get; } 
    } 
} 
