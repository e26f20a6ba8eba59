/*
 * Holds one label record as flat settable properties with no logic, validation or links between
 * fields, so keeping them consistent is left to the code that fills it.
 */
using System;
using System.Runtime.CompilerServices;

namespace DropoffOnCounter.Models
{
    /// <summary>
    /// No defaults are set, so strings start null, DateTimes at DateTime.MinValue and numbers at 0.
    /// CODAmount is decimal, while the shipment reply models use double?.
    /// </summary>
    public class StandardLP
    {
        public string ConsignmentNo { get; set; }
        public string QRCode { get; set; }
        /// <summary>
        /// PackageNo and QTY are separate ints with no check between them, so nothing here stops a
        /// package number above the quantity.
        /// </summary>
        public int PackageNo { get; set; }
        public int QTY { get; set; }
        public string PostalCode { get; set; }
        public string RouteCode { get; set; }
        public string ServiceCode { get; set; }
        public string LHRoute { get; set; }
        public double Weight { get; set; }
        public string SenderName { get; set; }
        public string RecipientName { get; set; }
        public string PackageDesc { get; set; }
        public string DimWtPackageDesc { get; set; }
        public string SenderMobile { get; set; }
        public string RecipientMobile { get; set; }
        public string RecipientAddress { get; set; }
        public string RecipientTumbon { get; set; }
        public string RecipientAmphur { get; set; }
        public string RecipientProvince { get; set; }
        public int ShipmentPriority { get; set; }
        /// <summary>
        /// EstDelDate and CreatedDate are DateTime values, while SOPDate below is a string, so it
        /// gets no parsing or format check here.
        /// </summary>
        public DateTime EstDelDate { get; set; }
        public DateTime CreatedDate { get; set; }
        public string SizeGroup { get; set; }
        public string ProductCode { get; set; }
        public string DCCode { get; set; }
        public string DCZone { get; set; }
        public string PresortOption { get; set; }
        public string SOPDate { get; set; }
        public decimal CODAmount { get; set; }
        public string PriceSchemeId { get; set; }
        /// <summary>
        /// SFPrice starts false when not set.
        /// </summary>
        public bool SFPrice { get; set; }
        public string PrintByUser { get; set; }
        public string SenderAddress { get; set; }
        public string SenderTumbon { get; set; }
        public string SenderAmphur { get; set; }
        public string SenderProvince { get; set; }
        public string SenderPostalCode { get; set; }
        /// <summary>
        /// waybillType and exchangeRemark start lower case, unlike every other property, so code
        /// matching them by exact name must use that spelling.
        /// </summary>
        public string waybillType { get; set; }
        public string exchangeRemark { get; set; }
        public int ProductItemId { get; set; }
    }
}
