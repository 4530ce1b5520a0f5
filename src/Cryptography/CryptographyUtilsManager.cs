/*
 * Random text, random bytes and SHA-256 hashing helpers; each random method draws from a fresh
 * cryptographic generator.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DGCClient.Cryptography
{
    internal static class CryptographyUtilsManager
    {
        public static string RandomString(int length)
        {
            var chars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789-._~";
            
            // Each byte picks a character by modulo the 66-character alphabet, so byte 200 gives
            // index 2, 'c'; the result has exactly length characters.
            return new string(RandomNumberBytes(length)
            .Select(b => chars[b % chars.Length]).ToArray());
        }

        public static byte[] ComputeSHA256Hash(string value)
        {
            using (var sha = new SHA256Managed())
            {
                // Hashes the UTF-8 bytes of the string, always giving 32 bytes.
                return sha.ComputeHash(Encoding.UTF8.GetBytes(value));
            }
        }

        public static string RandomNumberString(int length)
        {
            var data = new byte[length];

            using (var generator = RandomNumberGenerator.Create())
            {
                generator.GetBytes(data);
            }

            // The result is Base64 of length random bytes, not length characters: 32 bytes give 44
            // characters.
            return Convert.ToBase64String(data);
        }

        public static byte[] RandomNumberBytes(int length)
        {
            var data = new byte[length];

            using (var generator = RandomNumberGenerator.Create())
            {
                generator.GetBytes(data);
            }
            return data;
        }
    }
}
