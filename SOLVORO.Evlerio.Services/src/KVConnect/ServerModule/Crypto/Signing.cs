using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.KVConnect;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;
using X509Certificate = Org.BouncyCastle.X509.X509Certificate;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule.Crypto
{
    /// <summary>
    /// CMS signatures of KV-Connect mails (signing with the care provider's key, verifying
    /// incoming signatures, unpacking signed content) and the check of the server's TLS chain.
    /// </summary>
    public class Signing : IDisposable
    {
        /// <summary>Signs the MIME text detached with the care provider's key (SHA-256 with RSA).</summary>
        public CmsSignedData SignMessage(X509Certificate cert, string mimeMessage, long careProviderId, string pin)
        {
            X509Certificate keyCert;
            AsymmetricKeyEntry key;
            using (DbContext context = new DbContext())
            {
                key = KeyManager.GetPrivateKey(new DataAccessKVConnect(context).GetCertificateContainersForCareProvider(careProviderId, true), pin, out keyCert);
            }
            if (key == null)
            {
                throw new InvalidOperationException("Für den Behandler ist kein Schlüssel zum Signieren vorhanden.");
            }
            CmsSignedDataGenerator generator = new CmsSignedDataGenerator();
            generator.AddSigner(key.Key, cert ?? keyCert, CmsSignedGenerator.DigestSha256);
            generator.AddCertificates(Org.BouncyCastle.Utilities.Collections.CollectionUtilities.CreateStore(new[] { cert ?? keyCert }));
            return generator.Generate(new CmsProcessableByteArray(Encoding.UTF8.GetBytes(mimeMessage)), false);
        }

        /// <summary>
        /// Checks the detached signature over the content: whether every signer's signature
        /// verifies, and whether the signers' certificates build a valid chain on this machine.
        /// </summary>
        public SignatureVerificationStatus VerifySignature(byte[] content, byte[] signature)
        {
            try
            {
                CmsSignedData signedData = new CmsSignedData(new CmsProcessableByteArray(content), signature);
                var certificates = signedData.GetCertificates();
                var signers = signedData.GetSignerInfos().GetSigners().Cast<SignerInformation>().ToList();
                if (signers.Count == 0)
                {
                    return SignatureVerificationStatus.MailIsNotSigned;
                }
                bool signatureValid = true;
                bool chainValid = true;
                foreach (SignerInformation signer in signers)
                {
                    X509Certificate signerCert = certificates.EnumerateMatches(signer.SignerID).FirstOrDefault();
                    if (signerCert == null || !signer.Verify(signerCert))
                    {
                        signatureValid = false;
                    }
                    if (signerCert == null)
                    {
                        chainValid = false;
                        continue;
                    }
                    using (X509Chain chain = new X509Chain())
                    {
                        chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                        chainValid &= chain.Build(new X509Certificate2(signerCert.GetEncoded()));
                    }
                }
                if (signatureValid)
                {
                    return chainValid ? SignatureVerificationStatus.SignatureAndCertificateChainValid : SignatureVerificationStatus.SignatureValidCertificateChainInvalid;
                }
                return chainValid ? SignatureVerificationStatus.SignatureInvalidCertificateChainValid : SignatureVerificationStatus.SignatureAndCertificateChainInvalid;
            }
            catch (CmsException)
            {
                return SignatureVerificationStatus.Unknown;
            }
        }

        /// <summary>The content encapsulated in a signed PKCS#7 / CMS message.</summary>
        public byte[] GetSignedContent(byte[] p7sSignedBytes)
        {
            CmsSignedData signedData = new CmsSignedData(p7sSignedBytes);
            if (signedData.SignedContent == null)
            {
                return null;
            }
            using (System.IO.MemoryStream content = new System.IO.MemoryStream())
            {
                signedData.SignedContent.Write(content);
                return content.ToArray();
            }
        }

        /// <summary>
        /// True when the chain built for the server certificate has no error; with
        /// ignoreRevocationUnknown a revocation state that could not be fetched does not count.
        /// </summary>
        public bool VerifyCertificateChain(X509Chain chain, bool ignoreRevocationUnknown)
        {
            if (chain == null)
            {
                return false;
            }
            return chain.ChainStatus.All(status => status.Status == X509ChainStatusFlags.NoError
                || (ignoreRevocationUnknown && (status.Status == X509ChainStatusFlags.RevocationStatusUnknown || status.Status == X509ChainStatusFlags.OfflineRevocation)));
        }

        public void Dispose()
        {
        }
    }
}
