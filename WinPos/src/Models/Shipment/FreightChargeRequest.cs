namespace WinPos.Models.Shipment
{
    /// <summary>
    /// What a parcel's freight is priced by: the charged size, the destination, the service and
    /// the sender's tier.
    /// </summary>
    public class FreightChargeRequest
    {
        public string DimPackageId { get; set; }
        public string PostalCodeId { get; set; }
        public string ServiceCode { get; set; }
        public decimal CodAmount { get; set; }
        public string TierMember { get; set; }
        public bool ShipmentMSP { get; set; }
    }
}
