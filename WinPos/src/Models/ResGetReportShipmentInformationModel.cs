/*
 * Shipment information report response: the wrapper holds informaionDetail, which carries two
 * separate lists, shipment rows and package rows. Both row types carry consignmentNo and
 * createdDate, so a caller can match each package to its shipment by those values. Nothing here
 * links or groups them.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResReportShipmentInformationModel
    {
        public ResReportShipmentInformationDetailModel informaionDetail { get; set; }
    }

    public class ResReportShipmentInformationDetailModel
    {
        public List<ResReportShipmentInformaionShipmentDetailModel> shipment { get; set; }

        public List<ResReportShipmentInformaionPackageDetailModel> package { get; set; }
    }

    public class ResReportShipmentInformaionShipmentDetailModel
    {
        public string consignmentNo { get; set; }
        public DateTime createdDate { get; set; }
        /// <summary>
        /// Two separate identity document fields; either may be the one filled in.
        /// </summary>
        public string idCard { get; set; }
        public string passportNo { get; set; }
        public string senderMobile { get; set; }
        public string senderName { get; set; }
        public string recipientMobile { get; set; }
        public string recipientName { get; set; }
        public string recipientAddress { get; set; }
        public string recipientSoi { get; set; }
        public string recipientDistrict { get; set; }
        public string recipientAmphur { get; set; }
        public string recipientProvince { get; set; }
        public string recipientPostalCode { get; set; }
        /// <summary>
        /// Money values in shipment rows are decimal, while weight in the package rows is a double.
        /// </summary>
        public decimal surcharge { get; set; }
        public decimal vasSurcharge { get; set; }
        public string createdBy { get; set; }
        public string serviceCode { get; set; }
        /// <summary>
        /// Plain string, with no link to the receipt report rows beyond matching text.
        /// </summary>
        public string receiptNo { get; set; }  
        public string status { get; set; }
        public string statusDate { get; set; }
        public string custType { get; set; }
        /// <summary>
        /// Item count for the shipment as an int.
        /// </summary>
        public int qty { get; set; }
        public decimal totalDiscount { get; set; }
        public string shipmentType { get; set; }
    }

    public class ResReportShipmentInformaionPackageDetailModel
    {
        public string consignmentNo { get; set; }
        public DateTime createdDate { get; set; }
        /// <summary>
        /// An int here, though ReqSaveScanOutBagDetailModel holds packageNo as a string, so values
        /// passed between them need converting.
        /// </summary>
        public int packageNo { get; set; }
        public string packageDesc { get; set; }
        public double weight { get; set; }
        public string packageing { get; set; }
    }
}
