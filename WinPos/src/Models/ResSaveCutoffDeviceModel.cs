/*
 * Holds a status object together with a cutoff time kept as a string.
 */
namespace WinPos.Models
{
    public class ResSaveCutoffDeviceModel
    {
        public Status status { get; set; }
        public string cutoffTime { get; set; }
    }
}
