/*
 * Encrypts an XML element or raw bytes with an X.509 certificate using the .NET EncryptedXml API,
 * and decrypts such documents in place. Bytes are Base64-wrapped in a single "Data" root element,
 * so EncryptData and DecryptData round-trip. No key is passed for decryption; DecryptDocument must
 * resolve it from the document's key information.
 */
using System;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    public class CertificateEncrypter
    {
        public static void Encrypt(XmlElement elementToEncrypt, X509Certificate2 certificate)
        {
            Guard.ArgumentNotNull(elementToEncrypt, "elementToEncrypt");
            Guard.ArgumentNotNull(certificate, "certificate");

            EncryptedXml encryptedXml = new EncryptedXml();
            // A fresh symmetric key encrypts the element, and that key is wrapped with the
            // certificate's public key inside the EncryptedData.
            EncryptedData encryptedData = encryptedXml.Encrypt(elementToEncrypt, certificate);
            // Passing false replaces the whole element, tag included, rather than only its
            // content.
            EncryptedXml.ReplaceElement(elementToEncrypt, encryptedData, false);
        }

        /// <summary>
        /// Encrypt binary data
        /// </summary>
        /// <param name="data">data to encrypt</param>
        /// <param name="certificate">certificate featuring a public key</param>
        public static XmlDocument EncryptData(byte[] data, X509Certificate2 certificate)
        {
            Guard.ArgumentNotNull(data, "data");
            Guard.ArgumentNotNull(certificate, "certificate");

            // data to xml element
            XmlDocument xml = new XmlDocument();
            XmlElement elementToEncrypt = xml.CreateElement("Data");
            xml.AppendChild(elementToEncrypt);
            // Base64 turns arbitrary bytes into text XML can hold; an empty array gives an empty
            // Data element.
            elementToEncrypt.AppendChild(xml.CreateTextNode(Convert.ToBase64String(data)));

            // encrypt data
            EncryptedXml encryptedXml = new EncryptedXml();
            EncryptedData encryptedData = encryptedXml.Encrypt(elementToEncrypt, certificate);
            // Because Data is the root, the document's root becomes the EncryptedData element.
            EncryptedXml.ReplaceElement(elementToEncrypt, encryptedData, false);

            return xml;
        }

        /// <summary>
        /// Decrypt an XML-document
        /// </summary>
        /// <param name="documentToDecrypt">encryptet data, encryption section must be enclosed 
        /// in a root element</param>
        public static void Decrypt(XmlDocument documentToDecrypt)
        {
            EncryptedXml eXML = new EncryptedXml(documentToDecrypt);
            // Each EncryptedData element is replaced in this same document by its decrypted
            // content.
            eXML.DecryptDocument();
        }

        public static byte[] DecryptData(XmlDocument encryptedData)
        {
            Guard.ArgumentNotNull(encryptedData, "encryptedData");
            Guard.ArgumentNotNull(encryptedData.DocumentElement, "encryptedData.DocumentElement");

            EncryptedXml encryptedXml = new EncryptedXml(encryptedData);
            encryptedXml.DecryptDocument();
            // After decryption the root is the restored Data element, whose inner text is the
            // Base64, e.g. bytes {1,2,3} come back from "AQID".
            return Convert.FromBase64String(encryptedData.DocumentElement.InnerXml);
        }
    }
}
