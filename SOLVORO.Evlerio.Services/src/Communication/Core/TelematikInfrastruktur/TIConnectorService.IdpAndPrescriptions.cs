/*
 * Handles connector-side work for the e-prescription flow. It turns connector error traces into
 * readable text, builds signature requests, gets an identity token with a per-card cache, and
 * creates and activates prescription tasks. GetIDPToken first calls PrepareIDPSession. That lists
 * the SMCB cards through the event service and looks up a cached token for each card. Only when
 * cards exist and no token is cached does it create the auth-signature and certificate clients and
 * ask BasicIdpClient for a new token. Both task methods build an inner HTTP/1.1 request as text
 * and send it through CallERPFachdienstAndReturnResponse. They decrypt the reply with VAU and the
 * returned key, then read task fields by XPath. The flags useRU and useTitusOrKops pick the client
 * id, user agent and service URI.
 */
namespace SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur
{
    using System;
	using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.ServiceModel;
    using System.Text;
    using System.Xml;
    using System.Security.Cryptography;

    using System.Web.Services;
    using System.Web.Services.Protocols;
    using Dorrezo.Evlerio.Services.PropertyService.Core;
    using Dorrezo.Evlerio.Services.PropertyService.Common;
    using Dorrezo.Common.Util;
    using Dorrezo.Common.DataContainer;
    using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
    using System.ServiceModel.Channels;
    using System.Net.Http;
    using Dorrezo.Common.FHIR.eRP;
    using Microsoft.Web.Services3;
    using System.Diagnostics;
    using UserPseudonym = System.String;
    using System.Xml.Linq;
    using SOLVORO.Evlerio.Services.Communication.Contract.AuthSignatureService;
    using SOLVORO.Evlerio.Services.Communication.Contract.CertificateService;
    using SOLVORO.Evlerio.Services.Communication.Contract.SignatureService;
    using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;
    using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;

#region TiConnectorService

    /// <summary>
    /// Service-Klasse zur Schnittstellenkommunikation mit dem Konnektor 
    /// </summary>
    /// <seealso cref="SOLVORO.Evlerio.Services.Communication.Contract.Telematik.ITIConnectorService" />
    public partial class TIConnectorService : ITIConnectorService
	{
        #region Konnektor-Hilfsmethoden
        /// <summary>
        /// Liste die Errorcodes in einem SHE syntax auf
        /// codiere die Code-Syntax als Titel:SuchString|...
        /// </summary>
        /// <param name="traces"></param>
        /// <param name="AppendOnlyNecessaryValues"></param>
        /// <returns></returns>
        private string GetErrorMsgFromKonnektorTrace(SOLVORO.Evlerio.Services.Communication.Contract.CertificateService.ErrorTrace[] traces, bool AppendOnlyNecessaryValues = false)
	    {

            // Writes one block per trace. Each non-empty field goes on its own labelled line, and
            // the labels stay in German like the rest of the output text.
            var errorMessage = new StringBuilder();

	        var traceCounter = 1;

	        // A null or empty array gives a count of 0, and the loop runs over an empty sequence,
	        // so the result is an empty string.
	        var tracesCount = traces.IsNullOrEmpty() ? 0 : traces.Length;
	        foreach (var trace in traces ?? Enumerable.Empty<SOLVORO.Evlerio.Services.Communication.Contract.CertificateService.ErrorTrace>())
	        {
                // The "Trace #n von m" heading is written only when there are two or more traces.
                // A single trace is written without a heading.
                if (tracesCount > 1)
	            {
                    errorMessage.AppendFormat("Trace #{0} von {1}:", traceCounter.ToString(), tracesCount.ToString());
                    errorMessage.AppendLine();
	            }

	            if (!string.IsNullOrEmpty(trace.Code))
	            {
                    errorMessage.Append("Fehlercode: ");
                    errorMessage.AppendLine(trace.Code);
	            }
	            // Detail is a nested object, so both the object and its Value are checked before
	            // anything is printed.
	            if (trace.Detail != null && !string.IsNullOrEmpty(trace.Detail.Value))
	            {
                    errorMessage.Append("Fehlerdetail: ");
                    errorMessage.AppendLine(trace.Detail.Value);
	            }

	            if (!string.IsNullOrEmpty(trace.ErrorText))
	            {
                    errorMessage.Append("Fehlertext: ");
                    errorMessage.AppendLine(trace.ErrorText);
	            }

	            // When AppendOnlyNecessaryValues is true, only code, detail and error text are
	            // written. Type, component type, event id, instance, severity and log reference
	            // are left out.
	            if (!AppendOnlyNecessaryValues)
	            {
	                if (!string.IsNullOrEmpty(trace.ErrorType))
	                {
                        errorMessage.Append("Fehlertyp: ");
                        errorMessage.AppendLine(trace.ErrorType);
	                }

                    if (!string.IsNullOrEmpty(trace.CompType))
                    {
                        errorMessage.Append("CompType (Geräteart): ");
                        errorMessage.AppendLine(trace.CompType);
                    }

                    if (!string.IsNullOrEmpty(trace.EventID))
                    {
                        errorMessage.Append("EventID: ");
                        errorMessage.AppendLine(trace.EventID);
                    }

                    if (!string.IsNullOrEmpty(trace.Instance))
                    {
                        errorMessage.Append("Instance: ");
                        errorMessage.AppendLine(trace.Instance);
                    }

                    if (!string.IsNullOrEmpty(trace.Severity))
                    {
                        errorMessage.Append("Severity: ");
                        errorMessage.AppendLine(trace.Severity);
                    }

                    if (!string.IsNullOrEmpty(trace.LogReference))
                    {
                        errorMessage.Append("LogReference: ");
                        errorMessage.AppendLine(trace.LogReference);
                        
                }
	            }

                // The empty line separates trace blocks. For example, two traces give "Trace #1
                // von 2:", its field lines, a blank line, then "Trace #2 von 2:" and its lines.
                errorMessage.AppendLine();

	            traceCounter++;
	    }

            return errorMessage.ToString();

        }

        /// <summary>
        /// Turns each entry of DocumentsToBeSignedList into its own SignDocument holding exactly
        /// one SignRequest, so n documents give a list of n SignDocuments in the same order.
        /// </summary>
        private List<SignDocument> BuildSignRequestsForLazyTitus(bool QES, SignRequestDTO p4mSignRequest)
        {
            var completeSignatureConnectorRequest = new List<SignDocument>();

	        foreach (var item in p4mSignRequest.DocumentsToBeSignedList)
	        {
                var signDocument = new SignDocument(); 

	            var sr = new List<SignRequest>();
                var srParam = new SignRequest();

				// QES only decides whether revocation information is requested with the signature.
				// The signature format is chosen below by document type.
				srParam.IncludeRevocationInfo = QES;
				// Each request gets a new GUID with the prefix "ID", so RequestIDs differ even
				// when the same document is signed twice.
				srParam.RequestID = "ID" + Guid.NewGuid().ToString();

				//the document is displayed on the HBA/SMCard ...
				var document = new DocumentType2();
	            // This ID is also the target of SignaturePlacement.WhichDocument below, which ties
	            // an enveloped signature to this document.
	            document.ID = "ID" + item.DocumentGUID;
	            if (item.DocumentType == DocumentToBeSignedDocumentType.XML)
				{
					// XML content goes either wrapped in Base64Data with a plain-text UTF-8 MIME
					// type or directly as the item string. The flag on each document decides
					// which.
					if (item.UseBase64DataForXML)
					{
						SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.Base64Data b64 = new SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.Base64Data();
						b64.MimeType = "text/plain; charset=utf-8";
						b64.Value = item.DocumentContent;
						//without the Base64DataType (DocumentType2) parameter in the testmode of KoCoBox will belatedly - after 15 secs. or timeout - terminated with TIMEOUT
						document.Item = b64;
					}
					else
					{
						document.Item = item.DocumentContent;
					}

					srParam.OptionalInputs = new SignRequestOptionalInputs();

					// UseCaDesForXML selects the CMS signature type (RFC 5652) with the signed
					// content embedded. Otherwise an enveloped XML signature (RFC 3275) is
					// requested.
					if (item.UseCaDesForXML)
					{
						srParam.OptionalInputs.SignatureType = "urn:ietf:rfc:5652";

						// With XmlSerializer-style generated classes, the Specified flag decides
						// whether the optional value is written at all. Without it,
						// IncludeEContent would be left out of the request.
						srParam.OptionalInputs.IncludeEContent = true;
						srParam.OptionalInputs.IncludeEContentSpecified = true;

					}
					else
					{
						//Envelopted is being used
						srParam.OptionalInputs.SignatureType = "urn:ietf:rfc:3275";

						var sp = new SignaturePlacement();

						sp.WhichDocument = document.ID;
						sp.CreateEnvelopedSignature = true;

						//hier kann der Xpath der Oberschicht eingesetzt werden, wenn man nur auf den
                        //inhaltlichen erklärtenteil des XML Dokumentes signieren möchte
                        sp.Item = "/*";

						//das SignaturePlacement macht nur für Enveloped Sinn
						srParam.OptionalInputs.SignaturePlacement = sp;
					}
				}
				else
				{
					//if DocumentType = PDF
					var pdfDocument = new SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.Base64Data();
					// Every non-XML type takes this branch. The MIME type comes from the document
					// type, and the request uses CMS with embedded content, the same as the CAdES
					// path for XML.
					pdfDocument.MimeType = item.GetMimeTypeFromDocumentType();
					pdfDocument.Value = item.DocumentContent;
					document.Item = pdfDocument;

					srParam.OptionalInputs = new SignRequestOptionalInputs();
					srParam.OptionalInputs.SignatureType = "urn:ietf:rfc:5652";
					srParam.OptionalInputs.IncludeEContent = true;
					srParam.OptionalInputs.IncludeEContentSpecified = true;

				}

                //the title of the document
                document.ShortText = item.ShortText;

	            srParam.Document = document;
	            sr.Add(srParam);

	            // The request array always has exactly one element per SignDocument.
	            signDocument.SignRequest = sr.ToArray();

                // the Context is required! from now. It identifies the SMCB as singer and logs the "Witness daa for the supervisory authority"
                signDocument.CardHandle = p4mSignRequest.CardHandleHBAorSMCB;

                // A new signature-service context is built for every document from the same card
                // handle that is set as CardHandle just above.
                var ctx = this.BuildNewSignatureSvcRequestContext(p4mSignRequest.CardHandleHBAorSMCB);
				signDocument.Context = ctx;

				// TvMode is set to NONE on every SignDocument built here.
				signDocument.TvMode = TvMode.NONE;

                // All SignDocuments built from one SignRequestDTO share its single job number.
                signDocument.JobNumber = p4mSignRequest.Jobnumber;

                completeSignatureConnectorRequest.Add(signDocument);
	        }

            return completeSignatureConnectorRequest;
        }

        /// <summary>
        /// Prepares and Initializes the Idp Session.
        /// This method requests the SMCB Cards.
        /// Returns NULL if no SMCB Cards were found.
        /// Returns the idpCachedToken if one is available,
        /// otherwise a new token is requested from the IdP.
        /// Throws exceptions if 
        /// a) the konnetor could not be reached
        /// b) the token could not be retrieved
        /// </summary>
        /// <returns>a cached or new idpToken or null</returns>
        [WebMethod]
        public string GetIDPToken(IdpApplication idpType, string baseUri = null)
        {
            // PrepareIDPSession fills this list. It stays null when no SMCB is found, and in that
            // case null is returned before any IdP client is created.
            List<CardInfoType> smcbCardInfos = null;
            var result = PrepareIDPSession(idpType, out smcbCardInfos);

            if (smcbCardInfos.IsNullOrEmpty())
            {
                return null;
            }

            // A non-empty cached token from PrepareIDPSession is returned directly, without
            // contacting the IdP.
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            // Address, user agent and client id depend on useRU and useTitusOrKops. The subject
            // depends on useTitusOrKops alone.
            var idpServerAdress = IdPCommon.GetIdpServiceAddress(idpType, this.useRU);
            var userAgent = GetUserAgentFor_IdP();
            var fachdienstSubject = this.useTitusOrKops ? "http://test-ps.solralin.de/erezept" : @"https://www.elvodor-one.example/idp";

            var varFHIRclientID = getIdpClientID(); 

            // The auth-signature and certificate clients are kept in fields, so they are created
            // on the first call and reused afterwards. A null from the factory means the
            // configuration is incomplete and raises error code 7020 or 7021.
            if (authSigSvcClient == null)
            {
                authSigSvcClient = TIServiceEndpointFactory.CreateEndpoint<SOLVORO.Evlerio.Services.Communication.Contract.AuthSignatureService.AuthSignatureServicePortTypeClient, SOLVORO.Evlerio.Services.Communication.Contract.AuthSignatureService.AuthSignatureServicePortType>(_connectorConfig, this.useRU, this.useTitusOrKops);
                if (authSigSvcClient == null)
                    throw GetSHEForErrorCode("7020", "Die Angaben zum AuthSigService sind unvollständig. Vorgang abgebrochen.");
                this.HookServicePointManagerValidation();
            }

            if (certSvcClient == null)
            {
                certSvcClient = TIServiceEndpointFactory.CreateEndpoint<SOLVORO.Evlerio.Services.Communication.Contract.CertificateService.CertificateServicePortTypeClient, SOLVORO.Evlerio.Services.Communication.Contract.CertificateService.CertificateServicePortType>(_connectorConfig, this.useRU, this.useTitusOrKops);
                if (certSvcClient == null)
                    throw GetSHEForErrorCode("7021", "Die Angaben zum CertificateService sind unvollständig. Vorgang abgebrochen.");
                this.HookServicePointManagerValidation();
            }

            Trace.TraceInformation("{0}: Parameter vor GetIDPToken: isRU: {1}", DateTime.Now.ToShortTimeString(), this.useRU.ToString());
            Trace.TraceInformation("    idpServerAdress: {0}", idpServerAdress);

            // The IdP client receives both connector clients, the connector context and every SMCB
            // card found. Which card it uses is decided inside GetIdPToken.
            BasicIdpClient idpClient = new BasicIdpClient(idpServerAdress, certSvcClient, this.authSigSvcClient, _connectorContext, userAgent, idpType, this.useRU);

            try
            {
                string token = idpClient.GetIdPToken(varFHIRclientID, fachdienstSubject, baseUri, smcbCardInfos.ToArray());
                // An empty token is only logged as an error and is still returned, so callers can
                // get null or an empty string without an exception.
                if(string.IsNullOrEmpty(token))
                {
                    Trace.TraceError("{0}: Unbekannter Fehler beim Abrufen des IDPToken", DateTime.Now.ToShortTimeString());
                }
                else
                {
                    Trace.TraceInformation("{0}: IDPToken: abrufen erfolgreich", DateTime.Now.ToShortTimeString());
                }

                return token;

            }
            catch (Exception ex)
            {
                // Only auth-signature faults with at least one trace are examined further. If the
                // first trace code is one of the two codes tested here, it is rethrown with that
                // code and a message about the SMCB PIN. Every other failure becomes error code
                // 8004.
                if (ex is FaultException<SOLVORO.Evlerio.Services.Communication.Contract.AuthSignatureService.Error>)
                {
                    FaultException<SOLVORO.Evlerio.Services.Communication.Contract.AuthSignatureService.Error> fxAuth = (FaultException<SOLVORO.Evlerio.Services.Communication.Contract.AuthSignatureService.Error>)ex;
                    if (fxAuth.Detail != null && !fxAuth.Detail.Trace.IsNullOrEmpty())
                    {
                        if(fxAuth.Detail.Trace[0].Code == "5084" || fxAuth.Detail.Trace[0].Code == "4085") //wrong pin
                        {
                            Trace.TraceError("{0}: Fehler beim Abrufen des IDPToken: Code:{1}, msg: {2}", DateTime.Now.ToShortTimeString(), fxAuth.Detail.Trace[0].Code, fxAuth.Detail.Trace[0].ErrorText);
                            throw GetSHEForErrorCode(fxAuth.Detail.Trace[0].Code, $"Fehler beim Authentifizieren: PIN der SMCB noch nicht eingegeben. (Fehlermeldung: {ex.Message})");
                        }
                    }
                    Trace.TraceError("{0}: Fehler beim Abrufen des IDPToken: {1}", DateTime.Now.ToShortTimeString(), ex.Message);
                    throw GetSHEForErrorCode("8004", $"Fehler beim Abrufen des IDP-Tokens: {ex.Message}");
                }
                Trace.TraceError("{0}: Fehler beim Abrufen des IDPToken: {1}", DateTime.Now.ToShortTimeString(), ex.Message);
                throw GetSHEForErrorCode("8004", $"Fehler beim Abrufen des IDP-Tokens: {ex.Message}");
            }
        }

		/// <summary>
		/// Returns a cached token, or null when none is found. smcbCardInfos is set to the card
		/// list, or to null when the connector reports no SMCB.
		/// </summary>
		private string PrepareIDPSession(IdpApplication idpType, out List<CardInfoType> smcbCardInfos)
		{
			AssertMinimumInitialisation();

			// Calling the EventService
            // ---------------------------
			if (eventSvcClient == null)
            {
				// The event client is created on first use and kept in a field. Incomplete
				// configuration raises error code 7002.
				eventSvcClient = TIServiceEndpointFactory.CreateEndpoint<EventServicePortTypeClient, EventServicePortType>(_connectorConfig, useRU, useTitusOrKops);
				if (eventSvcClient == null)
                    throw GetSHEForErrorCode("7002", "Die Angaben zum eventService sind unvollständig. Vorgang abgebrochen.");
                this.HookServicePointManagerValidation();
            }
            // Only SMCB cards are requested, with the context built by BuildEventRequestContext.
            GetCards getCardsReq = new GetCards();
            getCardsReq.CardType = CardTypeType.SMCB;
            getCardsReq.CardTypeSpecified = true;
            getCardsReq.Context = BuildEventRequestContext();
            GetCardsResponse cardsResponse = null;
			try
			{
                // Any exception from GetCards, including transport errors, is rethrown as error
                // code 8003 with the original message appended.
                cardsResponse = eventSvcClient.GetCards(getCardsReq);
			}
			catch (Exception ex)
			{
                throw GetSHEForErrorCode("8003", "Fehler beim Abrufen der SMCBs: " + ex.Message);
            }

            // --------------------
            // SMCB exists or no SMCB?
            if (cardsResponse != null && !cardsResponse.Cards.IsNullOrEmpty())
            {
                // SMCB was found
                // ------------------
                // cardsResponse.Cards payload
                smcbCardInfos = new List<CardInfoType>(cardsResponse.Cards);
                // retrieve the cached IdPToken if possible, otherwise we have to request a new IdPToken
                PropertyDbService propDbSvc = new PropertyDbService();
                // These cache settings are passed unchanged to GetCachedDataObjects, which decides
                // what they mean. Here the buffer time is 1, ExpiresAfter is the current time, and
                // the maximum buffer time comes from the application type.
                CachedDataObjectRequest cachedDataObjectRequest = new CachedDataObjectRequest();
                cachedDataObjectRequest.BufferTimeInMinutes = 1;
                string cacheKey = string.Empty;
                int transactionTimeoutInMinutes = 5;
                // eRezept uses key "IdpToken" with 5 minutes, the ZALVINIA variant uses
                // "IdpTokenZALVINIA" with 1440 minutes, and ePA uses "IdpTokenEPA" with 30
                // minutes. Any other value keeps the initial 5 minutes.
                switch (idpType)
                {
                    case IdpApplication.eRezept:
                        cacheKey = "IdpToken";
                        transactionTimeoutInMinutes = 5;
                        break;
                    case IdpApplication.ZALVINIAVermittlungsCode:
                        cacheKey = "IdpTokenZALVINIA";
                        transactionTimeoutInMinutes = 1440; // 1440 minutes = 24 hours
                        break;
                    case IdpApplication.ePA:
                        cacheKey = "IdpTokenEPA";
                        transactionTimeoutInMinutes = 30;
                        break;
                }
                cachedDataObjectRequest.CacheKey = cacheKey;
                cachedDataObjectRequest.ExpiresAfter = DateTime.Now;
                cachedDataObjectRequest.MaxBufferTimeInMinutes = transactionTimeoutInMinutes;
                List<CachedDataObject> cachedObjects = new List<CachedDataObject>();
                // The same request object is reused for one lookup per card, with CacheSubject
                // switched to that card's Iccsn. Hits from all cards are collected into one list.
                foreach (CardInfoType smcbCardInfo in smcbCardInfos)
                {
                    cachedDataObjectRequest.CacheSubject = smcbCardInfo.Iccsn;
                    CachedDataObject[] smcbCachedObjects = propDbSvc.GetCachedDataObjects(cachedDataObjectRequest);
                    if (!smcbCachedObjects.IsNullOrEmpty())
                        cachedObjects.AddRange(smcbCachedObjects);
                }
                // The first hit in card order wins. If two cards both have cached tokens, the
                // token of the card listed first by the connector is returned.
                if (!cachedObjects.IsNullOrEmpty())
                {
                    return cachedObjects.FirstOrDefault().CachedContents;
                }
            }
            else
            {
                // no SMCB was found
                // ----------------------
                smcbCardInfos = null;
            }

            return null;
		}

        
        /// <summary>
        /// 
        /// </summary>
        /// <param name="bearerTokenAsBase64"></param>
        /// <param name="nutzerPseudonym"></param>
        /// <returns></returns>
        [WebMethod]
		public ERP_TaskResponse Create_eRezeptTask(string bearerTokenAsBase64, string nutzerPseudonym)
		{
            // The required initialisation is checked before anything is built or sent.
            AssertMinimumInitialisation();

            var userAgent = GetUserAgentFor_IdP();
			// Despite its name, this XML is the request body: FHIR Parameters built for the
			// Normal160 flow type.
			var createTaskBodyParameters = new eRPFlowTypeParameters(RezeptArtForPrescriptionId.Normal160);
			string header = createTaskBodyParameters.GetXml();

            // Prepare Fachdienst-Request  
            var headerAsByteArray = Encoding.UTF8.GetBytes(header);
            // Content-Length counts UTF-8 bytes, not characters. For example, "ä" adds 2 to the
            // length but only 1 to the string's Length.
            var bodyLength = headerAsByteArray.Length;

			// Get the fachdienst url dependent on environment (production or test)
			Uri fachdienstUri = Get_eRPFachdienstUri();

            Trace.TraceInformation("{0}: Create_eRezeptTask: fachdienstUri: {1}", DateTime.Now.ToShortTimeString(), fachdienstUri.ToString());

            // Create Fachdienstrequest
            StringBuilder fachdienstRequestBuilder = new StringBuilder("POST /Task/$create HTTP/1.1");
			// The inner request is a complete HTTP/1.1 message as text. It has the request line,
			// Host, bearer Authorization, Content-Type, Accept and Content-Length, each ended by
			// CRLF, then an empty line and the body.
			fachdienstRequestBuilder.Append("\r\n");
            fachdienstRequestBuilder.Append("Host: ");
            fachdienstRequestBuilder.Append(fachdienstUri.Host);
            fachdienstRequestBuilder.Append("\r\n");
			fachdienstRequestBuilder.Append("Authorization: Bearer ");
			fachdienstRequestBuilder.Append(bearerTokenAsBase64);
			fachdienstRequestBuilder.Append("\r\n");
			fachdienstRequestBuilder.Append("Content-Type: application/fhir+xml");
            fachdienstRequestBuilder.Append("\r\n");
            fachdienstRequestBuilder.Append("Accept: application/fhir+xml;charset=utf-8");
            fachdienstRequestBuilder.Append("\r\n");
            fachdienstRequestBuilder.Append("Content-Length: ");
            fachdienstRequestBuilder.Append(bodyLength.ToString());
			fachdienstRequestBuilder.Append("\r\n");
			fachdienstRequestBuilder.Append("\r\n");
			fachdienstRequestBuilder.Append(header);
      
			Trace.TraceInformation("{0}: Create_eRezeptTask: Rufe die TaskID ab...", DateTime.Now.ToShortTimeString());
			string usk;
			// Returns the outer HTTP response and, through usk, a hex key string. That key is
			// needed below to decrypt the inner reply.
			var response = CallERPFachdienstAndReturnResponse(bearerTokenAsBase64, userAgent, fachdienstUri
                , fachdienstRequestBuilder.ToString(), nutzerPseudonym, out usk);
            // The outer status covers only the transport. The status of the inner HTTP reply is
            // checked after decryption.
            if (response != null
				&& response.IsSuccessStatusCode)
            {
				Trace.TraceInformation("{0}: Create_eRezeptTask: response.IsSuccessStatusCode", DateTime.Now.ToShortTimeString());
				// Successfully received TaskID
                var responseBody = response.Content.ReadAsByteArrayAsync().Result;
                
                // Decrypt the response body
				var vau = new VAU(userAgent, fachdienstUri.ToString());
				// The hex key is converted to bytes and used to decrypt the raw body. The result
				// is read as the UTF-8 text of an inner HTTP response.
				var responseDecrypted = vau.DecryptWithKey(responseBody, VAU.HexStringToByteArray(usk));
				var responseDecryptedString = Encoding.UTF8.GetString(responseDecrypted);


				//Alles jenseits der ersten "\r\n\r\n" befindet sich im Body
				string[] responseDecryptedBody = responseDecryptedString.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                // first index is http header, second is body
                string body = null;
                string headerOfBody = null;
                // The decrypted text is split on CRLFCRLF with empty parts removed. Exactly two
                // parts give header and body. For example, "HTTP/1.1 201
                // Created\r\n...\r\n\r\n<Task/>" gives two parts. Any other count leaves both
                // variables null here.
                if (responseDecryptedBody.Length == 2)
                {
                    headerOfBody = responseDecryptedBody[0];
                    body = responseDecryptedBody[1];
                }
			
				ERP_TaskResponse taskResponse = new ERP_TaskResponse();

				var xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(body);

				var nsmanager = new XmlNamespaceManager(xmlDoc.NameTable);
				nsmanager.AddNamespace("hl7", "http://hl7.org/fhir");

				// parseInnerHeaders reads the status code from the inner header text.
				HttpStatusCode innerHeaderStatusCode = parseInnerHeaders(headerOfBody);
				// $create answers 201 Created; any status outside 2xx is an error.
				if ((int)innerHeaderStatusCode < 200 || (int)innerHeaderStatusCode > 299)
				{
					// Here an inner status outside 2xx is only traced, using the parsed
					// OperationOutcome, and the method returns null. Activate_eRezeptTask throws
					// in the same situation.
					Trace.TraceError("  Create_eRezeptTask: {0}", this.ParseOperationOutComeForErrorMsg(xmlDoc, nsmanager));
					return null;
				}

				// XPath 1.0 has no default namespace, so every FHIR element is matched through the
				// hl7 prefix bound above.
				var taskIdNode = xmlDoc.SelectSingleNode("//hl7:Task/hl7:id", nsmanager);

				var prescriptionSystemValue = "https://solralin.de/fhir/erp/NamingSystem/GEM_ERP_NS_PrescriptionId";
				var accessCodeSystemValue = "https://solralin.de/fhir/erp/NamingSystem/GEM_ERP_NS_AccessCode";

				// Identifiers are found by their system element. The value is then read from the
				// next sibling, so this relies on value directly following system inside the
				// identifier.
				var prescriptionIdSystemNode = xmlDoc.SelectSingleNode("//hl7:Task/hl7:identifier/hl7:system[@value='"+ prescriptionSystemValue + "']", nsmanager);
				var accessCodeSystemNode = xmlDoc.SelectSingleNode("//hl7:Task/hl7:identifier/hl7:system[@value='" + accessCodeSystemValue + "']", nsmanager);



				if (prescriptionIdSystemNode != null)
				{
					var prescriptionId = prescriptionIdSystemNode.NextSibling.Attributes["value"].Value;
					taskResponse.PrescriptionId = prescriptionId;
                    Trace.TraceInformation("  Create_eRezeptTask: PrescriptionId erfolgreich geparst");
                }

				if (accessCodeSystemNode != null)
				{
					var accessCode = accessCodeSystemNode.NextSibling.Attributes["value"].Value;
					taskResponse.TaskAccessCode = accessCode;
                    Trace.TraceInformation("  Create_eRezeptTask: TaskAccessCode erfolgreich geparst");
                }

				if (taskIdNode != null)
				{
					string taskId = taskIdNode.Attributes["value"].Value;
					taskResponse.TaskId = taskId;
                    Trace.TraceInformation("  Create_eRezeptTask: TaskId erfolgreich geparst");
                }

				//UserPseudonym
				IEnumerable<string> headerValues;
				// The user pseudonym comes from the outer response header "userpseudonym". Only
				// the first value is taken.
				if (response.Headers.TryGetValues("userpseudonym", out headerValues))
				{
					taskResponse.UserPseudonym = headerValues.First();
                    Trace.TraceInformation("  Create_eRezeptTask: UserPseudonym erfolgreich geparst");
                }

                // Fields whose nodes were not found stay unset on the returned response.
                return taskResponse;
            }
            else
            {
                // Transport-level failures are logged only, and the method returns null without
                // throwing.
                if (response == null)
					Trace.TraceError("  Create_eRezeptTask: Response ist leer");
				else
					Trace.TraceError("  Create_eRezeptTask: Response-Statuscode: {0}", response.StatusCode.ToString());
            }

            return null;
        }
        
		/// <summary>
		/// Returns the header component of the useragent
		/// </summary>
		/// <param name="doNotAddLoginData">
		/// true for not adding the IDP-Login-parameter to the useragent string resulting from
		/// the login attempt
		/// </param>
		/// <returns></returns>
		public string GetUserAgentFor_IdP(bool doNotAddLoginData = false)
		{
			// The result is a product/version part, followed by a company/client id part unless
			// doNotAddLoginData is true.
			string internalVersion = InternalVersionUtility.GetInternalVersion();

			if (doNotAddLoginData)
				return $"Praxis4More/{internalVersion}";

			//clientnames sind pro Umgebung REF/PROD jeweils unterschiedlich.
			var clientname = getIdpClientID();

			return $"Praxis4More/{internalVersion} ElvoDor One GmbH/{clientname}";

		}

		/// <summary>
		/// Returns one of three client ids. useRU false gives the first id whatever useTitusOrKops
		/// is. useRU true without useTitusOrKops gives the second. Both flags true give the third.
		/// </summary>
		private string getIdpClientID()
		{

			//clientnames sind pro Umgebung REF/PROD jeweils unterschiedlich.

			//PROD & PRAXISTEST
			if (!this.useRU)
                return "IDP_CLIENT_ID_PU";
			//REF
			if (!this.useTitusOrKops)
                return "IDP_CLIENT_ID_RU";
			//REF & TITUS/KOPS
			return "solralinTestPs";
		}


		/// <summary>
		/// Picks the service host from the same flags. useTitusOrKops matters only when useRU is
		/// true, and useRU false always gives the production host.
		/// </summary>
		private Uri Get_eRPFachdienstUri()
        {
			if (this.useRU)
			{
				//TITUS/KOPS
				if (this.useTitusOrKops)
					return new Uri("https://fd.erezept-instanz1.titus.ti-dienste.de");
				//Neue Ref-Umgebung
				return new Uri("https://erp-ref.zentral.erp.splitdns.ti-dienste.de");
			}

			// PU
			return new Uri("https://erp.zentral.erp.splitdns.ti-dienste.de");
		}


		/// <summary>
		/// Webmethod-Endpoint für die Client-Applikation
		/// </summary>
		/// <param name="signedERp">Signiertes Dokument + Base64Item (enthält Signature ab Konnektor-Antwort)</param>
		/// <returns>Task-Antwort mit TaskId, AccessCode, PrescriptionId und KVNR; im Fehlerfall wird eine Exception geworfen</returns>
		[WebMethod]
        public ERP_TaskResponse Activate_eRezeptTask(string bearerTokenAsBase64, SignedDocumentDTO signedERp, string nutzerPseudonym)
		{
			// The required initialisation is checked before the body is built.
			AssertMinimumInitialisation();

			// Build body
			//Base64-Signatur als Element in Parameter einbetten
			var pp = new eRPSignedPrescriptionParameters(signedERp.DocumentContents);
			// The signed document contents are embedded in a Parameters XML, and that text becomes
			// the request body.
			string header = pp.GetXml();

            // Prepare Fachdienst-Request  
            var headerAsByteArray = Encoding.UTF8.GetBytes(header);
            // As in the create call, the length is the UTF-8 byte count of the body.
            var bodyLength = headerAsByteArray.Length;

			//User-Agent
			var userAgent = GetUserAgentFor_IdP();

			// Get the fachdienst url dependent on environment (production or test)
			Uri fachdienstUri = Get_eRPFachdienstUri();

			Trace.TraceInformation("{0}: Activate_eRezeptTask: fachdienst-Uri: {1}", DateTime.Now.ToShortTimeString(), fachdienstUri.ToString());

			// Create Fachdienstrequest
			StringBuilder fachdienstRequestBuilder = new StringBuilder("POST /Task/");
            // The request path is /Task/{TaskID}/$activate, with the task id from the signed
            // document DTO.
            fachdienstRequestBuilder.Append(signedERp.TaskID);
            fachdienstRequestBuilder.Append("/$activate HTTP/1.1");
			fachdienstRequestBuilder.Append("\r\n");
            fachdienstRequestBuilder.Append("Host: ");
            fachdienstRequestBuilder.Append(fachdienstUri.Host);
            fachdienstRequestBuilder.Append("\r\n");
			// The access code from the created task is sent as X-AccessCode. Unlike the create
			// request, this one has no Accept header and puts the charset in Content-Type.
			fachdienstRequestBuilder.Append("X-AccessCode: ");
			fachdienstRequestBuilder.Append(signedERp.AccessCode);
			fachdienstRequestBuilder.Append("\r\n");
			fachdienstRequestBuilder.Append("Authorization: Bearer ");
			fachdienstRequestBuilder.Append(bearerTokenAsBase64);
			fachdienstRequestBuilder.Append("\r\n");
			fachdienstRequestBuilder.Append("Content-Type: application/fhir+xml;charset=utf-8");
			fachdienstRequestBuilder.Append("\r\n");
			fachdienstRequestBuilder.Append("Content-Length: ");
			fachdienstRequestBuilder.Append(bodyLength.ToString());
			fachdienstRequestBuilder.Append("\r\n");
			fachdienstRequestBuilder.Append("\r\n");
			fachdienstRequestBuilder.Append(header);

			Trace.TraceInformation("{0}: Activate_eRezeptTask: Request an Fachdienst...", DateTime.Now.ToShortTimeString());
			string usk;
			string fachdienstRequest = fachdienstRequestBuilder.ToString();
			// Same transport as the create call: the outer response comes back, plus the hex key
			// needed to decrypt it.
			var response = CallERPFachdienstAndReturnResponse(bearerTokenAsBase64, userAgent, fachdienstUri
					, fachdienstRequest, nutzerPseudonym, out usk);
			// Only a non-null outer response with a success status is decrypted. Everything else
			// throws in the else branch.
			if (response != null && response.IsSuccessStatusCode)
			{
				var responseBody = response.Content.ReadAsByteArrayAsync().Result;

				// Decrypt the response body so we can see error messages and such
				var vau = new VAU(userAgent, fachdienstUri.ToString());
				var responseDecrypted = vau.DecryptWithKey(responseBody, VAU.HexStringToByteArray(usk));
				var responseDecryptedString = Encoding.UTF8.GetString(responseDecrypted);


				//Alles jenseits der ersten "\r\n\r\n" befindet sich im Body
				string[] responseDecryptedBody = responseDecryptedString.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                // first index is http header, second is body
                string body = null;
                string headerOfBody = null;
                // Unlike the create path, a single part is kept as the header with body left null,
                // which covers inner replies without a body.
                if (responseDecryptedBody.Length == 2)
                {
                    headerOfBody = responseDecryptedBody[0];
                    body = responseDecryptedBody[1];
                }
                else if (responseDecryptedBody.Length == 1)
                {
                    headerOfBody = responseDecryptedBody[0];
                }

				//Status-Code des inneren Headers auslesen.  
				HttpStatusCode innerdHeaderStatusCode = parseInnerHeaders(headerOfBody);

				//Korrupt, wenn der Status des inneren HTTP-Headers nicht 200
				if (body == null && innerdHeaderStatusCode != HttpStatusCode.OK)
				{
					// With no body and an inner status other than 200, error code 9003 is thrown
					// with the numeric code and its name, for example "404 (NotFound)".
					Trace.TraceError("  Create_eRezeptTask: Innerer Statuscode: {0}", innerdHeaderStatusCode.ToString());
					throw GetSHEForErrorCode("9003", string.Format("Create_eRezeptTask: Innerer Statuscode: {0} ({1})", ((int)innerdHeaderStatusCode).ToString(), innerdHeaderStatusCode.ToString()));
				}
				var xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(body);
				var nsmanager = new XmlNamespaceManager(xmlDoc.NameTable);
				nsmanager.AddNamespace("hl7", "http://hl7.org/fhir");
				// Only exactly 200 counts as success here. Any other inner status, 201 included,
				// is read as an OperationOutcome and thrown as 9003.
				if(innerdHeaderStatusCode != HttpStatusCode.OK)
                {
					var message = this.ParseOperationOutComeForErrorMsg(xmlDoc, nsmanager);
					Trace.TraceError("  Create_eRezeptTask: {0}", message);
					throw GetSHEForErrorCode("9003", string.Format("Create_eRezeptTask: {0}", message));
				}

				//Die Werte des Antwort im Body auslesen

				ERP_TaskResponse taskResponse = new ERP_TaskResponse();

				var taskIdNode = xmlDoc.SelectSingleNode("//hl7:Task/hl7:id", nsmanager);
				var prescriptionSystemNode = xmlDoc.SelectSingleNode("//hl7:Task/hl7:identifier/hl7:system[@value='https://solralin.de/fhir/erp/NamingSystem/GEM_ERP_NS_PrescriptionId']", nsmanager);
				var accessCodeSystemNode = xmlDoc.SelectSingleNode("//hl7:Task/hl7:identifier/hl7:system[@value='https://solralin.de/fhir/erp/NamingSystem/GEM_ERP_NS_AccessCode']", nsmanager);
				// The KVNR is searched for both among the Task identifiers and under Task.for.
				var kv_idSystemNode = xmlDoc.SelectSingleNode("//hl7:Task/hl7:identifier/hl7:system[@value='http://fhir.de/sid/gkv/kvid-10']", nsmanager);
				var kv_idAlternativeSystemNode = xmlDoc.SelectSingleNode("//hl7:Task/hl7:for/hl7:identifier/hl7:system[@value='http://fhir.de/sid/gkv/kvid-10']", nsmanager);

				if (taskIdNode != null)
				{
					string taskId = taskIdNode.Attributes["value"].Value;
					taskResponse.TaskId = taskId;
					Trace.TraceInformation("   Activate_eRezeptTask: TaskId erfolgreich geparst");
				}

				if (prescriptionSystemNode != null)
				{
					string prescriptionid = prescriptionSystemNode.NextSibling.Attributes["value"].Value;
					taskResponse.PrescriptionId = prescriptionid;
					Trace.TraceInformation("    Activate_eRezeptTask: PrescriptionId erfolgreich geparst");
				}

				if (accessCodeSystemNode != null)
				{
					string accessCode = accessCodeSystemNode.NextSibling.Attributes["value"].Value;
					taskResponse.TaskAccessCode = accessCode;
					Trace.TraceInformation("    Activate_eRezeptTask: TaskAccessCode erfolgreich geparst");
				}

				// The direct Task identifier is preferred, and the Task.for identifier is used
				// only when the first is missing.
				if (kv_idSystemNode != null)
				{
					string kv_id = kv_idSystemNode.NextSibling.Attributes["value"].Value;
					taskResponse.TaskKV_ID = kv_id;
					Trace.TraceInformation("     Activate_eRezeptTask: TaskKV_ID erfolgreich geparst");
				}
				else if (kv_idAlternativeSystemNode != null)
				{
					string kv_id = kv_idAlternativeSystemNode.NextSibling.Attributes["value"].Value;
					taskResponse.TaskKV_ID = kv_id;
					Trace.TraceInformation("    Activate_eRezeptTask: TaskKV_ID erfolgreich geparst");
				}

				//UserPseudonym
				IEnumerable<string> headerValues;
				if (response.Headers.TryGetValues("userpseudonym", out headerValues))
				{
					taskResponse.UserPseudonym = headerValues.First();
					Trace.TraceInformation("    Activate_eRezeptTask: UserPseudonym erfolgreich geparst");
				}
				return taskResponse;
			}
            else
            {
                // Outer failures throw here: 9001 for a null response, and 9002 with the numeric
                // and named status otherwise.
                if (response == null)
                {
					Trace.TraceError("  Create_eRezeptTask: Response ist leer");
                    throw GetSHEForErrorCode("9001", "Create_eRezeptTask: Response ist leer");
				}
                else
                {
					Trace.TraceError("  Create_eRezeptTask: Response-Statuscode: {0}", response.StatusCode.ToString());
					throw GetSHEForErrorCode("9002", string.Format("Create_eRezeptTask: Response-Statuscode: {0} ({1})", ((int)response.StatusCode).ToString(), response.StatusCode.ToString()));
				}
            }
		}
		/// <summary>
		/// 	Implementierung von 6.4.4 OperationOutcome parsen (GEM_Spec_KTR_KIM_ePrescription) 
		/// </summary>
		/// <param name="xmlDoc"></param>
		/// <param name="nsmanager"></param>
		/// <returns></returns>
		private string ParseOperationOutComeForErrorMsg(XmlDocument xmlDoc, XmlNamespaceManager nsmanager)
		{
			//Auslesen von Severity Diagnostics falls vorhanden
			XmlNode severityNode = xmlDoc.SelectSingleNode("//hl7:issue/hl7:severity", nsmanager);
			// SelectSingleNode returns the first match in document order, so only the first
			// issue's severity, diagnostics and details text are used.
			XmlNode diagnosticsNode = xmlDoc.SelectSingleNode("//hl7:issue/hl7:diagnostics", nsmanager);
			XmlNode detailsText = xmlDoc.SelectSingleNode("//hl7:issue/hl7:details/hl7:text", nsmanager);

			// Severity defaults to "error" and diagnostics to an empty text, so a document without
			// issues gives "error: ".
			string severityMsg = "error";
			string diagnostics = "";


			if (severityNode != null)
			{
				severityMsg = severityNode.Attributes["value"].Value;
			}

			// Enrich Message with Diagnostic Message
			if (diagnosticsNode != null)
			{
				// Diagnostics take priority, and details/text is used only when diagnostics is
				// missing.
				diagnostics = diagnosticsNode.Attributes["value"].Value;
			}else if (detailsText != null)
            {
				diagnostics = detailsText.Attributes["value"].Value;
			}
			StringBuilder erroMsg = new StringBuilder();
			erroMsg.Append(severityMsg);
			erroMsg.Append(": ");
			erroMsg.Append(diagnostics);

			// The result is "severity: text", for example "error: Task not found" when severity is
			// "error" and diagnostics is "Task not found".
			return erroMsg.ToString();
		}
		#endregion
	}
	#endregion

}
