namespace WinPos.Models
{
    /// <summary>
    /// The key here is branch, not branchId as in the other requests. status is text, and only "1"
    /// means under the maximum.
    /// </summary>
    public class ReqUpdateTransactionCapacityModel
    {
        /// <summary>
        /// Branch Code
        /// </summary>
        public string branch { get; set; }
        /// <summary>
        /// Status EX. 1={Transaction will less than maximum} "All other status will more than maximum 5,4,3,2"
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// pkg
        /// </summary>
        public int pkg { get; set; }
    }
}
