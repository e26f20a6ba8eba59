using System;
using System.Collections.Generic;
using System.Linq;
using WinPos.Common.Base;
using WinPos.Models;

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

        /// <summary>
        /// The active product categories whose Thai or English name holds the key (all for an empty key).
        /// </summary>
        public static IEnumerable<MasterProductCategories> GetMasterProductCategories(this string key)
        {
            return ShopCommon.MasterProductCategories.Where(x => x.Actived && (string.IsNullOrEmpty(key)
                || (x.ProductDesc_Th ?? "").Contains(key) || (x.ProductDesc_En ?? "").IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)).OrderBy(x => x.Sequence);
        }

        /// <summary>
        /// The active items of a product category whose Thai or English name holds the key.
        /// </summary>
        public static IEnumerable<MasterProductItem> GetMasterProductItem(this string productCode, string key)
        {
            return ShopCommon.MasterProductItem.Where(x => x.Actived && x.ProductCode == productCode && (string.IsNullOrEmpty(key)
                || (x.ProductDesc_Th ?? "").Contains(key) || (x.ProductDesc_En ?? "").IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        public static MasterProductItem GetMasterProductItem(this int productItemId)
        {
            return ShopCommon.MasterProductItem.FirstOrDefault(x => x.Id == productItemId);
        }

        public static string GetProductDescTh(this string productCode)
        {
            return ShopCommon.MasterProductCategories.FirstOrDefault(x => x.ProductCode == productCode)?.ProductDesc_Th;
        }

        /// <summary>
        /// Code and Thai name of each category for a combo box, between the "0" placeholder and "9999" (others).
        /// </summary>
        public static Dictionary<string, string> DictionaryProductCategories(this IEnumerable<MasterProductCategories> productCategories)
        {
            return ToChoices(productCategories.Select(x => new KeyValuePair<string, string>(x.ProductCode, x.ProductDesc_Th ?? "")));
        }

        /// <summary>
        /// Id and Thai name of each item of the category for a combo box, between the "0" placeholder and "9999" (others).
        /// </summary>
        public static Dictionary<string, string> DictionaryProductItems(this IEnumerable<MasterProductItem> productItems, string productCode)
        {
            return ToChoices(productItems.Select(x => new KeyValuePair<string, string>(x.Id.ToString(), x.ProductDesc_Th ?? "")));
        }

        private static Dictionary<string, string> ToChoices(IEnumerable<KeyValuePair<string, string>> items)
        {
            var choices = new Dictionary<string, string> { { "0", "-- เลือก --" } };
            foreach (var item in items) choices[item.Key] = item.Value;
            choices["9999"] = "อื่นๆ";
            return choices;
        }

        /// <summary>
        /// The type a new MDE shipment is saved with: the type the screen holds, else Shop.
        /// </summary>
        public static string GetShipmentType(string remark, string shipmentType, string consignmentNo)
        {
            return string.IsNullOrWhiteSpace(shipmentType) ? ConstantCenter.ShipmentType.Shop : shipmentType;
        }
    }
}
