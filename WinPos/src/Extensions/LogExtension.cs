using static WinPos.ConstantCenter;

namespace WinPos.Extensions
{
    public static class LogExtension
    {
        /// <summary>
        /// A telephone number masked by ConstantCenter's telephone rule.
        /// </summary>
        public static string MaskingTelephone(string telephone)
        {
            return StringExtension.MaskValue(telephone, MaskingType.Phone);
        }
    }
}
