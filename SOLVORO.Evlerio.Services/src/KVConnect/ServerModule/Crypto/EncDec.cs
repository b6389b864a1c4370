using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.KVConnect;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.X509;
using SOLVORO.Evlerio.Services.Communication.Contract;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule.Crypto
{
    /// <summary>
    /// S/MIME encryption of outgoing and decryption of incoming KV-Connect mails (CMS enveloped
    /// data, AES-256 for the content, RSA for the key).
    /// </summary>
    public class EncDec : IDisposable
    {
        /// <summary>Decrypts the mail with the keys of the mail's care provider.</summary>
        public KVConnectMail DecryptMail(KVConnectMail mail, string pin)
        {
            List<KVConnectCertificateContainer> containers;
            using (DbContext context = new DbContext())
            {
                containers = new DataAccessKVConnect(context).GetCertificateContainersForCareProvider(mail.CareProviderId, false);
            }
            return DecryptMail(mail, containers, pin);
        }

        /// <summary>
        /// Decrypts the enveloped body with the first of the containers whose key is a recipient of
        /// the mail, and reads the decrypted MIME entity back into the mail.
        /// </summary>
        public KVConnectMail DecryptMail(KVConnectMail mail, List<KVConnectCertificateContainer> keyContainers, string pin)
        {
            byte[] enveloped = Convert.FromBase64String(mail.Body);
            CmsEnvelopedData envelopedData = new CmsEnvelopedData(enveloped);
            foreach (KVConnectCertificateContainer container in keyContainers.Where(c => c.CertificatePKCS12 != null))
            {
                X509Certificate cert;
                AsymmetricKeyEntry key = KeyManager.GetPrivateKey(new[] { container }, pin, out cert);
                if (key == null || cert == null)
                {
                    continue;
                }
                RecipientInformation recipient = envelopedData.GetRecipientInfos().GetFirstRecipient(new RecipientID { Issuer = cert.IssuerDN, SerialNumber = cert.SerialNumber });
                if (recipient != null)
                {
                    // The decrypted content is a MIME entity: its headers replace the envelope's
                    // content headers, its body becomes the mail body.
                    string[] headerBody = System.Text.Encoding.UTF8.GetString(recipient.GetContent(key.Key)).Split(new[] { "\r\n\r\n" }, 2, StringSplitOptions.None);
                    mail.ParseRawHeaderString(headerBody[0]);
                    mail.Body = headerBody.Length > 1 ? headerBody[1] : string.Empty;
                    return mail;
                }
            }
            throw new InvalidOperationException("Keiner der Schlüssel des Behandlers ist Empfänger der Nachricht.");
        }

        /// <summary>Encrypts the content for all certificates; the result is the Base64 CMS message.</summary>
        public string EncryptMessage(List<X509Certificate> encryptionCerts, byte[] content)
        {
            CmsEnvelopedDataGenerator generator = new CmsEnvelopedDataGenerator();
            foreach (X509Certificate cert in encryptionCerts)
            {
                generator.AddKeyTransRecipient(cert);
            }
            CmsEnvelopedData envelopedData = generator.Generate(new CmsProcessableByteArray(content), CmsEnvelopedGenerator.Aes256Cbc);
            return Convert.ToBase64String(envelopedData.GetEncoded(), Base64FormattingOptions.InsertLineBreaks);
        }

        public void Dispose()
        {
        }
    }
}
