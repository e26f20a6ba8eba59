/*
 * Wraps the list of SCLShopDisplayModel entries, and the list stays null until assigned.
 */
using System.Collections.Generic; 
 
namespace WinPos.Models 
{ 
    public class SCLShopModel 
    { 
        public List<SCLShopDisplayModel> sclDisplay { get; set; } 
    } 
} 
