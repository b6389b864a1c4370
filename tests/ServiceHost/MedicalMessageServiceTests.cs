using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Tests.Security;
using MimeKit;
using SOLVORO.Evlerio.Services.Communication.Contract;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>
    /// 011's MedicalMessageService proxy against the host (008's KIMService over 103's DataAccessKIM),
    /// the KIM client module being the mail server stand-in the fixture starts at the host's settings.
    /// </summary>
    public class MedicalMessageServiceTests : IClassFixture<HostFixture>
    {
        private const long Sender = 990401, Receiver = 990402, Incomplete = 990403;
        private readonly HostFixture _Host;

        public MedicalMessageServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void KimMailsSentThroughTheClientModuleAreFetchedListedMarkedReadAndArchived()
        {
            long context = AddConnectorContext();
            try
            {
                using (MedicalMessageServiceProxy proxy = _Host.Address(new MedicalMessageServiceProxy(), "MedicalMessageService"))
                {
                    Assert.True(proxy.SaveAccountInfo(Account(Sender, "praxis-a@kim.test", context)));
                    Assert.True(proxy.SaveAccountInfo(Account(Receiver, "praxis-b@kim.test", context)));
                    KIMAccountInfo read = (KIMAccountInfo)proxy.GetAccountInfosForCarePovider(Receiver, MedicalMessageTransportMethod.KIM);
                    Assert.Equal(new object[] { "praxis-b@kim.test", "geheim", "127.0.0.1", int.Parse(Setting("KIM/ClientModulePop3Port")), "M1" },
                        new object[] { read.Credentials.UserName, read.Credentials.Password, read.KIM_CM_HostnameOrIP, read.KIM_CM_PortPOP3, read.KonnektorKontext.MandantID });
                    Assert.Equal(2, proxy.GetAllAccountInfosForTransportMethod(MedicalMessageTransportMethod.KIM).OfType<KIMAccountInfo>().Count(a => a.CareProviderId == Sender || a.CareProviderId == Receiver));

                    foreach (string subject in new[] { "Befund 1", "Befund 2" })
                    {
                        MedicalMessageTransferOperationStatus sent = proxy.Forward_eMessage_ToReceiver(new CommonMailDTO { CareProviderId = Sender, MailMimeContent = Mail("praxis-b@kim.test", subject) });
                        Assert.Equal(MailSentStatus.MailSent, sent.MailStatus);
                        Assert.True(sent.MailIdInDatabase > 0);
                    }
                    CommonGetMailsRequest receiver = Request(Receiver, false);
                    MedicalMessageFetchMailsStatus fetched = proxy.GetAllMessagesFromServiceBackend(receiver);
                    Assert.Equal(new object[] { MailGetStatus.AllMailsReceived, 2 }, new object[] { fetched.GetStatus, fetched.NewMailsCount });
                    // The fetch removed them from the client module's mailbox.
                    Assert.Equal(MailGetStatus.NoMails, proxy.GetAllMessagesFromServiceBackend(receiver).GetStatus);

                    CommonMailDTO[] inbox = proxy.GetAllMessagesForCareproviderFromDB(receiver).OrderBy(m => m.MailId).ToArray();
                    Assert.Equal(new[] { "Befund 1", "Befund 2" }, inbox.Select(m => m.MetaData.Single(d => d.MetadataType == CommonMailMetadataType.Subject).MetadataValue));
                    Assert.All(inbox, m => Assert.Equal(MailDirection.InBound, m.MedicalMailDirection));
                    Assert.Equal("Befund 2", MimeMessage.Load(new MemoryStream(proxy.GetFullMailById(inbox[1].MailId, MedicalMessageTransportMethod.KIM).MailMimeContent)).Subject);
                    Assert.Equal(2, proxy.GetAllMessagesForCareproviderFromDB(Request(Sender, false)).Count(m => m.MedicalMailDirection == MailDirection.OutBound));

                    proxy.SetMailReadStatus(new[] { inbox[0].MailId }, true, true);
                    Assert.Equal(new[] { true, false }, proxy.GetAllMessagesForCareproviderFromDB(receiver).OrderBy(m => m.MailId).Select(m => m.MailIsRead));
                    proxy.SetArchiveFlag(inbox.Select(m => m.MailId).ToArray(), true, true, "erledigt");
                    Assert.Empty(proxy.GetAllMessagesForCareproviderFromDB(receiver));
                    Assert.Equal(new[] { "erledigt", "erledigt" }, proxy.GetAllMessagesForCareproviderFromDB(Request(Receiver, true)).Select(m => m.ArchivingComment));

                    Assert.True(proxy.DeleteAccountInfo(read));
                    Assert.Null(proxy.GetAccountInfosForCarePovider(Receiver, MedicalMessageTransportMethod.KIM));
                }
            }
            finally
            {
                CleanUp(context);
            }
        }

        [Fact]
        public void AnIncompleteOrMissingAccountNeitherSendsNorFetches()
        {
            long context = AddConnectorContext();
            try
            {
                using (MedicalMessageServiceProxy proxy = _Host.Address(new MedicalMessageServiceProxy(), "MedicalMessageService"))
                {
                    KIMAccountInfo withoutContext = Account(Incomplete, "praxis-c@kim.test", context);
                    withoutContext.KonnektorKontext = null;
                    Assert.True(proxy.SaveAccountInfo(withoutContext));
                    MedicalMessageTransferOperationStatus sent = proxy.Forward_eMessage_ToReceiver(new CommonMailDTO { CareProviderId = Incomplete, MailMimeContent = Mail("praxis-b@kim.test", "Befund") });
                    Assert.Equal(MailSentStatus.BadRequest, sent.MailStatus);
                    Assert.Empty(proxy.GetAllMessagesForCareproviderFromDB(Request(Incomplete, false)));
                    Assert.Equal(MailSentStatus.UnknownStatus, proxy.Forward_eMessage_ToReceiver(new CommonMailDTO { CareProviderId = 0, MailMimeContent = Mail("praxis-b@kim.test", "Befund") }).MailStatus);
                    // A care provider without an account.
                    Assert.Equal(MailGetStatus.UnknownStatus, proxy.GetAllMessagesFromServiceBackend(Request(990404, false)).GetStatus);
                }
            }
            finally
            {
                CleanUp(context);
            }
        }

        private static KIMAccountInfo Account(long careProvider, string mailbox, long context)
        {
            return new KIMAccountInfo
            {
                CareProviderId = careProvider,
                Credentials = new NetworkCredential(mailbox, "geheim"),
                KIM_CM_DomainAddress = "kim.test",
                KIM_CM_HostnameOrIP = Setting("KIM/ClientModuleHost"),
                KIM_CM_PortPOP3 = int.Parse(Setting("KIM/ClientModulePop3Port")),
                KIM_CM_PortSMTP = int.Parse(Setting("KIM/ClientModuleSmtpPort")),
                KonnektorKontext = new ConnectorContext { ContextID = context },
            };
        }

        private static CommonGetMailsRequest Request(long careProvider, bool archived)
        {
            return new CommonGetMailsRequest { CareProviderId = careProvider, TransportServiceType = MedicalMessageTransportMethod.KIM, FetchArchivedMails = archived, FromDate = DateTime.Today.AddDays(-1) };
        }

        private static byte[] Mail(string to, string subject)
        {
            MimeMessage mail = new MimeMessage();
            mail.To.Add(MailboxAddress.Parse(to));
            mail.Subject = subject;
            mail.Body = new TextPart("plain") { Text = "Der Befund liegt bei." };
            using (MemoryStream stream = new MemoryStream())
            {
                mail.WriteTo(stream);
                return stream.ToArray();
            }
        }

        /// <summary>A value of the host's settings, where the mail server stand-in reads its address.</summary>
        private static string Setting(string key)
        {
            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dorrezo.HausarztPlus.Servicehost.exe.config"));
            return ((XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']")).GetAttribute("value");
        }

        private static long AddConnectorContext()
        {
            using (DbContext db = new DbContext())
            using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper("INSERT INTO ssc_Connector_Context (ContextName, MandantID, ClientSystemID, WorkplaceID) VALUES ('KIM-Test', 'M1', 'CS1', 'WP1'); SELECT LAST_INSERT_ID();"))
                return Convert.ToInt64(db.ExecuteScalar(cmd));
        }

        private static void CleanUp(long context)
        {
            using (DbContext db = new DbContext())
            {
                foreach (string sql in new[] { "DELETE FROM KIMMail WHERE CareProviderID IN (990401, 990402, 990403)", "DELETE FROM KIMAccount WHERE CareProviderID IN (990401, 990402, 990403)", "DELETE FROM ssc_Connector_Context WHERE ConnectorContextID = @context" })
                {
                    using (DBCommandWrapper cmd = db.GetSqlStringCommandWrapper(sql))
                    {
                        cmd.AddInParameter("@context", DbType.Int64, context);
                        db.ExecuteNonQuery(cmd);
                    }
                }
            }
        }
    }
}
