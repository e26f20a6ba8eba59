/*
 * Records one holiday date with a description and the isActive, isPup and isDel flags. Both dates
 * are non-nullable DateTime, so unset ones read as DateTime.MinValue.
 */
using System; 
 
namespace WinPos.Models { 
    public class OperationHolidaysModel { 
        public DateTime holidayDate { get; set; } 
        public string holidayDesc { get; set; } 
        public bool isActive { get; set; } 
        public DateTime createdDate { get; set; } 
        public bool isPup { get; set; } 
        public bool isDel { get; set; } 
    } 
} 
