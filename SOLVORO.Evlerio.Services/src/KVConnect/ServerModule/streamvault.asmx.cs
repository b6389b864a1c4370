/*
 * Handles a care provider's KVConnect mail as SOAP operations: it decrypts and checks stored
 * mails, builds outgoing mails and MDN receipts, sends mail, fetches mail from the server, and
 * writes eArztbrief record entries. Outgoing mails are built as KVConnectMail objects and either
 * returned as ToPseudoMimeXml text or passed to the internal SendMail, which signs, encrypts and
 * POSTs them. Incoming mails are fetched over HTTPS by the Get operations and handed to
 * ProcessIncomingMailsIfNecessary. That method decrypts with the provider's key containers,
 * verifies signatures, stores through DataAccessKVConnect and deletes each mail from the server.
 * Each operation that takes a PIN rejects an empty one first, and failures the client must see are
 * raised as SoapHeaderException with a qualified fault name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using SOLVORO.Evlerio.Services.Communication.Contract;
using SOLVORO.Evlerio.Services.KVConnect.ServerModule.Crypto;
using SOLVORO.Evlerio.Services.KVConnect.ServerModule.LDAP;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.KVConnect;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Cda;
using Dorrezo.Common.Data;
using Dorrezo.Common.FHIR.eTerminservice;
using Microsoft.Web.Services3;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.X509;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule
{
    /// <summary>
    /// The class has no fields, so no state carries from one call to the next: each operation
    /// creates its own DbContext, KVConnectUtils, management service and crypto helpers. The
    /// useTestSystem flag travels with each call into KVConnectUtils and the account lookups, and
    /// that selects the test or production side for the call.
    /// </summary>
    [WebService(Name = "KVConnectService", Namespace = "http://messaging.example/p4m")]
    [WebServiceBinding(Name = "KVConnectServiceBinding", Namespace = "http://messaging.example/p4m", ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
    [Policy("ServerPolicy")]
    public class KVConnectService : IKVConnectService
    {
        /// <summary>
        /// Decrypts one stored mail, found by message ID within the care provider's mails, and
        /// writes the decrypted mail back to the database. The status value tells the caller which
        /// step stopped it: not found, not encrypted, wrong PIN or another decryption error.
        /// </summary>
        [WebMethod]
        public DecryptEncryptStatus DecryptMail(string MessageID, long CareProviderId, string Pin)
        {
            // Runs before the database is opened, so an empty PIN fails as the KvcEmptyPIN fault
            // and never as a status value.
            ThrowIfPinIsEmpty(Pin);
            using (DbContext context = new DbContext())
            {
                DataAccessKVConnect dataAccess = new DataAccessKVConnect(context);
                List<KVConnectMail> mails = dataAccess.GetMailByMessageID(MessageID, CareProviderId);
                if (mails == null || mails.Count == 0)
                {
                    return DecryptEncryptStatus.MailNotFound;
                }

                // Several stored mails can share one message ID. Only the first one the data
                // access returns is decrypted; any others stay as they are.
                KVConnectMail mail = mails[0];
                if (!mail.IsSMimeEnvelopedData)
                {
                    return DecryptEncryptStatus.MailsIsNotEncrypted;
                }

                // The save comes after decryption, inside the same try. If decryption throws,
                // nothing is written and the stored copy stays encrypted. An exception from
                // SaveMailsToDB lands in the general catch as well and is reported as
                // ErrorsOnDecryption.
                try
                {
                    using (EncDec encDec = new EncDec())
                    {
                        mail = encDec.DecryptMail(mail, Pin);
                    }
                    dataAccess.SaveMailsToDB(CareProviderId, mail);
                    return DecryptEncryptStatus.Decrypted;
                }
                catch (InvalidPinException)
                {
                    // A wrong PIN gets its own status, so the caller can ask for the PIN again
                    // instead of reporting a broken message.
                    System.Diagnostics.Trace.WriteLine(string.Format("{0}: DecryptMail: invalid Pin, leaving message encrypted.", DateTime.Now.ToString()));
                    return DecryptEncryptStatus.InvalidPin;
                }
                catch
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("{0}: DecryptMail: Error on decryption, leaving message encrypted.", DateTime.Now.ToString()));
                    return DecryptEncryptStatus.ErrorsOnDecryption;
                }
            }
        }

        /// <summary>
        /// Only null and "" are rejected. A PIN made of whitespace passes this check and is left to
        /// the key unlocking that follows.
        /// </summary>
        private void ThrowIfPinIsEmpty(string pin)
        {
            if (string.IsNullOrEmpty(pin))
            {
                throw new SoapHeaderException("Bitte PIN eingeben (PIN ist leer)", new XmlQualifiedName("KvcEmptyPIN"));
            }
        }

        /// <summary>
        /// Works the same way as DecryptMail, but looks up the local mail ID scoped to the care
        /// provider. The result is a single mail or null, so there is no first-of-many choice.
        /// </summary>
        [WebMethod]
        public DecryptEncryptStatus DecryptMailByID(long MailID, long CareProviderId, string Pin)
        {
            ThrowIfPinIsEmpty(Pin);
            using (DbContext context = new DbContext())
            {
                DataAccessKVConnect dataAccess = new DataAccessKVConnect(context);
                KVConnectMail mail = dataAccess.GetMailByID(MailID, CareProviderId);
                if (mail == null)
                {
                    return DecryptEncryptStatus.MailNotFound;
                }

                if (!mail.IsSMimeEnvelopedData)
                {
                    return DecryptEncryptStatus.MailsIsNotEncrypted;
                }

                try
                {
                    using (EncDec encDec = new EncDec())
                    {
                        mail = encDec.DecryptMail(mail, Pin);
                    }
                    dataAccess.SaveMailsToDB(CareProviderId, mail);
                    return DecryptEncryptStatus.Decrypted;
                }
                catch (InvalidPinException)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("{0}: DecryptMail: invalid Pin, leaving message encrypted.", DateTime.Now.ToString()));
                    return DecryptEncryptStatus.InvalidPin;
                }
                catch
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("{0}: DecryptMail: Error on decryption, leaving message encrypted.", DateTime.Now.ToString()));
                    return DecryptEncryptStatus.ErrorsOnDecryption;
                }
            }
        }

        /// <summary>
        /// Checks the detached PKCS signature of a stored mail found by message ID. The verdict is
        /// written only to the in-memory mail and is not saved. A mail that is missing, or is not
        /// PKCS-signed, yields Unknown through the initial value of result.
        /// </summary>
        [WebMethod]
        public VerificationStatus VerifyMailSignature(string MailId, long CareProviderId, bool useTestSystem)
        {
            VerificationStatus result = VerificationStatus.Unknown;
            using (DbContext context = new DbContext())
            {
                List<KVConnectMail> mails = new DataAccessKVConnect(context).GetMailByMessageID(MailId, CareProviderId);
                if (mails != null && mails.Count > 0)
                {
                    KVConnectMail mail = mails[0];
                    if (mail.IsPkcsSigned)
                    {
                        byte[] content = null;
                        byte[] signature;
                        // The split returns the signed content bytes and the detached signature.
                        // If either one is null, no verification runs and SignatureIsValid keeps
                        // whatever value the loaded mail already had, which the switch then maps.
                        content = mail.SplitMailContentAndSignatureFromPkcsSignedMultipart(out signature);
                        if (content != null && signature != null)
                        {
                            using (Signing signing = new Signing())
                            {
                                mail.SignatureIsValid = signing.VerifySignature(content, signature);
                            }
                        }

                        // The two-part status is folded into three outcomes. Both parts valid
                        // gives SuccessFullyVerified. Any combination with an invalid signature or
                        // an invalid chain gives VerifiedWithErrors. For example,
                        // SignatureValidCertificateChainInvalid gives VerifiedWithErrors. Every
                        // other value gives Unknown.
                        switch (mail.SignatureIsValid)
                        {
                            case SignatureVerificationStatus.SignatureAndCertificateChainValid:
                                return VerificationStatus.SuccessFullyVerified;
                            case SignatureVerificationStatus.SignatureInvalidCertificateChainValid:
                            case SignatureVerificationStatus.SignatureValidCertificateChainInvalid:
                            case SignatureVerificationStatus.SignatureAndCertificateChainInvalid:
                                return VerificationStatus.VerifiedWithErrors;
                            default:
                                return VerificationStatus.Unknown;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a receipt for the mail text passed in and sends it through SendMail, so the
        /// receipt is signed and encrypted like any outgoing mail. The receipt is always marked as
        /// automatic, because manualMdn is false here. When BuildMDN declines, nothing is sent and
        /// the result carries only MdnStatus.
        /// </summary>
        [WebMethod]
        public MedicalMessageTransferOperationStatus SendMDN(string OriginalMailMimeContent, long CareProviderId, string Pin, bool useTestSystem)
        {
            ThrowIfPinIsEmpty(Pin);
            MDNStatus mdnStatus = MDNStatus.Unknown;
            bool manualMdn = false;
            KVConnectMail originalMail = new KVConnectMail(OriginalMailMimeContent);
            KVConnectMail mdn = BuildMDN(originalMail, CareProviderId, useTestSystem, manualMdn, out mdnStatus);
            if (mdn == null || mdnStatus != MDNStatus.ClearToSend)
            {
                return new MedicalMessageTransferOperationStatus { MdnStatus = mdnStatus };
            }
            return SendMail(mdn, CareProviderId, Pin, useTestSystem);
        }

        /// <summary>
        /// Runs these checks in order and returns null with a matching status at the first one that
        /// fails: the mail is itself an MDN, it has no disposition target, it has no Return-Path,
        /// or the target differs from the Return-Path. A missing Return-Path alone yields a
        /// WaitForApproval status instead of a NotSent one. Only when all checks pass does it
        /// return a ready mail with ClearToSend.
        /// </summary>
        private KVConnectMail BuildMDN(KVConnectMail originalMail, long careProviderId, bool useTestSystem, bool manualMDN, out MDNStatus status)
        {
            // The report type and service headers are read from the unwrapped inner message. The
            // outer signed wrapper would not show them. An incoming MDN is never answered with
            // another MDN.
            KVConnectMail unwrappedMail = originalMail.UnwrapSignedMessage();
            if (!string.IsNullOrEmpty(unwrappedMail.MailContentType.ReportType) && unwrappedMail.MailContentType.ReportType.ToLower() == "disposition-notification")
            {
                status = MDNStatus.NotSent_OriginalMailIsAlreadyMDN;
                return null;
            }

            KVConnectUtils utils = new KVConnectUtils(useTestSystem);
            MailAddress fromAddress = utils.GetFromMailAddress(careProviderId);

            // Two header spellings are tried, so the lookup does not depend on how the Headers
            // collection treats case.
            string dispositionNotificationTo = originalMail.Headers["Disposition-Notification-To"];
            if (string.IsNullOrEmpty(dispositionNotificationTo))
            {
                dispositionNotificationTo = originalMail.Headers["disposition-notification-to"];
            }
            if (string.IsNullOrEmpty(dispositionNotificationTo))
            {
                status = MDNStatus.NotSent_NoDispositionTo;
                return null;
            }
            MailAddress mdnReceiver = new MailAddress(dispositionNotificationTo);
            DateTime? originalDate = originalMail.MailDatum;

            string returnPath = originalMail.Headers["Return-Path"];
            if (string.IsNullOrEmpty(returnPath))
            {
                returnPath = originalMail.Headers["return-path"];
            }
            if (string.IsNullOrEmpty(returnPath))
            {
                status = MDNStatus.WaitForApproval_NoReturnPath;
                return null;
            }
            MailAddress returnPathAddress = new MailAddress(returnPath);
            // The local parts must match exactly with case, and the hosts match without case. For
            // example, user "Praxis" against "praxis" with the same host fails with
            // NotSent_DispositionToDiffersFromReturnPath, while the same user with host "HOST.DE"
            // against "host.de" passes.
            if (string.Compare(mdnReceiver.User, returnPathAddress.User, StringComparison.CurrentCulture) != 0
                || string.Compare(mdnReceiver.Host, returnPathAddress.Host, StringComparison.CurrentCultureIgnoreCase) != 0)
            {
                status = MDNStatus.NotSent_DispositionToDiffersFromReturnPath;
                return null;
            }

            // A substring match on the service identifier header decides whether the mail is an
            // eArztbrief. That choice sets the wording of the receipt text and the service
            // identifier the receipt itself carries.
            bool isArztbrief = unwrappedMail.Headers["X-KVC-Dienstkennung"] != null && unwrappedMail.Headers["X-KVC-Dienstkennung"].Contains("Arztbrief;VHitG-Versand;V");

            StringBuilder body = new StringBuilder();
            if (isArztbrief)
            {
                body.Append("Ihr eArztbrief");
            }
            else
            {
                body.Append("Ihre Nachricht");
            }
            // The original date is included only when the mail's date could be read.
            // DateTime.ToString uses the server's current culture, so the date format in the text
            // follows the server culture.
            if (originalDate.HasValue)
            {
                body.Append(" vom ");
                body.Append(originalDate.Value.ToString());
            }
            body.AppendLine(" wurde am ");
            body.AppendLine(DateTime.Now.ToString());
            body.AppendLine("erfolgreich empfangen.");
            // The discard notice is used only when a signature was checked and found invalid. An
            // unchecked signature (Unknown) gets the same transfer-only wording as a valid one.
            if (unwrappedMail.SignatureIsValid != SignatureVerificationStatus.SignatureAndCertificateChainValid && unwrappedMail.SignatureIsValid != SignatureVerificationStatus.Unknown)
            {
                body.Append("Da jedoch die Signatur ");
                if (isArztbrief)
                {
                    body.Append("Ihres eArztbriefes");
                }
                else
                {
                    body.Append("Ihrer Nachricht");
                }
                body.Append(" ungültig war, wurde ");
                if (isArztbrief)
                {
                    body.Append("der eArztbrief");
                }
                else
                {
                    body.Append("die Nachricht");
                }
                body.Append(" nach Erhalt beim Empfänger verworfen und nicht weiterverarbeitet.");
            }
            else
            {
                body.Append("Damit ist jedoch nicht garantiert, dass ");
                if (isArztbrief)
                {
                    body.Append("er");
                }
                else
                {
                    body.Append("sie");
                }
                body.AppendLine(" gelesen oder verstanden wurde.");
                body.AppendLine("Bestätigt wird ausschließlich die erfolgreiche Übertragung.");
            }

            // The machine-readable notification part lists the first To address as
            // Original-Recipient, so an original mail with an empty To list fails here with an
            // index error. The provider's own address is listed as Final-Recipient.
            StringBuilder notification = new StringBuilder();
            notification.Append("Original-Recipient: rfc822;");
            notification.AppendLine(originalMail.To[0].ToString());
            notification.Append("Final-Recipient: rfc822;");
            notification.AppendLine(fromAddress.Address);
            notification.Append("Original-Message-ID: ");
            notification.AppendLine(originalMail.MessageId);
            notification.Append("Disposition: ");
            if (manualMDN)
            {
                notification.Append("manual-action/MDN-sent-manually;displayed");
            }
            else
            {
                notification.Append("automatic-action/MDN-sent-automatically;displayed");
            }

            // The receipt goes to the disposition address. It is typed multipart/report with
            // report-type disposition-notification, and In-Reply-To ties it to the original
            // message ID.
            KVConnectMail mdn = new KVConnectMail(fromAddress, mdnReceiver);
            mdn.MailContentType = new KVConnectContentType("multipart/report");
            mdn.MailContentType.ReportType = "disposition-notification";
            mdn.Headers.Add("In-Reply-To", originalMail.MessageId);
            mdn.Subject = "Eingangsbestätigung";
            mdn.Direction = MailDirection.OutBound;
            if (isArztbrief)
            {
                mdn.Headers.Add("X-KVC-Dienstkennung", "Arztbrief;Eingangsbestaetigung;V1.0");
            }
            else
            {
                mdn.Headers.Add("X-KVC-Dienstkennung", "Nachricht;Eingangsbestaetigung;V1.0");
            }
            mdn.Headers.Add("X-KVC-SENDERSYSTEM", GetXKVCSenderSystemValue());
            mdn.Body = body.ToString();
            mdn.NotificationBody = notification.ToString();
            status = MDNStatus.ClearToSend;
            return mdn;
        }

        /// <summary>
        /// The helper is created with null and disposed right after the search. The result list is
        /// turned into an array for the SOAP response.
        /// </summary>
        [WebMethod]
        public LDAPSSearchResult[] SearchLDAP(LDAPSEntry searchFilter, bool nurAerzte, bool useTestSystem)
        {
            List<LDAPSSearchResult> results;
            using (LDAPSHelper helper = new LDAPSHelper(null))
            {
                results = helper.SearchLDAP(searchFilter, nurAerzte, useTestSystem);
            }
            return results.ToArray();
        }

        /// <summary>
        /// Only prepares the request mail and returns it as ToPseudoMimeXml text; nothing is sent
        /// here. An unknown care provider ID fails as a fault before any mail is built.
        /// </summary>
        [WebMethod]
        public string PrepareToSendZALVINIAAbrechnungsinfoRequest(long CareProviderId, AbrechnungsinfoParameters requestParameters, bool useTestSystem)
        {
            CareProvider careProvider = null;
            careProvider = CareProvider.FindByID(CareProviderId);
            if (careProvider == null)
            {
                throw new SoapHeaderException("Der angegebene Behandler (Absender) existiert nicht.", new XmlQualifiedName("KvcPrepTSSAINoSuchSender"));
            }
            KVConnectMail mail = Build_ZALVINIA_AbrechnungsinfoAnforderungsMail(careProvider, requestParameters, useTestSystem);
            mail.Direction = MailDirection.OutBound;
            return mail.ToPseudoMimeXml();
        }

        /// <summary>
        /// Builds the billing-information request: a fixed receiver, the provider's sender address,
        /// a fixed service identifier, an empty plain-text body and a single FHIR XML attachment.
        /// </summary>
        private KVConnectMail Build_ZALVINIA_AbrechnungsinfoAnforderungsMail(CareProvider selectedCareProvider, AbrechnungsinfoParameters requestParameters, bool useTestSystem)
        {
            KVConnectMail mail = new KVConnectMail();
            MailAddressCollection receivers = new MailAddressCollection();
            KVConnectUtils utils = new KVConnectUtils(useTestSystem);

            // The receiver is one of two fixed mailboxes. The test mailbox is used when
            // useTestSystem is set.
            MailAddress receiver = new MailAddress("eTerminservice@kv-safenet.de");
            if (useTestSystem)
            {
                receiver = new MailAddress("eTerminservice.test@kv-safenet.de");
            }
            receivers.Add(receiver);
            mail.To.Add(receiver);

            // The sender is looked up in two steps. The utility lookup comes first. If it finds
            // nothing, the address is read from the provider's KVConnect account through the
            // management service, using the account's login UID.
            MailAddress sender = utils.GetFromMailAddress(selectedCareProvider.ID);
            if (sender != null)
            {
                mail.From = sender;
            }
            else
            {
                KVConnectManagementService managementService = new KVConnectManagementService();
                string uid = managementService.GetUIDForLogin(selectedCareProvider.ID, useTestSystem);
                string mailAddress = managementService.GetMailAddressForKVConnectAccount(uid, selectedCareProvider.ID, useTestSystem);
                if (!string.IsNullOrEmpty(mailAddress))
                {
                    sender = new MailAddress(mailAddress);
                    mail.From = sender;
                }
            }

            // Here, a missing sender is fatal. It uses the same fault name as a missing care
            // provider, so the two cases share one fault name.
            if (sender == null)
            {
                throw new SoapHeaderException("Die Absenderadresse des Behandlers konnte nicht ermittelt werden.", new XmlQualifiedName("KvcPrepTSSAINoSuchSender"));
            }

            // The subject and the X-KVC-Dienstkennung header both carry the same identifier, which
            // works out to "eTS;ZALVINIA-Abrechnungsinformation-Anforderung;V2.0".
            string messageType = "ZALVINIA-Abrechnungsinformation-Anforderung";
            string serviceIdentifier = "eTS;" + messageType + ";V2.0";
            mail.Subject = serviceIdentifier;
            mail.Body = string.Empty;
            mail.IsBodyHtml = false;
            mail.Headers.Add("X-KVC-Dienstkennung", serviceIdentifier);
            mail.Headers.Add("X-KVC-SENDERSYSTEM", GetXKVCSenderSystemValue());

            string fileName = messageType + ".xml";
            // The attachment's file name is the message type plus ".xml". The file is sent base64
            // encoded, under a content type that declares UTF-8, matching the bytes written by the
            // helper below.
            Stream begleitdatei = BuildZALVINIAAbrechnungsinfoFHIRBegleitdatei(sender.Address, requestParameters);
            ContentType contentType = new ContentType("application/fhir+xml; charset=\"UTF-8\"; name=\"" + fileName + "\"");
            KVConnectAttachment attachment = new KVConnectAttachment(begleitdatei, contentType);
            attachment.TransferEncoding = TransferEncoding.Base64;
            attachment.ContentDisposition.FileName = fileName;
            mail.Attachments.Add(attachment);
            return mail;
        }

        /// <summary>
        /// OuterXml of the document element leaves out any XML declaration, so the stream holds
        /// only the root element, encoded as UTF-8. A fresh MemoryStream starts at position 0, so
        /// it is ready to be read as the attachment.
        /// </summary>
        private Stream BuildZALVINIAAbrechnungsinfoFHIRBegleitdatei(string AbsenderAdresse, AbrechnungsinfoParameters requestParameters)
        {
            XmlDocument document = null;
            document = new AnforderungAbrechnungsinformation(AbsenderAdresse, requestParameters).ToXML();
            return new MemoryStream(Encoding.UTF8.GetBytes(document.DocumentElement.OuterXml));
        }

        /// <summary>
        /// Gathers the patient, care provider and cost center, then builds the VHitG companion
        /// document and the KVConnect mail through MedicalMessageBuilder. The mail is returned as
        /// ToPseudoMimeXml text and is not sent here.
        /// </summary>
        [WebMethod]
        public string PrepareToSendArztbrief(LDAPSSearchResult[] recipients, byte[] ArztbriefPDFA, long CareProviderId, long CostCenterId, long PatientId, string P4MRootOid, bool pdfaIsSigned, bool RequestMDN, bool useTestSystem)
        {
            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = null;
            CareProvider careProvider = null;
            CostCenterBase costCenter;
            string bsnr;
            ObjectIdentifier documentId;
            CdaDocument_VHitG begleitdatei;

            // The patient is loaded in a context of its own, which is disposed before the
            // remaining lookups run.
            using (DbContext context = new DbContext())
            {
                patient = new DataAccessPatient(context).GetFullPatientByID(PatientId);
            }
            careProvider = CareProvider.FindByID(CareProviderId);
            // A cost center ID that is not a regular cost center is tried as a CostCenterAnnex
            // before it counts as missing.
            costCenter = Dorrezo.Evlerio.Security.CostCenter.FindByID(CostCenterId);
            if (costCenter == null)
            {
                costCenter = CostCenterAnnex.FindByID(CostCenterId);
            }
            // The null-conditional read keeps a missing cost center from throwing here, so that
            // case reaches the combined participant check and its KvcPrepABMissingParticipants
            // fault.
            bsnr = costCenter?.BSNR;
            if (patient == null || careProvider == null || costCenter == null)
            {
                throw new SoapHeaderException("Einer oder mehrere Beteiligte des Arztbriefs (Patient, Behandler, Betriebsstätte) konnten nicht ermittelt werden.", new XmlQualifiedName("KvcPrepABMissingParticipants"));
            }
            // The document ID is built from the caller's root OID with the cost center's BSNR
            // appended.
            documentId = new ObjectIdentifier(P4MRootOid).Append(bsnr);

            MedicalMessageBuilder builder = new MedicalMessageBuilder();
            begleitdatei = builder.Build_eArztbriefBegleitdatei(documentId, patient, careProvider, costCenter, recipients);
            KVConnectMail mail = builder.Build_eArztbrief_KVC_Mail(CareProviderId, begleitdatei, ArztbriefPDFA, pdfaIsSigned, RequestMDN, useTestSystem);
            mail.Direction = MailDirection.OutBound;
            return mail.ToPseudoMimeXml();
        }

        /// <summary>
        /// Writes a read-only eArztbrief entry to the patient record, with each attachment stored
        /// as a file of that entry. The method returns true on success. Any failure becomes the
        /// KvceABPhrEntryNotSuccessful fault, so false is never returned.
        /// </summary>
        [WebMethod]
        public bool Save_eAB_RecordEntry(long PatientID, long CareProviderID, long CostCenterID, string AbsenderOderEmpfaengerString, bool inBound, List<CommonMessageAttachmentDTO> attachmentsToSave)
        {
            bool result = false;
            using (DbContext context = new DbContext())
            {
                PatientRecordEntryDataAccess entryDataAccess = new PatientRecordEntryDataAccess(context);
                EntryTypeDataAccess entryTypeDataAccess = new EntryTypeDataAccess(context);
                PatientRecordEntry entry = null;
                try
                {
                    EntryType entryType = entryTypeDataAccess.GetEntryTypeBySystemEntryType(SystemEntryType.EArztbrief);
                    SimpleTextEntryDetail detail = new SimpleTextEntryDetail();
                    detail.SystemEntryType = SystemEntryType.EArztbrief;
                    // inBound only chooses the wording: "von" (from) for a received letter, "an"
                    // (to) for a sent one, followed by the sender or receiver string.
                    if (inBound)
                    {
                        detail.Text = "eArztbrief von " + AbsenderOderEmpfaengerString;
                    }
                    else
                    {
                        detail.Text = "eArztbrief an " + AbsenderOderEmpfaengerString;
                    }

                    // Both entry timestamps are set to the current time. The user ID comes from
                    // World.Instance.CurrentUser, so this call needs a current user to be set.
                    entry = new PatientRecordEntry(PatientID, entryType, detail, DateTime.Now, DateTime.Now, World.Instance.CurrentUser.ID, PatientRecordEntry.ColorMarkerDefault, string.Empty, false, PrgExportStatus.None, CostCenterID, CareProviderID, AccountingMode.Actual);
                    entry.ReadOnly = true;

                    // Each attachment becomes an EntryFile labelled with the entry text. A null
                    // attachment list throws here inside the try and ends as the same fault as any
                    // other failure.
                    foreach (CommonMessageAttachmentDTO attachment in attachmentsToSave)
                    {
                        EntryFile entryFile = new EntryFile("", detail.Text, attachment.AttachmentBytes, attachment.FileName, true);
                        entry.EntryFiles.Add(-1L, entryFile);
                    }

                    // SaveEntry runs before the transaction opens, and the first ID it returns
                    // becomes the entry's ID. The transaction therefore covers only the detail
                    // save.
                    long[] entryIds = entryDataAccess.SaveEntry(entry);
                    entry.IdEntry = entryIds[0];
                    context.BeginTransaction();
                    entryDataAccess.SaveSimpleTextEntryDetail(entry);
                    context.Commit();
                    result = true;
                }
                catch (Exception ex)
                {
                    // Rollback is attempted only if BeginTransaction was reached. A failure before
                    // that point has no transaction to undo.
                    if (context.InTransaction)
                    {
                        context.Rollback();
                    }
                    System.Diagnostics.Trace.WriteLine(string.Format("  {0}: Eintrag des eArztbriefes in die Karteikarte nicht erfolgreich: {1}. Throwing Exception.", DateTime.Now.ToString(), ex.Message));
                    throw new SoapHeaderException("Eintrag des eArztbriefes in die Karteikarte nicht erfolgreich.", new XmlQualifiedName("KvceABPhrEntryNotSuccessful"));
                }
            }
            return result;
        }

        /// <summary>
        /// Puts the accounting ID, BSNR and test flag into an eAbrechnung request. Building the
        /// mail and serialising it are both left to PrepareOneClickMailLegacy.
        /// </summary>
        [WebMethod]
        public string PrepareToSendAccounting(string accountingId, long CareProviderId, string Bsnr, bool useTestSystem)
        {
            MedicalMessageBuilder builder = new MedicalMessageBuilder();
            KIM_KVC_CommonMsgRequest request = new KIM_KVC_CommonMsgRequest();
            request.CareproviderIdFrom = CareProviderId;
            eAbrechnungSpecificRequestParameters specificParameters = new eAbrechnungSpecificRequestParameters();
            specificParameters.AccountingId = accountingId;
            specificParameters.BSNR = Bsnr;
            request.KVC_UseTestSystem = useTestSystem;
            request.MessageServiceType = MedicalMessageServiceType.eAbrechnung;
            request.MessageSpecificParams = specificParameters;
            return builder.PrepareOneClickMailLegacy(request);
        }

        /// <summary>
        /// Sends the XKM file and the iDX file, in that order, as the two attachments of an eDMP
        /// delivery mail. The mail is returned as ToPseudoMimeXml text.
        /// </summary>
        [WebMethod]
        public string PrepareToSendDMP(string PathToXKMFile, string PathToiDXFile, long CareProviderId, string Bsnr, bool useTestSystem)
        {
            KVConnectMail mail = BuildDataDeliveryMail(MedicalMessageServiceType.eDMP, "eDMP", new[] { PathToXKMFile, PathToiDXFile }, CareProviderId, Bsnr, useTestSystem);
            mail.Direction = MailDirection.OutBound;
            return mail.ToPseudoMimeXml();
        }

        /// <summary>
        /// Same flow as PrepareToSendDMP, with the data file and the order file attached under the
        /// service name DALE-UV.
        /// </summary>
        [WebMethod]
        public string PrepareToSendDaleUV(string PathToDataFile, string PathToOrderFile, long CareProviderId, string Bsnr, bool useTestSystem)
        {
            KVConnectMail mail = BuildDataDeliveryMail(MedicalMessageServiceType.DaleUV, "DALE-UV", new[] { PathToDataFile, PathToOrderFile }, CareProviderId, Bsnr, useTestSystem);
            mail.Direction = MailDirection.OutBound;
            return mail.ToPseudoMimeXml();
        }

        /// <summary>
        /// Builds the delivery mail of a data file and its companion file to the office that the
        /// BSNR resolves for the application, sent as in the 1Click delivery.
        /// </summary>
        private KVConnectMail BuildDataDeliveryMail(MedicalMessageServiceType application, string service, string[] filePaths, long CareProviderId, string Bsnr, bool useTestSystem)
        {
            KVConnectMail mail = new KVConnectMail();
            KVConnectUtils utils = new KVConnectUtils(useTestSystem);
            MedicalMessagingDatenannahmestelle datenannahmestelle = utils.GetDatenannahmestelleByBsnr(Bsnr, application);
            // The fault name is built from the service name. For example, "eDMP" gives
            // KvcPrepeDMPMissingRecipientAddress.
            if (datenannahmestelle == null || string.IsNullOrEmpty(datenannahmestelle.KVConnectMailaddress))
            {
                throw new SoapHeaderException("Die Datenannahmestelle konnte nicht ermittelt werden. Bitte spielen Sie ggf. das Quartalsupdate ein (falls noch nicht geschehen).",
                    new XmlQualifiedName("KvcPrep" + service + "MissingRecipientAddress"));
            }
            // The office object found for the BSNR is switched to its test address before the
            // address is read, so the mail goes to that test address.
            if (useTestSystem)
            {
                datenannahmestelle.SetMailaddressToTestAddress();
            }
            mail.To.Add(datenannahmestelle.KVConnectMailaddress);
            mail.Datenannahmestelle = datenannahmestelle;

            // The sender is found the same way as for the billing request. Here, if neither lookup
            // finds an address, From is simply left unset and no fault is raised.
            MailAddress sender = utils.GetFromMailAddress(CareProviderId);
            if (sender == null)
            {
                KVConnectManagementService managementService = new KVConnectManagementService();
                string uid = managementService.GetUIDForLogin(CareProviderId, useTestSystem);
                string mailAddress = managementService.GetMailAddressForKVConnectAccount(uid, CareProviderId, useTestSystem);
                if (!string.IsNullOrEmpty(mailAddress))
                {
                    sender = new MailAddress(mailAddress);
                }
            }
            if (sender != null)
            {
                mail.From = sender;
            }

            // An office without a ServiceVersion falls back to V1.0. For example, "eDMP" gives
            // "eDMP;Lieferung;V1.0", and BSNR "123" gives the subject "eDMP (BSNR 123)".
            string serviceIdentifier = service + ";Lieferung;" + (string.IsNullOrEmpty(datenannahmestelle.ServiceVersion) ? "V1.0" : datenannahmestelle.ServiceVersion);
            mail.Subject = service + " (BSNR " + Bsnr + ")";
            mail.Body = string.Empty;
            mail.IsBodyHtml = false;
            mail.Headers.Add("X-KVC-Dienstkennung", serviceIdentifier);
            mail.Headers.Add("X-KVC-SENDERSYSTEM", GetXKVCSenderSystemValue());

            // Each file is read fully into memory and attached as base64 octet-stream under its
            // bare file name, in the order of the array. A path that cannot be read throws out of
            // this method.
            foreach (string filePath in filePaths)
            {
                KVConnectAttachment attachment = new KVConnectAttachment(new MemoryStream(File.ReadAllBytes(filePath)), new ContentType("application/octet-stream"));
                attachment.TransferEncoding = TransferEncoding.Base64;
                attachment.ContentDisposition.FileName = Path.GetFileName(filePath);
                mail.Attachments.Add(attachment);
            }
            return mail;
        }

        /// <summary>
        /// Turns raw server mails into ToPseudoMimeXml strings. For each mail it splits the raw
        /// text, decrypts if needed, verifies any PKCS signature, stores the mail or rejects it,
        /// deletes it from the server and may send an MDN. Only mails with a valid or unchecked
        /// signature are returned. If any mail had a bad signature, a fault listing the message IDs
        /// is thrown after the loop, and that fault replaces the return value.
        /// </summary>
        internal List<string> ProcessIncomingMailsIfNecessary(string[] incomingMails, long careProviderId, string Pin, KVConnectManagementService kvcMs, bool useTestSystem, bool SendMDNs)
        {
            ThrowIfPinIsEmpty(Pin);
            List<string> processedMails = new List<string>();
            int mailIndex = 0;
            int mailCount = incomingMails.Length;
            List<KVConnectCertificateContainer> keyContainers = null;
            List<string> invalidSignatureMessageIds;

            // The key containers are loaded once and reused for every mail in the batch. If none
            // can be loaded, the whole batch fails before any mail is looked at.
            using (KeyManager keyManager = new KeyManager())
            {
                keyContainers = keyManager.GetAllKeyContainersForCareProvider(careProviderId, false);
            }
            if (keyContainers == null)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("  {0}: ProcessIncomingMailsIfNecessary: Error: Keys could not be loaded for CareProviderId {1}. Throwing Exception.", DateTime.Now.ToString(), careProviderId.ToString()));
                throw new SoapHeaderException("Die Schlüssel des Behandler konnten nicht ermittelt werden.", new XmlQualifiedName("KvcMsgDecryptionNotSuccessfulNoCareProviderKeys"));
            }

            invalidSignatureMessageIds = new List<string>();
            foreach (string incomingMail in incomingMails)
            {
                // The mail is split at the first blank line only, so any blank lines inside the
                // body stay in the body. A mail with no such separator yields fewer than two parts
                // and is logged and skipped.
                string[] headerBody = incomingMail.Split(new string[] { "\r\n\r\n" }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (headerBody.Length >= 2)
                {
                    string rawHeaders = headerBody[0];
                    string rawBody = headerBody[1];
                    KVConnectMail mail = new KVConnectMail();
                    mail.ParseRawHeaderString(rawHeaders);
                    if (mail.IsSMimeEnvelopedData)
                    {
                        mail.Body = rawBody;
                        try
                        {
                            using (EncDec encDec = new EncDec())
                            {
                                mail = encDec.DecryptMail(mail, keyContainers, Pin);
                            }
                        }
                        catch
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("{0}: ProcessIncomingMailsIfNecessary: Error on decryption, resetting message to still encrypted.", DateTime.Now.ToString()));
                            // After a decryption failure the mail is rebuilt from the raw headers
                            // and body, which discards anything EncDec may have set. The mail then
                            // goes on to be stored still encrypted.
                            mail = new KVConnectMail();
                            mail.ParseRawHeaderString(rawHeaders);
                            mail.Body = rawBody;
                        }
                    }
                    else
                    {
                        mail.Body = rawBody;
                    }

                    if (mail.IsPkcsSigned)
                    {
                        byte[] content = null;
                        byte[] signature;
                        content = mail.SplitMailContentAndSignatureFromPkcsSignedMultipart(out signature);
                        if (content != null && signature != null)
                        {
                            using (Signing signing = new Signing())
                            {
                                System.Diagnostics.Trace.WriteLine(string.Format("{0}: ProcessIncomingMailsIfNecessary: verifying signature...", DateTime.Now.ToString()));
                                mail.SignatureIsValid = signing.VerifySignature(content, signature);
                            }
                        }
                    }

                    mail.Direction = MailDirection.InBound;
                    try
                    {
                        // A mail is stored only if its signature checked out or was never checked
                        // (Unknown). A mail with any other verdict has its message ID queued for
                        // the fault thrown after the loop.
                        if (mail.SignatureIsValid == SignatureVerificationStatus.SignatureAndCertificateChainValid || mail.SignatureIsValid == SignatureVerificationStatus.Unknown)
                        {
                            using (DbContext context = new DbContext())
                            {
                                new DataAccessKVConnect(context).SaveMailsToDB(careProviderId, mail);
                            }
                        }
                        else
                        {
                            invalidSignatureMessageIds.Add(mail.MessageId);
                        }

                        // Deletion runs whether the mail was stored or rejected. A mail without a
                        // message ID stays on the server. Exceptions from the save or the delete
                        // are logged, and the loop goes on to the next mail.
                        if (!string.IsNullOrEmpty(mail.MessageId))
                        {
                            DeleteMailFromKVConnectServer(mail.MessageId, careProviderId, useTestSystem);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("{0}: GetAllMails: Mail {1} von {2}: Error: {3}", DateTime.Now.ToString(), mailIndex.ToString(), mailCount.ToString(), ex.Message));
                    }

                    // MDNs are sent only for eArztbrief mails that ask for one, and only when the
                    // caller enabled them. A fault from SendMDN or SendMail is not caught here and
                    // ends the whole batch.
                    if (mail.KVCApplicationType == MedicalMessageServiceType.eArztbrief && mail.SenderWantsMDN && SendMDNs)
                    {
                        SendMDN(mail.ToPseudoMimeXml(), careProviderId, Pin, useTestSystem);
                    }

                    if (mail.SignatureIsValid == SignatureVerificationStatus.SignatureAndCertificateChainValid || mail.SignatureIsValid == SignatureVerificationStatus.Unknown)
                    {
                        processedMails.Add(mail.ToPseudoMimeXml());
                    }
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("{0}: GetAllMails: Mail {1} von {2}: Error: headerBody-Length too short (<2)! Probably headers are missing.", DateTime.Now.ToString(), mailIndex.ToString(), mailCount.ToString()));
                }
                mailIndex++;
            }

            // A single bad mail puts its message ID alone in the fault text. Several are joined
            // with "; ". For example, IDs A and B give "A; B" under
            // KvcInvalidSignatureOnMultipleMsgs.
            if (invalidSignatureMessageIds.Count > 0)
            {
                if (invalidSignatureMessageIds.Count == 1)
                {
                    throw new SoapHeaderException(invalidSignatureMessageIds[0], new XmlQualifiedName("KvcInvalidSignatureOnSingleMsg"));
                }
                StringBuilder messageIds = new StringBuilder();
                foreach (string messageId in invalidSignatureMessageIds)
                {
                    if (messageIds.Length > 0)
                    {
                        messageIds.Append("; ");
                    }
                    messageIds.Append(messageId);
                }
                throw new SoapHeaderException(messageIds.ToString(), new XmlQualifiedName("KvcInvalidSignatureOnMultipleMsgs"));
            }
            return processedMails;
        }

        /// <summary>
        /// Parses the MIME text into a KVConnectMail and hands it to the internal overload, which
        /// does the actual work.
        /// </summary>
        [WebMethod]
        public MedicalMessageTransferOperationStatus SendMail(string MimeMailContent, long CareProviderId, string Pin, bool useTestSystem)
        {
            ThrowIfPinIsEmpty(Pin);
            KVConnectMail mail = new KVConnectMail(MimeMailContent);
            return SendMail(mail, CareProviderId, Pin, useTestSystem);
        }

        /// <summary>
        /// Sends one mail as S/MIME. The MIME text is signed with the sender's current certificate,
        /// wrapped as multipart/signed, encrypted for all receivers plus the sender, and POSTed to
        /// the "mails" resource. PIN, credential and certificate problems throw faults. Missing
        /// receiver certificates and HTTP outcomes are reported through the returned status.
        /// </summary>
        internal MedicalMessageTransferOperationStatus SendMail(KVConnectMail MailContent, long CareProviderId, string Pin, bool useTestSystem)
        {
            ThrowIfPinIsEmpty(Pin);
            KVConnectUtils utils = new KVConnectUtils(useTestSystem);
            KVConnectCredentials credentials = utils.GetCredentialsFromCareProviderId(CareProviderId);
            // The credentials are checked before the PIN is used to open the sender's certificate.
            utils.AssertValidCredentials(credentials, true);

            X509Certificate myCert = null;
            using (CertManager certManager = new CertManager())
            {
                try
                {
                    myCert = certManager.GetCurrentCertificateForCareProvider(CareProviderId, Pin);
                }
                catch (InvalidPinException)
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("{0}: GetCurrentCertificateForCareProvider: invalid Pin, leaving message unsent.", DateTime.Now.ToString()));
                    throw new SoapHeaderException("Ungültige PIN", new XmlQualifiedName("KvcInvalidPIN"));
                }
            }

            // Only an expired certificate is refused here. A null certificate passes this check,
            // because certIsExpired returns false for null.
            if (certIsExpired(myCert))
            {
                System.Diagnostics.Trace.WriteLine(string.Format("{0}: SendMail: invalid Sender's certificate: Certificate expired. aborting and leaving message unsent.", DateTime.Now.ToString()));
                throw new SoapHeaderException("Das Zertifikat des Absenders ist abgelaufen", new XmlQualifiedName("KvcSendersCertificateExpired"));
            }

            // To and CC are merged into one receiver list. An address that appears in both is
            // counted and looked up twice.
            MailAddressCollection receivers = new MailAddressCollection();
            foreach (MailAddress toAddress in MailContent.To)
            {
                receivers.Add(toAddress);
            }
            MedicalMessageTransferOperationStatus status = new MedicalMessageTransferOperationStatus();
            if (MailContent.CC != null && MailContent.CC.Count > 0)
            {
                foreach (MailAddress ccAddress in MailContent.CC)
                {
                    receivers.Add(ccAddress);
                }
            }

            // Certificates are matched by count only. For example, three receivers with two
            // certificates found gives MissingCertsForReceivers with MailCount 0, and nothing is
            // signed or sent.
            List<X509Certificate> encryptionCerts = GetEncryptionCertsFromReceiverList(receivers, CareProviderId, useTestSystem);
            if (encryptionCerts.Count < receivers.Count)
            {
                status.MailStatus = MailSentStatus.MissingCertsForReceivers;
                status.MailCount = 0;
                return status;
            }

            foreach (X509Certificate receiverCert in encryptionCerts)
            {
                if (certIsExpired(receiverCert))
                {
                    System.Diagnostics.Trace.WriteLine(string.Format("{0}: SendMail: invalid adressee's certificate: Certificate expired. aborting and leaving message unsent.", DateTime.Now.ToString()));
                    throw new SoapHeaderException("Das Zertifikat eines Empfängers ist abgelaufen", new XmlQualifiedName("KvcAdresseeCertificateExpired"));
                }
            }

            // The sender's certificate is added unless a certificate with the same subject DN
            // (compared without case) is already in the list. This gives the envelope a recipient
            // entry the sender's own key can open.
            if (encryptionCerts.Find(cer => string.Compare(cer.SubjectDN.ToString(), myCert.SubjectDN.ToString(), StringComparison.CurrentCultureIgnoreCase) == 0) == null)
            {
                encryptionCerts.Add(myCert);
            }

            // mimeMessage is the exact text that gets signed. It must go between the boundaries
            // unchanged: the CRLF after it belongs to the boundary delimiter, and any change to
            // the enclosed text would break verification at the receiver.
            string mimeMessage = MailContent.ToMimeMessage(true);
            status.MessageId = MailContent.MessageId;
            string boundary = Guid.NewGuid().ToString();

            // The boundary is a fresh GUID on each send, so it cannot occur inside the signed
            // content. The detached signature travels as the base64 smime.p7s part.
            StringBuilder signedMessage = new StringBuilder("Mime-Version: 1.0");
            signedMessage.Append("\r\n");
            signedMessage.Append("Content-Type: multipart/signed; protocol=\"application/pkcs7-signature\"; micalg=sha256; boundary=\"");
            signedMessage.Append(boundary);
            signedMessage.Append("\"");
            signedMessage.Append("\r\n");
            signedMessage.Append("Content-Transfer-Encoding: 8bit");
            signedMessage.Append("\r\n");
            signedMessage.Append("\r\n");
            signedMessage.Append("--");
            signedMessage.Append(boundary);
            signedMessage.Append("\r\n");
            signedMessage.Append(mimeMessage);
            signedMessage.Append("\r\n");
            signedMessage.Append("--");
            signedMessage.Append(boundary);
            signedMessage.Append("\r\n");
            signedMessage.Append("Content-Type: application/pkcs7-signature; name=\"smime.p7s\"");
            signedMessage.Append("\r\n");
            signedMessage.Append("Content-Transfer-Encoding: base64");
            signedMessage.Append("\r\n");
            signedMessage.Append("Content-Disposition: attachment; filename=\"smime.p7s\"");
            signedMessage.Append("\r\n");
            signedMessage.Append("\r\n");

            CmsSignedData signedData = null;
            using (Signing signing = new Signing())
            {
                signedData = signing.SignMessage(myCert, mimeMessage, CareProviderId, Pin);
            }
            // InsertLineBreaks wraps the base64 signature at 76 characters, which keeps the lines
            // short inside the MIME part.
            string signature = Convert.ToBase64String(signedData.GetEncoded(), Base64FormattingOptions.InsertLineBreaks);
            signedMessage.Append(signature);
            signedMessage.Append("\r\n");
            signedMessage.Append("--");
            signedMessage.Append(boundary);
            signedMessage.Append("--");
            signedMessage.Append("\r\n");

            // The whole signed multipart, the outer headers included, is UTF-8 encoded and becomes
            // the plaintext that EncDec encrypts for every certificate in the list.
            string signedMessageText = signedMessage.ToString();
            byte[] signedMessageBytes = Encoding.UTF8.GetBytes(signedMessageText);

            string encryptedMessage = null;
            using (EncDec encDec = new EncDec())
            {
                encryptedMessage = encDec.EncryptMessage(encryptionCerts, signedMessageBytes);
            }

            // The original mail headers are reused on the outside of the envelope, and the body
            // becomes the base64 enveloped data, announced as smime.p7m.
            StringBuilder envelope = MailContent.GetAllHeaders();
            envelope.Append("Content-Type: application/pkcs7-mime; smime-type=enveloped-data; name=\"smime.p7m\"");
            envelope.Append("\r\n");
            envelope.Append("Content-Transfer-Encoding: base64");
            envelope.Append("\r\n");
            envelope.Append("Content-Disposition: attachment; filename=\"smime.p7m\"");
            envelope.Append("\r\n");
            envelope.Append("\r\n");
            envelope.Append(encryptedMessage);
            byte[] requestBytes = Encoding.UTF8.GetBytes(envelope.ToString());

            HttpWebRequest request = utils.BuildHTTPSRequest("mails", credentials, HTTPMethod.POST, null);
            request.ContentLength = requestBytes.Length;
            Stream requestStream = request.GetRequestStream();
            requestStream.Write(requestBytes, 0, requestBytes.Length);
            requestStream.Close();

            // HttpWebRequest throws a WebException for non-success HTTP codes. In that case the
            // status code is read from ex.Response below, which is how 422 and 400 reach the
            // branches further down.
            HttpWebResponse response = null;
            try
            {
                response = request.GetResponse() as HttpWebResponse;
            }
            catch (WebException ex)
            {
                // Connection failures and timeouts abort the request and are passed to the shared
                // handler with RequestTimeout. TLS trust failures become the KvcTrustFailure fault
                // carrying the exception message.
                if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.Timeout)
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                    request.Abort();
                    utils.ThrowExceptionForDefaultErrors(HttpStatusCode.RequestTimeout);
                }
                if (ex.Status == WebExceptionStatus.TrustFailure)
                {
                    if (response != null)
                    {
                        response.Close();
                    }
                    throw new SoapHeaderException(ex.Message, new XmlQualifiedName("KvcTrustFailure"));
                }
                // Other WebExceptions first mark the send as ErrorOnSend. If the server did
                // answer, the status branches below may then replace that value.
                status.AdditionalInformation = ex.Message;
                status.MailStatus = MailSentStatus.ErrorOnSend;
                if (ex.Response != null && ex.Response is HttpWebResponse && response == null)
                {
                    response = (HttpWebResponse)ex.Response;
                }
            }

            if (response != null)
            {
                status.ResponseStatus = response.StatusCode;
                // A 200 response counts as one sent mail and keeps the server's reply text. The
                // sent mail is then saved locally, and a failed save is swallowed so the result
                // still reports MailSent.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    status.MailCount = 1;
                    status.MailStatus = MailSentStatus.MailSent;
                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    string responseText = reader.ReadToEnd();
                    response.Close();
                    reader.Close();
                    reader.Dispose();
                    request.Abort();
                    status.AdditionalInformation = responseText;
                    using (DbContext context = new DbContext())
                    {
                        DataAccessKVConnect dataAccess = new DataAccessKVConnect(context);
                        try
                        {
                            dataAccess.SaveMailsToDB(CareProviderId, MailContent);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else if (response.StatusCode == HttpStatusCode.NoContent)
                {
                    // A 204 response also counts as sent, but the mail is not saved locally on
                    // this path.
                    response.Close();
                    request.Abort();
                    status.MailCount = 1;
                    status.MailStatus = MailSentStatus.MailSent;
                }
                else if (response.StatusCode == (HttpStatusCode)422)
                {
                    // A 422 response names unknown receivers. Their parsing depends on the reply's
                    // content type; any other content type leaves the list empty.
                    status.MailStatus = MailSentStatus.UnknownReceiver;
                    if (status.UnknownReceivers == null)
                    {
                        status.UnknownReceivers = new List<string>();
                    }
                    string contentType = response.ContentType;
                    StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                    string responseText = reader.ReadToEnd();
                    response.Close();
                    reader.Close();
                    reader.Dispose();
                    request.Abort();
                    if (contentType == "text/plain")
                    {
                        responseText = responseText.Replace("[", "");
                        responseText = responseText.Replace("]", "");
                        string[] unknownReceivers = responseText.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        List<MailAddress> receiverList = new List<MailAddress>();
                        receiverList.AddRange(receivers);
                        foreach (string unknownrec in unknownReceivers)
                        {
                            // Only entries whose trimmed text equals the local part of a receiver
                            // are kept, and they are stored as split, spaces included. For
                            // example, "[a, b]" splits into "a" and " b", and both are kept as
                            // written if a and b are receivers.
                            if (receiverList.Find(addi => addi.User.CompareTo(unknownrec.Trim()) == 0) != null)
                            {
                                status.UnknownReceivers.Add(unknownrec);
                            }
                        }
                    }
                    else if (contentType == "application/xml")
                    {
                        // An XML reply lists receivers as unknown_receiver children of the root.
                        // Empty elements are skipped.
                        XmlNodeList unknownReceiverNodes = new XmlDocument { InnerXml = responseText }.DocumentElement.SelectNodes("unknown_receiver");
                        if (unknownReceiverNodes != null && unknownReceiverNodes.Count > 0)
                        {
                            foreach (XmlNode node in unknownReceiverNodes)
                            {
                                if (!string.IsNullOrEmpty(node.InnerText))
                                {
                                    status.UnknownReceivers.Add(node.InnerText);
                                }
                            }
                        }
                    }
                }
                else if (response.StatusCode == HttpStatusCode.BadRequest)
                {
                    // A 400 response is reported as BadRequest with MailCount 0. Any other status
                    // only closes the response, leaving ResponseStatus as the outcome.
                    response.Close();
                    request.Abort();
                    status.MailCount = 0;
                    status.MailStatus = MailSentStatus.BadRequest;
                }
                else
                {
                    response.Close();
                    request.Abort();
                }
            }
            return status;
        }

        /// <summary>
        /// Compares dates only, so a certificate that runs out today still counts as valid; it
        /// counts as expired from the next day on. A null certificate returns false.
        /// </summary>
        private bool certIsExpired(X509Certificate myCert)
        {
            if (myCert != null)
            {
                if (myCert.NotAfter.Date < DateTime.Today.Date)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Fetches all mails of the provider's account in one response and passes them through
        /// ProcessIncomingMailsIfNecessary. Only the processed mails are returned, and Status
        /// describes the outcome.
        /// </summary>
        [WebMethod]
        public List<string> GetAllMailsFromKVConnectServer(long CareProviderId, string Pin, bool useTestSystem, bool SendMDNs, out MedicalMessageTransferOperationStatus Status)
        {
            ThrowIfPinIsEmpty(Pin);
            KVConnectUtils utils = new KVConnectUtils(useTestSystem);
            KVConnectCredentials credentials = utils.GetCredentialsFromCareProviderId(CareProviderId);
            utils.AssertValidCredentials(credentials, true);
            KVConnectManagementService managementService = new KVConnectManagementService();
            // Without a login UID there is no account path to request. That case ends with
            // NoAccount and an empty list, and no HTTP call is made.
            string uid = managementService.GetUIDForLogin(CareProviderId, useTestSystem);
            System.Diagnostics.Trace.WriteLine(string.Format("{0}: GetAllMails: uid for Careprovider: {1}", DateTime.Now.ToString(), string.IsNullOrEmpty(uid) ? "n/a" : uid));
            Status = new MedicalMessageTransferOperationStatus();
            List<string> mails = new List<string>();

            if (!string.IsNullOrEmpty(uid))
            {
                HttpWebRequest request = utils.BuildHTTPSRequest(string.Format("accounts/{0}/mails", uid), credentials, HTTPMethod.GET, null);
                HttpWebResponse response = null;
                try
                {
                    response = request.GetResponse() as HttpWebResponse;
                }
                catch (WebException ex)
                {
                    if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.Timeout)
                    {
                        if (response != null)
                        {
                            response.Close();
                        }
                        request.Abort();
                        System.Diagnostics.Trace.WriteLine(string.Format("{0}: GetAllMails: WebExceptionStatus.ConnectFailure. Message: {1} ", DateTime.Now.ToString(), ex.Message));
                        if (ex.InnerException != null)
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("{0}: GetAllMails: WebExceptionStatus.ConnectFailure. Innerexception-Message: {1} ", DateTime.Now.ToString(), ex.InnerException.Message));
                        }
                        utils.ThrowExceptionForDefaultErrors(HttpStatusCode.RequestTimeout);
                    }
                    if (ex.Status == WebExceptionStatus.TrustFailure)
                    {
                        if (response != null)
                        {
                            response.Close();
                        }
                        throw new SoapHeaderException(ex.Message, new XmlQualifiedName("KvcTrustFailure"));
                    }
                    // The exception message is kept in AdditionalInformation, and a 404 from the
                    // server is read as an empty mailbox.
                    Status.AdditionalInformation = ex.Message;
                    if (ex.Response is HttpWebResponse && ((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.NotFound)
                    {
                        Status.GetStatus = MailGetStatus.NoMails;
                    }
                    else
                    {
                        Status.GetStatus = MailGetStatus.Error;
                    }
                }

                if (response != null)
                {
                    Status.ResponseStatus = response.StatusCode;
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                        string responseText = reader.ReadToEnd();
                        response.Close();
                        reader.Close();
                        reader.Dispose();
                        request.Abort();
                        // An empty 200 body means no mails, and processing is skipped.
                        if (string.IsNullOrEmpty(responseText))
                        {
                            Status.GetStatus = MailGetStatus.NoMails;
                            Status.MailCount = 0;
                        }
                        else
                        {
                            string[] rawMails;
                            // The response is split on the first of two known separator markers it
                            // contains. If neither marker is present, the whole body is treated as
                            // one mail.
                            if (responseText.Contains("###--11223344556677889900-###"))
                            {
                                rawMails = responseText.Split(new string[] { "###--11223344556677889900-###" }, StringSplitOptions.RemoveEmptyEntries);
                            }
                            else if (responseText.Contains("###--Referenzsystem--###"))
                            {
                                rawMails = responseText.Split(new string[] { "###--Referenzsystem--###" }, StringSplitOptions.RemoveEmptyEntries);
                            }
                            else
                            {
                                rawMails = new string[] { responseText };
                            }
                            int rawMailCount = rawMails.Length;
                            System.Diagnostics.Trace.WriteLine(string.Format("{0}: GetAllMails: MailCount {1} ", DateTime.Now.ToString(), rawMailCount.ToString()));
                            // Processing may throw an invalid-signature fault. When it does, this
                            // method does not return, although valid mails from the batch are
                            // already stored and deleted.
                            mails = ProcessIncomingMailsIfNecessary(rawMails, CareProviderId, Pin, managementService, useTestSystem, SendMDNs);
                            Status.GetStatus = MailGetStatus.Success;
                            Status.MailCount = mails.Count;
                        }
                    }
                    else
                    {
                        response.Close();
                        request.Abort();
                        System.Diagnostics.Trace.WriteLine(string.Format("{0}: GetAllMails: Error, response.StatusCode: {1}", DateTime.Now.ToString(), response.StatusCode.ToString()));
                    }
                }
                else
                {
                    request.Abort();
                    System.Diagnostics.Trace.WriteLine(string.Format("{0}: GetAllMails: Error, response is NULL", DateTime.Now.ToString()));
                    Status.GetStatus = MailGetStatus.Error;
                }
            }
            else
            {
                System.Diagnostics.Trace.WriteLine(string.Format("{0}: GetAllMails: Error, uid is NULL (or empty)", DateTime.Now.ToString()));
                Status.GetStatus = MailGetStatus.NoAccount;
            }
            return mails;
        }

        /// <summary>
        /// Fetches one mail by its server ID and returns it processed, or null. null covers a
        /// missing account, an HTTP failure and a mail that processing rejected.
        /// </summary>
        [WebMethod]
        public string GetMailFromKVConnectServer(string MailId, long CareProviderId, string Pin, bool useTestSystem, bool SendMDNs, out MedicalMessageTransferOperationStatus Status)
        {
            ThrowIfPinIsEmpty(Pin);
            KVConnectUtils utils = new KVConnectUtils(useTestSystem);
            KVConnectCredentials credentials = utils.GetCredentialsFromCareProviderId(CareProviderId);
            utils.AssertValidCredentials(credentials, true);
            KVConnectManagementService managementService = new KVConnectManagementService();
            string uid = managementService.GetUIDForLogin(CareProviderId, useTestSystem);
            Status = new MedicalMessageTransferOperationStatus();
            string mail = null;
            // The mail ID is escaped because it becomes a path segment of the request URL.
            string escapedMailId = Uri.EscapeDataString(MailId);

            if (!string.IsNullOrEmpty(uid))
            {
                HttpWebRequest request = utils.BuildHTTPSRequest(string.Format("accounts/{0}/mails/{1}", uid, escapedMailId), credentials, HTTPMethod.GET, null);
                HttpWebResponse response = null;
                try
                {
                    response = request.GetResponse() as HttpWebResponse;
                }
                catch (WebException ex)
                {
                    if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.Timeout)
                    {
                        if (response != null)
                        {
                            response.Close();
                        }
                        request.Abort();
                        utils.ThrowExceptionForDefaultErrors(HttpStatusCode.RequestTimeout);
                    }
                    if (ex.Status == WebExceptionStatus.TrustFailure)
                    {
                        if (response != null)
                        {
                            response.Close();
                        }
                        throw new SoapHeaderException(ex.Message, new XmlQualifiedName("KvcTrustFailure"));
                    }
                    Status.AdditionalInformation = ex.Message;
                    if (ex.Response is HttpWebResponse && ((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.NotFound)
                    {
                        Status.GetStatus = MailGetStatus.NoMails;
                    }
                    else
                    {
                        Status.GetStatus = MailGetStatus.Error;
                    }
                }

                if (response != null)
                {
                    Status.ResponseStatus = response.StatusCode;
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                        string responseText = reader.ReadToEnd();
                        response.Close();
                        reader.Close();
                        reader.Dispose();
                        request.Abort();
                        // Processing runs with a batch of one. An empty result leaves mail null
                        // while Status still reports Success with MailCount 0.
                        List<string> processedMails = ProcessIncomingMailsIfNecessary(new string[] { responseText }, CareProviderId, Pin, managementService, useTestSystem, SendMDNs);
                        if (processedMails.Count >= 1)
                        {
                            mail = processedMails[0];
                        }
                        Status.GetStatus = MailGetStatus.Success;
                        Status.MailCount = processedMails.Count;
                    }
                    else
                    {
                        response.Close();
                        request.Abort();
                    }
                }
                else
                {
                    request.Abort();
                    Status.GetStatus = MailGetStatus.Error;
                }
            }
            else
            {
                Status.GetStatus = MailGetStatus.NoAccount;
            }
            return mail;
        }

        /// <summary>
        /// Lists the headers of the mails in the account without fetching bodies or processing
        /// them. Because nothing is decrypted, no PIN is needed.
        /// </summary>
        [WebMethod]
        public List<string> GetAllHeadersFromKVConnectServer(long CareProviderId, bool useTestSystem, out MedicalMessageTransferOperationStatus Status)
        {
            KVConnectUtils utils = new KVConnectUtils(useTestSystem);
            KVConnectCredentials credentials = utils.GetCredentialsFromCareProviderId(CareProviderId);
            utils.AssertValidCredentials(credentials, true);
            KVConnectManagementService managementService = new KVConnectManagementService();
            string uid = managementService.GetUIDForLogin(CareProviderId, useTestSystem);
            Status = new MedicalMessageTransferOperationStatus();
            List<string> headers = new List<string>();

            if (!string.IsNullOrEmpty(uid))
            {
                // The request uses the headers(short) resource. Its XML reply holds one header
                // element per mail.
                HttpWebRequest request = utils.BuildHTTPSRequest(string.Format("accounts/{0}/headers(short)", uid), credentials, HTTPMethod.GET, null);
                HttpWebResponse response = null;
                try
                {
                    response = request.GetResponse() as HttpWebResponse;
                }
                catch (WebException ex)
                {
                    if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.Timeout)
                    {
                        if (response != null)
                        {
                            response.Close();
                        }
                        request.Abort();
                        utils.ThrowExceptionForDefaultErrors(HttpStatusCode.RequestTimeout);
                    }
                    if (ex.Status == WebExceptionStatus.TrustFailure)
                    {
                        if (response != null)
                        {
                            response.Close();
                        }
                        throw new SoapHeaderException(ex.Message, new XmlQualifiedName("KvcTrustFailure"));
                    }
                    Status.AdditionalInformation = ex.Message;
                    Status.GetStatus = MailGetStatus.Error;
                }

                if (response != null)
                {
                    Status.ResponseStatus = response.StatusCode;
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                        string responseText = reader.ReadToEnd();
                        response.Close();
                        reader.Close();
                        reader.Dispose();
                        request.Abort();
                        // Each header element becomes a mail object with no body, serialised with
                        // ToPseudoMimeXml. A reply without header elements yields NoMails.
                        XmlNodeList headerNodes = new XmlDocument { InnerXml = responseText }.DocumentElement.SelectNodes("header");
                        if (headerNodes != null && headerNodes.Count > 0)
                        {
                            foreach (XmlNode headerNode in headerNodes)
                            {
                                KVConnectMail mail = new KVConnectMail();
                                // Each entry gets the account user's own address as its To, so the
                                // returned headers show the receiver.
                                mail.To.Add(credentials.UserName + "@kv-safenet.de");
                                StringBuilder rawHeaders = new StringBuilder();
                                // Each child element becomes one raw header line, "Name: value". A
                                // child without CDATA gives an empty value, because
                                // GetCdataFromXmlNode returns null.
                                foreach (XmlNode child in headerNode.ChildNodes)
                                {
                                    rawHeaders.Append(child.Name);
                                    rawHeaders.Append(": ");
                                    rawHeaders.AppendLine(GetCdataFromXmlNode(child));
                                }
                                mail.ParseRawHeaderString(rawHeaders.ToString());
                                headers.Add(mail.ToPseudoMimeXml());
                            }
                            Status.GetStatus = MailGetStatus.Success;
                            Status.MailCount = headers.Count;
                        }
                        else
                        {
                            Status.GetStatus = MailGetStatus.NoMails;
                        }
                    }
                    else
                    {
                        response.Close();
                        request.Abort();
                        Status.GetStatus = MailGetStatus.Error;
                    }
                }
                else
                {
                    request.Abort();
                    Status.GetStatus = MailGetStatus.Error;
                }
            }
            else
            {
                Status.GetStatus = MailGetStatus.NoAccount;
            }
            return headers;
        }

        /// <summary>
        /// Reads stored mails of one direction for the provider. The direction enum is passed on as
        /// its integer value.
        /// </summary>
        [WebMethod]
        public List<string> GetMailsForCareProvider(long CareProviderId, MailDirection MailInOrOut)
        {
            List<string> mails = new List<string>();
            using (DbContext context = new DbContext())
            {
                foreach (KVConnectMail mail in new DataAccessKVConnect(context).GetMailsFromDB(CareProviderId, (int)MailInOrOut))
                {
                    mails.Add(mail.ToPseudoMimeXml());
                }
            }
            return mails;
        }

        /// <summary>
        /// Deletes one mail from the server and returns true only for a 200 answer. A 404, any
        /// other status, a missing response or a missing UID all return false. Connection and TLS
        /// failures take the same throwing paths as the fetch operations.
        /// </summary>
        private bool DeleteMailFromKVConnectServer(string MailId, long CareProviderId, bool useTestSystem)
        {
            KVConnectUtils utils = new KVConnectUtils(useTestSystem);
            KVConnectCredentials credentials = utils.GetCredentialsFromCareProviderId(CareProviderId);
            KVConnectManagementService managementService = new KVConnectManagementService();
            string uid = managementService.GetUIDForLogin(CareProviderId, useTestSystem);
            string escapedMailId = Uri.EscapeDataString(MailId);

            if (!string.IsNullOrEmpty(uid))
            {
                HttpWebRequest request = utils.BuildHTTPSRequest(string.Format("accounts/{0}/mails/{1}", uid, escapedMailId), credentials, HTTPMethod.DELETE, null);
                HttpWebResponse response = null;
                try
                {
                    response = request.GetResponse() as HttpWebResponse;
                }
                catch (WebException ex)
                {
                    if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.Timeout)
                    {
                        if (response != null)
                        {
                            response.Close();
                        }
                        request.Abort();
                        utils.ThrowExceptionForDefaultErrors(HttpStatusCode.RequestTimeout);
                    }
                    if (ex.Status == WebExceptionStatus.TrustFailure)
                    {
                        if (response != null)
                        {
                            response.Close();
                        }
                        throw new SoapHeaderException(ex.Message, new XmlQualifiedName("KvcTrustFailure"));
                    }
                    if (ex.Response is HttpWebResponse && ((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.NotFound)
                    {
                        if (response != null)
                        {
                            response.Close();
                        }
                        request.Abort();
                        return false;
                    }
                    // For other HTTP errors, the answer carried by the exception is used as the
                    // response, and its status decides the result below.
                    response = (HttpWebResponse)ex.Response;
                }

                if (response != null)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        response.Close();
                        request.Abort();
                        return true;
                    }
                    response.Close();
                    request.Abort();
                    return false;
                }
                request.Abort();
                return false;
            }
            return false;
        }

        /// <summary>
        /// Passes the IDs and the flag straight to the data access layer in a fresh context.
        /// </summary>
        [WebMethod]
        public void SetMailReadStatus(long[] MailIds, bool MailIsRead)
        {
            using (DbContext context = new DbContext())
            {
                new DataAccessKVConnect(context).SetMailReadStatus(MailIds, MailIsRead);
            }
        }

        /// <summary>
        /// Passes the IDs, the flag and the comment straight to the data access layer in a fresh
        /// context.
        /// </summary>
        internal void SetArchiveFlag(long[] MailIds, bool MoveToArchive, string archivingComment)
        {
            using (DbContext context = new DbContext())
            {
                new DataAccessKVConnect(context).SetArchiveFlag(MailIds, MoveToArchive, archivingComment);
            }
        }

        /// <summary>
        /// Delegates to the shared KIM/KVC helper, which supplies the X-KVC-SENDERSYSTEM value for
        /// the mails built here.
        /// </summary>
        private string GetXKVCSenderSystemValue()
        {
            return KIM_KVC_CommonUtils.GetXKVCOrXKIMSenderSystemValue();
        }

        /// <summary>
        /// Reads only the first child node. It returns that node's value when it is a CDATA
        /// section, and null otherwise, including for an element with no children, because
        /// XmlNodeList returns null for an index beyond its end.
        /// </summary>
        private string GetCdataFromXmlNode(XmlNode child)
        {
            string value = null;
            XmlNode firstChild = child.ChildNodes[0];
            if (firstChild != null && firstChild is XmlCDataSection)
            {
                value = ((XmlCDataSection)firstChild).Value;
            }
            return value;
        }

        /// <summary>
        /// Looks up each receiver's certificate by the local part of the address only, ignoring the
        /// host. Receivers without a certificate are skipped, so the list can be shorter than the
        /// receiver list, and SendMail relies on that to detect missing certificates.
        /// </summary>
        private List<X509Certificate> GetEncryptionCertsFromReceiverList(MailAddressCollection receivers, long CareProviderId, bool useTestSystem)
        {
            List<X509Certificate> certificates = new List<X509Certificate>();
            KVConnectManagementService managementService = new KVConnectManagementService();
            foreach (MailAddress receiver in receivers)
            {
                X509Certificate certificate = managementService.DownloadCertificateForLogin(receiver.User, CareProviderId, useTestSystem);
                if (certificate != null)
                {
                    certificates.Add(certificate);
                }
            }
            return certificates;
        }
    }
}
