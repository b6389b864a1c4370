// Stand-in for WSE 3.0 (Microsoft.Web.Services3): user name tokens, their check on the service
// side, and the message timestamp, carried in a WS-Security header.
using System;
using System.Globalization;
using System.Security.Principal;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Security.Utility;

namespace Microsoft.Web.Services3.Security
{
    /// <summary>Names of the WS-Security header and the SOAP faults it raises.</summary>
    internal static class WSSecurity
    {
        public const string SecExtNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        public const string UtilityNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        public const string PasswordText = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";

        /// <summary>A fault about the security header: no detail, so the caller gets a SoapHeaderException.</summary>
        public static SoapHeaderException Fault(string code, string codeNamespace, string message)
        {
            return new SoapHeaderException(message, new XmlQualifiedName(code, codeNamespace));
        }
    }
}

namespace Microsoft.Web.Services3.Security.Tokens
{
    using Microsoft.Web.Services3.Security;

    /// <summary>A security token; the service side sets the principal it stands for.</summary>
    public abstract class SecurityToken
    {
        public IPrincipal Principal { get; set; }
    }

    /// <summary>A user name and password.</summary>
    public class UsernameToken : SecurityToken
    {
        public UsernameToken(string username, string password)
        {
            Username = username ?? string.Empty;
            Password = password ?? string.Empty;
        }

        public string Username { get; private set; }

        public string Password { get; private set; }

        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement token = document.CreateElement("wsse", "UsernameToken", WSSecurity.SecExtNamespace);
            token.AppendChild(document.CreateElement("wsse", "Username", WSSecurity.SecExtNamespace)).InnerText = Username;
            XmlElement password = document.CreateElement("wsse", "Password", WSSecurity.SecExtNamespace);
            password.SetAttribute("Type", WSSecurity.PasswordText);
            password.InnerText = Password;
            token.AppendChild(password);
            return token;
        }

        internal static UsernameToken FromXml(XmlElement token)
        {
            XmlElement username = token["Username", WSSecurity.SecExtNamespace];
            XmlElement password = token["Password", WSSecurity.SecExtNamespace];
            if (username == null || password == null)
                throw WSSecurity.Fault("InvalidSecurityToken", WSSecurity.SecExtNamespace, "The UsernameToken lacks its user name or password.");
            return new UsernameToken(username.InnerText, password.InnerText);
        }
    }

    /// <summary>
    /// Authenticates user name tokens on the service side. The host derives from it, looks the
    /// user up in <see cref="AuthenticateToken"/> (setting <see cref="SecurityToken.Principal"/>
    /// if it likes) and registers it as <see cref="Current"/>. With none registered, or with the
    /// base class, no token is accepted.
    /// </summary>
    public class UsernameTokenManager
    {
        private static UsernameTokenManager _Current;

        public static UsernameTokenManager Current
        {
            get { return _Current; }
            set { _Current = value; }
        }

        /// <summary>Returns the password the user must have given, or null for an unknown user.</summary>
        protected virtual string AuthenticateToken(UsernameToken token)
        {
            return null;
        }

        /// <summary>Throws a FailedAuthentication fault unless the token's password is the user's.</summary>
        internal void VerifyToken(UsernameToken token)
        {
            string password = AuthenticateToken(token);
            if (password == null || !string.Equals(password, token.Password, StringComparison.Ordinal))
                throw WSSecurity.Fault("FailedAuthentication", WSSecurity.SecExtNamespace, "The security token could not be authenticated or authorized.");
            if (token.Principal == null)
                token.Principal = new GenericPrincipal(new GenericIdentity(token.Username, "UsernameToken"), new string[0]);
        }
    }
}

namespace Microsoft.Web.Services3.Security.Utility
{
    using Microsoft.Web.Services3.Security;

    /// <summary>When a message was made and until when it counts.</summary>
    public class Timestamp
    {
        /// <summary>How long a message counts after it was made.</summary>
        public static readonly TimeSpan TimeToLive = TimeSpan.FromMinutes(5);

        /// <summary>How far the sender's and receiver's clocks may differ.</summary>
        public static readonly TimeSpan TimeTolerance = TimeSpan.FromMinutes(5);

        public Timestamp()
            : this(DateTime.UtcNow, DateTime.UtcNow + TimeToLive)
        {
        }

        public Timestamp(DateTime created, DateTime expires)
        {
            Created = created.ToUniversalTime();
            Expires = expires.ToUniversalTime();
        }

        public DateTime Created { get; private set; }

        public DateTime Expires { get; private set; }

        /// <summary>Throws a MessageExpired fault when the message has expired or comes from the future.</summary>
        public void CheckValid()
        {
            DateTime now = DateTime.UtcNow;
            if (Expires + TimeTolerance < now || Created - TimeTolerance > now)
                throw WSSecurity.Fault("MessageExpired", WSSecurity.UtilityNamespace, string.Format(CultureInfo.InvariantCulture,
                    "The message timestamp ({0:o} to {1:o}) does not cover the receiver's time {2:o}.", Created, Expires, now));
        }

        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement timestamp = document.CreateElement("wsu", "Timestamp", WSSecurity.UtilityNamespace);
            timestamp.AppendChild(document.CreateElement("wsu", "Created", WSSecurity.UtilityNamespace)).InnerText = XmlConvert.ToString(Created, XmlDateTimeSerializationMode.Utc);
            timestamp.AppendChild(document.CreateElement("wsu", "Expires", WSSecurity.UtilityNamespace)).InnerText = XmlConvert.ToString(Expires, XmlDateTimeSerializationMode.Utc);
            return timestamp;
        }

        internal static Timestamp FromXml(XmlElement timestamp)
        {
            try
            {
                return new Timestamp(
                    XmlConvert.ToDateTime(timestamp["Created", WSSecurity.UtilityNamespace].InnerText, XmlDateTimeSerializationMode.Utc),
                    XmlConvert.ToDateTime(timestamp["Expires", WSSecurity.UtilityNamespace].InnerText, XmlDateTimeSerializationMode.Utc));
            }
            catch (Exception e)
            {
                if (e is SoapException)
                    throw;
                throw WSSecurity.Fault("InvalidSecurity", WSSecurity.SecExtNamespace, "The message timestamp cannot be read: " + e.Message);
            }
        }
    }
}

namespace Microsoft.Web.Services3.Design
{
    using Microsoft.Web.Services3.Security;
    using Microsoft.Web.Services3.Security.Tokens;

    /// <summary>Hands out the client's user name token.</summary>
    public class UsernameTokenProvider
    {
        private readonly string _Username;
        private readonly string _Password;

        public UsernameTokenProvider(string username, string password)
        {
            _Username = username;
            _Password = password;
        }

        public UsernameToken GetToken()
        {
            return new UsernameToken(_Username, _Password);
        }
    }

    /// <summary>
    /// The client sends a user name token and a timestamp in a WS-Security header (plain text:
    /// the transport is trusted); the service checks the timestamp and has the token verified by
    /// <see cref="UsernameTokenManager.Current"/>, then runs the call as the token's principal.
    /// </summary>
    public class UsernameOverTransportAssertion : PolicyAssertion
    {
        public UsernameTokenProvider UsernameTokenProvider { get; set; }

        public override SoapFilter CreateClientOutputFilter()
        {
            return new ClientFilter(this);
        }

        public override SoapFilter CreateServiceInputFilter()
        {
            return new ServiceFilter();
        }

        private static XmlElement SecurityHeader(SoapEnvelope envelope)
        {
            XmlElement header = envelope.Header;
            return header == null ? null : header["Security", WSSecurity.SecExtNamespace];
        }

        private sealed class ClientFilter : SoapFilter
        {
            private readonly UsernameOverTransportAssertion _Assertion;

            public ClientFilter(UsernameOverTransportAssertion assertion)
            {
                _Assertion = assertion;
            }

            public override void ProcessMessage(SoapEnvelope envelope)
            {
                if (_Assertion.UsernameTokenProvider == null)
                    throw new InvalidOperationException("The UsernameOverTransportAssertion has no UsernameTokenProvider.");
                XmlElement security = SecurityHeader(envelope);
                if (security == null)
                    security = (XmlElement)envelope.CreateHeader().AppendChild(envelope.CreateElement("wsse", "Security", WSSecurity.SecExtNamespace));
                security.AppendChild(new Timestamp().ToXml(envelope));
                security.AppendChild(_Assertion.UsernameTokenProvider.GetToken().ToXml(envelope));
            }
        }

        private sealed class ServiceFilter : SoapFilter
        {
            public override void ProcessMessage(SoapEnvelope envelope)
            {
                XmlElement security = SecurityHeader(envelope);
                XmlElement token = security == null ? null : security["UsernameToken", WSSecurity.SecExtNamespace];
                if (token == null)
                    throw WSSecurity.Fault("FailedAuthentication", WSSecurity.SecExtNamespace, "The request carries no UsernameToken.");
                XmlElement timestamp = security["Timestamp", WSSecurity.UtilityNamespace];
                if (timestamp != null)
                    Timestamp.FromXml(timestamp).CheckValid();

                UsernameToken usernameToken = UsernameToken.FromXml(token);
                UsernameTokenManager manager = UsernameTokenManager.Current;
                if (manager == null)
                    throw WSSecurity.Fault("FailedAuthentication", WSSecurity.SecExtNamespace, "No UsernameTokenManager is registered to authenticate the request.");
                manager.VerifyToken(usernameToken);
                envelope.Context.IdentityToken = usernameToken;
            }
        }
    }
}
