using System.IO;
using System.Net.Mail;
using System.Net.Mime;

namespace SOLVORO.Evlerio.Services.Communication.Contract {
    /// <summary>
    /// A mail attachment that also carries the KV-Connect Content-Description header
    /// (e.g. "eAB-XML", "eAB-PDF-signed"), written out by KVConnectMail with the MIME part.
    /// </summary>
    public class KVConnectAttachment : Attachment {
        public KVConnectAttachment(string fileName)
            : base(fileName) {
        }

        public KVConnectAttachment(Stream contentStream, ContentType contentType)
            : base(contentStream, contentType) {
        }

        public KVConnectAttachment(Stream contentStream, string name, string mediaType, string contentDescription)
            : base(contentStream, name, mediaType) {
            this.ContentDescription = contentDescription;
        }

        public string ContentDescription { get; set; }
    }
}
