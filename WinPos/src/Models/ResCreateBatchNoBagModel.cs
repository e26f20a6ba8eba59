/*
 * Pairs a Status with a detail object that holds two strings, cageNo and bagNo; neither class
 * contains any logic.
 */
namespace WinPos.Models
{
    public class ResCreateBatchNoBagModel
    {
        public Status status { get; set; }
        public ResCreateBatchNoBagDetailModel detail { get; set; }
    }
    public class ResCreateBatchNoBagDetailModel
    {
        public string cageNo { get; set; }
        public string bagNo { get; set; }
    }
}
