// A stand-in for the company's back end, for running and testing WinPos here:
// the smaller services: EasyShip/CMS orders and SCL shops (/cms, /scl, /scltoken), SOP status sync and consignment info,
// weight-scale checks, idle-customer quotas and used coupons, SMS, remote-area prices (RAS), D2H payments and the Redis hash.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static class ServiceHandlers
    {
        public static void Register(Router r, Store store)
        {
            var seed = store.Seed;
            const string S = Routes.Serverless, P = Routes.PosWeb;
            var idle = (JArray)seed["idlecustomers"];   // one copy: the quotas change

            // frmCMS (v1, or v5 with ParcelEasyShip) and CMSService: GetDataEasyShipRq{qrcode,search_order_no,search_receiver_mobile,search_sender_mobile} ->
            // GetDataEasyShipRs{res{info[...]}} (class not in the code; fields from frmCMS) from data/easyship.json; cms_api carries the first match
            // for CMSService's D2HScanResponse. SCL.UpdateTransactionCapacity posts {branch,status,pkg} to v1 too -> ResUpdateTransactionCapacityModel{item1:200,item2}.
            Func<Call, object> scan = c =>
            {
                if (c.Get("scan_qr_value") != null) return D2HHandlers.Scan(c, store);
                if (c.Json is JObject cap && cap["pkg"] != null && cap["branch"] != null)
                {
                    var key = (string)cap["branch"];
                    var used = store.Find("sclCapacity", key) ?? store.Save("sclCapacity", key, new JObject { ["pkg"] = 0 });
                    used["pkg"] = (int)used["pkg"] + ((string)cap["status"] == "cancel" ? -(int)cap["pkg"] : (int)cap["pkg"]);
                    return new { item1 = 200, item2 = "Success: " + used["pkg"] + " packages" };
                }
                var q = c.Json as JObject ?? new JObject();
                Func<string, string> v = n => ((string)q[n] ?? "").Trim();
                var info = ((JArray)seed["easyship"]).OfType<JObject>().Where(o =>
                    (v("qrcode") == "" || (string)o["qrcode"] == v("qrcode") || (string)o["consignment_no"] == v("qrcode"))
                    && (v("search_order_no") == "" || (string)o["order_number"] == v("search_order_no"))
                    && (v("search_receiver_mobile") == "" || (string)o["recipient_mobile"] == v("search_receiver_mobile"))
                    && (v("search_sender_mobile") == "" || ((string)o["sender_mobile"]).EndsWith(v("search_sender_mobile").TrimStart('0')))
                    && new[] { "qrcode", "search_order_no", "search_receiver_mobile", "search_sender_mobile" }.Any(n => v(n) != "")).ToList();
                return new { res = new { info }, cms_api = info.FirstOrDefault() };
            };
            r.Add("POST /cms/v1/scanqrcode", scan);
            r.Add("POST /cms/v5/scanqrcode", scan);

            // frmCMS (SCLAPIUrl, full URL): ReqSearchSCLShopModel{keyword} -> ResSearchSCLShopModel{Location[{Address{...}}]} from data/sclshops.json.
            r.Add("POST /scl/{path?}", c =>
            {
                var k = (c.Get("keyword") ?? "").Trim();
                return new
                {
                    Location = ((JArray)seed["sclshops"]).Where(s => k != "" && (s["Keywords"].Any(w => ((string)w).IndexOf(k, StringComparison.OrdinalIgnoreCase) >= 0) || (string)s["Code"] == k || (string)s["PostalCode"] == k))
                        .Select(s => new { Address = s, EffectiveDate = DateTime.Today }),
                };
            });
            // SCL.CheckPendingScanSCL: ResCheckPendingScanSCLModel (not in the code): status + isPending: any SCL shipment of the branch with a receipt not yet in a batch.
            r.Add("POST /scltoken/v5/SelfCollection/IsPendingScan/{branchId}", c =>
            {
                var pending = store.All("shipment").Count(s => (string)s["branchId"] == c.Get("branchId") && (string)s["shipment"]?["shipmentType"] == "SCL" && s["receiptNo"] != null && s["batchNo"] == null);
                return Json.Status(new { isPending = pending > 0, total = pending });
            });

            // SOP.SendSopStatusToTelsavia: {statuses[{consignments,linehualRoute,routeCode}],createBy,createByName,originatingBranchId} -> ResultModels{resultCode,resultDescription}.
            r.Add("POST " + P + "/pos/v2/sync-status-to-telsavia", c =>
            {
                var statuses = c.Json["statuses"] as JArray;
                if (statuses == null || statuses.Count == 0) return new { resultCode = "400", resultDescription = "statuses is empty" };
                store.Save("sopSync", store.Next("SOP"), (JObject)c.Json);
                return new { resultCode = "200", resultDescription = "Success" };
            });
            // ShipmentService.SendEDIConsignmentInfo: {branchId,receiptNo} -> a non-empty JSON string (Send<string>) when the receipt, drop receipt
            // or batch (the pick-up manifest's) is known, else a 404 BaseResponse {response_code, response_description}.
            r.Add("POST " + S + "/MDE/ConsignmentInfo", c =>
            {
                var batch = store.Find("batch", c.Get("receiptNo"));
                var receipt = store.Find("receipt", c.Get("receiptNo")) ?? store.Find("dropReceipt", c.Get("receiptNo")) ?? batch;
                if (receipt == null) return new Reply(404, Json.Write(CutoffHandlers.PosWeb(null, 404, "ไม่พบใบเสร็จ " + c.Get("receiptNo"))));
                receipt["ediSent"] = DateTime.Now;
                return "Sent " + string.Join(",", receipt == batch ? store.All("shipment").Where(s => (string)s["batchNo"] == c.Get("receiptNo")).Select(ReportHandlers.Con)
                    : receipt["consignment_list"]?.Select(t => (string)t) ?? ReportHandlers.Cons(receipt));
            });

            // Setting.SaveVerifyWeightScale / SaveVerifyWeightScaleToPOSWeb: ReqSaveVerifyWeightScale{branchId,counterNo,...}; the Res* classes are not in the code (status envelope).
            r.Add("POST " + S + "/Settings/SaveVerifyWeightScale", c =>
            {
                store.Save("weightScale", c.Get("branchId") + "|" + c.Get("counterNo"), (JObject)c.Json);
                return Json.Status(new { branchId = c.Get("branchId"), counterNo = c.Get("counterNo") });
            });
            r.Add("POST " + P + "/pos/SaveVerifyWeightScale", c =>
            {
                store.Save("weightScalePosWeb", c.Get("branchId") + "|" + c.Get("counterNo"), (JObject)c.Json);
                return CutoffHandlers.PosWeb(new { branchId = c.Get("branchId"), counterNo = c.Get("counterNo") });
            });
            // Setting.SentSms: SmsRequest{MobileNo,Message}; the reply is not read. Kept, so a run can see what would be sent.
            r.Add("POST " + P + "/notification/sms", c =>
            {
                if (string.IsNullOrWhiteSpace(c.Get("MobileNo"))) return CutoffHandlers.PosWeb(null, 400, "MobileNo is required");
                store.Save("sms", store.Next("SMS"), (JObject)c.Json);
                return CutoffHandlers.PosWeb(null);
            });

            // DiscountService idle customers (BaseResponse<IdleCustomerResponse>; the class is not in the code): quota per mobile from data/idlecustomers.json.
            Func<string, JObject> idleOf = m => idle.OfType<JObject>().FirstOrDefault(x => (string)x["mobileNo"] == m);
            Func<JObject, object> idleResult = x => new
            {
                MobileNo = (string)x["mobileNo"], DiscountProfile = (string)x["discountProfile"], DiscountAmount = (decimal)x["discountAmount"], Quota = (int)x["quota"],
                IsIdle = (int)x["quota"] > 0,
            };
            r.Add("GET " + P + "/idle-customer", c =>
            {
                var x = idleOf(c.Get("mobile_no"));
                return x == null ? CutoffHandlers.PosWeb(null, 404, "Not an idle customer") : CutoffHandlers.PosWeb(idleResult(x));
            });
            r.Add("POST " + P + "/idle-customer/deduct-quota", c =>
            {
                var x = idleOf(c.Get("MobileNo") ?? c.Get("mobile_no"));
                if (x == null) return CutoffHandlers.PosWeb(null, 404, "Not an idle customer");
                if ((int)x["quota"] <= 0) return CutoffHandlers.PosWeb(idleResult(x), 400, "Quota used up");
                x["quota"] = (int)x["quota"] - 1;
                return CutoffHandlers.PosWeb(idleResult(x));
            });
            r.Add("POST " + P + "/idle-customer/void-quota", c =>
            {
                var x = idleOf(c.Get("MobileNo") ?? c.Get("mobile_no"));
                if (x == null) return CutoffHandlers.PosWeb(null, 404, "Not an idle customer");
                x["quota"] = (int)x["quota"] + 1;
                return CutoffHandlers.PosWeb(idleResult(x));
            });
            // DiscountService.UseCoupon: UseCouponRequest (not in the code; the coupon code as in coupon/detail) -> BaseResponse<UseCouponResponse>;
            // a coupon of data/coupons.json is used once per receipt.
            r.Add("POST " + P + "/discount/coupon/used", c =>
            {
                var code = c.Get("DiscountCode") ?? c.Get("discount_code") ?? c.Get("coupon_code");
                var coupon = ((JArray)seed["coupons"]).FirstOrDefault(x => string.Equals((string)x["code"], code, StringComparison.OrdinalIgnoreCase));
                if (coupon == null) return CutoffHandlers.PosWeb(null, 404, "ไม่พบรหัสส่วนลด " + code);
                var key = code + "|" + (c.Get("ReceiptNo") ?? c.Get("receipt_no") ?? c.Get("consignment_no"));
                if (store.Find("couponUsed", key) != null) return CutoffHandlers.PosWeb(null, 400, "รหัสส่วนลดนี้ถูกใช้แล้ว");
                store.Save("couponUsed", key, (JObject)c.Json);
                return CutoffHandlers.PosWeb(new { DiscountCode = (string)coupon["code"], RedeemKey = (string)coupon["redeemKey"], IsUsed = true });
            });

            // RASService.GetRASInfoAPI: ResultModel<List<RASModel>>{Value[{PostalCode, PostalCodeDetails[{PostalCodeId, PriceDetails[{PackageId, ForceRAS, WeightPrices[{MaximumWeight,Price}]}]}]}]}
            // for the remote-area postal codes of the seed (esaSurcharged), priced by the RAS VAS item, per rate size.
            r.Add("GET " + P + "/RAS", c =>
            {
                var price = (decimal)((JArray)seed["vas"]).First(v => (string)v["vasId"] == "RAS")["unitPrice"];
                var value = seed.PostalCodes.OfType<JObject>().Where(p => (bool)p["esaSurcharged"]).GroupBy(p => (string)p["postalCode"]).Select(g => new
                {
                    PostalCode = g.Key,
                    PostalCodeDetails = g.Select(p => new
                    {
                        PostalCodeId = (string)p["postalCodeId"],
                        PriceDetails = seed.RateSurcharges.Select(rate => new { PackageId = (string)rate["sizeId"], ForceRAS = (bool?)false, WeightPrices = new[] { new { MaximumWeight = (decimal)rate["weightMax"], Price = price } } }),
                    }),
                });
                return new { Success = true, ResponseCode = 200, ResponseDescription = "Success", Value = value };
            });

            // D2HPaymentService.GetD2HPaymentAPI: {branch_id,user_id,create_date,sender_name,sender_mobile} -> BaseResponse<D2HPaymentResponse>{result{payment_search[D2HPaymentModel]}}:
            // the package rows of the D2H slips kept as kind "d2h" (d2h_no, create_date, sender_*, packages[...]), which D2H/Scan (D2HHandlers) saves; slips already Paid are left out.
            r.Add("GET " + P + "/D2H/Payment", c => CutoffHandlers.PosWeb(new
            {
                payment_search = store.All("d2h").Where(d => (string)d["branch_id"] == c.Get("branch_id") && (string)store.Find("d2hHead", (string)d["d2h_no"])?["status"] != "Paid"
                        && (string.IsNullOrEmpty(c.Get("create_date")) || ReportHandlers.InRange((DateTime)d["create_date"], c.Get("create_date"), c.Get("create_date")))
                        && (string.IsNullOrEmpty(c.Get("sender_mobile")) || (string)d["sender_mobile_no"] == c.Get("sender_mobile"))
                        && (string.IsNullOrEmpty(c.Get("sender_name")) || ((string)d["sender_name"] ?? "").Contains(c.Get("sender_name"))))
                    .SelectMany(d => (d["packages"] as JArray ?? new JArray()).Select(p =>
                    {
                        var row = (JObject)p.DeepClone();
                        foreach (var n in new[] { "branch_id", "d2h_no", "create_date", "sender_name", "sender_mobile_no" }) row[n] = d[n];
                        return row;
                    })),
            }));

            // frmLicensePlate.SetMasterEasyShipPackageType: POST [WebAPI]/redis/HashGet {key,field} -> ResRedisValue{value} (class inferred): the field's
            // value as a JSON string, from data/redis.json.
            r.Add("POST /webapi/redis/HashGet", c =>
            {
                var value = seed["redis"][c.Get("key") ?? ""]?[c.Get("field") ?? ""];
                return new { key = c.Get("key"), field = c.Get("field"), value = value == null ? "" : value.ToString(Newtonsoft.Json.Formatting.None) };
            });
        }
    }
}
