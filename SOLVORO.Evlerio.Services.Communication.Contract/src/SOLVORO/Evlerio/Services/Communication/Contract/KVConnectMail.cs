/*
 * Extends the framework mail message with storage metadata (read flag, record ID, direction,
 * service type, backup ID, encryption flag), a detached S/MIME signature part and a
 * Datenannahmestelle, and moves that data between three forms. The string constructor reads a
 * private XML layout and ToPseudoMimeXml writes it; the readers look up lowercase element names
 * first. ParseRawHeaderString fills the same properties from raw header text, and ToMimeMessage
 * together with GetAllHeaders emits MIME text. Signed mail is taken apart by GetMimeParts and
 * ParseRawMimePartString, and UnwrapSignedMessage and
 * SplitMailContentAndSignatureFromPkcsSignedMultipart build on them. The Headers collection is
 * shared state: Message-ID, Date, Content-Disposition and Content-Transfer-Encoding live there,
 * several getters read or add entries, and the stored content type drives the IsPkcsSigned,
 * IsMultipart and IsSMimeEnvelopedData checks.
 */
using System;
using System.Net.Mail;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;
using System.Net.Mime;
using System.Linq;
using System.Diagnostics;
using System.Globalization;

namespace SOLVORO.Evlerio.Services.Communication.Contract {
    public class KVConnectMail : System.Net.Mail.MailMessage {

        /// <summary>
        /// Replaced by the XML constructor, by a Content-Type line in ParseRawHeaderString or
        /// through MailContentType. CreateNewMailAndCloneHeaders can set it to null, and the
        /// content-type checks below then return false.
        /// </summary>
        private KVConnectContentType _myContentType = new KVConnectContentType("text/plain; charset=UTF-8"); // Default: text-plain, utf-8
        private MailDirection _mailDirection = MailDirection.OutBound;
        private long _mailID = 0;
        private int _documentVersion = 1;
        private bool _mailIsRead = false;
        /// <summary>
        /// Undefined is the "not known yet" marker: while the stored value stays Undefined, the
        /// KVCApplicationType getter retries the header lookup on every read.
        /// </summary>
        private MedicalMessageServiceType _kvcApplicationType = MedicalMessageServiceType.Undefined;
        private long _careProviderId;
        /// <summary>
        /// Backing copy of the Message-ID header; the MessageId accessors keep it and the header in
        /// step, and the getter prefers the header when both exist.
        /// </summary>
        private string _messageId;
        private bool _isBodyEncrypted = false;
        private string _accountingBackupId;
        private string _notificationbody;
        /// <summary>
        /// Used only by ParseRawMimePartString to tell a header block from content. The pattern is
        /// not anchored, so one "Name: value" line anywhere in the text counts as a match.
        /// </summary>
        private Regex headerPattern = new Regex("[A-Za-z0-9-]+:[ \t]+.+", RegexOptions.Compiled);
        /// <summary>
        /// Splits a header line at the first colon followed by spaces or tabs. A colon with no
        /// whitespace after it does not split, so "Subject: a:b" gives the key "Subject" and the
        /// value "a:b".
        /// </summary>
        private Regex headerKeyValueSeparator = new Regex(":[ \t]+", RegexOptions.Compiled);
        /// <summary>
        /// Finds Date lines in raw header text for TryToDetectCorrectDate. It is not anchored to
        /// the start of a line, so a header whose name ends in "Date" or "date" is also matched
        /// from that point on.
        /// </summary>
        private Regex dateHeaderPattern = new Regex("[Dd]ate:[ \\t]+[^\\r\\n]+", RegexOptions.Compiled);
        /// <summary>
        /// Matches within one line only, since "." does not cross a line break, and greedily up to
        /// the last "&gt;" of that line. FindOriginalMessageID strips the 21-character prefix
        /// "Original-Message-ID: " from the match.
        /// </summary>
        private Regex findOrigMsgId = new Regex("Original-Message-ID: <.*>", RegexOptions.Compiled);

        /// <summary>
        /// The four address-based constructors set UTF-8 for subject and body. The XML constructor
        /// starts from the base defaults instead and takes encodings only from the stored code-page
        /// attributes.
        /// </summary>
        public KVConnectMail() : base() {
            this.SubjectEncoding = Encoding.UTF8;
            this.BodyEncoding = Encoding.UTF8;
        }

        public KVConnectMail(string From, string To)
            : base(From, To) {
            this.SubjectEncoding = Encoding.UTF8;
            this.BodyEncoding = Encoding.UTF8;
        }

        public KVConnectMail(System.Net.Mail.MailAddress From, System.Net.Mail.MailAddress To)
            : base(From, To) {
            this.SubjectEncoding = Encoding.UTF8;
            this.BodyEncoding = Encoding.UTF8;
        }

        public KVConnectMail(string From, string To, string Subject, string Body) : base(From, To, Subject, Body) {
            this.SubjectEncoding = Encoding.UTF8;
            this.BodyEncoding = Encoding.UTF8;
        }



        /// <summary>
        /// Rebuilds a mail from the XML written by ToPseudoMimeXml. Malformed XML throws from the
        /// InnerXml assignment, and so do invalid addresses, content types or Base64 content
        /// further down. Attribute values that fail TryParse are ignored and leave the field
        /// defaults in place. Attachments, headers, the detached signature and the
        /// Datenannahmestelle are restored in that order.
        /// </summary>
        public KVConnectMail(string completeMimeMailinXml) : base() {
            XmlDocument d = new XmlDocument();
            d.InnerXml = completeMimeMailinXml;
            XmlNode n = d.DocumentElement;
            if (n.Attributes != null) {
                if (n.Attributes["isread"] != null) {
                    bool b = false;
                    if (bool.TryParse(n.Attributes["isread"].Value, out b)) {
                        this.MailIsRead = b;
                    }
                }
                if (n.Attributes["docversion"] != null) {
                    int i = 0;
                    if (Int32.TryParse(n.Attributes["docversion"].Value, out i)) {
                        DocumentVersion = i;
                    }
                }
                if (n.Attributes["mailid"] != null) {
                    long l = 0;
                    if (long.TryParse(n.Attributes["mailid"].Value, out l)) {
                        MailID = l;
                    }
                }
                if (n.Attributes["maildirection"] != null) {
                    int i = 0;
                    if (Int32.TryParse(n.Attributes["maildirection"].Value, out i)) {
                        // Only 0 maps to OutBound; any other integer, such as 1 or 7, becomes
                        // InBound. ToPseudoMimeXml writes the enum's integer value.
                        Direction = (i == 0 ? MailDirection.OutBound : MailDirection.InBound);
                    }
                }
                if (n.Attributes["mailtype"] != null) {
                    int i = 0;
                    if (Int32.TryParse(n.Attributes["mailtype"].Value, out i)) {
                        MedicalMessageServiceType s;
                        // The integer is turned back into a string so that Enum.TryParse can read
                        // it. A numeric string parses even when no member has that value, so an
                        // unknown number is stored as it is.
                        if (Enum.TryParse(i.ToString(), out s)) {
                            KVCApplicationType = s;
                        }
                    }
                }
                if (n.Attributes["bodyencrypted"] != null) {
                    bool b = false;
                    if (bool.TryParse(n.Attributes["bodyencrypted"].Value, out b)) {
                        IsBodyEncrypted = b;
                    }
                }

            }
            // GetValueFromNode returns null for a missing or whitespace-only element, so an absent
            // backupid leaves AccountingBackupId null.
            var s0 = GetValueFromNode(n, "BackupId");
            AccountingBackupId = s0;

            // MailAddressCollection.Add(string) accepts a comma-separated list, which matches the
            // To.ToString() form written by ToPseudoMimeXml.
            var s1 = GetValueFromNode(n, "To");
            if (!string.IsNullOrEmpty(s1)) {
                this.To.Add(s1);
            }
            // Takes a single address only; a value that MailAddress cannot parse throws out of the
            // constructor.
            var s2 = GetValueFromNode(n, "From");
            if (!string.IsNullOrEmpty(s2)) {
                From = new System.Net.Mail.MailAddress(s2);
            }
            var s3 = GetValueFromNode(n, "Cc");
            if (!string.IsNullOrEmpty(s3)) {
                CC.Add(s3);
            }
            // Bcc addresses are kept in CC, in line with the Bcc property, which is the CC
            // collection itself; ToPseudoMimeXml writes no bcc element.
            var s4 = GetValueFromNode(n, "Bcc");
            if (!string.IsNullOrEmpty(s4)) {
                CC.Add(s4);
            }
            var s5 = GetValueFromNode(n, "MailContentType");
            if (!string.IsNullOrEmpty(s5)) {
                MailContentType = new KVConnectContentType(s5);
            }
            // Only one reply-to address is restored, just as ToPseudoMimeXml writes only the first
            // entry of ReplyToList.
            var s6 = GetValueFromNode(n, "ReplyTo");
            if (!string.IsNullOrEmpty(s6)) {
                this.ReplyToList.Add(new System.Net.Mail.MailAddress(s6));
            }
            var s7 = GetValueFromNode(n, "Sender");
            if (!string.IsNullOrEmpty(s7)) {
                this.Sender = new System.Net.Mail.MailAddress(s7);
            }
            // Going through the MessageId setter also writes the Message-ID header. The lookup
            // tries "message-id", "Message-Id" and "MESSAGE-ID" in that order.
            var s8 = GetValueFromNode(n, "Message-Id");
            if (!string.IsNullOrEmpty(s8)) {
                MessageId = s8;
            }
            // Subject and Body use GetNodeFromTagName instead of GetValueFromNode so that their
            // attributes can be read and an empty element still sets empty text.
            var s9 = GetNodeFromTagName(n, "Subject");
            if (s9 != null) {
                this.Subject = s9.InnerText;
                if (s9.Attributes != null) {
                    XmlAttribute i = s9.Attributes["encoding"];
                    if (i == null) {
                        i = s9.Attributes["Encoding"];
                    }

                    if (i != null) {
                        int ii = 0;
                        if (int.TryParse(i.Value, out ii)) {
                            // The attribute holds a code page number as written by
                            // ToPseudoMimeXml, for example 65001 for UTF-8. Encoding.GetEncoding
                            // throws for a number it does not support.
                            SubjectEncoding = Encoding.GetEncoding(ii);
                        }
                    }
                }
            }

            var s10 = GetNodeFromTagName(n, "Body");
            if (s10 != null) {
                this.Body = s10.InnerText;
                if (s10.Attributes != null) {
                    XmlAttribute i = s10.Attributes["encoding"];
                    if (i == null) {
                        i = s10.Attributes["Encoding"];
                    }
                    if (i != null) {
                        int ii = 0;
                        if (int.TryParse(i.Value, out ii)) {
                            BodyEncoding = Encoding.GetEncoding(ii);
                        }
                    }
                    if (s10.Attributes["ishtml"] != null) {
                        bool b = false;
                        if (bool.TryParse(s10.Attributes["ishtml"].Value, out b)) {
                            IsBodyHtml = b;
                        }
                    }
                }
            }

            // The element name is spelled "attachtments" on both the read and the write side, and
            // this XPath lookup is exact and case-sensitive. All plain attachments are added
            // before all kvcattachment ones, so the original mixed order of the two kinds is not
            // kept.
            var s11 = n.SelectSingleNode("attachtments");
            if (s11 != null) {
                XmlNodeList l = s11.SelectNodes("attachment");
                foreach (XmlNode nAtt in l) {
                    bool kvcAtt = false;
                    CreateAttachmentFromXmlNode(nAtt, kvcAtt);
                }

                XmlNodeList kl = s11.SelectNodes("kvcattachment");
                foreach (XmlNode nAtt in kl) {
                    bool kvcAtt = true;
                    CreateAttachmentFromXmlNode(nAtt, kvcAtt);
                }
            }
            //read headers
            var u = GetNodeFromTagName(n, "Headers");
            // Headers are read after the typed fields, so entries such as X-KVC-Dienstkennung are
            // in place before the service type is derived at the end of the constructor.
            if (u != null) {
                XmlNodeList j = u.SelectNodes("header");
                foreach (XmlNode nHeader in j) {
                    if (nHeader.Attributes != null && nHeader.Attributes["key"] != null) {
                        string key = nHeader.Attributes["key"].Value;
                        string header = nHeader.InnerText;
                        this.Headers.Add(key, header);
                    }

                }
            }
            //version 2009-07-30: check for detached signature
            var m = GetNodeFromTagName(n, "Detached-Signature");
            // A fresh KVConnectMimePart gets only the pieces that are present. Content-type and
            // disposition strings that the framework classes cannot parse throw, while an unknown
            // transfer-encoding name is ignored.
            if (m != null) {
                KVConnectMimePart mSigp = new KVConnectMimePart();
                var m0 = GetNodeFromTagName(m, "Signature-ContentType");
                if (m0 != null) {
                    mSigp.MessageContentType = new System.Net.Mime.ContentType(m0.InnerText);
                }
                var m1 = GetNodeFromTagName(m, "Signature-Disposition");
                if (m1 != null) {
                    mSigp.MessageDisposition = new System.Net.Mime.ContentDisposition(m1.InnerText);
                }
                var m2 = GetNodeFromTagName(m, "Signature-TransferEncoding");
                if (m2 != null) {
                    TransferEncoding t = TransferEncoding.Unknown;
                    if (Enum.TryParse(m2.InnerText, out t)) {
                        mSigp.MessageTransferEncoding = t;
                    }
                }
                var m3 = GetNodeFromTagName(m, "Signature-Content");
                if (m3 != null) {
                    mSigp.MessageContent = m3.InnerText;
                }
                this._detachedSignaturePart = mSigp;
            }

            // Each child is optional. kvconnecttype is cast without checking that it names a
            // member. lastvalidfrom is parsed with the current culture, the same culture
            // ToPseudoMimeXml formats it with, so a round trip depends on both sides sharing it.
            var o = GetNodeFromTagName(n, "datenannahmestelle");
            if (o != null) {
                MedicalMessagingDatenannahmestelle das = new MedicalMessagingDatenannahmestelle();
                var m0 = GetNodeFromTagName(o, "kvconnectmailaddress");
                if (m0 != null) {
                    das.KVConnectMailaddress = m0.InnerText;
                }
                var m1 = GetNodeFromTagName(o, "isuptodate");
                if (m1 != null) {
                    bool b = true;
                    if (bool.TryParse(m1.InnerText, out b)) {
                        das.IsUptoDate = b;
                    }
                }
                var m2 = GetNodeFromTagName(o, "kvconnecttype");
                if (m2 != null) {
                    int i = 0;
                    if (Int32.TryParse(m2.InnerText, out i)) {
                        das.KVConnectType = (MedicalMessageServiceType)i;
                    }
                }
                var m3 = GetNodeFromTagName(o, "lastvalidfrom");
                if (m3 != null) {
                    DateTime dt;
                    if (DateTime.TryParse(m3.InnerText, out dt)) {
                        das.LastValidFrom = dt;
                    }
                }
                var m4 = GetNodeFromTagName(o, "serviceversion");
                if (m4 != null) {
                    das.ServiceVersion = m4.InnerText;
                }
                var m5 = GetNodeFromTagName(o, "spezifikaflags");
                if (m5 != null) {
                    long i = 0;
                    if (long.TryParse((m5.InnerText), out i)) {
                        das.SpezifikaFlags = (KVConnectSpezifika)i;
                    }
                }
                this.Datenannahmestelle = das;
            }

            // Runs last so that the headers restored above are available. A type other than
            // Undefined read from the mailtype attribute is kept as it is.
            if (KVCApplicationType == MedicalMessageServiceType.Undefined) {
                TryToRetrieveMailTypeFromHeaders();
            }
        }

        /// <summary>
        /// Tries the lowercase name, then the name as given, then uppercase, so "Message-Id" is
        /// looked up as "message-id", "Message-Id" and "MESSAGE-ID". Other mixed casings are not
        /// found. Returns null when no element exists or when its text is empty or whitespace.
        /// </summary>
        private string GetValueFromNode(XmlNode rootnode, string originalTagName) {
            XmlNode r = rootnode.SelectSingleNode(originalTagName.ToLower());
            if (r == null) {
                r = rootnode.SelectSingleNode(originalTagName);
            }
            if (r == null) {
                r = rootnode.SelectSingleNode(originalTagName.ToUpper());
            }
            if (r == null || String.IsNullOrWhiteSpace(r.InnerText)) {
                return null;
            }
            return r.InnerText;
        }

        /// <summary>
        /// Uses the same three-step name lookup as GetValueFromNode, but returns the node itself,
        /// empty or not, or null when none of the three names exists.
        /// </summary>
        private XmlNode GetNodeFromTagName(XmlNode rootnode, string originalTagName) {
            XmlNode r = rootnode.SelectSingleNode(originalTagName.ToLower());
            if (r == null) {
                r = rootnode.SelectSingleNode(originalTagName);
            }
            if (r == null) {
                r = rootnode.SelectSingleNode(originalTagName.ToUpper());
            }
            return r;
        }

        /// <summary>
        /// Builds one attachment from an attachment or kvcattachment element, whose child names
        /// must be exactly lowercase. isKVCAttachment selects a KVConnectAttachment so that the
        /// content description is kept. An element without both content and contenttype is dropped
        /// without notice, and invalid Base64 or content-type text throws.
        /// </summary>
        private void CreateAttachmentFromXmlNode(XmlNode attmnt, bool isKVCAttachment) {
            string contentId = null;
            XmlNode n = attmnt.SelectSingleNode("contentid");
            if (n != null) {
                contentId = n.InnerText;
            }

            ContentType cType = null;
            XmlNode m = attmnt.SelectSingleNode("contenttype");
            if (m != null) {
                cType = new ContentType(m.InnerText);
            }

            ContentDisposition attTmpCD = null;
            XmlNode attContentDisposition = attmnt.SelectSingleNode("contentdisposition");
            if (attContentDisposition != null) {
                attTmpCD = new ContentDisposition(attContentDisposition.InnerText);
            }

            string fName = null;
            Encoding fNameEncoding = null;
            XmlNode x = attmnt.SelectSingleNode("contentname");
            if (x != null) {
                fName = x.InnerText;
                if (x.Attributes != null && x.Attributes["encoding"] != null) {
                    int i = 0;
                    if (Int32.TryParse(x.Attributes["encoding"].Value, out i)) {
                        fNameEncoding = Encoding.GetEncoding(i);
                    }

                }
            }

            // Enum.Parse throws for a name that is not a TransferEncoding member. The block has
            // only a finally clause, so that exception reaches the caller of the XML constructor.
            TransferEncoding tEnc = TransferEncoding.Unknown;
            XmlNode y = attmnt.SelectSingleNode("transferencoding");
            if (y != null) {
                try {
                    tEnc = (TransferEncoding)Enum.Parse(typeof(TransferEncoding), y.InnerText);
                } finally { }
            }

            string description = null;
            XmlNode z = attmnt.SelectSingleNode("contentdescription");
            if (z != null) {
                description = z.InnerText;
            }
            byte[] content = null;
            XmlNode a = attmnt.SelectSingleNode("content");
            if (a != null) {
                content = Convert.FromBase64String(a.InnerText);
            }

            if (content != null && cType != null) {
                Attachment att = null;
                if (isKVCAttachment) {
                    // The attachment takes the MemoryStream over the decoded bytes. Readers in
                    // this class rewind that stream to position 0 after using it.
                    att = new KVConnectAttachment(new System.IO.MemoryStream(content), cType);
                    ((KVConnectAttachment)att).ContentDescription = description;
                } else {
                    att = new Attachment(new System.IO.MemoryStream(content), cType);
                }

                att.ContentId = contentId;
                att.Name = fName;
                att.NameEncoding = fNameEncoding;
                att.TransferEncoding = tEnc;

                // The parsed disposition is copied field by field into the attachment's own
                // ContentDisposition. Dates equal to DateTime.MinValue and sizes of zero or less
                // are treated as unset and skipped, so they do not overwrite the attachment's
                // values.
                if (attTmpCD != null) {
                    if (attTmpCD.CreationDate != DateTime.MinValue) {
                        att.ContentDisposition.CreationDate = attTmpCD.CreationDate;
                    }
                    att.ContentDisposition.DispositionType = attTmpCD.DispositionType;
                    att.ContentDisposition.FileName = attTmpCD.FileName;
                    att.ContentDisposition.Inline = attTmpCD.Inline;
                    if (attTmpCD.ModificationDate != DateTime.MinValue) {
                        att.ContentDisposition.ModificationDate = attTmpCD.ModificationDate;
                    }
                    if (attTmpCD.ReadDate != DateTime.MinValue) {
                        att.ContentDisposition.ReadDate = attTmpCD.ReadDate;
                    }
                    if (attTmpCD.Size > 0) {
                        att.ContentDisposition.Size = attTmpCD.Size;
                    }
                }
                Attachments.Add(att);
            }
        }

        /// <summary>
        /// Datenannahmestelle für dise Mail.
        /// </summary>
        public MedicalMessagingDatenannahmestelle Datenannahmestelle { get; set; }
        /// <summary>
        /// Gibt die Dokument-Version an.
        /// </summary>
        public int DocumentVersion {
            get { return _documentVersion; }
            set { _documentVersion = value; }
        }
        /// <summary>
        /// Setzt/gibt die eindeutige SenderBackupID zurück.
        /// </summary>
        public string AccountingBackupId {
            get { return _accountingBackupId; }
            set { _accountingBackupId = value; }
        }
        /// <summary>
        /// Setzt/Gibt die Mail-ID im Kim-DB bzw. QM-DB zurück
        /// </summary>
        public long MailID {
            get { return _mailID; }
            set { _mailID = value; }
        }
        /// <summary>
        /// Gibt an, Richtung die die Mail bekommt
        /// </summary>
        public MailDirection Direction {
            get { return _mailDirection; }
            set { _mailDirection = value; }
        }
        /// <summary>
        /// Gibt den Text zum Empfangs-Quittungsbericht(MDN) an.
        /// </summary>
        public string NotificationBody {
            get { return _notificationbody; }
            set { _notificationbody = value; }
        }
        /// <summary>
        /// Gibt den ContentType, wie der Inhalt der Mail vorliegt an.
        /// </summary>
        public KVConnectContentType MailContentType {
            get { return _myContentType; }
            set { _myContentType = value; }
        }
        /// <summary>
        /// Each get parses the header into a new ContentDisposition, so changing the returned
        /// object alters nothing; it must be assigned back through the setter. The lowercase key is
        /// checked before the mixed-case one, and null is returned when neither exists.
        /// </summary>
        public ContentDisposition MailContentDisposition {
            get {
                if (Headers["content-disposition"] != null) {
                    return new ContentDisposition(Headers["content-disposition"]);
                } else if (Headers["Content-Disposition"] != null) {
                    return new ContentDisposition(Headers["Content-Disposition"]);
                } else {
                    return null;
                }
            }
            // Updates whichever existing key is found first, or else adds a lowercase
            // "content-disposition". A null value throws when ToString is called on it.
            set {
                if (Headers["content-disposition"] != null) {
                    Headers["content-disposition"] = value.ToString();
                } else if (Headers["Content-Disposition"] != null) {
                    Headers["Content-Disposition"] = value.ToString();
                } else {
                    Headers.Add("content-disposition", value.ToString());

                }
            }
        }
        /// <summary>
        /// Unknown means there is no Content-Transfer-Encoding header at all. Otherwise the header
        /// text is converted by KVConnectMailUtils.ParseTransferEnc.
        /// </summary>
        public System.Net.Mime.TransferEncoding MailTransferEncoding {
            get {
                string s = "content-transfer-encoding";
                if (Headers[s] == null) {
                    s = "Content-Transfer-Encoding";
                    if (Headers[s] == null) {
                        return TransferEncoding.Unknown;
                    } else {
                        return KVConnectMailUtils.ParseTransferEnc(Headers[s]);
                    }
                } else {
                    return KVConnectMailUtils.ParseTransferEnc(Headers[s]);
                }

            }
            // An Unknown value does not create a missing header, but it is written through to a
            // header that already exists. UnwrapSignedMessage uses this setter to carry the inner
            // part's encoding over.
            set {
                if (Headers["content-transfer-encoding"] != null) {
                    Headers["content-transfer-encoding"] = KVConnectMailUtils.TransferEncodingToString(value);
                } else if (Headers["Content-Transfer-Encoding"] != null) {
                    Headers["Content-Transfer-Encoding"] = KVConnectMailUtils.TransferEncodingToString(value);
                } else {
                    if (!(value == TransferEncoding.Unknown)) {
                        Headers.Add("Content-Transfer-Encoding", KVConnectMailUtils.TransferEncodingToString(value));
                    }
                }
            }
        }
        /// <summary>
        /// Computed from the Date header on each read rather than stored. The text is cut at its
        /// first "(" and parsed with DateTime.TryParse, and null comes back when the header is
        /// missing or cannot be parsed. GetMailDateHeader and ToPseudoMimeXml use the result to
        /// decide whether a date must be made up.
        /// </summary>
        public DateTime? MailDatum {
            get {
                string dString = GetDateStringFromHeader();
                if (!string.IsNullOrEmpty(dString)) {
                    SanitizeDateString(ref dString);
                    DateTime dt;
                    if (DateTime.TryParse(dString, out dt)) {
                        return dt;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Prefers the "Date" key over "date" and returns null, not an empty string, when neither
        /// exists.
        /// </summary>
        private string GetDateStringFromHeader() {
            string _dString = String.Empty;
            string dateHeader = "Date";
            if (Headers[dateHeader] == null) {
                dateHeader = "date";
                if (Headers[dateHeader] == null) {
                    return null;
                } else {
                    _dString = Headers[dateHeader];
                }
            } else {
                _dString = Headers[dateHeader];
            }
            return _dString;
        }

        /// <summary>
        /// Cuts off a trailing comment such as " (CET)" so that the remaining text can be parsed,
        /// then trims the whitespace before it. Only the first "(" counts and everything after it
        /// is dropped. A string that begins with "(" is left unchanged, because p must be greater
        /// than 0.
        /// </summary>
        private void SanitizeDateString(ref string DateString) {
            if (string.IsNullOrEmpty(DateString)) {
                return;
            }
            int p = DateString.IndexOf('(');
            if (p > 0) {
                DateString = DateString.Substring(0, p).Trim();
            }
        }

        /// <summary>
        /// True only when the media type is application/pkcs7-mime or application/x-pkcs7-mime and
        /// the smime-type parameter is enveloped-data, compared without regard to case.
        /// "application/pkcs7-mime; smime-type=signed-data" gives false.
        /// </summary>
        public bool IsSMimeEnvelopedData {
            get {
                if (_myContentType != null && !string.IsNullOrEmpty(_myContentType.MediaType)) {
                    bool primary = string.Compare(_myContentType.MediaType, "application/pkcs7-mime", StringComparison.OrdinalIgnoreCase) == 0
                        || string.Compare(_myContentType.MediaType, "application/x-pkcs7-mime", StringComparison.OrdinalIgnoreCase) == 0;
                    bool secondary = !string.IsNullOrEmpty(_myContentType.SmimeType) && string.Compare(_myContentType.SmimeType, "enveloped-data", StringComparison.OrdinalIgnoreCase) == 0;
                    return primary && secondary;
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// Either casing of Disposition-Notification-To with any non-empty value counts as a
        /// request for a receipt.
        /// </summary>
        public bool SenderWantsMDN {
            get {
                string MDN = Headers["Disposition-Notification-To"];
                if (string.IsNullOrEmpty(MDN)) {
                    MDN = Headers["disposition-notification-to"];
                }
                return !string.IsNullOrEmpty(MDN);
            }
        }

        /// <summary>
        /// True only for multipart/signed whose protocol parameter names a PKCS#7 signature, with
        /// or without the x- prefix. UnwrapSignedMessage and
        /// SplitMailContentAndSignatureFromPkcsSignedMultipart take effect only when this holds.
        /// </summary>
        public bool IsPkcsSigned {
            get {
                if (_myContentType != null && !string.IsNullOrEmpty(_myContentType.MediaType)) {
                    bool primary = string.Compare(_myContentType.MediaType, "multipart/signed", true, System.Globalization.CultureInfo.InvariantCulture) == 0;

                    bool secondary = !string.IsNullOrEmpty(_myContentType.Protocol) && (string.Compare(_myContentType.Protocol, "application/x-pkcs7-signature", true, System.Globalization.CultureInfo.InvariantCulture) == 0
                        || string.Compare(_myContentType.Protocol, "application/pkcs7-signature", true, System.Globalization.CultureInfo.InvariantCulture) == 0);
                    return primary && secondary;
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// Looser than IsMultipartReport: any media type that contains "multipart", such as
        /// multipart/mixed or multipart/signed, returns true.
        /// </summary>
        public bool IsMultipartMessage {
            get {
                if (_myContentType != null && !string.IsNullOrEmpty(_myContentType.MediaType)) {
                    return (_myContentType.MediaType.ToLower().Contains("multipart"));
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// An exact, case-insensitive match on multipart/report. ToMimeMessage uses it to choose
        /// the receipt layout, and IsReply uses it to treat the mail as a reply.
        /// </summary>
        public bool IsMultipartReport {
            get {
                if (_myContentType != null && !string.IsNullOrEmpty(_myContentType.MediaType)) {
                    return (string.Compare(_myContentType.MediaType, "multipart/report", StringComparison.OrdinalIgnoreCase) == 0);
                } else {
                    return false;
                }
            }
        }

        private SignatureVerificationStatus _signatureValid = SignatureVerificationStatus.Unknown;
        /// <summary>
        /// Filled by the XML constructor, by UnwrapSignedMessage on the new mail or by the setter,
        /// and written back by ToPseudoMimeXml. Mails created by CreateNewMailAndCloneHeaders share
        /// it by reference.
        /// </summary>
        private KVConnectMimePart _detachedSignaturePart = null;

        /// <summary>
        /// Gibt die Message-ID der Mail an.
        /// </summary>
        public string MessageId {
            // The getter can change Headers. A value found in a header is copied into _messageId,
            // and when only _messageId holds one, the Message-ID header is added back. Reading
            // MessageId, as ToPseudoMimeXml does, therefore keeps the two in step.
            get {
                if (Headers["Message-ID"] != null) {
                    _messageId = Headers["Message-ID"];
                } else if (Headers["message-id"] != null) {
                    _messageId = Headers["message-id"];
                } else if (!string.IsNullOrEmpty(_messageId)) {
                    Headers.Add("Message-ID", _messageId);
                }
                return _messageId;
            }
            // A lowercase "message-id" key is removed before "Message-ID" is added, so that the
            // value is stored under a single spelling.
            set {
                _messageId = value;
                if (Headers["Message-ID"] == null) {
                    if (Headers["message-id"] != null) {
                        Headers.Remove("message-id");
                    }
                    Headers.Add("Message-ID", _messageId);
                } else {
                    Headers["Message-ID"] = _messageId;
                }
            }
        }
        /// <summary>
        /// Gibt die Careproviderid an.
        /// </summary>
        public long CareProviderId {
            get {
                return _careProviderId;
            }
            set {
                _careProviderId = value;
            }
        }
        public bool MailIsRead {
            get { return _mailIsRead; }
            set { _mailIsRead = value; }
        }
        /// <summary>
        /// Gibt die Signaturprüfung an.
        /// </summary>
        public SignatureVerificationStatus SignatureIsValid {
            // Starts as Unknown. Nothing in this class sets it except this setter, and neither the
            // XML form nor CreateNewMailAndCloneHeaders carries it.
            get { return _signatureValid; }
            set { _signatureValid = value; }
        }
        /// <summary>
        /// Gibt ein Mime-Objekt welches den Signaturteil einer multipart/signed E-Mail enthält.
        /// </summary>
        public KVConnectMimePart DetachedSignaturePart {
            get { return _detachedSignaturePart; }
            set { _detachedSignaturePart = value; }
        }

        /// <summary>
        /// Only forwards to the base property. Because it hides rather than overrides, a caller
        /// that holds the object as MailMessage bypasses this accessor but gets the same value.
        /// </summary>
        public new bool IsBodyHtml {
            get { return base.IsBodyHtml; }
            set {
                base.IsBodyHtml = value;
            }
        }
        /// <summary>
        /// Synonym für CC
        /// </summary>
        public MailAddressCollection Bcc {
            // Hides MailMessage.Bcc and returns the CC collection itself, so anything added here
            // is sent as CC. The setter merges the given addresses into CC, skips ones already
            // there and never removes existing entries.
            get { return this.CC; }
            set {
                foreach (MailAddress ma in value) {
                    if (!this.CC.Contains(ma)) {
                        this.CC.Add(ma);
                    }
                }
            }
        }
        /// <summary>
        /// Gibt die Patienten-ID an.
        /// </summary>
        public long? PatientID { get; set; }


        /// <summary>
        /// Gibt den Dienst-Typ der Mail an; ist er nicht gesetzt, wird er aus den Headern ermittelt.
        /// </summary>
        public MedicalMessageServiceType KVCApplicationType {
            // Lazy: while the stored type is Undefined, each read calls
            // TryToRetrieveMailTypeFromHeaders, which may call the setter. A type set explicitly,
            // for example from the mailtype attribute, takes precedence over the headers.
            get {
                if (_kvcApplicationType == MedicalMessageServiceType.Undefined) {
                    TryToRetrieveMailTypeFromHeaders();
                }
                return _kvcApplicationType;
            }
            set { _kvcApplicationType = value; }
        }

        public bool IsBodyEncrypted {
            get { return _isBodyEncrypted; }
            set { _isBodyEncrypted = value; }
        }

        /// <summary>
        /// True only for a TESTAbrechnung mail with exactly two attachments, one of them an
        /// application/xml attachment named begleitdatei.xml whose parsed OneClickBegleitdatei has
        /// IsTestabrechnung set. The attachment stream is rewound before and after copying, so
        /// later readers start at byte 0. When no such attachment exists, the result is false.
        /// </summary>
        public bool IsTestabrechnung {
            get {
                if (KVCApplicationType == MedicalMessageServiceType.TESTAbrechnung) {
                    if (Attachments.Count == 2) {
                        bool bl2 = false;

                        foreach (Attachment att in Attachments) {
                            if ((string.Compare(att.ContentType.MediaType, "application/xml", StringComparison.InvariantCultureIgnoreCase) == 0)
                                && (string.Compare(att.Name, "begleitdatei.xml", StringComparison.InvariantCultureIgnoreCase) == 0)) {
                                att.ContentStream.Position = 0;
                                MemoryStream beglms = new MemoryStream();
                                att.ContentStream.CopyTo(beglms);
                                beglms.Position = 0;
                                att.ContentStream.Position = 0;

                                using (StreamReader srd = new StreamReader(beglms)) {
                                    string xml = srd.ReadToEnd();
                                    srd.Close();
                                    OneClickBegleitdatei obgd = new OneClickBegleitdatei();
                                    obgd.FromXml(xml);
                                    bl2 = obgd.IsTestabrechnung;
                                    break;
                                }
                            }
                        }
                        return bl2;
                    } else {
                        return false;
                    }
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// The X-KVC-Dienstkennung header takes precedence. Without it, an In-Reply-To header on a
        /// multipart/report mail marks a GenericMDN. In every other case, and when parsing throws,
        /// the type stays as it was, so an Undefined type is retried on the next read.
        /// </summary>
        private void TryToRetrieveMailTypeFromHeaders() {
            try {
                if (this.Headers.HasKeys()) {
                    if (this.Headers["X-KVC-Dienstkennung"] != null) {
                        this.KVCApplicationType = KIM_KVC_CommonContractUtils.ParseDienstkennung(this.Headers["X-KVC-Dienstkennung"]);
                    } else if (this.Headers["In-Reply-To"] != null) {
                        if (this.IsMultipartReport) {
                            this.KVCApplicationType = MedicalMessageServiceType.GenericMDN;
                        }
                    }
                }
            } catch { }
        }


        /// <summary>
        /// Parst den RawHeaderString - nicht alle Header werden abgebildet!
        /// </summary>
        public void ParseRawHeaderString(string rawHeaders) {

            // Unfolds continuation lines that start with a tab by deleting the line break and the
            // tab with no space in between, so "Subject: a\r\n\tb" becomes "Subject: ab".
            // Continuation lines that start with a space are not joined and are handled as lines
            // of their own.
            rawHeaders = rawHeaders.Replace("\r\n\t", "");
            rawHeaders = rawHeaders.Replace("\r\t", "");
            // Splitting on CR and LF separately, with empty entries removed, yields one entry per
            // header line whatever the line-ending style.
            string[] arrHeaders = rawHeaders.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string sa in arrHeaders) {
                // A line without a colon followed by whitespace, such as a space-folded
                // continuation, is skipped without a trace message.
                if (headerKeyValueSeparator.IsMatch(sa)) {
                    string[] saa = headerKeyValueSeparator.Split(sa, 2);
                    string key;
                    string val;
                    if (saa.Length >= 2) {
                        key = saa[0].Trim();
                        val = saa[1].Trim();
                        // Empty keys or values, such as "X-Foo: " trimmed to nothing, are logged
                        // to Trace and skipped.
                        if (string.IsNullOrEmpty(key)) {
                            Trace.WriteLine(string.Format("    {0}: warning, empty header-key. Value: '{1}', skipping line.", DateTime.Now.ToString(), val));
                            continue;
                        } else if (string.IsNullOrEmpty(val)) {
                            Trace.WriteLine(string.Format("    {0}: warning, empty header-value. Key: '{1}', skipping line.", DateTime.Now.ToString(), key));
                            continue;
                        }
                        // Only a value that is exactly one MIME encoded word is decoded.
                        // "=?UTF-8?B?<text>?=" splits at "?" into five pieces: "=", charset,
                        // encoding letter, text and "=". Text around the word, or a second word,
                        // gives a different count, and the value is kept raw.
                        if (val.StartsWith("=?") && val.EndsWith("?=")) {
                            string[] vSa = val.Split('?');
                            if (vSa.Length == 5) {
                                string charset = vSa[1];
                                string encoding = vSa[2];
                                string eVal = vSa[3];
                                Encoding e = Encoding.UTF8;
                                // iso-8859-1 is decoded with code page 1252; every other charset
                                // is decoded as UTF-8.
                                switch (charset.ToLower()) {
                                    case "iso-8859-1":
                                        e = Encoding.GetEncoding(1252);
                                        break;
                                }

                                if (encoding.ToLower() == "q") {
                                    val = KVConnectMailUtils.DecodeQuotedPrintable(eVal, e);
                                } else if (encoding.ToLower() == "b") {
                                    // Invalid Base64 in a B-encoded word throws FormatException
                                    // out of ParseRawHeaderString, because nothing here catches
                                    // it.
                                    byte[] b = Convert.FromBase64String(eVal);
                                    val = e.GetString(b);


                                }
                            }

                        }


                    } else if (saa.Length == 1) {
                        key = saa[0];
                        Trace.WriteLine(string.Format("    {0}: warning, empty header: key: '{1}', skipping line.", DateTime.Now.ToString(), key));
                        continue;
                    } else {
                        Trace.WriteLine(string.Format("    {0}: warning: no useful info, skipping line", DateTime.Now.ToString()));
                        continue;
                    }

                    // Address, subject and content-type lines go into the typed MailMessage
                    // properties, not into Headers. When such a value is rejected, it is kept as a
                    // raw header and logged instead. All other keys, including Message-ID and
                    // Date, land in Headers, where MessageId and MailDatum read them.
                    switch (key.ToLower()) {

                        case "from":
                            try { this.From = new System.Net.Mail.MailAddress(val); } catch {
                                this.Headers.Add(key, val);
                                Trace.WriteLine(string.Format("    {0}: invalid from-header: key: {1}, val: {2}", DateTime.Now.ToString(), key, val));
                            }
                            break;
                        case "to":
                            // To.Add(string) takes a comma-separated list, whereas the bcc and
                            // reply-to branches accept a single address each.
                            try { this.To.Add(val); } catch {
                                this.Headers.Add(key, val);
                                Trace.WriteLine(string.Format("    {0}: invalid to-header: key: {1}, val: {2}", DateTime.Now.ToString(), key, val));
                            }
                            break;
                        case "cc":
                            try { this.CC.Add(val); } catch {
                                this.Headers.Add(key, val);
                                Trace.WriteLine(string.Format("    {0}: invalid CC-header: key: {1}, val: {2}", DateTime.Now.ToString(), key, val));
                            }
                            break;
                        // Bcc addresses are stored in CC, in line with the Bcc property.
                        case "bcc":
                            try { this.CC.Add(new System.Net.Mail.MailAddress(val)); } catch {
                                this.Headers.Add(key, val);
                                Trace.WriteLine(string.Format("    {0}: invalid Bcc-header: key: {1}, val: {2}", DateTime.Now.ToString(), key, val));
                            }
                            break;
                        case "subject":
                            try { this.Subject = val; } catch {
                                this.Headers.Add(key, val);
                                Trace.WriteLine(string.Format("    {0}: invalid Subject-header: key: {1}, val: {2}", DateTime.Now.ToString(), key, val));
                            }
                            break;
                        case "reply-to":
                            try { this.ReplyToList.Add(new System.Net.Mail.MailAddress(val)); } catch {
                                this.Headers.Add(key, val);
                                Trace.WriteLine(string.Format("    {0}: invalid ReplyTo-header: key: {1}, val: {2}", DateTime.Now.ToString(), key, val));
                            }
                            break;
                        case "content-type":
                            try { this.MailContentType = new KVConnectContentType(val); } catch {
                                this.Headers.Add(key, val);
                                Trace.WriteLine(string.Format("    {0}: invalid content-type: key: {1}, val: {2}", DateTime.Now.ToString(), key, val));
                            }
                            break;
                        // Kept as a header so that ToPseudoMimeXml and later lookups see it, and
                        // parsed at once into KVCApplicationType, which then no longer depends on
                        // the header lookup.
                        case "x-kvc-dienstkennung":
                            if (!string.IsNullOrEmpty(val)) {
                                try {
                                    this.Headers.Add(key, val);
                                } catch (Exception e1) {
                                    Trace.WriteLine(string.Format("    {0}: error adding header 'x-kvc-dienstkennung': {1}", DateTime.Now.ToString(), e1.Message));
                                }
                                this.KVCApplicationType = KIM_KVC_CommonContractUtils.ParseDienstkennung(val);
                            } else {
                                Trace.WriteLine(string.Format("    {0}: invalid x-kvc-dienstkennung: value empty", DateTime.Now.ToString()));
                            }
                            break;

                        // Any error from Headers.Add is logged, and that line is dropped.
                        default:
                            try {
                                this.Headers.Add(key, val);
                            } catch (Exception e2) {
                                Trace.WriteLine(string.Format("    {0}: error adding header: {1}", DateTime.Now.ToString(), e2.Message));
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Splits a raw multipart body at "--" plus the boundary and parses each piece, including
        /// any text before the first delimiter. For "\r\n--b\r\nContent-Type:
        /// text/plain\r\n\r\nHi\r\n--b--\r\n" the pieces are "\r\n", the part with content
        /// "Hi\r\n", and "--\r\n". The first gives a part with empty content; the last gives null
        /// and is dropped. Inner multiparts are not split; callers do that themselves.
        /// </summary>
        public List<KVConnectMimePart> GetMimeParts(string RawBody, string boundary) {
            List<KVConnectMimePart> mimeparts = new List<KVConnectMimePart>();
            string[] arrayMimeParts = RawBody.Split(new string[] { "--" + boundary }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string mPart in arrayMimeParts) {
                KVConnectMimePart kpmp = ParseRawMimePartString(mPart);
                if (kpmp != null) {
                    mimeparts.Add(kpmp);
                }
            }
            return mimeparts;
        }

        /// <summary>
        /// Returns the same instance when the mail is not PKCS-signed. Otherwise it builds a new
        /// mail from the outer headers minus content type, disposition, transfer encoding and
        /// MIME-Version. It then fills content type, body, attachments, receipt text and signature
        /// from the signed parts, leaving this mail unchanged.
        /// </summary>
        public KVConnectMail UnwrapSignedMessage() {
            if (this.IsPkcsSigned) {
                KVConnectMail kv = KVConnectMail.CreateNewMailAndCloneHeaders(this, true);
                // The outer boundary comes from the stored content type, so MailContentType must
                // have been set from the Content-Type header before this call.
                List<KVConnectMimePart> mimeParts = this.GetMimeParts(this.Body, this.MailContentType.Boundary);
                foreach (KVConnectMimePart mp in mimeParts) {
                    if (mp.IsMultipartMixed || mp.IsMultipartReport) {
                        List<KVConnectMimePart> innerMimeParts = null;
                        // Uses the boundary from the inner part's content type and falls back to
                        // MyBoundary when that parameter is empty.
                        if (string.IsNullOrEmpty(mp.MessageContentType.Boundary) && !string.IsNullOrEmpty(mp.MyBoundary)) {
                            innerMimeParts = this.GetMimeParts(mp.MessageContent, mp.MyBoundary);
                        } else {
                            innerMimeParts = this.GetMimeParts(mp.MessageContent, mp.MessageContentType.Boundary);
                        }
                        // The wrapped multipart's content type and transfer encoding become those
                        // of the new mail, replacing the null left by the header cloning.
                        kv.MailContentType = new KVConnectContentType(mp.MessageContentType.ToString());
                        kv.MailTransferEncoding = mp.MessageTransferEncoding;

                        foreach (KVConnectMimePart impart in innerMimeParts) {
                            // Inner attachments keep only their bytes and content type; names and
                            // dispositions are not carried over. Base64 parts are decoded, and any
                            // other encoding is stored as the UTF-8 bytes of the text.
                            if (impart.IsAttachment) {
                                byte[] attContent = null;
                                if (impart.MessageTransferEncoding == TransferEncoding.Base64) {
                                    attContent = Convert.FromBase64String(impart.MessageContent);
                                } else {
                                    attContent = Encoding.UTF8.GetBytes(impart.MessageContent);
                                }
                                MemoryStream st = new MemoryStream(attContent);
                                kv.Attachments.Add(new Attachment(st, impart.MessageContentType));
                            } else if (impart.MessageContentType != null && impart.MessageContentType.MediaType != null
                                && string.Compare(impart.MessageContentType.MediaType, "message/disposition-notification", true, CultureInfo.InvariantCulture) == 0) {
                                // A disposition notification becomes NotificationBody. The type is
                                // then set to GenericMDN unless it already names one of the three
                                // specific MDN types.
                                kv.NotificationBody = impart.MessageContent;
                                if (kv.KVCApplicationType != MedicalMessageServiceType.eArztbriefMDN &&
                                    kv.KVCApplicationType != MedicalMessageServiceType.OneClickMDN &&
                                    kv.KVCApplicationType != MedicalMessageServiceType.eNachrichtMDN) {
                                    kv.KVCApplicationType = MedicalMessageServiceType.GenericMDN;
                                }
                            } else {
                                // Every other non-blank inner part is written to Body, so when
                                // there are several, the last one wins.
                                if (!String.IsNullOrWhiteSpace(impart.MessageContent)) {
                                    kv.Body = impart.MessageContent;
                                }
                            }
                        }
                    } else if (!mp.IsSignature && mp.MessageContentType != null && !String.IsNullOrWhiteSpace(mp.MessageContent)) {
                        // A plain, non-multipart signed part becomes the body directly, with its
                        // own content type and transfer encoding.
                        kv.MailContentType = new KVConnectContentType(mp.MessageContentType.ToString());
                        kv.MailTransferEncoding = mp.MessageTransferEncoding;
                        kv.Body = mp.MessageContent;
                    }
                    // Signature parts are kept whole, so that ToPseudoMimeXml can store their
                    // content type, disposition, encoding and content.
                    if (mp.IsSignature) {
                        kv.DetachedSignaturePart = mp;
                    }
                }
                return kv;
            } else {
                return this;
            }
        }


        /// <summary>
        /// Splits one boundary-delimited piece into headers and content at the first blank line.
        /// Returns null for the tail after a closing delimiter, which starts with "--".
        /// Quoted-printable content is decoded as UTF-8 and kept raw if decoding throws. Other
        /// encodings, Base64 included, are left as text for the caller.
        /// </summary>
        private KVConnectMimePart ParseRawMimePartString(string mPart) {
            if (mPart.StartsWith("--\r\n") || mPart.StartsWith("--\r\n\r\n")) {
                return null;
            }

            string[] arrSections = mPart.Split(new string[] { "\r\n\r\n" }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (arrSections.Length < 2) {
                if (arrSections.Length == 1) {
                    string ca = arrSections[0];
                    // With only one section, a piece that opens with a blank line is all content;
                    // any other single section is treated as headers with empty content.
                    if (mPart.StartsWith("\r\n\r\n")) {
                        KVConnectMimePart part = new KVConnectMimePart();
                        if (part.MessageTransferEncoding == TransferEncoding.QuotedPrintable) {
                            try {
                                part.MessageContent = KVConnectMailUtils.DecodeQuotedPrintable(ca, Encoding.UTF8);
                            } catch {
                                part.MessageContent = ca;
                            }

                        } else {
                            part.MessageContent = ca;
                        }

                        return part;
                    } else {
                        KVConnectMimePart kpmp = new KVConnectMimePart();
                        kpmp.ParseRawHeaders(ca);
                        kpmp.MessageContent = "";
                        return kpmp;
                    }

                }
                return null;
            }
            string ra = arrSections[0];
            string rb = arrSections[1];
            KVConnectMimePart p = new KVConnectMimePart();

            //hier bei header/content-Verwechslung entgegenwirken, wenn zu viele \r\n vorneweg sind:
            if (string.IsNullOrWhiteSpace(ra)) {
                // Extra blank lines can push the headers into the second section. If the first
                // section is blank and the second contains a "Name: value" line, the second is
                // read as headers.
                if (headerPattern.IsMatch(rb)) {
                    ra = rb;
                    rb = null;
                }
            } else if (string.IsNullOrWhiteSpace(rb)) {
                // In the other direction, when the content section is blank, a first section with
                // no "Name: value" line is read as content.
                if (!headerPattern.IsMatch(ra)) {
                    rb = ra;
                    ra = null;
                }
            }
            if (!string.IsNullOrWhiteSpace(ra)) {
                p.ParseRawHeaders(ra);
            }

            if (!string.IsNullOrWhiteSpace(rb)) {
                // The transfer encoding comes from the headers parsed just above, so this check
                // must follow ParseRawHeaders.
                if (p.MessageTransferEncoding == TransferEncoding.QuotedPrintable) {
                    try {
                        p.MessageContent = KVConnectMailUtils.DecodeQuotedPrintable(rb, Encoding.UTF8);
                    } catch {
                        p.MessageContent = rb;
                    }
                } else {
                    p.MessageContent = rb;
                }
            } else {
                p.MessageContent = string.Empty;
            }
            return p;
        }

        /// <summary>
        /// Builds MIME text for the mail. OnlyWriteInnerHeaders leaves out the outer headers from
        /// GetAllHeaders, so the result can be nested as a body part inside another message. A mail
        /// without a From address throws.
        /// </summary>
        public string ToMimeMessage(bool OnlyWriteInnerHeaders) {
            if (From == null || String.IsNullOrEmpty(From.Address)) {
                throw new Exception("Absender nicht belegt");
            }
            // A missing Message-ID is generated as "<GUID@sender host>" and stored through
            // MessageId before GetAllHeaders runs, so the new header is part of the output and
            // stays on the mail afterwards.
            if (Headers["Message-ID"] == null) {
                Guid g = Guid.NewGuid();
                string s = "<" + g.ToString() + "@" + From.Host + ">";
                this.MessageId = s;
            }
            StringBuilder sb = OnlyWriteInnerHeaders ? new StringBuilder() : GetAllHeaders();
            // A fresh GUID is used on each call, so two calls on the same mail produce different
            // boundaries.
            string boundary = Guid.NewGuid().ToString();

            // There are three layouts. With attachments, the output is multipart/mixed with the
            // body as its first part. Otherwise it is a multipart/report receipt when the stored
            // content type says so, or else a single part under the stored content type. The body
            // text is written as it is, without encoding.
            if (this.Attachments != null && this.Attachments.Count > 0) {
                sb.Append("Content-Type: multipart/mixed; boundary=\"" + boundary + "\"");
                sb.Append("\r\n");
                sb.Append("Content-Transfer-Encoding: 7bit");
                sb.Append("\r\n");
                sb.Append("\r\n");
                sb.Append("This is a multi-part message in MIME format.");
                sb.Append("\r\n");
                sb.Append("--" + boundary);
                sb.Append("\r\n");
                sb.Append("Content-Type: " + this.MailContentType.ToString());
                sb.Append("\r\n");
                sb.Append("\r\n");
                sb.Append(this.Body);
                sb.Append("\r\n");
                foreach (Attachment att in this.Attachments) {
                    sb.Append("--" + boundary);
                    sb.Append("\r\n");
                    sb.Append("Content-Type: " + att.ContentType.ToString());
                    sb.Append("\r\n");
                    // Always base64, matching the base64 content written below, whatever the
                    // attachment's transfer encoding says.
                    sb.Append("Content-Transfer-Encoding: base64");
                    sb.Append("\r\n");
                    sb.Append("Content-Disposition: " + att.ContentDisposition.ToString());
                    if ((att is KVConnectAttachment) && !string.IsNullOrEmpty(((KVConnectAttachment)att).ContentDescription)) {
                        sb.Append("\r\n");
                        sb.Append("Content-Description: " + ((KVConnectAttachment)att).ContentDescription);
                    }
                    sb.Append("\r\n");
                    sb.Append("\r\n");
                    sb.Append(this.GetBase64FromContentStream(att));
                    sb.Append("\r\n");
                }


                sb.Append("--" + boundary + "--");
                sb.Append("\r\n");
            } else if (this.IsMultipartReport) {
                // The report carries Body as a first part without its own Content-Type line,
                // followed by NotificationBody as message/disposition-notification.
                sb.Append("Content-Type: multipart/report; report-type=disposition-notification; boundary=\"" + boundary + "\"");
                sb.Append("\r\n");
                sb.Append("\r\n");
                sb.Append("--" + boundary);
                sb.Append("\r\n");
                sb.Append("\r\n");
                sb.Append(this.Body);
                sb.Append("\r\n");
                sb.Append("\r\n");
                sb.Append("--" + boundary);
                sb.Append("\r\n");
                sb.Append("Content-Type: message/disposition-notification");
                sb.Append("\r\n");
                sb.Append("\r\n");
                sb.Append(this.NotificationBody);
                sb.Append("\r\n");
                sb.Append("\r\n");
                sb.Append("--" + boundary + "--");
                sb.Append("\r\n");
            } else {
                // The stored MailContentType, which must not be null here, is written as the
                // top-level content type.
                sb.Append("Content-Type: " + this.MailContentType.ToString());
                sb.Append("\r\n");
                sb.Append("\r\n");
                sb.Append(this.Body);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads the whole seekable attachment stream into a buffer of its Length, placing each
        /// byte at Position minus one. The stream is rewound before and after, so the attachment
        /// can be read again. InsertLineBreaks wraps the output at 76 characters, so 100 bytes give
        /// 136 characters on two lines of 76 and 60.
        /// </summary>
        private string GetBase64FromContentStream(Attachment attachment) {
            attachment.ContentStream.Position = 0;
            byte[] arrContent = new byte[attachment.ContentStream.Length];
            int i = 0;
            while (i != -1) {
                i = attachment.ContentStream.ReadByte();
                if (i != -1) {
                    arrContent[attachment.ContentStream.Position - 1] = (byte)i;
                }
            }
            attachment.ContentStream.Position = 0;

            return Convert.ToBase64String(arrContent, Base64FormattingOptions.InsertLineBreaks);

        }

        /// <summary>
        /// Returns the raw bytes of the signed content and, through signaturePart, the
        /// Base64-decoded signature bytes. Both are null when the mail is not PKCS-signed. The
        /// content bytes are taken from the raw piece, not from the parsed part, so its headers and
        /// line breaks are kept as they were signed.
        /// </summary>
        public byte[] SplitMailContentAndSignatureFromPkcsSignedMultipart(out byte[] signaturePart) {
            signaturePart = null;
            if (!this.IsPkcsSigned) {
                return null;
            }
            string boundary = "--" + MailContentType.Boundary;
            byte[] contentPart = null;
            // Pieces are handled in order, and each non-signature piece overwrites contentPart.
            // Take a preamble "\r\n", the content piece, the signature piece and the "--\r\n"
            // tail: the preamble first yields empty bytes, the content piece replaces them, and
            // the tail is null and skipped.
            string[] pkcsSplittedString = this.Body.Split(new string[] { boundary }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string impart in pkcsSplittedString) {
                KVConnectMimePart p = ParseRawMimePartString(impart);
                if (p != null) {
                    if (p.IsSignature) {
                        signaturePart = Convert.FromBase64String(p.MessageContent);
                    } else {
                        //dieses XXXX\r\n\r\n-Zeug nervt - hier wird sichergestellt, dass der MessageContent im rohen Mimepart korrekt erfasst wurde - durch die Split-Funktion fallen \r\n\r\n drauf wo sie nicht hingehören.
                        string simpart = string.Empty;
                        // Only a piece that begins with CRLF, as it does right after a boundary
                        // line, is copied; any other piece leaves simpart empty. The piece
                        // "\r\nContent-Type: text/plain\r\n\r\nHi\r\n" ends up as "Content-Type:
                        // text/plain\r\n\r\nHi".
                        if (impart.StartsWith("\r\n")) {
                            simpart = impart.Substring(2);
                        }
                        // The last CRLF before the next boundary belongs to the delimiter, not to
                        // the signed content, so it is removed.
                        if (simpart.EndsWith("\r\n")) {
                            simpart = simpart.Substring(0, simpart.Length - 2);
                        }
                        contentPart = Encoding.UTF8.GetBytes(simpart);
                    }
                }
            }
            return contentPart;
        }

        /// <summary>
        /// Writes the XML layout that the string constructor reads back. Flags and IDs go into root
        /// attributes. Addresses, content type, subject and body go into lowercase CDATA elements,
        /// with code pages as numbers. Attachments follow as Base64, then all headers, the detached
        /// signature and the Datenannahmestelle. From must be set. Reading MessageId and
        /// KVCApplicationType here can add a header or set the type, and a Date header may be
        /// added, so the mail itself can change.
        /// </summary>
        public string ToPseudoMimeXml() {
            XmlDocument d = new XmlDocument();
            XmlNode n = d.CreateNode(XmlNodeType.Element, "kvconnectmail", "");
            XmlAttribute xa0 = d.CreateAttribute("isread");
            xa0.Value = this.MailIsRead.ToString();
            n.Attributes.Append(xa0);
            XmlAttribute xa1 = d.CreateAttribute("docversion");
            xa1.Value = DocumentVersion.ToString();
            n.Attributes.Append(xa1);
            XmlAttribute xa2 = d.CreateAttribute("mailid");
            xa2.Value = this.MailID.ToString();
            n.Attributes.Append(xa2);
            XmlAttribute xa3 = d.CreateAttribute("maildirection");
            xa3.Value = ((int)this.Direction).ToString();
            n.Attributes.Append(xa3);
            XmlAttribute xa4 = d.CreateAttribute("mailtype");

            // The getter may first derive the type from the headers; the constructor turns this
            // number back into the enum.
            xa4.Value = ((int)this.KVCApplicationType).ToString();
            n.Attributes.Append(xa4);
            XmlAttribute xa5 = d.CreateAttribute("bodyencrypted");
            xa5.Value = this.IsBodyEncrypted.ToString();
            n.Attributes.Append(xa5);


            XmlNode xBIP = d.CreateNode(XmlNodeType.Element, "backupid", "");
            xBIP.InnerXml = d.CreateCDataSection(this.AccountingBackupId).OuterXml;
            n.AppendChild(xBIP);
            XmlNode x0 = d.CreateNode(XmlNodeType.Element, "to", "");
            x0.InnerXml = d.CreateCDataSection(this.To.ToString()).OuterXml;
            n.AppendChild(x0);

            XmlNode x1 = d.CreateNode(XmlNodeType.Element, "from", "");
            x1.InnerXml = d.CreateCDataSection(this.From.ToString()).OuterXml;
            n.AppendChild(x1);

            if (this.CC != null && this.CC.Count > 0) {
                XmlNode x2 = d.CreateNode(XmlNodeType.Element, "cc", "");
                x2.InnerXml = d.CreateCDataSection(this.CC.ToString()).OuterXml;
                n.AppendChild(x2);
            }

            XmlNode x3 = d.CreateNode(XmlNodeType.Element, "mailcontenttype", "");
            x3.InnerXml = d.CreateCDataSection(this.MailContentType.ToString()).OuterXml;
            n.AppendChild(x3);

            if (this.ReplyToList != null && this.ReplyToList.Count > 0) {
                XmlNode x4 = d.CreateNode(XmlNodeType.Element, "replyto", "");
                // Only the first reply-to address is stored.
                x4.InnerXml = d.CreateCDataSection(this.ReplyToList[0].ToString()).OuterXml;
                n.AppendChild(x4);
            }

            if (this.Sender != null) {
                XmlNode x5 = d.CreateNode(XmlNodeType.Element, "sender", "");
                x5.InnerXml = d.CreateCDataSection(this.Sender.ToString()).OuterXml;
                n.AppendChild(x5);
            }
            if (!string.IsNullOrEmpty(this.MessageId)) {
                XmlNode x6 = d.CreateNode(XmlNodeType.Element, "message-id", "");
                x6.InnerXml = d.CreateCDataSection(this.MessageId).OuterXml;
                n.AppendChild(x6);
            }


            XmlNode x7 = d.CreateNode(XmlNodeType.Element, "subject", "");
            x7.InnerXml = d.CreateCDataSection(this.Subject.ToString()).OuterXml;
            XmlAttribute xa6 = d.CreateAttribute("encoding");
            xa6.Value = this.SubjectEncoding.CodePage.ToString();
            x7.Attributes.Append(xa6);
            n.AppendChild(x7);

            XmlNode x8 = d.CreateNode(XmlNodeType.Element, "body", "");
            // InnerXml re-parses the CDATA markup, so a body that cannot appear in XML throws. In
            // that case the fixed text "(Verschlüsselte Daten)" is stored instead, and the real
            // body is not kept in the XML.
            try {
                x8.InnerXml = d.CreateCDataSection(this.Body).OuterXml;
            } catch (System.Xml.XmlException) {
                //BOM are not allowed exception
                x8.InnerXml = d.CreateCDataSection("(Verschlüsselte Daten)").OuterXml;
            }

            XmlAttribute xa7 = d.CreateAttribute("encoding");
            xa7.Value = BodyEncoding.CodePage.ToString();
            x8.Attributes.Append(xa7);
            XmlAttribute xa8 = d.CreateAttribute("ishtml");
            xa8.Value = this.IsBodyHtml.ToString();
            x8.Attributes.Append(xa8);
            n.AppendChild(x8);

            if (this.Attachments != null && this.Attachments.Count > 0) {
                XmlNode x9 = d.CreateNode(XmlNodeType.Element, "attachtments", "");
                foreach (Attachment att in this.Attachments) {
                    bool isKvc = att is KVConnectAttachment;
                    string xnodename = (isKvc ? "kvcattachment" : "attachment");
                    XmlNode x10 = d.CreateNode(XmlNodeType.Element, xnodename, "");
                    if (!string.IsNullOrEmpty(att.ContentId)) {
                        XmlNode x10a = d.CreateNode(XmlNodeType.Element, "contentid", "");
                        x10a.InnerXml = d.CreateCDataSection(att.ContentId).OuterXml;
                        x10.AppendChild(x10a);
                    }
                    if (att.ContentType != null) {
                        XmlNode x10b = d.CreateNode(XmlNodeType.Element, "contenttype", "");
                        x10b.InnerXml = d.CreateCDataSection(att.ContentType.ToString()).OuterXml;
                        x10.AppendChild(x10b);
                    }
                    if (att.ContentDisposition != null) {
                        XmlNode x10c = d.CreateNode(XmlNodeType.Element, "contentdisposition", "");
                        x10c.InnerXml = d.CreateCDataSection(att.ContentDisposition.ToString()).OuterXml;
                        x10.AppendChild(x10c);
                    }
                    XmlNode x11 = d.CreateNode(XmlNodeType.Element, "contentname", "");
                    x11.InnerXml = d.CreateCDataSection(att.Name).OuterXml;
                    if (att.NameEncoding != null) {
                        XmlAttribute xa = d.CreateAttribute("encoding");
                        xa.Value = att.NameEncoding.CodePage.ToString();
                        x11.Attributes.Append(xa);
                    }

                    x10.AppendChild(x11);
                    XmlNode x12 = d.CreateNode(XmlNodeType.Element, "transferencoding", "");
                    x12.InnerXml = d.CreateCDataSection(att.TransferEncoding.ToString()).OuterXml;
                    x10.AppendChild(x12);

                    if (isKvc && !string.IsNullOrEmpty(((KVConnectAttachment)att).ContentDescription)) {
                        XmlNode x12a = d.CreateNode(XmlNodeType.Element, "contentdescription", "");
                        x12a.InnerXml = d.CreateCDataSection(((KVConnectAttachment)att).ContentDescription).OuterXml;
                        x10.AppendChild(x12a);
                    }

                    XmlNode x13 = d.CreateNode(XmlNodeType.Element, "content", "");

                    // Base64 with line breaks, written while the stream is rewound. The
                    // constructor decodes it with Convert.FromBase64String, which ignores the line
                    // breaks.
                    x13.InnerText = GetBase64FromContentStream(att);
                    x10.AppendChild(x13);
                    x9.AppendChild(x10);
                }
                n.AppendChild(x9);
                d.AppendChild(n);
            }
            // A Date header is added only when Headers is completely empty, so a mail that has
            // other headers but no Date gets none here. The value is UTC in the "R" format.
            if (!this.Headers.HasKeys()) {
                if (!this.MailDatum.HasValue) {
                    Headers.Add("Date", DateTime.Now.ToUniversalTime().ToString("R"));
                }
            }
            XmlNode x14 = d.CreateNode(XmlNodeType.Element, "headers", "");
            foreach (string key in Headers.AllKeys) {
                XmlNode xHeader = d.CreateNode(XmlNodeType.Element, "header", "");
                xHeader.InnerXml = d.CreateCDataSection(Headers[key]).OuterXml;
                XmlAttribute att = d.CreateAttribute("key");
                att.Value = key;
                xHeader.Attributes.Append(att);
                x14.AppendChild(xHeader);
            }
            n.AppendChild(x14);

            //version 2009-07-30: (detached) signature mit rein
            if (this._detachedSignaturePart != null) {
                // Content type and disposition of the signature part are written without null
                // checks, so a stored signature part needs both.
                XmlNode m = d.CreateNode(XmlNodeType.Element, "detached-signature", "");
                XmlNode m0 = d.CreateNode(XmlNodeType.Element, "signature-contenttype", "");
                m0.InnerXml = d.CreateCDataSection(this._detachedSignaturePart.MessageContentType.ToString()).OuterXml;
                m.AppendChild(m0);
                XmlNode m1 = d.CreateNode(XmlNodeType.Element, "signature-disposition", "");
                m1.InnerXml = d.CreateCDataSection(this._detachedSignaturePart.MessageDisposition.ToString()).OuterXml;
                m.AppendChild(m1);
                XmlNode m2 = d.CreateNode(XmlNodeType.Element, "signature-transferencoding", "");
                m2.InnerXml = d.CreateCDataSection(this._detachedSignaturePart.MessageTransferEncoding.ToString()).OuterXml;
                m.AppendChild(m2);
                XmlNode m3 = d.CreateNode(XmlNodeType.Element, "signature-content", "");
                m3.InnerXml = d.CreateCDataSection(this._detachedSignaturePart.MessageContent).OuterXml;
                m.AppendChild(m3);
                n.AppendChild(m);
            }

            //Datenannahmestelle
            if (Datenannahmestelle != null) {
                XmlNode m = d.CreateNode(XmlNodeType.Element, "datenannahmestelle", "");

                XmlNode m0 = d.CreateNode(XmlNodeType.Element, "kvconnectmailaddress", "");
                m0.InnerXml = d.CreateCDataSection(Datenannahmestelle.KVConnectMailaddress).OuterXml;
                m.AppendChild(m0);
                XmlNode m1 = d.CreateNode(XmlNodeType.Element, "isuptodate", "");
                m1.InnerXml = d.CreateCDataSection(Datenannahmestelle.IsUptoDate.ToString()).OuterXml;
                m.AppendChild(m1);
                XmlNode m2 = d.CreateNode(XmlNodeType.Element, "kvconnecttype", "");
                m2.InnerXml = d.CreateCDataSection(((int)Datenannahmestelle.KVConnectType).ToString()).OuterXml;
                m.AppendChild(m2);
                // LastValidFrom is written only when set, in the current culture's format, which
                // the constructor parses back with the same culture.
                if (Datenannahmestelle.LastValidFrom.HasValue) {
                    XmlNode m3 = d.CreateNode(XmlNodeType.Element, "lastvalidfrom", "");
                    m3.InnerXml = d.CreateCDataSection(Datenannahmestelle.LastValidFrom.Value.ToString()).OuterXml;
                    m.AppendChild(m3);
                }
                XmlNode m4 = d.CreateNode(XmlNodeType.Element, "serviceversion", "");
                m4.InnerXml = d.CreateCDataSection(Datenannahmestelle.ServiceVersion).OuterXml;
                m.AppendChild(m4);
                XmlNode m5 = d.CreateNode(XmlNodeType.Element, "spezifikaflags", "");
                m5.InnerXml = d.CreateCDataSection(((long)Datenannahmestelle.SpezifikaFlags).ToString()).OuterXml;
                m.AppendChild(m5);

                n.AppendChild(m);
            }
            d.AppendChild(n);

            return d.OuterXml;
        }

        /// <summary>
        /// Ermittelt alle verfügbaren Header in einer einheitlichen Zusammenstellung - muss auch einfach zusammengebaut werden können, da
        /// manchmal kombinierte (verschachtelte) Mime-Bodies als Mailanlage "montiert" werden müssen.
        /// </summary>
        public StringBuilder GetAllHeaders() {
            // Writes Date, From, To, CC and Subject from the typed properties, then the stored
            // headers, and ends with MIME-Version. From must be set. ToMimeMessage appends its
            // Content-Type line directly after the result.
            StringBuilder sb = new StringBuilder();
            string messageDate = GetMailDateHeader();
            sb.Append(messageDate);
            sb.Append("\r\n");
            sb.Append("From: ");
            sb.Append(From.ToString());
            sb.Append("\r\n");
            sb.Append("To: ");
            sb.Append(To.ToString());
            sb.Append("\r\n");
            if (CC != null && CC.Count > 0) {
                sb.Append("CC: ");
                sb.Append(CC.ToString());
                sb.Append("\r\n");
            }
            sb.Append("Subject: ");
            sb.Append(Subject.ToString());
            sb.Append("\r\n");

            // All stored headers follow except Date and MIME-Version, which are written
            // separately; any From or To entries kept there may then appear twice.
            if (this.Headers.Count > 0) {
                for (int i = 0; i < Headers.Count; i++) {
                    if (string.Equals(Headers.Keys[i], "Date", StringComparison.OrdinalIgnoreCase)
                        || string.Equals(Headers.Keys[i], "MIME-Version", StringComparison.OrdinalIgnoreCase)) {
                        continue;
                    }
                    sb.Append(Headers.Keys[i]);
                    sb.Append(": ");
                    sb.Append(Headers[i]);
                    sb.Append("\r\n");
                }
            }
            sb.Append("Mime-Version: 1.0");
            sb.Append("\r\n");
            return sb;
        }

        /// <summary>
        /// Uses MailDatum converted to UTC, or the current UTC time when no Date header parses,
        /// formatted with "R" so it ends in "GMT". A parsed "10:00 +0100" therefore comes out as
        /// 09:00 GMT.
        /// </summary>
        private string GetMailDateHeader() {
            DateTime? dt = this.MailDatum;
            DateTime dd = DateTime.Now.ToUniversalTime();
            if (dt.HasValue) {
                dd = dt.Value.ToUniversalTime();
            }
            return "Date: " + dd.ToString("R");
        }

        /// <summary>
        /// Chooses a date from raw header text and a stored timestamp, then writes it to the Date
        /// header in UTC "R" form. Dates equal to dbTimestamp are left out of the candidates, and
        /// the earliest remaining one wins. dbTimestamp, and then the current UTC time, serve as
        /// fallbacks. With raw dates A and B, A earlier, and dbTimestamp equal to A, B is chosen.
        /// </summary>
        public void TryToDetectCorrectDate(string rawHeaderString, DateTime? dbTimestamp) {
            // Nothing changes when neither source is given.
            if (string.IsNullOrEmpty(rawHeaderString) && !dbTimestamp.HasValue) { return; }
            List<DateTime> liDt = new List<DateTime>();
            DateTime _mailDate;
            if (!string.IsNullOrEmpty(rawHeaderString) && this.dateHeaderPattern.IsMatch(rawHeaderString)) {
                MatchCollection matches = this.dateHeaderPattern.Matches(rawHeaderString);
                foreach (Match m in matches) {
                    string match = m.Value;
                    string[] mSplit = headerKeyValueSeparator.Split(match, 2);
                    SanitizeDateString(ref mSplit[1]);
                    DateTime dt;
                    if (DateTime.TryParse(mSplit[1], out dt)) {
                        // Both sides are compared in UTC; ToUniversalTime treats a DateTime of
                        // unspecified kind as local time.
                        if (dbTimestamp.HasValue) {
                            DateTime d = dt.ToUniversalTime();
                            if (d.CompareTo(dbTimestamp.Value.ToUniversalTime()) != 0) {
                                liDt.Add(dt);
                            }
                        } else {
                            liDt.Add(dt);
                        }
                    }
                }
            }
            // Several candidates are sorted ascending, and the first, that is the earliest, is
            // kept.
            if (liDt.Count == 1) {
                _mailDate = liDt[0];
            } else if (liDt.Count > 1) {
                liDt.Sort();
                _mailDate = liDt[0];
            } else {
                if (dbTimestamp.HasValue) {
                    _mailDate = dbTimestamp.Value;
                } else {
                    _mailDate = DateTime.UtcNow;
                }

            }
            // An existing "date" key is overwritten in place; otherwise the header is added as
            // "Date".
            if (Headers["Date"] == null) {
                if (Headers["date"] == null) {
                    Headers.Add("Date", _mailDate.ToUniversalTime().ToString("R"));
                } else {
                    Headers["date"] = _mailDate.ToUniversalTime().ToString("R");
                }
            } else {
                Headers["Date"] = _mailDate.ToUniversalTime().ToString("R");
            }

        }

        /// <summary>
        /// A mail counts as a reply when it has In-Reply-To or is a receipt: either a
        /// multipart/report mail, or a multipart mail with a multipart/report part at its first
        /// level. Deeper nesting is not searched.
        /// </summary>
        public bool IsReply() {
            if (this.Headers["In-Reply-To"] != null || this.Headers["in-reply-to"] != null) {
                return true;
            } else {
                if (this.IsMultipartMessage) {
                    if (this.IsMultipartReport) { return true; } else {
                        // Needs MailContentType.Boundary, so Body must hold the raw multipart
                        // text.
                        List<KVConnectMimePart> lkm = this.GetMimeParts(this.Body, this.MailContentType.Boundary);
                        foreach (KVConnectMimePart mp in lkm) {
                            if (mp.IsMultipartReport) { return true; }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// In-Reply-To takes precedence. Otherwise NotificationBody is searched when it is
        /// non-empty, and Body only when it is empty. A notification without the line therefore
        /// yields null even if Body contains one.
        /// </summary>
        public string FindOriginalMessageID() {
            string oiID = null;
            if (this.Headers["In-Reply-To"] != null) {
                oiID = this.Headers["In-Reply-To"];
            } else {
                if (!string.IsNullOrEmpty(NotificationBody)) {
                    if (findOrigMsgId.IsMatch(NotificationBody)) {
                        Match m = findOrigMsgId.Match(NotificationBody);
                        string mVal = m.Value;
                        // "Original-Message-ID: " is 21 characters long, so "Original-Message-ID:
                        // <x@y>" yields "<x@y>", angle brackets included.
                        oiID = mVal.Substring(21);
                    }
                } else if (findOrigMsgId.IsMatch(this.Body)) {
                    Match m = findOrigMsgId.Match(this.Body);
                    string mVal = m.Value;
                    oiID = mVal.Substring(21);

                }
            }
            return oiID;
        }

        /// <summary>
        /// Copies headers, addresses, subject, encodings, priority and the stored metadata into a
        /// new mail. Body, attachments, IsBodyHtml, NotificationBody, AccountingBackupId,
        /// IsBodyEncrypted, SignatureIsValid and Datenannahmestelle are not copied. The detached
        /// signature part is shared by reference.
        /// </summary>
        public static KVConnectMail CreateNewMailAndCloneHeaders(KVConnectMail originalMail, bool onylCloneNecessaryHeaders = false) {
            KVConnectMail mail = new KVConnectMail();
            foreach (string key in originalMail.Headers.AllKeys) {
                mail.Headers.Add(key, originalMail.Headers[key]);
            }
            // With onylCloneNecessaryHeaders set, the copy loses its MIME description of the body.
            // Both casings of Content-Disposition are removed, along with
            // Content-Transfer-Encoding and MIME-Version, and MailContentType stays null until the
            // caller sets it.
            if (onylCloneNecessaryHeaders) {
                if (mail.Headers["content-disposition"] != null) {
                    mail.Headers.Remove("content-disposition");
                }

                if (mail.Headers["Content-Disposition"] != null) {
                    mail.Headers.Remove("Content-Disposition");
                }
                mail.MailContentType = null;
                if (mail.Headers["Content-Transfer-Encoding"] != null) {
                    mail.Headers.Remove("Content-Transfer-Encoding");
                }
                if (mail.Headers["MIME-Version"] != null) {
                    mail.Headers.Remove("MIME-Version");
                }
            }

            foreach (MailAddress ma in originalMail.To) {
                mail.To.Add(ma);
            }
            foreach (MailAddress ma in originalMail.CC) {
                mail.CC.Add(ma);
            }
            foreach (MailAddress ma in originalMail.Bcc) {
                if (!mail.CC.Contains(ma)) {
                    mail.CC.Add(ma);
                }
            }
            mail.From = originalMail.From;
            // Without the flag, BodyEncoding is copied; with it, the copy keeps the UTF-8 set by
            // the parameterless constructor.
            if (!onylCloneNecessaryHeaders) {
                mail.BodyEncoding = originalMail.BodyEncoding;
            }
            mail.CareProviderId = originalMail.CareProviderId;
            mail.Subject = originalMail.Subject;
            mail.Sender = originalMail.Sender;
            if (originalMail.ReplyToList != null && originalMail.ReplyToList.Count > 0) {
                foreach (MailAddress ma in originalMail.ReplyToList) {
                    mail.ReplyToList.Add(ma);
                }
            }
            mail.SubjectEncoding = originalMail.SubjectEncoding;
            mail.Priority = originalMail.Priority;
            // Setting MessageId rewrites the Message-ID header that was already copied with the
            // other headers.
            if (!string.IsNullOrEmpty(originalMail.MessageId)) {
                mail.MessageId = originalMail.MessageId;
            }
            mail.MailIsRead = originalMail.MailIsRead;
            mail.Direction = originalMail.Direction;
            mail.DetachedSignaturePart = originalMail.DetachedSignaturePart;
            mail.DocumentVersion = originalMail.DocumentVersion;
            mail.MailID = originalMail.MailID;
            mail.PatientID = originalMail.PatientID;
            // Reading the original's type may first derive it from the original's headers.
            mail.KVCApplicationType = originalMail.KVCApplicationType;
            return mail;

        }

    }
}
