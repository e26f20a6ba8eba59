/*
 * Computes a remote-area surcharge and a force flag from the shared master data in
 * Models.Master.oMasterData. GetRASPrice first checks that the postal code record is marked
 * esaSurcharged, and only then calls CalculateRAS. CalculateRAS and ForceRAS walk the same lookup
 * chain: the RAS entry by postal code, then the detail by postal code id, then the price detail by
 * package id, falling back to an "ALL" entry. Each method logs any exception and returns zero or
 * false instead of throwing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WinPos.Log;
using WinPos.Models;
using WinPos.Models.RAS;

namespace WinPos.Extensions
{
    public static class RASExtesnsion
    {
        private static readonly ILogService log = new FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public static decimal GetRASPrice(this string postalCode, string postalCodeId,string packageID, decimal weight)
        {
            decimal result = decimal.Zero;

            try
            {
                // An unknown postalCodeId yields a new MasterPostalCode, so data is never null
                // here, and the surcharge applies only when a matching record has esaSurcharged
                // set.
                MasterPostalCode data = Models.Master.oMasterData.PostalCode?.FirstOrDefault(x => x.postalCodeId == postalCodeId) ?? new MasterPostalCode();

                if (data != null && data.esaSurcharged)
                {
                    result = postalCode.CalculateRAS(postalCodeId, packageID, weight);
                }
            }
            catch (Exception ex)
            {
                log.Error("GetRASPrice Error : " + ex.Message);
                result = decimal.Zero;
            }

            return result;
        }

        public static bool ForceRAS(this string postalCode, string postalCodeId,string packageID)
        {
            bool result = false;

            try
            {
                var association = Models.Master.oMasterData.ras?.FirstOrDefault(res => res.PostalCode == postalCode) ?? new RASModel();

                var postalcode = association.PostalCodeDetails?.FirstOrDefault(x => x.PostalCodeId == postalCodeId) ?? new RASPostalCodeDetailModel();

                // The package id match ignores case. A null PackageId means no entry matched and
                // the empty default model was used, so the "ALL" entry is tried next.
                var priceDetail = postalcode.PriceDetails?.FirstOrDefault(x => x.PackageId.ToUpper() == packageID.ToUpper()) ?? new RASPriceDetailModel();

                if (priceDetail.PackageId == null)
                {
                    priceDetail = postalcode.PriceDetails?.FirstOrDefault(x => x.PackageId.ToUpper() == "ALL".ToUpper()) ?? new RASPriceDetailModel();
                }

                result = priceDetail?.ForceRAS ?? false;
            }
            catch (Exception ex)
            {
                log.Error("ForceRAS Error : " + ex.Message);
                result = false;
            }
            return result;
        }

        public static decimal CalculateRAS(this string postalCode, string postalCodeId, string packageID, decimal weight)
        {
            decimal result = decimal.Zero;
            try
            {
                var association = Models.Master.oMasterData.ras?.FirstOrDefault(res => res.PostalCode == postalCode) ?? new RASModel();

                var postalcode = association.PostalCodeDetails?.FirstOrDefault(x => x.PostalCodeId == postalCodeId) ?? new RASPostalCodeDetailModel();

                var priceDetail = postalcode.PriceDetails?.FirstOrDefault(x => x.PackageId.ToUpper() == packageID.ToUpper()) ?? new RASPriceDetailModel();
                if (priceDetail.PackageId == null)
                {
                    priceDetail = postalcode.PriceDetails?.FirstOrDefault(x => x.PackageId.ToUpper() == "ALL".ToUpper()) ?? new RASPriceDetailModel();
                }

                // The first tier in list order whose MaximumWeight is at least the weight is used.
                // With tiers of 5 and 10 priced 10 and 20, a weight of 7 skips 5 and returns 20. A
                // weight above every tier falls back to a new RASWeightPriceModel.
                var priceData = priceDetail.WeightPrices?.FirstOrDefault(x => x.MaximumWeight >= weight) ?? new RASWeightPriceModel();
                result = priceData?.Price ?? decimal.Zero;
            }
            catch (Exception ex)
            {
                log.Error("CalculateRAS Error : " + ex.Message);
                result = decimal.Zero;
            }
            return result;
        }

    }
}
