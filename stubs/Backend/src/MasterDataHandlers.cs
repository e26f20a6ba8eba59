// A stand-in for the company's back end, for running and testing WinPos here:
// start-up (frmPST) and master data: connection test, POS info, release version, features, branch master data.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static class MasterDataHandlers
    {
        public static void Register(Router r, Store store)
        {
            var seed = store.Seed;
            const string S = Routes.Serverless;

            r.Add("GET " + S + "/MasterData/TestConnection/{branchId?}", c => Json.Flat());

            // frmPST.DownloadMasterDataPOStoServerless: PosInfoRq{branchId,appVersion,computerName,ipAddress,appId,appPath} -> Status.
            r.Add("POST " + S + "/MasterData/PosInfo", c =>
            {
                if (c.Get("branchId") != seed.BranchId) return Json.Flat("404", "Branch not found: " + c.Get("branchId"));
                store.Save("posInfo", c.Get("computerName"), (JObject)c.Json);
                return Json.Flat();
            });

            // frmPST.CheckReleaseVersion: ReleaseVersionRs{res:[{app_id,app_Name,app_Version,link_id,download_url,enable_update}]}.
            r.Add("GET " + S + "/MasterData/ReleaseVersion/{branchId}", c =>
                new { res = new[] { seed.Branch["release"] } });

            // frmPST.CheckStockCount: Status; "200" once the branch's stock count is confirmed.
            r.Add("GET " + S + "/Stock/GetStockCount/{branchId}", c =>
                c.Get("branchId") == seed.BranchId && (bool)seed.Branch["stockCountConfirmed"]
                    ? Json.Flat() : Json.Flat("400", "Stock count not confirmed"));

            // FeatureService.GetFeatureSettings(branchId, FeatureType): ResGetFeatureSetting{FeatureSettings:[{Name,Active}]}.
            // featureType is the FeatureType value: POS_Serverless, Common or DropOff.
            r.Add("GET " + S + "/Feature/GetFeatureSettings/{branchId}", c =>
            {
                var type = c.Get("featureType") ?? "POS_Serverless";
                var features = (JObject)seed["features"];
                var list = features.Properties().FirstOrDefault(p => string.Equals(p.Name, type, System.StringComparison.OrdinalIgnoreCase))?.Value;
                return Json.Status(new { FeatureSettings = list ?? new JArray() });
            });

            // MasterDataService (start-up): the branch's MasterData {Profile, PostalCode, RateSurcharge, vas, services, ...}; promotions, block sizes,
            // holidays, capacities (of today) and RAS prices from data/masterdata.json, each RAS row for every postal code id of its postal code.
            r.Add("GET " + S + "/MasterData/GetMasterData/{branchId}", c =>
            {
                if (!string.Equals(c.Get("branchId"), seed.BranchId, System.StringComparison.OrdinalIgnoreCase))
                    return Json.Status(null, "404", "Branch not found");
                var b = seed.Branch;
                var extra = (JObject)seed["masterdata"];
                foreach (var cap in extra["masterPostalCodeCapacities"]) cap["transactionDate"] = System.DateTime.Today;
                foreach (var ras in extra["ras"])
                    ras["PostalCodeDetails"] = new JArray(seed.PostalCodes.Where(p => (string)p["postalCode"] == (string)ras["PostalCode"])
                        .Select(p => new JObject { ["PostalCodeId"] = p["postalCodeId"], ["PriceDetails"] = ras["PriceDetails"] }));
                return Json.Status(new
                {
                    Profile = b["Profile"],
                    PostalCode = seed.PostalCodes,
                    RateSurcharge = seed.RateSurcharges,
                    vas = seed["vas"],
                    phonePrefix = b["phonePrefix"],
                    services = seed["services"],
                    devices = b["devices"],
                    memberPrice = ((JArray)seed["members"]).Select(m => m["memberPrice"]).Where(p => p != null),
                    branchOpen = b["branchOpen"],
                    branchConfig = b["branchConfig"],
                    keRoyaltyRedeemlist = new JArray(), keRoyaltyEarninglist = new JArray(), promotionMaster = extra["promotionMaster"],
                    operationHolidays = extra["operationHolidays"], masterPostalCodeCapacities = extra["masterPostalCodeCapacities"], masterWeight = new JArray(),
                    masterConsignmentPrefixes = new JArray(), consentMessages = new JArray(), masterBlockSize = extra["masterBlockSize"],
                    fuseMessages = new JArray(), ras = extra["ras"],
                });
            });
        }
    }
}
