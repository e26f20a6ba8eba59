/*
 * Holds one fuel charge setting and one individual grade setting in public static fields shared
 * program-wide. Both start as new default instances.
 */
using WinPos.Models.FuelCharge;
using WinPos.Models.IndividualGrade;

namespace WinPos.Common
{
    public static class FuelCommon
    {
        public static FuelChargeSetting _fuelChargeSetting = new FuelChargeSetting();
        public static IndividualGradeSetting _individualGradeSetting = new IndividualGradeSetting();
    }
}
