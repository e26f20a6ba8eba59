namespace WinPos.Models
{
    /// <summary>
    /// source must be one of the three values listed on it.
    /// </summary>
    public class ReqConsentSMSModel
    {
        /// <summary>
        /// Mobile number
        /// </summary>
        public string mobileNo { get; set; }
        /// <summary>
        /// Source enum('IXLEVEL-KEM', 'IXLEVEL-CNT', 'SWS')
        /// </summary>
        public string source { get; set; }
    }
}
