/*
 * Exposes medical messaging as ASMX web methods and sends each call to a KIM or a KVConnect
 * backend service chosen by a flag or transport type in the request. Sending validates the
 * request, uses a prepared message or builds one, looks up the sender account and, after a
 * successful eArztbrief send, stores a record entry. Fetching KIM mail can read a care provider
 * mailbox and a practice mailbox and merge the two results into one status. Account, archiving,
 * forwarding, LDAP search and connectivity methods mostly create a fresh backend service object
 * per call and pass the values through. The only state kept between calls is the connector
 * configuration cached for LDAP searches.
 */
using Dorrezo.Common.Data;
using MimeKit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Principal;
using System.ServiceModel;
using System.Text;
using System.Web.Services;

using SOLVORO.Evlerio.Services.Communication.Contract;
using SOLVORO.Evlerio.Services.KVConnect.ServerModule.LDAP;
using Microsoft.Web.Services3;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Dal.Telematik;
using SOLVORO.Evlerio.Services.KVConnect.ServerModule.Crypto;
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Dal.KIM;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule
{
    /// <summary>
    /// Web-Service-Schnittstelle zum Versand und Empfang medizinischer Nachrichten
    /// </summary>
    [WebService(Name = "MedicalMessageService", Namespace = "http://dorrezo.de/p4m")]
    [WebServiceBinding(Name = "MedicalMessageServiceBinding", ConformsTo = WsiProfiles.BasicProfile1_1,
    EmitConformanceClaims = true, Namespace = "http://medmsg.example/p4m")]
    [Microsoft.Web.Services3.Policy("ServerPolicy")]
    public class MedicalMessageService : IMedicalMessageService
    {
        /// <summary>
        /// Connector configuration cached for LDAP searches; it is filled on the first KIM search
        /// and then reused for the lifetime of this service object. It stays null until a KIM
        /// account is searched or when no configuration exists.
        /// </summary>
        private ConnectorConfiguration instanceConnectorConfig;

        #region S E N D 

        /// <summary>
        /// Hauptroutine zum Versand von Nachrichten über Kim oder KVConnect
        /// </summary>
        /// <param name="msgRequest">Nachrichten Parameter</param>
        /// <param name="MessageReadyToSend">eine bereits präparierte Nachricht ( KIM: TelematikNachricht / KVC: KVConnectNachricht) </param>
        [WebMethod]
        public MedicalMessageTransferOperationStatus Send_eMessage(KIM_KVC_CommonMsgRequest msgRequest, object MessageReadyToSend = null)
        {
            // Throws before any work is done, so a request that fails validation never builds or
            // sends a message.
            ValidateRequest(msgRequest);

            // Default status returned when no message could be produced, for example when a
            // prepared KIM object is neither a MimeMessage nor a byte array.
            MedicalMessageTransferOperationStatus opStatus = new MedicalMessageTransferOperationStatus();

            MedicalMessageBuilder msgBuilder = new MedicalMessageBuilder();

            // The transport is decided by the request itself; every non-KIM request takes the
            // KVConnect branch.
            if (KIM_KVC_CommonUtils.IsKIM(msgRequest))
            {
                MimeMessage mailReadyToSend = null;

                // A prepared message is used as it is; only when none is passed does the builder
                // create one from the request parameters.
                if (MessageReadyToSend != null)
                {
                    if (MessageReadyToSend is MimeMessage)
                    {
                        mailReadyToSend = MessageReadyToSend as MimeMessage;
                    }
                    else if (MessageReadyToSend is Byte[])
                    {
                        // Raw bytes are treated as a serialized MIME message and parsed with
                        // MimeKit; the stream is only needed while Load reads it.
                        using (MemoryStream ms = new MemoryStream((Byte[])MessageReadyToSend))
                        {
                            mailReadyToSend = MimeMessage.Load(ms);
                        }
                    }
                }
                else
                {
                    // The builder result is cast with as, so a builder that returns a non-MIME
                    // object leaves mailReadyToSend null and nothing is sent.
                    mailReadyToSend = msgBuilder.BuildSpecificMessage(msgRequest) as MimeMessage;
                }

                // A null message skips sending entirely and the default status from above is
                // returned.
                if (mailReadyToSend != null)
                {
                    KIMAccountInfo KIM_AcctInfo = null;
                    // The context is only used to read the sender account and is disposed before
                    // the mail is sent.
                    using (var dbcontext = new DbContext())
                    {
                        // The practice account is used only when both the flag is set and a cost
                        // center is given; with the flag set but CostCenterIdFrom 0, the care
                        // provider account is looked up instead.
                        if (msgRequest.UseKIMPraxisAccount && msgRequest.CostCenterIdFrom > 0)
                        {
                            var dal = new DataAccessKIM(dbcontext);
                            //Wir übergeben hier explizit die CostCenterId vom UI, weil es Fälle geben wird, wo diese nicht mit der 
                            //Zuordnung eines CareproviderIdFrom zu einer CostCenterId identisch ist. Beispiel: Empfehlungsmail
                            //vom MFA versand
                            KIM_AcctInfo = dal.GetKIMPraxisAccountInfoForCostCenter(msgRequest.CostCenterIdFrom);
                        }
                        else if (msgRequest.CareproviderIdFrom > 0)
                        {
                            var dal = new DataAccessKIM(dbcontext);
                            // If neither branch matches, KIM_AcctInfo stays null and is passed on
                            // as null to the send call.
                            KIM_AcctInfo = dal.GetKIMAccountInfoForCareProvider(msgRequest.CareproviderIdFrom);
                        }
                    }

                    KIMService service = new KIMService();

                    // The patient id comes from the request or, as a fallback, from the eArztbrief
                    // parameters; see GetPatientIDFromCommonrequest.
                    opStatus = service.SendMailViaKIM(mailReadyToSend, KIM_AcctInfo, msgRequest.MessageServiceType,
                        GetPatientIDFromCommonrequest(msgRequest), msgRequest.CareproviderIdFrom, true);
                }
            }
            else          //KVConnect
            {
                KVConnectMail mailReadyToSend = null;
                // Unlike the KIM branch, a prepared object of another type does not stop the send
                // here: the builder then creates the KVConnect mail from the request.
                if (MessageReadyToSend != null && MessageReadyToSend is KVConnectMail)
                {
                    mailReadyToSend = MessageReadyToSend as KVConnectMail;
                }
                else
                {
                    mailReadyToSend = msgBuilder.BuildSpecificMessage(msgRequest) as KVConnectMail;
                }

                if (mailReadyToSend != null)
                {
                    KVConnectService service = new KVConnectService();
                    // The KVConnect container PIN is required by ValidateRequest for every non-KIM
                    // request, so it is non-empty here.
                    opStatus = service.SendMail(mailReadyToSend, msgRequest.CareproviderIdFrom,
                        msgRequest.KvcContainerPin, msgRequest.KVC_UseTestSystem);
                }
            }

            // The if statement below is the only body of this condition, so the record entry is
            // written only when the mail was sent, the caller did not opt out, and eArztbrief
            // parameters are present.
            if (opStatus.MailStatus == MailSentStatus.MailSent && !msgRequest.DontInsertPREAfterSent) //dann PREEntry für diesen Patienten einfügen

                if (msgRequest.MessageSpecificParams != null && msgRequest.MessageSpecificParams is eArztbriefSpecificRequestParameters)
                {
                    eArztbriefSpecificRequestParameters aabp = msgRequest.MessageSpecificParams as eArztbriefSpecificRequestParameters;

                    StringBuilder toAdrStringList = new StringBuilder();
                    // For eArztbrief requests ValidateRequest has already required a non-empty
                    // RecipientDetails list.
                    foreach (var item in aabp.RecipientDetails)
                    {
                        if (toAdrStringList.Length > 0)
                        {
                            toAdrStringList.Append(", ");
                        }
                        toAdrStringList.Append(item.ToMailAddress());
                    }

                    // The record entry is stored through KVConnectService in both transport cases,
                    // including after a KIM send.
                    KVConnectService service = new KVConnectService();

                    // The PDF/A letter is attached to the record entry under a fixed file name.
                    CommonMessageAttachmentDTO cmadto = new CommonMessageAttachmentDTO();
                    cmadto.AttachmentBytes = aabp.ArztbriefPDFA;
                    cmadto.FileName = "eArztbrief.pdf";

                    service.Save_eAB_RecordEntry(aabp.PatientId, msgRequest.CareproviderIdFrom, aabp.CostCenterId,
                        toAdrStringList.ToString(), false, new List<CommonMessageAttachmentDTO>() { cmadto });
                }

            // Returns either the backend status or the default status when no message was
            // produced.
            return opStatus;
        }


        /// <summary>
        /// Resolves the patient id for the KIM send: a positive PatientID on the request wins;
        /// otherwise the PatientId of eArztbrief parameters is used; otherwise null. Example:
        /// PatientID 0 with eArztbrief PatientId 42 gives 42.
        /// </summary>
        private long? GetPatientIDFromCommonrequest(KIM_KVC_CommonMsgRequest msgRequest)
        {
            long? retVal = null;
            if (msgRequest.PatientID > 0)
            {
                return msgRequest.PatientID;
            }
            else
            {
                // Any other parameter type leaves retVal null.
                if (msgRequest.MessageSpecificParams is eArztbriefSpecificRequestParameters)
                {
                    var asp = msgRequest.MessageSpecificParams as eArztbriefSpecificRequestParameters;
                    if (asp != null)
                    {
                        retVal = asp.PatientId;
                    }
                }

                return retVal;
            }
        }

        #endregion S E N D

        #region G E T   A L L

        /// <summary>
        /// Ruft den kompletten Mail Eingang von der Server / Backend-Seite ab
        /// </summary>
        /// <param name="gmr">Abzurufende Accounts</param>
        /// <returns>Statusinformation</returns>
        [WebMethod]
        public MedicalMessageFetchMailsStatus GetAllMessagesFromServiceBackend(CommonGetMailsRequest gmr)
        {
            // Only KIM is handled; any other transport type returns null without contacting a
            // backend.
            if (gmr.TransportServiceType == MedicalMessageTransportMethod.KIM)
            {
                KIMService service = new KIMService();
                MedicalMessageFetchMailsStatus res = null;

                // The care provider mailbox is fetched first, so its status is the first argument
                // to CombineStatus.
                if (gmr.CareProviderId > 0)
                {
                    KIMAccountInfo acctinfo = service.GetAccountInfoFromCPId(gmr.CareProviderId);
                    res = service.GetAllMessagesFromKIM(acctinfo, gmr.KIM_UseTLS);
                }
                // When both ids are positive, both mailboxes are fetched and merged; when neither
                // is positive, res stays null and null is returned.
                if (gmr.CostCenterId > 0)
                {
                    KIMAccountInfo acctinfoPraxis = service.GetPraxisAccountInfoFromCCId(gmr.CostCenterId);
                    MedicalMessageFetchMailsStatus resPraxis = service.GetAllMessagesFromKIM(acctinfoPraxis, gmr.KIM_UseTLS);
                    // If no care provider mailbox was fetched, the practice result is returned
                    // unchanged.
                    if (res == null) //normalerweise nur dann, wenn auch gar keine CPtIds angegeben wurden
                    {
                        res = resPraxis;
                    }
                    else
                    {
                        if (String.IsNullOrEmpty(res.AdditionalInformation))
                        {
                            res.AdditionalInformation = resPraxis.AdditionalInformation;
                        }
                        else
                        {
                            // Information texts from both mailboxes are kept and separated by a
                            // carriage return.
                            res.AdditionalInformation = res.AdditionalInformation + "\r" + resPraxis.AdditionalInformation;
                        }
                        // New message ids of the practice mailbox are appended after those of the
                        // care provider mailbox, and the counts add up, e.g. 3 plus 2 gives 5.
                        res.MessageIdsOfNewMails.AddRange(resPraxis.MessageIdsOfNewMails);
                        res.NewMailsCount += resPraxis.NewMailsCount;
                        // Equal statuses need no combining; only differing ones are mapped to a
                        // combined value.
                        if (res.GetStatus != resPraxis.GetStatus)
                        {
                            //Fehler bzw. Teilerfolg überschreibt jeden gemeldeten Status !
                            //Ok bed. legt der Teilerfolg und die einfache Zusammenfassung des Informationsstring nahe
                            res.GetStatus = CombineStatus(res.GetStatus, resPraxis.GetStatus);
                        }
                    }
                }
                return res;
            }
            return null;
        }


        /// <summary>
        /// Maps an ordered pair of fetch statuses to one combined enum value; the first argument is
        /// the care provider result and the second the practice result, so order matters (success_0
        /// then failed_technical gives success_0_new_mails_plus_failed_technical, the reverse gives
        /// failed_technical_plus_success_0_new_mails). A second status equal to the first, or not
        /// among the five base values, returns the first status.
        /// </summary>
        private MailGetStatus CombineStatus(MailGetStatus getStatus1, MailGetStatus getStatus2)
        {
            switch (getStatus1)

            {
                // Example: unknown combined with success_N_new_mails gives
                // unknown_plus_success_N_new_mails.
                case MailGetStatus.unknown:

                    switch (getStatus2)

                    {
                        case MailGetStatus.success_0_new_mails:
                            return MailGetStatus.unknown_plus_success_0_new_mails;
                        case MailGetStatus.success_N_new_mails:
                            return MailGetStatus.unknown_plus_success_N_new_mails;
                        case MailGetStatus.failed_technical:
                            return MailGetStatus.unknown_plus_failed_technical;
                        case MailGetStatus.failed_not_authorized:
                            return MailGetStatus.unknown_plus_failed_not_authorized;
                        default:
                            return MailGetStatus.unknown;
                    }

                // Each outer case follows the same pattern: the first status names the prefix, the
                // second the suffix of the combined value.
                case MailGetStatus.success_0_new_mails:
                    switch (getStatus2)

                    {
                        case MailGetStatus.unknown:
                            return MailGetStatus.success_0_new_mails_plus_unknown;

                        case MailGetStatus.success_N_new_mails:
                            return MailGetStatus.success_0_new_mails_plus_success_N_new_mails;
                        case MailGetStatus.failed_technical:
                            return MailGetStatus.success_0_new_mails_plus_failed_technical;
                        case MailGetStatus.failed_not_authorized:
                            return MailGetStatus.success_0_new_mails_plus_failed_not_authorized;
                        default:
                            return MailGetStatus.success_0_new_mails;
                    }

                case MailGetStatus.success_N_new_mails:
                    switch (getStatus2)
                    {
                        case MailGetStatus.unknown:
                            return MailGetStatus.success_N_new_mails_plus_unknown;
                        case MailGetStatus.success_0_new_mails:
                            return MailGetStatus.success_N_new_mails_plus_succ_0_new_mails;
                        case MailGetStatus.failed_technical:
                            return MailGetStatus.success_N_new_mails_plus_failed_technical;
                        case MailGetStatus.failed_not_authorized:
                            return MailGetStatus.success_N_new_mails_plus_failed_not_authorized;
                        default:
                            return MailGetStatus.success_N_new_mails;
                    }

                // Failure statuses keep their own prefix, so a failure of the care provider
                // mailbox stays visible even when the practice mailbox succeeds.
                case MailGetStatus.failed_technical:
                    switch (getStatus2)
                    {
                        case MailGetStatus.unknown:
                            return MailGetStatus.failed_technical_plus_unknown;
                        case MailGetStatus.success_0_new_mails:
                            return MailGetStatus.failed_technical_plus_success_0_new_mails;
                        case MailGetStatus.success_N_new_mails:
                            return MailGetStatus.failed_technical_plus_succ_N_new_mails;
                        case MailGetStatus.failed_not_authorized:
                            return MailGetStatus.failed_technical_plus_failed_not_authorized;
                        default:
                            return MailGetStatus.failed_technical;
                    }

                // Example: failed_not_authorized combined with success_0_new_mails gives
                // failed_not_authorized_plus_success_0_new_mails.
                case MailGetStatus.failed_not_authorized:
                    switch (getStatus2)
                    {
                        case MailGetStatus.unknown:
                            return MailGetStatus.failed_not_authorized_plus_unknown;
                        case MailGetStatus.success_0_new_mails:
                            return MailGetStatus.failed_not_authorized_plus_success_0_new_mails;
                        case MailGetStatus.success_N_new_mails:
                            return MailGetStatus.failed_not_authorized_plus_success_N_new_mails;
                        case MailGetStatus.failed_technical:
                            return MailGetStatus.failed_not_authorized_plus_failed_technical;
                        default:
                            return MailGetStatus.failed_not_authorized;
                    }
            }
            //alle anderen Fälle
            return MailGetStatus.failed_not_authorized;
        }
        #endregion G E T   A L L

        /// <summary>
        /// Ruft von der Serverseite alle im KIM-Postfach vorhandenen Nachrichten aus dem Backend ab,
        /// Es erfolgt KEINE E-Mail Dekodierung und keine signale Prüfung!
        /// Die Signaturprüfung muss von der Anwendung asynchron ausgeführt werden.
        /// </summary>
        /// <param name="gmr">Abzurufende Accounts</param>
        /// <returns>Statusmeldung und Liste von Nachrichten des Typs CommonMailDTO</returns>
        [WebMethod]
        public List<CommonMailDTO> GetAllMessagesForCareproviderFromDB(CommonGetMailsRequest gmr)
        {
            // Reads the stored KIM messages of one care provider, limited by the archive flag and
            // the date range of the request; any other transport type returns null.
            if (gmr.TransportServiceType == MedicalMessageTransportMethod.KIM)
            {
                KIMService service = new KIMService();
                // Only CareProviderId of the request is used here; a CostCenterId in the same
                // request is ignored.
                return service.GetAllMessagesForCareproviderFromDB(gmr.CareProviderId, gmr.FetchArchivedMails, gmr.FromDate, gmr.ToDate);
            }
            return null;
        }

        /// <summary>
        /// Ruft von der Serverseite alle im KIM-Postfach vorhandenen Nachrichten aus dem Backend ab,
        /// Es erfolgt KEINE E-Mail Dekodierung und keine signale Prüfung!
        /// Die Signaturprüfung muss von der Anwendung asynchron ausgeführt werden.
        /// </summary>
        /// <param name="gmr">Abzurufende Accounts</param>
        /// <returns>Statusmeldung und Liste von Nachrichten des Typs CommonMailDTO</returns>
        [WebMethod]
        public List<CommonMailDTO> GetAllMessagesForCostCenterFromDB(CommonGetMailsRequest gmr)
        {
            // Same as the care provider variant, but selects the stored KIM messages of a practice
            // mailbox by CostCenterId.
            if (gmr.TransportServiceType == MedicalMessageTransportMethod.KIM)
            {
                KIMService service = new KIMService();
                return service.GetAllMessagesForCostCenterFromDB(gmr.CostCenterId, gmr.FetchArchivedMails, gmr.FromDate, gmr.ToDate);
            }
            return null;
        }


        #region O P 5 

        /// <summary>
        /// Ruft die bisher bekannten Kontoinformationen für ein Kostencenter ab
        /// </summary>
        /// <param name="CostCenterId">Die Id des Kostencenter</param> 
        /// <param name="serviceType">Der positive Dienst</param> 
        /// <returns>Kontoinformationen</returns>
        [WebMethod]
        public CommonAccountInfo GetPraxisAccountInfosForCostCenter(long CostCenterId, MedicalMessageTransportMethod serviceType)
        {
            // Practice accounts exist only for KIM; any other transport type returns null.
            if (serviceType == MedicalMessageTransportMethod.KIM)
            {
                KIMService service = new KIMService();
                return service.GetPraxisAccountInfoFromCCId(CostCenterId);

            }
            return null;
        }

        /// <summary>
        /// Ruft die bisher bekannten Kontoinformationen für einen Leistungserbringer ab
        /// </summary>
        /// <param name="CareProviderId">Die Id des Leistungserbringers</param> 
        /// <param name="serviceType">Der positive Dienst</param> 
        /// <returns>Kontoinformationen</returns>
        [WebMethod]
        public CommonAccountInfo GetAccountInfosForCarePovider(long CareProviderId, MedicalMessageTransportMethod serviceType)
        {
            // KIM and KVConnect each have their own account source; any other transport type
            // returns null.
            if (serviceType == MedicalMessageTransportMethod.KIM)
            {
                KIMService service = new KIMService();
                return service.GetAccountInfoFromCPId(CareProviderId);
            }
            else if (serviceType == MedicalMessageTransportMethod.KVConnect)
            {
                KVConnectManagementService service = new KVConnectManagementService();
                return service.GetAccountInfoForCareProvider(CareProviderId);
            }
            return null;
        }

        /// <summary>
        /// Ruft die bisher bekannten Kontoinformationen für alle Leistungserbringer ab
        /// </summary>
        [WebMethod]
        public List<CommonAccountInfo> GetAllAccountInfosForTransportMethod(MedicalMessageTransportMethod serviceType)
        {
            // KIM and KVConnect return their own list; every other transport value returns both
            // lists combined.
            if (serviceType == MedicalMessageTransportMethod.KIM)
            {
                KIMService service = new KIMService();
                // The backend result is copied into a new list typed as the common base class so
                // both kinds can be returned through one signature.
                return new List<CommonAccountInfo>(service.GetAllAccountInfos());
            }
            else if (serviceType == MedicalMessageTransportMethod.KVConnect)
            {
                KVConnectManagementService service = new KVConnectManagementService();
                return new List<CommonAccountInfo>(service.GetAccountInfosFromDB());
            }
            else
            {
                KIMService service1 = new KIMService();
                // In the combined case KIM accounts come first, followed by the KVConnect accounts
                // appended with AddRange.
                List<CommonAccountInfo> retVal = new List<CommonAccountInfo>(service1.GetAllAccountInfos());
                KVConnectManagementService service = new KVConnectManagementService();
                List<KVConnectAccountInfo> retVal1 = service.GetAccountInfosFromDB();
                retVal.AddRange(retVal1);
                return retVal;
            }
        }

        /// <summary>
        /// Speichert die für einen Leistungserbringer angegebenen Account-Informationen.<br/>
        /// Der Parameter CareProviderId muss ungleich 0 sein!
        /// </summary>
        /// <param name="cai">Kontoinformationen mit den zu speichernden Daten, muss gefüllt sein.<br/>
        /// CareproviderId- muss im Argument cai enthalten sein.
        /// </param>
        /// <returns>true bei erfolgreicher Aktualisierung</returns>  
        /// <exception cref="System.ArgumentNullException">
        /// cai. muss ein gültiges, gefülltes Objekt sein.
        /// </exception> 
        [WebMethod]
        public bool SaveAccountInfo(CommonAccountInfo cai)
        {
            // Only KIM accounts can be saved; KVConnect account info and null both return false
            // without saving anything.
            if (cai is KIMAccountInfo)
            {
                // The practice check must come first: a practice account is also a KIMAccountInfo
                // and would otherwise be saved as a care provider account.
                if (cai is KIMPraxisAccountInfo)
                {
                    KIMService service = new KIMService();
                    return service.SavePraxisAccountInfo(cai as KIMPraxisAccountInfo);
                }
                else
                {
                    KIMService service = new KIMService();
                    return service.SaveAccountInfo(cai as KIMAccountInfo);
                }
            }
            return false;
        }


        /// <summary>
        /// Löscht die gespeicherten Account-Informationen.<br/>
        /// </summary>
        /// <param name="cai">Kontoinformationen mit den zu löschenden Daten. cai benötigt bei KIM nur die SSI+Domain,<br/>
        /// bei KVConnect die LoginName für die Definitionssuche
        /// </param>
        /// <returns>true bei erfolgreicher Aktualisierung</returns>  
        [WebMethod]
        public bool DeleteAccountInfo(CommonAccountInfo cai)
        {
            // Mirrors SaveAccountInfo: practice accounts are checked first, KIM care provider
            // accounts second, and anything else including null returns false.
            if (cai is KIMAccountInfo)
            {
                if (cai is KIMPraxisAccountInfo)
                {
                    KIMService service = new KIMService();
                    return service.DeletePraxisAccountInfo(cai as KIMPraxisAccountInfo);
                }
                else
                {
                    KIMService service = new KIMService();
                    return service.DeleteAccountInfo(cai as KIMAccountInfo);
                }
            }
            return false;
        }

        /// <summary>
        /// Ermittelt die Daten der Nachricht im Kim-Postkorb.
        /// </summary>
        /// <param name="MailId">die PK der Nachricht im DB</param>
        [WebMethod]
        public CommonMailDTO GetFullMailById(long MailId, MedicalMessageTransportMethod TransportServiceType)
        {
            // Loads one stored mail by its database key; only KIM is handled and other transport
            // types return null.
            if (TransportServiceType == MedicalMessageTransportMethod.KIM)
            {
                KIMService service = new KIMService();
                return service.GetFullMailById(MailId);
            }
            return null;
        }
        #endregion O P 5

        #region A R C H I V I E R U N G



        /// <summary>
        /// Änderung des Lesestatus ("IsRead")
        /// </summary>
        /// <param name="MailIds">Array der Mail Ids</param>
        /// <param name="IsKIM">Kennzeichen, ob es sich um eine KIM-Nachricht handelt</param>
        /// <param name="MailIsRead">Gelesen-Flag</param>
        [WebMethod]
        public void SetMailReadStatus(long[] MailIds, bool IsKIM, bool MailIsRead)
        {
            // The flag alone selects the backend; the same ids are passed unchanged to either
            // service.
            if (IsKIM)
            {
                KIMService service = new KIMService();
                service.SetMailReadStatus(MailIds, MailIsRead);
            }
            else
            {
                KVConnectService service = new KVConnectService();
                service.SetMailReadStatus(MailIds, MailIsRead);
            }
        }


        /// <summary>
        /// Änderung des Archivflags ("IsArchived")
        /// </summary>
        /// <param name="MailIds">Array der Mail Ids</param>
        /// <param name="IsKIM">Kennzeichen, ob es sich um eine KIM-Nachricht handelt</param>
        /// <param name="MoveToArchiveOrBack">true moved in Archiv, false retrieved from Archiv</param>
        /// <param name="ArchivingComment">der Begründungstext der Archivierung</param>
        [WebMethod]
        public void SetArchiveFlag(long[] MailIds, bool IsKIM, bool MoveToArchiveOrBack, string ArchivingComment)
        {
            // MoveToArchiveOrBack true moves the mails into the archive, false takes them back
            // out; the comment text is passed to the backend in both cases.
            if (IsKIM)
            {
                KIMService service = new KIMService();
                service.SetArchiveFlag(MailIds, MoveToArchiveOrBack, ArchivingComment);
            }
            else
            {
                KVConnectService service = new KVConnectService();
                service.SetArchiveFlag(MailIds, MoveToArchiveOrBack, ArchivingComment);
            }
        }




        /// <summary>
        /// Führt einen serverseitigen automatischen Archivierungslauf aus.
        /// Für KVConnect wird dies derzeit nicht unterstützt.
        /// </summary>
        [WebMethod]
        public void RunAutoArchivierungslauf(bool IsKIM, bool AlleArchivieren = false)
        {
            // AlleArchivieren is forwarded to the KIM run; its default of false applies when the
            // caller omits it.
            if (IsKIM)
            {
                KIMService service = new KIMService();
                service.RunAutoArchivierungslauf(AlleArchivieren);

            }
            else
            {
                KVConnectService service = new KVConnectService();
                // Calling this for KVConnect always ends in NotImplementedException, so callers
                // must pass IsKIM true.
                throw new NotImplementedException("Die automatische Archivierung wird für KVConnect derzeit nicht unterstützt.");
            }
        }



        #endregion A R C H I V I E R U N G

        /// <summary>
        /// Hilfsmethode, um eine empfangene Nachricht zum Empfänger zu senden.
        /// Ist zunächst für KIM abgelegt !
        /// </summary>
        /// <param name="msg">Ein vollständig ermittelter CommonMailDTO. Wenn der MimeContent leer ist, wird er erst von MailId abgerufen. </param>
        [WebMethod]
        public MedicalMessageTransferOperationStatus Forward_eMessage_ToReceiver(CommonMailDTO msg)
        {
            // Every path assigns opStatus before it is returned: a failure status for a null
            // message or missing sender id, otherwise the KIM send result.
            MedicalMessageTransferOperationStatus opStatus;
            if (msg != null)
            {
                opStatus = new MedicalMessageTransferOperationStatus();

                // A DTO without MIME content is replaced by the full stored mail loaded from the
                // database by MailId.
                if (msg.MailMimeContent.IsNullOrEmpty())
                {
                    msg = GetFullMailById(msg.MailId, MedicalMessageTransportMethod.KIM);
                }

                // The stored MIME bytes are parsed back into a MimeKit message so the sender can
                // be rewritten before sending.
                MimeMessage mailReadyToSend = MimeMessage.Load(new MemoryStream(msg.MailMimeContent));

                KIMAccountInfo KIM_AcctInfo = null;
                // The account is chosen the same way as the mail was originally sent: practice
                // account by cost center, otherwise care provider account.
                if (msg.SentViaPraxisAccount)
                {
                    if (msg.CostCenterId.HasValue && msg.CostCenterId.Value > 0)
                    {
                        // Goes through this service's own lookup, which for KIM returns the
                        // practice account of the cost center.
                        CommonAccountInfo aci = GetPraxisAccountInfosForCostCenter(msg.CostCenterId.Value, MedicalMessageTransportMethod.KIM);
                        if (aci != null)
                        {
                            KIM_AcctInfo = (KIMPraxisAccountInfo)aci;
                        }
                    }
                    else
                    {
                        // Without a positive cost center no practice account can be found, so a
                        // not-authorized status is returned and nothing is sent.
                        opStatus = new MedicalMessageTransferOperationStatus();
                        opStatus.MailStatus = MailSentStatus.UnknownStatus;
                        opStatus.MdnStatus = MDNStatus.Unknown;
                        opStatus.ResponseStatus = HttpStatusCode.Unused;
                        opStatus.MailCount = 0;
                        opStatus.GetStatus = MailGetStatus.failed_not_authorized;
                        opStatus.CsrStatus = CSRStatus.NotApplicable;
                        opStatus.AdditionalInformation = null;
                        return opStatus;
                    }
                }
                else
                {
                    if (msg.CareProviderId > 0)
                    {
                        // Uses the KIM branch of GetAccountInfosForCarePovider; a null result
                        // leaves KIM_AcctInfo null.
                        CommonAccountInfo aci = GetAccountInfosForCarePovider(msg.CareProviderId, MedicalMessageTransportMethod.KIM);
                        if (aci != null)
                        {
                            KIM_AcctInfo = (KIMAccountInfo)aci;
                        }
                    }
                    else
                    {
                        // Same not-authorized status as above, returned when neither a practice
                        // account nor a care provider id is available.
                        opStatus = new MedicalMessageTransferOperationStatus();
                        opStatus.MailStatus = MailSentStatus.UnknownStatus;
                        opStatus.MdnStatus = MDNStatus.Unknown;
                        opStatus.ResponseStatus = HttpStatusCode.Unused;
                        opStatus.MailCount = 0;
                        opStatus.GetStatus = MailGetStatus.failed_not_authorized;
                        opStatus.CsrStatus = CSRStatus.NotApplicable;
                        opStatus.AdditionalInformation = null;
                        return opStatus;
                    }
                }

                KIMService service = new KIMService();
                // All existing sender addresses are removed and replaced by the one mailbox
                // address of the forwarding account.
                mailReadyToSend.From.Clear();
                MailboxAddress addr = null;
                // KIM_AcctInfo is a practice account only when it was set in the practice branch,
                // which required CostCenterId to have a positive value, so the cast to long always
                // has a value here; a null account falls through to the care provider address.
                if (KIM_AcctInfo is KIMPraxisAccountInfo)
                {
                    addr = service.GetMailboxAddressFromCCId((long)msg.CostCenterId);
                }
                else
                {
                    addr = service.GetMailboxAddressFromCPId(msg.CareProviderId);
                }
                mailReadyToSend.From.Add(addr);

                // A care provider id of 0 is passed as null, e.g. a practice forward with
                // CareProviderId 0 sends with no care provider id.
                opStatus = service.SendMailViaKIM(mailReadyToSend, KIM_AcctInfo, msg.MailType,
                    msg.PatientId, msg.CareProviderId > 0 ? msg.CareProviderId : (long?)null, true);
            }
            else
            {
                // A null message yields the same not-authorized status as a missing sender id.
                opStatus = new MedicalMessageTransferOperationStatus();
                opStatus.MailStatus = MailSentStatus.UnknownStatus;
                opStatus.MdnStatus = MDNStatus.Unknown;
                opStatus.ResponseStatus = HttpStatusCode.Unused;
                opStatus.MailCount = 0;
                opStatus.GetStatus = MailGetStatus.failed_not_authorized;
                opStatus.CsrStatus = CSRStatus.NotApplicable;
                opStatus.AdditionalInformation = null;
            }

            return opStatus;
        }

        /// <summary>
        /// Delegates building a ready-to-send KIM one-click mail, returned as a MIME mail DTO, to
        /// MedicalMessageBuilder.
        /// </summary>
        [WebMethod]
        public MedicalMessagingMIMEMailWithDA_DTO PrepareOneClickMail(KIM_KVC_CommonMsgRequest msgrequest)
        {
            MedicalMessageBuilder builder = new MedicalMessageBuilder();
            return builder.PrepareOneClickMailKIM(msgrequest);
        }

        /// <summary>
        /// Same request, but the builder returns the prepared mail as a string.
        /// </summary>
        [WebMethod]
        public String PrepareOneClickMailLegacy(KIM_KVC_CommonMsgRequest msgrequest)
        {
            MedicalMessageBuilder builder = new MedicalMessageBuilder();
            return builder.PrepareOneClickMailLegacy(msgrequest);
        }

        #region  L D A P S


        /// <summary>
        ///  Suche im LDAPS-Verzeichnisdienst
        /// </summary>
        /// <param name="searchFilter">Suchparameter</param> 
        /// <returns>Liste von LDAPSSearchResult</returns>
        [WebMethod]
        public List<LDAPSSearchResult> SearchLDAP(LDAPSearchRequest searchFilter, CommonAccountInfo account, bool KVCUseTestSystem)
        {
            // Only KIM searches load the connector configuration; for KVConnect accounts the
            // cached field is passed as it is, which may be null.
            if (account is KIMAccountInfo)
            {
                InitConnectorConfigIfNecessary();
            }
            
            List<LDAPSSearchResult> retVal = new List<LDAPSSearchResult>();

            // The helper is disposed right after the one search, so it is created anew for each
            // call.
            using (var helper = new LDAPSHelper(instanceConnectorConfig))
            {
                retVal = helper.SearchLDAPCommon(searchFilter, account, KVCUseTestSystem);
            }
            return retVal;
        }

        /// <summary>
        /// Loads the connector configuration once and keeps it in the instance field; later calls
        /// return immediately while the field is set.
        /// </summary>
        private void InitConnectorConfigIfNecessary()
        {
            if (instanceConnectorConfig == null)
            {
                using (DbContext dbc = new DbContext())
                {
                    List<ConnectorConfiguration> allConfigurations = new TI_DataAccess(dbc).GetAllConnectorConfigurations();

                    // With no configurations the field stays null, so the next KIM search queries
                    // the database again.
                    if (!allConfigurations.IsNullOrEmpty())
                    {
                        // Only the first configuration in the returned list is used; any further
                        // ones are ignored.
                        instanceConnectorConfig = allConfigurations[0];
                    }
                }
            }
        }

        /// <summary>
        ///  Testet die Konnektivität zum Aktensystem
        /// </summary>
        /// <param name="ConTestReq">LoginDaten</param> 
        /// <returns>Status, 0 wenn alles OK</returns>
        [WebMethod]
        public MedicalMessageConnectivityStatus TestConnectivity(CommonConnectivityTestRequest ConTestReq)
        {
            // The result object starts with default values and is filled field by field depending
            // on the transport type.
            MedicalMessageConnectivityStatus retVal = new MedicalMessageConnectivityStatus();

            if (ConTestReq.TransportServiceType == MedicalMessageTransportMethod.KIM)
            {
                // A temporary account is built from the login data and host settings of the
                // request; it is never saved.
                KIMAccountInfo aci = new KIMAccountInfo();
                aci.Credentials = new NetworkCredential(ConTestReq.UserName, ConTestReq.Passwort);
                aci.KIM_CM_HostnameOrIP = ConTestReq.HostnameOrIP;

                aci.KIM_CM_PortPOP3 = ConTestReq.PortIncoming;
                aci.KIM_CM_PortSMTP = ConTestReq.PortOutgoing;
                aci.RelaxServerCertificateValidation = ConTestReq.RelaxServerCertificateValidation;

                aci.KonnektorKontext = ConTestReq.OptionalConnectorContext;
                aci.KIM_CM_DomainAddress = ConTestReq.OptionalKIMHostname;

                KIMService service = new KIMService();
                // POP3 and SMTP are tested in separate try blocks, so an exception on receive
                // still lets the send side be tested.
                try
                {
                    MedicalMessageConnectivityStatus test = service.TestClientModuleConnectionPOP3(aci, true);
                    retVal.ConnectivityOnReceive = test.ConnectivityOnReceive;
                    if (!string.IsNullOrEmpty(test.ResultDetails))
                        retVal.ResultDetails = "POP3: " + test.ResultDetails;
                }
                catch (Exception ex)
                {
                    retVal.ConnectivityOnReceive = ConnectivityStatus.StatusUnknown;
                    // A receive exception is reported as StatusUnknown with its message prefixed
                    // by "POP3: Error: ".
                    retVal.ResultDetails = "POP3: Error: " + ex.Message;
                }

                try
                {
                    MedicalMessageConnectivityStatus test = service.TestClientModuleConnectionSMTP(aci, true);
                    retVal.ConnectivityOnSend = test.ConnectivityOnSend;
                    // SMTP details are appended after any POP3 details, separated by a carriage
                    // return; with no POP3 details they start the text.
                    if (!string.IsNullOrEmpty(test.ResultDetails))
                    {
                        if (string.IsNullOrEmpty(retVal.ResultDetails))
                            retVal.ResultDetails = "SMTP: " + test.ResultDetails;
                        else
                            retVal.ResultDetails = retVal.ResultDetails + "\rSMTP: " + test.ResultDetails;
                    }
                }
                catch (Exception ex)
                {
                    retVal.ConnectivityOnSend = ConnectivityStatus.StatusUnknown;
                    // Example: POP3 succeeds without details and SMTP throws with message
                    // "timeout", giving ResultDetails "SMTP: Error: timeout".
                    if (string.IsNullOrEmpty(retVal.ResultDetails))
                        retVal.ResultDetails = "SMTP: Error: " + ex.Message;
                    else
                        retVal.ResultDetails = retVal.ResultDetails + "\rSMTP: Error: " + ex.Message;

                }

            }
            else if (ConTestReq.TransportServiceType == MedicalMessageTransportMethod.KVConnect)
            {
                KVConnectUtils ku = new KVConnectUtils(ConTestReq.KVCUseTestSystem);

                // The plain password from the request is copied character by character into a
                // SecureString, which the KVConnect credentials take.
                SecureString sec = new SecureString();
                foreach (char c in ConTestReq.Passwort)
                    sec.AppendChar(c);

                KVConnectCredentials kcc = new KVConnectCredentials(ConTestReq.UserName, sec);
                // The credentials are checked by KVConnectUtils before the server test is run.
                ku.AssertValidCredentials(kcc, false);

                KVConnectManagementService service = new KVConnectManagementService();
                // ku is passed by reference, so the management service can replace the utility
                // object; the returned status replaces the default result entirely.
                retVal = service.TestServerConnection(kcc, ref ku);
            }
            else
            {
                // Any other transport type is reported as unreachable on both send and receive,
                // with no details.
                retVal.ConnectivityOnReceive = ConnectivityStatus.ServerUnreachable;
                retVal.ConnectivityOnSend = ConnectivityStatus.ServerUnreachable;
                retVal.ResultDetails = null;
            }

            return retVal;
        }

        #endregion L D A P S

        #region PKCS#7 / CMS Digital Signing
        /// <summary>
        /// Allows for the retrieval of the encapsulated clean content from a signed PKCS#7 / CMS Message
        /// </summary>
        /// <param name="p7sSignedBytes">Raw PKCS#7 / CMS Binary Representation as Attachment File contents with Contenttype application/pkcs7-mime</param>
        /// <returns>clean PKCS#7 / CMS Data in ASN.1 Format</returns>
        [WebMethod]
        public Byte[] GetSignedContent(byte[] p7sSignedBytes)
        {
            // Delegates extracting the signed content from the PKCS#7 / CMS bytes to the Signing
            // helper and returns its result unchanged.
            Signing sg = new Signing();

            return sg.GetSignedContent(p7sSignedBytes);
        }
        #endregion PKCS#7 / CMS Digital Signing


        #region Mithilfsmethoden

        /// <summary>
        /// prüft die Gültigkeit des Requests
        /// </summary>
        /// <param name="msgRequest">Request</param>
        /// <exception cref="System.ArgumentNullException">
        /// msgRequest. muss ein gültiges, gefülltes Objekt sein.
        /// </exception>
        private void ValidateRequest(KIM_KVC_CommonMsgRequest msgRequest)
        {
            {
                // Checks run in a fixed order and the first failure throws, so a request missing
                // several values reports only the first one.
                if (msgRequest == null)
                {
                    throw new ArgumentNullException("msgRequest");
                }

                // Every non-KIM request is sent through KVConnect, which needs the container PIN
                // in Send_eMessage.
                if (!KIM_KVC_CommonUtils.IsKIM(msgRequest) && string.IsNullOrEmpty(msgRequest.KvcContainerPin))
                {
                    throw new ArgumentNullException("msgRequest.KvcContainerPin");
                }

                // At least one sender id must be positive; Send_eMessage uses it to find the
                // sender account.
                if (msgRequest.CareproviderIdFrom <= 0 && msgRequest.CostCenterIdFrom <= 0)
                {
                    throw new ArgumentNullException("CareproviderIdFrom AND CostCenterIdFrom");
                }

                // Both billing types share the eAbrechnung parameter class and its BSNR and
                // AccountingId checks.
                if (msgRequest.MessageServiceType == MedicalMessageServiceType.eAbrechnung ||
        msgRequest.MessageServiceType == MedicalMessageServiceType.AbrBel_Kv)
                {
                    if (msgRequest.MessageSpecificParams == null)
                    {
                        throw new ArgumentNullException("MessageSpecificParams");
                    }

                    // A wrong parameter type raises ArgumentException, while missing values raise
                    // ArgumentNullException.
                    if (!(msgRequest.MessageSpecificParams is eAbrechnungSpecificRequestParameters))
                    {
                        throw new ArgumentException("Wrong argument type, eAbrechnungSpecificRequestParameters was expected");
                    }

                    // Stand 31.10.18 : Beum eAbrechnungsversand darf der Leistungserbringer ernur eWeitergeleitet werden.
                    if (msgRequest.MessageServiceType == MedicalMessageServiceType.eAbrechnung && msgRequest.CareproviderIdFrom <= 0)
                    {
                        throw new ArgumentNullException("CareproviderIdFrom");
                    }


                    if (string.IsNullOrEmpty(((msgRequest.MessageSpecificParams as eAbrechnungSpecificRequestParameters)).BSNR))
                    {
                        throw new ArgumentNullException("BSNR");
                    }

                    if (string.IsNullOrEmpty((msgRequest.MessageSpecificParams as eAbrechnungSpecificRequestParameters).AccountingId))
                    {
                        throw new ArgumentNullException("AccountingId");
                    }
                }

                // These checks make sure the values used after an eArztbrief send are present:
                // patient id, PDF and at least one recipient for the record entry.
                if (msgRequest.MessageServiceType == MedicalMessageServiceType.eArztbrief)
                {
                    if (msgRequest.MessageSpecificParams == null)
                    {
                        throw new ArgumentNullException("MessageSpecificParams");
                    }

                    if (!(msgRequest.MessageSpecificParams is eArztbriefSpecificRequestParameters))
                    {
                        throw new ArgumentException("Wrong argument type, eArztbriefSpecificRequestParameters was expected");
                    }

                    if (string.IsNullOrEmpty((msgRequest.MessageSpecificParams as eArztbriefSpecificRequestParameters).BSNR))
                    {
                        throw new ArgumentNullException("BSNR");
                    }

                    // CostCenterId is read from the base parameter type, unlike the other checks,
                    // which cast to the eArztbrief parameters.
                    if (msgRequest.MessageSpecificParams.CostCenterId <= 0)
                    {
                        throw new ArgumentNullException("CostCenterId");
                    }

                    if ((msgRequest.MessageSpecificParams as eArztbriefSpecificRequestParameters).PatientId <= 0)
                    {
                        throw new ArgumentNullException("PatientId");
                    }

                    if ((msgRequest.MessageSpecificParams as eArztbriefSpecificRequestParameters).ArztbriefPDFA.IsNullOrEmpty())
                    {
                        throw new ArgumentNullException("ArztbriefPDFA");
                    }

                    if ((msgRequest.MessageSpecificParams as eArztbriefSpecificRequestParameters).RecipientDetails.IsNullOrEmpty())
                    {
                        throw new ArgumentNullException("RecipientDetails");
                    }
                }
                // Both TSS request types share one parameter class; each then needs its own
                // property set below.
                if (msgRequest.MessageServiceType == MedicalMessageServiceType.TSSVCodeAnforderungMuster6 ||
                    msgRequest.MessageServiceType == MedicalMessageServiceType.TSSVCodeAnforderungPTV11)
                {
                    if (msgRequest.MessageSpecificParams == null)
                    {
                        throw new ArgumentNullException("MessageSpecificParams");
                    }

                    if (!(msgRequest.MessageSpecificParams is ZALVINIASpecificRequestParameters))
                    {
                        throw new ArgumentException("Wrong argument type, ZALVINIASpecificRequestParameters was expected");
                    }

                    if (string.IsNullOrEmpty((msgRequest.MessageSpecificParams as ZALVINIASpecificRequestParameters).BSNR))
                    {
                        throw new ArgumentNullException("BSNR");
                    }

                    if (msgRequest.MessageSpecificParams.CostCenterId <= 0)
                    {
                        throw new ArgumentNullException("CostCenterId");
                    }

                    // Muster6 requests need Muster6Props and PTV11 requests need Ptv11Props; the
                    // other property may be null.
                    if (msgRequest.MessageServiceType == MedicalMessageServiceType.TSSVCodeAnforderungMuster6 &&
                        (msgRequest.MessageSpecificParams as ZALVINIASpecificRequestParameters).Muster6Props == null)
                    {
                        throw new ArgumentNullException("Muster6Props");
                    }

                    if (msgRequest.MessageServiceType == MedicalMessageServiceType.TSSVCodeAnforderungPTV11 &&
                        (msgRequest.MessageSpecificParams as ZALVINIASpecificRequestParameters).Ptv11Props == null)
                    {
                        throw new ArgumentNullException("Ptv11Props");
                    }

                }

            }
        }

        #endregion Mithilfsmethoden
    }
}
