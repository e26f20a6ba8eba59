using System;

namespace WinPos.Services
{
    /// <summary>
    /// Today's cutoff time of the branch, as the library's CutoffTimeService fetches and caches it.
    /// </summary>
    public class CutoffTimeService
    {
        public DateTime? GetCutoffTimeHistory()
        {
            return DropoffOnCounter.Services.CutOffTime.CutoffTimeService.GetCutoffTimeHistory();
        }

        /// <summary>
        /// The cutoff is the history when there is one, else the pickup day at cutOffTime; the
        /// pickup is on time up to and including it.
        /// </summary>
        public void SetCutoffTimeAndOnTime(DateTime? cutoffTimeHistory, DateTime pickupDateTime, TimeSpan cutOffTime, out DateTime? newCutoffTime, out bool onTime)
        {
            newCutoffTime = cutoffTimeHistory ?? pickupDateTime.Date.Add(cutOffTime);
            onTime = pickupDateTime <= newCutoffTime.Value;
        }
    }
}
