using WinPos.Models;

namespace WinPos.Common
{
    /// <summary>
    /// The pickup manifest just printed, handed to frmMain.StartSOPLScanComplete.
    /// </summary>
    public static class ScanCompleteDto
    {
        public static PrintPickupManifestModel PrintPickupManifest { get; set; }
    }
}
