/*
 * Wraps the D2H endpoints of POSWeb through D2HService.PosWeb. It reads the shipments of a D2H
 * number or of a consignment, converts a slip's parcels into shipments, and fetches transit info
 * for a license plate. The shipment reads pass the number in the query string, while the convert
 * and transit calls post the request as the body.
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
    /// The shipments the slip's parcels become, and their routing.
    /// </summary>
    public static class D2HShipmentService
    {
        public static IEnumerable<D2HShipment> GetD2HShipmentAPI(string d2hNo)
        {
            // A null reply and a null list both become an empty list, so callers can enumerate the
            // result without checking for null.
            return D2HService.PosWeb<D2HShipmentResponse>(HttpMethod.Get, "D2H/Shipment", query: new Hashtable { { "d2h_no", d2hNo } })?.D2HShipments ?? new List<D2HShipment>();
        }

        public static IEnumerable<D2HShipmentModel> D2HConvertToShipmentAPI(D2HConvertShipmentRequest request)
        {
            return D2HService.PosWeb<List<D2HShipmentModel>>(HttpMethod.Post, "D2H/Shipment/Convert", request);
        }

        /// <summary>
        /// Whether the consignment is already a shipment; isNotify tells the user so.
        /// </summary>
        public static bool CheckCreatedShipmentAPI(string consignmentNo, bool isNotify)
        {
            var shipments = D2HService.PosWeb<D2HShipmentResponse>(HttpMethod.Get, "D2H/Shipment", query: new Hashtable { { "consignment_no", consignmentNo } })?.D2HShipments;
            // True when any returned shipment has CreatedShipment set; no reply or no list counts
            // as not created.
            var created = shipments?.Any(x => x.CreatedShipment) ?? false;
            if (created && isNotify) $"Consignment No: {consignmentNo}|ถูกสร้าง Shipment ไปแล้ว".PopupAlert("แจ้งเตือน");
            return created;
        }

        public static D2HTransitInfo GetTransitInfoAPI(LicensePlateRequest request)
        {
            return D2HService.PosWeb<D2HTransitInfo>(HttpMethod.Post, "D2H/TransitInfo", request);
        }
    }
}
