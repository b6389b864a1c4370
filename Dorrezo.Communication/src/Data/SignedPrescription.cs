/*
 * Wraps signed prescription XML that is fixed at construction. On demand, it extracts the signer's
 * X.509 certificate from the XML-DSig signature block.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace Dorrezo.Communication.Data
{
    public class SignedPrescription
    {
        #region Private Fields
        private string _XmlText;
        #endregion

        #region Public Constructors
        public SignedPrescription(string xml)
        {
            _XmlText = xml;
        }
        #endregion

        #region Public Properties
        public string XmlText
        {
            get { return _XmlText; }
        }
        public X509Certificate X509Certificate
        {
            // Parses the XML again on every access. The XPath is relative to the document node, so
            // the dsig Signature element has to be the root. The base64 text of its certificate
            // element is decoded into the returned certificate.
            get
            {
                XmlDocument doc;
                XmlNamespaceManager nsmgr;
                GetXmlDocument(out doc, out nsmgr);

                return new X509Certificate(System.Convert.FromBase64String(doc.SelectSingleNode("dsig:Signature/dsig:KeyInfo/dsig:X509Data/dsig:X509Certificate", nsmgr).InnerText));
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Loads the XML, which throws on malformed text, and registers the dsig prefix that the
        /// certificate query needs, along with xsi and xpf.
        /// </summary>
        private void GetXmlDocument(out XmlDocument doc, out XmlNamespaceManager nsmgr)
        {
            doc = new XmlDocument();
            nsmgr = null;
            doc.LoadXml(_XmlText);
            if (doc != null)
            {
                nsmgr = new XmlNamespaceManager(doc.NameTable);
                nsmgr.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                nsmgr.AddNamespace("dsig", @"http://www.w3.org/2000/09/xmldsig#");
                nsmgr.AddNamespace("xpf", "http://www.w3.org/2002/06/xmldsig-filter2");
            }
        }
        #endregion
    }
}
