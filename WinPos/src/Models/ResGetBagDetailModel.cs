/*
 * Replies for bag listing, scan-out-to-bag and bag manifest lookups. ResGetScanOutToBagModel and
 * ResGetBagTotalModel both reuse ResGetBagDetailModel for bag rows, and the former adds
 * per-package shipment rows. ResGetBagManifestModel pairs one header with a list of detail rows
 * and a qrBag string.
 */
using System;
using System.Collections.Generic;
using WinPos.Models;

namespace WinPos.Models
{
    public class ResGetScanOutToBagModel
    {
        public Status status { get; set; }
        public List<ResGetBagDetailModel> bagDetails { get; set; }
        public List<ResGetBagDetailShipmentModel> shipmentDetails { get; set; }
    }

    public class ResGetBagDetailShipmentModel
    {
        public string consignmentNo { get; set; }
        public string packageNo { get; set; }
        public string shipmentType { get; set; }
        public string payerId { get; set; }
        public string displayScanOut { get; set; }
        /// <summary>
        /// Non-nullable, so a missing value deserializes to DateTime.MinValue rather than null,
        /// unlike bagDate further down.
        /// </summary>
        public DateTime scanOutDatetime { get; set; }
        /// <summary>
        /// A plain string status per shipment, separate from the Status object on the enclosing
        /// reply.
        /// </summary>
        public string status { get; set; }
        public string batchType { get; set; }
    }

    

    public class ResGetBagTotalModel
    {
        public Status status { get; set; }
        public List<ResGetBagDetailModel> bagDetails{ get; set; }
    }

    public class ResGetBagDetailModel
    {
        public int no { get; set; }
        /// <summary>
        /// Nullable, so rows without a date keep null here.
        /// </summary>
        public DateTime? bagDate { get; set; }
        public string bagNo { get; set; }
        public int totalShipment { get; set; }
        public double totalWeight { get; set; }
        public int totalBox { get; set; }
        public double totalAmount { get; set; }
        public string print { get; set; }
        public string qrCode { get; set; }
        public string exportExcel { get; set; }
        public string delete { get; set; }
        public string bagStatus { get; set; }
        public string batchType { get; set; }
    }

    public class ResGetBagManifestModel
    {
        public Status status { get; set; }
        public string qrBag { get; set; }
        public ResResGetBagManifestHeaderModel header { get; set; }
        public List<ResResGetBagManifestDetailModel> details { get; set; }
    }

    public class ResResGetBagManifestHeaderModel
    {
        public string bagNo { get; set; }
        public System.DateTime reportDate { get; set; }
        public string reportType { get; set; }
        public string batchType { get; set; }
    }

    public class ResResGetBagManifestDetailModel
    {
        public string consignmentNo { get; set; }
        /// <summary>
        /// reportDate, createDate and scannedTime are non-nullable, so an absent value becomes
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime createDate { get; set; }
        public string postalCode { get; set; }
        public string serviceCode { get; set; }
        public string packageSize { get; set; }
        public double packageWeight { get; set; }
        public int qty { get; set; }
        public System.DateTime scannedTime { get; set; }
    }

    
}
