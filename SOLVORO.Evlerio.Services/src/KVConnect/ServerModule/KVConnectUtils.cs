/*
 * Provides the shared helpers of the KVConnect server module. It builds HTTPS requests to the
 * KVConnect REST server with TLS 1.2, a preemptive Basic Authorization header and a certificate
 * check set on each request. It loads credentials and recipient or sender addresses from the
 * database and turns error conditions into SOAP header faults with fixed codes. The test or
 * production flag, set at construction or through UseTestSystem, picks the base address for
 * relative URIs and is passed to the mail address lookup. Credentials should pass
 * AssertValidCredentials before BuildHTTPSRequest, which reads Password without a null check.
 */
using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Dal.KVConnect;
using Dorrezo.Common.Data;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using Dorrezo.Common.Util;
using SOLVORO.Evlerio.Services.KVConnect.ServerModule.Crypto;
using System.Web.Services.Protocols;


namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule
{
    internal class KVConnectUtils
    {
        /// <summary>
        /// Read on every call, so changing it through UseTestSystem affects only the base addresses
        /// and address lookups that come after the change.
        /// </summary>
        private bool _useTestSystem;

        internal KVConnectUtils() : this(false)
        {
        }

        internal KVConnectUtils(bool useTestSystem)
        {
            _useTestSystem = useTestSystem;
        }

        /// <summary>
        /// Resolves relativeUri against the chosen base before delegating: with a base ending in
        /// "rest/", "messages/1" is appended after that segment.
        /// </summary>
        internal HttpWebRequest BuildHTTPSRequest(
            string relativeUri,
            KVConnectCredentials credentials,
            HTTPMethod methode,
            string plainTextBody = null)
        {
            Uri requestUri = new Uri(GetKVConnectServerBaseURI(), relativeUri);

            return BuildHTTPSRequest(requestUri, credentials, methode, plainTextBody);
        }
        internal HttpWebRequest BuildHTTPSRequest(
            Uri requestUri,
            KVConnectCredentials credentials,
            HTTPMethod methode,
            string plainTextBody = null)
        {
            HttpWebRequest httpWebRequest;
            try
            {
                Trace.WriteLine($"{DateTime.Now.ToString()}: BuildHTTPSRequest for uri: {requestUri.ToString()}");
                // ServicePointManager settings apply to the whole process, so this also forces TLS
                // 1.2 for every later connection in the process, not only for this request.
                SecurityProtocolType tlsProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.SecurityProtocol = tlsProtocol;
                ServicePointManager.SecurityProtocol = tlsProtocol;
            }
            catch (NotSupportedException ex)
            {
                // Setting an unsupported protocol value throws NotSupportedException. It is
                // reported as fault code KvcTls12, so the client sees a protocol-support error
                // instead of a later transport failure.
                Trace.WriteLine($"{DateTime.Now.ToString()}: Error while Building HTTPSRequest: {ex.Message}");
                throw new SoapHeaderException("Das Sicherheitsprotokoll des Backend-Servers wird nicht unterstützt, bitte installieren Sie das .NET-Framework 4.7.2 oder höher!", new XmlQualifiedName("KvcTls12"));
            }
            // For a scheme that does not create an HttpWebRequest, such as file, the cast yields
            // null and the method returns null without setting anything up.
            httpWebRequest = System.Net.WebRequest.Create(requestUri) as HttpWebRequest;
            if (httpWebRequest != null)
            {
                httpWebRequest.ProtocolVersion = HttpVersion.Version11;
                // The validator is set on this request only, so other requests in the process keep theirs.
                httpWebRequest.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateServerCertificate);
                // Each request opens a new connection, and 3xx responses come back to the caller
                // instead of being followed.
                httpWebRequest.KeepAlive = false;
                httpWebRequest.AllowAutoRedirect = false;
                // Any HTTPMethod value other than POST, DELETE and PUT falls back to GET.
                switch (methode)
                {
                    case HTTPMethod.POST:
                        httpWebRequest.Method = "POST";
                        break;
                    case HTTPMethod.DELETE:
                        httpWebRequest.Method = "DELETE";
                        break;
                    case HTTPMethod.PUT:
                        httpWebRequest.Method = "PUT";
                        break;
                    default:
                        httpWebRequest.Method = "GET";
                        break;
                }
                httpWebRequest.ContentType = "text/plain;charset=UTF-8";
                // The SecureString is copied into a BSTR only long enough to read it into a
                // managed string. The finally block zeroes and frees the BSTR even if reading
                // fails.
                IntPtr hglobal = IntPtr.Zero;
                string pass = null;
                try
                {
                    hglobal = Marshal.SecureStringToBSTR(credentials.Password);
                    pass = Marshal.PtrToStringBSTR(hglobal);
                }
                finally
                {
                    if (hglobal != IntPtr.Zero)
                    {
                        Marshal.ZeroFreeBSTR(hglobal);
                    }
                }
                // The cache answers a Basic challenge for this exact URI if the server sends one
                // despite the preemptive header below.
                NetworkCredential crendentials = new NetworkCredential(credentials.UserName, pass);
                CredentialCache credentialCache = new CredentialCache();
                credentialCache.Add(requestUri, "Basic", crendentials);
                httpWebRequest.Credentials = credentialCache;

                // The Basic header is also sent up front without waiting for a challenge. For
                // example, "user" with "pw" becomes "Basic dXNlcjpwdw==". The value is encoded as
                // UTF-8, so non-ASCII characters are kept.
                var encodedvalue = Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials.UserName + ":" + pass));

                // Setting through the indexer leaves a single Authorization value, while Add on an
                // existing header would append a second value to it.
                if (!string.IsNullOrEmpty(httpWebRequest.Headers.Get("Authorization")))
                {
                    //Wenn eine Authorization mit den IAM-Credentials im Header gesetzt ist, dann muss hier überschrieben werden.
                    httpWebRequest.Headers["Authorization"] = "Basic " + encodedvalue;
                }
                else //Header war nicht gesetzt, standardmäßig hinzufügen
                {
                    httpWebRequest.Headers.Add(HttpRequestHeader.Authorization, "Basic " + encodedvalue);
                }
                // A null, empty or whitespace-only body is not sent and leaves ContentLength
                // unset. Writing the body comes last because GetRequestStream starts the request,
                // and headers can't be changed after that.
                if (!string.IsNullOrWhiteSpace(plainTextBody))
                {
                    try
                    {
                        byte[] bytes = Encoding.UTF8.GetBytes(plainTextBody);
                        // ContentLength counts UTF-8 bytes, not characters: "Grüße" has 5
                        // characters but 7 bytes, since ü and ß take two bytes each.
                        httpWebRequest.ContentLength = bytes.Length;
                        using (Stream requestStream = httpWebRequest.GetRequestStream())
                        {
                            requestStream.Write(bytes, 0, bytes.Length);
                            requestStream.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The failure is traced and rethrown unchanged, so the caller receives the
                        // original exception with its stack.
                        Trace.WriteLine($"{ DateTime.Now.ToString()}: Error while attaching requestbody to HTTPSRequest: { ex.Message}");
                        throw;
                    }
                }
            }
            // The caller still has to fetch the response. A null result means the URI scheme did
            // not produce an HttpWebRequest.
            return httpWebRequest;
        }

        /// <summary>
        /// A host name mismatch reported by the framework rejects the certificate. Otherwise the
        /// decision rests only on the chain check in Signing.
        /// </summary>
        private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateNameMismatch) != 0)
            {
                return false;
            }
            using (var signing = new Crypto.Signing())
            {
                return signing.VerifyCertificateChain(chain, true);
            }
        }
        /// <summary>
        /// Chooses the REST base address of the test system or the production system: the
        /// appSetting KVConnectTestServerUri or KVConnectServerUri, else the KV's address. Relative URIs
        /// resolve against it, so they must not begin with '/', or the "rest/" path segment would
        /// be dropped.
        /// </summary>
        private Uri GetKVConnectServerBaseURI()
        {
            Uri result;
            if (_useTestSystem)
            {
                result = new Uri(System.Configuration.ConfigurationManager.AppSettings["KVConnectTestServerUri"] ?? "https://kvc-1.kvtg.kbv.de:8443/kvconnect/rest/");
                return result;
            }
            result = new Uri(System.Configuration.ConfigurationManager.AppSettings["KVConnectServerUri"] ?? "https://kvlink1.kv-safenet.de:8443/kvcserver/rest/");
            return result;
        }

        internal bool UseTestSystem
        {
            get { return _useTestSystem; }
            set { _useTestSystem = value; }
        }

        /// <summary>
        /// Opens and disposes its own DbContext per call. The result may be null, which
        /// AssertValidCredentials reports as KvcMissingCredentials.
        /// </summary>
        internal KVConnectCredentials GetCredentialsFromCareProviderId(long CareProviderId)
        {
            KVConnectCredentials kvConnectCredentials = null;
            using (DbContext context = new DbContext())
            {
                kvConnectCredentials = new DataAccessKVConnect(context).
                    GetCredentialsForCareProvider(CareProviderId);
            }
            return kvConnectCredentials;
        }

        /// <summary>
        /// Works like GetCredentialsFromCareProviderId but finds the care provider through a
        /// container id.
        /// </summary>
        internal KVConnectCredentials GetCredentialsForCareProviderByContainerId(long ContainerId)
        {
            KVConnectCredentials kvConnectCredentials = null;
            using (DbContext context = new DbContext())
            {
                kvConnectCredentials = new DataAccessKVConnect(context).
                    GetCredentialsForCareProviderByContainerID(ContainerId);
            }
            return kvConnectCredentials;
        }

        /// <summary>
        /// The checks run in a fixed order and the first failure decides the fault code: null
        /// record, empty user name, null password, then a non-activated account, checked only when
        /// checkActivation is true. A password that is present but empty passes.
        /// </summary>
        internal void AssertValidCredentials(KVConnectCredentials kVConnectCredentials, bool checkActivation = false)
        {
            if (kVConnectCredentials == null)
            {
                throw new SoapHeaderException("Keine KVConnect-Zugangsdaten vorhanden", new XmlQualifiedName("KvcMissingCredentials"));
            }

            if (string.IsNullOrEmpty(kVConnectCredentials.UserName))
            {
                throw new SoapHeaderException("KVConnect-Zugangsdaten: Username fehlt", new XmlQualifiedName("KvcCredsMissingUsername"));
            }

            if (kVConnectCredentials.Password == null)
            {
                throw new SoapHeaderException("KVConnect-Zugangsdaten: Passwort fehlt", new XmlQualifiedName("KvcCredsMissingPassword"));
            }

            if (checkActivation && !kVConnectCredentials.AccountWasActivated)
            {
                throw new SoapHeaderException("KVConnect-Zugangsdaten: Konto wurde noch nicht aktiviert", new XmlQualifiedName("KvcCredsAccountNotActivated"));
            }
        }

        [Obsolete("use GetDatenannahmestelleByBsnr instead")]
        internal MailAddress GetKVMailAddressbyBsnr(string Bsnr, MedicalMessageServiceType application, bool getTestDataFromDatabase)
        {
            MailAddress mailAddress = null;
            using (DbContext context = new DbContext())
            {
                string KVMailAddress = new DataAccessKVConnect(context).
                    GetKVMailAddressByBSNR(Bsnr, application, _useTestSystem, false);
                // A null or empty lookup result gives null. A non-empty string that is not a valid
                // address makes the MailAddress constructor throw FormatException.
                if (!string.IsNullOrEmpty(KVMailAddress))
                {
                    mailAddress = new MailAddress(KVMailAddress);
                }
            }
            return mailAddress;
        }

        internal MedicalMessagingDatenannahmestelle GetDatenannahmestelleByBsnr(string Bsnr, MedicalMessageServiceType application)
        {
            List <MedicalMessagingDatenannahmestelle> datenannahmestelle = null;
            using (DbContext context = new DbContext())
            {
                datenannahmestelle = new DataAccessKVConnect(context).
                    GetDatenannahmestelle(Bsnr, application);
            }
            // With exactly one entry, that entry is returned without checking its addresses. With
            // several, the first entry that has an address for the requested channel wins: the KIM
            // address for KIMForMedicalMessage, the KVConnect address otherwise. Example: three
            // entries where only the second has a KIM address return the second one for KIM. If no
            // entry matches, the result is null.
            if (!datenannahmestelle.IsNullOrEmpty())
            {
                if (datenannahmestelle.Count == 1)
                {
                    return datenannahmestelle.First();
                }
                else
                {
                    foreach (MedicalMessagingDatenannahmestelle dan in datenannahmestelle)
                    {
                        if (application == MedicalMessageServiceType.KIMForMedicalMessage)
                        {
                            if (!string.IsNullOrEmpty(dan.KIMMailaddress))
                            {
                                return dan;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(dan.KVConnectMailaddress))
                            {
                                return dan;
                            }
                        }
                    }
                }
            }
            return null;
        }

        internal MailAddress GetFromMailAddress(long CareProviderId)
        {
            MailAddress mailAddress = null;
            using (DbContext context = new DbContext())
            {
                string KVMailAddress = new DataAccessKVConnect(context).
                    GetKVCMailAddress(CareProviderId);
                if (!string.IsNullOrEmpty(KVMailAddress))
                {
                    mailAddress = new MailAddress(KVMailAddress, KVMailAddress);
                }
            }
            return mailAddress;
        }

        /// <summary>
        /// Throws for every status it receives, including success codes: 200 gives KvcGenericError
        /// with the message "Statuscode: 200 (OK)". Call it only after success statuses have been
        /// handled.
        /// </summary>
        internal void ThrowExceptionForDefaultErrors(HttpStatusCode StatusCode)
        {
            switch (StatusCode)
            {
                case HttpStatusCode.Unauthorized:
                    {
                        // The named cases carry an empty message, so the client tells them apart
                        // only by the fault code.
                        throw new SoapHeaderException("", new XmlQualifiedName("KvcUnauthorised"));
                    }
                case HttpStatusCode.Forbidden:
                    {
                        throw new SoapHeaderException("", new XmlQualifiedName("KvcForbidden"));
                    }
                case HttpStatusCode.NotFound:
                    {
                        throw new SoapHeaderException("", new XmlQualifiedName("KvcNotFound"));
                    }
                case HttpStatusCode.UnsupportedMediaType:
                    {
                        throw new SoapHeaderException("", new XmlQualifiedName("KvcUnsupportedMediaType"));
                    }
                case HttpStatusCode.RequestTimeout:
                    {
                        // A 408 timeout gets the same code as a failed connection.
                        throw new SoapHeaderException("", new XmlQualifiedName("KvcConnectionFailed"));
                    }
                default:
                    {
                        // Example: 500 becomes "Statuscode: 500 (InternalServerError)" with code
                        // KvcGenericError.
                        throw new SoapHeaderException($"Statuscode: {((int)StatusCode).ToString()} ({StatusCode.ToString()})", new XmlQualifiedName("KvcGenericError"));
                    }
            }
        }
    }
}
