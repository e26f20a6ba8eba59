// A stand-in for the company's back end, for running and testing WinPos here:
// the IMP member coupons (IMPService, through POSWebAPI): a seed member's coupons are the seed coupons (data/coupons.json) not expired.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static class ImpHandlers
    {
        public static void Register(Router r, Store store)
        {
            var seed = store.Seed;
            const string S = Routes.PosWeb + "/imp";

            // The coupon of a member sender, or the reason it cannot be used on this amount.
            Func<Call, string, (JObject coupon, string refusal)> find = (c, code) =>
            {
                var mobile = c.Get("sender_mobile");
                var coupon = PriceHandlers.Coupon(seed, code);
                if (ShipmentHandlers.Member(seed, mobile) == null) return (null, "ผู้ส่งไม่ใช่สมาชิก");
                if (coupon == null || (DateTime)coupon["expire"] < DateTime.Today) return (null, "ไม่พบคูปอง " + code);
                if (store.Find("impUsed", mobile + "|" + code) != null) return (null, "คูปองถูกใช้แล้ว");
                if (decimal.Parse(c.Get("amount") ?? "0") < (decimal)coupon["minBilling"]) return (null, "ยอดขายไม่ถึงขั้นต่ำ " + coupon["minBilling"] + " บาท");
                return (coupon, null);
            };

            // ListCoupon (frmLicensePlate after the first parcel, frmIMP): POSGetCouponListRequest -> BaseResponse<POSGetCouponListResponse>{coupons, discount, page}.
            r.Add("POST " + S + "/coupon/list", c =>
            {
                var amount = decimal.Parse(c.Get("amount") ?? "0");
                var coupons = ((JArray)seed["coupons"]).OfType<JObject>().Select(x => find(c, (string)x["code"]).coupon).Where(x => x != null).Select(x => new
                {
                    coupon_code = (string)x["code"], discount_type = (string)x["type"], discount_value = PriceHandlers.Discount(x, amount), discount_label = (string)x["discountName"],
                    expiration_label = "หมดอายุ " + ((DateTime)x["expire"]).ToString("dd/MM/yyyy"), name = (string)x["discountName"], purpose = (string)x["profileName"],
                }).ToList();
                return CutoffHandlers.PosWeb(new { coupons, discount = (object)null, page = new { page_index = 1, page_size = coupons.Count } });
            });

            // IsValidCoupon (label screens' save): -> BaseResponse<POSIsValidCouponResponse{is_valid}>, the reason in response_description.
            r.Add("POST " + S + "/coupon/is-valid", c =>
            {
                var found = find(c, c.Get("coupon_code") ?? c.Get("discount_code"));
                return CutoffHandlers.PosWeb(new { is_valid = found.coupon != null }, 200, found.refusal ?? "Success");
            });

            // LockCoupon / UnLockCoupon: the coupon held for a consignment (sf_order_no) until it is unlocked or the receipt uses it.
            r.Add("POST " + S + "/coupon/lock", c =>
            {
                var found = find(c, c.Get("coupon_code"));
                if (found.coupon == null) return CutoffHandlers.PosWeb(null, 400, found.refusal);
                store.Save("impLock", c.Get("sender_mobile") + "|" + c.Get("coupon_code"), (JObject)c.Json);
                return CutoffHandlers.PosWeb(new { success = true, code = "200", msg = "Success" });
            });
            r.Add("POST " + S + "/coupon/unlock", c =>
            {
                var locked = store.Find("impLock", c.Get("sender_mobile") + "|" + c.Get("coupon_code"));
                if (locked == null) return CutoffHandlers.PosWeb(null, 404, "ไม่พบคูปองที่ล็อกไว้");
                locked["unlocked"] = DateTime.Now;
                return CutoffHandlers.PosWeb(new { success = true, code = "200", msg = "Success" });
            });

            // LockDiscount / UnLockDiscount: the seed offers no IMP discounts (the coupon list's discount is always null).
            r.Add("POST " + S + "/discount/lock", c => CutoffHandlers.PosWeb(null, 404, "ไม่พบส่วนลด " + c.Get("discount_code")));
            r.Add("POST " + S + "/discount/unlock", c => CutoffHandlers.PosWeb(null, 404, "ไม่พบส่วนลด " + c.Get("discount_code")));

            // UsePromotion (frmMDE after the receipt): {receipt_no} -> POSUsePromotionResponse; each consignment of the receipt saved
            // with an IMP coupon marks that coupon used by its sender.
            r.Add("POST " + S + "/promotion/use", c =>
            {
                var receipt = store.Find("receipt", c.Get("receipt_no"));
                if (receipt == null) return CutoffHandlers.PosWeb(null, 404, "ไม่พบใบเสร็จ " + c.Get("receipt_no"));
                var shipments = ReportHandlers.Cons(receipt).Select(con => store.Find("shipment", con)).Where(s => s != null).ToList();
                var used = shipments.Where(s => (string)s["shipment"]?["PromotionProfile"] == "IMP-Coupon").ToList();
                foreach (var s in used)
                    store.Save("impUsed", (string)s["create"]?["sender"]?["mobileNo"] + "|" + (string)s["shipment"]["PromotionCode"], new JObject { ["receiptNo"] = c.Get("receipt_no") });
                return CutoffHandlers.PosWeb(new { total_consignment = shipments.Count, success_consignment = used.Count, fail_consignment = 0 });
            });

            // member_detail (frmMDE's receipt with the IMP point feature): the seed member of the mobile; point_value its points (0 when none).
            r.Add("POST " + S + "/member/detail", c =>
            {
                var member = ShipmentHandlers.Member(seed, c.Get("sender_mobile"));
                if (member == null) return CutoffHandlers.PosWeb(null, 404, "ไม่พบสมาชิก");
                var name = ((string)member["custName"] ?? "").Split(new[] { ' ' }, 2);
                return CutoffHandlers.PosWeb(new
                {
                    member_code = (string)member["memberId"], user_mobile = (string)member["mobileNo"], user_email = (string)member["email"], level_code = (string)member["tier"],
                    first_name = name[0], last_name = name.Length > 1 ? name[1] : "", status = 1, point_value = (decimal?)member["points"] ?? 0,
                });
            });
        }
    }
}
