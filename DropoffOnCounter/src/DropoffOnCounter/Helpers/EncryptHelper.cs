using System;
using System.Text;

namespace DropoffOnCounter.Helpers
{
    public static class EncryptHelper
    {
        /// <summary>
        /// Base64 of the text in the given encoding, as a Basic credential needs.
        /// </summary>
        public static string Encrypt(this string text, Encoding encoding)
        {
            return Convert.ToBase64String(encoding.GetBytes(text));
        }
    }
}
