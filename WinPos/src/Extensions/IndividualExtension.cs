/*
 * Decides whether any shipment in a consignment selection is priced under the "INDIVIDUAL" price
 * scheme.
 */
using System.Collections.Generic;
using System.Linq;
using WinPos.Models;

namespace WinPos.Extensions
{
    public static class IndividualExtension
    {
        public static bool IsIndividualPrice(this List<string> consignmentList)
        {
            bool isIndividual = false;
            // Shipments are picked from Master.oShipmentList by consignment number; when nothing
            // matches, the list is empty and the result stays false.
            var packageDetailList = Master.oShipmentList.Where(x => consignmentList.Contains(x.consignmentNo))
                                        .Select(x => x.PackageDetail).ToList();
            if (packageDetailList != null && packageDetailList.Count > 0)
            {
                var isContainedItem = packageDetailList.Any(packageDetail => packageDetail.item != null);
                if (isContainedItem)
                {
                    // Items from all matching packages are flattened, e.g. packages with items [A]
                    // and [B, C] give [A, B, C]. The result is true if any item's priceSchemeId is
                    // exactly "INDIVIDUAL", compared case-sensitively.
                    var listItemDetail = packageDetailList
                        .Where(x => x.item != null && x.item.Count() > 0)
                        .SelectMany(x => x.item).ToArray();
                    if(listItemDetail != null && listItemDetail.Count() > 0) 
                        isIndividual = listItemDetail.Any(item => item != null && item?.priceSchemeId == "INDIVIDUAL");
                }
            }
            return isIndividual;
        }
    }
}
