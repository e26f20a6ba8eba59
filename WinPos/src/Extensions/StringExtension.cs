using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static WinPos.ConstantCenter;

namespace WinPos.Extensions
{
    public static class StringExtension
    {
        private static readonly Regex JsonField = new Regex("\"(?<key>[^\"]+)\"\\s*:\\s*\"(?<value>[^\"]*)\"");

        /// <summary>
        /// Masks the values of the JSON fields named in ConstantCenter's Mask*Fields lists
        /// ("*x" ends with x, "x*" starts with x, "*x*" contains x; names are compared case-insensitively).
        /// </summary>
        public static string Masking(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            return JsonField.Replace(text, m =>
            {
                MaskingType? type = GetMaskingType(m.Groups["key"].Value);
                if (type == null)
                {
                    return m.Value;
                }
                Group value = m.Groups["value"];
                return m.Value.Substring(0, value.Index - m.Index) + MaskValue(value.Value, type.Value) + "\"";
            });
        }

        /// <summary>
        /// "UsedSFLicensePlate" gives "used_sf_license_plate".
        /// </summary>
        public static string ToSnakeCase(string text)
        {
            return Regex.Replace(text, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", "_").ToLower();
        }

        /// <summary>
        /// A message box with the error icon, or the warning icon when showErrorIcon is false;
        /// "|" in the content starts a new line.
        /// </summary>
        public static void PopupAlert(this string content, string caption, bool showErrorIcon = true)
        {
            MessageBox.Show(content.Replace("|", Environment.NewLine), caption, MessageBoxButtons.OK, showErrorIcon ? MessageBoxIcon.Error : MessageBoxIcon.Warning);
        }

        private static MaskingType? GetMaskingType(string key)
        {
            if (MaskPasswordFields.Any(p => IsMatch(key, p))) return MaskingType.Password;
            if (MaskPhoneFields.Any(p => IsMatch(key, p))) return MaskingType.Phone;
            if (MaskCitizenFields.Any(p => IsMatch(key, p))) return MaskingType.Citizen;
            if (MaskPassportFields.Any(p => IsMatch(key, p))) return MaskingType.Passport;
            return null;
        }

        private static bool IsMatch(string key, string pattern)
        {
            string name = pattern.Trim('*');
            bool anyStart = pattern.StartsWith("*"), anyEnd = pattern.EndsWith("*");
            if (anyStart && anyEnd) return key.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0;
            if (anyStart) return key.EndsWith(name, StringComparison.OrdinalIgnoreCase);
            if (anyEnd) return key.StartsWith(name, StringComparison.OrdinalIgnoreCase);
            return key.Equals(name, StringComparison.OrdinalIgnoreCase);
        }

        internal static string MaskValue(string value, MaskingType type)
        {
            switch (type)
            {
                case MaskingType.Phone:
                    return MaskRange(value, ConstantCenter.Masking.Telephone.startDigit, ConstantCenter.Masking.Telephone.endDigit - ConstantCenter.Masking.Telephone.startDigit, ConstantCenter.Masking.Telephone.character);
                case MaskingType.Citizen:
                    return MaskRange(value, ConstantCenter.Masking.Citizen.startDigit, ConstantCenter.Masking.Citizen.plusDigit, ConstantCenter.Masking.Citizen.character);
                case MaskingType.Passport:
                    return MaskRange(value, ConstantCenter.Masking.Passport.startDigit, ConstantCenter.Masking.Passport.plusDigit, ConstantCenter.Masking.Passport.character);
                default:
                    return new string('X', value.Length);
            }
        }

        private static string MaskRange(string value, int start, int count, char character)
        {
            if (value.Length <= start)
            {
                return value;
            }
            count = Math.Min(count, value.Length - start);
            return value.Substring(0, start) + new string(character, count) + value.Substring(start + count);
        }

        /// <summary>
        /// An address part without its prefixes (ConstantCenter.AddressPrefix: "ต.", "อำเภอ", "จังหวัด" ...)
        /// and spaces, as the master data's postal codes name it.
        /// </summary>
        public static string ToReplacePrefix(this string value)
        {
            return AddressPrefix.Aggregate(value, (text, prefix) => text?.Replace(prefix, string.Empty));
        }

        /// <summary>
        /// The part of a space-separated QR value at that index ("C0001 1 2 ..." gives "C0001" at 0).
        /// </summary>
        public static string ToArrayToString(this string text, int index)
        {
            return text.Split(' ')[index];
        }

        /// <summary>
        /// A Thai mobile number: ten digits starting with 0, e.g. "0812345678".
        /// </summary>
        public static bool IsPhoneNumber(this string text)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(text ?? string.Empty, "^0[0-9]{9}$");
        }
    }
}
