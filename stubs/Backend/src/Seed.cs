// A stand-in for the company's back end, for running and testing WinPos here:
// master data read from the JSON seed files in data/ beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public class Seed
    {
        private readonly Dictionary<string, JToken> _files;

        private Seed(Dictionary<string, JToken> files) { _files = files; }

        /// <summary>Reads every data/*.json beside Backend.exe (or the folder given).</summary>
        public static Seed Load(string folder = null)
        {
            folder = folder ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            var files = Directory.GetFiles(folder, "*.json")
                .ToDictionary(f => Path.GetFileNameWithoutExtension(f), f => JToken.Parse(File.ReadAllText(f)), StringComparer.OrdinalIgnoreCase);
            return new Seed(files);
        }

        /// <summary>A deep copy of a seed file, so handlers may change what they return.</summary>
        public JToken this[string name] => _files[name].DeepClone();

        public JObject Branch => (JObject)this["branch"];
        public JObject Profile => (JObject)Branch["Profile"];
        public string BranchId => (string)Profile["branchId"];
        public JArray PostalCodes => (JArray)this["postalcodes"];
        public JArray RateSurcharges => (JArray)this["ratesurcharges"];

        public JObject PostalCode(string postalCodeOrId) =>
            PostalCodes.OfType<JObject>().FirstOrDefault(p => (string)p["postalCodeId"] == postalCodeOrId)
            ?? PostalCodes.OfType<JObject>().FirstOrDefault(p => (string)p["postalCode"] == postalCodeOrId);

        /// <summary>The seed price of a size (sizeId or sizeDesc) in a price zone ("1".."5").</summary>
        public double? Price(string size, string zone)
        {
            var rate = RateSurcharges.OfType<JObject>().FirstOrDefault(r =>
                string.Equals((string)r["sizeId"], size, StringComparison.OrdinalIgnoreCase) ||
                string.Equals((string)r["sizeDesc"], size, StringComparison.OrdinalIgnoreCase));
            return (double?)rate?["priceZone" + zone];
        }
    }
}
