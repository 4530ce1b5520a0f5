/*
 * Encrypts and decrypts strings with AES-256 in CBC mode with PKCS7 padding, passing keys and
 * ciphertext as Base64 text. GenerateSymmetricKey makes a key of the form Encrypt and Decrypt
 * accept. Both of those derive the IV from the key through GetIv, so text encrypted with a key
 * decrypts with that key alone. Each method builds its own provider, so the class keeps no state
 * and calls need no order.
 */
using DGCClient.Extensions;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace DGCClient.Cryptography
{
    internal class AES256Manager
    {
        /// <summary>
        /// Returns 32 random bytes as Base64, always 44 characters, which passes the key length
        /// check in Encrypt and Decrypt.
        /// </summary>
        public static string GenerateSymmetricKey()
        {
            using (var aes = new AesCryptoServiceProvider())
            {
                aes.KeySize = 256;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.GenerateKey();

                return Convert.ToBase64String(aes.Key);
            }
        }

        public static string Encrypt(string plainText, string symmetricKey)
        {
            // Null or empty text returns an empty string before the key is examined, so this case
            // succeeds even with an invalid key.
            if(string.IsNullOrEmpty(plainText))
            {
                return string.Empty;
            }

            if (symmetricKey == null || symmetricKey.Length <= 0)
            {
                throw new ArgumentNullException("symmetricKey");
            }

            // GetIv decodes the key first, so a key that is not Base64 throws FormatException
            // here, and one under 16 bytes throws from Array.Copy before the length checks below
            // run.
            var iv = GetIv(symmetricKey);
            if (iv == null || iv.Length <= 0)
            {
                throw new ArgumentNullException("iv");
            }

            var symmetricKeyInByteArray = Convert.FromBase64String(symmetricKey);
            var ivInByteArray = Convert.FromBase64String(iv);

            // Only 32-byte keys, which are 44 Base64 characters, are accepted; the IV must then be
            // 16 bytes, the AES block size.
            if (symmetricKeyInByteArray.Length != 32)
            {
                throw new ArgumentException("Ungültige Schlüssellänge.");
            }

            if (ivInByteArray.Length != (symmetricKeyInByteArray.Length / 2))
            {
                throw new ArgumentException("Ungültiger Vektor.");
            }

            byte[] cipherBytes = null;

            var cipherText = string.Empty;

            using (var aes = new AesCryptoServiceProvider())
            {
                try
                {
                    aes.KeySize = 256;
                    aes.Padding = PaddingMode.PKCS7;
                    aes.Mode = CipherMode.CBC;
                    aes.Key = symmetricKeyInByteArray;
                    aes.IV = ivInByteArray;

                    var encrypt = aes.CreateEncryptor(aes.Key, aes.IV);
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (CryptoStream cs = new CryptoStream(ms, encrypt, CryptoStreamMode.Write))
                        {
                            // The writer encodes the text as UTF-8, and disposing it disposes the
                            // CryptoStream, which writes the final padded block; MemoryStream
                            // still allows ToArray after being closed.
                            using (StreamWriter sw = new StreamWriter(cs))
                                sw.Write(plainText);
                        }

                        // Example: "hello" is 5 UTF-8 bytes, padded to one 16-byte block, which
                        // becomes 24 Base64 characters; exactly 16 bytes of text gain a whole
                        // padding block and give 32 bytes.
                        cipherBytes = ms.ToArray();
                    }
                }
                catch
                {
                    throw;
                }
            }

            if (cipherBytes != null)
            {
                cipherText = Convert.ToBase64String(cipherBytes);
            }          

            return cipherText;
        }

        public static string Decrypt(string cipherText, string symmetricKey)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return string.Empty;
            }

            if (symmetricKey == null || symmetricKey.Length <= 0)
            {
                throw new ArgumentNullException("symetricKey");
            }

            var iv = GetIv(symmetricKey);
            if (iv == null || iv.Length <= 0)
            {
                throw new ArgumentNullException("iv");
            }

            var symmetricKeyInByteArray = Convert.FromBase64String(symmetricKey);
            var ivInByteArray = Convert.FromBase64String(iv);
            var cipherTextInByteArray = Convert.FromBase64String(cipherText);

            if (symmetricKeyInByteArray.Length != 32)
            {
                throw new ArgumentException("Ungültige Schlüssellänge.");
            }

            if (ivInByteArray.Length != (symmetricKeyInByteArray.Length / 2))
            {
                throw new ArgumentException("Ungültiger Vektor.");
            }

            string plainText = null;

            using (var aes = new AesCryptoServiceProvider())
            {
                try
                {
                    aes.KeySize = 256;
                    aes.Padding = PaddingMode.PKCS7;
                    aes.Mode = CipherMode.CBC;
                    aes.Key = symmetricKeyInByteArray;
                    aes.IV = ivInByteArray;

                    var decrypt = aes.CreateDecryptor(aes.Key, aes.IV);
                    using (MemoryStream ms = new MemoryStream(cipherTextInByteArray))
                    {
                        using (CryptoStream cs = new CryptoStream(ms, decrypt, CryptoStreamMode.Read))
                        {
                            // ReadToEnd drives decryption and the padding check; a wrong key or
                            // altered ciphertext usually raises CryptographicException, which the
                            // rethrow passes on unchanged.
                            using (StreamReader sr = new StreamReader(cs))
                                plainText = sr.ReadToEnd();
                        }
                    }

                    return plainText;
                }
                catch
                {
                    throw;
                }               
            }
        }

        /// <summary>
        /// Takes the first 16 bytes of the decoded key and re-encodes them as Base64; later key
        /// bytes do not affect the IV.
        /// </summary>
        private static string GetIv(string symmetricKey)
        {
            var bytes = Convert.FromBase64String(symmetricKey);

            var truncArray = new byte[16];
            Array.Copy(bytes, 0, truncArray, 0, 16);

            return Convert.ToBase64String(truncArray);
        }
    }
}
