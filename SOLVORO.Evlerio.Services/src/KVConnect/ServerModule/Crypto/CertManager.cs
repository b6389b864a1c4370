using System;
using System.IO;
using System.Linq;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.KVConnect;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using SOLVORO.Evlerio.Services.Communication.Contract;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule.Crypto
{
    /// <summary>
    /// The KV-Connect certificates of a care provider: the certificate request for new keys, the
    /// certificate in a key container and the reminder timestamps.
    /// </summary>
    public class CertManager : IDisposable
    {
        private readonly DbContext _context = new DbContext();

        /// <summary>
        /// Builds the PKCS#10 request (PEM) for the key pair, with the KV-Connect login as common
        /// name, and a self-signed certificate of the key that stands in the container until the CA
        /// has issued the real one.
        /// </summary>
        public string CreateCSRFromRsaKeys(AsymmetricCipherKeyPair keyPair, KVConnectCredentials credentials, out X509Certificate cert)
        {
            X509Name subject = new X509Name("CN=" + credentials.UserName);
            ISignatureFactory signatureFactory = new Asn1SignatureFactory("SHA256WITHRSA", keyPair.Private);
            Pkcs10CertificationRequest request = new Pkcs10CertificationRequest(signatureFactory, subject, keyPair.Public, null);

            X509V3CertificateGenerator generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(BigInteger.ValueOf(DateTime.UtcNow.Ticks));
            generator.SetIssuerDN(subject);
            generator.SetSubjectDN(subject);
            generator.SetNotBefore(DateTime.UtcNow.AddMinutes(-5));
            generator.SetNotAfter(DateTime.UtcNow.AddDays(30));
            generator.SetPublicKey(keyPair.Public);
            cert = generator.Generate(signatureFactory);

            using (StringWriter writer = new StringWriter())
            {
                PemWriter pemWriter = new PemWriter(writer);
                pemWriter.WriteObject(request);
                pemWriter.Writer.Flush();
                return writer.ToString();
            }
        }

        /// <summary>The certificate of the most recent valid container the PIN opens.</summary>
        public X509Certificate GetCurrentCertificateForCareProvider(long careProviderId, string pin)
        {
            X509Certificate cert;
            KeyManager.GetPrivateKey(new DataAccessKVConnect(_context).GetCertificateContainersForCareProvider(careProviderId, true), pin, out cert);
            return cert;
        }

        public X509Certificate GetCertificateFromKeyContainer(KVConnectCertificateContainer container, string pin)
        {
            if (container == null || container.CertificatePKCS12 == null)
            {
                return null;
            }
            Pkcs12Store store = KeyManager.LoadStore(container.CertificatePKCS12, pin);
            string alias = store.Aliases.Cast<string>().FirstOrDefault(a => store.IsKeyEntry(a));
            return alias == null ? null : store.GetCertificate(alias)?.Certificate;
        }

        public DateTime? GetTimestamp(long careProviderId, string timestampKey)
        {
            return new DataAccessKVConnect(_context).GetTimestamp(careProviderId, timestampKey);
        }

        public void SetTimestamp(long careProviderId, string timestampKey, DateTime? timestampValue)
        {
            new DataAccessKVConnect(_context).SetTimestamp(careProviderId, timestampKey, timestampValue);
        }

        public void Dispose()
        {
            _context.Dispose();
        }
    }
}
