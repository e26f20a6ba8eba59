using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using WinPos.Common;
using WinPos.Models;
using WinPos.Utitlity;

namespace WinPos.Services
{
    /// <summary>
    /// The branch's master data file masterData/masterData.txt (in the working folder), named as frmPST writes it.
    /// </summary>
    public static class MasterDataService
    {
        private static readonly string _folder = Directory.GetCurrentDirectory() + @"\masterData";

        /// <summary>
        /// Downloads the branch's master data and writes it to the file.
        /// </summary>
        public static void CheckFileMasterData(string branchId)
        {
            var masterData = new WriteTextFile().ReadMasterData(branchId);
            using (var fileUtil = new FileUtil())
            {
                fileUtil.WriteFileText(_folder, "masterData", new List<string> { JsonConvert.SerializeObject(masterData) }, ".txt");
            }
        }

        public static MasterData ReadTextFileMasterData()
        {
            return JsonConvert.DeserializeObject<MasterData>(File.ReadAllText(_folder + "/masterData.txt"));
        }
    }
}
