/*
 * Encrypts text with AES under a key derived from a key string and a fresh random salt, and turns
 * such text back. Encrypt and Decrypt share one byte layout, base64-encoded: the salt, then the
 * IV, then the cipher text. CreateCipher turns the key string and salt into the AES key for both,
 * so a text decrypts only with the same key string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ElronorStandardFunctions
{
    /// <summary>
    /// AES encryption of a text with a key string. The result is base64 text holding a random
    /// salt, a random IV and the cipher text.
    /// </summary>
    public static class EncryptionHelper
    {
        /// <summary>
        /// Decrypt reads exactly this many leading bytes back as the salt, so both sides must keep
        /// this value.
        /// </summary>
        private const int SaltSize = 16;
        private const int Iterations = 10000;

        public static string Encrypt(string PlainText, string Key)
        {
            byte[] Salt = new byte[SaltSize];
            using (RandomNumberGenerator Rng = RandomNumberGenerator.Create())
            {
                Rng.GetBytes(Salt);
            }
            using (Aes Cipher = CreateCipher(Key, Salt))
            using (MemoryStream Output = new MemoryStream())
            {
                Cipher.GenerateIV();
                Output.Write(Salt, 0, Salt.Length);
                // The IV goes right after the salt, where Decrypt looks for it; with AES's 128-bit
                // block it is 16 bytes.
                Output.Write(Cipher.IV, 0, Cipher.IV.Length);
                using (CryptoStream Crypto = new CryptoStream(Output, Cipher.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    // A null text is encrypted as an empty one.
                    byte[] PlainBytes = Encoding.UTF8.GetBytes(PlainText ?? "");
                    Crypto.Write(PlainBytes, 0, PlainBytes.Length);
                }
                return Convert.ToBase64String(Output.ToArray());
            }
        }

        /// <summary>
        /// An empty text (nothing saved yet) gives "".
        /// </summary>
        public static string Decrypt(string CipherText, string Key)
        {
            if (string.IsNullOrEmpty(CipherText))
            {
                return "";
            }
            byte[] Data = Convert.FromBase64String(CipherText);
            byte[] Salt = new byte[SaltSize];
            Array.Copy(Data, Salt, SaltSize);
            using (Aes Cipher = CreateCipher(Key, Salt))
            {
                byte[] IV = new byte[Cipher.BlockSize / 8];
                Array.Copy(Data, SaltSize, IV, 0, IV.Length);
                Cipher.IV = IV;
                // Offset is 16 + 16 = 32; a 5-byte text pads to one 16-byte block, so Data holds
                // 48 bytes and the last 16 are decrypted.
                int Offset = SaltSize + IV.Length;
                using (ICryptoTransform Decryptor = Cipher.CreateDecryptor())
                {
                    byte[] PlainBytes = Decryptor.TransformFinalBlock(Data, Offset, Data.Length - Offset);
                    return Encoding.UTF8.GetString(PlainBytes);
                }
            }
        }

        private static Aes CreateCipher(string Key, byte[] Salt)
        {
            Aes Cipher = Aes.Create();
            using (Rfc2898DeriveBytes KeyBytes = new Rfc2898DeriveBytes(Key, Salt, Iterations))
            {
                // 32 bytes give a 256-bit AES key; Decrypt gets the same key only from the same
                // string, salt and Iterations.
                Cipher.Key = KeyBytes.GetBytes(32);
            }
            return Cipher;
        }
    }
}
