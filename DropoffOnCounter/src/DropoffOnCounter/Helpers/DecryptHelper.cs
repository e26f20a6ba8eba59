/*
 * Decrypts Base64 text that was encrypted with Rijndael in CBC mode using zero padding, returning
 * the plain UTF-8 string or "" when anything throws. The key is 32 bytes derived with
 * Rfc2898DeriveBytes from the fixed password and salt, and the IV is the ASCII bytes of VIKey.
 */
using DropoffOnCounter.Common;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DropoffOnCounter.Helpers
{
    class DecryptHelper
    {

        private static readonly Log.ILogService _logger = new Log.FileLogService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// These three values must match the ones used for encryption. With zero padding a wrong
        /// key does not throw; it only yields garbled text.
        /// </summary>
        private static readonly string PasswordHash = "YOUR_PASSWORD_HASH";
        private static readonly string SaltKey = "YOUR_SALT_KEY";
        /// <summary>
        /// Rijndael's default block is 128 bits, so the IV must come to exactly 16 ASCII bytes.
        /// </summary>
        private static readonly string VIKey = "YOUR_IV_KEY_HERE";
        public static string Decrypt(string encryptedText)
        {


            _logger.Info(string.Format("{0}{1}()", SmartLog.startMethod, System.Reflection.MethodBase.GetCurrentMethod().Name));
            try
            {
                // Text that is not valid Base64 throws here, and the method returns "".
                byte[] cipherTextBytes = Convert.FromBase64String(encryptedText);
                byte[] keyBytes = new Rfc2898DeriveBytes(PasswordHash, Encoding.ASCII.GetBytes(SaltKey)).GetBytes(256 / 8);
                var symmetricKey = new RijndaelManaged() { Mode = CipherMode.CBC, Padding = PaddingMode.Zeros };
                var decryptor = symmetricKey.CreateDecryptor(keyBytes, Encoding.ASCII.GetBytes(VIKey));
                var memoryStream = new MemoryStream(cipherTextBytes);
                var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
                // The plaintext can never be longer than the ciphertext, so a buffer of
                // cipherTextBytes.Length always holds the result.
                byte[] plainTextBytes = new byte[cipherTextBytes.Length];
                int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                memoryStream.Close();
                cryptoStream.Close();
                // Zero padding leaves trailing zero bytes after the text. Trimming char 0 removes
                // them, and it also removes any real trailing NULs in the plaintext.
                char i = Convert.ToChar(0);

                _logger.Info(string.Format("{0}{1}()", SmartLog.endMethod, System.Reflection.MethodBase.GetCurrentMethod().Name));
                return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount).TrimEnd(i);// splie i ตัดตำแหน่ง null ออก
            }
            catch (Exception e)
            {
                _logger.Fatal(e, System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info(string.Format("{0}{1}()", SmartLog.endMethod, System.Reflection.MethodBase.GetCurrentMethod().Name));
                return "";
            }

        }

    }
}
