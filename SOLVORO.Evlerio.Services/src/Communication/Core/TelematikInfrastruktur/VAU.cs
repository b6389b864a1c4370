using System;
using System.Net.Http;
using System.Text;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Agreement;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities;
using Org.BouncyCastle.X509;

namespace SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur
{
    /// <summary>
    /// The encrypted transport to the trusted environment (VAU) of a prescription service: the
    /// request is encrypted for the VAU certificate the service publishes (ECIES on
    /// brainpoolP256r1, HKDF-SHA-256, AES-128-GCM); the answer comes back encrypted with the
    /// response key the request carried.
    /// </summary>
    public class VAU
    {
        private const string CurveName = "brainpoolP256r1";
        private static readonly SecureRandom Random = new SecureRandom();

        private readonly string _userAgent;
        private readonly string _fachdienstUri;

        public VAU(string userAgent, string fachdienstUri)
        {
            _userAgent = userAgent;
            _fachdienstUri = fachdienstUri.TrimEnd('/');
        }

        public byte[] GetRandom(int length)
        {
            byte[] bytes = new byte[length];
            Random.NextBytes(bytes);
            return bytes;
        }

        /// <summary>
        /// Encrypts the plain text for the service's VAU certificate: version byte 1, the
        /// ephemeral public key (X and Y), the IV and the cipher text with its tag.
        /// </summary>
        public byte[] Encrypt(string plainText)
        {
            ECPublicKeyParameters vauKey = (ECPublicKeyParameters)GetVauCertificate().GetPublicKey();
            X9ECParameters curve = ECNamedCurveTable.GetByName(CurveName);
            ECDomainParameters domain = new ECDomainParameters(curve.Curve, curve.G, curve.N, curve.H);
            ECKeyPairGenerator generator = new ECKeyPairGenerator();
            generator.Init(new ECKeyGenerationParameters(domain, Random));
            AsymmetricCipherKeyPair ephemeral = generator.GenerateKeyPair();

            ECDHBasicAgreement agreement = new ECDHBasicAgreement();
            agreement.Init(ephemeral.Private);
            byte[] sharedSecret = BigIntegers.AsUnsignedByteArray(32, agreement.CalculateAgreement(vauKey));

            HkdfBytesGenerator hkdf = new HkdfBytesGenerator(new Sha256Digest());
            hkdf.Init(new HkdfParameters(sharedSecret, null, Encoding.ASCII.GetBytes("ecies-vau-transport")));
            byte[] aesKey = new byte[16];
            hkdf.GenerateBytes(aesKey, 0, aesKey.Length);

            byte[] iv = GetRandom(12);
            byte[] cipherText = Gcm(true, aesKey, iv, Encoding.UTF8.GetBytes(plainText), 0);

            ECPublicKeyParameters ephemeralPublic = (ECPublicKeyParameters)ephemeral.Public;
            byte[] x = BigIntegers.AsUnsignedByteArray(32, ephemeralPublic.Q.Normalize().AffineXCoord.ToBigInteger());
            byte[] y = BigIntegers.AsUnsignedByteArray(32, ephemeralPublic.Q.Normalize().AffineYCoord.ToBigInteger());
            return Arrays.ConcatenateAll(new byte[] { 0x01 }, x, y, iv, cipherText);
        }

        /// <summary>Decrypts an answer of the VAU: the IV, then cipher text and tag, under the response key.</summary>
        public byte[] DecryptWithKey(byte[] encrypted, byte[] key)
        {
            byte[] iv = Arrays.CopyOfRange(encrypted, 0, 12);
            return Gcm(false, key, iv, encrypted, 12);
        }

        private static byte[] Gcm(bool encrypt, byte[] key, byte[] iv, byte[] input, int offset)
        {
            GcmBlockCipher cipher = new GcmBlockCipher(new AesEngine());
            cipher.Init(encrypt, new AeadParameters(new KeyParameter(key), 128, iv));
            byte[] output = new byte[cipher.GetOutputSize(input.Length - offset)];
            int length = cipher.ProcessBytes(input, offset, input.Length - offset, output, 0);
            length += cipher.DoFinal(output, length);
            return length == output.Length ? output : Arrays.CopyOfRange(output, 0, length);
        }

        /// <summary>The VAU certificate the service publishes under /VAUCertificate.</summary>
        private X509Certificate GetVauCertificate()
        {
            using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) })
            {
                client.DefaultRequestHeaders.UserAgent.ParseAdd(_userAgent);
                byte[] der = client.GetByteArrayAsync(_fachdienstUri + "/VAUCertificate").Result;
                return new X509CertificateParser().ReadCertificate(der);
            }
        }

        public static string ByteArrayToHexString(byte[] bytes)
        {
            return Org.BouncyCastle.Utilities.Encoders.Hex.ToHexString(bytes);
        }

        public static byte[] HexStringToByteArray(string hex)
        {
            return Org.BouncyCastle.Utilities.Encoders.Hex.Decode(hex);
        }
    }
}
