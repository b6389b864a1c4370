using System.Collections.Generic;
using System.Linq;
using System.Security;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Tests.Security;
using SOLVORO.Evlerio.Services.Communication.Contract;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>
    /// 011's KVConnectService and KVConnectManagementService proxies against the host, which reaches
    /// the KV-Connect server stand-in over HTTPS at its configured address.
    /// </summary>
    public class KVConnectServiceTests : IClassFixture<HostFixture>
    {
        private const string Pin = "123456";
        private readonly HostFixture _Host;

        public KVConnectServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void MailSentThroughTheServerIsFetchedBackSavedAndListed()
        {
            try
            {
                using (KVConnectManagementServiceProxy management = _Host.Address(new KVConnectManagementServiceProxy(), "KVConnectManagementService"))
                using (KVConnectServiceProxy service = _Host.Address(new KVConnectServiceProxy(), "KVConnectService"))
                {
                    // Each care provider's key: the request signed by the server, its certificate fetched into the container.
                    foreach (KeyValuePair<long, string> account in new Dictionary<long, string> { { 990421, "dr.kvc.a" }, { 990422, "dr.kvc.b" } })
                    {
                        Assert.True(management.SaveCredentialsForCareProvider(account.Key, Credentials(account.Value, "geheim-" + account.Key)));
                        Assert.StartsWith("https://localhost:", management.SendCSR(account.Key, Pin, false));
                        long container = management.GetAllKeyContainersForCareProvider(account.Key).Single().CertificateId.Value;
                        Assert.Equal(((int)CSRStatus.CSR_Received_From_CA).ToString(), management.GetCsrStatus(container, false));
                        Assert.True(management.DownloadAndSaveCertificate(container, Pin, false));
                        Assert.Equal(CertificateValidityStatus.OKStillValid, management.GetCertificateStatus(account.Key, Pin));
                    }

                    MedicalMessageTransferOperationStatus sent = service.SendMail(new KVConnectMail("dr.kvc.a@kv-safenet.de", "dr.kvc.b@kv-safenet.de", "Befund", "Guten Tag").ToPseudoMimeXml(), 990421, Pin, false);
                    Assert.Equal(MailSentStatus.MailSent, sent.MailStatus);
                    // No certificate for an address the server does not know: nothing is sent.
                    Assert.Equal(MailSentStatus.MissingCertsForReceivers, service.SendMail(new KVConnectMail("dr.kvc.a@kv-safenet.de", "niemand@kv-safenet.de", "Befund", "x").ToPseudoMimeXml(), 990421, Pin, false).MailStatus);

                    MedicalMessageTransferOperationStatus status;
                    string fetched = service.GetAllMailsFromKVConnectServer(990422, Pin, false, false, out status).Single();
                    Assert.Equal(new object[] { MailGetStatus.Success, "Befund" }, new object[] { status.GetStatus, new KVConnectMail(fetched).Subject });
                    Assert.Contains(sent.MessageId, fetched);
                    Assert.Contains("Guten Tag", new KVConnectMail(fetched).Body);
                    // Fetched mails are deleted on the server.
                    Assert.Empty(service.GetAllMailsFromKVConnectServer(990422, Pin, false, false, out status) ?? new List<string>());
                    Assert.Equal(MailGetStatus.NoMails, status.GetStatus);

                    Assert.Contains(sent.MessageId, service.GetMailsForCareProvider(990422, MailDirection.InBound).Single());
                    Assert.Contains(sent.MessageId, service.GetMailsForCareProvider(990421, MailDirection.OutBound).Single());
                    // A wrong PIN opens no key.
                    Assert.Throws<KVConnectException>(() => service.SendMail(new KVConnectMail("dr.kvc.a@kv-safenet.de", "dr.kvc.b@kv-safenet.de", "x", "x").ToPseudoMimeXml(), 990421, "000000", false));
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                {
                    foreach (string table in new[] { "KVConnectAccount", "KVConnectCertificate", "KVConnectMail" })
                        using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper("DELETE FROM " + table + " WHERE CareProviderID IN (990421, 990422)"))
                            db.ExecuteNonQuery(cmd);
                }
            }
        }

        [Fact]
        public void CarbonCopyRecipientsStayInCopy()
        {
            try
            {
                using (KVConnectManagementServiceProxy management = _Host.Address(new KVConnectManagementServiceProxy(), "KVConnectManagementService"))
                using (KVConnectServiceProxy service = _Host.Address(new KVConnectServiceProxy(), "KVConnectService"))
                {
                    foreach (KeyValuePair<long, string> account in new Dictionary<long, string> { { 990431, "dr.kvc.c" }, { 990432, "dr.kvc.d" }, { 990433, "dr.kvc.e" } })
                    {
                        Assert.True(management.SaveCredentialsForCareProvider(account.Key, Credentials(account.Value, "geheim-" + account.Key)));
                        management.SendCSR(account.Key, Pin, false);
                        Assert.True(management.DownloadAndSaveCertificate(management.GetAllKeyContainersForCareProvider(account.Key).Single().CertificateId.Value, Pin, false));
                    }

                    KVConnectMail mail = new KVConnectMail("dr.kvc.c@kv-safenet.de", "dr.kvc.d@kv-safenet.de", "Befund", "Zur Kenntnis");
                    mail.CC.Add("dr.kvc.e@kv-safenet.de");
                    Assert.Equal(MailSentStatus.MailSent, service.SendMail(mail.ToPseudoMimeXml(), 990431, Pin, false).MailStatus);

                    // The copy reaches its recipient as a copy; the sent and the received mail keep one To recipient.
                    MedicalMessageTransferOperationStatus status;
                    foreach (KVConnectMail kept in new[] { new KVConnectMail(service.GetAllMailsFromKVConnectServer(990433, Pin, false, false, out status).Single()), new KVConnectMail(service.GetMailsForCareProvider(990431, MailDirection.OutBound).Single()) })
                    {
                        Assert.Equal(new[] { "dr.kvc.d@kv-safenet.de" }, kept.To.Select(a => a.Address));
                        Assert.Equal(new[] { "dr.kvc.e@kv-safenet.de" }, kept.CC.Select(a => a.Address));
                    }
                }
            }
            finally
            {
                using (DbContext db = new DbContext())
                {
                    foreach (string table in new[] { "KVConnectAccount", "KVConnectCertificate", "KVConnectMail" })
                        using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper("DELETE FROM " + table + " WHERE CareProviderID IN (990431, 990432, 990433)"))
                            db.ExecuteNonQuery(cmd);
                }
            }
        }

        [Fact]
        public void ASignedPlainTextMailGivesItsSignedBytesAndUnwrapsToItsText()
        {
            // As the server signs a mail without attachments: the signed part ends without a line
            // break, the delimiter's CRLF follows.
            KVConnectMail mail = new KVConnectMail("dr.kvc.a@kv-safenet.de", "dr.kvc.b@kv-safenet.de", "Befund", "");
            mail.MailContentType = new KVConnectContentType("multipart/signed; protocol=\"application/pkcs7-signature\"; micalg=sha256; boundary=\"b1\"");
            string signedPart = "Content-Type: text/plain; charset=utf-8\r\n\r\nGuten Tag";
            mail.Body = "--b1\r\n" + signedPart + "\r\n--b1\r\nContent-Type: application/pkcs7-signature; name=\"smime.p7s\"\r\n"
                + "Content-Transfer-Encoding: base64\r\n\r\nAAEC\r\n--b1--\r\n";

            byte[] signature;
            Assert.Equal(signedPart, System.Text.Encoding.UTF8.GetString(mail.SplitMailContentAndSignatureFromPkcsSignedMultipart(out signature)));
            KVConnectMail inner = mail.UnwrapSignedMessage();
            Assert.Equal("text/plain", inner.MailContentType.MediaType);
            Assert.Contains("Guten Tag", inner.Body);
        }

        [Fact]
        public void AllRecipientsOfARawToOrCcLineAreRead()
        {
            KVConnectMail mail = new KVConnectMail();
            mail.ParseRawHeaderString("From: dr.kvc.a@kv-safenet.de\r\nTo: dr.kvc.b@kv-safenet.de, dr.kvc.c@kv-safenet.de\r\nCC: dr.kvc.d@kv-safenet.de, dr.kvc.e@kv-safenet.de\r\n");
            Assert.Equal(new[] { "dr.kvc.b@kv-safenet.de", "dr.kvc.c@kv-safenet.de", "dr.kvc.d@kv-safenet.de", "dr.kvc.e@kv-safenet.de" },
                mail.To.Concat(mail.CC).Select(a => a.Address));
        }

        private static KVConnectCredentials Credentials(string user, string password)
        {
            SecureString secure = new SecureString();
            foreach (char c in password)
                secure.AppendChar(c);
            return new KVConnectCredentials(user, secure) { AccountWasActivated = true };
        }
    }
}
