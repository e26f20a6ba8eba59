/*
 * Wraps a list of CMSDescriptionDetail rows, and the list stays null until it is assigned.
 */
using System.Collections.Generic; 
 
namespace WinPos.Models 
{ 
    public class CMSDescription 
    { 
        public List<CMSDescriptionDetail> cmsDescriptions { set; get; } 
    } 
} 
