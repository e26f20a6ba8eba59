/*
 * Turns a declared value, or a fee already worked out, into an extra-care service charge split
 * into net amount and VAT. Both methods read the INSUR entry in Master.oMasterData.vas and the
 * profile's vatable flag, write the VAT into the ref argument and return the fee less that VAT.
 */
using System;
using System.Linq;
using WinPos.Common;
using WinPos.Models;

namespace WinPos.Extensions
{
    public static class InsuranceExtension
    {
        /// <summary>
        /// The fee is 0 up to 2,000, rises 10 per 5,000 band to 100 at 50,000, then 20 per 10,000
        /// band to 200 at 100,000. E.g. 12,000 costs 30.
        /// </summary>
        public static double CalculateExtraCareServiceFee(this double declare_value, ref double total_vat)
        {
            double extraCareServiceFee = 0.0;
            // A declared value of 0 or below, or above 100,000, reaches the final else and uses
            // declare_value itself as the fee.
            if (declare_value > 0.0 & declare_value <= 2000.0) extraCareServiceFee = 0.0;
            else if (declare_value > 2000 && declare_value <= 5000) extraCareServiceFee = 10.0;
            else if (declare_value > 5000 && declare_value <= 10000) extraCareServiceFee = 20.0;
            else if (declare_value > 10000 && declare_value <= 15000) extraCareServiceFee = 30.0;
            else if (declare_value > 15000 && declare_value <= 20000) extraCareServiceFee = 40.0;
            else if (declare_value > 20000 && declare_value <= 25000) extraCareServiceFee = 50.0;
            else if (declare_value > 25000 && declare_value <= 30000) extraCareServiceFee = 60.0;
            else if (declare_value > 30000 && declare_value <= 35000) extraCareServiceFee = 70.0;
            else if (declare_value > 35000 && declare_value <= 40000) extraCareServiceFee = 80.0;
            else if (declare_value > 40000 && declare_value <= 45000) extraCareServiceFee = 90.0;
            else if (declare_value > 45000 && declare_value <= 50000) extraCareServiceFee = 100.0;
            else if (declare_value > 50000 && declare_value <= 60000) extraCareServiceFee = 120.0;
            else if (declare_value > 60000 && declare_value <= 70000) extraCareServiceFee = 140.0;
            else if (declare_value > 70000 && declare_value <= 80000) extraCareServiceFee = 160.0;
            else if (declare_value > 80000 && declare_value <= 90000) extraCareServiceFee = 180.0;
            else if (declare_value > 90000 && declare_value <= 100000) extraCareServiceFee = 200.0;
            else extraCareServiceFee = declare_value;

            // The INSUR rate only decides whether VAT applies; the fee is treated as VAT-inclusive
            // at a fixed 7/107. E.g. a fee of 30 gives VAT 1.96 and returns 28.04.
            double percentValue = Models.Master.oMasterData.vas.FirstOrDefault(x => x.vasId == "INSUR")?.vat ?? 0;
            // total_vat is overwritten on both branches, so its incoming value is ignored. A null
            // Profile makes the vatable test false and the VAT 0.
            if (percentValue > 0 && Models.Master.oMasterData.Profile?.fcVatable == true)
                total_vat = double.Parse(Math.Round((extraCareServiceFee * 7 / 107), 2, MidpointRounding.AwayFromZero).ToString("N2"));
            else
                total_vat = 0;
            // The caller gets the VAT through total_vat and the net fee as the return value. E.g.
            // a fee of 200 gives VAT 13.08 and returns 186.92.
            var totalPrice = extraCareServiceFee - total_vat;
            return totalPrice;
        }

        /// <summary>
        /// E.g. a fee of 10 on a vatable branch gives VAT 0.65 and returns 9.35.
        /// </summary>
        public static double CalculateExtraCareServiceFeeForPVS(this double extraCareServiceFee, ref double total_vat)
        {
            // Takes a ready fee instead of a declared value; the VAT split is the same as in
            // CalculateExtraCareServiceFee.
            double percentValue = Models.Master.oMasterData.vas.FirstOrDefault(x => x.vasId == "INSUR")?.vat ?? 0;
            if (percentValue > 0 && Models.Master.oMasterData.Profile?.fcVatable == true)
                total_vat = double.Parse(Math.Round((extraCareServiceFee * 7 / 107), 2, MidpointRounding.AwayFromZero).ToString("N2"));
            else
                total_vat = 0;
            // With no INSUR VAT or a non-vatable profile, the fee comes back unchanged.
            var totalPrice = extraCareServiceFee - total_vat;
            return totalPrice;
        }
    }
}
