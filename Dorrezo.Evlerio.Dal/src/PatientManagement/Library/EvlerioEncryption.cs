/*
 * Turns a string into the Base64 text of a hash of its UTF-8 bytes, using either MD5 or
 * RIPEMD-160.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Dorrezo.Evlerio.Dal.PatientManagement.Library
{
    public static class EvlerioEncryption
    {
        #region Methods
        /// <summary>
        /// The 16-byte MD5 digest becomes a 24-character Base64 string. Equal inputs always give
        /// equal outputs.
        /// </summary>
        public static string EncryptStringMD5(string str)
        {
            MD5 md5 = MD5.Create();
            //compute hash from the bytes of text
            byte[] hashedBytes = Encoding.UTF8.GetBytes(str);
            hashedBytes = md5.ComputeHash(hashedBytes);

            return Convert.ToBase64String(hashedBytes);
        }

        /// <summary>
        /// The 20-byte RIPEMD-160 digest becomes a 28-character Base64 string.
        /// </summary>
        public static string EncryptStringRipeMD160(string str)
        {
            RIPEMD160 ripe = RIPEMD160.Create();
            byte[] hashedBytes = Encoding.UTF8.GetBytes(str);
            hashedBytes = ripe.ComputeHash(hashedBytes);
            return Convert.ToBase64String(hashedBytes);
        }
        #endregion
    }
}
