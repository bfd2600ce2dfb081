/*
 * Writes and reads an IntegratorConfig as XmlSerializer output passed through an AES CryptoStream,
 * with the key derived again from the passphrase and the stored salt on every call. Save draws a
 * new random salt and IV and writes them ahead of the cipher text, and Load reads them back from
 * the same offsets. Both sides must therefore keep the same header layout, round count and key
 * length.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace TeldeBex.Integrator
{
    /// <summary>
    /// Keeps the integrator settings as XML encrypted with AES-256 under a key derived from a
    /// passphrase (PBKDF2, 10000 rounds). File: 16-byte salt, 16-byte IV, then the cipher text. A
    /// relative path is taken from the program's folder.
    /// </summary>
    public class EncryptedXmlSettingsService
    {
        private const int Rounds = 10000;

        /// <summary>
        /// Null when the file does not exist.
        /// </summary>
        public IntegratorConfig LoadEncryptedXml(string path, string passphrase)
        {
            // Path.Combine returns path unchanged when it is already absolute.
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            if (!File.Exists(path))
                return null;
            byte[] data = File.ReadAllBytes(path);
            byte[] salt = new byte[16], iv = new byte[16];
            // A file shorter than 32 bytes fails here, and a wrong passphrase makes decryption or
            // deserialization throw rather than return null.
            Array.Copy(data, 0, salt, 0, 16);
            Array.Copy(data, 16, iv, 0, 16);
            using (var aes = CreateAes(passphrase, salt, iv))
            using (var input = new MemoryStream(data, 32, data.Length - 32))
            using (var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
            {
                return (IntegratorConfig)new XmlSerializer(typeof(IntegratorConfig)).Deserialize(crypto);
            }
        }

        public void SaveEncryptedXml(string path, string passphrase, IntegratorConfig config)
        {
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            byte[] salt = new byte[16], iv = new byte[16];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
                random.GetBytes(iv);
            }
            using (var aes = CreateAes(passphrase, salt, iv))
            using (var output = new MemoryStream())
            {
                output.Write(salt, 0, 16);
                output.Write(iv, 0, 16);
                // The CryptoStream must be disposed, which writes its final padded block, before
                // output.ToArray runs; otherwise the file would lack the last block.
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    new XmlSerializer(typeof(IntegratorConfig)).Serialize(crypto, config);
                }
                File.WriteAllBytes(path, output.ToArray());
            }
        }

        private static Aes CreateAes(string passphrase, byte[] salt, byte[] iv)
        {
            var aes = Aes.Create();
            using (var key = new Rfc2898DeriveBytes(passphrase, salt, Rounds))
            {
                // 32 bytes gives an AES-256 key; the caller disposes the returned Aes.
                aes.Key = key.GetBytes(32);
            }
            aes.IV = iv;
            return aes;
        }
    }
}
