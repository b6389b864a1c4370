/*
 * Hashes a UTF-8 encoded string or a byte array with SHA-1 and returns the 20-byte digest as
 * Base64, which is always 28 characters ending in "=".
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Dorrezo.Common.Cryptography
{
    public class SHA1
    {
        private SHA1() { }

        public static String SHA1Hash(String input)
        {
            return SHA1Hash(new UTF8Encoding().GetBytes(input));
        }

        public static String SHA1Hash(byte[] input)
        {
            var result = (HashAlgorithm)CryptoConfig.CreateFromName("SHA1");
            var hash = result.ComputeHash(input);
            return Convert.ToBase64String(hash);
        }
    }
}
