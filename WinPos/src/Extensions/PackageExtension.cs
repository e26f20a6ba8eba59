using System;
using System.Collections.Generic;
using System.Linq;
using WinPos.Models;
using WinPos.Models.Shipment;
using WinPos.Services.Base;

namespace WinPos.Extensions
{
    /// <summary>
    /// Package sizes and their prices from the branch master data (RateSurcharge, vas).
    /// </summary>
    public static class PackageExtension
    {
        /// <summary>
        /// Pickup day (the next open day when past the cutoff) plus the service's transit days.
        /// </summary>
        public static DateTime GetEstimatedDate(this string serviceCode, bool onTime)
        {
            int transitDay = Master.oMasterData.services?.FirstOrDefault(x => x.serviceCode == serviceCode)?.transitDay ?? 0;
            return ShipmentService.GetEstDelDate(transitDay, ShipmentService.GetPupDate(!onTime));
        }

        /// <summary>
        /// Extra days of an active block-size rule for this package at this postal code, else 0.
        /// </summary>
        public static int AdjustServiceByPostalCode(this string packageId, string postalCode)
        {
            return Master.oMasterData.masterBlockSize?.FirstOrDefault(x => x.postalCode == postalCode && x.packageId == packageId && x.isActive)?.serviceAdjust ?? 0;
        }

        public static MasterRateSurcharge GetRateSurcharge(string packageType)
        {
            return Master.oMasterData.RateSurcharge?.FirstOrDefault(x => x.packageType == packageType);
        }

        public static string GetPackageDescription(this string packageType)
        {
            return GetRateSurcharge(packageType)?.sizeDesc;
        }

        public static string GetSizeID(this string packageType)
        {
            return GetRateSurcharge(packageType)?.sizeId;
        }

        public static string GetPackageTypeBySizeDesc(this string sizeDesc)
        {
            return Master.oMasterData.RateSurcharge?.FirstOrDefault(x => x.sizeDesc == sizeDesc)?.packageType;
        }

        public static string GetPackageType(this string sizeId)
        {
            return Master.oMasterData.RateSurcharge?.FirstOrDefault(x => x.sizeId == sizeId)?.packageType;
        }

        public static BoxSize GetBoxSize(this string sizeId)
        {
            MasterRateSurcharge rate = Master.oMasterData.RateSurcharge?.FirstOrDefault(x => x.sizeId == sizeId);
            return rate == null ? null : new BoxSize { size = rate.sizeId, packageType = rate.packageType, sizeDesc = rate.sizeDesc, maxWeight = rate.weightMax, groupType = rate.groupType };
        }

        /// <summary>
        /// The displayed sizes of the given size groups, in sequence order.
        /// </summary>
        public static List<MasterRateSurcharge> GetMasterRateSurcharge(IEnumerable<string> sizeGroups)
        {
            return (Master.oMasterData.RateSurcharge ?? new List<MasterRateSurcharge>())
                .Where(x => (x.isDisplay ?? false) && sizeGroups.Contains(x.sizeGroup))
                .OrderBy(x => x.sequence)
                .ToList();
        }

        /// <summary>
        /// The size charged for a parcel: the smallest size of the list (all sizes by default) that
        /// is at least the parcel's own size and holds its weight; "" when none does.
        /// </summary>
        public static string GetDimWeightPackageId(this string packageType, double weight, List<MasterRateSurcharge> rateSurcharges = null)
        {
            List<MasterRateSurcharge> rates = rateSurcharges ?? Master.oMasterData.RateSurcharge ?? new List<MasterRateSurcharge>();
            MasterRateSurcharge own = rates.FirstOrDefault(x => x.packageType == packageType);
            return rates.Where(x => own != null && x.weightMax >= own.weightMax && x.weightMax >= weight)
                .OrderBy(x => x.weightMax)
                .FirstOrDefault()?.packageType ?? string.Empty;
        }

        /// <summary>
        /// The packaging price of a package type (its VAS), VAT included; vat gets the VAS's VAT
        /// percent.
        /// </summary>
        public static double RetrieveSurchargePackaging(this string packageType, ref int vat)
        {
            MasterVAS vas = Master.oMasterData.vas?.FirstOrDefault(x => x.vasId == packageType);
            vat = vas?.vat ?? 0;
            return vas?.unitPrice ?? 0;
        }

        /// <summary>
        /// The packaging price PVS gave, with vat set to the package VAS's VAT percent.
        /// </summary>
        public static double RetrieveSurchargePackagingByPVS(string packageType, ref int vat, double price)
        {
            RetrieveSurchargePackaging(packageType, ref vat);
            return price;
        }

        public static bool VerifyPackageWeight(this decimal weight)
        {
            return weight > 0;
        }

        /// <summary>
        /// Whether the master data blocks this package size to this postal code.
        /// </summary>
        public static bool BlockByPostalCode(this string packageType, string postalCode)
        {
            return Master.oMasterData.masterBlockSize?.Any(x => x.isActive && x.packageId == packageType && x.postalCode == postalCode) ?? false;
        }

        /// <summary>
        /// A parcel's freight: the sender's member price for the charged size in the destination's
        /// price zone when there is one, else the size's zone price, less the size's discount.
        /// </summary>
        public static (double FreightCharge, double Discount, string PriceSchemeId) RetrieveSurchargeTransportation(this FreightChargeRequest request)
        {
            string zone = request.PostalCodeId.GetPostalCodeInfo()?.pricezone;
            MemberPriceDetailModel member = Master.memberPriceMobileModel?.memberPriceDetail?.FirstOrDefault(x => x.packageId == request.DimPackageId && x.zoneId == zone);
            if (member != null)
                return (member.surcharge, 0, ConstantCenter.PriceSchemeId.IndividualPrice);
            MasterRateSurcharge rate = GetRateSurcharge(request.DimPackageId);
            if (rate == null)
                return (0, 0, ConstantCenter.PriceSchemeId.BasePrice);
            double price = zone switch { "1" => rate.priceZone1, "2" => rate.priceZone2, "3" => rate.priceZone3, "4" => rate.priceZone4, "5" => rate.priceZone5, _ => 0 };
            return (price, rate.discount, ConstantCenter.PriceSchemeId.BasePrice);
        }

        /// <summary>
        /// The fee for having the recipient pay: the PBR VAS's unit price taken as a percent of the
        /// freight.
        /// </summary>
        public static decimal CalculateServiceFeeToPaidByRecipient(decimal surcharge)
        {
            decimal percent = (decimal)(Master.oMasterData.vas?.FirstOrDefault(x => x.vasId == Master.VASPBR)?.unitPrice ?? 0);
            return Math.Round(surcharge * percent / 100, 2, MidpointRounding.AwayFromZero);
        }
    }
}
