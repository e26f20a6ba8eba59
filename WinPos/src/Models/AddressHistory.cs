 
/*
 * Holds one set of contact details as plain strings: three telephone numbers, a contact person and
 * email, a split postal address, a tier and a farmerId. Nothing here validates or links the
 * fields, so any of them may be null or empty.
 */
namespace WinPos.Models 
{ 
    public class AddressHistory 
    { 
        public string telephoneNo1 { get; set;} 
        public string telephoneNo2 { get; set;} 
        public string telephoneNo3 { get; set;} 
        public string contactPerson { get; set;} 
        public string contractEmail { get; set;} 
        public string contractAddress1 { get; set;} 
        public string contractAddress2 { get; set;} 
        public string contractVilage { get; set;} 
        public string contractMoo { get; set;} 
        public string contractSoi { get; set;} 
        public string contractRoad { get; set;} 
        public string contractPostalCode { get; set;} 
        /// <summary>
        /// Stored apart from contractPostalCode as its own string, and nothing here checks that the
        /// two agree.
        /// </summary>
        public string contractPostalCodeId { get; set;} 
        public string contractProvince { get; set;} 
        public string contractAmphur { get; set;} 
        public string contractDistrict { get; set;} 
        public string tier { get; set;} 
        public string farmerId { get; set;} 
    } 
} 
