/*
 * Shop location search response: ResSearchSCLShopModel holds a list of locations, each with an
 * address block, opening hours and effective and updated times. Text values come as En/Th pairs,
 * each in its own small class with the same two string members. Since these classes are distinct
 * types, one pair cannot be assigned to a property of another pair type without copying the
 * values. The classes hold data only.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResNameSCLShopModel 
    {
        public string En { get; set; }
        public string Th { get; set; }
    }

    public class ResTypeSCLShopModel
    {
        public string En { get; set; }
        public string Th { get; set; }
    }

    public class ResShortAddressSCLShopModel
    {
        public string En { get; set; }
        public string Th { get; set; }
    }

    public class ResFullAddressSCLShopModel
    {
        public string En { get; set; }
        public string Th { get; set; }
    }

    public class ResAddress1SCLShopModel
    {
        public string En { get; set; }
        public string Th { get; set; }
    }

    public class ResAddress2SCLShopModel
    {
        public string En { get; set; }
        public string Th { get; set; }
    }

    public class ResSubDistrictSCLShopModel
    {
        public string En { get; set; }
        public string Th { get; set; }
    }

    public class ResDistrictSCLShopModel
    {
        public string En { get; set; }
        public string Th { get; set; }
    }

    public class ResProvinceSCLShopModel
    {
        public string En { get; set; }
        public string Th { get; set; }
    }

    /// <summary>
    /// One shop's address: identifiers, bilingual name and type, address parts as En/Th pairs, and
    /// postal code, cut-off time, zone, region, mobile and image link as strings.
    /// </summary>
    public class ResAddressSCLShopModel
    {
        public string Number { get; set; }
        public string Code { get; set; }
        public ResNameSCLShopModel Name { get; set; }
        public string Group { get; set; }
        public ResTypeSCLShopModel Type { get; set; }
        /// <summary>
        /// Nullable, so a shop may come without coordinates; Distance is a plain double and always
        /// has a value.
        /// </summary>
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
        public double Distance { get; set; }
        public ResShortAddressSCLShopModel ShortAddress { get; set; }
        public ResFullAddressSCLShopModel FullAddress { get; set; }
        public ResAddress1SCLShopModel Address1 { get; set; }
        public ResAddress2SCLShopModel Address2 { get; set; }
        public ResSubDistrictSCLShopModel SubDistrict { get; set; }
        public ResDistrictSCLShopModel District { get; set; }
        public ResProvinceSCLShopModel Province { get; set; }
        public string PostalCode { get; set; }
        /// <summary>
        /// Held as a string, so no time parsing is done here.
        /// </summary>
        public string CutOffTime { get; set; }
        public string ZoneID { get; set; }
        public string RegionID { get; set; }
        public string Mobile { get; set; }
        public string ImageUrl { get; set; }
    }

    public class ResOpenHourSCLShopModel
    {
        public string En { get; set; }
        public string Th { get; set; }
    }

    public class ResLocationSCLShopModel
    {
        public ResAddressSCLShopModel Address { get; set; }
        public ResOpenHourSCLShopModel OpenHour { get; set; }
        /// <summary>
        /// Each moment appears twice, as a DateTime and as an int timestamp.
        /// </summary>
        public DateTime EffectiveDate { get; set; }
        /// <summary>
        /// An int, so values range only up to 2,147,483,647.
        /// </summary>
        public int EffectiveTimestamp { get; set; }
        public DateTime UpdatedDate { get; set; }
        public int UpdatedTimestamp { get; set; }
    }

    public class ResSearchSCLShopModel
    {
        public List<ResLocationSCLShopModel> Location { get; set; }
    }
}
