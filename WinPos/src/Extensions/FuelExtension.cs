/*
 * Works out the fuel surcharge for a shipment from the sender's phone number and the recipient's
 * postal code. GetFuelCharge runs only when the branch config turns fuel on. It looks up the
 * sender's individual grade by mobile number and maps the recipient postal code to a zone through
 * the master price zone. It then hands both to CalculateFuelCharge along with the shared fuel
 * charge setting. That method finds the tier for the grade and the price range holding the current
 * fuel price, takes the zone's rate, and replaces it with a stepped surcharge when the range
 * defines one.
 */
using System;
using System.Linq;
using WinPos.Common;
using WinPos.Const;
using WinPos.Models;
using WinPos.Models.FuelCharge;
using WinPos.Models.IndividualGrade;

namespace WinPos.Extensions
{
    public static class FuelExtension
    {
        public static IndividualGradeItem GetIndividualGrade(this string mobileNo)
        {
            // Returns null when the setting has no grade list or no entry has exactly this mobile
            // number.
            return FuelCommon._individualGradeSetting.IndividualGrade?.FirstOrDefault(x => x.MobileNo == mobileNo);
        }

        public static decimal CalculateFuelCharge(
            this FuelChargeSetting fuelChargeSetting,
            IndividualGradeItem customerFuel,
            FuelZone fuelZone)
        {
            decimal fuelchage = 0;

            decimal lastestFuelPrice = fuelChargeSetting?.FuelPrice ?? decimal.Zero;
            // With no customer grade, only a tier whose grade is the empty string matches. Range
            // bounds are inclusive at both ends, and the first matching range wins.
            var priceRange = fuelChargeSetting?.TierLevels?.FirstOrDefault(x => x.Grade == (customerFuel?.Grade ?? string.Empty))
                ?.PttRatePriceRanges.FirstOrDefault(x => x.Max >= lastestFuelPrice && x.Min <= lastestFuelPrice);

            // Zones are matched by name, and a name that matches none of the three leaves the
            // charge at zero.
            switch (fuelZone.Name)
            {
                case var _ when fuelZone.Name.Equals(FuelZone.WithInZone.Name): 
                    fuelchage = priceRange?.SurchargeRateFromZone?.WithInZone ?? 0;
                    break;
                case var _ when fuelZone.Name.Equals(FuelZone.OtherZone.Name): 
                    fuelchage = priceRange?.SurchargeRateFromZone?.OtherZone ?? 0;
                    break;
                case var _ when fuelZone.Name.Equals(FuelZone.SameProvince.Name): 
                    fuelchage = priceRange?.SurchargeRateFromZone?.SameProvince ?? 0;
                    break;
                default: break;
            }

            decimal populatePrice = priceRange?.PopulateSurchargeRate?.Price ?? 0;
            decimal populateSurcharge = priceRange?.PopulateSurchargeRate?.Surcharge ?? 0;

            // This replaces the zone rate rather than adding to it. For example, price 35.5, Min
            // 30, populatePrice 2 and surcharge 1.5 give floor(5.5 / 2) = 2, times 1.5 = 3.0.
            if (populatePrice > 0 && populateSurcharge > 0)
            {
                fuelchage = (Math.Floor((lastestFuelPrice - priceRange.Min) / populatePrice)
                    * populateSurcharge);
            }

            return fuelchage;
        }

        public static FuelZone GetCustomerZone(this string postalCodeId)
        {
            string pricezone = Models.Master.oMasterData.PostalCode
                .Where(x => x.postalCodeId == postalCodeId)
                .Select(y => y.pricezone)
                .FirstOrDefault();
            
            // A postal code that isn't found, or has a blank zone, is treated as "BKK", which is
            // WithInZone.
            if (string.IsNullOrWhiteSpace(pricezone))
                pricezone = "BKK";

            switch (pricezone)
            {
                case "BKK":
                    return FuelZone.WithInZone;
                case "UPC":
                    return FuelZone.OtherZone;
                // Any zone code other than "BKK" and "UPC" maps to SameProvince.
                default:
                    return FuelZone.SameProvince;
            }
        }
        
        public static decimal GetFuelCharge(
            this string senderPhone,
            string recipientPostalCodeId)
        {
            decimal fuelCharge = 0;
            // When fuel is off, the charge stays zero and no lookups are made.
            if (Models.Master.oMasterData.branchConfig.isFuelEnable)
            {
                var customerFuel = GetIndividualGrade(senderPhone);

                var customerZone = GetCustomerZone(recipientPostalCodeId);
                fuelCharge = FuelCommon._fuelChargeSetting.CalculateFuelCharge(customerFuel, customerZone);
            }
            return fuelCharge;
        }
    }
}
