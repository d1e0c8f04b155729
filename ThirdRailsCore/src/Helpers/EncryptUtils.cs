/*
 * Encrypts text with AES under a SHA-256 hash of a fixed passphrase, writing a fresh random IV
 * ahead of the cipher text and returning both as unpadded URL-safe Base64.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ThirdRailsCore.Helpers
{
    public static class EncryptUtils
    {
        private const string Passphrase = "ThirdRails.PublicTag";

        /// <summary>
        /// AES-encrypts a text for use in a link: a random IV followed by the cipher text, as
        /// URL-safe Base64.
        /// </summary>
        public static string EncryptString(string text)
        {
            using (var aes = Aes.Create())
            using (var sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(Passphrase));
                aes.GenerateIV();
                using (var output = new MemoryStream())
                {
                    // The IV leads the output so a reader can split off the first block before
                    // decrypting.
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] plain = Encoding.UTF8.GetBytes(text ?? string.Empty);
                        crypto.Write(plain, 0, plain.Length);
                    }
                    // Reached after the CryptoStream is disposed, which writes the final padded
                    // block into output.
                    return Convert.ToBase64String(output.ToArray()).TrimEnd('=').Replace('+', '-').Replace('/', '_');
                }
            }
        }
    }
}
