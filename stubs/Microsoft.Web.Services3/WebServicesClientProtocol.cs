// Stand-in for WSE 3.0 (Microsoft.Web.Services3): the base of the SOAP client proxies. The
// framework's SoapHttpClientProtocol writes and reads the messages; this class sends them to the
// Destination over HTTP and adds the headers its policy asks for.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;

namespace Microsoft.Web.Services3
{
    public class WebServicesClientProtocol : SoapHttpClientProtocol
    {
        private EndpointReference _Destination;
        private Policy _Policy;
        private SoapContext _RequestSoapContext = new SoapContext();

        /// <summary>
        /// Where the calls go. <c>urn:Name</c> via <c>soap.tcp://host:port/</c> is sent to
        /// <c>http://host:port/Name</c>, where <see cref="Messaging.SoapReceivers"/> serves it.
        /// </summary>
        public EndpointReference Destination
        {
            get { return _Destination; }
            set
            {
                _Destination = value;
                if (value != null)
                    Url = value.TransportUri.AbsoluteUri;
            }
        }

        /// <summary>The context of the next request.</summary>
        public SoapContext RequestSoapContext
        {
            get { return _RequestSoapContext; }
        }

        /// <summary>Applies the policy's assertions to every following request.</summary>
        public void SetPolicy(Policy policy)
        {
            _Policy = policy;
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            if (string.Equals(uri.Scheme, "soap.tcp", StringComparison.OrdinalIgnoreCase))
                uri = new UriBuilder(Uri.UriSchemeHttp, uri.Host, uri.Port, uri.AbsolutePath).Uri;
            return new PolicyWebRequest(base.GetWebRequest(uri), this);
        }

        /// <summary>Runs the policy's client filters on an outgoing envelope and returns it.</summary>
        private byte[] ApplyPolicy(byte[] message)
        {
            if (_Policy == null || _Policy.Assertions.Count == 0)
                return message;
            SoapEnvelope envelope = new SoapEnvelope();
            envelope.Load(new MemoryStream(message));
            envelope.Context = _RequestSoapContext;
            foreach (PolicyAssertion assertion in _Policy.Assertions)
            {
                SoapFilter filter = assertion.CreateClientOutputFilter();
                if (filter != null)
                    filter.ProcessMessage(envelope);
            }
            MemoryStream result = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(result, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                envelope.Save(writer);
            }
            return result.ToArray();
        }

        /// <summary>
        /// The request handed to SoapHttpClientProtocol: it collects the message, and when the
        /// message is complete passes it through the policy and on to the HTTP request.
        /// </summary>
        private sealed class PolicyWebRequest : WebRequest
        {
            private readonly WebRequest _Inner;
            private readonly WebServicesClientProtocol _Owner;

            public PolicyWebRequest(WebRequest inner, WebServicesClientProtocol owner)
            {
                _Inner = inner;
                _Owner = owner;
            }

            public override string Method { get { return _Inner.Method; } set { _Inner.Method = value; } }
            public override Uri RequestUri { get { return _Inner.RequestUri; } }
            public override WebHeaderCollection Headers { get { return _Inner.Headers; } set { _Inner.Headers = value; } }
            public override string ContentType { get { return _Inner.ContentType; } set { _Inner.ContentType = value; } }
            public override long ContentLength { get { return _Inner.ContentLength; } set { } }
            public override int Timeout { get { return _Inner.Timeout; } set { _Inner.Timeout = value; } }
            public override ICredentials Credentials { get { return _Inner.Credentials; } set { _Inner.Credentials = value; } }
            public override bool UseDefaultCredentials { get { return _Inner.UseDefaultCredentials; } set { _Inner.UseDefaultCredentials = value; } }
            public override bool PreAuthenticate { get { return _Inner.PreAuthenticate; } set { _Inner.PreAuthenticate = value; } }
            public override IWebProxy Proxy { get { return _Inner.Proxy; } set { _Inner.Proxy = value; } }
            public override string ConnectionGroupName { get { return _Inner.ConnectionGroupName; } set { _Inner.ConnectionGroupName = value; } }

            public override void Abort()
            {
                _Inner.Abort();
            }

            public override Stream GetRequestStream()
            {
                return new MessageStream(this);
            }

            public override IAsyncResult BeginGetRequestStream(AsyncCallback callback, object state)
            {
                TaskCompletionSource<Stream> result = new TaskCompletionSource<Stream>(state);
                result.SetResult(GetRequestStream());
                if (callback != null)
                    callback(result.Task);
                return result.Task;
            }

            public override Stream EndGetRequestStream(IAsyncResult asyncResult)
            {
                return ((Task<Stream>)asyncResult).Result;
            }

            public override WebResponse GetResponse()
            {
                return _Inner.GetResponse();
            }

            public override IAsyncResult BeginGetResponse(AsyncCallback callback, object state)
            {
                return _Inner.BeginGetResponse(callback, state);
            }

            public override WebResponse EndGetResponse(IAsyncResult asyncResult)
            {
                return _Inner.EndGetResponse(asyncResult);
            }

            internal void Send(byte[] message)
            {
                message = _Owner.ApplyPolicy(message);
                _Inner.ContentLength = message.Length;
                using (Stream stream = _Inner.GetRequestStream())
                {
                    stream.Write(message, 0, message.Length);
                }
            }
        }

        /// <summary>Collects the message; closing it sends it.</summary>
        private sealed class MessageStream : MemoryStream
        {
            private PolicyWebRequest _Request;

            public MessageStream(PolicyWebRequest request)
            {
                _Request = request;
            }

            protected override void Dispose(bool disposing)
            {
                PolicyWebRequest request = _Request;
                _Request = null;
                try
                {
                    if (disposing && request != null)
                        request.Send(ToArray());
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
}
