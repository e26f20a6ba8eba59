/*
 * Plain data shapes for member pricing with no behaviour of their own. One carries a phone number,
 * a service code, three flags and a list of price lines. Another pairs a status and member
 * identity with that same price-line type.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class MemberPriceMobileModel
    {
        public string phoneNo { get; set; }
        public string serviceCode { get; set; }
        public bool isBurn { get; set; }
        public bool isEarn { get; set; }
        public bool isRasRebate { get; set; }
        /// <summary>
        /// Same detail type as ResMemberPriceModel.memberPriceDetail, so lists pass between the two
        /// without conversion.
        /// </summary>
        public List<MemberPriceDetailModel> memberPriceDetail { get; set; }
    }

    public class ResMemberPriceModel
    {
        public Status status { get; set; }
        public ResMemberModel member { get; set; }
        public List<MemberPriceDetailModel> memberPriceDetail { get; set; }
    }

    public class ResMemberModel
    {
        public string mobileNo { get; set; }
        public string memberId { get; set; }
        public string custName { get; set; }
    }
    public class MemberPriceDetailModel
    {
        public string packageId { get; set; }
        public string zoneId { get; set; }
        /// <summary>
        /// double, so summed surcharges can carry binary rounding, e.g. 0.1 + 0.2 gives
        /// 0.30000000000000004.
        /// </summary>
        public double surcharge { get; set; }
        public string packageType { get; set; }
        public bool weighted { get; set; }
        /// <summary>
        /// Newtonsoft.Json reads and writes this property under the JSON key "price", so renaming
        /// priceAmount leaves the wire format unchanged, while changing this attribute's text
        /// breaks the mapping.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("price")]
        public double priceAmount { get; set; }
    }
}
