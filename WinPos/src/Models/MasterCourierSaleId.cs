/*
 * A master record for a person, keyed by "id" and "branch_id". It holds English and Thai name
 * prefixes, a name and last name, and group, position, department and two team fields, each mapped
 * to a snake_case JSON key.
 */
using Newtonsoft.Json;
namespace WinPos.Models
{
    public class MasterCourierSaleId
    {
        /// <summary>
        /// The JSON key is "id" but the property is CourierSaleId, so a search by key name will not
        /// find the property name.
        /// </summary>
        [JsonProperty("id")]
        public string CourierSaleId { get; set; }

        [JsonProperty("branch_id")]
        public string BranchId { get; set; }

        [JsonProperty("name_prefix_en")]
        public string NamePrefixEn { get; set; }

        [JsonProperty("name_prefix_th")]
        public string NamePrefixTh { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("emp_group")]
        public string EmpGroup { get; set; }

        [JsonProperty("position")]
        public string Position { get; set; }

        [JsonProperty("department")]
        public string Department { get; set; }

        [JsonProperty("team")]
        public string Team { get; set; }

        [JsonProperty("team_2")]
        public string Team2 { get; set; }

    }
}
