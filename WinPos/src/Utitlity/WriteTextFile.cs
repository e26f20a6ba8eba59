using System.Configuration;
using WinPos.Common;
using WinPos.Models;

namespace WinPos.Utitlity
{
    /// <summary>
    /// Master data of a branch as the serverless API publishes it; frmPST keeps it in
    /// masterData/masterData.txt.
    /// </summary>
    public class WriteTextFile
    {
        public MasterData ReadMasterData(string branchId)
        {
            using (var wsUtill = new WebAPIUtil())
            {
                using (Config config = new Config())
                {
                    return wsUtill.GetWebAPI<MasterData>(ConfigurationManager.AppSettings["ApiUrl"].ToString(), "MasterData", "GetMasterData",
                        config.getAppIDServerless(), config.getAppKeyServerless(), branchId, null);
                }
            }
        }
    }
}
