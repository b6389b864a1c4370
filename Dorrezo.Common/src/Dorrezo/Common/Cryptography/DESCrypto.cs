/*
 * Encrypts and decrypts strings or byte arrays with DES through a CryptoStream over a
 * MemoryStream, with the same eight-byte array from Bytes as both key and initialization vector.
 * String results are Base64 text of the cipher bytes, so Decrypt(String) reverses only
 * Encrypt(String), and Decrypt(Byte[]) reverses only Encrypt(Byte[]). Null or empty input gives an
 * empty result in every method, and no provider is created.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;

namespace Dorrezo.Common.Cryptography
{
	/// <summary>
	/// American "Data Encryption Standard" encryption, encodes using the DES 
	/// algorithm. The result of encryption and the original value can both 
	/// be either a string, or a array of bytes.
	/// </summary>
	public class DESCrypto
    {
        /// <summary>
        /// All members are static; the private constructor stops instances.
        /// </summary>
        private DESCrypto() { }

		/// <summary>
		/// Returns a new array on each access, so no caller can change what later calls use.
		/// </summary>
		private static Byte[] Bytes
		{
			get
			{
                return new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
			}
		}

		/// <summary>
		/// encoding a string containing sensitive or any other confidential information
		/// </summary>
		public static String Encrypt(String originalString)
		{
			if (String.IsNullOrEmpty(originalString))
				return "";

            using (DESCryptoServiceProvider cryptoProvider 
                = new DESCryptoServiceProvider())
            {
                using (MemoryStream memoryStream 
                    = new MemoryStream())
                {
                    using (CryptoStream cryptoStream 
                        = new CryptoStream(memoryStream, 
                        cryptoProvider.CreateEncryptor(Bytes, Bytes), 
                        CryptoStreamMode.Write))
                    {
                        // StreamWriter defaults to UTF-8 without a byte order mark, and the
                        // StreamReader in Decrypt(String) also defaults to UTF-8, so text
                        // round-trips.
                        using (StreamWriter writer 
                            = new StreamWriter(cryptoStream))
                        {
                            writer.Write(originalString);
                            // The writer is flushed first so that characters still buffered in it
                            // reach the cipher. FlushFinalBlock then pads and writes the last
                            // block. With the provider's default PKCS7 padding, "hello" (5 bytes)
                            // becomes 8 cipher bytes and 12 Base64 characters, and an 8-byte input
                            // gains a whole padding block, giving 16.
                            writer.Flush();
                            cryptoStream.FlushFinalBlock();
                            writer.Flush();
                            // GetBuffer can be longer than the data written, so only the first
                            // Length bytes are encoded.
                            return Convert
                                .ToBase64String(memoryStream.GetBuffer(), 
                                    0, 
                                    (int)memoryStream.Length);
                        }
                    }
                }
            }

		}
        /// <summary>
        /// encoding a string containing sensitive or any other confidential information
        /// </summary>
        public static Byte[] Encrypt(Byte[] originalBytes)
        {

            if (originalBytes == null || originalBytes.Length == 0)
                return new byte[0];

            using (DESCryptoServiceProvider cryptoProvider 
                = new DESCryptoServiceProvider())
            {
                using (MemoryStream memoryStream 
                    = new MemoryStream())
                {
                    {
                        using (CryptoStream cryptoStream 
                            = new CryptoStream(memoryStream, 
                            cryptoProvider.CreateEncryptor(Bytes, Bytes), 
                            CryptoStreamMode.Write))
                        {

                            // BinaryWriter.Write(byte[]) writes the raw bytes with no length
                            // prefix, so the cipher covers exactly the input.
                            using (BinaryWriter writer 
                                = new BinaryWriter(cryptoStream))
                            {
                                writer.Write(originalBytes);
                                writer.Flush();
                                cryptoStream.FlushFinalBlock();
                                writer.Flush();
                                // ToArray copies only the written bytes, and it runs after
                                // FlushFinalBlock, so the padded last block is included.
                                return memoryStream.ToArray();
                            }
                        }
                    }
                }
            }
		}

		/// <summary>
		/// decoding a string containing sensitive or any other confidential information
		/// </summary>
		public static String Decrypt(String cryptedString)
		{
			if (String.IsNullOrEmpty(cryptedString))
				return "";

			using (DESCryptoServiceProvider cryptoProvider 
			    = new DESCryptoServiceProvider())
			{
				// FromBase64String throws FormatException on text that is not valid Base64.
				using (MemoryStream memoryStream 
				    = new MemoryStream(Convert.FromBase64String(cryptedString)))
				{
					using (CryptoStream cryptoStream 
					    = new CryptoStream(memoryStream, 
					    cryptoProvider.CreateDecryptor(Bytes, Bytes), 
					    CryptoStreamMode.Read))
					{
                        using (StreamReader reader 
                            = new StreamReader(cryptoStream))
                        {
                            // Decryption and padding removal happen during the read. Bytes made
                            // with another key, or damaged bytes, make this throw a
                            // CryptographicException.
                            return reader.ReadToEnd();
                        }
					}
				}
			}
		}
        /// <summary>
         /// decoding a string containing sensitive or any other confidential information
        /// </summary>
        public static Byte[] Decrypt(Byte[] cryptedBytes)
        {
            if (cryptedBytes == null || cryptedBytes.Length == 0)
                return new byte[0];

            using (DESCryptoServiceProvider cryptoProvider 
                = new DESCryptoServiceProvider())
            {
                using (MemoryStream memoryStream 
                    = new MemoryStream(cryptedBytes))
                {
                    using (CryptoStream cryptoStream 
                        = new CryptoStream(memoryStream, 
                        cryptoProvider.CreateDecryptor(Bytes, Bytes), 
                        CryptoStreamMode.Read))
                    {
                        List<Byte> bytes = new List<Byte>();
                        // ReadByte returns -1 at the end of the decrypted data and 0 to 255
                        // otherwise, so the loop stops on a negative value.
                        Int32 nextByte = cryptoStream.ReadByte();
                        while (nextByte > -1)
                        {
                            bytes.Add // Cast to byte checked and is fine. 
                                ((Byte)nextByte);
                            nextByte = cryptoStream.ReadByte();
                        }
                        return bytes.ToArray();
                    }
                }
            }
		}
	}
}
