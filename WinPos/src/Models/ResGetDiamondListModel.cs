/*
 * Three unrelated data holders: one earned date, and cash and point amounts each paired with an
 * expiry date. None of them refers to another.
 */
namespace WinPos.Models
{
    public class ResDiamondEarnedModel
    {
        public string EarnedDate { get; set; }
    }
    public class ResExpiringJalratroCashDetailListModel
    {

        public string ExpiringDate { get; set; }
        public double ExpiringJalratroCash { get; set; }
    }
    public class ExpiringJalratroPointDetailList
    {

        public string ExpiringDate { get; set; }
        /// <summary>
        /// Points are whole numbers in a long, while the cash amount above is a double.
        /// </summary>
        public long ExpiringJalratroPoint { get; set; }
    }
}
