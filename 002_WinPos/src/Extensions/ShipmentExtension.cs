using System;
using System.Linq;
using WinPos.Common.Base;

namespace WinPos.Extensions
{
    public static class ShipmentExtension
    {
        public static bool IsMspShipment(this string shipmentType)
        {
            return string.Equals(shipmentType, ConstantCenter.ShipmentType.MSP, StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsPaidByRecipient(this string shipmentType)
        {
            return string.Equals(shipmentType, ConstantCenter.ShipmentType.PBR, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Full truckload and roll pallet shipments.
        /// </summary>
        public static bool IsTruckloadProject(this string shipmentType)
        {
            return string.Equals(shipmentType, ConstantCenter.ShipmentType.FullTruckLoad, StringComparison.OrdinalIgnoreCase)
                || string.Equals(shipmentType, ConstantCenter.ShipmentType.RollPallet, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The COD amount may be keyed in for every shipment type but MSP, which locks the COD
        /// fields.
        /// </summary>
        public static bool ToEnabledCodAmount(this string shipmentType)
        {
            return !shipmentType.IsMspShipment();
        }

        /// <summary>
        /// The English name of the product item, or null when the id is not in the master list.
        /// </summary>
        public static string GetProductItemDescEn(this int? productItemId)
        {
            return ShopCommon.MasterProductItem.FirstOrDefault(x => x.Id == productItemId)?.ProductDesc_En;
        }
    }
}
