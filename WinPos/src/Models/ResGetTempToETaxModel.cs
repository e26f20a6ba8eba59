/*
 * Pairs a status object with a list of detail entries, each holding only a string named tempNo.
 */
using System.Collections.Generic;

namespace WinPos.Models
{
    public class ResGetTempToETaxModel
    {
        public ResStatusModel status { get; set; }
        public List<ResGetTempToETaxDetailModel> tmpDetail { get; set; }

    }
    public class ResGetTempToETaxDetailModel
    {
        public string tempNo { get; set; }
    }
}
