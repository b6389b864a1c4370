using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.KVConnect;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using SOLVORO.Evlerio.Services.Communication.Contract;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule.Crypto
{
    /// <summary>
    /// The KV-Connect key containers of a care provider: RSA keys, the PKCS#12 containers that hold
    /// key and certificate under the care provider's PIN, their storage and their export.
    /// </summary>
    public class KeyManager : IDisposable
    {
        internal const string KeyAlias = "kvconnect";

        private readonly DbContext _context = new DbContext();

        public AsymmetricCipherKeyPair CreateRSAKeys()
        {
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new Org.BouncyCastle.Crypto.KeyGenerationParameters(new SecureRandom(), 2048));
            return generator.GenerateKeyPair();
        }

        /// <summary>
        /// Puts the private key with the certificate into a PKCS#12 container protected by the PIN,
        /// based on the given container if one is given.
        /// </summary>
        public byte[] AddPrivateKeyTemporarilyToPKCS12(AsymmetricKeyParameter privateKey, string pin, long careProviderId, byte[] existingPkcs12, X509Certificate cert)
        {
            Pkcs12Store store = existingPkcs12 == null ? new Pkcs12StoreBuilder().Build() : LoadStore(existingPkcs12, pin);
            store.SetKeyEntry(KeyAlias, new AsymmetricKeyEntry(privateKey), new[] { new X509CertificateEntry(cert) });
            return SaveStore(store, pin);
        }

        public List<KVConnectCertificateContainer> GetAllKeyContainersForCareProvider(long careProviderId, bool validContainersOnly)
        {
            return new DataAccessKVConnect(_context).GetCertificateContainersForCareProvider(careProviderId, validContainersOnly);
        }

        /// <summary>Replaces the certificate in the container by the one the CA issued.</summary>
        public bool SaveDownloadedCertificateToDB(X509Certificate cert, string pin, long certificateContainerId)
        {
            DataAccessKVConnect dataAccess = new DataAccessKVConnect(_context);
            KVConnectCertificateContainer container = dataAccess.GetCertificateByID(certificateContainerId);
            if (container == null || container.CertificatePKCS12 == null || cert == null)
            {
                return false;
            }
            Pkcs12Store store = LoadStore(container.CertificatePKCS12, pin);
            AsymmetricKeyEntry key = store.GetKey(KeyAlias);
            store.SetKeyEntry(KeyAlias, key, new[] { new X509CertificateEntry(cert) });
            container.CertificatePKCS12 = SaveStore(store, pin);
            container.ValidUntil = cert.NotAfter.ToLocalTime();
            dataAccess.SaveCertificate(container);
            return true;
        }

        /// <summary>
        /// Takes over a container from outside: its key and certificate are stored again under the
        /// care provider's PIN.
        /// </summary>
        public bool ImportExternalPKCS12(byte[] externalContainer, string externalContainerPin, long careProviderId, string pin)
        {
            Pkcs12Store external = LoadStore(externalContainer, externalContainerPin);
            string alias = external.Aliases.Cast<string>().FirstOrDefault(a => external.IsKeyEntry(a));
            if (alias == null)
            {
                return false;
            }
            X509CertificateEntry[] chain = external.GetCertificateChain(alias);
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry(KeyAlias, external.GetKey(alias), chain);
            KVConnectCertificateContainer container = new KVConnectCertificateContainer();
            container.CareProviderId = careProviderId;
            container.CertificatePKCS12 = SaveStore(store, pin);
            container.CsrState = CSRStatus.CSR_Successfully_Accepted;
            container.ValidUntil = chain.Length > 0 ? chain[0].Certificate.NotAfter.ToLocalTime() : (DateTime?)null;
            new DataAccessKVConnect(_context).SaveCertificate(container);
            return true;
        }

        public void ExportMostRecentKeyContainerIntoFilesystem(long careProviderId)
        {
            KVConnectCertificateContainer container = GetAllKeyContainersForCareProvider(careProviderId, false)
                .Where(c => c.CertificatePKCS12 != null)
                .OrderByDescending(c => c.ValidUntil ?? DateTime.MinValue)
                .FirstOrDefault();
            if (container != null)
            {
                Export(container);
            }
        }

        public void ExportSpecificContainerIntoFilesystem(long certificateContainerId)
        {
            KVConnectCertificateContainer container = new DataAccessKVConnect(_context).GetCertificateByID(certificateContainerId);
            if (container != null && container.CertificatePKCS12 != null)
            {
                Export(container);
            }
        }

        /// <summary>
        /// Writes the container as it is stored (protected by the PIN) to the KVConnect folder beside
        /// the service, one file per container.
        /// </summary>
        private static void Export(KVConnectCertificateContainer container)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KVConnect", container.CareProviderId.ToString());
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, string.Format("kvconnect_{0}.p12", container.CertificateId)), container.CertificatePKCS12);
        }

        /// <summary>Opens a container; a wrong PIN gives an InvalidPinException.</summary>
        internal static Pkcs12Store LoadStore(byte[] pkcs12, string pin)
        {
            try
            {
                Pkcs12Store store = new Pkcs12StoreBuilder().Build();
                using (MemoryStream stream = new MemoryStream(pkcs12))
                {
                    store.Load(stream, (pin ?? string.Empty).ToCharArray());
                }
                return store;
            }
            catch (IOException ex)
            {
                throw new InvalidPinException(ex.Message);
            }
        }

        internal static byte[] SaveStore(Pkcs12Store store, string pin)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                store.Save(stream, (pin ?? string.Empty).ToCharArray(), new SecureRandom());
                return stream.ToArray();
            }
        }

        /// <summary>The private key and certificate of the most recent container the PIN opens.</summary>
        internal static AsymmetricKeyEntry GetPrivateKey(IEnumerable<KVConnectCertificateContainer> containers, string pin, out X509Certificate cert)
        {
            foreach (KVConnectCertificateContainer container in containers.Where(c => c.CertificatePKCS12 != null).OrderByDescending(c => c.ValidUntil ?? DateTime.MinValue))
            {
                Pkcs12Store store = LoadStore(container.CertificatePKCS12, pin);
                string alias = store.Aliases.Cast<string>().FirstOrDefault(a => store.IsKeyEntry(a));
                if (alias != null)
                {
                    cert = store.GetCertificate(alias)?.Certificate;
                    return store.GetKey(alias);
                }
            }
            cert = null;
            return null;
        }

        public void Dispose()
        {
            _context.Dispose();
        }
    }
}
