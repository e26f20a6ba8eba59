// Stand-in for ThaiNationalIDCard, the Thai ID-card reader's library, written from the project's
// calls (WinPos Extensions/DRABENEXClubExtension.cs). There is no card reader here, so readAll
// answers as the caller expects when no card can be read: null.
using System;

namespace ThaiNationalIDCard
{
    public class ThaiIDCard
    {
        /// <summary>Always null: no card reader is attached.</summary>
        public Personal readAll()
        {
            return null;
        }
    }

    /// <summary>The card holder's data, as the caller reads it.</summary>
    public class Personal
    {
        public string Citizenid { get; set; }
        public DateTime Birthday { get; set; }
        public DateTime Issue { get; set; }
        public DateTime Expire { get; set; }
        public string Sex { get; set; }
        public string Th_Prefix { get; set; }
        public string Th_Firstname { get; set; }
        public string Th_Lastname { get; set; }
        public string En_Prefix { get; set; }
        public string En_Firstname { get; set; }
        public string En_Lastname { get; set; }
        public string Address { get; set; }
        public string addrHouseNo { get; set; }
        public string addrVillageNo { get; set; }
        public string addrLane { get; set; }
        public string addrRoad { get; set; }
        public string addrTambol { get; set; }
        public string addrAmphur { get; set; }
        public string addrProvince { get; set; }
    }
}
