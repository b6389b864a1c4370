using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Security;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Dal.KIM;
using MailKit;
using MailKit.Net.Pop3;
using MailKit.Security;
using MimeKit;
using SOLVORO.Evlerio.Services.Communication.Contract;
using SOLVORO.Evlerio.Services.KVConnect.ServerModule.MailKitMimeKit;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule
{
    /// <summary>
    /// KIM messaging through the KIM client module of the connector: the accounts of care
    /// providers and practices, sending (SMTP) and fetching (POP3) of mails, and the mails stored
    /// in the database.
    /// </summary>
    public class KIMService
    {
        public KIMAccountInfo GetAccountInfoFromCPId(long careProviderId)
        {
            using (DbContext context = new DbContext())
            {
                return new DataAccessKIM(context).GetKIMAccountInfoForCareProvider(careProviderId);
            }
        }

        public KIMPraxisAccountInfo GetPraxisAccountInfoFromCCId(long costCenterId)
        {
            using (DbContext context = new DbContext())
            {
                return new DataAccessKIM(context).GetKIMPraxisAccountInfoForCostCenter(costCenterId);
            }
        }

        /// <summary>The KIM accounts of all care providers and practices.</summary>
        public List<KIMAccountInfo> GetAllAccountInfos()
        {
            using (DbContext context = new DbContext())
            {
                DataAccessKIM dataAccess = new DataAccessKIM(context);
                List<KIMAccountInfo> accounts = new List<KIMAccountInfo>(dataAccess.GetKIMAccountInfos());
                accounts.AddRange(dataAccess.GetKIMPraxisAccountInfos());
                return accounts;
            }
        }

        public bool SaveAccountInfo(KIMAccountInfo accountInfo)
        {
            using (DbContext context = new DbContext())
            {
                return new DataAccessKIM(context).SaveAccoutInfoToDB(accountInfo);
            }
        }

        public bool SavePraxisAccountInfo(KIMPraxisAccountInfo accountInfo)
        {
            using (DbContext context = new DbContext())
            {
                return new DataAccessKIM(context).SavePraxisAccoutInfoToDB(accountInfo);
            }
        }

        public bool DeleteAccountInfo(KIMAccountInfo accountInfo)
        {
            using (DbContext context = new DbContext())
            {
                new DataAccessKIM(context).DeleteKIMAccoutInfosForCareProvider(accountInfo.CareProviderId);
                return true;
            }
        }

        public bool DeletePraxisAccountInfo(KIMPraxisAccountInfo accountInfo)
        {
            using (DbContext context = new DbContext())
            {
                new DataAccessKIM(context).DeleteKIMPraxisAccoutInfosForCostCenter(accountInfo.CostCenterId);
                return true;
            }
        }

        /// <summary>The sender address of the care provider's KIM account, or null without one.</summary>
        public MailboxAddress GetMailboxAddressFromCPId(long careProviderId)
        {
            return ToMailboxAddress(GetAccountInfoFromCPId(careProviderId));
        }

        /// <summary>The sender address of the practice's KIM account, or null without one.</summary>
        public MailboxAddress GetMailboxAddressFromCCId(long costCenterId)
        {
            return ToMailboxAddress(GetPraxisAccountInfoFromCCId(costCenterId));
        }

        private static MailboxAddress ToMailboxAddress(KIMAccountInfo account)
        {
            if (account == null || account.Credentials == null || string.IsNullOrEmpty(account.Credentials.UserName))
            {
                return null;
            }
            return new MailboxAddress(account.AccountFriendlyName ?? string.Empty, account.Credentials.UserName);
        }

        public List<CommonMailDTO> GetAllMessagesForCareproviderFromDB(long careProviderId, bool fetchArchivedMails, DateTime fromDate, DateTime? toDate)
        {
            using (DbContext context = new DbContext())
            {
                return new DataAccessKIM(context).GetMailsFromDB(careProviderId, (int)MailDirection.Both, fetchArchivedMails, fromDate, toDate ?? DateTime.Now);
            }
        }

        public List<CommonMailDTO> GetAllMessagesForCostCenterFromDB(long costCenterId, bool fetchArchivedMails, DateTime fromDate, DateTime? toDate)
        {
            using (DbContext context = new DbContext())
            {
                return new DataAccessKIM(context).GetMailsForCostCenterFromDB(costCenterId, (int)MailDirection.Both, fetchArchivedMails, fromDate, toDate ?? DateTime.Now);
            }
        }

        public CommonMailDTO GetFullMailById(long mailId)
        {
            using (DbContext context = new DbContext())
            {
                return new DataAccessKIM(context).GetMailByID(mailId);
            }
        }

        public void SetMailReadStatus(long[] mailIds, bool mailIsRead)
        {
            using (DbContext context = new DbContext())
            {
                new DataAccessKIM(context).SetMailReadStatus(mailIds, mailIsRead);
            }
        }

        public void SetArchiveFlag(long[] mailIds, bool moveToArchive, string archivingComment)
        {
            using (DbContext context = new DbContext())
            {
                new DataAccessKIM(context).SetArchiveFlag(mailIds, moveToArchive, archivingComment);
            }
        }

        /// <summary>
        /// Moves the read mails of all KIM accounts into the archive; with alleArchivieren the
        /// unread ones too.
        /// </summary>
        public void RunAutoArchivierungslauf(bool alleArchivieren)
        {
            foreach (KIMAccountInfo account in GetAllAccountInfos())
            {
                KIMPraxisAccountInfo praxis = account as KIMPraxisAccountInfo;
                List<CommonMailDTO> mails = praxis != null
                    ? GetAllMessagesForCostCenterFromDB(praxis.CostCenterId, false, DateTime.MinValue, DateTime.Now)
                    : GetAllMessagesForCareproviderFromDB(account.CareProviderId, false, DateTime.MinValue, DateTime.Now);
                long[] mailIds = mails.Where(mail => alleArchivieren || mail.MailIsRead).Select(mail => mail.MailId).ToArray();
                if (mailIds.Length > 0)
                {
                    SetArchiveFlag(mailIds, true, "Automatische Archivierung");
                }
            }
        }

        /// <summary>
        /// Sends the mail through the account's client module and, if asked, stores it as an
        /// outgoing mail of the care provider (or of the practice for a practice account).
        /// </summary>
        public MedicalMessageTransferOperationStatus SendMailViaKIM(MimeMessage mail, KIMAccountInfo account, MedicalMessageServiceType mailType, long? patientId, long? careProviderId, bool saveToDatabase)
        {
            MedicalMessageTransferOperationStatus status = new MedicalMessageTransferOperationStatus();
            status.MessageId = mail.MessageId;
            // KIM answers over no HTTP (an unset status code is no value the status can be sent with).
            status.ResponseStatus = System.Net.HttpStatusCode.Unused;
            if (account == null || !account.AreNecessaryFieldsFilled)
            {
                status.MailStatus = MailSentStatus.BadRequest;
                status.AdditionalInformation = "Das KIM-Konto ist nicht vollständig eingerichtet.";
                return status;
            }
            try
            {
                using (SmtpClientWithDSN client = new SmtpClientWithDSN(DeliveryStatusNotification.Failure))
                {
                    Connect(client, account, account.KIM_CM_PortSMTP, false);
                    client.Send(mail);
                    client.Disconnect(true);
                }
            }
            catch (Exception ex)
            {
                status.MailStatus = MailSentStatus.ErrorOnSend;
                status.AdditionalInformation = ex.Message;
                return status;
            }

            status.MailStatus = MailSentStatus.MailSent;
            status.MailCount = 1;
            if (saveToDatabase)
            {
                status.MailIdInDatabase = Save(mail, account, mailType, MailDirection.OutBound, patientId, careProviderId);
            }
            return status;
        }

        /// <summary>
        /// Fetches the mails waiting in the account's mailbox, stores each as an incoming mail and
        /// removes it from the mailbox once it is stored.
        /// </summary>
        public MedicalMessageFetchMailsStatus GetAllMessagesFromKIM(KIMAccountInfo account, bool useTLS)
        {
            MedicalMessageFetchMailsStatus status = new MedicalMessageFetchMailsStatus();
            status.TransportType = MedicalMessageTransportMethod.KIM;
            if (account == null || !account.AreNecessaryFieldsFilled)
            {
                status.GetStatus = MailGetStatus.UnknownStatus;
                return status;
            }
            try
            {
                using (Pop3Client client = new Pop3Client())
                {
                    Connect(client, account, account.KIM_CM_PortPOP3, useTLS);
                    int count = client.Count;
                    status.MessageIdsOfNewMails = new List<string>();
                    for (int index = 0; index < count; index++)
                    {
                        MimeMessage mail = client.GetMessage(index);
                        MedicalMessageServiceType mailType = (mail.Headers["X-KIM-Dienstkennung"] ?? string.Empty).ParseDienstkennung();
                        Save(mail, account, mailType, MailDirection.InBound, null, account is KIMPraxisAccountInfo ? (long?)null : account.CareProviderId);
                        client.DeleteMessage(index);
                        status.MessageIdsOfNewMails.Add(mail.MessageId);
                    }
                    client.Disconnect(true);
                    status.NewMailsCount = count;
                    status.GetStatus = count == 0 ? MailGetStatus.NoMails : count == 1 ? MailGetStatus.OneMailReceived : MailGetStatus.AllMailsReceived;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("KIM: Abruf der Nachrichten fehlgeschlagen: " + ex.Message);
                status.GetStatus = MailGetStatus.ErrorOnReceive;
            }
            return status;
        }

        public MedicalMessageConnectivityStatus TestClientModuleConnectionPOP3(KIMAccountInfo account, bool useTLS)
        {
            MedicalMessageConnectivityStatus status = new MedicalMessageConnectivityStatus();
            try
            {
                using (Pop3Client client = new Pop3Client())
                {
                    Connect(client, account, account.KIM_CM_PortPOP3, useTLS);
                    client.Disconnect(true);
                }
                status.ConnectivityOnReceive = ConnectivityStatus.ServerReachable;
            }
            catch (Exception ex)
            {
                status.ConnectivityOnReceive = ConnectivityStatus.ServerUnreachable;
                status.ResultDetails = ex.Message;
            }
            return status;
        }

        public MedicalMessageConnectivityStatus TestClientModuleConnectionSMTP(KIMAccountInfo account, bool useTLS)
        {
            MedicalMessageConnectivityStatus status = new MedicalMessageConnectivityStatus();
            try
            {
                using (SmtpClientWithDSN client = new SmtpClientWithDSN())
                {
                    Connect(client, account, account.KIM_CM_PortSMTP, useTLS);
                    client.Disconnect(true);
                }
                status.ConnectivityOnSend = ConnectivityStatus.ServerReachable;
            }
            catch (Exception ex)
            {
                status.ConnectivityOnSend = ConnectivityStatus.ServerUnreachable;
                status.ResultDetails = ex.Message;
            }
            return status;
        }

        /// <summary>
        /// Connects to the client module and signs in with the module's composed user name. The
        /// module's certificate is accepted only when the account relaxes the check.
        /// </summary>
        private static void Connect(MailService client, KIMAccountInfo account, int port, bool useTLS)
        {
            client.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                errors == SslPolicyErrors.None || account.RelaxServerCertificateValidation;
            client.Connect(account.KIM_CM_HostnameOrIP, port, useTLS ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.Auto);
            client.Authenticate(account.GetFullUsernameForKIM(client is Pop3Client), account.Credentials.Password);
        }

        private static long Save(MimeMessage mail, KIMAccountInfo account, MedicalMessageServiceType mailType, MailDirection direction, long? patientId, long? careProviderId)
        {
            CommonMailDTO dto = new CommonMailDTO();
            KIMPraxisAccountInfo praxis = account as KIMPraxisAccountInfo;
            dto.CareProviderId = careProviderId ?? account.CareProviderId;
            dto.CostCenterId = praxis != null ? praxis.CostCenterId : (long?)null;
            dto.SentViaPraxisAccount = praxis != null;
            dto.Timestamp = mail.Date == DateTimeOffset.MinValue ? DateTime.Now : mail.Date.LocalDateTime;
            dto.MedicalMailDirection = direction;
            dto.MailType = mailType;
            dto.MimeMsgId = mail.MessageId;
            dto.PatientId = patientId;
            using (MemoryStream stream = new MemoryStream())
            {
                mail.WriteTo(stream);
                dto.MailMimeContent = stream.ToArray();
            }
            using (DbContext context = new DbContext())
            {
                return new DataAccessKIM(context).SaveMailsToDB(dto);
            }
        }
    }
}
