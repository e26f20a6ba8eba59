/*
 * Carries one shipment's saved totals, routing, COD terms, cut-off and promotion fields as
 * auto-properties; System is imported for the nullable DateTime.
 */
using System;

namespace WinPos.Models
{
    public class SaveShipment
    {
        public string consignmentNo { get; set; }
        public int qty { get; set; }
        public double weight { get; set; }
        public double surcharge { get; set; }
        public double vasSurcharge { get; set; }
        public double totalVat { get; set; }
        public string serviceCode { get; set; }
        public string routeCode { get; set; }
        public string linehualRoute { get; set; }
        public double declareValue { get; set; }
        public double codAmount { get; set; }
        public string codAccountId { get; set; }
        public string codAccountGroup { get; set; }
        public double minCoverage { get; set; }
        public double codSurcharge { get; set; }
        public bool isMde { get; set; }
        public bool pkgStd { get; set; }
        public bool onTime { get; set; }
        /// <summary>
        /// Nullable, so a shipment without a cut-off can hold null rather than a placeholder time.
        /// </summary>
        public DateTime? cutoffTime { get; set; }
        public string estDelDate { get; set; }
        public string sealNo { get; set; }
        public string shipmentType { get; set; }
        public string PromotionCode { get; set; }
        public string PromotionProfile { get; set; }
        /// <summary>
        /// Same decimal? type as ShipmentModel.PromotionDiscountAmount, so the value passes across
        /// without conversion and a null stays null.
        /// </summary>
        public decimal? PromotionDiscountAmount { get; set; }
        public string PromotionPurpose { get; set; }
        public string PromotionName { get; set; }
        public string PromotionExpirationLabel { get; set; }
        public string PromotionNote { get; set; }
        public string PromotionPackageType { get; set; }
        public string MemberId { get; set; }
        public string Remark { get; set; }
    }
}
