/*
 * Turns connector faults into SoapHeaderException objects with user-facing German texts, and
 * refreshes the connector's service endpoints from its service catalogue. BuildMessageforFault
 * inspects the fault detail, takes the error code from the first trace entry, adds PIN or
 * online-update hints, and hands code and text to GetSHEForErrorCode. GetSHEForErrorCode replaces
 * the text for known codes and names the fault "ICIE_" plus the code. RefreshEndpoints gets a
 * request for connector.sds from CreateCatalogRequest, parses the answer, and copies every
 * endpoint that matches the configured secure or insecure mode into the shared _connectorConfig,
 * saving it when something changed. The two context builders fill request contexts from
 * _connectorContext and the current user id.
 */
using SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common.TLS;
using Dorrezo.Common.Util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.IO.Compression;
using Dorrezo.Common;
using SOLVORO.Evlerio.Services.Communication.Contract.CertificateService;
using SOLVORO.Evlerio.Services.Communication.Contract.SignatureService;
using ws.solralin.de.tel.error.v2._0;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Dorrezo.Common.Services;
using System.ServiceModel;
using System.Xml.Schema;
using SOLVORO.Evlerio.Services.Communication.Contract;
using System.Net.Cache;
#pragma warning disable IDE1006 // Benennungsstile
namespace SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur
{
    public partial class TIConnectorService : Contract.Telematik.ITIConnectorService
    {
		/// <summary>
		/// Builds the caller context for PHR management requests from the client system, mandant
		/// and workplace ids held in _connectorContext, plus the string from
		/// GetCurrentUserIdString.
		/// </summary>
		private SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ContextType BuildPHRManagementSvcRequestContext()
		{
			return new SOLVORO.Evlerio.Services.Communication.Contract.PHRManagementService.ContextType
			{
				ClientSystemId = _connectorContext.ClientSystemID,
				MandantId = _connectorContext.MandantID,
				WorkplaceId = _connectorContext.WorkplaceID,
				UserId = GetCurrentUserIdString()
			};
		}

		/// <summary>
		/// Same context shape for certificate service calls. hbaHandle goes to
		/// GetCurrentUserIdString as hbaCardHandle, so the user id can depend on that card handle.
		/// A null handle is passed through unchanged.
		/// </summary>
		private SOLVORO.Evlerio.Services.Communication.Contract.CertificateService.ContextType BuildCertificateSvcRequestContext(string hbaHandle = null)
		{
			return new SOLVORO.Evlerio.Services.Communication.Contract.CertificateService.ContextType
			{
				ClientSystemId = _connectorContext.ClientSystemID,
				MandantId = _connectorContext.MandantID,
				WorkplaceId = _connectorContext.WorkplaceID,
				UserId = GetCurrentUserIdString(hbaCardHandle: hbaHandle)
			};
		}
		/// <summary>
		/// Returns true only for 3041 and 3042, which the comment below ties to a wrong or missing
		/// PIN. BuildMessageforFault uses a true result to prepend the hint that the card is not
		/// yet unlocked.
		/// </summary>
		private bool parseErrorCodeForPinHandling(int errorCode)
        {
            bool result = false;
            switch (errorCode)
            {
                case 3041://Falsche PIN-Eingabe : Die Verarbeitung u. a. der eGK wurde aus Sicherheitsgründen unterbrochen. Bitte überprüfen Sie die PIN am Kartenterminal.
                          //Freischaltung der Karte notwendig
				case 3042:
                    result = true;
                    break;
			}
            return result;
        }
		/// <summary>
		/// Returns true only for 3001, 3039 and 3040, which the comments tie to stale or
		/// inconsistent insured master data. A true result makes BuildMessageforFault add an
		/// online-update hint. For 3001 the hint does not reach the final message, because
		/// GetSHEForErrorCode replaces the whole text for that code.
		/// </summary>
		private bool parseErrorCodeForOnlineRefresh(int errorCode)
		{
			bool result = false;
			switch (errorCode)
			{
                case 3001: //Problem beim Einlesen der eGK bzw. VSD   ODER Die Versichertenstammdaten sind nach der Onlineaktualisierung inkonsistent. Bitte wiederholen Sie die Aktualisierung. Falls die Karte danach immer noch denselben Fehler aufweist, soll der Versicherte bitte seinen Kostenträger kontaktieren.
				case 3039: // Stammdaten auf der eGK veraltet  (VSDM02: Prüfungsziffer der eGK ist abgelaufen) ODER fehlende oder veraltete Onlineprüfungsnachweise auf der eGK  (VSDM08: VSD online aktuell auf eGK)
				case 3040://fehlende Onlineprüfungsnachweise auf der eGK  (VSDM08: VSD online aktuell auf eGK)
					result = true;
					break;
			}
			return result;
		}

		/// <summary>
		/// Extrahiert aus einer Exception welche vom Fachdienst zurückgeworfen wurde,
		/// die Fehlerinformation und Bereitet diese jenach Art der Exception auf.
		/// </summary>
		private int BuildMessageforFault<TDetail>
    (
    FaultException<TDetail> fex,
    out SoapHeaderException error
    )
        {
            // Stays -1 unless a code is parsed from the fault detail. error is assigned on every
            // path. It can still be null when a Trace node has neither a Code nor any ErrorText.
            int errorCode = -1;
            if (fex.Detail != null)
            {
                SoapHeaderException soapHeaderException = null;
                // Connector errors carry raw XML nodes. Only the first child named Trace is read;
                // any later Trace nodes are ignored.
                if (fex.Detail is ws.solralin.de.tel.error.v2._0.Error)
                {
                    // Collects hint lines, each ending in a carriage return, that are put in front
                    // of the Detail text passed to GetSHEForErrorCode.
                    string detailsFoundInFaultException = String.Empty;
                    ws.solralin.de.tel.error.v2._0.Error connectorError = (fex.Detail as ws.solralin.de.tel.error.v2._0.Error);
                    if (connectorError != null && connectorError.Nodes != null)
                    {
                        XmlNode trace = null;
                        foreach (XmlNode node in connectorError.Nodes)
                        {
                            if (node.Name == "Trace")
                            {
                                trace = node;
                                break;
                            }
                        }
                        if (trace != null)
                        {
                            string errCode = null;
                            string errText = null;
                            string errDetails = null;
                            XmlNode code = trace["Code"];
                            if (code != null)
                            {
                                errCode = code.InnerText;
                                // errorCode doubles as the method's return value. If the text is
                                // not numeric, TryParse sets it to 0, not -1, while the raw string
                                // still names the fault: Code "abc" returns 0 and gives
                                // "ICIE_abc".
                                if (int.TryParse(errCode, out errorCode))
                                {
                                    // The two checks are independent, but their code sets do not
                                    // overlap, so at most one hint line is added.
                                    if (parseErrorCodeForPinHandling(errorCode))
                                    {
                                        detailsFoundInFaultException += "Fehlerhinweis: Karte ist noch nicht freigeschaltet (fehlende PIN-Eingabe bei SMC-B/HBA)" + "\r";
                                        WriteToTrace("Fehlerhinweis: Karte ist noch nicht freigeschaltet (fehlende PIN-Eingabe bei SMC-B/HBA)", true);
                                    }
									if (parseErrorCodeForOnlineRefresh(errorCode))
									{
										detailsFoundInFaultException += "Fehlerhinweis: Online-Update der VSD erforderlich (mit erneutem Einlesen der eGK)" + "\r";
										WriteToTrace("Fehlerhinweis: Online-Update erforderlich (mit erneutem Einlesen)", true);
									}
								}
							}
                            XmlNode errType = trace["ErrorType"];
                            if (errType != null)
                            {
                                string errorType = errType.InnerText;
                            }
                            XmlNode txt = trace["ErrorText"];
                            if (txt != null)
                            {
                                errText = txt.InnerText;
                            }
                            XmlNode det = trace["Detail"];
                            if (det != null)
                            {
                                errDetails = det.InnerText;
                            }
                            // When a code is present, GetSHEForErrorCode gets the hints plus the
                            // Detail text. Example: Code 6, Detail "x" and no hint gives
                            // "Protokollfehler: x (Errorcode: 6)".
                            if (!string.IsNullOrWhiteSpace(errCode))
                            {
                                soapHeaderException = GetSHEForErrorCode(errCode, detailsFoundInFaultException + errDetails);
                            }
                            // This falls back to the full trace text from
                            // GetErrorMsgFromKonnektorTraceNode when no exception was built, or
                            // its message is blank. That happens when Code is missing, or when an
                            // unknown code comes with empty hints and Detail. Hints are dropped on
                            // this path. A missing code leaves errCode null, so the fault name is
                            // just "ICIE_".
                            if ((soapHeaderException == null || string.IsNullOrWhiteSpace(soapHeaderException.Message)) && !string.IsNullOrWhiteSpace(errText))
                            {
                                soapHeaderException = GetSHEForErrorCode(errCode, this.GetErrorMsgFromKonnektorTraceNode(trace, true));
                            }
                        }
                        else
                        {
                            // There is no Trace node here, so the hint text is still empty. The
                            // fault's own message is used under code -1, and the returned int
                            // stays -1.
                            soapHeaderException = GetSHEForErrorCode("-1", detailsFoundInFaultException + fex.Message);
                        }
                    }
                    else
                    {
                        // Without error nodes the same fallback applies: code -1 with the fault
                        // message.
                        soapHeaderException = GetSHEForErrorCode("-1", detailsFoundInFaultException + fex.Message);
                    }
                }
                else if (fex.Detail is Contract.CertificateService.Error)
                {
                    // The typed certificate error carries a Trace array. The first entry's Code
                    // sets both the return value and the fault name. The message is built from the
                    // whole array by GetErrorMsgFromKonnektorTrace.
                    Contract.CertificateService.Error certificateError = (fex.Detail as Contract.CertificateService.Error);
                    string errCode = "-1";
                    if (certificateError != null && !certificateError.Trace.IsNullOrEmpty())
                    {
                        errCode = certificateError.Trace[0].Code;
                        // A non-numeric code makes TryParse set errorCode to 0, while the fault
                        // name keeps the original string.
                        int.TryParse(errCode, out errorCode);
                    }
                    soapHeaderException = GetSHEForErrorCode(errCode, GetErrorMsgFromKonnektorTrace(certificateError.Trace, false));
                }
                else if (fex.Detail is Contract.SignatureService.Error)
                {
                    // Signature service errors take the same route as certificate errors: the
                    // first trace Code, and a message built from the whole trace.
                    Contract.SignatureService.Error signatureError = (fex.Detail as Contract.SignatureService.Error);
                    string errCode = "-1";
                    if (signatureError != null && !signatureError.Trace.IsNullOrEmpty())
                    {
                        errCode = signatureError.Trace[0].Code;
                        int.TryParse(errCode, out errorCode);
                    }
                    soapHeaderException = GetSHEForErrorCode(errCode, GetErrorMsgFromKonnektorTrace(signatureError.Trace, false));
                }
                else //Wenn kein eindeutiger Exceptiontyp(Fehlertype) erkannt wird.
                {
                    // Unknown detail types get code -1 with the fault message, so the returned int
                    // stays -1.
                    soapHeaderException = GetSHEForErrorCode("-1", fex.Message);
                }
                error = soapHeaderException;
            }
            else
            {
                // A fault without detail is handled like an unknown detail type: code -1, the
                // fault message, and a return value of -1.
                error = GetSHEForErrorCode("-1", fex.Message);
            }
            return errorCode;
        }

		/// <summary>
		/// Maps a connector code to the text shown to users and names the fault "ICIE_" plus the
		/// code. Example: "4174" gives "ICIE_4174" with the VPN text followed by the
		/// technical-problem advice. Being static, it is also used by RefreshTLSSecurityProtocol.
		/// </summary>
		private static SoapHeaderException GetSHEForErrorCode(string errorCode, string details)
		{ 
			// Advice appended after the Errorcode text for 106 and 107. For 113 and 114 it is
			// appended directly after their own sentence.
			String vscontactcareofinsurer = "Bitte beim Versicherten nachfragen, ob diese Karte seine aktuelle eGK ist. Nur wenn der Versicherte keine aktuellere eGK besitzt, soll er an seine Krankenkasse verwiesen werden.";
			// Advice appended for codes where a technical problem blocks confirming the
			// entitlement: 101 to 105 (when 105 has details) and 108 to 112, and 4174.
			String serviceerror = "Der Leistungsanspruch kann wegen technischer Probleme nicht bestätigt werden."
							   + " Bitte wenden Sie sich an Ihren Systembetreuer und lesen Sie die Karte erneut ein, wenn das Problem behoben ist.";
			// Default text. Only the cases below replace it, so unknown codes keep details as
			// given, even when it is empty or null.
			String detailsMsg = details;
			#region Error-Details aus den Fehlercodes
			// Matching is on the exact string, so "0101" or " 101" fall through to the default and
			// keep details unchanged.
			switch (errorCode)
			{
				case "1":
					detailsMsg = String.Format("Timeout abgelaufen (Errorcode: {0})", errorCode);
					break;
				case "2":
					detailsMsg = String.Format("Die Verbindung wurde verweigert (Errorcode: {0})", errorCode);
					break;
				case "3":
					detailsMsg = String.Format("Inkorrektes Nachrichtenschema (Errorcode: {0})", errorCode);
					break;
				case "4":
					detailsMsg = String.Format("Inkorrekte Version des Nachrichtenschemas (Errorcode: {0})", errorCode);
					break;
				// Codes 6 and 105 keep details when it has visible text. Blank or whitespace-only
				// details select the shorter wording instead.
				case "6":
					if (!String.IsNullOrWhiteSpace(details))
						detailsMsg = String.Format("Protokollfehler: {0} (Errorcode: {1})", details, errorCode);
					else
						detailsMsg = String.Format("Protokollfehler (Errorcode: {0})", errorCode);
					break;
				case "101":
					detailsMsg = String.Format("Unbestimmer Kartenfehler (Errorcode: {0}). {1}", errorCode, serviceerror);
					break;
				case "102":
					detailsMsg = String.Format("Unbestimmer Gerätefehler (Kartenterminal) (Errorcode: {0}). {1}", errorCode, serviceerror);
					break;
				case "103":
					detailsMsg = String.Format("Unbestimmer Softwarefehler des Konnektors (Errorcode: {0}). {1}", errorCode, serviceerror);
					break;
				case "104":
					detailsMsg = String.Format("Unbestimmer Fehler im Fachmodul des Konnektors (Errorcode: {0}). {1}", errorCode, serviceerror);
					break;
				case "105":
					if (!String.IsNullOrWhiteSpace(details))
						detailsMsg = String.Format("eGK nichtlesbar: {0} (Errorcode: {1}). {2}", details, errorCode, serviceerror);
					else detailsMsg = String.Format("Die eGK ist fehlerhaft oder defekt. Bitte setzen Sie sich mit der Krankenkasse in Verbindung (Errorcode: {0}).", errorCode);
					break;
				case "106":
					detailsMsg = String.Format("Das Zertifikat auf der eGK ist ungültig (Onlineprüfung) (Errorcode: {0}). {1}", errorCode, vscontactcareofinsurer);
					break;
				case "107":
					detailsMsg = String.Format("Das Zertifikat auf der eGK ist ungültig (Offlineprüfung) (Errorcode: {0}). {1}", errorCode, vscontactcareofinsurer);
					break;
				case "108":
					detailsMsg = String.Format("Die Protokollierung des Prüfungsnachweises auf der eGK ist gescheitert (Errorcode: {0}). {1}", errorCode, serviceerror);
					break;
				case "109":
					detailsMsg = String.Format("Von der Leistungserbringer-/Praxiskarte (HBA/SMC) konnte nicht gelesen werden (Errorcode: {0}). {1}", errorCode, serviceerror);
					break;
				case "110":
					detailsMsg = String.Format("Die eGK konnte Kartenkommandos des Konnektorfachdienstes nicht verarbeiten (Errorcode: {0}). {1}", errorCode, serviceerror);
					break;
				case "111":
					detailsMsg = String.Format("Von der eGK konnte nicht gelesen werden (Errorcode: {0}). {1}", errorCode, serviceerror);
					break;
				case "112":
					detailsMsg = String.Format("Es konnten keine Daten (z.B. der Prüfungsnachweis) auf die eGK geschrieben werden (Errorcode: {0}). {1}", errorCode, serviceerror);
					break;
				case "113":
					// 113, 114, 3001 and 4000 replace details with fixed text that does not repeat
					// the code; the code only appears in the fault name.
					detailsMsg = "Die eGK ist ungültig und darf nicht zur Abrechnung verwendet werden (veraltete Kartengeneration). Diese ist kein gültiger Leistungsanspruch. " + vscontactcareofinsurer;
					break;
				case "114":
					detailsMsg = "Die Daten auf eGK sind gesperrt und dürfen nicht zur Abrechnung verwendet werden (gesperrte Gesundheitsanwendung). Dies ist kein gültiger Leistungsanspruch. " + vscontactcareofinsurer;
					break;
				case "3001":
					detailsMsg = "Die Versichertenstammdaten sind nach der Onlineaktualisierung inkonsistent. Bitte wiederholen Sie die Aktualisierung. Falls die Karte danach immer noch denselben Fehler aufweist, soll der Versicherte bitte seinen Kostenträger kontaktieren.";
					break;
				case "4174":
					detailsMsg = String.Format("Die Verbindung zur TI konnte nicht aufgebaut werden (VPN-Verbindungsfehler, Errorcode: {0}). {1}", errorCode, serviceerror);
					break;
				case "4000":
					detailsMsg = "Syntaxfehler/Parameterfehler: Der Aufruf wurde vom System nicht korrekt aufgebaut.";
					break;

			}
			#endregion
			// The qualified name has no namespace, so callers can only tell faults apart by this
			// "ICIE_" plus code name and by the message.
			return new SoapHeaderException(detailsMsg, new XmlQualifiedName("ICIE_" + errorCode));
		}

		/// <summary>
		/// Inflates a GZip byte array and reads all of it as text in the given encoding. The nested
		/// using blocks dispose reader, GZip stream and memory stream in reverse order of creation.
		/// Bytes that are not GZip make the read throw, and that exception reaches the caller.
		/// </summary>
		private string DecompressXmlFile(byte[] fileToDecompress, System.Text.Encoding egkEncoding)
        {
            string str_Zipped = null;
            using (MemoryStream ms = new MemoryStream(fileToDecompress))
            {
                using (GZipStream decompress = new GZipStream(ms, CompressionMode.Decompress))
                {
                    using (StreamReader reader = new StreamReader(decompress, egkEncoding))
                    {
                        str_Zipped = reader.ReadToEnd();
                    }
                }
            }
            return str_Zipped;
        }

		/// <summary>
		/// Web method that returns a catalog with HasErrors set, instead of throwing, when
		/// initialisation is missing or the connection fails. EndpointsWereUpdated reports whether
		/// any endpoint, product version or product name in _connectorConfig changed.
		/// </summary>
		[WebMethod]
		public ConnectorCatalogInfo RefreshEndpoints(bool SaveUpdatedEndpoints, out bool EndpointsWereUpdated)
		{
			ConnectorCatalogInfo catalog = null;
			invalidServerCertificate = null;
			EndpointsWereUpdated = false;
			// Without minimal initialisation, no request is sent, and an empty catalog flagged
			// with HasErrors is returned.
			if (!AssertMinimumInitialisation())
			{
				EndpointsWereUpdated = false;
				catalog = new ConnectorCatalogInfo();
				catalog.HasErrors = true;
				return catalog;
			}
			var request = CreateCatalogRequest();
			HttpWebResponse response = null;
			try
			{
				// HttpWebRequest.GetResponse throws WebException for connection failures and error
				// status codes, so those cases end in the catch below rather than in the status
				// check.
				response = request.GetResponse() as HttpWebResponse;
			}
			catch (Exception ex)
			{
				WriteToTrace("Fehler beim Verbindungsaufbau: " + ex.Message, true);
				catalog = new ConnectorCatalogInfo();
				catalog.HasErrors = true; catalog.ErrorDetails = ex.GetStackedExceptionMessage();
				// When the server certificate was rejected, its raw bytes are returned to the
				// caller in the catalog.
				if (ex is InvalidServerCertificateException)
				{
					catalog.InvalidServerCertificateIfPresent = ((InvalidServerCertificateException)ex).InvalidCertificate.RawData;
				}
				return catalog;
			}
			try
			{
				// Only an OK answer is parsed. Any other outcome leaves catalog null, and the
				// method then returns null.
				if (response != null && response.StatusCode == System.Net.HttpStatusCode.OK)
				{
					XmlReader reader = XmlReader.Create(response.GetResponseStream());
					catalog = ParseConnectorServiceCatalogue(reader);
				}
			}
			finally
			{
				// Closing the response and aborting the request run even when parsing throws, so
				// the connection is released in that case too.
				if (response != null)
					response.Close();
				request.Abort();
			}
			if (catalog != null)
			{
				if (catalog.MetadataInformation != null)
				{
					// Version and name are written into the configuration whenever the catalog has
					// them. A case-insensitive difference from the old value marks the endpoints
					// as updated and sets SaveUpdatedEndpoints, so saving happens even if the
					// caller passed false.
					if (!String.IsNullOrEmpty(catalog.MetadataInformation.ConnectorProductVersion))
					{
						var productVersion = _connectorConfig.ConnectorProductVersion;
						_connectorConfig.ConnectorProductVersion = catalog.MetadataInformation.ConnectorProductVersion;
						if (String.Compare(productVersion, catalog.MetadataInformation.ConnectorProductVersion, ignoreCase: true) != 0)
						{
							EndpointsWereUpdated = true;
							SaveUpdatedEndpoints = true;
						}
					}
					if (!String.IsNullOrEmpty(catalog.MetadataInformation.ConnectorProductName))
					{
						var productName = _connectorConfig.ConnectorProductName;
						_connectorConfig.ConnectorProductName = catalog.MetadataInformation.ConnectorProductName;
						if (String.Compare(productName, catalog.MetadataInformation.ConnectorProductName, ignoreCase: true) != 0)
						{
							EndpointsWereUpdated = true;
							SaveUpdatedEndpoints = true;
						}
					}
				}
				// Each entry is matched by service type, and only the variant matching
				// UseSecureConnection is taken. With secure mode on, CardSvcSecure replaces
				// CardSvcEndpoint while CardSvcInsecure is ignored. A change counts only when the
				// full URI differs ignoring case. A type listed twice ends with the later entry,
				// and unlisted services keep their values.
				if (!catalog.EndpointsInformation.IsNullOrEmpty())
				{
					foreach (var epInfo in catalog.EndpointsInformation)
					{
						if (epInfo.EndpointUriType == ConnectorServiceUriType.CardSvcInsecure || epInfo.EndpointUriType == ConnectorServiceUriType.CardSvcSecure)
						{
							if (epInfo.EndpointUriType == ConnectorServiceUriType.CardSvcSecure && _connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.CardSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.CardSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
							else if (epInfo.EndpointUriType == ConnectorServiceUriType.CardSvcInsecure && !_connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.CardSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.CardSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
						}
						else if (epInfo.EndpointUriType == ConnectorServiceUriType.EventSvcInsecure || epInfo.EndpointUriType == ConnectorServiceUriType.EventSvcSecure)
						{
							if (epInfo.EndpointUriType == ConnectorServiceUriType.EventSvcSecure && _connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.EventSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.EventSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
							else if (epInfo.EndpointUriType == ConnectorServiceUriType.EventSvcInsecure && !_connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.EventSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.EventSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
						}
						else if (epInfo.EndpointUriType == ConnectorServiceUriType.KvkSvcInsecure || epInfo.EndpointUriType == ConnectorServiceUriType.KvkSvcSecure)
						{
							if (epInfo.EndpointUriType == ConnectorServiceUriType.KvkSvcSecure && _connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.KvkSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.KvkSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
							else if (epInfo.EndpointUriType == ConnectorServiceUriType.KvkSvcInsecure && !_connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.KvkSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.KvkSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
						}
						else if (epInfo.EndpointUriType == ConnectorServiceUriType.VsdSvcInsecure || epInfo.EndpointUriType == ConnectorServiceUriType.VsdSvcSecure)
						{
							if (epInfo.EndpointUriType == ConnectorServiceUriType.VsdSvcSecure && _connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.VsdSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.VsdSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
							else if (epInfo.EndpointUriType == ConnectorServiceUriType.VsdSvcInsecure && !_connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.VsdSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.VsdSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
						}
						else if (epInfo.EndpointUriType == ConnectorServiceUriType.SignatureSvcInsecure || epInfo.EndpointUriType == ConnectorServiceUriType.SignatureSvcSecure)
						{
							if (epInfo.EndpointUriType == ConnectorServiceUriType.SignatureSvcSecure && _connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.SignatureSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.SignatureSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
							else if (epInfo.EndpointUriType == ConnectorServiceUriType.SignatureSvcInsecure && !_connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.SignatureSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.SignatureSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
						}
						else if (epInfo.EndpointUriType == ConnectorServiceUriType.NewSignatureSvcInsecure || epInfo.EndpointUriType == ConnectorServiceUriType.NewSignatureSvcSecure)
						{
							if (epInfo.EndpointUriType == ConnectorServiceUriType.NewSignatureSvcSecure && _connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.NewSignatureSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.NewSignatureSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
							else if (epInfo.EndpointUriType == ConnectorServiceUriType.NewSignatureSvcInsecure && !_connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.NewSignatureSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.NewSignatureSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
						}
						else if (epInfo.EndpointUriType == ConnectorServiceUriType.PHRSvcInsecure || epInfo.EndpointUriType == ConnectorServiceUriType.PHRSvcSecure)
						{
							if (epInfo.EndpointUriType == ConnectorServiceUriType.PHRSvcSecure && _connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.PhrSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.PhrSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
							else if (epInfo.EndpointUriType == ConnectorServiceUriType.PHRSvcInsecure && !_connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.PhrSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.PhrSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
						}
						else if (epInfo.EndpointUriType == ConnectorServiceUriType.PHRManagementSvcInsecure || epInfo.EndpointUriType == ConnectorServiceUriType.PHRManagementSvcSecure)
						{
							if (epInfo.EndpointUriType == ConnectorServiceUriType.PHRManagementSvcSecure && _connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.PhrManagementSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.PhrManagementSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
							else if (epInfo.EndpointUriType == ConnectorServiceUriType.PHRManagementSvcInsecure && !_connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.PhrManagementSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.PhrManagementSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
						}
						//NFD
						else if (epInfo.EndpointUriType == ConnectorServiceUriType.NFDSvcInsecure || epInfo.EndpointUriType == ConnectorServiceUriType.NFDSvcSecure)
						{
							if (epInfo.EndpointUriType == ConnectorServiceUriType.NFDSvcSecure && _connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.NFDSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.NFDSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
							else if (epInfo.EndpointUriType == ConnectorServiceUriType.NFDSvcInsecure && !_connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.NFDSvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.NFDSvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
						}
						//DPE
						else if (epInfo.EndpointUriType == ConnectorServiceUriType.DPESvcInsecure || epInfo.EndpointUriType == ConnectorServiceUriType.DPESvcSecure)
						{
							if (epInfo.EndpointUriType == ConnectorServiceUriType.DPESvcSecure && _connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.DPESvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.DPESvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
							else if (epInfo.EndpointUriType == ConnectorServiceUriType.DPESvcInsecure && !_connectorConfig.UseSecureConnection)
							{
								if (String.Compare(_connectorConfig.DPESvcEndpoint, GetFullUriString(epInfo.EndpointUri), StringComparison.InvariantCultureIgnoreCase) != 0)
								{
									_connectorConfig.DPESvcEndpoint = GetFullUriString(epInfo.EndpointUri);
									EndpointsWereUpdated = true;
								}
							}
						}
					}
					// Saving needs a change, the save flag and a positive ConfigurationID. A
					// failed save is only traced, and the in-memory updates stay. Because this
					// sits inside the endpoint block, a catalog without endpoints is never saved,
					// even when version or name changed.
					if (EndpointsWereUpdated && SaveUpdatedEndpoints && _connectorConfig.ConfigurationID > 0)
					{
						try
						{
							(ServiceManager.GetService<IPatientManagementService>()).SaveConnectorConfiguration(_connectorConfig);
						}
						catch (Exception ex)
						{
							WriteToTrace("Fehler beim Speichern der Konnektor-Konfiguration: " + ex.Message, true);
						}
					}
				}
			}
			return catalog;
		}
		/// <summary>
		/// Builds the request for connector.sds under the configured base address. For secure
		/// connections it first sets the TLS protocols, then attaches Basic credentials or a client
		/// certificate, then installs the certificate callback. Plain connections get no
		/// credentials.
		/// </summary>
		private HttpWebRequest CreateCatalogRequest()
		{
			var pFile = _connectorConfig.GetEndpointBaseAddress() + "/connector.sds";
			Uri epAddress = new Uri(pFile);
			var request = WebRequest.Create(epAddress) as HttpWebRequest;
			if (_connectorConfig.UseSecureConnection)
			{
				RefreshTLSSecurityProtocol();
				request.PreAuthenticate = true;
				if (_connectorConfig.ClientAuthentificationType == HttpClientCredentialType.Basic)
				{
					request.UseDefaultCredentials = false;
					var cache = new CredentialCache();
					// The credential is registered only for the catalogue URI and the Basic
					// scheme, so the credential cache returns it for no other address or scheme.
					cache.Add(epAddress, "Basic", new NetworkCredential(_connectorConfig.Username, _connectorConfig.Passwort));
					request.Credentials = cache;
				}
				else if (_connectorConfig.ClientAuthentificationType == HttpClientCredentialType.Certificate)
				{
					// A missing client certificate throws before any connection is made.
					// RefreshEndpoints calls this outside its try block, so this exception reaches
					// RefreshEndpoints' caller instead of becoming a catalog error.
					X509Certificate2 clientAuth = _connectorConfig.GetHTPPSAuthCertificate(useRU);
					if (clientAuth != null)
						request.ClientCertificates.Add(clientAuth);
					else
						throw new InvalidServerCertificateException("Es steht kein gültiges Clientzertifikat für den Verbindungsaufbau zur Verfügung.");
				}
				HookServicePointManagerValidation();
			}
			return request;
		}

		/// <summary>
		/// Prefers the URI's original text, so the stored endpoint keeps the catalogue's spelling.
		/// ToString may normalise or unescape it. ToString is used only when the original string is
		/// empty.
		/// </summary>
		private String GetFullUriString(Uri value)
		{
			if (!String.IsNullOrEmpty(value.OriginalString))
				return value.OriginalString;
			else
				return value.ToString();
		}

		private void HookServicePointManagerValidation()
		{
			// making sure that the delegate is hooked up only once...
			if (ServicePointManager.ServerCertificateValidationCallback != null)
			{
				// Only the delegates of this service, also those of earlier instances, are removed.
				// Callbacks registered by others are kept.
				foreach (Delegate hooked in ServicePointManager.ServerCertificateValidationCallback.GetInvocationList())
					if (hooked.Target is TIConnectorService)
						ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Remove(ServicePointManager.ServerCertificateValidationCallback, hooked);
			}
			// ServicePointManager is static, so this callback applies to every HTTPS request in
			// the AppDomain, not only to connector requests. It is appended after any callbacks
			// that remain.
			ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Combine(ServicePointManager.ServerCertificateValidationCallback,
				new RemoteCertificateValidationCallback(ValidateRemoteCertificate));
		}

        /// <summary>
        /// Sets the allowed protocols to TLS 1.1 and 1.2 for the whole AppDomain. If that
        /// assignment fails, the catch throws a SoapHeaderException with code 7023. That code has
        /// no table entry, so its own text is kept as the message.
        /// </summary>
        private static void RefreshTLSSecurityProtocol()
        {
            try
            {
                int tlsVersion = (int)(SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12);
                ServicePointManager.SecurityProtocol = (SecurityProtocolType)tlsVersion;
                ServicePointManager.SecurityProtocol = (SecurityProtocolType)tlsVersion;
            }
            catch
            {
                throw GetSHEForErrorCode("7023", "Die TLS-Version des Konnektors wird auf dieser Maschine noch nicht unterstützt, bitte installieren Sie das .NET-Framework 4.7.2 oder höher!");
            }
        }
	}
}
