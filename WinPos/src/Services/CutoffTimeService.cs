using System;

namespace WinPos.Services
{
    /// <summary>
    /// The counter's cutoff for today: the cutoff history the library keeps, else the branch
    /// profile's cutoff time.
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
