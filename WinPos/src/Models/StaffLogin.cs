/*
 * Defines the JSON shapes for staff login and logout, the close-shop status check, forced lockout
 * and bill payment pay-in. Every property carries a JsonProperty attribute, so key names are fixed
 * per class and mix camelCase (userId, statusCode) with snake_case (status_code, status_desc).
 * Renaming a property changes nothing in the JSON, but changing an attribute string does. The bill
 * payment types are nested inside BillPayment and are referenced as BillPayment.SaveBillPaymentRq
 * and so on.
 */
using Newtonsoft.Json;

namespace WinPos.Models
{
    /// <summary>
    /// Sends credentials together with branch, app id, hostname, MAC and IP address, app type and
    /// counter number; CounterNo is an int, so an absent counterNo deserializes as 0.
    /// </summary>
    public class LoginRq
    {
        [JsonProperty("userId")]
        public string UserId { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("branchId")]
        public string BranchId { get; set; }
        [JsonProperty("appId")]
        public string AppId { get; set; }
        [JsonProperty("hostname")]
        public string Hostname { get; set; }
        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }
        [JsonProperty("ipAddress")]
        public string IpAddress { get; set; }
        [JsonProperty("appType")]
        public string AppType { get; set; }
        [JsonProperty("counterNo")]
        public int CounterNo { get; set; }
    }

    /// <summary>
    /// Status is a bool, while Status_Code and Status_Desc are strings under the snake_case keys
    /// status_code and status_desc, unlike the camelCase keys of LogoutRs.
    /// </summary>
    public class LoginRs
    {
        [JsonProperty("userId")]
        public string UserId { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("roleId")]
        public string RoleId { get; set; }

        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("status")]
        public bool Status { get; set; }

        [JsonProperty("status_code")]
        public string Status_Code { get; set; }

        [JsonProperty("status_desc")]
        public string Status_Desc { get; set; }
    }
    public class LogoutRs
    {
        [JsonProperty("statusCode")]
        public string StatusCode { get; set; }

        [JsonProperty("statusDesc")]
        public string StatusDesc { get; set; }
    }
    /// <summary>
    /// CloseStatus is false when closeStatus is absent from the JSON.
    /// </summary>
    public class GetEODAlreadyRs
    {
        [JsonProperty("closeStatus")]
        public bool CloseStatus { get; set; }
    }
    public class CheckCloseShopStatusRq
    {
        [JsonProperty("userId")]
        public string UserId { get; set; }

        [JsonProperty("branchId")]
        public string BranchId { get; set; }
        [JsonProperty("appId")]
        public string AppId { get; set; }
        [JsonProperty("appType")]
        public string AppType { get; set; }
    }

    public class CheckCloseShopStatusRs
    {
        [JsonProperty("status_code")]
        public string Status_Code { get; set; }

        [JsonProperty("status_desc")]
        public string Status_Desc { get; set; }
    }

    /// <summary>
    /// CloseShopStatus is a free string; IsForceLockout is a bool that is false unless set.
    /// </summary>
    public class ForceLockoutCloseShopRq
    {
        [JsonProperty("userId")]
        public string UserId { get; set; }

        [JsonProperty("branchId")]
        public string BranchId { get; set; }
        [JsonProperty("appId")]
        public string AppId { get; set; }
        [JsonProperty("appType")]
        public string AppType { get; set; }

        [JsonProperty("closeShopStatus")]
        public string CloseShopStatus { get; set; }
        [JsonProperty("isForceLockout")]
        public bool IsForceLockout { get; set; }
    }

    public class BillPayment
    {
        /// <summary>
        /// Amounts are double and ReportDate is a plain string, so its date format is whatever the
        /// JSON carries.
        /// </summary>
        public class GetAmountForPayInRs
        {
            [JsonProperty("branchId")]
            public string BranchId { get; set; }

            [JsonProperty("reportDate")]
            public string ReportDate { get; set; }

            [JsonProperty("totalTransfer")]
            public double TotalTransfer { get; set; }

            [JsonProperty("saleOtherAmount")]
            public double SaleOtherAmount { get; set; }

            [JsonProperty("withHoldingTaxAmount")]
            public double WithHoldingTaxAmount { get; set; }
        }

        /// <summary>
        /// Its key saleOthersAmount differs from saleOtherAmount in GetAmountForPayInRs, so values
        /// copied between the two classes need explicit mapping; PayinDate is also a plain string.
        /// </summary>
        public class SaveBillPaymentRq
        {
            [JsonProperty("branchId")]
            public string BranchId { get; set; }

            [JsonProperty("payinDate")]
            public string PayinDate { get; set; }

            [JsonProperty("posCashAmount")]
            public double PosCashAmount { get; set; }

            [JsonProperty("bsdCashAmount")]
            public double BsdCashAmount { get; set; }

            [JsonProperty("otherAmount")]
            public double OtherAmount { get; set; }

            [JsonProperty("userId")]
            public string UserId { get; set; }

            [JsonProperty("username")]
            public string Username { get; set; }

            [JsonProperty("hostname")]
            public string Hostname { get; set; }

            [JsonProperty("withHoldingTaxAmount")]
            public double WithHoldingTaxAmount { get; set; }

            [JsonProperty("saleOthersAmount")]
            public double SaleOthersAmount { get; set; }
        }

        /// <summary>
        /// Mirrors LogoutRs, with camelCase statusCode and statusDesc keys.
        /// </summary>
        public class SaveBillPaymentRs
        {
            [JsonProperty("statusCode")]
            public string StatusCode { get; set; }

            [JsonProperty("statusDesc")]
            public string StatusDesc { get; set; }
        }
    }

}
