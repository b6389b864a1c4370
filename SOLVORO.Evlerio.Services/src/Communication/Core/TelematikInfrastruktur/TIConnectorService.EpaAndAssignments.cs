/*
 * Implements part of a telematics connector web service. It aborts e-prescription tasks by
 * hand-building a raw HTTP request, encrypting it through a VAU envelope and posting it to the
 * prescription service. It locates a patient's electronic record by probing each record-system
 * backend in turn, then reads that record's consent decisions from the backend where it was found.
 * It requests a ZALVINIA referral code with an IdP token and parses the FHIR XML answer or error
 * outcome into a ZALVINIAResponse. It also stores and queries TI assignments through the
 * data-access layer, and builds connector request contexts that share `_connectorContext`, the
 * environment switch `useRU` and `_currentUserID`.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web.Services;
using System.Xml;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Dal.Telematik;
using Dorrezo.Common.Data;
using Dorrezo.Common.FHIR.eTerminservice;
using Dorrezo.Common.Util;
using Newtonsoft.Json;
using SOLVORO.Evlerio.Services.Communication.Contract;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;

namespace SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur
{
    /// <SUMMARY>
    /// webservice für das konnektor konzept
    /// </SUMMARY>
    public partial class TIConnectorService : Contract.Telematik.ITIConnectorService
    {
        /// <summary>
        /// Parst die Header aus der http/-Antwort
        /// </summary>
        /// <param name="rawHeaders"></param>
        /// <returns></returns>
        private HttpStatusCode parseInnerHeaders(string rawHeaders)
        {
            // Null or empty input returns NoContent before the split. Without this check,
            // splitting an empty string with RemoveEmptyEntries gives an empty array, and indexing
            // it would throw.
            if (string.IsNullOrEmpty(rawHeaders))
                return HttpStatusCode.NoContent;

            // Only the first line is inspected, which is the status line. For example, "HTTP/1.1
            // 204 No Content\r\nContent-Length: 0" gives "HTTP/1.1 204 No Content".
            string theHttpHeader = rawHeaders.Split(new string[] {"\r\n"}, StringSplitOptions.RemoveEmptyEntries)[0];
            if (!theHttpHeader.StartsWith("http/", StringComparison.InvariantCultureIgnoreCase))
            {
                // If anything precedes the protocol token, it is cut away. For example,
                // "xxHTTP/1.1 200 OK" becomes "HTTP/1.1 200 OK". When no "http/" occurs, the line
                // is kept unchanged and will normally fail to parse below.
                int i = theHttpHeader.IndexOf("http/", StringComparison.InvariantCultureIgnoreCase);
                if (i >= 0)
                    theHttpHeader = theHttpHeader.Substring(i);
            }
            if (!string.IsNullOrEmpty(theHttpHeader))
            {
                string[] headers = theHttpHeader.Split(new string[] {" "}, StringSplitOptions.RemoveEmptyEntries);
                // The status code is the second space-separated token. Enum.TryParse accepts
                // numeric text, so "204" maps to NoContent. A number with no named member, such as
                // "299", still parses and is cast to that value.
                if (headers.Length >= 2 && Enum.TryParse<HttpStatusCode>(headers[1], out var theStatusCode))
                    return theStatusCode;
            }
            // Unused serves as the result when the status line has fewer than two tokens or its
            // second token is not a number or member name.
            return HttpStatusCode.Unused;
        }

        [WebMethod]
        public bool Abort_eRezeptTask(string bearerTokenAsBase64, string TaskId, string TaskAccessCode, string nutzerPseudonym)
        {
            // AssertMinimumInitialisation runs before any other work, so an uninitialised service
            // stops here before anything is sent.
            AssertMinimumInitialisation();
            // These values are spliced verbatim into raw header lines. A CR or LF inside one would
            // end the header and start a new line in the encrypted request, so such input returns
            // false without any call.
            if (ContainsControlCharacter(TaskId) || ContainsControlCharacter(TaskAccessCode) || ContainsControlCharacter(bearerTokenAsBase64))
                return false;
            string UserAgent = GetUserAgentFor_IdP(false);    //UA Update to UA_MF_2.0_P3 for eRP > 1.7.8
            Uri fachdienstUri = Get_eRPFachdienstUri();
            // The inner request is plain HTTP/1.1 text that is encrypted and tunnelled later. For
            // example, TaskId "abc" gives the request line "POST /Task/abc/$abort HTTP/1.1".
            StringBuilder httpController = new StringBuilder("POST /Task/");
            httpController.Append(TaskId);
            httpController.Append("/$abort HTTP/1.1");
            httpController.Append("\r\n");
            httpController.Append("Host: ");
            httpController.Append(fachdienstUri.Host);
            httpController.Append("\r\n");
            httpController.Append("X-AccessCode: ");
            httpController.Append(TaskAccessCode);
            httpController.Append("\r\n");
            httpController.Append("Authorization: Bearer ");
            httpController.Append(bearerTokenAsBase64);
            httpController.Append("\r\n");
            httpController.Append("Content-Type: application/fhir+xml;charset=utf-8");
            httpController.Append("\r\n");
            // The empty line closes the header block. Abort sends no body, so the request ends
            // here.
            httpController.Append("\r\n");
            string aesAnswerKey;
            // Only the outer HTTP status of the VAU post decides the result below. The inner
            // response inside the encrypted body is not read by this method.
            var httpResult = CallERPFachdienstAndReturnResponse(bearerTokenAsBase64, UserAgent, fachdienstUri, httpController.ToString(), nutzerPseudonym, out aesAnswerKey);
            if (httpResult != null)
            {
                // Any 2xx outer status counts as aborted. A null response, which the helper
                // returns on any exception, and every non-2xx status both return false.
                if (httpResult.IsSuccessStatusCode || httpResult.StatusCode == HttpStatusCode.NoContent)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Returns false for null or empty input, so such values pass the check. char.IsControl
        /// covers CR, LF, tab and the other C0 and C1 control characters.
        /// </summary>
        private static bool ContainsControlCharacter(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            foreach (char c in value)
            {
                if (char.IsControl(c))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Wraps a raw inner request in a VAU envelope and posts it. The caller receives the outer
        /// response, and also the generated answer key through the out parameter.
        /// </summary>
        private HttpResponseMessage CallERPFachdienstAndReturnResponse(string bearerTokenAsBase64, string UserAgent, Uri fachdienstUri, string httpContent, string nutzerPseudonym, out string aesAnswerKey)
        {
            VAU vauProtocol = new VAU(UserAgent, fachdienstUri.ToString());
            // Two independent 16-byte random values are rendered as hex: a request id and an
            // answer key, each 32 hex characters long.
            string reqid = VAU.ByteArrayToHexString(vauProtocol.GetRandom(16));
            aesAnswerKey = VAU.ByteArrayToHexString(vauProtocol.GetRandom(16));

            string contentToEncrypt;
            // The plaintext follows the layout "1 <token> <reqid> <answerkey> <request>", with
            // both hex values lower-cased. The token therefore travels inside the encrypted
            // payload as well as in the inner Authorization header.
            contentToEncrypt = "1 " + bearerTokenAsBase64 + " " + reqid.ToLowerInvariant() + " " + aesAnswerKey.ToLowerInvariant() + " " + httpContent;

            // The VAU instance created above for this user agent and service URI performs the
            // encryption, so a fresh instance is made on every call.
            byte[] encryptedHttpContent = vauProtocol.Encrypt(contentToEncrypt);
            // A new HttpClient is created per call, with a 30-second timeout. ExpectContinue is
            // disabled so the encrypted body is sent at once, without waiting for a 100-continue
            // reply.
            var HttpClientObj = new HttpClient() { BaseAddress = fachdienstUri, Timeout = TimeSpan.FromSeconds(30), DefaultRequestHeaders = { ExpectContinue = false } };
            HttpClientObj.DefaultRequestHeaders.UserAgent.ParseAdd(UserAgent);
            // The outer body is opaque ciphertext, so it is labelled application/octet-stream and
            // not as FHIR.
            ByteArrayContent byteArrayContent = new ByteArrayContent(encryptedHttpContent)
            {
                Headers = { ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/octet-stream") }
            };
            // Two fixed headers are added to the outer request content.
            byteArrayContent.Headers.Add("X-erp-user", "l");
            byteArrayContent.Headers.Add("X-erp-resource", "Task");
            try
            {
                // The call blocks on .Result. The path is "VAU/" plus the pseudonym, taken
                // relative to the service base address. Timeouts and network errors are caught and
                // become null, while non-success statuses still return the response.
                return HttpClientObj.PostAsync("VAU/" + nutzerPseudonym, byteArrayContent).Result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        [WebMethod]
        public bool OpenVAU_UserSessionEPA()
        {
            return false;
        }

        [WebMethod]
        public EPALocationAndConsentFlags Locate_ePA(string InsurantID, AktenSystem AktenSystemHint)
        {
            // Builds the probe order: the hint first when it names a real system, then every other
            // enum value in declaration order, excluding Unknown_Or_No_ePA. The Contains check
            // keeps the hinted value from appearing twice.
            List<AktenSystem> locList = new List<AktenSystem>();

            if (AktenSystemHint != AktenSystem.Unknown_Or_No_ePA)
                locList.Add(AktenSystemHint);

            foreach (AktenSystem as_val in Enum.GetValues(typeof(AktenSystem)))
            {
                if (as_val != AktenSystem.Unknown_Or_No_ePA && !locList.Contains(as_val))
                    locList.Add(as_val);
            }

            var result = new EPALocationAndConsentFlags();
            HttpClient client = null;

            // Backends are probed strictly in order, and the loop stops at the first one that
            // reports a record. NotFound and AlreadyExists answers simply move on to the next
            // backend.
            foreach (var as_val in locList)
            {
                var uriAs = Get_ePA_AS_Uri(as_val);
                // Each backend gets a fresh client carrying the insurant id header. After the
                // loop, `client` still refers to the last backend probed, which is the one where a
                // record was found if the loop broke early.
                client = CreateOrRecreateHttpClient(uriAs, true);
                client.DefaultRequestHeaders.Add("x-insurantid", InsurantID);

                string relUrl = "information/api/v1/ehr";
                result.ASEndpoint = Path.Combine(client.BaseAddress.ToString(), relUrl);

                var hasEpa = HasEPA(client, relUrl);
                if (hasEpa == ePAStatus.Found)
                {
                    result.AktenSystemFlag = as_val;
                    break;
                }

                // Errors are recorded but probing continues. If a later backend finds the record,
                // the flag is set and HasError stays true alongside it.
                if (hasEpa == ePAStatus.Error)
                {
                    result.HasError = true;
                    result.ErrorMessage = "Fehler beim Abfragen der Aktensysteme";
                }
            }

            // Consent decisions are fetched only when a backend was found, and they reuse that
            // backend's client and insurant header.
            if (result.AktenSystemFlag != AktenSystem.Unknown_Or_No_ePA)
                result.ConsentFlags = GetConsentFlags(client);

            return result;
        }

        /// <summary>
        /// Builds a client for an ePA or other backend, with a 30-second timeout, no 100-continue
        /// handshake, and the given base address.
        /// </summary>
        private HttpClient CreateOrRecreateHttpClient(Uri backendUri, bool isForEpa)
        {
            var HttpClientObj = new HttpClient() { Timeout = TimeSpan.FromSeconds(30), DefaultRequestHeaders = { ExpectContinue = false }, BaseAddress = backendUri };
            // The hook must run before the user agent is fetched, as the existing comment notes,
            // so these two lines cannot be swapped.
            HookServicePointManagerValidation();
            string UserAgent = GetUserAgentFor_IdP(isForEpa);    //erst nach HookServicePointManagerValidation()
            HttpClientObj.DefaultRequestHeaders.UserAgent.ParseAdd(UserAgent);
            HttpClientObj.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json")); //Add ePA Accept and Content-Type
            // The same user agent string is sent a second time in an x-useragent header, in
            // addition to the standard User-Agent header.
            HttpClientObj.DefaultRequestHeaders.Add("x-useragent", UserAgent);    //Backup für x-useragent
            return HttpClientObj;
        }

        /// <summary>
        /// Returns the consent decisions for the insurant whose header is already set on the
        /// client. Only a 200 answer yields a list.
        /// </summary>
        private List<ConsentDecisionsResponseType> GetConsentFlags(HttpClient client)
        {
            try
            {
                // The path is relative to the client's base address and blocks on .Result. Any
                // exception, including a JSON failure or a null Data array rejected by AddRange,
                // is caught below and returns null.
                var result = client.GetAsync("information/api/v1/ehr/consentdecisions").Result;
                
                if (result != null)
                {
                    if (result.StatusCode == HttpStatusCode.OK)
                    {
                        var consentDecisionsResponseTypes = new List<ConsentDecisionsResponseType>();
                        var sream = result.Content.ReadAsStreamAsync().Result;
                        using (JsonTextReader reader = new JsonTextReader(new StreamReader(sream)))
                        {
                            var serializer = JsonSerializer.Create();
                            // The body is streamed straight into
                            // GetConsentDecisionInformationReturn, and its Data entries are copied
                            // into a new list.
                            GetConsentDecisionInformationReturn consentDecisionInformationReturn = serializer.Deserialize<GetConsentDecisionInformationReturn>(reader);

                            consentDecisionsResponseTypes.AddRange(consentDecisionInformationReturn.Data);
                        }
                        
                        return consentDecisionsResponseTypes;
                    }

                    // A reachable backend that answers with a status other than 200 also yields
                    // null, so callers cannot tell this case apart from a failure.
                    return null;
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Maps the record-existence probe onto ePAStatus. 204 means Found, 404 means NotFound and
        /// 409 means AlreadyExists. Every other status, including 200, and any exception map to
        /// Error.
        /// </summary>
        private ePAStatus HasEPA(HttpClient client, string url)
        {
            try
            {
                var result = client.GetAsync(url).Result;
                if (result != null)
                {
                    if (result.StatusCode == HttpStatusCode.NoContent)
                    {
                        return ePAStatus.Found;
                    }

                    if (result.StatusCode == HttpStatusCode.NotFound)
                    {
                        return ePAStatus.NotFound;
                    }

                    if (result.StatusCode == HttpStatusCode.Conflict)
                    {
                        return ePAStatus.AlreadyExists;
                    }

                    return ePAStatus.Error;
                }

                return ePAStatus.Error;
            }
            catch (Exception)
            {
                return ePAStatus.Error;
            }
        }

        private Uri Get_ePA_AS_Uri(AktenSystem welchesAktensystem)
        {
            // `useRU` chooses the "dev" host segment, and otherwise "prod" is used.
            string server = useRU ? "dev" : "prod";

            // The enum's integer value becomes part of the host name, on port 443. For example,
            // value 2 in the reference environment gives a host starting with "epa-as-2.dev".
            return new Uri (String.Format("https://epa-as-{0}.{1}.epa4all.de:443", ((int)welchesAktensystem).ToString(), server));
        }

        /// <summary>
        /// Ruft Vermittlungscode auf Grundlage der Übergebenen Speziefischen Parameter ab
        /// </summary>
        /// <param name="msrp">Aktuell für folgende Anfragen implementiert: ZALVINIASpecificRequestParameters</param>
        /// <returns></returns>
        [WebMethod]
        public ZALVINIAResponse GetZALVINIAVermittlungsCode(MessageSpecificRequestParameters msrp)
        {
            ZALVINIAResponse theZALVINIAResponse = new ZALVINIAResponse();
            // Only ZALVINIASpecificRequestParameters carrying Muster6 or PTV11 data is handled. Any
            // other input returns an empty ZALVINIAResponse with no error message.
            if (msrp != null && msrp is Contract.ZALVINIASpecificRequestParameters)
            {
                // The `is` check above guarantees this cast succeeds. At least one of the two
                // property sets must be present, otherwise nothing is requested.
                Contract.ZALVINIASpecificRequestParameters tssrp = msrp as Contract.ZALVINIASpecificRequestParameters;

                if (tssrp != null && (tssrp.Muster6Props != null || tssrp.Ptv11Props != null))
                {
                    // A missing or empty IdP token skips the whole request and sets only the error
                    // message at the end of this block.
                    string idptoken = GetIDPToken(Contract.Telematik.IdpApplication.ZALVINIAVermittlungsCode, null);

                    if (!string.IsNullOrEmpty(idptoken))
                    {
                        // The token is returned to the caller in AccessToken, whether or not the
                        // later service call succeeds.
                        theZALVINIAResponse.AccessToken = idptoken;
                        AnforderungVermittlungscode anforderungVermittlungscode = null;
                        // When both property sets are filled, Muster6 takes precedence and the
                        // PTV11 data is ignored.
                        if (tssrp.Muster6Props != null)
                        {
                            anforderungVermittlungscode = new AnforderungVermittlungscode(tssrp.LANR,
                                                                                  tssrp.CareproviderName,
                                                                                  tssrp.CareProviderFirstName,
                                                                                  tssrp.BSNR,
                                                                                  tssrp.Muster6Props.Dringlichkeit,
                                                                                  tssrp.Muster6Props.FachGebiete,
                                                                                  tssrp.Muster6Props.FachRichtungen,
                                                                                  tssrp.Muster6Props.FachGruppen,
                                                                                  tssrp.Muster6Props.ZusatzQualifikationen);
                        }
                        else if (tssrp.Ptv11Props != null)
                        {
                            anforderungVermittlungscode = new AnforderungVermittlungscode(tssrp.LANR,
                                                                                  tssrp.CareproviderName,
                                                                                  tssrp.CareProviderFirstName,
                                                                                  tssrp.BSNR,
                                                                                  tssrp.PatientOlderThan18,
                                                                                  tssrp.Ptv11Props.Behandlungsart,
                                                                                  tssrp.Ptv11Props.Verfahren);
                        }

                        // The FHIR patient resource is optional and is attached only when it is
                        // non-empty.
                        if (!string.IsNullOrEmpty(tssrp.FHIRPatient))
                        {
                            anforderungVermittlungscode.SetPatient(tssrp.FHIRPatient);
                        }

                        // The generated XML is kept in Request, so the caller can see exactly what
                        // was sent. The same string is then posted as the request body.
                        theZALVINIAResponse.Request = anforderungVermittlungscode.GetXML();
                        Uri fachdienstUri = Get_ZALVINIAFachdienstUri(Contract.Telematik.IdpApplication.ZALVINIAVermittlungsCode);

                        Trace.TraceInformation("{0}: GetZALVINIAVermittlungsCode: fachdienstUri: {1}", DateTime.Now.ToShortTimeString(), fachdienstUri.ToString());
                        Trace.TraceInformation("{0}: GetZALVINIAVermittlungsCode: Rufe Vermittlungscode ab...", DateTime.Now.ToShortTimeString());


                        string UserAgent = GetUserAgentFor_IdP(false);    //UA Update to UA_MF_2.0_P3 for eRP > 1.7.8
                        // The IdP token becomes the bearer token. A null response, returned on any
                        // exception, leaves Url, Code and ErrorMsg all unset.
                        var response = CallZALVINIAFachdienstAndReturnResponse(idptoken, UserAgent, fachdienstUri, theZALVINIAResponse.Request);

                        if (response != null)
                        {
                            if (response.IsSuccessStatusCode)
                            {
                                Trace.TraceInformation("{0}: ZALVINIA Vermittlungscode: response.IsSuccessStatusCode", DateTime.Now.ToShortTimeString());
                                // The body is decoded as UTF-8 and traced before parsing. A body
                                // that is not XML throws from LoadXml into the catch below.
                                String success = Encoding.UTF8.GetString(response.Content.ReadAsByteArrayAsync().Result);
                                Trace.TraceInformation("{0}: ZALVINIA Vermittlungscode: response.IsSuccessStatusCode", success);
                                try
                                {
                                    var doc = new XmlDocument();
                                    doc.LoadXml(success);

                                    // A successful answer is expected to be a FHIR Parameters
                                    // resource. Any other root element leaves Url and Code empty
                                    // without raising an error.
                                    if (doc.DocumentElement != null && doc.DocumentElement.Name.Equals("Parameters") && doc.DocumentElement.HasChildNodes)
                                    {
                                        // GetElementsByTagName searches every descendant, so
                                        // nested "parameter" elements are visited as well as
                                        // direct children.
                                        foreach (XmlNode xn in doc.DocumentElement.GetElementsByTagName("parameter"))
                                        {
                                            // valueType is set from a "name" child and then
                                            // controls how later siblings are read, so the name
                                            // must come before its value. For example, name "url"
                                            // followed by valueUrl fills Url.
                                            string valueType = string.Empty;
                                            foreach (XmlNode xmlNode in xn.ChildNodes)
                                            {
                                                switch (xmlNode.Name)
                                                {
                                                    case "name":
                                                        if (xmlNode.Attributes["value"] != null)
                                                        {
                                                            valueType = xmlNode.Attributes["value"].Value;
                                                        }
                                                        break;

                                                    case "valueUrl":
                                                        if (valueType.Equals("url"))
                                                        {
                                                            if (xmlNode.Attributes["value"] != null)
                                                            {
                                                                theZALVINIAResponse.Url = xmlNode.Attributes["value"].Value;
                                                            }
                                                        }
                                                        break;

                                                    // For the "vermittlungscode" parameter, the code is
                                                    // the value attribute of the identifier's "value"
                                                    // child. If several such children match, the last
                                                    // one wins.
                                                    case ("valueIdentifier"):
                                                        if (valueType.Equals("vermittlungscode"))
                                                        {
                                                            foreach (XmlNode node in xmlNode.ChildNodes)
                                                            {
                                                                if (node.Name.Equals("value") && node.Attributes["value"] != null)
                                                                {
                                                                    theZALVINIAResponse.Code = node.Attributes["value"].Value;
                                                                }
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Rethrowing the inner exception drops the outer one. An
                                    // XmlException usually has no inner exception and is thrown
                                    // itself.
                                    throw ex.InnerException ?? ex;
                                }
                            }
                            else
                            {
                                // A non-success status is expected to carry a FHIR
                                // OperationOutcome. Its body is decoded and traced the same way as
                                // in the success branch.
                                Trace.TraceInformation("{0}: ZALVINIA Vermittlungscode: Error", DateTime.Now.ToShortTimeString());
                                String error = Encoding.UTF8.GetString(response.Content.ReadAsByteArrayAsync().Result);
                                Trace.TraceInformation("{0}: ZALVINIA Vermittlungscode: Error", error);
                                try
                                {
                                    var doc = new XmlDocument();
                                    doc.LoadXml(error);

                                    if (doc.DocumentElement != null && doc.DocumentElement.Name.Equals("OperationOutcome") && doc.DocumentElement.HasChildNodes)
                                    {
                                        // Each issue is parsed on its own. Severity, code and
                                        // diagnostics are reset for every issue.
                                        foreach (XmlNode xn in doc.DocumentElement.GetElementsByTagName("issue"))
                                        {
                                            string severity = string.Empty;
                                            string code = string.Empty;
                                            string diagnostics = string.Empty;
                                            foreach (XmlNode xmlNode in xn.ChildNodes)
                                            {
                                                switch (xmlNode.Name)
                                                {
                                                    case "severity":
                                                        if (xmlNode.Attributes["value"] != null)
                                                        {
                                                            severity = xmlNode.Attributes["value"].Value;
                                                        }
                                                        break;

                                                    case "details":
                                                        // Only the first child of details is examined, and
                                                        // only when it is a "coding" element. Its code and
                                                        // display values are collected from that element.
                                                        if (xmlNode.HasChildNodes && xmlNode.ChildNodes[0].Name.Equals("coding"))
                                                        {
                                                            foreach (XmlNode node in xmlNode.ChildNodes[0])
                                                            {
                                                                if (node.Name.Equals("code"))
                                                                {
                                                                    if (node.Attributes["value"] != null)
                                                                        code = node.Attributes["value"].Value;
                                                                }
                                                                else if (node.Name.Equals("display") && node.Attributes["value"] != null)
                                                                {
                                                                    // Display texts and diagnostics are joined with line
                                                                    // breaks into one diagnostics string. For example,
                                                                    // display "A" followed by diagnostics "B" gives "A",
                                                                    // a newline, then "B".
                                                                    if (!string.IsNullOrEmpty(diagnostics))
                                                                        diagnostics += Environment.NewLine;
                                                                    diagnostics += node.Attributes["value"].Value;
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    case "diagnostics":
                                                        if (xmlNode.Attributes["value"] != null)
                                                        {
                                                            if (!string.IsNullOrEmpty(diagnostics))
                                                                diagnostics += Environment.NewLine;
                                                            diagnostics += xmlNode.Attributes["value"].Value;
                                                        }

                                                        break;
                                                }
                                            }

                                            // An issue sets ErrorMsg only when severity, code and
                                            // diagnostics are all present, and each qualifying
                                            // issue overwrites the one before it. For example,
                                            // code "VCA001" with diagnostics "X" gives "VCA001 -
                                            // X", followed by the extra advice below.
                                            if (!string.IsNullOrEmpty(severity) && !string.IsNullOrEmpty(code) && !string.IsNullOrEmpty(diagnostics))
                                            {
                                                theZALVINIAResponse.ErrorMsg = code + " - " + diagnostics;
                                                // Only these two codes get the appended request to
                                                // contact the software vendor or service partner.
                                                if (theZALVINIAResponse.ErrorMsg.Contains("VCA000") || theZALVINIAResponse.ErrorMsg.Contains("VCA001"))
                                                    theZALVINIAResponse.ErrorMsg += Environment.NewLine + Environment.NewLine + "Bitte informieren Sie Ihr Softwarehaus bzw. Ihren Vertriebs- und Servicepartner hinsichtlich dieses Fehlers.";
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex.InnerException ?? ex;
                                }
                            }
                        }
                    }
                    else
                        theZALVINIAResponse.ErrorMsg = "Abruf des Access-Tokens fehlgeschlagen";
                }
            }

            return theZALVINIAResponse;
        }

        /// <summary>
        /// Picks the ZALVINIA endpoint for the current environment. Only the two ZALVINIA
        /// applications map to a URI.
        /// </summary>
        private Uri Get_ZALVINIAFachdienstUri(Contract.Telematik.IdpApplication idpApp)
        {
            // In the reference environment, only the published ZALVINIA and BIS endpoints are used; any
            // other application gets null in both environments.
            if (useRU)
            {
                if (useTitusOrKops)
                    return null;     //RU-Kops nur publizierte Umgebungen
                switch (idpApp)
                {
                    case Contract.Telematik.IdpApplication.ZALVINIAVermittlungsCode:
                        return new Uri("https://ref1-ets-vermittlungscode-anfordern.kv-telematik.de");
                    case Contract.Telematik.IdpApplication.ZALVINIAAbrechnungsInformation:
                        return new Uri("https://ref1-ets-abrechnungsinformation.kv-telematik.de");
                    default:
                        return null;
                }
            }
            else
            {
                switch (idpApp)
                {
                    case Contract.Telematik.IdpApplication.ZALVINIAVermittlungsCode:
                        return new Uri("https://vermittlungscode-anfordern.eterminservice.kv-safenet.de");
                    case Contract.Telematik.IdpApplication.ZALVINIAAbrechnungsInformation:
                        return new Uri("https://abrechnungsinformation.eterminservice.kv-safenet.de");
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Posts the FHIR XML directly, without a VAU envelope. Authentication relies only on the
        /// bearer header set here.
        /// </summary>
        private HttpResponseMessage CallZALVINIAFachdienstAndReturnResponse(string bearerTokenAsBase64, string UserAgent, Uri fachdienstUri, string httpContent)
        {
            var HttpClientObj = new HttpClient() { BaseAddress = fachdienstUri, Timeout = TimeSpan.FromSeconds(30), DefaultRequestHeaders = { ExpectContinue = false } };
            HttpClientObj.DefaultRequestHeaders.UserAgent.ParseAdd(UserAgent);
            HttpClientObj.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", bearerTokenAsBase64);
            // The request string is encoded as UTF-8 and labelled application/fhir+xml.
            ByteArrayContent byteArrayContent = new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(httpContent))
            {
                Headers = { ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/fhir+xml") }
            };
            try
            {
                // For a host-only URI, AbsoluteUri ends with "/", so the operation path is
                // appended directly. Because the resulting URL is absolute, it takes precedence
                // over BaseAddress.
                string url = fachdienstUri.AbsoluteUri + "pvs/vermittlungscode-anfordern/api/$vermittlungscode_anfordern";
                // The call blocks on .Result, and any exception becomes null. A non-success status
                // still returns the response, so the caller can parse the error outcome.
                return HttpClientObj.PostAsync(url, byteArrayContent).Result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        [WebMethod]
        public List<TIAssignment> GetAssignmentsByFilter(TIAssignmentFilters filters)
        {
            // Each call opens its own DbContext and disposes it on return, so the returned objects
            // outlive the context.
            using (var dbContext = new DbContext())
            {
                var dal = new TI_DataAccess(dbContext);
                TIAssignment[] assignments = dal.GetTIAssignments(filters);

                // An empty or null result returns null, not an empty list.
                if (assignments.IsNullOrEmpty())
                {
                    return null;
                }

                return new List<TIAssignment>(assignments);
            }
        }

        [WebMethod]
        public long SaveTIAssignment(TIAssignment saveTIA)
        {
            using (var dbContext = new DbContext())
            {
                var dal = new TI_DataAccess(dbContext);
                // Returns whatever value the data-access save produces. The context is disposed
                // immediately afterwards.
                return dal.SaveTIAssignment(saveTIA);
            }
        }

        [WebMethod]
        public void DeleteTIAssignment(long TIAssignmentId)
        {
            using (var dbContext = new DbContext())
            {
                var dal = new TI_DataAccess(dbContext);
                // The deletion is delegated to the data-access layer, and this method returns
                // nothing to report its outcome.
                dal.DeleteTIAssignment(TIAssignmentId);
            }
        }

        /// <summary>
        /// prüft nur die optionalen Benutzerparameter
        /// </summary>
        /// <param name="forcePerformOnlineUpdate"></param>
        /// <param name="forceReadOnlineReceipt"></param>
        /// <param name="CardInfo"></param>
        /// <param name="smcb"></param>
        private void AssertAndTraceReadHealthCardParameters(bool? forcePerformOnlineUpdate, bool? forceReadOnlineReceipt, Contract.Telematik.KonnektorWebServices.Event.CardInfoType CardInfo, Contract.Telematik.KonnektorWebServices.Event.CardInfoType smcb)
        {
            // Initialisation is asserted first, so the card checks below run only on a set-up
            // service.
            AssertMinimumInitialisation();

            // prüft ob die essentiellen Informationen da sind
            if (CardInfo == null || string.IsNullOrEmpty(CardInfo.CtId) || string.IsNullOrEmpty(CardInfo.CardHandle))
            {
                // A missing terminal id or card handle aborts reading with error code 7004, before
                // anything is traced.
                throw GetSHEForErrorCode("7004", "Unvollständige Angaben zur Versichertenkarte. Einlesen abgebrochen.");
            }

            // Only eGK cards require an SMC-B handle. Every other card type passes without an
            // SMC-B.
            if (CardInfo.CardType == Contract.Telematik.KonnektorWebServices.Event.CardTypeType.EGK)
            {
                // SMC-B nur für eGK erforderlich
                if (smcb == null || string.IsNullOrEmpty(smcb.CardHandle))
                {
                    throw GetSHEForErrorCode("7005", "Unvollständige Angaben zur SMC-B. Einlesen abgebrochen.");
                }
            }

            // Collects a summary of the supplied parameters in one block. Nullable flags are
            // logged only when they carry a value.
            StringBuilder sbTrace = new StringBuilder();
            sbTrace.AppendLine("================ Trace started (Server) ===============");

            // Parameter zusammenstellen
            sbTrace.AppendLine("TIConnectorService Read KVK / eGK From Connector - Zusammenfassung:");

            if (forcePerformOnlineUpdate.HasValue)
            {
                sbTrace.Append("Parameter: forcePerformOnlineUpdate ");
                sbTrace.AppendLine(forcePerformOnlineUpdate.Value.ToString());
            }

            if (forceReadOnlineReceipt.HasValue)
            {
                sbTrace.Append("Parameter: forceReadOnlineReceipt ");
                sbTrace.AppendLine(forceReadOnlineReceipt.Value.ToString());
            }

            if (CardInfo != null)
            {
                sbTrace.AppendLine("Parameter: CardInfo => Handle ");
                sbTrace.AppendLine(CardInfo.CardHandle);
                sbTrace.AppendLine("Parameter: CardInfo => CardHolderName ");
                sbTrace.AppendLine(CardInfo.CardHolderName);
                if (!string.IsNullOrEmpty(CardInfo.Kvnr))
                {
                    sbTrace.AppendLine("Parameter: CardInfo => Kvnr ");
                    sbTrace.Append("Vers.-Nr.: ");
                    sbTrace.AppendLine(CardInfo.Kvnr);
                }
                sbTrace.Append("Parameter: CardInfo => CardType: ");
                // Every card type other than EGK is labelled "KVK" in this trace.
                sbTrace.AppendLine(CardInfo.CardType == Contract.Telematik.KonnektorWebServices.Event.CardTypeType.EGK ? "eGK" : "KVK");
            }

            if (smcb != null)
            {
                sbTrace.Append("Parameter: SMC-B => Handle ");
                sbTrace.AppendLine(smcb.CardHandle);
                sbTrace.AppendLine("Parameter: SMC-B  => CardHolderName ");
                sbTrace.AppendLine(smcb.CardHolderName);
                sbTrace.Append("Parameter: CardInfo => CardType: ");
                sbTrace.AppendLine(smcb.CardType.ToString());
            }

            // The summary and an end marker are written as two separate trace entries.
            WriteToTrace(sbTrace.ToString(), true);
            WriteToTrace("TIConnectorService Read KVK/ eGK From Connector (Server) - Zusammenfassung Ende", true);
        }

        /// <summary>
        /// Liefert die UserGuid aus der Komfortsignatur-Konfiguration des HBA oder eine Kennung aus der aktuellen Benutzer-ID
        /// </summary>
        /// <param name="hbaICCSN"></param>
        /// <param name="hbaCardHandle"></param>
        /// <returns></returns>
        private string GetCurrentUserIdString(string hbaICCSN = null, string hbaCardHandle = null)
        {
            // A non-positive user id is replaced by 9 and stored back into the field, so the
            // change persists for later calls on this instance.
            if (_currentUserID <= 0)
                _currentUserID = 9;
            // A database lookup runs only when the ICCSN or the card handle is supplied. The first
            // matching comfort-signature configuration's UserGuid is returned.
            if (!string.IsNullOrEmpty(hbaICCSN) || !string.IsNullOrEmpty(hbaCardHandle))
            {
                using (var dbContext = new DbContext())
                {
                    var dal = new TI_DataAccess(dbContext);
                    List<ComfortSignatureConfiguration> comfortSignatureConfigurations = dal.GetComfortSignatureConfigurationForHBA(hbaICCSN, hbaCardHandle);

                    if (!comfortSignatureConfigurations.IsNullOrEmpty())
                    {
                        return comfortSignatureConfigurations[0].UserGuid;
                    }
                }
            }

            // This fallback is returned when no HBA data is given or no configuration matches. For
            // example, user id 9 gives "User9".
            return "User" + _currentUserID;
        }

        /// <summary>
        /// Each context builder fills the same four fields from `_connectorContext`, each into the
        /// ContextType of a different connector service. The card handle is passed only as the HBA
        /// card handle for the user lookup.
        /// </summary>
        private SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.ContextType BuildEventRequestContext(string cardHandle = null)
        {
            return new SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event.ContextType
            {
                ClientSystemId = _connectorContext.ClientSystemID,
                MandantId = _connectorContext.MandantID,
                WorkplaceId = _connectorContext.WorkplaceID,
                UserId = GetCurrentUserIdString(null, cardHandle)
            };
        }

        private SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Kvk.ContextType BuildKvkRequestContext(string cardHandle)
        {
            return new SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Kvk.ContextType
            {
                ClientSystemId = _connectorContext.ClientSystemID,
                MandantId = _connectorContext.MandantID,
                WorkplaceId = _connectorContext.WorkplaceID,
                UserId = GetCurrentUserIdString(null, cardHandle)
            };
        }

        private SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Vsd.ContextType BuildVsdRequestContext(string cardHandle)
        {
            return new SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Vsd.ContextType
            {
                ClientSystemId = _connectorContext.ClientSystemID,
                MandantId = _connectorContext.MandantID,
                WorkplaceId = _connectorContext.WorkplaceID,
                UserId = GetCurrentUserIdString(null, cardHandle)
            };
        }

        private SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.ContextType BuildCardSvcRequestContext(string cardHandle)
        {
            return new SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card.ContextType
            {
                ClientSystemId = _connectorContext.ClientSystemID,
                MandantId = _connectorContext.MandantID,
                WorkplaceId = _connectorContext.WorkplaceID,
                UserId = GetCurrentUserIdString(null, cardHandle)
            };
        }

        /// <summary>
        /// The signature-service context passes the HBA handle, so a matching comfort-signature
        /// configuration supplies the user id. Otherwise the "User" fallback is used.
        /// </summary>
        private SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.ContextType BuildNewSignatureSvcRequestContext(string hbaHandle)
        {
            return new SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.ContextType
            {
                ClientSystemId = _connectorContext.ClientSystemID,
                MandantId = _connectorContext.MandantID,
                WorkplaceId = _connectorContext.WorkplaceID,
                UserId = GetCurrentUserIdString(null, hbaHandle)
            };
        }
    }
}
