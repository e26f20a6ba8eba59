/*
 * Describes a POS client by branch, app version, computer name, IP address, app path and app id,
 * plus a fullDownload flag.
 */
namespace WinPos.Models
{
    public class PosInfoRq
    {
        public string branchId { set; get; }
        public string appVersion { set; get; }
        public string computerName { set; get; }
        public string ipAddress { set; get; }
        public string appPath { set; get; }
        public string appId { set; get; }
        public bool fullDownload { set; get; }
    }
}
