/*
 * Encrypts and decrypts UTF-8 text using a fixed IV and a key derived on every call from a fixed
 * password and salt, so every instance shares the same key and IV. Encrypt returns Base64. Decrypt
 * reverses it and strips the NUL bytes left by zero padding.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace WinPos.Common
{
    /// <summary>
    /// Rijndael (CBC, zero padding, key from Rfc2898) with Base64 text, the scheme of the library's
    /// DecryptHelper.
    /// </summary>
    public class EncryptUtil
    {
        /// <summary>
        /// These three values are fixed, so text encrypted here decrypts only with the same three
        /// values.
        /// </summary>
        private static readonly string PasswordHash = "YOUR_PASSWORD_HASH";
        private static readonly string SaltKey = "YOUR_SALT_KEY";
        /// <summary>
        /// Its ASCII bytes become the IV, which must be 16 bytes to match Rijndael's default
        /// 128-bit block.
        /// </summary>
        private static readonly string VIKey = "YOUR_IV_KEY_HERE";

        public string Encrypt(string plainText)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(plainText);
            using (ICryptoTransform encryptor = CreateAlgorithm().CreateEncryptor())
            {
                return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        /// <summary>
        /// Text that is not valid Base64 or cipher text gives "".
        /// </summary>
        public string Decrypt(string encryptedText)
        {
            try
            {
                byte[] bytes = Convert.FromBase64String(encryptedText);
                using (ICryptoTransform decryptor = CreateAlgorithm().CreateDecryptor())
                {
                    // Zero padding fills the last block with NULs; TrimEnd removes them, along
                    // with any NULs the plain text itself ended with.
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, 0, bytes.Length)).TrimEnd('\0');
                }
            }
            catch (Exception)
            {
                // A null input lands here too, since FromBase64String throws on null.
                return "";
            }
        }

        private static SymmetricAlgorithm CreateAlgorithm()
        {
            // 256 / 8 asks for 32 bytes, so the cipher runs with a 256-bit key.
            byte[] keyBytes = new Rfc2898DeriveBytes(PasswordHash, Encoding.ASCII.GetBytes(SaltKey)).GetBytes(256 / 8);
            return new RijndaelManaged { Mode = CipherMode.CBC, Padding = PaddingMode.Zeros, Key = keyBytes, IV = Encoding.ASCII.GetBytes(VIKey) };
        }
    }
}
