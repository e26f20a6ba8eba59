/*
 * Data classes for the pick-up and scan-out flow. They cover creating a batch number, listing
 * bookings, shipments and bags ready to scan, saving a scan-out with its shipments and bags,
 * listing batches, and building the pick-up manifest report with its shipment, drop-off, bag and
 * bag-consignment rows. GetDataScanOutReadyRs and GetDataReportManifest each gather several lists
 * in one reply, and ScanOutBatch rows appear both there and in ResGetBatchNoModel. None of the
 * classes has logic, and every collection is null until assigned or read from JSON.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    /// <summary>
    /// Reply to batch creation, carrying only batchNo.
    /// </summary>
    public class CreateBatchNoRs
    {
        public string batchNo { get; set; }
    }

    /// <summary>
    /// Has the same batch, booking, route, truck, driver and batchType fields as CreateBatchNoRq
    /// plus a bagNo, but no branchId, userId or batchStatus.
    /// </summary>
    public class ScanOutBatch
    {
        public string batchNo { get; set; }
        public string bookingNo { get; set; }
        public string routeCode { get; set; }
        public string truckId { get; set; }
        public string driverId { get; set; }
        public string driverName { get; set; }
        public string bagNo { get; set; }
        public string batchType { get; set; }
    }

    public class BagReadyToScan
    {
        public string bagNo { get; set; }
    }

    /// <summary>
    /// Adds branchId, userId and batchStatus to the batch fields, so the request names the branch
    /// and user alongside the truck and driver.
    /// </summary>
    public class CreateBatchNoRq {
        public string batchNo { get; set; }
        public string bookingNo { get; set; }
        public string routeCode { get; set; }
        public string truckId { get; set; }
        public string driverId { get; set; }
        public string driverName { get; set; }
        public string branchId { get; set; }
        public string userId { get; set; }
        public string batchType { get; set; }
        public string batchStatus { get; set; }
    }

    public class BookingBatchNo
    {
        public string bookingNo { get; set; }
    }
    

    /// <summary>
    /// readyToScan uses ScanOutModel rows, while booking and bagReadyToScan wrap single strings in
    /// their own classes.
    /// </summary>
    public class GetDataScanOutReadyRs
    {
        public List<BookingBatchNo> booking { get; set; }
        public List<ScanOutModel> readyToScan { get; set; }
        public List<BagReadyToScan> bagReadyToScan { get; set; }
        public List<ScanOutBatch> batchDetail { get; set; }

    }

    public class DataGridBatchDetail
    {
        public List<BatchDetail> batchDetail { get; set; }
    }

    public class BatchDetail
    {
        public int no { get; set; }
        public string batchStatus { get; set; }
        public string batchNo { get; set; }
        public DateTime? batchDate { get; set; }
        /// <summary>
        /// totalShipment is a string while totalWeight and totalAmount are nullable doubles. A
        /// count needs parsing before arithmetic, and the totals need a null check.
        /// </summary>
        public string totalShipment { get; set; }
        public double? totalWeight { get; set; }
        public double? totalAmount { get; set; }
        public string truckId { get; set; }
        public string driverId { get; set; }
        public string driverName { get; set; }
        public string routeCode { get; set; }
        public string batchType { get; set; }
        public string print { get; set; }
        public string excel { get; set; }
        public string qrCode { get; set; }
        public string pup { get; set; }
        public string bookingNo { get; set; }
    }
   

    public class SaveScanOutRq
    {       

        /// <summary>
        /// Parameterless constructor with an empty body, so both lists and all strings stay null
        /// until set.
        /// </summary>
        public SaveScanOutRq()
        {
           
        }
        public string batchNo { get; set; }
        public string bookingNo { get; set; }
        public string routeCode { get; set; }
        public string truckId { get; set; }
        public string driverId { get; set; }
        public string driverName { get; set; }
        public string branchId { get; set; }
        public string userId { get; set; }
        /// <summary>
        /// scanOutToSave holds per-package rows and bagScanOutToSave holds bag numbers, so one
        /// request can save both kinds.
        /// </summary>
        public List<ScanOutToSave> scanOutToSave { get; set; }
        public List<ScanOutBag> bagScanOutToSave { get; set; }
    }

    public class ScanOutBag
    {
        public string bagNo { get; set; }
    }
    public class ScanOutToSave
    {               

        public string consignmentNo { get; set; }
        public string packageNo { get; set; }
        /// <summary>
        /// Non-nullable, so if left unset it serializes as DateTime.MinValue.
        /// </summary>
        public DateTime scanOutDatetime { get; set; }
    }

    /// <summary>
    /// Pairs a reportType label with an integer reportNo. The detail row classes below carry their
    /// own reportType string.
    /// </summary>
    public class ReportType
    {
        public string reportType { get; set; }
        public int reportNo { get; set; }
    }
    public class ShipmentDetail
    {
        public string reportType { get; set; }
        public string consignmentNo { get; set; }
        /// <summary>
        /// createdDate is a string, while shipmentDate and scannedTime are nullable DateTime, so
        /// only the latter two are parsed as dates by Json.NET.
        /// </summary>
        public string createdDate { get; set; }
        public DateTime? shipmentDate { get; set; }
        public string recipientName { get; set; }
        public string recipientPostalCode { get; set; }
        public string senderName { get; set; }
        /// <summary>
        /// Non-nullable double here but nullable in the drop-off rows below, so a missing weight
        /// reads as 0 here and as null there.
        /// </summary>
        public double parcelWeight { get; set; }
        public string serviceCode { get; set; }
        public int qty { get; set; }
        public string shipmentType { get; set; }
        public int shipmentSequence { get; set; }
        public DateTime? scannedTime { get; set; }
        public string parcelSize { get; set; }
        public string routeCode { get; set; }
        public string linehualRoute { get; set; }
    }

    public class ResGetPickUpManifestBagDetailModel
    {
        public string reportType { get; set; }
        public string bagNo { get; set; }
        /// <summary>
        /// bagDate is text while scannedTime is a nullable DateTime.
        /// </summary>
        public string bagDate { get; set; }
        public int totalShipment { get; set; }
        public double totalWeight { get; set; }
        public int totalBox { get; set; }
        public DateTime? scannedTime { get; set; }
    }

    public class ResGetPickUpManifestBagConsignmentDetails
    {
        public string consignmentNo { get; set; }
        public string routeCode { get; set; }
        public string linehualRoute { get; set; }
    }

    public class ResReportPickUpManifestDropOffDetailModel
    {
        public string reportType { get; set; }
        public string consignmentNo { get; set; }
        public string creteDate { get; set; }
        public DateTime? shipDate { get; set; }
        public string senderName { get; set; }
        public string recipiententName { get; set; }
        public string serviceCode { get; set; }
        /// <summary>
        /// qty is a string here but an int in ShipmentDetail, while boxNo is an int.
        /// </summary>
        public string qty { get; set; }
        public int boxNo { get; set; }
        public DateTime? scannedTime { get; set; }
        public double? parcelWeight { get; set; }
        public string routeCode { get; set; }
        public string linehualRoute { get; set; }

    }
    

    /// <summary>
    /// Manifest reply made of batch header fields followed by five lists. Each list is null if the
    /// JSON omits it.
    /// </summary>
    public class GetDataReportManifest
    {
        public string batchNo { get; set; }
        public DateTime? batchDate { get; set; }
        public string truckId { get; set; }
        public string routeCode { get; set; }
        public string driverId { get; set; }
        public string driverName { get; set; }
        public string batchType { get; set; }
        public string bookingNo { get; set; }
        public string qrBag { get; set; }
        public List<ReportType> reportType { get; set; }
        public List<ShipmentDetail> shipmentDetail { get; set; }
        public List<ResReportPickUpManifestDropOffDetailModel> dropOffDetail { get; set; }
        public List<ResGetPickUpManifestBagDetailModel> bagDetail { get; set; }
        public List<ResGetPickUpManifestBagConsignmentDetails> bagConsignmentDetails { get; set; }
    }

    /// <summary>
    /// Six integer counters that default to 0 when absent from the JSON.
    /// </summary>
    public class GetDataSummaryCon
    {
        public int totalConToday { get; set; }
        public int totalConYesterday { get; set; }
        public int totalConOther { get; set; }
        public int totalConDropoff { get; set; }
        public int totalConNon { get; set; }
        public int totalConNonBox { get; set; }
    }

    //Use download export file Excel
    public class ExportFileMDERq
    {
        public string branchId { get; set; }
        /// <summary>
        /// reportDate is a string, so its format is whatever the caller writes into it.
        /// </summary>
        public string reportDate { get; set; }
    }

    /// <summary>
    /// Route list reply. Each RouteModel ties a route code to a branch, truck and driver.
    /// </summary>
    public class GetRouteRs
    {
        public List<RouteModel> route { get; set; }
    }

    public class RouteModel
    {
        public string branchId { get; set; }
        public string routeCode { get; set; }
        public string truckId { get; set; }
        public string driverId { get; set; }
        public string driverName { get; set; }
    }

    /// <summary>
    /// Batch list reply reusing ScanOutBatch rows, without a Status field.
    /// </summary>
    public class ResGetBatchNoModel
    {
        public List<ScanOutBatch> batchDetail { get; set; }
    }
}
