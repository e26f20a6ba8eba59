// A stand-in for the company's back end, for running and testing WinPos here:
// what the back end computes from the seed tables: coupon discounts, PVS parcel prices, and the NPS survey quota.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static class PriceHandlers
    {
        public static void Register(Router r, Store store)
        {
            var seed = store.Seed;

            // DiscountService.GetCouponDetail (frmCoupon): GetCouponDetailRequest -> BaseResponse<GetCouponDetailResponse>
            // {response_code, response_description, result{DiscountName,ProfileName,DiscountAmount,KcMemberId,RedeemKey,UserId}}.
            // The discount comes from the coupon seed and the billing amount the request carries; a refusal's reason follows a ':'
            // in response_description, where frmCoupon reads it.
            r.Add("POST " + Routes.PosWeb + "/discount/coupon/detail", c =>
            {
                var code = c.Get("DiscountCode") ?? c.Get("discount_code");
                var coupon = Coupon(seed, code);
                if (coupon == null) return PosWeb(404, "Coupon not found: ไม่พบรหัสส่วนลด " + code);
                if ((DateTime)coupon["expire"] < DateTime.Today) return PosWeb(400, "Coupon expired: รหัสส่วนลดหมดอายุ");
                var billing = decimal.Parse(c.Get("BillingAmount") ?? c.Get("billing_amount") ?? "0");
                if (billing < (decimal)coupon["minBilling"]) return PosWeb(400, "Below minimum: ยอดขายไม่ถึงขั้นต่ำ " + coupon["minBilling"] + " บาท");
                return PosWeb(200, "Success", new JObject
                {
                    ["DiscountName"] = coupon["discountName"],
                    ["ProfileName"] = coupon["profileName"],
                    ["DiscountAmount"] = Discount(coupon, billing),
                    ["KcMemberId"] = coupon["kcMemberId"],
                    ["RedeemKey"] = coupon["redeemKey"],
                    ["UserId"] = coupon["userId"],
                });
            });

            // SFService.GetPricePVS (frmLicensePlatePVS.SaveToApi, D2H PVS): POSGetPricePVSRequest -> POSGetPricePVSResponse.
            // The size is the smallest seed rate whose weight and W+L+H limits hold the parcel; the zone is the destination postal code's.
            r.Add("POST " + Routes.PosPrice + "/price/pvs", c =>
            {
                var postal = seed.PostalCode(c.Get("dest_post_code"));
                if (postal == null) return new { ResponseCode = "404", ResponseDescription = "destination postal code not found" };
                var weight = decimal.Parse(c.Get("weight") ?? "0");
                var dimension = new[] { "length", "width", "height" }.Sum(n => decimal.Parse(c.Get(n) ?? "0"));
                var rate = seed.RateSurcharges.OfType<JObject>()
                    .Where(x => (string)x["packageType"] != "ENV" || c.Get("package_type") == "ENV")
                    .OrderBy(x => (int)x["sequence"])
                    .FirstOrDefault(x => (decimal)x["weightMax"] >= weight && (decimal)x["dimMax"] >= dimension);
                if (rate == null) return new { ResponseCode = "400", ResponseDescription = "parcel exceeds the largest size" };
                var surcharge = (decimal)rate["priceZone" + (string)postal["pricezone"]];
                var packagingVas = ((JArray)seed["vas"]).FirstOrDefault(v => (string)v["vasId"] == "BOX" + (string)rate["sizeId"]);
                var packaging = (decimal?)packagingVas?["unitPrice"] ?? 0;

                Func<string, decimal> vasPrice = id => (decimal)((JArray)seed["vas"]).First(v => (string)v["vasId"] == id)["unitPrice"];
                var ras = (bool)postal["esaSurcharged"] ? vasPrice("RAS") : 0;
                var services = (c.Json["service_list"] as JArray ?? new JArray()).OfType<JObject>().ToList();
                var cod = services.Where(s => (string)s["service_code"] == "COD")
                    .Sum(s => Math.Round(((decimal?)s["collection_amount"] ?? 0) * (decimal)seed.Branch["codPercentage"] / 100, 2));
                // Paid by recipient: the freight and the PBR VAS's percent of it move to pbr. Declared value (ECS): free up to 2,000,
                // then the INSUR VAS's unit price per started 10,000. The seed branch has fuel off (branchConfig.isFuelEnable), so afc is 0.
                var pbr = services.Any(s => (bool?)s["is_pbr"] == true) ? surcharge + Math.Round(surcharge * vasPrice("PBR") / 100, 2) : 0;
                var declared = services.Where(s => (string)s["service_code"] == "INSUR").Sum(s => (decimal?)s["declare_value"] ?? 0);
                var ecs = declared > 2000 ? vasPrice("INSUR") * Math.Ceiling(declared / 10000) : 0;
                var freight = pbr > 0 ? 0 : surcharge;
                return new
                {
                    surcharge = freight,
                    pbr,
                    ras,
                    afc = 0m,
                    ecs,
                    cod,
                    packaging,
                    total = freight + packaging + cod + ras + ecs,
                    chargeable_weight = weight,
                    user_type = ShipmentHandlers.Member(seed, c.Get("sender_mobile")) != null ? "MEMBER" : "WALKIN",
                    std_rate = (string)rate["sizeId"],
                    rate = surcharge,
                    ResponseCode = "200",
                    ResponseDescription = "Success",
                };
            });

            // NpsService (PDF/Printer receipts, when the NpsSurvey feature is on): ResultModel<T>{Success,ResponseCode,ResponseDescription,Value}.
            const string S = Routes.Serverless + "/NPS";
            r.Add("GET " + S + "/config/{branchId}/{npsId}", c =>
                Result(((JArray)seed["nps"]).Where(n => (string)n["Id"] == c.Get("npsId"))));
            r.Add("GET " + S + "/quota_remainder/{branchId}/{npsId}", c =>
            {
                var config = ((JArray)seed["nps"]).FirstOrDefault(n => (string)n["Id"] == c.Get("npsId"));
                if (config == null) return Result(null, 404, "NPS not found");
                var created = store.All("nps").Where(n => (string)n["NpsId"] == c.Get("npsId") && (string)n["BranchId"] == c.Get("branchId")).ToList();
                return Result(new
                {
                    QuotaPerDayRemainder = (int)config["QuotaPerDay"] - created.Count(n => ((DateTime)n["CreatedDate"]).Date == DateTime.Today),
                    QuotaPerBranchRemainder = (int)config["QuotaPerBranch"] - created.Count,
                });
            });
            r.Add("POST " + S + "/Create", c =>
            {
                var id = store.Next("NPS", 1).Substring(9);
                var nps = (JObject)c.Json;
                nps["NewId"] = int.Parse(id);
                nps["CreatedDate"] = DateTime.Now;
                store.Save("nps", c.Get("ReceiptNo") ?? id, nps);
                return Result(new { NewId = int.Parse(id) });
            });
            r.Add("POST " + S + "/reprint_receipt", c =>
            {
                var nps = store.Find("nps", c.Get("ReceiptNo"));
                var config = ((JArray)seed["nps"]).FirstOrDefault(n => (string)n["Id"] == c.Get("NpsId"));
                if (nps == null || config == null) return Result(null, 404, "NPS not found for receipt");
                return Result(new { NpsQrCodeUrl = (string)config["Url"] + "?id=" + nps["NewId"], StartDate = config["StartDate"], EndDate = config["EndDate"] });
            });
        }

        /// <summary>The POS web envelope: {"response_code":200,"response_description":...,"result":...}.</summary>
        /// <summary>The seed coupon of a code (any case), or null.</summary>
        public static JObject Coupon(Seed seed, string code) =>
            ((JArray)seed["coupons"]).OfType<JObject>().FirstOrDefault(x => string.Equals((string)x["code"], code, StringComparison.OrdinalIgnoreCase));

        /// <summary>A coupon's value against an amount: a percent of it, or the fixed value at most the amount.</summary>
        public static decimal Discount(JObject coupon, decimal amount) => (string)coupon["type"] == "percent"
            ? Math.Round(amount * (decimal)coupon["value"] / 100, 2) : Math.Min((decimal)coupon["value"], amount);

        private static JObject PosWeb(int code, string description, JToken result = null) =>
            new JObject { ["response_code"] = code, ["response_description"] = description, ["result"] = result };

        private static object Result(object value, int code = 200, string description = "Success") =>
            new { Success = code == 200, ResponseCode = code, ResponseDescription = description, Value = value };
    }
}
