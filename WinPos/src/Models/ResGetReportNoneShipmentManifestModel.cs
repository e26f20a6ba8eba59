/*
 * Report response for sales that are not shipments: the wrapper holds informaionDetail, which
 * holds manifest rows with batch, record, item, quantity, price and VAT values.
 */
using System;
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResNoneShipmentManifestDetailModel
    {
        public int batchNo { get; set; }
        public string createdBy { get; set; }
        public DateTime createdDate { get; set; }
        public int recordId { get; set; }
        public string vasId { get; set; }
        public string vasDesc { get; set; }
        public int qty { get; set; }
        public double unitPrice { get; set; }
        /// <summary>
        /// Stored as sent; it is not computed from qty and unitPrice in this class.
        /// </summary>
        public double sumTotal { get; set; }
        /// <summary>
        /// A second set of creator, date and description values next to createdBy, createdDate and
        /// vasDesc.
        /// </summary>
        public string noneCreatedBy { get; set; }
        public DateTime noneCreatedDate { get; set; }
        public string noneVasDesc { get; set; }
        public double totalVat { get; set; }
        /// <summary>
        /// Typed as object, so callers must check its runtime type before use.
        /// </summary>
        public object consignmentNoRef { get; set; }
    }

    public class ResInformaionNoneShipmentManifestDetailModel
    {
        public List<ResNoneShipmentManifestDetailModel> noneShipmentDetail { get; set; }
    }

    public class ResNoneShipmentManifestModel
    {
        public ResInformaionNoneShipmentManifestDetailModel informaionDetail { get; set; }
    }
}
