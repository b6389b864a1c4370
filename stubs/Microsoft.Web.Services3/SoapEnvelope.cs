// Stand-in for WSE 3.0 (Microsoft.Web.Services3): a SOAP 1.1 message and its context.
using System;
using System.Xml;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3
{
    /// <summary>A SOAP 1.1 envelope as an XML document, with the context of its call.</summary>
    public class SoapEnvelope : XmlDocument
    {
        public const string Namespace = "http://schemas.xmlsoap.org/soap/envelope/";

        public SoapEnvelope()
        {
            PreserveWhitespace = true;
            Context = new SoapContext();
        }

        public SoapContext Context { get; internal set; }

        public XmlElement Envelope
        {
            get { return DocumentElement; }
        }

        /// <summary>The Header element, or null when the message has none.</summary>
        public XmlElement Header
        {
            get { return Child("Header"); }
        }

        public XmlElement Body
        {
            get { return Child("Body"); }
        }

        /// <summary>The Header element, added before the Body when missing.</summary>
        public XmlElement CreateHeader()
        {
            XmlElement header = Header;
            if (header == null)
            {
                header = CreateElement("soap", "Header", Namespace);
                Envelope.InsertBefore(header, Body);
            }
            return header;
        }

        private XmlElement Child(string localName)
        {
            if (Envelope == null)
                return null;
            foreach (XmlNode node in Envelope.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element && node.LocalName == localName && node.NamespaceURI == Namespace)
                    return (XmlElement)node;
            }
            return null;
        }
    }

    /// <summary>What a call carries beside its body: the authenticated token on the service side.</summary>
    public class SoapContext
    {
        /// <summary>The token the request was authenticated with (service side), or null.</summary>
        public SecurityToken IdentityToken { get; set; }
    }

    /// <summary>The context of the request the current thread serves (service side).</summary>
    public static class RequestSoapContext
    {
        [ThreadStatic]
        private static SoapContext _Current;

        public static SoapContext Current
        {
            get { return _Current; }
            internal set { _Current = value; }
        }
    }

    /// <summary>An asynchronous SOAP operation failed.</summary>
    [Serializable]
    public class AsynchronousOperationException : Exception
    {
        public AsynchronousOperationException(string message)
            : base(message)
        {
        }

        public AsynchronousOperationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected AsynchronousOperationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
