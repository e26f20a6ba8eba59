/*
 * Turns an enum value's name into its code string via StringExtension.ToSnakeCase.
 */
namespace WinPos.Extensions
{
    public static class EnumExtension
    {
        public static string Code(this System.Enum enumValue)
        {
            return WinPos.Extensions.StringExtension.ToSnakeCase(enumValue.ToString());
        }
    }
}
