using System;

namespace WinPos.Services
{
    /// <summary>
    /// Today's cut-off of the branch, for the screens that save receipts and estimate delivery dates.
    /// </summary>
    public class CutoffTimeService
    {
        /// <summary>
        /// The cut-off already made today, or null (the library's service, on the same back end).
        /// </summary>
        public DateTime? GetCutoffTimeHistory()
        {
            return DropoffOnCounter.Services.CutOffTime.CutoffTimeService.GetCutoffTimeHistory();
        }

        /// <summary>
        /// The cut-off that applies (today's made one, else today at the branch's cut-off time) and
        /// whether now is on time for it.
        /// </summary>
        public void SetCutoffTimeAndOnTime(DateTime? cutoffTimeHistory, DateTime now, TimeSpan branchCutoffTime, out DateTime? cutoffTime, out bool onTime)
        {
            cutoffTime = cutoffTimeHistory ?? now.Date.Add(branchCutoffTime);
            onTime = now <= cutoffTime.Value;
        }
    }
}
