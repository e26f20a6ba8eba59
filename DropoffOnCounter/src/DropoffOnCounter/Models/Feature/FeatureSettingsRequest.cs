/*
 * JSON request naming an app and a list of feature flags, each a name with an active switch,
 * alongside string constants for feature names and a feature type.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DropoffOnCounter.Models.Feature
{
    public static class FeatureNames
    {
        public static string UsedSFLicensePlate = "used_sf_license_plate";
        public static string UsedLandscapeLicensePlate = "used_landscape_license_plate";

    }
    public class FeatureSettingsRequest
    {
        [JsonProperty("app_name")]
        public string AppName { get; set; }
        [JsonProperty("feature_settings")]
        public List<FeatureSettings> FeatureSettings { get; set; }
    }

    public class FeatureSettings
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// Active defaults to false, so an entry built without setting it is sent as inactive.
        /// </summary>
        [JsonProperty("active")]
        public bool Active { get; set; }
    }

    public class FeatureType
    {
        public static string POSServerless = "POS_Serverless";
    }
}
