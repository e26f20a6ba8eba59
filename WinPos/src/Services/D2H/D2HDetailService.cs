/*
 * Reads and removes the parcels of a door-to-home slip through D2HService.PosWeb, and reshapes
 * saved details into scan-grid rows. The reads give an empty list when the call fails or the reply
 * is not OK, so callers get no null. The delete gives false in those same cases.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using WinPos.Extensions;
using WinPos.Models;

namespace WinPos.Services.D2H
{
    /// <summary>
    /// The parcels scanned on a slip.
    /// </summary>
    public static class D2HDetailService
    {
        public static List<D2HDetail> GetD2HDetailByD2HNo(string d2hNo)
        {
            return D2HService.PosWeb<List<D2HDetail>>(HttpMethod.Get, "D2H/Detail", query: new Hashtable { { "d2h_no", d2hNo } }) ?? new List<D2HDetail>();
        }

        public static List<D2HManageItem> GetD2HManageSearchItem(string d2hNo)
        {
            // The reply wraps the list in an object; a null reply and a null list both become an
            // empty list.
            return D2HService.PosWeb<D2HManageItemResponse>(HttpMethod.Get, "D2H/Manage/Item", query: new Hashtable { { "d2h_no", d2hNo } })?.D2HManageItem ?? new List<D2HManageItem>();
        }

        /// <summary>
        /// Removes every package of the consignment from the slip.
        /// </summary>
        public static bool DeleteD2HDetail(string d2hNo, string consignmentNo)
        {
            // The item carries only the consignment number, with no package number, and the acting
            // user is the logged-in user.
            var request = new D2HRemoveScanRequest
            {
                D2HNo = d2hNo,
                UserId = Master.oUser.UserID,
                D2HRemoveScans = new List<D2HItemModel> { new D2HItemModel { ConsignmentNo = consignmentNo } }
            };
            // Gives false when the reply reports nothing deleted and also when the call fails, so
            // the two cases look the same to the caller.
            return D2HService.PosWeb<D2HRemoveScanResponse>(HttpMethod.Post, "D2H/Scan/Remove", request)?.Deleted ?? false;
        }

        /// <summary>
        /// The slip's parcels as the scan-in grid shows them.
        /// </summary>
        public static List<D2HScanQR> ConvertToSIPCompleteList(List<D2HDetail> d2hDetails)
        {
            // Each saved detail becomes a row marked Success, and both package ids are turned into
            // descriptions. A null list throws here instead of yielding an empty result.
            return d2hDetails.Select(x => new D2HScanQR
            {
                D2HNo = x.D2HNo,
                D2HScanItemID = x.ID,
                ConsignmentNo = x.ConsignmentNo,
                PackageNo = x.PackageNo,
                RouteCode = x.RouteCode,
                SIPDate = x.SIPDate,
                Success = true,
                ServiceCode = x.ServiceCode,
                SenderMobile = x.SenderMobile,
                TRANS = x.TRANS,
                RAS = x.RAS,
                FUEL = x.FUEL,
                PackageSize = x.PackageID.GetPackageDescription(),
                DimPackageSize = x.DimWtPackageID.GetPackageDescription(),
                RecipientName = x.RecipientName,
                Weight = x.Weight,
                Width = x.Width,
                Length = x.Length,
                Height = x.Height,
                ChargeableWeight = x.ChargeableWeight,
                CODAmount = x.CODAmount
            }).ToList();
        }
    }
}
