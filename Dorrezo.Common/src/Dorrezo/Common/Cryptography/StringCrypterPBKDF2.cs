/*
 * Encrypts a string with AES under a key and IV derived from a password by PBKDF2 with the shared
 * salt, and returns Base64. stringDecrypt reverses this when given the same password. Text is
 * handled as UTF-16 (Encoding.Unicode) in both directions, so the two methods only work as a pair.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Dorrezo.Common.Cryptography
{
    public class StringCrypterPBKDF2
    {
        /// <summary>
        /// Every derivation in both methods uses this one salt, so the same password always yields
        /// the same key and IV.
        /// </summary>
        private static byte[] salt = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A };

        public static string stringEncrypt(string DataToEncrypt, string encryptionPassword)
        {
            //Encrypt a string with PBKDF2 with a registerd key
            byte[] clearBytes = Encoding.Unicode.GetBytes(DataToEncrypt);

            using (Aes encryptor = Aes.Create())
            {
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(encryptionPassword, salt);
                // Consecutive GetBytes calls continue one derived stream: the first 32 bytes give
                // a 256-bit key and the next 16 give the IV. stringDecrypt must request them in
                // the same order to get the same values.
                encryptor.Key = pdb.GetBytes(0x20); //Size in Bytes = 32
                encryptor.IV = pdb.GetBytes(0x10); //Size in Bytes= 16

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(memoryStream, encryptor.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(clearBytes, 0, clearBytes.Length);
                        // Closing the CryptoStream writes the padded final block before the buffer
                        // is read. For "abc", 6 UTF-16 bytes pad to one 16-byte block, giving 24
                        // Base64 characters.
                        cs.Close();
                    }

                    DataToEncrypt = Convert.ToBase64String(memoryStream.ToArray());
                }
            }

            return DataToEncrypt;
        }

        public static string stringDecrypt(string DataToDecrypt, string decryptionPassword)
        {
            //Decryptt a string with PBKDF2 with the registered key

            DataToDecrypt = DataToDecrypt.Replace(" ", "+");
            // Spaces were turned back into '+' first, since FromBase64String would skip them as
            // whitespace. Text that is not valid Base64 throws FormatException here.
            byte[] cipherBytes = Convert.FromBase64String(DataToDecrypt);

            using (Aes encryptor = Aes.Create())
            {
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(decryptionPassword, salt);
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(memoryStream, encryptor.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(cipherBytes, 0, cipherBytes.Length);
                        // Closing checks the padding, so a wrong password usually throws a
                        // CryptographicException at this point.
                        cs.Close();
                    }
                    DataToDecrypt = Encoding.Unicode.GetString(memoryStream.ToArray());
                }
            }
            return DataToDecrypt;
        }
    }
}
