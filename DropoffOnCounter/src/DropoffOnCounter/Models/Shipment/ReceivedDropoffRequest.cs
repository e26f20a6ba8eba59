/*
 * Request and response shapes for the drop-off shipment calls: receiving a batch, listing
 * drop-offs and received batches, temp shipments, label printing, postal codes and shipment
 * detail. Most responses pair a Status with a payload. Status here resolves to
 * DropoffOnCounter.Models.Status (statusCode, statusDesc), because a type in an enclosing
 * namespace is found before the using static import of ShipmentDropoff, whose nested Status has
 * different fields. Every member is an auto-property without an initializer except
 * ReqShipmentModel.isSkipPos, so strings and lists start null and numbers at 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static DropoffOnCounter.Models.ShipmentDropoff;

namespace DropoffOnCounter.Models.Shipment
{
    /// <summary>
    /// A received batch is a header, its consignment numbers and its package measurements. The
    /// three parts are linked only by matching consignmentNo values, and each is null until
    /// assigned.
    /// </summary>
    public class ReceivedDropoffRequest
    {
        public ReceivedHead receivedHead { get; set; }
        public List<ReceivedDetail> receivedDetails { get; set; }
        public List<PackageDetail> packageDetails { get; set; }
    }
    /// <summary>
    /// totalShipment and totalBoxes are plain counts; nothing here ties them to the lengths of the
    /// request's lists. receivedDate is a string.
    /// </summary>
    public class ReceivedHead
    {
        public string receivedNo { get; set; }
        public string receivedDate { get; set; }
        public string companyName { get; set; }
        public string branchID { get; set; }
        public string branchName { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string postalCode { get; set; }
        public string telephone { get; set; }
        public string taxID { get; set; }
        public string userID { get; set; }
        public string userName { get; set; }
        public int totalShipment { get; set; }
        public int totalBoxes { get; set; }

        /// <summary>
        /// isBsd and canceledCon are ints here, while ResSaveReceivedHead.canceledCon is a nullable
        /// bool.
        /// </summary>
        public int isBsd { get; set; }
        public int canceledCon { get; set; }
        public string receivedRef { get; set; }
    }
    public class ReceivedDetail
    {
        public string consignmentNo { get; set; }
    }

    /// <summary>
    /// Has the same fields as MasterData.SaveTempShipmentModel, but as properties without defaults,
    /// so unset dimensions are 0 here and 1 there.
    /// </summary>
    public class PackageDetail
    {
        public string consignmentNo { get; set; }
        public int packageNo { get; set; }
        public string packageId { get; set; }
        public double dimWeight { get; set; }
        public int dimBreadth { get; set; }
        public int dimHeight { get; set; }
        public int dimLength { get; set; }
    }
    public class ReceivedInfoDetail
    {
        public string branchId { get; set; }
        public string consignmentNo { get; set; }
        public string receivedNo { get; set; }
        public string location { get; set; }
        public string payerId { get; set; }
    }
    public class ReqShipmentModel
    {
        public string branchId { get; set; }
        public bool isGetShipmentBsd { get; set; }
        /// <summary>
        /// The initializer makes this true on any instance created without setting it, unlike the
        /// other bool members, which start false.
        /// </summary>
        public bool isSkipPos { get; set; } = true;
        public string consignmentNo { get; set; }
        public string userId { get; set; }
        public string booking { get; set; }
        public bool OnTime { get; set; }
        public string computerName { get; set; }
    }
    /// <summary>
    /// Combines a status and an isMDE flag with shipment detail, receipt detail and a booking list;
    /// each payload member is null until set.
    /// </summary>
    public class ResConDropAlreadyModel
    {
        public Status status { get; set; }
        public bool isMDE { get; set; }
        public ShipmentInfoDetail shipmentInfo { get; set; }

        public ReceivedInfoDetail receivedInfo { get; set; }
        public List<Grab.BookingFirstMileDetail> bookingInfo { get; set; }
    }
    /// <summary>
    /// codAmount, weight and dimension are nullable, so a missing value stays null instead of 0;
    /// createdDate is a string.
    /// </summary>
    public class ResDataConsignmentDropOffListDetail
    {
        public string consignmentNo { get; set; }
        public int packageNo { get; set; }
        public string senderMobile { get; set; }
        public string senderName { get; set; }
        public string recipientMobile { get; set; }
        public string recipientName { get; set; }
        public string recipientAddress { get; set; }
        public string recipientPostalCode { get; set; }
        public string routeCode { get; set; }
        public double? codAmount { get; set; }
        public string receivedNo { get; set; }
        public string createdDate { get; set; }
        public double? weight { get; set; }
        public double? dimension { get; set; }
    }
    public class ResDataConsignmentDropOffListModel
    {
        public Status status { get; set; }
        public List<ResDataConsignmentDropOffListDetail> consignmentDetail { get; set; }
    }
    /// <summary>
    /// isCancel and isScan hold text rather than bool values.
    /// </summary>
    public class ResDataReveicedDropOffListDetail
    {
        public string consignmentNo { get; set; }
        public int totalBoxes { get; set; }
        public string receivedName { get; set; }
        public string receivedPostalCode { get; set; }
        public string isCancel { get; set; }


        public string isScan { get; set; }
    }
    /// <summary>
    /// Each header nests its own detail list, giving a two-level tree: one header per receivedNo,
    /// with detail rows carrying consignment numbers.
    /// </summary>
    public class ResDataReveicedDropOffListHead
    {
        public string receivedNo { get; set; }
        public string receivedDate { get; set; }
        public string receivedBy { get; set; }
        public int totalBoxes { get; set; }
        public int totalShipment { get; set; }
        public string isCancel { get; set; }
        public List<ResDataReveicedDropOffListDetail> detail { get; set; }
    }
    public class ResDataReveicedDropOffListModel
    {
        public Status status { get; set; }
        public List<ResDataReveicedDropOffListHead> header { get; set; }
    }
    /// <summary>
    /// Identifies one package, packageNo out of totalPackage, of a consignment, together with its
    /// payer id.
    /// </summary>
    public class ResGetShipmentNotWeightDetail
    {
        public string consignmentNo { get; set; }
        public int packageNo { get; set; }
        public int totalPackage { get; set; }
        public string payerId { get; set; }
    }

    public class ResGetShipmentNotWeightModel
    {
        public Status status { get; set; }
        public List<ResGetShipmentNotWeightDetail> details { get; set; }
    }


    /// <summary>
    /// Holds one shipment record plus its package list, with one list entry per package.
    /// </summary>
    public class ResPrintLPModel
    {
        public Status status { get; set; }
        public ShipmentInfoDetail tb_ShipmentDropOff { get; set; }
        public List<ResPrintLPPackageDetail> tb_ShipmentDropOffPackage { get; set; }
    }

    /// <summary>
    /// Weight and dimensions are nullable doubles here, while ShipmentInfoDetail and PackageDetail
    /// use non-nullable int dimensions.
    /// </summary>
    public class ResPrintLPPackageDetail
    {
        public string consignmentNo { get; set; }
        public int packageNo { get; set; }
        public double? dimWeight { get; set; }
        public string packageDesc { get; set; }
        public string packageType { get; set; }
        public double? dimLength { get; set; }
        public double? dimBreadth { get; set; }
        public double? dimHeight { get; set; }
    }

    /// <summary>
    /// canceled is a nullable bool, and canceledDate and estDeldate are strings.
    /// recepientPostalcode keeps that spelling, so anything matching members by name must use it.
    /// </summary>
    public class ResSaveReceivedDetail
    {
        public string consignmentNo { get; set; }
        public string recipientName { get; set; }
        public string recipientMobile { get; set; }
        public string recepientPostalcode { get; set; }

        public string senderName { get; set; }
        public int qty { get; set; }
        public int totalPackage { get; set; }
        public string payerId { get; set; }
        public string routeCode { get; set; }
        public bool? canceled { get; set; }
        public string canceledDate { get; set; }
        public string estDeldate { get; set; }
    }
    /// <summary>
    /// totalShipments, totalBoxes and totalPackage are three separate counts; canceledCon is bool?
    /// here but int in ReceivedHead.
    /// </summary>
    public class ResSaveReceivedHead
    {
        public string receivedNo { get; set; }
        public string receivedDate { get; set; }
        public int totalShipments { get; set; }
        public int totalBoxes { get; set; }
        public int totalPackage { get; set; }
        public string payerId { get; set; }
        public string recepientPostalcode { get; set; }
        public string recepientName { get; set; }
        public string companyName { get; set; }
        public string companyAddress1 { get; set; }
        public string companyAddress2 { get; set; }
        public string companyTaxId { get; set; }
        public string companyTelephone { get; set; }
        public string userId { get; set; }
        public string userName { get; set; }
        public string branchId { get; set; }
        public bool? canceledCon { get; set; }

    }

    public class ResSaveReceivedModel
    {
        public Status status { get; set; }
        public ResSaveReceivedHead tb_ReceivedDropOffHead { get; set; }
        public List<ResSaveReceivedDetail> tb_ReceivedDropOffDetail { get; set; }

    }

    public class ResSaveTempShipmentDetail
    {
        public int id { get; set; }
        public string consignmentNo { get; set; }
        public int packageNo { get; set; }
        public double dimWeight { get; set; }
    }

    /// <summary>
    /// totalCon and totalBox are counts returned alongside shipmentDetail, which carries an id,
    /// package number and weight per entry.
    /// </summary>
    public class ResSaveTempShipmentModel
    {
        public Status status { get; set; }
        public int totalCon { get; set; }
        public int totalBox { get; set; }
        public List<ResSaveTempShipmentDetail> shipmentDetail { get; set; }

    }

    /// <summary>
    /// Every member is a string, including pricezone and esaSurcharged, so any numeric or flag use
    /// needs parsing first.
    /// </summary>
    public class RestbPostalCodeModel
    {
        public string postalCodeId { get; set; }
        public string postalCode { get; set;}
        public string province { get; set; }
        public string amphur { get; set; }
        public string district { get; set; }
        public string remark { get; set; }
        public string pricezone { get; set; }
        public string routeCode { get; set; }
        public string linehualRoute { get; set; }
        public string esaSurcharged { get; set; }
        public string secondLinehualRoute { get; set;}
        public string serviceCode { get; set; }
    }

    /// <summary>
    /// dimWeight is a string while the three dimensions are ints. codAmount and declareValue are
    /// nullable doubles. estDelDate is DateTime? here but a non-nullable field defaulting to
    /// 1900-01-01 in MasterData.LP.
    /// </summary>
    public class ShipmentInfoDetail
    {
        public string custId { get; set; }
        public string consignmentNo { get; set; }
        public string senderName { get; set; }
        public string senderAddress { get; set; }
        public string senderProvince { get; set; }
        public string senderPostalCode { get; set; }
        public string senderMobile1 { get; set; }
        public string senderMobile2 { get; set; }
        public string senderTelephone { get; set; }
        public string senderEmail { get; set; }
        public string senderContactPerson { get; set; }
        public string recipientName { get; set; }
        public string recipientAddress { get; set; }
        public string recipientSubDistrict { get; set; }
        public string recipientDistrict { get; set; }
        public string recipientProvince { get; set; }
        public string recipientPostalCode { get; set; }
        public string recipientPostalCodeId { get; set; }
        public string recipientMobile1 { get; set; }
        public string recipientMobile2 { get; set; }
        public string recipientTelephone { get; set; }
        public string recipientEmail { get; set; }
        public string recipientContactPerson { get; set; }
        public string specialNote { get; set; }
        public string serviceCode { get; set; }
        public double? codAmount { get; set; }
        public string codType { get; set; }
        public int totalPackage { get; set; }
        public double? declareValue { get; set; }
        public string refNo { get; set; }
        public string payerId { get; set; }
        public string routeCode { get; set; }
        public string linehualRoute { get; set; }
        public string merchantId { get; set; }
        public string dimWeight { get; set; }
        public int dimBreadth { get; set; }
        public int dimHeight { get; set; }
        public int dimLength { get; set; }
        public string packageId { get; set; }
        public string packageDesc { get; set; }
        public string dcCode { get; set; }
        public string dcZone { get; set; }
        public string batchType { get; set; }
        public DateTime? estDelDate { get; set; }
        public string waybillType { get; set; }
        public string exchangeRemark { get; set; }
    }
    
}
