/*
 * Nested data types for geofencing: a wrapper holding one result with a DC code, zone and
 * sub-zone, and an address record split into district, sub-district, province and postcode id.
 */
namespace DropoffOnCounter.Models
{
    public class GeofecingModels
    {
        public class GeofencingModel
        {
            public GeofencingDetail geofen { get; set; }
        }
        public class GeofencingDetail
        {
            public string dcCode { get; set; }
            public string subZone { get; set; }
            public string zone { get; set; }
        }

        public class AddressInfoModel
        {
            public string address { get; set; }
            public string district { get; set; }
            public string sub_district { get; set; }
            public string province { get; set; }
            public string postcode_id { get; set; }
        }
    }
}
