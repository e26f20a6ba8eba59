// A stand-in for the company's back end, for running and testing WinPos here:
// customers: COD members and billing addresses (Shipment/*, [WebAPICustomerIO], [AddressIO]), loyalty (KeLoyaltyApiUrl),
// the member club (FirstmileMembers) and the customer master data (MasterData/*), from data/members.json and what was saved.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public static class MemberHandlers
    {
        public static void Register(Router r, Store store)
        {
            var seed = store.Seed;
            const string S = Routes.Serverless;
            Func<IEnumerable<JObject>> seedMembers = () => ((JArray)seed["members"]).OfType<JObject>();

            // Member.SearchDataMember(codAccountId; GetWebAPI puts it in the branch slot): GetDataMemberRs{getMembers[GetMember]}:
            // members saved by SaveMember, and the seed members' COD accounts, whose memberId/memberNo/mobile is the key.
            r.Add("GET " + S + "/Shipment/GetMember/{key}", c =>
            {
                var key = c.Get("key");
                var saved = store.All("member").Where(m => (string)m["memberId"] == key || (string)m["memberNo"] == key || (string)m["phoneNo"] == key).Select(m => new
                {
                    memberId = (string)m["memberId"], memberNo = (string)m["memberNo"], mobile1 = (string)m["phoneNo"], name = (string)m["memberName"], email = (string)m["email"],
                    idCard = (string)m["citizenId"], bankAccountNo = (string)m["bankAccountNo"], bankAccountName = (string)m["bankAccountName"], bankAccountNickname = (string)m["bankAccountNickName"],
                    bankAccountBranch = (string)m["bankBranch"], bankAccountCode = (string)m["bankCode"], surcharge = ReportHandlers.Num(m, "surcharge"),
                    minimumSurcharge = ReportHandlers.Num(m, "minimumSurcharge"), statusCode = (int)ReportHandlers.Num(m, "statusCode"), statusDesc = (string)m["statusDesc"],
                    isDefaultAccount = (bool?)m["isDefaultAccount"] ?? false, registerDate = (DateTime?)m["registerDate"],
                });
                var fromSeed = seedMembers().SelectMany(m => (m["codAccounts"] as JArray ?? new JArray()).Select(a => (m, a)))
                    .Where(p => (string)p.a["codAccount"] == key || (string)p.m["memberId"] == key || (string)p.m["mobileNo"] == key).Select(p => new
                    {
                        memberId = (string)p.m["memberId"], memberNo = (string)p.a["codAccount"], mobile1 = (string)p.m["mobileNo"], name = (string)p.m["custName"], email = (string)p.m["email"],
                        idCard = (string)p.m["idCard"], bankAccountNo = (string)p.a["bankAccountNo"], bankAccountName = (string)p.a["bankAccountName"], bankAccountNickname = (string)p.a["bankAccountName"],
                        bankAccountBranch = "", bankAccountCode = (string)p.a["bankCode"], surcharge = ReportHandlers.Num(p.a, "surcharge"), minimumSurcharge = ReportHandlers.Num(p.a, "minimumSurcharge"),
                        statusCode = 1, statusDesc = "Active", isDefaultAccount = true, registerDate = (DateTime?)null,
                    });
                return Json.Status(new { getMembers = saved.Concat(fromSeed) });
            });

            // CODExtension.GetNewCODAccount ([WebAPICodAccount]): {keyword (digits of an account id or a mobile), memberNo} -> a DataTable of the
            // seed members' COD accounts whose account is memberNo, or whose account digits or mobile hold the keyword.
            r.Add("POST /cms/CentralizeApi/api/CODAccount/v2/Search", c =>
            {
                string keyword = c.Get("keyword") ?? "", memberNo = c.Get("memberNo") ?? "";
                return seedMembers().SelectMany(m => (m["codAccounts"] as JArray ?? new JArray()).Select(a => (m, a)))
                    .Where(p => (string)p.a["codAccount"] == memberNo || (keyword != "" && (new string(((string)p.a["codAccount"]).Where(char.IsDigit).ToArray()).Contains(keyword) || ((string)p.m["mobileNo"]).Contains(keyword))))
                    .Select(p => new
                    {
                        MemberID = (string)p.m["memberId"], MemberNo = (string)p.a["codAccount"], MemberName = (string)p.a["codName"], MemberType = "PERSONAL", PhoneNo = (string)p.m["mobileNo"],
                        Email = (string)p.m["email"], CitizenID = (string)p.m["idCard"], CitizenType = "CITIZEN", CustomerGroup = (string)p.a["customerGroup"] ?? "", CODType = (string)p.a["codType"],
                        BankAccountName = (string)p.a["bankAccountName"], BankAccountNickName = (string)p.a["bankAccountName"], BankAccountNo = (string)p.a["bankAccountNo"], BankBranch = "",
                        BankCode = (string)p.a["bankCode"], BankName = "", IsDefaultAccount = "True", IsValidBillingAddress = (!string.IsNullOrWhiteSpace((string)p.a["address"])).ToString(),
                        BillingEmail = (string)p.m["email"], BillingBranchCode = "", BillingTaxID = (string)p.a["taxId"], Surcharge = ReportHandlers.Num(p.a, "surcharge").ToString(),
                        MinimumSurcharge = ReportHandlers.Num(p.a, "minimumSurcharge").ToString(), RegisterDate = "", StatusDate = "", StatusCode = "1", StatusDesc = "Active",
                        BillingName = (string)p.a["codName"], BillingPhoneNo = (string)p.m["mobileNo"], BillingAddress = (string)p.a["address"] ?? "", BillingZipCode = "", BillingTaxType = "",
                    }).ToList();
            });

            // Member.SaveBillingAccount: ReqCreateBillingAccountModel -> ResCreateBillingAccountModel (not in the code): status + billingId; kept.
            r.Add("POST " + S + "/Shipment/SaveBillingAddress", c =>
            {
                if (string.IsNullOrWhiteSpace(c.Get("billingName"))) return Json.Status(null, "400", "billingName is required");
                var id = store.Next("BL");
                var rq = (JObject)c.Json;
                rq["billingId"] = id;
                store.Save("billing", id, rq);
                return Json.Status(new { billingId = id });
            });
            // Member.SearchCODAccount(memberId): ResGetDataBillingAddressListModel (not in the code): status + result[BillingAddress{codAccount,codType,codName,taxId,address}].
            r.Add("GET " + S + "/Shipment/BillingAddressList/{branchId}", c => Json.Status(new { result = Billing(store, seedMembers(), c.Get("memberId"), null) }));
            // Member.GetOTPBillingAddress(mobileNo): ResGetOTPBillingAddressModel (not in the code): status + {token, reference, otp sent to}; the code is the
            // last 6 digits of the number (see /otp).
            r.Add("GET " + S + "/Shipment/GetOTP/{branchId}", c =>
            {
                var mobile = c.Get("mobileNo") ?? "";
                if (mobile.Length < 9) return Json.Status(null, "400", "เบอร์โทรศัพท์ไม่ถูกต้อง");
                var token = Guid.NewGuid().ToString("N");
                var reference = store.Next("REF", 4).Substring(9);
                store.Save("otp", token, new JObject { ["Token"] = token, ["Reference"] = reference, ["Otp"] = mobile.Substring(mobile.Length - 6), ["Recipient"] = mobile, ["ExpiryDate"] = DateTime.Now.AddMinutes(5) });
                return Json.Status(new { token, reference, mobileNo = mobile });
            });
            // Member.GetBillingAddress (WebApiBillingHelper to [WebAPICustomerIO]Address): {mobile} -> ResGetBillingAddressModel (not in the code):
            // status + result[BillingAddress] of the customer with that mobile.
            r.Add("POST /customerio/{path?}", c => Json.Status(new { result = Billing(store, seedMembers(), null, c.Get("mobile")) }));
            // Member.GetBillingAddressDetail (to [AddressIO]Address): {postcode,address} -> ResGetAddressModeil{total, info{...}} (info's class inferred) from the postal codes.
            r.Add("POST /addressio/{path?}", c =>
            {
                var list = seed.PostalCodes.OfType<JObject>().Where(p => (string)p["postalCode"] == c.Get("postcode")).ToList();
                var p0 = list.FirstOrDefault(p => !string.IsNullOrEmpty(c.Get("address")) && c.Get("address").Contains((string)p["district"])) ?? list.FirstOrDefault();
                return new
                {
                    total = list.Count,
                    info = p0 == null ? null : new { address = c.Get("address"), subdistrict = (string)p0["district"], district = (string)p0["amphur"], province = (string)p0["province"], postcode = (string)p0["postalCode"], postalCodeId = (string)p0["postalCodeId"] },
                };
            });

            // Loyalty.GetCustomerLoyalty (POST KeLoyaltyApiUrl/RALRIVEX_Customer_Details): ReqSearchCustomerLoyaltyModel{Phone,LoyaltyNumber,Token,...} ->
            // ResSearchCustomerLoyaltyModel{ResultCode:"200", CustomerDetailList[...]} from the seed members that carry a loyaltyNumber.
            r.Add("POST /loyalty/RALRIVEX_Customer_Details", c =>
            {
                var m = seedMembers().FirstOrDefault(x => x["loyaltyNumber"] != null && ((string)x["mobileNo"] == c.Get("Phone") || (string)x["loyaltyNumber"] == c.Get("LoyaltyNumber")
                    || !string.IsNullOrEmpty(c.Get("Token")) && (string)store.Find("loyaltyToken", c.Get("Token"))?["loyaltyNumber"] == (string)x["loyaltyNumber"]));
                if (m == null) return new { ResultCode = "404", ResultDescription = "Customer not found", CustomerDetailList = new object[0] };
                var names = ((string)m["custName"] ?? "").Split(new[] { ' ' }, 2);
                return new
                {
                    ResultCode = "200", ResultDescription = "Success",
                    CustomerDetailList = new[] { new
                    {
                        ActiveStatus = "Active", CustomerId = (long)m["loyaltyCustomerId"], LoyaltyNumber = (string)m["loyaltyNumber"], FirstName = names[0], LastName = names.Length > 1 ? names[1] : "",
                        Email = (string)m["email"], Phone = new[] { (string)m["mobileNo"] }, Tier = (string)m["tier"], TierName = (string)m["tier"],
                        JalratroPoint = (long)m["loyaltyPoint"], JalratroCash = (double)m["jalratroCash"], CanExchangeCash = "Y", IsSetPinCode = "N",
                        Token = c.Get("Token"), DiamondEarned = new object[0], ExpiringJalratroCashDetailList = new object[0], ExpiringJalratroPointDetailList = new object[0],
                    } },
                };
            });
            // Loyalty.VerifyCustomerQRScan: {CustomerID,Token,UsedBy} -> {ResultCode,ResultDescription}; a token is good once per customer.
            r.Add("POST /loyalty/RALRIVEX_Check_OneTime_Token", c =>
            {
                var m = seedMembers().FirstOrDefault(x => x["loyaltyCustomerId"]?.ToString() == c.Get("CustomerID"));
                if (m == null || string.IsNullOrEmpty(c.Get("Token"))) return new { ResultCode = "404", ResultDescription = "Customer not found" };
                if (store.Find("loyaltyToken", c.Get("Token")) != null) return new { ResultCode = "400", ResultDescription = "Token already used" };
                store.Save("loyaltyToken", c.Get("Token"), new JObject { ["loyaltyNumber"] = m["loyaltyNumber"], ["usedBy"] = c.Get("UsedBy"), ["usedDate"] = DateTime.Now });
                return new { ResultCode = "200", ResultDescription = "Success" };
            });
            // Loyalty.CheckWarzone: ResWarzone{isWarzone} for the seed branch (branch.json branchConfig.isWarzone, default false).
            r.Add("POST /loyalty/CheckingWarzone", c => new { isWarzone = (bool?)seed.Branch["branchConfig"]?["isWarzone"] ?? false });

            // Firstmile.CheckTier: GET members/check-tier/{mobile} -> ResCheckTier{isAccepted,isRejectToday,resultCode,resultDescription,customerDetailList}.
            const string F = "/firstmile/members";
            r.Add("GET " + F + "/check-tier/{mobile}", c =>
            {
                var mobile = c.Get("mobile");
                var m = seedMembers().FirstOrDefault(x => (string)x["mobileNo"] == mobile);
                var registered = store.Find("clubMember", mobile);
                var rejected = store.Find("clubReject", mobile);
                return new
                {
                    isAccepted = m != null || registered != null, isRejectToday = rejected != null && ((DateTime)rejected["date"]).Date == DateTime.Today,
                    resultCode = m != null || registered != null ? "200" : "404", resultDescription = m != null || registered != null ? "Member" : "Not a member",
                    customerDetailList = m == null ? new object[0] : new object[] { new { customerId = (int)m["loyaltyCustomerId"], loyaltyNumber = (string)m["loyaltyNumber"], tier = (string)m["tier"], tierName = (string)m["tier"], phone = new[] { mobile }, jalratroPoint = (int)m["loyaltyPoint"], email = (string)m["email"] } },
                };
            });
            // Firstmile.MemberServiceRegis: ReqRegisMember -> ResRegisMember{code:"200",description}; kept by mobile.
            r.Add("POST " + F + "/register", c =>
            {
                if (string.IsNullOrWhiteSpace(c.Get("mobileNo")) || string.IsNullOrWhiteSpace(c.Get("citizenId"))) return new { code = "400", description = "mobileNo and citizenId are required" };
                if (store.Find("clubMember", c.Get("mobileNo")) != null) return new { code = "409", description = "already registered" };
                store.Save("clubMember", c.Get("mobileNo"), (JObject)c.Json);
                return new { code = "200", description = "Success" };
            });
            // Firstmile.MemberServiceReject: {mobileNo,branchID,userID} -> ResMemberServiceReject (not in the code): {code, description}; the refusal is kept for today.
            r.Add("POST " + F + "/reject", c =>
            {
                var rq = (JObject)c.Json;
                rq["date"] = DateTime.Now;
                store.Save("clubReject", c.Get("mobileNo"), rq);
                return new { code = "200", description = "Success" };
            });

            // MasterData.SaveSenderHistory (club sign-up by ID card): ReqSaveSenderHistoryModel -> ResSaveSenderHistoryModel{statusCode:"200",statusDesc} (flat).
            r.Add("POST " + S + "/MasterData/SaveSenderHistory", c =>
            {
                if (string.IsNullOrWhiteSpace(c.Get("identificationNo"))) return Json.Flat("400", "identificationNo is required");
                store.Save("senderHistory", c.Get("identificationNo"), (JObject)c.Json);
                return Json.Flat();
            });
            // MasterData.GetBlacklisted(idCard): ResGetBlacklistedModel (not in the code): status + isBlacklisted, from the ID cards in data/blacklist.json.
            r.Add("GET " + S + "/MasterData/GetBlacklisted/{branchId}", c =>
            {
                var listed = seed["blacklist"].Any(x => (string)x == c.Get("idCard"));
                return Json.Status(new { idCard = c.Get("idCard"), isBlacklisted = listed });
            });
            // MasterData.UpdateProfileWinSCL: {branchId} -> ResUpdateProfileWinSCLModel{statusCode,statusDesc} (flat): records today's SCL date for the branch.
            r.Add("POST " + S + "/MasterData/UpdateProfileWinSCL", c =>
            {
                if (c.Get("branchId") != seed.BranchId) return Json.Flat("404", "Branch not found");
                store.Save("winscl", c.Get("branchId"), new JObject { ["winscl_date"] = DateTime.Now });
                return Json.Flat();
            });
            // MasterData.ResyncIndividualPrice (DeleteWebAPI): Status (flat).
            r.Add("DELETE " + S + "/MasterData/ResyncIndividualPrice/{branchId?}", c => Json.Flat());
        }

        /// <summary>Billing addresses (BillingAddress shape) of a member or mobile: the seed COD accounts and the ones saved by SaveBillingAddress.</summary>
        private static List<object> Billing(Store store, IEnumerable<JObject> members, string memberId, string mobile)
        {
            var list = new List<object>();
            foreach (var m in members.Where(m => memberId != null && (string)m["memberId"] == memberId || mobile != null && (string)m["mobileNo"] == mobile))
                list.AddRange((m["codAccounts"] as JArray ?? new JArray()).Select(a => new { codAccount = (string)a["codAccount"], codType = (string)a["codType"], codName = (string)a["codName"], taxId = (string)a["taxId"], address = (string)a["address"] }));
            list.AddRange(store.All("billing").Where(b => memberId != null && (string)b["memberId"] == memberId || mobile != null && (string)b["billingPhoneNo"] == mobile)
                .Select(b => new { codAccount = (string)b["billingId"], codType = (string)b["billingTaxType"], codName = (string)b["billingName"], taxId = (string)b["billingTaxID"], address = ((string)b["billingAddress"] + " " + (string)b["billingZipcode"]).Trim() }));
            return list;
        }
    }
}
