/*
 * Holds the headers and body of one MIME part and fills the header fields from raw header text.
 * ParseRawHeaders unfolds continuation lines, then reads Content-Type, Content-Disposition,
 * Content-Transfer-Encoding, Content-Description and a boundary line into fields. The Is*
 * properties classify the part from those fields without changing them. MessageContent is stored
 * as given and is not parsed here.
 */
using System;
using System.Net.Mail;
using System.Net.Mime;

namespace SOLVORO.Evlerio.Services.Communication.Contract {
    public class KVConnectMimePart {

        private string _body;
        private ContentType _myContentType;
        private ContentDisposition _myContentDisposition;
        private TransferEncoding _myEncoding;
        private string _myContentDescription;
        /// <summary>
        /// Set by a "boundary" header line or by the property. It is copied into the content type
        /// only when Content-Type was parsed earlier.
        /// </summary>
        private string _myBoundary;

        #region Instance Properties

        public string MyBoundary {
            get { return _myBoundary; }
            set { _myBoundary = value; }
        }

        public TransferEncoding MessageTransferEncoding {
            get { return _myEncoding; }
            set { _myEncoding = value; }
        }

        public ContentDisposition MessageDisposition {
            get { return _myContentDisposition; }
            set { _myContentDisposition = value; }
        }

        public ContentType MessageContentType {
            get { return _myContentType; }
            set { _myContentType = value; }
        }

        public string ContentDescription {
            get { return _myContentDescription; }
            set { _myContentDescription = value; }
        }

        public string MessageContent {
            get { return _body; }
            set { _body = value; }
        }

        /// <summary>
        /// Compares the media type case-insensitively with both PKCS#7 signature types, so
        /// "Application/PKCS7-Signature" counts. Returns false when no content type is set.
        /// </summary>
        public bool IsSignature {
            get {
                return (_myContentType != null && !string.IsNullOrEmpty(_myContentType.MediaType) &&
                        (string.Compare(_myContentType.MediaType, @"application/pkcs7-signature", true, System.Globalization.CultureInfo.InvariantCulture) == 0 ||
                         string.Compare(_myContentType.MediaType, @"application/x-pkcs7-signature", true, System.Globalization.CultureInfo.InvariantCulture) == 0));
            }
        }

        /// <summary>
        /// IsAttachment and IsInline are both false when no Content-Disposition was parsed or set,
        /// so a part can be neither.
        /// </summary>
        public bool IsAttachment {
            get {
                return (_myContentDisposition != null && !_myContentDisposition.Inline);
            }
        }

        public bool IsInline {
            get {
                return (_myContentDisposition != null && _myContentDisposition.Inline);
            }
        }

        public bool IsMultipartMixed {
            get {
                return (_myContentType != null && !string.IsNullOrEmpty(_myContentType.MediaType) &&
                   string.Compare(_myContentType.MediaType, @"multipart/mixed", true, System.Globalization.CultureInfo.InvariantCulture) == 0);
            }
        }

        public bool IsMultipartReport {
            get {
                return (_myContentType != null && !string.IsNullOrEmpty(_myContentType.MediaType) &&
                   string.Compare(_myContentType.MediaType, @"multipart/report", true, System.Globalization.CultureInfo.InvariantCulture) == 0);
            }
        }

        #endregion Instance Properties

        public void ParseRawHeaders(string partHeaderString) {

            //remove the new lines and tabs cause they are getting parsed wrongly
            partHeaderString = partHeaderString.Replace("\r\n\t", "");
            // Example: "Content-Type: text/plain;\r\n charset=utf-8" becomes the single line
            // "Content-Type: text/plain; charset=utf-8". A tab continuation is joined with no
            // space.
            partHeaderString = partHeaderString.Replace("\r\n ", " ");
            partHeaderString = partHeaderString.Replace("\r\t", "");

            string[] headerFields = partHeaderString.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // The colon must be followed by at least one space or tab. "Content-Type:text/plain"
            // has none, so that line is skipped.
            System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex(@":[ \t]+");
            foreach (string headerField in headerFields) {
                //test wether there are header fields here
                if (regEx.IsMatch(headerField)) {
                    // Splitting at most once keeps any later ": " inside the value, e.g.
                    // "Content-Description: Note: x" gives the value "Note: x".
                    string[] elems = regEx.Split(headerField, 2);
                    string key = elems[0];
                    string val = elems[1];
                    // Keys compare case-insensitively, unknown headers are ignored, and a repeated
                    // header overwrites the earlier value. A malformed Content-Type or
                    // Content-Disposition value makes the constructor throw, which leaves this
                    // method with the remaining lines unread.
                    switch (key.ToLower()) {
                        case "content-type": _myContentType = new ContentType(val); break;
                        case "content-disposition": _myContentDisposition = new ContentDisposition(val); break;
                        case "content-transfer-encoding": _myEncoding = KVConnectMailUtils.ParseTransferEnc(val); break;
                        case "boundary":
                            _myBoundary = val;
                            if (_myContentType != null) {
                                _myContentType.Boundary = val;
                            }
                            break;
                        case "content-description": _myContentDescription = val; break;
                    }
                }
            }
        }
    }
}
