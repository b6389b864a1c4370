using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace Dorrezo.Evlerio.Services.Common.Logging.Core
{
    /// <summary>
    /// Verschlüsselung für das Logging
    /// </summary>
    public static class LoggingEncrypter
    {
        /// <summary>
        /// Verschlüsselt eine Nachricht
        /// </summary>
        /// <param name="message">Nachricht</param>
        /// <returns>Verschlüsselte Nachricht</returns>
        public static string EncryptMessage(string message)
        {
            // Create a new XML document.
            var doc = new XmlDocument();
            // The message becomes the text of a single root element, so XML special characters are
            // escaped rather than parsed.
            var data = doc.CreateElement("Data");
            doc.AppendChild(data);
            data.AppendChild(doc.CreateTextNode(message));

            // Create an EncryptedData object and populate it.
            var edElement = new EncryptedXml();

            // Encrypt the element using the passed certificate.
            var encryptedData = edElement.Encrypt(data, X509Certificate2Provider.GetDorrezoLogCertificate());

            // Replace the element from the original XmlDocument
            // object with the EncryptedData element.
            EncryptedXml.ReplaceElement(data, encryptedData, false);

            // The markers make the encrypted block easy to find among plain log lines.
            var sb = new StringBuilder();
            sb.AppendLine("********** ENCRYPTED MESSAGE BEGIN **********");
            // After ReplaceElement the document holds only the EncryptedData element, so no plain
            // text remains in InnerXml.
            sb.AppendLine(doc.InnerXml);
            sb.AppendLine("********** ENCRYPTED MESSAGE END **********");

            return sb.ToString();
        }
    }
}
