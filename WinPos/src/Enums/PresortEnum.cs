/*
 * Two member-less enums nested in PresortEnum, referenced as PresortEnum.ScanOutStatus and
 * PresortEnum.ShipmentType.
 */
namespace WinPos.Enums
{
    public static class PresortEnum
    {
        public enum ScanOutStatus
        {
        }

        public enum ShipmentType
        {
        }
    }
}
