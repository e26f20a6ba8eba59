namespace WinPos.Models.VAS
{
    /// <summary>
    /// One row of frmPaymentList: a VAS category with the values of its first entry.
    /// </summary>
    public class VasModel
    {
        public string VASID { get; set; }
        public string VASCategory { get; set; }
        public string VASDescription { get; set; }
        public double UnitPrice { get; set; }
        public int Vat { get; set; }
        public string saleType { get; set; }
    }

    /// <summary>
    /// A line already on the payment; type is the sale type of its VAS.
    /// </summary>
    public class DetailPayment
    {
        public string type { get; set; }
    }
}
