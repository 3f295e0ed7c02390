using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ExamJet.Core.Tools
{
    /// <summary>
    /// Encryption of the stored connection settings and the SHA-512 hashes of passwords.
    /// </summary>
    public static class Cryptography
    {
        private const string SharedSecret = "ExamJet.DbSettings";
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("ExamJet.Core.Tools.Cryptography");

        /// <summary>
        /// AES with a key derived from the shared secret; a random IV is written before the cipher
        /// text and the whole is returned as Base64. Null or empty text comes back as it is.
        /// </summary>
        public static string EncryptStringAES(string plainText)
        {
            if (string.IsNullOrEmpty(plainText))
                return plainText;

            using (var key = new Rfc2898DeriveBytes(SharedSecret, Salt))
            using (var aes = new RijndaelManaged())
            {
                aes.Key = key.GetBytes(aes.KeySize / 8);
                aes.GenerateIV();

                using (var output = new MemoryStream())
                {
                    output.Write(BitConverter.GetBytes(aes.IV.Length), 0, sizeof(int));
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        var bytes = Encoding.UTF8.GetBytes(plainText);
                        crypto.Write(bytes, 0, bytes.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        /// <summary>
        /// Reverses EncryptStringAES; text that is not its output throws.
        /// </summary>
        public static string DecryptStringAES(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
                return cipherText;

            using (var key = new Rfc2898DeriveBytes(SharedSecret, Salt))
            using (var aes = new RijndaelManaged())
            using (var input = new MemoryStream(Convert.FromBase64String(cipherText)))
            {
                aes.Key = key.GetBytes(aes.KeySize / 8);
                var length = new byte[sizeof(int)];
                input.Read(length, 0, length.Length);
                var iv = new byte[BitConverter.ToInt32(length, 0)];
                input.Read(iv, 0, iv.Length);
                aes.IV = iv;

                using (var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(crypto, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Lower-case hex SHA-512 of the UTF-8 text.
        /// </summary>
        public static string ComputeSha512Hash(string text)
        {
            using (var sha = SHA512.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                var sb = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
