using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Beo.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Security;

using System.Runtime.Serialization;
using Dorrezo.Common.Util;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// XmlInclude lists the concrete account types so XmlSerializer can round-trip them through a
    /// CommonAccountInfo reference; a new subclass must be added here.
    /// </summary>
    [Serializable()]
    [XmlInclude(typeof(KIMPraxisAccountInfo))]
    [XmlInclude(typeof(KIMAccountInfo))]
    [XmlInclude(typeof(KVConnectAccountInfo))]
    public abstract class CommonAccountInfo
    {
        /// <summary>
        /// Identifies the account that is responsible for data
        /// </summary>
        public virtual long CareProviderId { get; set; }
        /// <summary>
        /// Identifies the account to be used
        /// </summary>
        public virtual long AccountId { get; set; }

        /// <summary>
        /// Human-readable friendly name
        /// </summary>
        public virtual string AccountFriendlyName { get; set; }

        /// <summary>
        /// Username for account access (to be secured/protected)
        /// </summary>
        [XmlIgnore]
        public virtual string Username { get; set; }

        /// <summary>
        /// Password for account access (to be secured/protected)
        /// </summary>
        [XmlIgnore]
        public virtual string Passwort { get; set; }
    }

    public class CommonCertificateHelper
    {
        /// <summary>
        /// Maps a certificate status to a German user message; IsError is true for missing, expired
        /// and not-yet-valid certificates and false for the expiry warning.
        /// </summary>
        public static string ProcessCertificateStatusMessage(CertificateValidityStatus certStatus, out bool IsError)
        {
            string InfoText = null;
            switch (certStatus)
            {
                case CertificateValidityStatus.UnknownNoCert:
                    InfoText = "Achtung: für den aktuellen Behandler ist noch kein Zertifikat hinterlegt. Bitte holen Sie dies zunächst nach!";
                    IsError = true;
                    break;
                case CertificateValidityStatus.InvalidIn150DaysOrLess:
                    InfoText = "Warnung: Das Zertifikat für den aktuellen Behandler wird  bald ablaufen (in 150 Tagen oder weniger). Bitte denken Sie daran, rechtzeitig ein neues Zertifikat zu erstellen. Melden Sie sich dazu in Praxis4More als Administrator an und legen Sie im Reiter 'KVConnect' des Behandlers ein neues Zertifikat an.\r\r(Dieser Hinweis wird bis zur Erneuerung des Zertifikats wöchentlich angezeigt)";
                    IsError = false;
                    break;
                case CertificateValidityStatus.NoMoreValid:
                    InfoText = "Achtung: Das Zertifikat für den aktuellen Behandler ist abgelaufen. Bitte erstellen Sie zuerst ein neues Zertifikat!";
                    IsError = true;
                    break;
                case CertificateValidityStatus.NotYetValid:
                    InfoText = "Achtung: Das Zertifikat für den aktuellen Behandler ist noch nicht gültig. Bitte stellen Sie sicher, dass das Systemdatum Ihrem aktuellen lokalen Datum entspricht oder erstellen Sie eine neues Zertifikat.";
                    IsError = true;
                    break;
                // Any other status yields a null message and no error, so callers must cope with a
                // null return.
                default:
                    IsError = false;
                    break;
            }
            return InfoText;
        }
    }

    public class CommonConnectivityTestRequest
    {
        /// <summary>
        /// hostname or IP-address of the mail server as used to configure client-side
        /// </summary>
        public string HostnameOrIP { get; set; }

        /// <summary>
        /// userName (or 'email address'?) that is configured on the mail server for connecting to mailserver
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// passwort0that is configured on the mail server for connecting to mailserver
        /// </summary>
        public string Passwort { get; set; }

        /// <summary>
        /// TCP-port as configured on the mail server of the SMTP server
        /// </summary>
        public int PortOutgoing { get; set; }

        /// <summary>
        /// TCP-port as configured on the mail server of the POP3 server
        /// </summary>
        public int PortIncoming { get; set; }

        /// <summary>
        /// Tells if this connection is a TLS- and thus secured one or not
        /// </summary>
        public bool UseTLS { get; set; }

        /// <summary>
        /// indicates if Test- or Live-System of KVC should be used
        /// </summary>
        public bool KVCUseTestSystem { get; set; }

        /// <summary>
        /// KVConnect or KIM...
        /// </summary>
        public MedicalMessageTransportMethod TransportServiceType { get; set; }

        /// <summary>
        /// Only necessary for KIM / TI - so transparent usage of service by frontend-code is possible in any case without 'logic', same as with KVC
        /// </summary>
        public bool RelaxServerCertificateValidation { get; set; }

        /// <summary>
        /// Currently not necessary for mail-communication with KVC
        /// </summary>
        public ConnectorContext OptionalConnectorContext { get; set; }

        /// <summary>
        /// Used to build the userName for KIM/TI-communication in following format:
        /// username#kim-hostname:port#mandant-id#clientsystem-id#workplace-id
        /// </summary>
        public string OptionalKIMHostname { get; set; }
    }


    /// <summary>
    /// Query for fetching mails; some fields apply only to KIM or only to KVC, as marked on each.
    /// </summary>
    public class CommonGetMailsRequest
    {
        /// <summary>
        /// Identifies the account that is responsible for data
        /// </summary>
        public long CareProviderId { get; set; }
        /// <summary>
        /// used with KIM only
        /// </summary>
        public long CostCenterId { get; set; }

        /// <summary>
        /// if this is set in request, the service only tries to get exactly this mail matching the id
        /// </summary>
        public string MessageId { get; set; }

        /// <summary>
        /// password for koco retrieval
        /// </summary>
        public string PinForKVC { get; set; }

        /// <summary>
        /// KVC only
        /// </summary>
        public bool KVC_UseTestSystem { get; set; }

        /// <summary>
        /// KIM only
        /// </summary>
        public bool KIM_UseTLS { get; set; }

        public MedicalMessageTransportMethod TransportServiceType { get; set; }

        /// <summary>
        /// KVC only: if this functionality is to be used, this flag has to be set to true, to request a fetch from KVC-archive
        /// </summary>
        public bool FetchArchivedMails { get; set; }

        /// <summary>
        /// FromDate is required as a non-null value; ToDate may stay null.
        /// </summary>
        public System.DateTime FromDate { get; set; }
        public DateTime? ToDate { get; set; }
    }

    public class CommonMessageAttachmentDTO
    {
        public static CommonMessageAttachmentDTO FromSystemNetMailAttachment(System.Net.Mail.Attachment att)
        {
            if (att == null || att.ContentStream == null)
                return null;

            var res = new CommonMessageAttachmentDTO();

            res.ContentTransferEncoding = att.TransferEncoding;
            // ContentDisposition and ContentType are dereferenced without a null check, so the
            // attachment must carry both.
            res.Content_Disposition = att.ContentDisposition.ToString();
            res.Content_Type = att.ContentType.ToString();
            res.FileName = att.Name;

            // Rewinds before copying, since the stream may already have been read when the
            // attachment was built or sent.
            att.ContentStream.Position = 0;
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                att.ContentStream.CopyTo(ms);
                ms.Position = 0;
                res.AttachmentBytes = ms.ToArray();
            }
            // Rewinds again so the caller can still read or send the attachment after conversion.
            att.ContentStream.Position = 0;
            return res;
        }

        public static CommonMessageAttachmentDTO FromMimeKitMimePart(MimeKit.MimePart att)
        {
            if (att == null || att.Content == null)
                return null;

            var res = new CommonMessageAttachmentDTO();

            // Maps MimeKit encodings onto System.Net.Mime; anything else, including binary and
            // UUEncode, becomes Unknown.
            switch (att.ContentTransferEncoding)
            {
                case MimeKit.ContentEncoding.SevenBit:
                    res.ContentTransferEncoding = System.Net.Mime.TransferEncoding.SevenBit;
                    break;
                case MimeKit.ContentEncoding.EightBit:
                    res.ContentTransferEncoding = System.Net.Mime.TransferEncoding.EightBit;
                    break;
                case MimeKit.ContentEncoding.Base64:
                    res.ContentTransferEncoding = System.Net.Mime.TransferEncoding.Base64;
                    break;
                case MimeKit.ContentEncoding.QuotedPrintable:
                    res.ContentTransferEncoding = System.Net.Mime.TransferEncoding.QuotedPrintable;
                    break;
                default:
                    res.ContentTransferEncoding = System.Net.Mime.TransferEncoding.Unknown;
                    break;
            }
            res.Content_Disposition = att.ContentDisposition.ToString();
            res.Content_Type = att.ContentType.ToString();
            res.FileName = att.FileName;

            // The content is copied exactly as stored, still in its transfer encoding, so
            // AttachmentBytes are not decoded.
            var rawStream = att.Content.Open();
            if (rawStream is System.IO.MemoryStream)
            {
                // A MemoryStream is returned via ToArray in full, whatever its current position.
                res.AttachmentBytes = ((System.IO.MemoryStream)rawStream).ToArray();
            }
            else
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                rawStream.CopyTo(ms);
                res.AttachmentBytes = ms.ToArray();
            }

            // Only seekable streams are rewound; a non-seekable stream stays consumed after this
            // call.
            if (rawStream.CanSeek)
            {
                rawStream.Position = 0;
            }
            return res;
        }

        public byte[] AttachmentBytes { get; set; }
        public string Content_Type { get; set; }
        public string FileName { get; set; }
        public string Content_Disposition { get; set; }
        public System.Net.Mime.TransferEncoding ContentTransferEncoding { get; set; }
    }

    public class DiGaSearchRequest
    {
        public string PZN { get; set; }
        public string DiGaName { get; set; }
        public string HerstellerName { get; set; }
        public string ICD10Code { get; set; }
        public string ICD10DiagnoseKlartext { get; set; }
        public int AgeRangeFrom { get; set; }
        public int AgeRangeTo { get; set; }
        public int PriceRangeFrom { get; set; }
        public int PriceRangeTo { get; set; }
        public DiGaStatus DiGaStatus { get; set; }
        public bool UseORInsteadOfAND { get; set; }
    }

    /// <summary>
    /// this class have to be filled in order to use the MessageType-specific parameters flexibly
    /// </summary>
    public class eAbrechnungSpecificRequestParameters : MessageSpecificRequestParameters
    {
        /// <summary>
        /// identifier from Abrechnung^.*.xml - needs to be converted from abrechnung.*.xml in principle
        /// </summary>
        public string AccountingId { get; set; }
        /// <summary>
        /// time-span of XKM is set by this parameter
        /// </summary>
        public Quarter QuarterToUse { get; set; }
        /// <summary>
        /// there may be a validity-dependency between Quarter and Filepath in that there may be multiple XKM for a single quarter
        /// so the Quarter should possibly be deducted from the file in stead of vice-versa
        /// </summary>
        public string XkmFilePath { get; set; }
    }
    public class eABSignatureAppConfiguration
    {
        public System.IO.FileInfo StartupPath { get; set; }
        public string StartupParametersSignature { get; set; }
        public string StartupParametersVerify { get; set; }
        public System.IO.DirectoryInfo ExchangePath { get; set; }

        /// <summary>
        /// True only when both the program file and the exchange directory exist on disk when the
        /// property is read.
        /// </summary>
        public bool DataIsValid
        {
            get
            {
                return StartupPath != null && StartupPath.Exists &&
                    ExchangePath != null && ExchangePath.Exists;
            }
        }
    }
    public class eErsatzbescheinigungSpecificRequestParameters : MessageSpecificRequestParameters
    {
        /// <summary>
        /// if recipient details are filled, the mail will be sent directly to this recipient
        /// </summary>
        public string[] RecipientDetails { get; set; }

        public long CostCenterIdFrom { get; set; }
        public long CareproviderIdFrom { get; set; }

        public string CostCenterName { get; set; }
        public string CostCenterPhone { get; set; }
        public string CostCenterStreetNo { get; set; }
        public string CostCenterCity { get; set; }
        public string CostCenterPostalCode { get; set; }
        public string CostCenterCountry { get; set; }

        public byte[] SignedContent { get; set; }
        public string ContentText { get; set; }
        public long PatientId { get; set; }
        public bool ContentIsSigned { get; set; }

        #region for download
        public string KVNR { get; set; }

        public string Name { get; set; }
        public string GivenName { get; set; }
        public string PostalCode { get; set; }
        public DateTime? BirthDate { get; set; }

        /// <summary>
        /// true/false or null 
        /// null: no determination made yet
        /// true: mail-transport is/was done in test- or sandbox system  
        /// false: mail-transport is/was done in live or production system
        /// </summary>
        public bool? IsTestSystem { get; set; } 

        public string UUID { get; set; }

        public CostCenterData CostCenterData { get; set; }

        /// <summary>
        /// "T" (test system) or "E" (otherwise), followed by "EEB0_ANF_" and the UUID
        /// </summary>
        public string Subject
        {
            get
            {
                // A null IsTestSystem counts as production and yields the "E" prefix.
                var eeb_prefix = IsTestSystem == true ? "T" : "E";
                // With UUID "abc" on the test system the subject is "TEEB0_ANF_abc"; FileName,
                // ContentType and ContentDisposition are all built from it.
                return $"{eeb_prefix}{"EEB0_ANF_"}{UUID}";
            }
        }
        public string ContentType
        {
            get
            {
                return $"application/octet-stream;name=\"{Subject}.p7s\"";
            }
        }

        public string ContentTransferEncoding
        {
            get
            {
                return "base64";
            }
        }

        public string FileName
        {
            get
            {
                return $"{Subject}.p7s";
            }
        }

        public string ContentDisposition
        {
            get
            {
                return $"attachment;filename=\"{FileName}\"";
            }
        }

        public string ContentDescription
        {
            get
            {
                return "eEB_ANF";
            }
        }
        #endregion
    }

    public class eArztbriefSpecificRequestParameters : MessageSpecificRequestParameters
    {
        /// <summary>
        /// if recipient details are filled, the mail will be sent directly to this recipient
        /// </summary>
        public LDAPSSearchResult[] RecipientDetails { get; set; }
        public byte[] ArztbriefPDFA { get; set; }
        public long PatientId { get; set; }
        public bool PDFAIsSigned { get; set; }
        public bool RequestMDN { get; set; }

    }

    public class eAUSpecificRequestParameters : MessageSpecificRequestParameters
    {
        /// <summary>
        /// if recipient details are filled, the mail will be sent directly to this recipient
        /// </summary>
        public LDAPSSearchResult[] RecipientDetails { get; set; }
        public byte[] AUXML { get; set; }
        public string AUFileName { get; set; }
        public string AUID { get; set; }
        public string IKKostentraeger { get; set; }   
        public long PatientId { get; set; }
    }
    public class eGKRawData
    {
        public string AllgemeineVersichertenDaten { get; set; }
        public string GeschuetzteVersichertenDaten { get; set; }
        public string PersoenlicheVersichertenDaten { get; set; }
        public string VSDPruefnachweis { get; set; }
        public string VSDStatus { get; set; }
        public string VSDVersion { get; set; }
        public System.DateTime VSDTimestamp { get; set; }
    }

    public class InvalidPinException : Exception
    {
        private const string DefaultPinMessage = "Ungültige PIN beim Öffnen des Keycontainers";

        public InvalidPinException()
            : base(DefaultPinMessage)
        {
        }

        public InvalidPinException(string message)
            : base(string.IsNullOrEmpty(message) ? DefaultPinMessage : message)
        {
        }

        public InvalidPinException(string message, Exception innerException)
            : base(string.IsNullOrEmpty(message) ? DefaultPinMessage : message, innerException)
        {
        }

        public InvalidPinException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public override string Message
        {
            get 
            { 
                // Falls back to a fixed German text when no message or an empty one was given.
                if (string.IsNullOrEmpty(base.Message))
                    return DefaultPinMessage;
                else
                    return base.Message;
            }

        }
    }

    [Serializable()]
    public class KIMPraxisAccountInfo: KIMAccountInfo
    {
        /// <summary>
        /// cost-center-id would be needed in order to use the correct CertHandle
        /// so it is necessary for KIM-communication, but not for KVC-communication 
        /// </summary>
        public long CostCenterId { get; set; }        
    }


    [Serializable()]
    public class KIMAccountInfo : CommonAccountInfo
    {
        /// <summary>
        /// needs to be assigned since this is the static-location of some context-relevant information that is not supposed to be known for PXP
        /// </summary>
        public ConnectorContext KonnektorKontext { get; set; }

        /// <summary>
        /// Refering to the mail-client: These credentials are to be used with the domain-address of the konnektor as well as with the client-System id, mandant-id and workplace-id of the konnektor to build the fully fledged client-address
        /// </summary>
        [XmlIgnore]
        public System.Net.NetworkCredential Credentials { get; set; }

        //Serialized under the element name of the inherited property, so the inherited property does not overwrite the credentials
        [XmlElement(ElementName = "Username")]
        public string UsernameFromCredentials
        {
            // Reads straight from Credentials, so the value serialized under "Username" always
            // mirrors the credential object and is null while no credentials exist.
            get
            {
                if (Credentials != null)
                {
                    return Credentials.UserName;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (Credentials == null)
                {
                    // Setting the username first creates credentials with an empty password; a
                    // later PasswortFromCredentials set then fills the same object, so the order
                    // of deserialized elements does not matter.
                    Credentials = new System.Net.NetworkCredential(value, string.Empty);
                }
                else
                {
                    Credentials.UserName = value;
                }
            }
        }

        //Serialized under the element name of the inherited property, so the inherited property does not overwrite the credentials
        [XmlElement(ElementName = "Passwort")]
        public string PasswortFromCredentials
        {
            get
            {                
                if (Credentials != null)
                {
                    return Credentials.Password;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (Credentials == null)
                {
                    // Setting the password first creates credentials with an empty username; the
                    // username setter then completes the same object.
                    Credentials = new System.Net.NetworkCredential(string.Empty, value);
                }
                else
                {
                    Credentials.Password = value;
                }
            }
        }

        /// <summary>
        /// Refering to the mail-client: Domain-address of the konnektor to build the fully fledged client-address, if empty, communication is not possible
        /// </summary>
        public string KIM_CM_DomainAddress { get; set; }

        /// <summary>
        /// Refering to the mail-client: Hostname or - if that can not be resolved - IP adress of konnektor with which to connect, if empty, communication is not possible
        /// </summary>
        public string KIM_CM_HostnameOrIP { get; set; }

        /// <summary>
        /// Refering to the mail-client: Dynamic port provided by the konnektor to allow mail-communication on incoming format, if 0 or smaller mail-communication is not possible
        /// </summary>
        public int KIM_CM_PortPOP3 { get; set; }

        /// <summary>
        /// Refering to the mail-client: Static port provided by the konnektor to allow mail-communication on outgoing format, if 0 or smaller mail-communication is not possible
        /// </summary>
        public int KIM_CM_PortSMTP { get; set; }

        public bool RelaxServerCertificateValidation { get; set; }

        /// <summary>
        /// This object is not technologically invalid if not all data is filled as some data needs to be filled in at different moments of time or work-flow.
        /// The method used to test if all necessary is filled, then marks the whole object as valid.
        /// </summary>
        public bool AreNecessaryFieldsFilled 
        { 
            get 
            {
                if (String.IsNullOrWhiteSpace(KIM_CM_DomainAddress))
                    return false;
                if (String.IsNullOrWhiteSpace(KIM_CM_HostnameOrIP))
                    return false;
                // Ports below 1 mark the account as not yet usable; the upper port range is not
                // checked here.
                if (KIM_CM_PortPOP3 < 1)
                    return false;
                if (KIM_CM_PortSMTP < 1)
                    return false;
                // The connector context must exist and pass its own minimal-settings check.
                if (KonnektorKontext == null || !KonnektorKontext.AssertMinimalSettings())
                    return false;
                if (Credentials == null || !AssertCredentialsAreFilled)
                    return false;
                return true; 
            } 
        }

        /// <summary>
        /// for Pop3, this is the full username needed for an apacheMailserver including noninterpretable signs applicable with .net smtp and pop3-clients
        /// </summary>
        /// <param name="Pop3"></param>
        /// <returns></returns>
        public string GetFullUsernameForKIM(bool Pop3)
        {
            var userNameBuilder = new System.Text.StringBuilder();

            // Credentials must be set before calling; a null Credentials throws a
            // NullReferenceException here rather than the ArgumentNullException below.
            if (String.IsNullOrEmpty(Credentials.UserName))
            {
                throw new ArgumentNullException("Username");
            }

            //Try to get data from connector context
            if (KonnektorKontext == null)
            {
                throw new ArgumentNullException("Konnektor-Kontext");
            }

            if (String.IsNullOrEmpty(KonnektorKontext.MandantID))
            {
                throw new ArgumentNullException("Mandanten-ID (Konnektor-Kontext)");
            }

            if (String.IsNullOrEmpty(KonnektorKontext.ClientSystemID))
            {
                throw new ArgumentNullException("ClientSystem-ID (Konnektor-Kontext)");
            }

            if (String.IsNullOrEmpty(KonnektorKontext.WorkplaceID))
            {
                throw new ArgumentNullException("Workplace-ID (Konnektor-Kontext)");
            }

            //Get the dirty rest
            if (String.IsNullOrEmpty(KIM_CM_DomainAddress))
            {
                throw new ArgumentNullException("Addresse des KIM-Moduls (Konnektor)");
            }

            if (KIM_CM_PortPOP3 < 1)
            {
                throw new ArgumentNullException("Port für eingehende Kommunikation (Konnektor)");
            }

            if (KIM_CM_PortSMTP < 1)
            {
                throw new ArgumentNullException("Port für ausgehende Kommunikation (Konnektor)");
            }

            //Starte building the dirty username, add the dirt in the spirit of:                
            /* any_Mail_Username + "#" + 
             * KV_MailServerHostname_then_Dot_then_yyx_Then_Colon_then_KVMailServerPortnumber+
             * "#" + Konnektor_Mandant_id +
             * "#" + Konnektor_ClientSystem_id +
             * "#" + Konnektor_Workplace_id */
            userNameBuilder.Append(Credentials.UserName);
            // The result has the form user#domain:port#mandant#clientsystem#workplace, e.g.
            // "doc#kim.example:7110#M1#CS1#WP1" for POP3 with port 7110.
            userNameBuilder.Append("#");
            userNameBuilder.Append(KIM_CM_DomainAddress);
            userNameBuilder.Append(":");
            // The port depends on the direction: the POP3 port when Pop3 is true, otherwise the
            // SMTP port.
            userNameBuilder.Append(Pop3 ? KIM_CM_PortPOP3 : KIM_CM_PortSMTP);
            userNameBuilder.Append("#");
            userNameBuilder.Append(KonnektorKontext.MandantID);
            userNameBuilder.Append("#");
            userNameBuilder.Append(KonnektorKontext.ClientSystemID);
            userNameBuilder.Append("#");
            userNameBuilder.Append(KonnektorKontext.WorkplaceID);

            return userNameBuilder.ToString();
        }

        /// <summary>
        /// In any given moment of time, this test might mean that credentials are not filled OR that (at least) the username is not filled as without username, again communication is not possible
        /// </summary>
        public bool AssertCredentialsAreFilled
        {
            get
            {
                if (Credentials == null)
                    return false;
                if (string.IsNullOrWhiteSpace(Credentials.UserName))
                    return false;
                // A password counts as filled only if the secure copy has at least one character,
                // so an empty password set by the username setter fails this check.
                if (Credentials.SecurePassword == null || Credentials.SecurePassword.Length == 0)
                    return false;
                return true;
            }
        }

        public override string ToString()
        {
            // Prefers the friendly name, falls back to the credential username, and returns an
            // empty string when neither is available.
            if (!string.IsNullOrEmpty(AccountFriendlyName))
            {
                return this.AccountFriendlyName;
            }
            else if (Credentials != null)
            {
                return Credentials.UserName;
            }
            return String.Empty;
        }
    }


    public class CommonMailDTO
    {        
        public long MailId { get; set; }
        public long CareProviderId { get; set; }
        public long? CostCenterId { get; set; }

        /// <summary>
        /// identifies if message was sent via the CostCenter-Mailaccount or via an specific MediDokAccount
        /// </summary>
        public bool SentViaPraxisAccount { get; set; }

        /// <summary>
        /// in case of errors, timestamp will be null
        /// </summary>
        public DateTime? Timestamp { get; set; }
        public byte[] MailMimeContent { get; set; }
        public MailDirection MedicalMailDirection { get; set; }
        public MedicalMessageServiceType MailType { get; set; }

        public bool MailIsRead { get; set; }
        public string MimeMsgId { get; set; }

        public long? PatientId { get; set; }

        public List<CommonMailMetadata> MetaData { get; set; }

        public bool HasMetaData(CommonMailMetadataType whichType)
        {
            // A null or empty metadata list means no value of any type.
            if (MetaData.IsNullOrEmpty())
                return false;
            return !GetMetaData(whichType).IsNullOrEmpty();
        }

        /// <summary>
        /// Return the single value mostly used metadata values
        /// </summary>
        /// <param name="whichType"></param>
        /// <returns></returns>
        public string GetSingleOrFirstMetaDataValue(CommonMailMetadataType whichType)
        {
            var values = GetMetaData(whichType);

            if (values.IsNullOrEmpty())
                return null;

            // Returns the first distinct value in list order, not a specific preferred one.
            return values[0];
        }

        /// <summary>
        /// Returns a unique(!) liste of values for the given Metadata type (with no matches a null object)
        /// </summary>
        /// <param name="whichType"></param>
        /// <returns></returns>
        public List<string> GetMetaData(CommonMailMetadataType whichType)
        {

            // Returns null, never an empty list, both when no metadata exists and when nothing
            // matches the type.
            if (MetaData.IsNullOrEmpty())
                return null;

            var foundList = MetaData.FindAll(md => md.MetadataType == whichType);
            if (!foundList.IsNullOrEmpty())
            {
                List<string> valueList = new List<string>();
                foreach (CommonMailMetadata md in foundList)
                {
                    // Duplicate values are dropped; the remaining values keep their first-seen
                    // order.
                    if (!valueList.Contains(md.MetadataValue))
                    {
                        valueList.Add(md.MetadataValue);
                    }
                }
                return valueList;
            }
            else
            {
                return null;
            }

        }

        public SignedDocumentDTO SignedDocument { get; set; }
        public string PatientDisplayName { get; set; }
        public string PatientBirthday { get; set; }
        /// <summary>
        /// Not persisted values (for frontent handling only)
        /// </summary>

        /// <summary>
        /// true, wenn im Archiv des Bearbeiters liegend
        /// (z. B. false, wenn im Posteingang liegend)
        /// </summary>
        public bool IsInArchive { get; set; }

        /// <summary>
        /// Database-Limit based length and value set by the fronted
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string ArchivingComment { get; set; }

    }
}
