/*
 * Hashes a UTF-8 encoded string or a byte array with MD5 and returns the 16-byte digest as Base64,
 * which is always 24 characters ending in "==".
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Dorrezo.Common.Cryptography
{
    public class MD5
    {
        private MD5() { }

        public static String MD5Hash(String input)
        {
            return MD5Hash(new UTF8Encoding().GetBytes(input));
        }

        public static String MD5Hash(byte[] input)
        {
            var result = (HashAlgorithm)CryptoConfig.CreateFromName("MD5");
            var hash = result.ComputeHash(input);
            return Convert.ToBase64String(hash);
        }
    }
}
