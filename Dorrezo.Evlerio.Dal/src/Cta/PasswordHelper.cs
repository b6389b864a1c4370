using Dorrezo.Common.Cryptography;

namespace Dorrezo.Cta
{
    /// <summary>
    /// Encrypts the passwords of external systems (PXS, EHR accounts) for storage in the database
    /// and decrypts them for use. Client and server share the key of <see cref="DESCrypto"/>, so a
    /// value encrypted on one side decrypts on the other. Null or empty input gives "".
    /// </summary>
    public static class PasswordHelper
    {
        public static string Encrypt(string password)
        {
            return DESCrypto.Encrypt(password);
        }

        public static string Decrypt(string encryptedPassword)
        {
            return string.IsNullOrEmpty(encryptedPassword) ? string.Empty : DESCrypto.Decrypt(encryptedPassword);
        }
    }
}
