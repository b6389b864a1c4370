/*
 * Signs documents through a connector's signature web service and turns connector error traces
 * into readable German messages. SignDocuments_NonQES and SignDocumentsQES build a SignDocument
 * request, either with BuildSignRequest or, when useTitusOrKops is set, with
 * BuildSignRequestsForLazyTitus. They pass it to SignAndMatchSignedDocumentsToRequestList, which
 * sends it and returns new DocumentToBeSigned objects holding the signed bytes. The signature
 * client lives in the shared field newSignatureSvcClient, which GetJobnumber and the signing
 * method create on first use and then hook into certificate validation. Each public entry point
 * first calls AssertMinimumInitialisation, and failures reach the caller as SoapHeaderExceptions
 * tagged with a numeric error code.
 */
using SOLVORO.Evlerio.Services.Communication.Contract.SignatureService;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Dal.Telematik;
using Dorrezo.Common.Data;
using Dorrezo.Common.Util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;

namespace SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur
{
    public partial class TIConnectorService : ITIConnectorService
    {
        #region HelperMethods
        /// <summary>
        /// Builds a multi-line German text from the connector's ErrorTrace array, one block per
        /// trace, each ended by a blank line; a null or empty array yields an empty string. Fields
        /// that are null or empty are skipped. With AppendOnlyNecessaryValues only code, detail and
        /// text are written; otherwise type, component, event ID, instance, severity and log
        /// reference follow.
        /// </summary>
        private string GetErrorMsgFromKonnektorTrace(ErrorTrace[] traces, bool AppendOnlyNecessaryValues = false)
        {
            StringBuilder errorMsg = new StringBuilder();

            int idx = 1;
            // Count only decides whether blocks get a numbered header: three traces produce "Trace
            // #1 von 3:" to "Trace #3 von 3:", while a single trace gets no header at all.
            int Count = traces.IsNullOrEmpty() == true ? 0 : traces.Length;

            // trace contains more than one Element -> include number in Output
            foreach (ErrorTrace element in traces ?? new ErrorTrace[0])
            {
                if (Count > 1)
                {
                    errorMsg.AppendFormat("Trace #{0} von {1}:", idx.ToString(), Count.ToString());
                    errorMsg.AppendLine();
                }

                if (!string.IsNullOrEmpty(element.Code))
                {
                    errorMsg.Append("Fehlercode: ");
                    errorMsg.AppendLine(element.Code);
                }

                // Detail is an object whose Value holds the text, so both the object and its Value
                // must be checked before appending.
                if (element.Detail != null && !string.IsNullOrEmpty(element.Detail.Value))
                {
                    errorMsg.Append("Fehlerdetail: ");
                    errorMsg.AppendLine(element.Detail.Value);
                }

                if (!string.IsNullOrEmpty(element.ErrorText))
                {
                    errorMsg.Append("Fehlertext: ");
                    errorMsg.AppendLine(element.ErrorText);
                }
                // The remaining fields are diagnostic extras and are written only in full mode.
                if (!AppendOnlyNecessaryValues)
                {
                    if (!string.IsNullOrEmpty(element.ErrorType))
                    {
                        errorMsg.Append("Fehlertyp: ");
                        errorMsg.AppendLine(element.ErrorType);
                    }

                    if (!string.IsNullOrEmpty(element.CompType))
                    {
                        errorMsg.Append("CompType (Gerät, das den Fehler meldet): ");
                        errorMsg.AppendLine(element.CompType);
                    }

                    if (!string.IsNullOrEmpty(element.EventID))
                    {
                        errorMsg.Append("EventID: ");
                        errorMsg.AppendLine(element.EventID);
                    }

                    if (!string.IsNullOrEmpty(element.Instance))
                    {
                        errorMsg.Append("Instance: ");
                        errorMsg.AppendLine(element.Instance);
                    }

                    if (!string.IsNullOrEmpty(element.Severity))
                    {
                        errorMsg.Append("Severity: ");
                        errorMsg.AppendLine(element.Severity);
                    }

                    if (!string.IsNullOrEmpty(element.LogReference))
                    {
                        errorMsg.Append("LogReference: ");
                        errorMsg.AppendLine(element.LogReference);
                    }
                }
                // The blank line separates trace blocks, and idx advances so the next header shows
                // the right position.
                errorMsg.AppendLine();
                idx++;
            }
            return errorMsg.ToString();
        }
        /// <summary>
        /// Reads a raw trace XML node instead of a typed ErrorTrace, taking the first child element
        /// whose name is exactly Code, Detail and so on; a null node yields an empty string. Unlike
        /// the array variant it always writes CompType, and it checks numeric codes for the PIN and
        /// online-update cases, adding a hint to both the message and the trace output.
        /// </summary>
        private string GetErrorMsgFromKonnektorTraceNode(XmlNode traceNode, bool AppendOnlyNecessaryValues = false)
        {
            StringBuilder errorMsg = new StringBuilder();

            if (traceNode != null)
            {
                XmlNode code = traceNode["Code"];
                if (code != null)
                {
                    string errorCode = code.InnerText;
                    if (!string.IsNullOrEmpty(errorCode))
                    {
                        errorMsg.Append("Fehlercode: ");
                        errorMsg.AppendLine(errorCode);
                        // check for special errorCodes..                       
                        int conErrorCode;
                        // Only codes that parse as Int32 are checked for hints; a non-numeric code
                        // is still written but gets no hint. The two checks are independent, so
                        // one code could add both hints.
                        if (Int32.TryParse(errorCode, out conErrorCode))
                        {
                            if (this.parseErrorCodeForPinHandling(conErrorCode))
                            {
                                errorMsg.AppendLine("Fehlerhinweis: Karte ist noch nicht freigeschaltet (fehlende PIN-Eingabe bei SMC-B/HBA)");
                                WriteToTrace("Fehlerhinweis: Karte ist noch nicht freigeschaltet (fehlende PIN-Eingabe bei SMC-B/HBA)", true);

                            }
                            if (this.parseErrorCodeForOnlineRefresh(conErrorCode))
                            {
                                errorMsg.AppendLine("Fehlerhinweis: Online-Update der VSD erforderlich (mit erneutem Einlesen der eGK)");
                                WriteToTrace("Fehlerhinweis: Online-Update erforderlich (mit erneutem Einlesen)", true);
                            }
                        }
                    }
                }

                XmlNode detail = traceNode["Detail"];
                if (detail != null && !string.IsNullOrEmpty(detail.InnerText))
                {
                    errorMsg.Append("Fehlerdetail: ");
                    errorMsg.AppendLine(detail.InnerText);
                }

                XmlNode errorText = traceNode["ErrorText"];
                if (errorText != null && !string.IsNullOrEmpty(errorText.InnerText))
                {
                    errorMsg.Append("Fehlertext: ");
                    errorMsg.AppendLine(errorText.InnerText);
                }
                // CompType sits outside the AppendOnlyNecessaryValues block here, so it appears in
                // the short form as well, under a different label than in the array variant.
                XmlNode compType = traceNode["CompType"];
                if (compType != null && !string.IsNullOrEmpty(compType.InnerText))
                {
                    errorMsg.Append("Gerät, bei dem der Fehler aufgetreten ist: ");
                    errorMsg.AppendLine(compType.InnerText);
                }

                // Type, event ID, instance, severity and log reference are written only when the
                // full form is requested.
                if (!AppendOnlyNecessaryValues)
                {
                    XmlNode errorType = traceNode["ErrorType"];
                    if (errorType != null && !string.IsNullOrEmpty(errorType.InnerText))
                    {
                        errorMsg.Append("Fehlertyp: ");
                        errorMsg.AppendLine(errorType.InnerText);
                    }

                    XmlNode eventId = traceNode["EventID"];
                    if (eventId != null && !string.IsNullOrEmpty(eventId.InnerText))
                    {
                        errorMsg.Append("EventID: ");
                        errorMsg.AppendLine(eventId.InnerText);
                    }

                    XmlNode instance = traceNode["Instance"];
                    if (instance != null && !string.IsNullOrEmpty(instance.InnerText))
                    {
                        errorMsg.Append("Instance: ");
                        errorMsg.AppendLine(instance.InnerText);
                    }

                    XmlNode severity = traceNode["Severity"];
                    if (severity != null && !string.IsNullOrEmpty(severity.InnerText))
                    {
                        errorMsg.Append("Severity: ");
                        errorMsg.AppendLine(severity.InnerText);
                    }

                    XmlNode logReference = traceNode["LogReference"];
                    if (logReference != null && !string.IsNullOrEmpty(logReference.InnerText))
                    {
                        errorMsg.Append("LogReference: ");
                        errorMsg.AppendLine(logReference.InnerText);
                    }
                }

            }
            return errorMsg.ToString();
        }

        /// <summary>
        /// Traces durchgehen - strukturelle Fehler (error) erkennen und weiterleiten, sonstige nur zurückmelden
        /// </summary>
        private bool isOnlyWarning(Error error)
        {
            // Starts as "no error found", so a null Error or one with no traces counts as only a
            // warning and the method returns true. For example, severities "warning" and "Error"
            // make it return false.
            bool isErrorWithoutWarning = false;
            if (error != null && !error.Trace.IsNullOrEmpty())
            {
                foreach (ErrorTrace element in error.Trace)
                {
                    // Compares ignoring case, so "ERROR" and "error" both count; a null Severity
                    // never equals "error" and is treated as a warning.
                    if (String.Compare(element.Severity, "error", true) == 0)
                    {
                        isErrorWithoutWarning = true;
                        break;
                    }
                }
            }
            return !isErrorWithoutWarning;
        }
        #endregion



        #region SignDocument
        /// <summary>
        /// Fetches a job number from the connector. The signature client is created on first use;
        /// if the endpoint factory returns null the call fails with 7016. Connector faults are
        /// converted by BuildMessageforFault, an unreachable endpoint goes to
        /// HandleEndpointException, and any other exception becomes 7026.
        /// </summary>
        [WebMethod]
        public string GetJobnumber()
        {
            AssertMinimumInitialisation();
            if (newSignatureSvcClient == null)
            {
                // The factory builds the client from the connector configuration together with the
                // useRU and useTitusOrKops flags.
                newSignatureSvcClient = TIServiceEndpointFactory.CreateEndpoint<SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignatureServicePortTypeClient, SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignatureServicePortType>(_connectorConfig, useRU, useTitusOrKops);

                if (newSignatureSvcClient == null)
                {
                    throw GetSHEForErrorCode("7016", "Die Angaben zum SignatureService sind unvollständig. Jobnummer kann nicht abgerufen werden.");
                }
                // Validation is hooked only right after a client is created, so a reused client
                // does not hook it again.
                HookServicePointManagerValidation();
            }

            // The context is built with an empty card handle because a job number is requested
            // without referring to a card.
            var getJobNumberRequest = new GetJobNumber
            {
                Context = BuildNewSignatureSvcRequestContext("")
            };

            GetJobNumberResponse response = null;
            try
            {
                response = newSignatureSvcClient.GetJobNumber(getJobNumberRequest);
            }
            catch (System.ServiceModel.FaultException<ws.solralin.de.tel.error.v2._0.Error> ex)   // detaillierte Konstrukt, weil Konnektor ein anderes Telematik-Error-DLL benutzt!
            {

                SoapHeaderException she;

                // BuildMessageforFault fills the SoapHeaderException through its out parameter,
                // and it is thrown here.
                BuildMessageforFault(ex, out she);
                throw she;

            }
            catch (System.ServiceModel.EndpointNotFoundException ex)
            {
                // If HandleEndpointException returns without throwing, response stays null and the
                // check below raises 7017.
                HandleEndpointException(ex);
            }
            catch (Exception exc)
            {
                // The original message is traced and also appended to the 7026 text returned to
                // the caller.
                Trace.WriteLine("Unspezifischer Fehler beim Versuch, eine Jobnummer vom Konnektor zu beziehen: " + exc.Message);
                throw GetSHEForErrorCode("7026", "Es konnte keine Jobnummer vom Konnektor bezogen werden: " + exc.Message);
            }


            // A missing response and an empty job number are both reported as 7017.
            if (response == null || String.IsNullOrEmpty(response.JobNumber))
            {
                throw GetSHEForErrorCode("7017", "Es konnte keine Jobnummer vom Konnektor bezogen werden.");
            }
            return response.JobNumber;
        }

        /// <summary>
        /// Signs every document of the DTO in a single connector call with QES false, so revocation
        /// info is not requested; the job number comes from the DTO as supplied.
        /// </summary>
        [WebMethod]
        public List<DocumentToBeSigned> SignDocuments_NonQES(
             SignRequestDTO p4mSignRequest)
        {
            AssertMinimumInitialisation();

            SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignDocument signDocumentRequest = BuildSignRequest(false, p4mSignRequest);
            // The DTO's own list is passed so that each signed response can be matched back to its
            // source document by GUID.
            return SignAndMatchSignedDocumentsToRequestList(signDocumentRequest, p4mSignRequest.DocumentsToBeSignedList);
        }

        /// <summary>
        /// Signs documents for a qualified electronic signature. MedicationRequest documents first
        /// have their authoredOn date moved to today, which changes DocumentContent in the caller's
        /// DTO before any request is built.
        /// </summary>
        [WebMethod]
        public List<DocumentToBeSigned> SignDocumentsQES(
            SignRequestDTO p4mSignRequest)
        {
            AssertMinimumInitialisation();

            var returnList = new List<DocumentToBeSigned>();

            foreach (DocumentToBeSigned document in p4mSignRequest.DocumentsToBeSignedList)
            {
                // Only documents marked as MedicationRequest are rewritten; every other kind is
                // sent as supplied.
                if (document.DokumentenArtMetaInfo == DocumentToBeSignedDokumentenart.MedicationRequest)
                {
                    // prüfen authoredOn auf aktuelles Datum
                    document.DocumentContent = ChangeAuthoredOnIfNecessary(document);
                }
            }
            // In this mode each request from BuildSignRequestsForLazyTitus is signed in its own
            // call with its own freshly fetched job number, and the results are concatenated in
            // request order.
            if (useTitusOrKops)
            {
                List<SignDocument> prescriptionList = BuildSignRequestsForLazyTitus(true, p4mSignRequest);

                // The list is recreated so only results from the per-request calls are returned.
                returnList = new List<DocumentToBeSigned>();
                
                foreach (var prescription in prescriptionList)
                {
                    // individuelle Jobnummer abfragen
                    string inpJobNumber = GetJobnumber();
                    // zurück in das SignDocument
                    prescription.JobNumber = inpJobNumber;
                    // The full document list is passed on every call; matching by GUID lets each
                    // call pick only the documents in its own request.
                    var oneCallOneReturnList = SignAndMatchSignedDocumentsToRequestList(prescription, p4mSignRequest.DocumentsToBeSignedList);
                    returnList.AddRange(oneCallOneReturnList);
                }
            }
            else
            {
                // Standard-Ablauf: alte Vorgehensweise
                
                SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignDocument signDocumentRequest = BuildSignRequest(true, p4mSignRequest);
                // Standard path: all documents go in one request with QES true, using the job
                // number from the DTO.
                returnList = SignAndMatchSignedDocumentsToRequestList(signDocumentRequest, p4mSignRequest.DocumentsToBeSignedList);
            }
            return returnList;
        }

        #region authoredOn 
        /// <summary>
        /// Parses the content as XML without resolving external resources and finds the first
        /// authoredOn of a MedicationRequest under a Bundle entry in the FHIR namespace. If its
        /// value attribute parses to a date other than today, it is rewritten as today in
        /// yyyy-MM-dd form and the re-serialised bytes are returned. In every other case, including
        /// any exception, the original array is returned unchanged.
        /// </summary>
        private byte[] ChangeAuthoredOnIfNecessary(DocumentToBeSigned doc)
        {
            try
            {
                // prüfen authoredOn auf aktuelles Datum
                MemoryStream documentStream = new MemoryStream(doc.DocumentContent);
                XmlDocument xmldoc = new XmlDocument();
                // With no XmlResolver set, no DTDs or external entities are fetched while loading.
                xmldoc.XmlResolver = null;
                xmldoc.Load(documentStream);
                XmlNamespaceManager nsManager = new XmlNamespaceManager(xmldoc.NameTable);
                // The FHIR elements use a default namespace, so XPath can only reach them through
                // a bound prefix such as hl7.
                nsManager.AddNamespace("hl7", "http://hl7.org/fhir");
                XmlNode authoredOnNode = xmldoc.SelectSingleNode(
                    "//hl7:entry/hl7:resource/hl7:MedicationRequest/hl7:authoredOn", nsManager);

                if (authoredOnNode != null)
                {
                    string authoredOnString = null;
                    // If the node has no value attribute, the indexer returns null and reading
                    // Value throws; the catch below then leaves the content unchanged.
                    authoredOnString = authoredOnNode.Attributes["value"].Value;
                    DateTime authoredOnDate;
                    if (!String.IsNullOrEmpty(authoredOnString) && DateTime.TryParse(authoredOnString, out authoredOnDate))
                    {
                        // The comparison uses only the local calendar date from the system clock,
                        // so a value of yesterday becomes today while a value from today is left
                        // as is.
                        if (authoredOnDate.Date != DateTime.Today.Date)
                        {
                            // setzen auf heute
                            authoredOnDate = DateTime.Today;
                            // Only the date part is written, so any time or offset in the original
                            // value is dropped.
                            authoredOnNode.Attributes["value"].Value = authoredOnDate.ToString("yyyy-MM-dd");
                            MemoryStream newstream = new MemoryStream();
                            // Saving re-serialises the whole document, and since
                            // PreserveWhitespace keeps its default, insignificant whitespace from
                            // the input is not kept.
                            xmldoc.Save(newstream);
                            return newstream.ToArray();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is only traced; signing continues with the original bytes.
                Trace.TraceError("Fehler beim Versuch, authoredOn auf das aktuelle Datum zu setzen (falls nötig): {0}", ex.Message);
            }
            return doc.DocumentContent;
        }

#endregion

        /// <summary>
        /// Builds one SignDocument holding one SignRequest per document. Each request gets a new
        /// "ID"+GUID request ID, and the document ID is "ID" followed by the DocumentGUID, which
        /// the matching step strips back off. The signature format depends on the document type:
        /// XML uses an enveloped XML signature or, with UseCaDesForXML, CMS; PDF_A uses the PAdES
        /// type; every other type uses CMS with embedded content.
        /// </summary>
        private SignDocument BuildSignRequest(bool QES,
            SignRequestDTO p4mSignRequest)
        {
            var returnObject = new SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignDocument();

            List<SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignRequest> signRequestList =
                new List<SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignRequest>();

            // The connector context is reset only when none is set or its ContextID differs from
            // the request's, so repeated calls with the same context reuse it.
            if (_connectorContext == null || _connectorContext.ContextID != p4mSignRequest.Context.ContextID)
            {
                SetConnectorContext(p4mSignRequest.Context);
            }
            foreach (DocumentToBeSigned document in p4mSignRequest.DocumentsToBeSignedList)
            {
                SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignRequest signRequest =
                    new SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignRequest();
                // With QES, revocation info is requested for every document except PDF_A, whose
                // branch turns it off again.
                signRequest.IncludeRevocationInfo = QES;
                signRequest.RequestID = $"ID{Guid.NewGuid().ToString()}";
                SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.DocumentType2 signDocument =
                    new SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.DocumentType2();
                signDocument.ID = $"ID{document.DocumentGUID}";

                switch (document.DocumentType)
                {
                    // XML content is sent either as raw bytes or wrapped as Base64Data with a
                    // UTF-8 text MIME type, depending on UseBase64DataForXML.
                    case DocumentToBeSignedDocumentType.XML:
                        {
                            if (document.UseBase64DataForXML)
                            {
                                SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.Base64Data fileValueInBase64 =
                                    new SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.Base64Data();
                                fileValueInBase64.MimeType = "text/plain; charset=utf-8";
                                fileValueInBase64.Value = document.DocumentContent;
                                signDocument.Item = fileValueInBase64;

                            }
                            else
                            {
                                signDocument.Item = document.DocumentContent;
                            }
                            signRequest.OptionalInputs = new SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignRequestOptionalInputs();
                            // CMS (RFC 5652) with IncludeEContent puts the document inside the
                            // signature; the other branch asks for an XML signature (RFC 3275)
                            // placed in the document itself.
                            if (document.UseCaDesForXML)
                            {
                                signRequest.OptionalInputs.SignatureType = "urn:ietf:rfc:5652";
                                signRequest.OptionalInputs.IncludeEContent = true;
                                signRequest.OptionalInputs.IncludeEContentSpecified = true;
                            }
                            else
                            {
                                signRequest.OptionalInputs.SignatureType = "urn:ietf:rfc:3275";
                                SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignaturePlacement signaturePlacement =
                                    new SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignaturePlacement();
                                signaturePlacement.WhichDocument = signDocument.ID;
                                signaturePlacement.CreateEnvelopedSignature = true;
                                // The enveloped signature targets the root element of the document
                                // whose ID is given in WhichDocument.
                                signaturePlacement.Item = "/*";
                                signRequest.OptionalInputs.SignaturePlacement = signaturePlacement;

                            }

                            break;
                        }
                    // PDF documents are signed without revocation info and without embedding
                    // content in a separate container, because the signature goes into the PDF.
                    case DocumentToBeSignedDocumentType.PDF_A:
                        {
                            signRequest.IncludeRevocationInfo = false;

                            SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.Base64Data pdfValueInBase64 =
                                new SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.Base64Data();
                            pdfValueInBase64.MimeType = document.GetMimeTypeFromDocumentType();
                            pdfValueInBase64.Value = document.DocumentContent;
                            signDocument.Item = pdfValueInBase64;
                            signRequest.OptionalInputs = new SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignRequestOptionalInputs();
                            signRequest.OptionalInputs.SignatureType = "http://uri.etsi.org/02778/3"; // PaDES
                            signRequest.OptionalInputs.IncludeEContent = false;
                            signRequest.OptionalInputs.IncludeEContentSpecified = true;

                            break;
                        }
                    // Any other document type is sent as Base64Data with its MIME type and signed
                    // as CMS with the content embedded.
                    default:
                        {
                            SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.Base64Data binValueInBase64 =
                                new SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.Base64Data();
                            binValueInBase64.MimeType = document.GetMimeTypeFromDocumentType();
                            binValueInBase64.Value = document.DocumentContent;
                            signDocument.Item = binValueInBase64;

                            signRequest.OptionalInputs = new SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignRequestOptionalInputs();
                            signRequest.OptionalInputs.SignatureType = "urn:ietf:rfc:5652";
                            signRequest.OptionalInputs.IncludeEContent = true;
                            signRequest.OptionalInputs.IncludeEContentSpecified = true;

                            break;
                        }
                } // end of switch

                signDocument.ShortText = document.ShortText;
                signRequest.Document = signDocument;
                signRequestList.Add(signRequest);
            } // end of foreach p4mSignRequest.DocumentsToBeSignedList

            // collect all SignRequest - objects in one signDocumentRequest:
            returnObject.SignRequest = signRequestList.ToArray();
            // The same card handle is set on the request and on its context.
            returnObject.CardHandle = p4mSignRequest.CardHandleHBAorSMCB;
            returnObject.Context = BuildNewSignatureSvcRequestContext(p4mSignRequest.CardHandleHBAorSMCB);
            // The Specified flag must be set so the serializer sends the Crypt value; without it
            // the value would be omitted.
            returnObject.Crypt = SignDocumentCrypt.RSA_ECC;
            returnObject.CryptSpecified = true;
            returnObject.TvMode = TvMode.NONE;
            // The DTO's job number is used here; the per-request path overwrites it with a freshly
            // fetched one before sending.
            returnObject.JobNumber = p4mSignRequest.Jobnumber;

            return returnObject;
        }

        /// <summary>
        /// Sends one SignDocument call and maps each SignResponse back to its source document, from
        /// RequestID to SignRequest, from document ID to DocumentGUID. For each match it returns a
        /// new DocumentToBeSigned with copied metadata and the signed bytes. Failures are 7016 (no
        /// client), 7018 (empty result), 7019 (error severity or no matching document), 7031 (no
        /// signature data) and 7029 (anything else).
        /// </summary>
        private List<DocumentToBeSigned> SignAndMatchSignedDocumentsToRequestList(SignDocument signDocumentRequest,
            List<DocumentToBeSigned> documentsToBeSignedList)
        {
            Trace.TraceInformation($"{DateTime.Now.ToShortTimeString()} TiConnector.SignAndMatchSignedDocumentsToRequestList");
            if (signDocumentRequest != null)
            {
                Trace.TraceInformation($" --> CardHandle: {signDocumentRequest.CardHandle}");
                Trace.TraceInformation($" --> JobNumber:  {signDocumentRequest.JobNumber}");
                if (signDocumentRequest.Context != null)
                {
                    Trace.TraceInformation($" --> Context.ClientSystemId:  {signDocumentRequest.Context.ClientSystemId}");
                    Trace.TraceInformation($" --> Context.MandantId:  {signDocumentRequest.Context.MandantId}");
                    Trace.TraceInformation($" --> Context.UserId:  {signDocumentRequest.Context.UserId}");
                    Trace.TraceInformation($" --> Context.WorkplaceId:  {signDocumentRequest.Context.WorkplaceId}");
                }
            }
            // Only the first document's IDs are logged, even when the list holds several.
            if (documentsToBeSignedList.IsNullOrEmpty() == false)
            {
                Trace.TraceInformation($" --> documentsToBeSignedList[0]CareProviderID:  {documentsToBeSignedList[0].CareProviderIDIfSignatureByHBA.ToString()}");
                Trace.TraceInformation($" --> documentsToBeSignedList[0].CostCenterBaseID:  {documentsToBeSignedList[0].CostCenterBaseIDIfSignatureBySMCB.ToString()}");
            }


            List<DocumentToBeSigned> returnList = null;

            // Same lazy creation and one-time validation hook as in GetJobnumber, failing with
            // 7016 when no client can be built.
            if (newSignatureSvcClient == null)
            {
                newSignatureSvcClient = TIServiceEndpointFactory.CreateEndpoint<SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignatureServicePortTypeClient, SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.SignatureServicePortType>(_connectorConfig, useRU, useTitusOrKops);

                if (newSignatureSvcClient == null)
                {
                    throw GetSHEForErrorCode("7016", "Die Angaben zum SignatureService sind unvollständig. Signatur kann nicht durchgeführt werden.");
                }
                HookServicePointManagerValidation();
            }


            try
            {

                // All documents of the request are signed in this single service call.
                SignResponse[] signResponses = newSignatureSvcClient.SignDocument(signDocumentRequest);

                returnList = new List<DocumentToBeSigned>();

                // back in doc: =============================
                if (signResponses == null || signResponses.Length == 0)
                {
                    Trace.TraceInformation(" --> Das Signieren ist fehlgeschlagen (leere Rückgabe).");
                    throw GetSHEForErrorCode("7018", "Das Signieren ist fehlgeschlagen (leere Rückgabe).");
                }
                List<ComfortSignatureLogEntry> signatureLogEntries = new List<ComfortSignatureLogEntry>();
                // The database context is opened around the response loop so that signature log
                // entries can be saved through TI_DataAccess before it is disposed.
                using (DbContext db = new DbContext())
                {
                    TI_DataAccess tida = new TI_DataAccess(db);
                    // we need to match signed document to original documents by maching RequestIDs:

                    foreach (SignResponse signResponse in signResponses)
                    {
                        // Warnings are logged and processing continues. One trace with severity
                        // "error" aborts the whole call with 7019, discarding results already
                        // matched for other documents.
                        if (signResponse.Status.Error != null)
                        {
                            // Ausnahmebehandlung Severity: WARNING: im Falle von Medikationsliste entsprechende Warnung herausgeben
                            //                   WARNING: Documenttype is not supported in the contentType: PDF (sep23)
                            //                   WARNING: A (QES) signature is forced by bundle config. (mar24)
                            if (isOnlyWarning(signResponse.Status.Error))
                            {
                                System.Diagnostics.Trace.WriteLine("SignDocument -- Warning -- : " + GetErrorMsgFromKonnektorTrace(signResponse.Status.Error.Trace));
                            }
                            else
                            {
                                System.Diagnostics.Trace.WriteLine("SignDocument -- Error -- : " + GetErrorMsgFromKonnektorTrace(signResponse.Status.Error.Trace));
                                throw GetSHEForErrorCode("7019",
                                    string.Format("Fehler beim Signieren:\r{0})", GetErrorMsgFromKonnektorTrace(signResponse.Status.Error.Trace)));
                            }
                        }

                        // Responses whose RequestID matches no request or more than one request
                        // are only traced and skipped, so the returned list can be shorter than
                        // the input.
                        var signRequests = signDocumentRequest.SignRequest.Where(sr => sr.RequestID == signResponse.RequestID);

                        if (signRequests != null && signRequests.Count() == 1)
                        {
                            // back in doc: <======================
                            string documentId = signRequests.First().Document.ID.Substring(2);

                            DocumentToBeSigned signedDocument = null;
                            // With exactly one document in the list it is used without comparing
                            // GUIDs.
                            if (documentsToBeSignedList.Count == 1)
                            {
                                signedDocument = documentsToBeSignedList[0];
                            }
                            else
                            {
                                // GUIDs are compared ignoring case; no match leads to 7019 below.
                                signedDocument = documentsToBeSignedList.Find(
                                    docs => String.Compare(docs.DocumentGUID, documentId, true) == 0);
                            }
                            if (signedDocument != null)
                            {
                                // A new object is returned rather than the input item; only the
                                // listed fields are copied, so other properties keep their
                                // defaults.
                                DocumentToBeSigned returnedDocument = new DocumentToBeSigned();
                                returnedDocument.PrintPatientCopyRequested = signedDocument.PrintPatientCopyRequested;
                                returnedDocument.DocumentGUID = signedDocument.DocumentGUID;
                                returnedDocument.DocumentType = signedDocument.DocumentType;
                                returnedDocument.FileName = signedDocument.FileName;
                                returnedDocument.ShortText = signedDocument.ShortText;
                                returnedDocument.Stylesheets = signedDocument.Stylesheets;
                                returnedDocument.AccessCode = signedDocument.AccessCode;
                                returnedDocument.TaskID = signedDocument.TaskID;
                                returnedDocument.PatientID = signedDocument.PatientID;
                                returnedDocument.DynFormRowID = signedDocument.DynFormRowID;
                                // The whole signed document is preferred when present, as
                                // Base64Data with a non-null Value or as a non-empty byte array.
                                // Otherwise the detached signature object is used, taking a
                                // Base64Signature's value or a SignatureType's SignatureValue. Any
                                // other item type leaves DocumentContent unset.
                                if (signResponse.OptionalOutputs != null && signResponse.OptionalOutputs.DocumentWithSignature != null
                                    && signResponse.OptionalOutputs.DocumentWithSignature.Item != null
                                    && ((signResponse.OptionalOutputs.DocumentWithSignature.Item is Base64Data
                                        && (signResponse.OptionalOutputs.DocumentWithSignature.Item as Base64Data).Value != null)
                                            || ((signResponse.OptionalOutputs.DocumentWithSignature.Item is byte[])
                                                && (signResponse.OptionalOutputs.DocumentWithSignature.Item as byte[]).Length != 0)))
                                {
                                    returnedDocument.DocumentContent =
                                        (signResponse.OptionalOutputs.DocumentWithSignature.Item is Base64Data) ?
                                        (signResponse.OptionalOutputs.DocumentWithSignature.Item as Base64Data).Value :
                                            (byte[])(signResponse.OptionalOutputs.DocumentWithSignature.Item);
                                }
                                else if (signResponse.SignatureObject != null && signResponse.SignatureObject.Item != null)
                                {

                                    if (signResponse.SignatureObject.Item is Base64Signature)
                                    {
                                        returnedDocument.DocumentContent =
                                            ((Base64Signature)signResponse.SignatureObject.Item).Value;
                                    }
                                    else if (signResponse.SignatureObject.Item is SignatureType)
                                    {
                                        returnedDocument.DocumentContent =
                                            ((SignatureType)signResponse.SignatureObject.Item).SignatureValue.Value;
                                    }
                                }
                                else
                                {
                                    // Neither a signed document nor a signature object came back
                                    // for a matched request, so the call fails with 7031.
                                    throw GetSHEForErrorCode("7031",
                                        "Das Signieren ist fehlgeschlagen (Kein SignatureObject in der Rückgabe).");
                                }


                                returnList.Add(returnedDocument);
                            }
                            else
                            {
                                // The request matched but no source document had the recovered
                                // GUID.
                                throw GetSHEForErrorCode("7019",
                                    "Das Signieren ist fehlgeschlagen (Kein Dokument zum Zuordnen in der Rückgabe).");
                            }
                        }
                        else if (signRequests == null)
                        {
                            Trace.TraceInformation(" --> signDocumentRequest.SignRequest.Where(sr => sr.RequestID == signResponse.RequestID) == null");
                        }
                        else
                        {
                            Trace.TraceInformation(" --> signDocumentRequest.SignRequest.Where(sr => sr.RequestID == signResponse.RequestID) > 1 ({0})", signRequests.Count());
                        }
                    }
                    // Each collected log entry is saved separately through the open data access
                    // object.
                    if (!signatureLogEntries.IsNullOrEmpty())
                    {
                        foreach (var t in signatureLogEntries)
                        {
                            tida.SaveComfortSignatureLogEntry(t);
                        }
                    }
                }
            }
            catch (System.ServiceModel.FaultException<SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.Error> ex)
            {
                // Faults typed with the signature service's Error contract are converted, logged
                // with the stacked exception text and rethrown.
                SoapHeaderException she;
                BuildMessageforFault(ex, out she);
                Trace.TraceError($"{DateTime.Now.ToShortTimeString()} Error in TIConnector-Service SignAndMatchDocumentsToRequestList:");
                Trace.TraceError(she.Message);
                Trace.TraceError(ex.GetStackedExceptionMessage());
                throw she;
            }
            catch (SoapHeaderException)
            {
                // SoapHeaderExceptions raised inside the try (7018, 7019, 7031) are rethrown
                // unchanged; this catch must stay before the general one, or they would be
                // rewrapped as 7029.
                throw;
            }
            catch (Exception ex)
            {
                // Every other exception is wrapped as 7029 with the stacked message appended for
                // the caller.
                SoapHeaderException she = GetSHEForErrorCode("7029", "Das Signieren ist fehlgeschlagen: " + ex.GetStackedExceptionMessage());
                Trace.TraceError($"{DateTime.Now.ToShortTimeString()} Error in TIConnector-Service SignAndMatchDocumentsToRequestList:");
                Trace.TraceError(ex.GetStackedExceptionMessage());
                throw she;
            }
            // Reached only when the response loop finished without throwing, so returnList is
            // never null here.
            Trace.TraceInformation(" --> SignAndMatchSignedDocumentsToRequestList returnList.Count= ({0})", returnList.Count());
            return returnList;
        }
        #endregion

    }

}
