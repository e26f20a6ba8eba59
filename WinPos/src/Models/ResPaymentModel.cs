/*
 * Daily report reply combining top-level double totals with six nested breakdowns: paymentCash,
 * paymentRabbit, paymentCredit, paymentLine, insurDetail and codDetail.
 */
namespace WinPos.Models
{
    public class ResReportDailyCOPModel
    {
        public double totalTransfer { get; set; }
        public double lineTopup { get; set; }
        public double packageAmount { get; set; }
        public double salePackageAmount { get; set; }
        public double paymentTotalCon { get; set; }
        public double paymentTotalBox { get; set; }
        public double paymentTotalRev { get; set; }
        /// <summary>
        /// Each nested object is null unless it is set or present in the JSON, so check it before
        /// reading its totals.
        /// </summary>
        public ResPaymentCashModel paymentCash{ get; set; }
        public ResPaymentRabbitModel paymentRabbit { get; set; }
        public ResPaymentCreditModel paymentCredit { get; set; }
        public ResPaymentLineModel paymentLine { get; set; }
        public ResInsurDetailModel insurDetail { get; set; }
        public ResCodDetailModel codDetail { get; set; }
    }

    /// <summary>
    /// The six breakdown classes share one shape, with totalCon and totalBox as int and totalRev as
    /// double. They are still separate types, so one cannot be assigned to another's property
    /// without copying the values.
    /// </summary>
    public class ResPaymentCashModel
    {
        public int totalCon { get; set; }
        public int totalBox { get; set; }
        public double totalRev { get; set; }
    }
    public class ResPaymentRabbitModel
    {
        public int totalCon { get; set; }
        public int totalBox { get; set; }
        public double totalRev { get; set; }
    }
    public class ResPaymentCreditModel
    {
        public int totalCon { get; set; }
        public int totalBox { get; set; }
        public double totalRev { get; set; }
    }
    public class ResPaymentLineModel
    {
        public int totalCon { get; set; }
        public int totalBox { get; set; }
        public double totalRev { get; set; }
    }
    public class ResInsurDetailModel
    {
        public int totalCon { get; set; }
        public int totalBox { get; set; }
        public double totalRev { get; set; }
    }
    public class ResCodDetailModel
    {
        public int totalCon { get; set; }
        public int totalBox { get; set; }
        public double totalRev { get; set; }
    }

}
