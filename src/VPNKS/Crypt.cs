/*
 * Encrypts strings to Base64 text and back with AES; UpdateServer encrypts its answers with it.
 * Each call gets a fresh Aes from CreateAes, whose key and IV come from fixed inputs, so either
 * method reads what the other wrote.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace VPNKS
{
    public static class Crypt
    {
        // VPNKS' own key for the messages it shares with the update server
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("VPNKS.Kill.Switch");
        const string Passphrase = "VPNKS update channel";

        public static string EncryptString(string text)
        {
            using (Aes aes = CreateAes())
            using (MemoryStream memory = new MemoryStream())
            {
                using (CryptoStream crypto = new CryptoStream(memory, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(text);
                    crypto.Write(data, 0, data.Length);
                }
                // Closing the CryptoStream first writes the final padded block, and ToArray still
                // works on the closed stream. Example: 3 bytes pad to 16, giving 24 Base64
                // characters.
                return Convert.ToBase64String(memory.ToArray());
            }
        }

        public static string DecryptString(string cipherText)
        {
            using (Aes aes = CreateAes())
            using (MemoryStream memory = new MemoryStream(Convert.FromBase64String(cipherText)))
            using (CryptoStream crypto = new CryptoStream(memory, aes.CreateDecryptor(), CryptoStreamMode.Read))
            using (StreamReader reader = new StreamReader(crypto, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            // Consecutive GetBytes calls read on through one PBKDF2 output: bytes 0–31 become the
            // key and bytes 32–47 the IV.
            using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(Passphrase, Salt, 1000))
            {
                aes.Key = key.GetBytes(32);
                aes.IV = key.GetBytes(16);
            }
            return aes;
        }
    }
}
