/*
 * Promotion verification reply with per-code usage flags plus an overall flag.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResGetVerifyPromotionUseModel
    {
        public List<ResGetVerifyPromotionUseDetailModel> promotionDetail { get; set; }
        /// <summary>
        /// A public field, not a property, initialized to true. Json.NET still reads and writes it
        /// by default, and an omitted key leaves it true.
        /// </summary>
        public bool isUsePromotion = true;
    }
    public class ResGetVerifyPromotionUseDetailModel
    {
        public string promotionCode { get; set; }
        public bool isUse { get; set; }
        public bool isSupperUse { get; set; }
    }
}
