/*
 * Fuel surcharge settings as a tree: a fuel price, tiers by grade, price ranges within each tier,
 * and for each range surcharge rates by zone relation plus a price and surcharge pair.
 */
using System.Collections.Generic;

namespace WinPos.Models.FuelCharge
{
    public class FuelChargeSetting
    {
        public decimal FuelPrice { get; set; }
        public List<TierLevel> TierLevels { get; set; }
    }

    public class TierLevel
    {
        public string Grade { get; set; }
        public List<PttRatePriceRange> PttRatePriceRanges { get; set; }
    }

    public class PttRatePriceRange
    {
        /// <summary>
        /// Min and Max bound a range; whether either end is inclusive is left to the code that
        /// reads them.
        /// </summary>
        public decimal Min { get; set; }
        public decimal Max { get; set; }
        public SurchargeRateFromZone SurchargeRateFromZone { get; set; }
        public PopulateSurchargeRate PopulateSurchargeRate { get; set; }
    }

    public class SurchargeRateFromZone
    {
        public decimal WithInZone { get; set; }
        public decimal OtherZone { get; set; }
        public decimal SameProvince { get; set; }
    }

    public class PopulateSurchargeRate
    {
        public decimal Price { get; set; }
        public decimal Surcharge { get; set; }
    }
}
