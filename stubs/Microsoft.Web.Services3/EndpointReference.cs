// Stand-in for WSE 3.0 (Microsoft.Web.Services3): the address of a service.
using System;
using System.Globalization;

namespace Microsoft.Web.Services3.Addressing
{
    /// <summary>
    /// A service's logical address (e.g. <c>urn:PatientManagementService</c>) and the transport
    /// address that carries its messages (e.g. <c>soap.tcp://127.0.0.1:7810/</c>).
    /// </summary>
    public class EndpointReference
    {
        public EndpointReference(Uri address)
            : this(address, null)
        {
        }

        public EndpointReference(Uri address, Uri via)
        {
            if (address == null)
                throw new ArgumentNullException("address");
            Address = address;
            Via = via;
        }

        /// <summary>The logical address; its last part names the service.</summary>
        public Uri Address { get; private set; }

        /// <summary>Where messages travel; null when the address itself is the transport address.</summary>
        public Uri Via { get; private set; }

        /// <summary>The service name: <c>Name</c> from <c>urn:Name</c>, else the address's last path segment.</summary>
        internal string ServiceName
        {
            get
            {
                if (string.Equals(Address.Scheme, "urn", StringComparison.OrdinalIgnoreCase))
                    return Address.AbsoluteUri.Substring(4);
                string[] segments = Address.AbsolutePath.Trim('/').Split('/');
                return segments[segments.Length - 1];
            }
        }

        /// <summary>
        /// The HTTP address the messages go to: host and port of the transport address
        /// (<c>soap.tcp</c> is carried as <c>http</c>), path = the service name.
        /// </summary>
        internal Uri TransportUri
        {
            get
            {
                Uri via = Via ?? Address;
                if (!via.IsAbsoluteUri || via.Port < 0 || string.IsNullOrEmpty(via.Host))
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                        "The endpoint {0} names no host and port to send to.", this));
                string scheme = string.Equals(via.Scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase) ? Uri.UriSchemeHttps : Uri.UriSchemeHttp;
                return new UriBuilder(scheme, via.Host, via.Port, "/" + ServiceName).Uri;
            }
        }

        public override string ToString()
        {
            return Via == null ? Address.ToString() : Address + " via " + Via;
        }
    }
}
