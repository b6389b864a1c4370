/*
 * Exposes SOAP web methods that manage a care provider's account on a remote HTTPS server. They
 * cover the server version, account data, password changes, certificate signing requests, and
 * downloading, importing, revoking and checking certificates, plus storing credentials and
 * settings in the database. Account calls follow one chain: KVConnectUtils loads the stored
 * credentials for a CareProviderId, AssertValidCredentials checks them, the private GetUIDForLogin
 * turns a login name into a server UID, and BuildHTTPSRequest creates the call whose HTTP status
 * decides the outcome. The certificate lifecycle needs a fixed order: SendCSR stores a key
 * container with the CSR location, RequestCSRStatus or GetCsrStatus poll it, and
 * DownloadAndSaveCertificate stores the issued certificate. Each call opens its own DbContext,
 * KeyManager or CertManager, and the class holds no fields, so nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using Org.BouncyCastle;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Prng;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using System.Net;
using System.Web;
using System.IO;
using System.Web.Services;
using System.Net.Mail;
using MailKit.Net.Smtp;
using MimeKit;
using MailKit.Security;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Common;
using SOLVORO.Evlerio.Services.Communication.Core;
using SOLVORO.Evlerio.Services.Communication.Contract;
using MailKit;
using Microsoft.Web.Services3;
using System.Xml;
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Dal.KVConnect;
using SOLVORO.Evlerio.Services.KVConnect.ServerModule.Crypto;
using System.Timers;
using System.Diagnostics;
using System.Threading;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule
{
    /// <summary>
    /// Eigenschaft, die dafür sorgt, dass eingehene SoapMessages anhand der Policy auf ein Zertifikat geprüft werden.
    /// Aufrufende Programme müssen sich gegenüber dieser Schnittstelle mittels MTLS ausweisen
    /// </summary>
    [PolicyAttribute("ServerPolicy")]
    [WebServiceBinding(Name = "KVConnectManagementServiceBinding", ConformsTo = WsiProfiles.BasicProfile1_1, Namespace = "http://dorrezo.de/p4m", EmitConformanceClaims = true)]
    [WebService(Name = "KVConnectManagementService", Namespace = "http://dorrezo.de/p4m")]
    public class KVConnectManagementService : IKVConnectManagementService
    {
        /// <summary>
        /// Empty default constructor
        /// </summary>
        public KVConnectManagementService()
        { }

        /// <summary>
        /// Loads and checks the care provider's stored credentials, then delegates to
        /// TestServerConnection and returns only its ResultDetails. That is the raw response body
        /// on HTTP 200 and null when the request produced no response object. Trust failures and
        /// other statuses leave through a KvcTrustFailure fault or ThrowExceptionForDefaultErrors
        /// instead of a return value.
        /// </summary>
        [WebMethod]
        public string GetKVConnectServerVersion(long CareProviderId, bool useTestSystem)
        {
            KVConnectUtils helper = new KVConnectUtils(useTestSystem);
            KVConnectCredentials credentials = helper.GetCredentialsFromCareProviderId(CareProviderId);
            helper.AssertValidCredentials(credentials);
            // helper is passed by ref so the probe uses the same KVConnectUtils instance, and so
            // the same test-or-production choice, that loaded the credentials.
            return TestServerConnection(credentials, ref helper).ResultDetails;
        }

        /// <summary>
        /// Probes the server with a single GET on server/version and reports reachability in a
        /// MedicalMessageConnectivityStatus. Send and receive status are set together to the same
        /// value on each returning path, because only this one request is made. ServerReachable
        /// needs HTTP 200; ServerUnreachable means no response object was obtained.
        /// </summary>
        internal MedicalMessageConnectivityStatus TestServerConnection(KVConnectCredentials kVConnectCredentials, ref KVConnectUtils helper)
        {
            MedicalMessageConnectivityStatus result = new MedicalMessageConnectivityStatus();
            // The request is created outside the try block because the TrustFailure branch reads
            // its Address for the fault text and the later branches call Abort on it.
            HttpWebRequest request = helper.BuildHTTPSRequest(@"server/version", kVConnectCredentials, HTTPMethod.GET);
            HttpWebResponse response = null;
            string strResponse;
            try
            {
                // HttpWebRequest.GetResponse throws a WebException for HTTP error statuses as well
                // as for network faults, so the catch below has to sort both kinds.
                response = request.GetResponse() as HttpWebResponse;
            }
            catch (WebException ex)
            {
                Trace.WriteLine(string.Format(@"{0}: GetKVConnectServerVersion failed. ErrorMsg: {1}; Status: {2}", DateTime.Now.ToString(), ex.Message, ex.Status.ToString()));
                // Connection failure and timeout are both handed to the helper as 408
                // RequestTimeout, so a caller cannot tell the two apart.
                if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.Timeout)
                {
                    // Verbindung zum Server kann nicht aufgebaut werden
                    if (response != null)
                        response.Close();

                    helper.ThrowExceptionForDefaultErrors(HttpStatusCode.RequestTimeout);
                }
                // An untrusted server certificate becomes a SoapHeaderException with fault code
                // KvcTrustFailure. Only this method extends the message with a second line holding
                // "Zieladresse: " and the full request URI.
                if (ex.Status == WebExceptionStatus.TrustFailure)
                {
                    // Fehler: Das Server-Zertifikat kann nicht verifiziert werden
                    if (response != null)
                        response.Close();
                    StringBuilder sb = new StringBuilder(ex.Message);
                    sb.AppendLine();
                    sb.Append(@"Zieladresse: ");
                    sb.AppendLine(request.Address.ToString());
                    throw new SoapHeaderException(sb.ToString(), new XmlQualifiedName(@"KvcTrustFailure"));
                }
                // For HTTP error statuses the WebException carries the server's HttpWebResponse.
                // Adopting it lets the status check below treat 4xx and 5xx answers like a normal
                // response. Any other exception status leaves response null, which ends in the
                // unreachable branch.
                if (ex.Response != null)
                {
                    if (ex.Response is HttpWebResponse)
                        if (response == null)
                            response = (HttpWebResponse)ex.Response;
                }
            }

            if (response != null)
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Aufruf erfolgreich durchgeführt
                    StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                    strResponse = reader.ReadToEnd();
                    response.Close();
                    reader.Close();
                    reader.Dispose();
                    request.Abort();
                    result.ConnectivityOnReceive = ConnectivityStatus.ServerReachable;
                    result.ConnectivityOnSend = ConnectivityStatus.ServerReachable;

                    result.ResultDetails = strResponse;
                }
                else
                {
                    // The response is closed before the status is passed on, so
                    // ThrowExceptionForDefaultErrors receives only the status code and never the
                    // error body.
                    response.Close();
                    request.Abort();
                    helper.ThrowExceptionForDefaultErrors(response.StatusCode);
                }
            }
            else
            {
                // No response object means no HTTP answer arrived. This is reported as unreachable
                // in both directions with ResultDetails null, not as an exception.
                request.Abort();
                result.ConnectivityOnReceive = ConnectivityStatus.ServerUnreachable;
                result.ConnectivityOnSend = ConnectivityStatus.ServerUnreachable;
                result.ResultDetails = null;
            }

            return result;
        }

        /// <summary>
        /// Classifies the certificate by calendar day. The last container returned by KeyManager is
        /// opened with the PIN, and its NotBefore and NotAfter dates are compared with today's
        /// date. The checks run in a fixed order, so an expired certificate reports NoMoreValid
        /// even though it also lies inside the 150-day window.
        /// </summary>
        [WebMethod]
        public CertificateValidityStatus GetCertificateStatus(long CareProviderId, string Pin)
        {
            KVConnectCertificateContainer container = null;
            // KeyManager is disposed as soon as the list has been read; only the chosen container
            // is carried on to CertManager.
            using (KeyManager km = new KeyManager())
            {
                List<KVConnectCertificateContainer> allCerts = km.GetAllKeyContainersForCareProvider(CareProviderId, true);
                // Only the last list entry is inspected; a null or empty list yields
                // UnknownNoCert.
                container = allCerts != null && allCerts.Count > 0 ? allCerts[allCerts.Count - 1] : null;
            }

            if (container == null)
            {
                return CertificateValidityStatus.UnknownNoCert;
            }

            X509Certificate cert = null;
            using (CertManager certm = new CertManager())
            {
                cert = certm.GetCertificateFromKeyContainer(container, Pin);
            }
            // A null certificate from CertManager is reported the same way as a missing container.
            if (cert == null)
            {
                return CertificateValidityStatus.UnknownNoCert;
            }
            // Comparing .Date values ignores the time of day, so a certificate whose NotAfter
            // falls later today still counts as valid for the whole day.
            DateTime today = DateTime.Now.Date;
            if (today < cert.NotBefore.Date)
            {
                return CertificateValidityStatus.NotYetValid;
            }
            if (today > cert.NotAfter.Date)
            {
                return CertificateValidityStatus.NoMoreValid;
            }
            // Warning window: with NotAfter 100 days ahead, today plus 150 days lies past it and
            // the warning applies. With NotAfter 151 days ahead it does not. Exactly 150 days
            // ahead still warns because of >=.
            if (today.AddDays(150) >= cert.NotAfter.Date)
            {
                DateTime? status;
                status = null;

                CertificateValidityStatus result = CertificateValidityStatus.InvalidIn150DaysOrLess;
                using (CertManager certm = new CertManager())
                {
                    // The reminder timestamp is stored per care provider under a fixed key and
                    // limits the full warning to once per seven days.
                    status = certm.GetTimestamp(CareProviderId, "CertInvalidIn150DaysReminder");
                    bool saveTimestampNow = false;
                    if (status.HasValue)
                    {
                        // TimeSpan.Days counts only whole days. A timestamp 6 days and 23 hours
                        // old gives 6 and still suppresses the message; at 7 days or more the full
                        // warning is returned again and the timestamp renewed.
                        if (DateTime.Now.Subtract(status.Value).Days < 7)
                        {
                            // Certificate.Validity.Status.Okay.Warning
                            result = CertificateValidityStatus.InvalidIn150DaysOrLessDoNotShowMessage;
                        }
                        else
                        {
                            saveTimestampNow = true;
                        }
                    }
                    else
                    {
                        saveTimestampNow = true;
                    }
                    // The timestamp is written exactly when the full warning is returned, so the
                    // next call within seven days gets the DoNotShowMessage variant instead.
                    if (saveTimestampNow)
                    {
                        certm.SetTimestamp(CareProviderId, "CertInvalidIn150DaysReminder", DateTime.Now);
                    }
                }
                return result;
            }
            return CertificateValidityStatus.OKStillValid;
        }

        /// <summary>
        /// Returns, as text, the Location URI the server assigned to the new signing request. Key
        /// generation, the CSR and storing the container all happen in SendCSRInternal.
        /// </summary>
        [WebMethod]
        public string SendCSR(long CareProviderId, string PIN, bool useTestSystem)
        {
            Uri location = SendCSRInternal(CareProviderId, PIN, useTestSystem);
            return location.ToString();
        }

        /// <summary>
        /// Loads the certificate container by id in a short-lived DbContext and polls the CSR
        /// location stored in it. The container's CareProviderId, not a parameter, decides which
        /// credentials are used.
        /// </summary>
        [WebMethod]
        public MedicalMessageTransferOperationStatus RequestCSRStatus(long CertificateContainerId, bool useTestSystem)
        {
            KVConnectCertificateContainer certContainer = null;
            using (Dorrezo.Common.Data.DbContext dbContext = new Dorrezo.Common.Data.DbContext())
            {
                DataAccessKVConnect accessProvider = new DataAccessKVConnect(dbContext);
                certContainer = accessProvider.GetCertificateByID(CertificateContainerId);
            }

            return RequestCSRStatusInternal(certContainer, useTestSystem);
        }

        /// <summary>
        /// Finishes the certificate lifecycle after a CSR was accepted. The credentials are found
        /// through the container id and the own login is resolved to a UID. That UID's certificate
        /// is then downloaded and written into the same container under Pin. The returned value is
        /// only that of SaveDownloadedCertificateToDB.
        /// </summary>
        [WebMethod]
        public bool DownloadAndSaveCertificate(long CertificateContainerId, string Pin, bool useTestSystem)
        {
            KVConnectUtils helper = new KVConnectUtils(useTestSystem);
            KVConnectCredentials credentials = helper.GetCredentialsForCareProviderByContainerId(CertificateContainerId);
            helper.AssertValidCredentials(credentials);
            // Zuerst holen wir die UID, zu unseren Anmeldedaten
            string uid = GetUIDForLogin(credentials.UserName, credentials, useTestSystem);
            // Danach holen wir das Zertifikat mit der UID (entweder CSR-UID oder neue Anmelde-UID)
            X509Certificate cert = DownloadAndCreateBCCertificate(uid, credentials, useTestSystem, false);
            bool result = false;
            using (KeyManager kyMgr = new KeyManager())
            {
                // cert is null when the server gave no certificate. What is then stored depends on
                // SaveDownloadedCertificateToDB.
                result = kyMgr.SaveDownloadedCertificateToDB(cert, Pin, CertificateContainerId);
                // include hier hinten noch den Export in ein Dateisystem
                try
                {
                    // Export into the file system is best effort: a failure is only traced and
                    // does not change the returned result.
                    kyMgr.ExportSpecificContainerIntoFilesystem(CertificateContainerId);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine((DateTime.Now.ToString()) + ": KVCMgtSrv: Warning: Fehler beim Exportieren des heruntergeladenen Zertifikats ins Dateisystem: " + (ex.Message));
                }
            }
            return result;
        }

        /// <summary>
        /// Resolves the care provider's stored login to a UID, fetches accounts/{uid} and returns
        /// the text of the root element's email child. The result is null when no UID is found, no
        /// response object arrives or the element is missing.
        /// </summary>
        [WebMethod]
        public string GetMailAddressForKVConnectAccount(string KVConnectAccountid, long CareProviderId, bool useTestSystem)
        {
            KVConnectUtils helper = new KVConnectUtils(useTestSystem);

            KVConnectCredentials credentials = helper.GetCredentialsFromCareProviderId(CareProviderId);
            helper.AssertValidCredentials(credentials);

            // GetUIDForLogin can return null or an empty string; both skip the request below, and
            // null is returned.
            string uid = GetUIDForLogin(credentials.UserName, credentials, useTestSystem);
            string email = null;
            if (!string.IsNullOrEmpty(uid))
            {
                // hole die Kontodaten
                HttpWebRequest request = helper.BuildHTTPSRequest(string.Format(@"accounts/{0}", uid), credentials, HTTPMethod.GET);
                HttpWebResponse response = null;
                try
                {
                    response = request.GetResponse() as HttpWebResponse;
                }
                catch (WebException ex)
                {
                    if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.Timeout)
                    {
                        // Verbindung zum Server kann nicht aufgebaut werden
                        if (response != null)
                            response.Close();

                        helper.ThrowExceptionForDefaultErrors(HttpStatusCode.RequestTimeout);
                    }
                    if (ex.Status == WebExceptionStatus.TrustFailure)
                    {
                        // Fehler: Das Server-Zertifikat kann nicht verifiziert werden
                        if (response != null)
                            response.Close();
                        throw new SoapHeaderException(ex.Message, new XmlQualifiedName(@"KvcTrustFailure"));
                    }
                    if (ex.Response != null)
                    {
                        if (ex.Response is HttpWebResponse)
                            if (response == null)
                                response = (ex.Response as HttpWebResponse);
                    }
                }
                if (response != null)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // Aufruf erfolgreich durchgeführt
                        StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                        string strResponse = reader.ReadToEnd();
                        response.Close();
                        reader.Close();
                        reader.Dispose();
                        request.Abort();
                        // Setting InnerXml parses the body, so a non-XML body throws an
                        // XmlException here. SelectSingleNode with a bare name looks only at
                        // direct children of the root element.
                        XmlDocument xmlDoc = new XmlDocument() { InnerXml = strResponse };
                        XmlNode node = xmlDoc.DocumentElement.SelectSingleNode("email");
                        if (node != null)
                        {
                            email = node.InnerText;
                        }
                    }
                    else
                    {
                        response.Close();
                        request.Abort();
                        // The status is read from the response object after Close; the helper
                        // receives just that code.
                        helper.ThrowExceptionForDefaultErrors(response.StatusCode);
                    }
                }
                else
                {
                    request.Abort();
                }
            }
            return email;
        }

        /// <summary>
        /// Sends the same request as GetMailAddressForKVConnectAccount but maps three child
        /// elements of the account XML into KVConnectAccountDetails. The result is null when no UID
        /// is found or no response object arrives. On a 200 answer it is always an object, even if
        /// none of the elements exist, with untouched properties at their defaults.
        /// </summary>
        [WebMethod]
        public KVConnectAccountDetails GetDetailsForKVConnectAccount(string KVConnectAccountid, long CareProviderId, bool useTestSystem)
        {
            KVConnectUtils helper = new KVConnectUtils(useTestSystem);

            KVConnectCredentials credentials = helper.GetCredentialsFromCareProviderId(CareProviderId);
            helper.AssertValidCredentials(credentials);

            string uid = GetUIDForLogin(credentials.UserName, credentials, useTestSystem);
            KVConnectAccountDetails result = null;
            if (!string.IsNullOrEmpty(uid))
            {
                // hole die Kontodaten
                HttpWebRequest request = helper.BuildHTTPSRequest(string.Format(@"accounts/{0}", uid), credentials, HTTPMethod.GET);
                HttpWebResponse response = null;
                try
                {
                    response = request.GetResponse() as HttpWebResponse;
                }
                catch (WebException ex)
                {
                    if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.Timeout)
                    {
                        // Verbindung zum Server kann nicht aufgebaut werden
                        if (response != null)
                            response.Close();

                        helper.ThrowExceptionForDefaultErrors(HttpStatusCode.RequestTimeout);
                    }
                    if (ex.Status == WebExceptionStatus.TrustFailure)
                    {
                        // Fehler: Das Server-Zertifikat kann nicht verifiziert werden
                        if (response != null)
                            response.Close();
                        throw new SoapHeaderException(ex.Message, new XmlQualifiedName(@"KvcTrustFailure"));
                    }
                    if (ex.Response != null)
                    {
                        if (ex.Response is HttpWebResponse)
                            if (response == null)
                                response = (ex.Response as HttpWebResponse);
                    }
                }
                if (response != null)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // Aufruf erfolgreich durchgeführt
                        StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                        string strResponse = reader.ReadToEnd();
                        response.Close();
                        reader.Close();
                        reader.Dispose();
                        request.Abort();
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.InnerXml = strResponse;
                        result = new KVConnectAccountDetails();
                        XmlElement mainnode = xmlDoc.DocumentElement;
                        XmlNode node = mainnode.SelectSingleNode("email");
                        if (node != null)
                        {
                            // unsere Mailadresse
                            result.EMailAddress = node.InnerText;
                        }
                        XmlNode tempNode = mainnode.SelectSingleNode("passwordLastChange");
                        if (tempNode != null)
                        {
                            // Gültigkeit unserens Passwortes (ab diesem Datum starten 90 Tage)
                            DateTime lastChange;
                            // DateTime.TryParse uses the current culture. An unparsable value
                            // leaves PasswordLastChange unset instead of failing the whole call.
                            if (DateTime.TryParse(tempNode.InnerText, out lastChange))
                            {
                                result.PasswordLastChange = lastChange;
                            }
                        }
                        XmlNode passwordChangeNeededNode = mainnode.SelectSingleNode("passwordChangeNeeded");
                        if (passwordChangeNeededNode != null)
                        {
                            // Wenn Passwort geändert werden muss sollte dies auch geschehen
                            result.PasswordChangeNeeded = string.Compare(passwordChangeNeededNode.InnerText, "true", true) == 0 ? true : false;
                        }
                    }
                    else
                    {
                        response.Close();
                        request.Abort();
                        helper.ThrowExceptionForDefaultErrors(response.StatusCode);
                    }
                }
                else
                {
                    request.Abort();
                }
            }
            return result;
        }

        /// <summary>
        /// Changes the account password on the server and stores it locally only after the server
        /// confirms with 201 Created. The order matters: saving first would leave the database
        /// holding a password the server does not know whenever the PUT fails.
        /// </summary>
        [WebMethod]
        public bool ChangeCredentialsPasswort(long CareProviderId, string newPW, bool useTestSystem)
        {
            KVConnectUtils helper = new KVConnectUtils(useTestSystem);

            KVConnectCredentials credentials = helper.GetCredentialsFromCareProviderId(CareProviderId);
            helper.AssertValidCredentials(credentials);

            string uid = GetUIDForLogin(credentials.UserName, credentials, useTestSystem);
            if (!string.IsNullOrEmpty(uid))
            {
                // Schreibe das Passwort in den BodyRequest
                HttpWebRequest request = helper.BuildHTTPSRequest(string.Format(@"accounts/{0}/password", uid), credentials, HTTPMethod.PUT);
                // The new password is sent as the raw UTF-8 request body. ContentLength has to be
                // set before GetRequestStream is called, because HttpWebRequest no longer accepts
                // it once the stream is open.
                byte[] bodyBytes = Encoding.UTF8.GetBytes(newPW);
                request.ContentLength = bodyBytes.Length;

                // The stream is closed before GetResponse so the full body is part of the request.
                Stream sendStream = request.GetRequestStream();
                sendStream.Write(bodyBytes, 0, bodyBytes.Length);
                sendStream.Close();

                HttpWebResponse response = null;
                try
                {
                    response = request.GetResponse() as HttpWebResponse;
                }
                catch (WebException ex)
                {
                    if (ex.Status == WebExceptionStatus.ConnectFailure)
                    {
                        // Verbindung zum Server kann nicht aufgebaut werden
                        if (response != null)
                            response.Close();

                        helper.ThrowExceptionForDefaultErrors(HttpStatusCode.RequestTimeout);
                    }
                    if (ex.Status == WebExceptionStatus.TrustFailure)
                    {
                        // Fehler: Das Server-Zertifikat kann nicht verifiziert werden
                        if (response != null)
                            response.Close();
                        throw new SoapHeaderException(ex.Message, new XmlQualifiedName(@"KvcTrustFailure"));
                    }
                    if (ex.Response != null)
                    {
                        if (ex.Response is HttpWebResponse)
                            if (response == null)
                                response = (ex.Response as HttpWebResponse);
                    }
                }
                if (response != null)
                {
                    // Success here is 201 Created, not 200. Statuses other than 201 and 400 go to
                    // ThrowExceptionForDefaultErrors.
                    if (response.StatusCode == HttpStatusCode.Created)
                    {
                        // Erfolg! Wird bei erfolgreicher Passwort-Änderung zurückgegeben
                        response.Close();
                        request.Abort();
                        // credentials.Password holds a SecureString, so the plain text is copied
                        // into one character by character. The account is also marked as activated
                        // before both values are saved.
                        SecureString secPW = new SecureString();
                        string charBuffer = newPW;
                        for (int i = 0; i < charBuffer.Length; i++)
                        {
                            char newChar = charBuffer[i];
                            secPW.AppendChar(newChar);
                        }
                        credentials.Password = secPW;
                        credentials.AccountWasActivated = true;
                        // The return value reports only the local save. The server-side change has
                        // already happened even when this returns false.
                        return saveNewPasswordToDb(CareProviderId, credentials);
                    }
                    else if (response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        // der Server hat das neue Passwort abgelehnt, bzw. der Request war unvollständig oder falsch - siehe Antwort
                        string strResponse = string.Empty;
                        try
                        {
                            // The server's explanation of the rejection is read so it can become
                            // the fault message.
                            StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                            strResponse = reader.ReadToEnd();
                            response.Close();
                            reader.Close();
                            reader.Dispose();
                            request.Abort();
                        }
                        finally
                        {
                            // The throw sits in finally, so the KvcChangeCredsBadRequest fault is
                            // raised even when reading the body fails, then with the empty initial
                            // text.
                            throw new SoapHeaderException(strResponse, new XmlQualifiedName(@"KvcChangeCredsBadRequest"));
                        }
                    }
                    else
                    {
                        response.Close();
                        request.Abort();
                        helper.ThrowExceptionForDefaultErrors(response.StatusCode);
                        return false;
                    }
                }
                else
                {
                    request.Abort();
                    // Without a response object the outcome on the server is unknown; false is
                    // returned and nothing is saved locally.
                    return false;
                }
            }
            else
            {
                // Without a UID no request is sent at all.
                return false;
            }
        }

        /// <summary>
        /// Public wrapper that resolves the care provider's own stored UserName. The private
        /// overload does the HTTP work and can return null or an empty string when the login has no
        /// UID.
        /// </summary>
        [WebMethod]
        public string GetUIDForLogin(long CareProviderId, bool useTestSystem)
        {
            KVConnectUtils helper = new KVConnectUtils(useTestSystem);

            KVConnectCredentials credentials = helper.GetCredentialsFromCareProviderId(CareProviderId);
            helper.AssertValidCredentials(credentials);

            string login = credentials.UserName;
            return GetUIDForLogin(login, credentials, useTestSystem);
        }

        /// <summary>
        /// Prüft ob die CareProviderId in der Datenbank existiert - falls ja werden die neuen Credentials überschrieben
        /// Falls nein wird ein neuer Eintrag angelegt.
        /// </summary>
        /// <seealso cref="KVConnectCredentials"/>
        [WebMethod]
        public bool SaveCredentialsForCareProvider(long CareProviderId, KVConnectCredentials credentials)
        {
            // Each failed check returns false without touching the database; a CareProviderId of 0
            // or less is rejected.
            if (credentials == null)
            {
                return false;
            }
            if (CareProviderId <= 0)
            {
                return false;
            }
            // FinishTransport runs after the null check but before the UserName and Password
            // checks, so those checks see the credentials as FinishTransport leaves them.
            // GetCredentialsForCareProvider applies the counterpart PrepareForTransport before
            // credentials leave the service.
            credentials.FinishTransport();
            if (string.IsNullOrEmpty(credentials.UserName))
            {
                return false;
            }
            if (credentials.Password == null)
            {
                return false;
            }
            using (DbContext dbContext = new DbContext())
            {
                DataAccessKVConnect accessProvider = new DataAccessKVConnect(dbContext);
                try
                {
                    // Any exception from SaveCredentials is swallowed and reported only as false,
                    // so callers get no reason for the failure.
                    accessProvider.SaveCredentials(CareProviderId, credentials);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns the stored credentials after PrepareForTransport; the lookup always uses
        /// KVConnectUtils with the test flag false, as this call has no useTestSystem parameter.
        /// </summary>
        [WebMethod]
        public KVConnectCredentials GetCredentialsForCareProvider(long CareProviderId)
        {
            if (CareProviderId <= 0)
            {
                // An id of 0 or less raises a KvcInvalidCareProviderId fault instead of a lookup.
                throw new SoapHeaderException($"Die ID {CareProviderId} ist keine gültige BehandlerID", new XmlQualifiedName(@"KvcInvalidCareProviderId"));
            }

            KVConnectUtils utils = new KVConnectUtils(false);
            KVConnectCredentials result = utils.GetCredentialsFromCareProviderId(CareProviderId);
            // A null lookup result is passed through as null without PrepareForTransport.
            if (result != null)
            {
                result.PrepareForTransport();
            }
            return result;
        }

        /// <summary>
        /// Pure database lookup; unlike GetCertificateStatus it opens no container and needs no
        /// PIN.
        /// </summary>
        [WebMethod]
        public bool HasCareProviderCertificates(long CareProviderId)
        {
            using (DbContext dbContext = new DbContext())
            {
                DataAccessKVConnect accessProvider = new DataAccessKVConnect(dbContext);
                return accessProvider.HasCareProviderCertificate(CareProviderId);
            }
        }

        /// <summary>
        /// Returns the container's numeric CsrState as text. A state other than 999 triggers a
        /// fresh poll of the server before the answer is built; a state of 999 is returned without
        /// contacting the server. An unknown or missing container gives an empty string, and an id
        /// of 0 or less raises KvcInvalidCertificateId.
        /// </summary>
        [WebMethod]
        public string GetCsrStatus(long CertificateId, bool useTestSystem)
        {
            if (CertificateId <= 0)
            {
                throw new SoapHeaderException($"Die ID {CertificateId} ist keine gültige Zertifikats-ID", new XmlQualifiedName(@"KvcInvalidCertificateId"));
            }

            string statusAsString = String.Empty;
            using (DbContext dbContext = new DbContext())
            {
                DataAccessKVConnect accessProvider = new DataAccessKVConnect(dbContext);
                KVConnectCertificateContainer container = accessProvider.GetCertificateByID(CertificateId);

                if (container != null)
                {
                    // The state is converted through its integer value, so the caller receives
                    // digits, not the enum name.
                    statusAsString = ((int)container.CsrState).ToString();
                    if ((int)container.CsrState != 999)
                    {
                        // ist noch nicht mit einem klaren Abschluss gekennzeichnet, sondern noch nicht - daher neu gucken
                        RequestCSRStatusInternal(container, useTestSystem);
                        // RequestCSRStatusInternal saves through its own DbContext, so the
                        // container is read again here and its stored state returned instead of
                        // the poll's result object.
                        container = accessProvider.GetCertificateByID(CertificateId);
                        return ((int)container.CsrState).ToString();
                    }
                }
            }

            return statusAsString;
        }

        /// <summary>
        /// Returns every stored account info row; IsKVConnectConfigured uses it when no ids are
        /// given.
        /// </summary>
        [WebMethod]
        public List<KVConnectAccountInfo> GetAccountInfosFromDB()
        {
            using (DbContext dbContext = new DbContext())
            {
                DataAccessKVConnect accessProvider = new DataAccessKVConnect(dbContext);
                return accessProvider.GetKVCAccountInfos();
            }
        }

        /// <summary>
        /// Used once per id by IsKVConnectConfigured, each time with a new DbContext.
        /// </summary>
        [WebMethod]
        public KVConnectAccountInfo GetAccountInfoForCareProvider(long CareProviderID)
        {
            using (DbContext dbContext = new DbContext())
            {
                DataAccessKVConnect accessProvider = new DataAccessKVConnect(dbContext);
                return accessProvider.GetKVCAccountInfoForCareProvider(CareProviderID);
            }
        }

        [WebMethod]
        public long SetAutomaticAccountingSettings(KVConnectEABAccountingSettings settings)
        {
            using (DbContext dbContext = new DbContext())
            {
                DataAccessKVConnect accessProvider = new DataAccessKVConnect(dbContext);
                return accessProvider.SaveAutomaticEABAccoutingSettings(settings);
            }
        }

        [WebMethod]
        public KVConnectEABAccountingSettings GetAutomaticAccountingSettings(long CareproviderID, Quarter quarterToUse)
        {
            using (DbContext dbContext = new DbContext())
            {
                DataAccessKVConnect accessProvider = new DataAccessKVConnect(dbContext);
                return accessProvider.GetAutomaticEABAccoutingSettings(CareproviderID, quarterToUse);
            }
        }

        /// <summary>
        /// With a non-empty id list every listed care provider needs an account info with
        /// AccountWasActivated set. For example, ids 1 and 2 where 2 has no row give false. A null
        /// or empty list checks every stored row instead. Then an empty table gives false, and a
        /// single non-activated row also gives false.
        /// </summary>
        [WebMethod]
        public bool IsKVConnectConfigured(List<long> CareproviderIds)
        {
            if ((CareproviderIds != null) && (CareproviderIds.Count > 0))
            {
                // Auf die CareproviderIds prüfen -> haben die eine passende KVConnectConfiguration mit einem ACtivateAccount auf true?
                foreach (long careproviderId in CareproviderIds)
                {
                    KVConnectAccountInfo info = GetAccountInfoForCareProvider(careproviderId);
                    if ((info == null) || (info.AccountWasActivated == false))
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                // KVConnect IssetSetup
                // Hole die ersten Konfigurationseinträge aus der Datenbank die gefunden werden.
                List<KVConnectAccountInfo> infos = GetAccountInfosFromDB();
                if ((infos != null) && (infos.Count > 0))
                {
                    foreach (KVConnectAccountInfo info in infos)
                    {
                        // AccountWasActivated true?
                        if (info.AccountWasActivated == false)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Creates a new RSA key pair and CSR, PUTs the CSR to the server and, on 201 Created,
        /// saves the temporary container with the returned Location as CsrIdUri. The container
        /// exists only in memory until then, so a rejected CSR leaves nothing in the database. When
        /// no CSR text could be built, no request is sent and null is returned.
        /// </summary>
        internal Uri SendCSRInternal(long CareProviderId, string PIN, bool useTestSystem)
        {
            KVConnectUtils helper = new KVConnectUtils(useTestSystem);

            KVConnectCredentials credentials = helper.GetCredentialsFromCareProviderId(CareProviderId);
            // AssertValidCredentials gets the extra argument true here and in
            // RequestCSRStatusInternal, unlike the other account calls in this class.
            helper.AssertValidCredentials(credentials, true);

            KVConnectCertificateContainer certificateContainerWithPK = null;
            // When key creation fails, the CSR text is empty and the container null, and the empty
            // body makes the check below skip the whole request.
            string pkcs10Req = CreateRSAKeysAndBuildCSR(credentials, CareProviderId, PIN, out certificateContainerWithPK);

            HttpWebRequest request = helper.BuildHTTPSRequest(@"csr", credentials, HTTPMethod.PUT);
            Uri result = null;
            byte[] bodyBytes = Encoding.UTF8.GetBytes(pkcs10Req);
            request.ContentLength = bodyBytes.Length;

            if (bodyBytes.Length > 0)
            {
                Stream sendStream = request.GetRequestStream();
                // The CSR bytes are written one at a time, and the stream is closed before
                // GetResponse so the request carries the complete body.
                foreach (byte b in bodyBytes)
                {
                    sendStream.WriteByte(b);
                }
                sendStream.Close();

                HttpWebResponse response = null;
                try
                {
                    response = request.GetResponse() as HttpWebResponse;
                }
                catch (WebException ex)
                {
                    // As in the other calls, connection failure and timeout become 408
                    // RequestTimeout; this request is aborted first.
                    if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.Timeout)
                    {
                        // Verbindung zum Server kann nicht aufgebaut werden
                        if (response != null)
                            response.Close();
                        request.Abort();
                        helper.ThrowExceptionForDefaultErrors(HttpStatusCode.RequestTimeout);
                    }
                    if (ex.Status == WebExceptionStatus.TrustFailure)
                    {
                        // Fehler: Das Server-Zertifikat kann nicht verifiziert werden
                        if (response != null)
                            response.Close();

                        throw new SoapHeaderException(ex.Message, new XmlQualifiedName(@"KvcTrustFailure"));
                    }
                    if (ex.Response != null)
                    {
                        if (ex.Response is HttpWebResponse)
                            if (response == null)
                                response = (HttpWebResponse)ex.Response;
                    }
                }
                if (response != null)
                {
                    // 201 Created carries the address of the new CSR resource in the Location
                    // header. That URI later becomes the target of RequestCSRStatusInternal.
                    if (response.StatusCode == HttpStatusCode.Created)
                    {
                        // Aufruf von CSR erfolgreich durchgeführt
                        result = new Uri(response.Headers[@"Location"]);
                        response.Close();
                        request.Abort();
                        // Hier muss der Inhalt des temporären Containers der CertificateContainer wieder befüllt werden - CSR-CA/PKCS12-CA

                        if (certificateContainerWithPK != null)
                        {
                            // The container is stored only now, with the CSR address and state
                            // CSR_Forwarded_To_CA, so a later poll can find the request through
                            // CsrIdUri.
                            certificateContainerWithPK.CsrIdUri = result.ToString();
                            certificateContainerWithPK.CsrState = CSRStatus.CSR_Forwarded_To_CA;
                            using (DbContext dbContext = new DbContext())
                            {
                                DataAccessKVConnect accessProvider = new DataAccessKVConnect(dbContext);
                                accessProvider.SaveCertificate(certificateContainerWithPK);
                            }
                        }
                    }
                    else if (response.StatusCode == HttpStatusCode.InternalServerError ||
                        response.StatusCode == HttpStatusCode.ServiceUnavailable)
                    {
                        // Der Code 503 behandeln wir hier auch, denn er kann auch enstehen wenn zu viele CSRs abgeschickt wurden
                        StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                        // The server's body text becomes the fault message: 500 is raised as
                        // KvcInternalServerError and 503 as KvcTooManyCSRs.
                        string strResponse = reader.ReadToEnd();
                        response.Close();
                        reader.Close();
                        reader.Dispose();
                        request.Abort();
                        if (response.StatusCode == HttpStatusCode.InternalServerError)
                        {
                            // der Code 500 kommt auch, wenn die Anzahl der maximalen CSR aufgebraucht ist; zur Kontrolle wird zusätzlich der 503 behandelt
                            throw new SoapHeaderException(strResponse, new XmlQualifiedName(@"KvcInternalServerError"));
                        }
                        else if (response.StatusCode == HttpStatusCode.ServiceUnavailable)
                        {
                            throw new SoapHeaderException(strResponse, new XmlQualifiedName(@"KvcTooManyCSRs"));
                        }
                    }
                    else
                    {
                        response.Close();
                        request.Abort();
                        helper.ThrowExceptionForDefaultErrors(response.StatusCode);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Downloads the certificate of any login name, not only the care provider's own, and
        /// authenticates with the care provider's credentials. If the login resolves to a UID, the
        /// account certificate is fetched. Otherwise the login plus a fixed domain is used as an
        /// e-mail address for the certificate search path.
        /// </summary>
        internal Org.BouncyCastle.X509.X509Certificate DownloadCertificateForLogin(string LoginName, long CareProviderId, bool useTestSystem)
        {
            KVConnectUtils helper = new KVConnectUtils(useTestSystem);

            KVConnectCredentials credentials = helper.GetCredentialsFromCareProviderId(CareProviderId);
            helper.AssertValidCredentials(credentials);

            string uid = GetUIDForLogin(LoginName, credentials, useTestSystem);
            X509Certificate cert = null;
            if (!string.IsNullOrEmpty(uid))
            {
                cert = DownloadAndCreateBCCertificate(uid, credentials, useTestSystem, false);
            }
            else
            {
                cert = DownloadAndCreateBCCertificate($"{LoginName}@kv-safenet.de", credentials, useTestSystem, true);
            }
            return cert;
        }

        /// <summary>
        /// Polls the CSR location stored in the container and condenses the status history the
        /// server returns into one CSRStatus. ResponseStatus records the HTTP status whenever a
        /// response object exists. Only a 200 answer with a status-entries element updates the
        /// container in the database; without that element the result keeps its defaults.
        /// </summary>
        internal MedicalMessageTransferOperationStatus RequestCSRStatusInternal(KVConnectCertificateContainer certContainer, bool useTestSystem)
        {
            MedicalMessageTransferOperationStatus result = new MedicalMessageTransferOperationStatus();

            KVConnectUtils helper = new KVConnectUtils(useTestSystem);

            KVConnectCredentials credentials = helper.GetCredentialsFromCareProviderId(certContainer.CareProviderId);
            helper.AssertValidCredentials(credentials, true);

            // CsrIdUri is the Location saved by SendCSRInternal and is handed to BuildHTTPSRequest
            // as the request target.
            HttpWebRequest request = helper.BuildHTTPSRequest(certContainer.CsrIdUri, credentials, HTTPMethod.GET);

            HttpWebResponse response = null;
            try
            {
                response = request.GetResponse() as HttpWebResponse;
            }
            catch (WebException ex)
            {
                if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.Timeout)
                {
                    // Verbindung zum Server kann nicht aufgebaut werden
                    if (response != null)
                        response.Close();

                    helper.ThrowExceptionForDefaultErrors(HttpStatusCode.RequestTimeout);
                }
                if (ex.Status == WebExceptionStatus.TrustFailure)
                {
                    // Fehler: Das Server-Zertifikat kann nicht verifiziert werden
                    if (response != null)
                        response.Close();
                    throw new SoapHeaderException(ex.Message, new XmlQualifiedName(@"KvcTrustFailure"));
                }
                if (ex.Response != null)
                {
                    if (ex.Response is HttpWebResponse)
                        if (response == null)
                            response = (ex.Response as HttpWebResponse);
                }
            }
            if (response != null)
            {
                result.ResponseStatus = response.StatusCode;
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Aufruf von CSR erfolgreich durchgeführt
                    StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                    string strResponse = reader.ReadToEnd();
                    response.Close();
                    reader.Close();
                    reader.Dispose();
                    request.Abort();
                    XmlDocument xmlDoc = new XmlDocument() { InnerXml = strResponse };
                    XmlNode node = xmlDoc.DocumentElement.SelectSingleNode("status-entries");
                    if (node != null)
                    {
                        XmlNodeList list = node.SelectNodes(@"status-entry");
                        // The highest numeric status wins regardless of entry order. For example,
                        // statuses 1, 3 and 2 give 3, with AdditionalInformation taken from the
                        // entry whose status was 3. Entries without a status attribute or with
                        // non-numeric text are skipped, and if none qualifies, foundStatus stays
                        // 0.
                        int foundStatus = 0;
                        foreach (XmlNode n in list)
                        {
                            XmlAttribute attrib = n.Attributes["status"];
                            if (attrib != null)
                            {
                                int tempStatus = 0;
                                if (int.TryParse(attrib.Value, out tempStatus))
                                {
                                    if (tempStatus > foundStatus)
                                    {
                                        foundStatus = tempStatus;
                                        if (!string.IsNullOrEmpty(n.InnerText))
                                        {
                                            result.AdditionalInformation = n.InnerText;
                                        }
                                        else
                                        {
                                            result.AdditionalInformation = string.Empty;
                                        }
                                    }
                                }
                            }
                        }

                        try
                        {
                            // The number is cast onto CSRStatus as it stands, so the stored state
                            // is the server's status number.
                            result.CsrStatus = (CSRStatus)foundStatus;
                        }
                        catch
                        {
                            result.CsrStatus = CSRStatus.CSR_Status_Unknown;
                        }

                        // The container object passed in is changed and saved, so the caller's
                        // instance also carries the new CsrState afterwards.
                        using (DbContext dbContext = new DbContext())
                        {
                            DataAccessKVConnect accessProvider = new DataAccessKVConnect(dbContext);
                            certContainer.CsrState = result.CsrStatus;
                            accessProvider.SaveCertificate(certContainer);
                        }
                    }
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    response.Close();
                    request.Abort();
                    // A 404 is stored in the result as a CsrStatus with the numeric value 404; the
                    // container in the database is left unchanged.
                    result.CsrStatus = (CSRStatus)(int)HttpStatusCode.NotFound;
                }
                else
                {
                    response.Close();
                    request.Abort();
                    helper.ThrowExceptionForDefaultErrors(response.StatusCode);
                }
            }
            else
            {
                request.Abort();
                // Without a response object the state is reported as CSR_Status_Unknown, and
                // nothing is saved.
                result.CsrStatus = CSRStatus.CSR_Status_Unknown;
            }
            return result;
        }

        /// <summary>
        /// Used only by ChangeCredentialsPasswort. It stores credentials without the checks and the
        /// FinishTransport call of SaveCredentialsForCareProvider, and any exception from
        /// SaveCredentials is reported as false.
        /// </summary>
        private bool saveNewPasswordToDb(long CareProviderId, KVConnectCredentials kVConnectCredentials)
        {
            using (DbContext dbContext = new DbContext())
            {
                DataAccessKVConnect accessProvider = new DataAccessKVConnect(dbContext);
                try
                {
                    accessProvider.SaveCredentials(CareProviderId, kVConnectCredentials);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Builds the key pair, the CSR text and a temporary PKCS12, protected by PIN, that pairs
        /// the private key with the certificate returned by CreateCSRFromRsaKeys. The container is
        /// returned unsaved with CertificateId -1 and state CSR_Created; SendCSRInternal stores it
        /// only after the server accepts the CSR.
        /// </summary>
        private string CreateRSAKeysAndBuildCSR(KVConnectCredentials kVConnectCredentials, long CareProviderId, string PIN, out KVConnectCertificateContainer certificateContainerWithPK)
        {
            string result = string.Empty;
            using (KeyManager keyManager = new KeyManager())
            {
                // A null key pair skips CSR creation, leaving the returned text empty and the out
                // container null.
                AsymmetricCipherKeyPair keyPair = keyManager.CreateRSAKeys();
                if (keyPair != null)
                {
                    using (CertManager certManager = new CertManager())
                    {
                        X509Certificate cert = null;
                        result = certManager.CreateCSRFromRsaKeys(keyPair, kVConnectCredentials, out cert);
                        // Hier nun das temporäre PKCS12 - da die Verbindung zum kv-Connect-Dienst noch nicht durch das Zertifikat per M-TLS aufgebaut wurde
                        // instanziieren wir hier ein temporäres PKCS12
                        // Hier muss ein temporäres PKCS12-Zertifikat erstellt werden, in dem er den privateKey und das Zertifikat packt
                        byte[] p12 = keyManager.AddPrivateKeyTemporarilyToPKCS12(keyPair.Private, PIN, CareProviderId, null, cert);

                        certificateContainerWithPK = new KVConnectCertificateContainer()
                        {
                            CertificatePKCS12 = p12,
                            CareProviderId = CareProviderId,
                            CertificateId = -1,
                            CsrState = CSRStatus.CSR_Created
                        };
                    }
                }
                else
                {
                    certificateContainerWithPK = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Lädt das Zertifikat zur UID (bzw. zur E-Mail-Adresse) vom Server und erzeugt daraus ein BouncyCastle-Zertifikat
        /// (oder Null falls Fehler oder es ist noch kein Zertifikat vorhanden)
        /// </summary>
        private Org.BouncyCastle.X509.X509Certificate DownloadAndCreateBCCertificate(string uid, KVConnectCredentials kVConnectCredentials, bool useTestSystem, bool uidIsEmail = false)
        {
            // An empty uid returns null without a request. Any non-200 answer or missing response
            // also yields null instead of a fault. Connection, timeout and trust failures are
            // raised as in the other calls.
            X509Certificate newCert = null;
            if (!string.IsNullOrEmpty(uid))
            {
                KVConnectUtils helper = new KVConnectUtils(useTestSystem);

                // hole das Zertifikat
                string urlpath = string.Format(@"accounts/{0}/certificate", uid);
                // With uidIsEmail the value becomes a query parameter of a certificate search
                // instead of an account path segment.
                if (uidIsEmail)
                {
                    urlpath = string.Format(@"certificates?email={0}", uid);
                }
                HttpWebRequest request = helper.BuildHTTPSRequest(urlpath, kVConnectCredentials, HTTPMethod.GET);
                HttpWebResponse response = null;
                try
                {
                    response = request.GetResponse() as HttpWebResponse;
                }
                catch (WebException ex)
                {
                    if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.Timeout)
                    {
                        // Verbindung zum Server kann nicht aufgebaut werden
                        if (response != null)
                            response.Close();
                        helper.ThrowExceptionForDefaultErrors(HttpStatusCode.RequestTimeout);
                    }
                    if (ex.Status == WebExceptionStatus.TrustFailure)
                    {
                        // Fehler: Das Server-Zertifikat kann nicht verifiziert werden
                        if (response != null)
                            response.Close();
                        throw new SoapHeaderException(ex.Message, new XmlQualifiedName(@"KvcTrustFailure"));
                    }
                    if (ex.Response != null)
                    {
                        if (ex.Response is HttpWebResponse)
                            if (response == null)
                                response = (ex.Response as HttpWebResponse);
                    }
                }
                if (response != null)
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        // Aufruf erfolgreich durchgeführt
                        StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                        string strResponse = reader.ReadToEnd();
                        response.Close();
                        reader.Close();
                        reader.Dispose();
                        request.Abort();
                        XmlDocument xmlDoc = new XmlDocument() { InnerXml = strResponse };
                        // The certificate text is taken from the body child of the root element;
                        // without that element null is returned.
                        XmlNode node = xmlDoc.DocumentElement.SelectSingleNode("body");
                        if (node != null)
                        {
                            string data = node.InnerText;

                            // The text of the body element is handed to the BouncyCastle parser as
                            // its UTF-8 bytes.
                            byte[] data64Decoded = Encoding.UTF8.GetBytes(data);
                            X509CertificateParser parser = new X509CertificateParser();
                            newCert = parser.ReadCertificate(data64Decoded);
                        }
                    }
                    else
                    {
                        // Non-200 answers are closed and reported as null, not thrown.
                        response.Close();
                        request.Abort();
                    }
                }
                else
                {
                    request.Abort();
                }
                return newCert;
            }
            return null;
        }

        /// <summary>
        /// Asks login/{login} and expects 303 See Other with an address in the body. The UID is the
        /// text after the last slash, so a body "x/y/abc" yields "abc", and a body without a slash
        /// is returned unchanged. A 404, or an error without any response, returns null; a 303 with
        /// an empty body returns an empty string.
        /// </summary>
        private string GetUIDForLogin(string login, KVConnectCredentials kVConnectCredentials, bool useTestSystem)
        {
            string result = string.Empty;
            KVConnectUtils helper = new KVConnectUtils(useTestSystem);
            HttpWebRequest request = helper.BuildHTTPSRequest(string.Format(@"login/{0}", login), kVConnectCredentials, HTTPMethod.GET);
            HttpWebResponse response = null;
            try
            {
                response = request.GetResponse() as HttpWebResponse;
            }
            catch (WebException ex)
            {
                if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.Timeout)
                {
                    // Verbindung zum Server kann nicht aufgebaut werden
                    if (response != null)
                        response.Close();
                    request.Abort();
                    helper.ThrowExceptionForDefaultErrors(HttpStatusCode.RequestTimeout);
                }
                if (ex.Status == WebExceptionStatus.TrustFailure)
                {
                    // Fehler: Das Server-Zertifikat kann nicht verifiziert werden
                    if (response != null)
                        response.Close();
                    throw new SoapHeaderException(ex.Message, new XmlQualifiedName(@"KvcTrustFailure"));
                }
                if (ex.Response != null)
                {
                    if (ex.Response is HttpWebResponse)
                        if (response == null)
                            response = (ex.Response as HttpWebResponse);
                }
                // A 404 is not an error here: null is returned so that DownloadCertificateForLogin
                // can fall back to the e-mail search. Callers elsewhere treat null and empty alike
                // as having no UID.
                if (response == null || (response != null && response.StatusCode == HttpStatusCode.NotFound))
                {
                    if (response != null)
                        response.Close();
                    return null;
                }
            }
            if (response != null)
            {
                // Only 303 counts as success; a 200 or any other status goes to
                // ThrowExceptionForDefaultErrors.
                if (response.StatusCode == HttpStatusCode.SeeOther)
                {
                    // Aufruf erfolgreich durchgeführt
                    StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                    result = reader.ReadToEnd();
                    response.Close();
                    reader.Close();
                    reader.Dispose();
                    request.Abort();

                }
                else
                {
                    response.Close();
                    request.Abort();
                    helper.ThrowExceptionForDefaultErrors(response.StatusCode);
                }
            }
            else
            {
                request.Abort();
            }

            if (!string.IsNullOrEmpty(result) && result.Contains(@"/"))
            {
                int lastIndexOf = result.LastIndexOf('/');
                result = result.Substring(lastIndexOf + 1);
            }
            return result;
        }

        /// <summary>
        /// Returns the care provider's containers as an array and, as a side effect, exports the
        /// most recent container into the file system. An export failure is only traced.
        /// RevokeCertificate calls this method too, so a revocation also triggers that export.
        /// </summary>
        [WebMethod]
        public KVConnectCertificateContainer[] GetAllKeyContainersForCareProvider(long CareProviderID)
        {
            List<KVConnectCertificateContainer> result = null;
            using (KeyManager kyMgr = new KeyManager())
            {
                // The second argument is false here, while GetCertificateStatus passes true.
                result = kyMgr.GetAllKeyContainersForCareProvider(CareProviderID, false);

                try
                {
                    kyMgr.ExportMostRecentKeyContainerIntoFilesystem(CareProviderID);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(@"KVCMgtSrv: Fehler beim Exportieren des KeyContainers: " + ex.Message);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Hands an externally created PKCS12 with its own PIN, together with the PIN to use from
        /// now on, to KeyManager.ImportExternalPKCS12. It then exports the most recent container;
        /// an export failure is traced and does not change the result.
        /// </summary>
        [WebMethod]
        public bool ImportExternalPKCS12Container(byte[] externalContainer, string ExternalContainerPin, long CareProviderID, string Pin)
        {
            bool result = false;
            using (KeyManager kyMgr = new KeyManager())
            {
                result = kyMgr.ImportExternalPKCS12(externalContainer, ExternalContainerPin, CareProviderID, Pin);
                try
                {
                    kyMgr.ExportMostRecentKeyContainerIntoFilesystem(CareProviderID);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(@"KVCMgtSrv: Fehler beim Exportieren des KeyContainers: " + ex.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Ruft den Server-seitigen Revocation-Request auf (DELETE accounts/{UID}/certificate)
        /// </summary>
        /// <param name="CareProviderID">
        /// die CareProviderID, zu der die Revocation aufgerufen wird
        /// </param>
        /// <param name="reasonForRevocation">
        /// der Grund, warum der Schlüssel zurückgezogen wird
        /// </param>
        [WebMethod]
        public bool RevokeCertificate(long CareProviderID, string reasonForRevocation, bool useTestSystem)
        {
            // Der Revocation-Request muss auch von einer anderen Person als der, auf deren Anmeldedaten der CSR-Request eingerichtet ist, erfolgen können
            KVConnectUtils helper = new KVConnectUtils(useTestSystem);

            KVConnectCredentials credentials = helper.GetCredentialsFromCareProviderId(CareProviderID);
            helper.AssertValidCredentials(credentials);
            string login = credentials.UserName;
            // uid bestimmen
            string uid = GetUIDForLogin(login, credentials, useTestSystem);
            // Without a UID a KvcNoUidForCareproviderId fault is raised before any revocation
            // request is built.
            if (string.IsNullOrWhiteSpace(uid))
            {
                throw new SoapHeaderException(@"Konnte keine Uid zur Behandler-Id " + CareProviderID + " ermitteln", new XmlQualifiedName(@"KvcNoUidForCareproviderId"));
            }
            // Schlüssel zurück ziehen
            HttpWebRequest request = helper.BuildHTTPSRequest(string.Format(@"accounts/{0}/certificate", uid), credentials, HTTPMethod.DELETE, reasonForRevocation);

            // reasonForRevocation was handed to BuildHTTPSRequest as its fourth argument together
            // with the DELETE method; no request body is written here.
            HttpWebResponse response = null;
            try
            {
                response = request.GetResponse() as HttpWebResponse;
            }
            catch (WebException ex)
            {
                if (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.Timeout)
                {
                    // Verbindung zum Server kann nicht aufgebaut werden
                    if (response != null)
                        response.Close();
                    request.Abort();
                    helper.ThrowExceptionForDefaultErrors(HttpStatusCode.RequestTimeout);
                }
                if (ex.Status == WebExceptionStatus.TrustFailure)
                {
                    // Fehler: Das Server-Zertifikat kann nicht verifiziert werden
                    if (response != null)
                        response.Close();
                    throw new SoapHeaderException(ex.Message, new XmlQualifiedName(@"KvcTrustFailure"));
                }
                if (ex.Response != null)
                {
                    if (ex.Response is HttpWebResponse)
                        if (response == null)
                            response = (ex.Response as HttpWebResponse);
                }
                if (response == null)
                {
                    // kam keine gültige Antwort -> dann ist die Revocation nicht erfolgt
                    request.Abort();
                    return false;
                }
            }

            if (response != null)
            {
                // 204 No Content is the only success status. The last container of the list is
                // then deleted locally. A failure of that delete is only traced, so true means the
                // server revoked the certificate, not that the local copy is gone.
                if (response.StatusCode == HttpStatusCode.NoContent)
                {
                    response.Close();
                    request.Abort();
                    // wenn das Zertifikat im Server gelöscht wurde, löschen wir den Container auch
                    KVConnectCertificateContainer[] containers = GetAllKeyContainersForCareProvider(CareProviderID);
                    // The last array entry is taken, the same choice GetCertificateStatus makes.
                    KVConnectCertificateContainer curContainer = containers != null && containers.Length > 0 ? containers[containers.Length - 1] : null;
                    if (curContainer != null)
                    {
                        using (DbContext dbContext = new DbContext())
                        {
                            DataAccessKVConnect accessProvider = new DataAccessKVConnect(dbContext);
                            try
                            {
                                accessProvider.DeleteCertificate(curContainer.CertificateId.Value);
                            }
                            catch (Exception ex)
                            {
                                Trace.WriteLine(@"Fehler beim Versuch, den Container/das Zertifikat mit der ID " + curContainer.CertificateId + " zu löschen: " + ex.Message);
                            }
                        }
                    }
                    return true;
                }
                else
                {
                    response.Close();
                    request.Abort();
                    helper.ThrowExceptionForDefaultErrors(response.StatusCode);
                }
            }
            else
            {
                request.Abort();
            }
            // Reached when no response object exists, or when the status was not 204 and
            // ThrowExceptionForDefaultErrors returned.
            return false;
        }
    }
}
