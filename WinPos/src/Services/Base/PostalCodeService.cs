/*
 * Reads the postal-code capacity entry from master data to decide delivery-day adjustments and
 * blocking. Each method looks up the code; when an entry exists it sets MessageAlert to the
 * matching fuse message text, or null if no message matches. Without an entry MessageAlert is left
 * as passed and the neutral result is returned.
 */
using System.Linq;
using WinPos.Const;
using WinPos.Models;

namespace WinPos.Services.Base
{
    public static class PostalCodeService
    {
        /// <summary>
        /// Returns serviceAdjust only when capLv is not Blocked and is numerically above Normal;
        /// Blocked, Normal or lower levels, and unknown codes give 0.
        /// </summary>
        public static int GetAdjustDay(string PostalCode, ref string MessageAlert)
        {
            MasterPostalCodeCapacities postalCap = Master.oMasterData?.masterPostalCodeCapacities?.FirstOrDefault(c => c.postalCode == PostalCode);

            if (postalCap != null)
            {
                MessageAlert = Master.oMasterData.fuseMessages.FirstOrDefault(x => x.messageId == postalCap.messageId)?.messageDesc;
                if (postalCap.capLv == (int)PostalCodeCap.Blocked)
                {
                    return 0;
                }
                else if (postalCap.capLv > (int)PostalCodeCap.Normal)
                {
                    return postalCap.serviceAdjust;
                }
            }

            return 0;
        }

        /// <summary>
        /// Only the Warning level yields the OneDayHold value; every other level gives 0.
        /// </summary>
        public static int GetAdjustSOPDay(string PostalCode, ref string MessageAlert)
        {
            MasterPostalCodeCapacities postalCap = Master.oMasterData?.masterPostalCodeCapacities?.FirstOrDefault(c => c.postalCode == PostalCode);

            if (postalCap != null)
            {
                MessageAlert = Master.oMasterData.fuseMessages.FirstOrDefault(x => x.messageId == postalCap.messageId)?.messageDesc;
                if (postalCap.capLv == (int)PostalCodeCap.Warning)
                {
                    return (int)ControlValue.OneDayHold;
                }
            }

            return 0;
        }

        /// <summary>
        /// Blocks when capLv is Blocked, or when IsFF is true and the entry has isBlockFF set.
        /// </summary>
        public static bool GetBlock(string PostalCode, bool IsFF, ref string MessageAlert)
        {
            MasterPostalCodeCapacities postalCap = Master.oMasterData?.masterPostalCodeCapacities?.FirstOrDefault(c => c.postalCode == PostalCode);

            if (postalCap != null)
            {
                MessageAlert = Master.oMasterData.fuseMessages.FirstOrDefault(x => x.messageId == postalCap.messageId)?.messageDesc;
                if (postalCap.capLv == (int)PostalCodeCap.Blocked)
                {
                    return true;
                }
                else if (IsFF && postalCap.isBlockFF)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
