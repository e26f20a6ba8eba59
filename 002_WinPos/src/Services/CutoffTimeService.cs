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
    }
}
