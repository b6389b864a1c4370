/*
 * Requests a placement code (Vermittlungscode) from the appointment service through the TI
 * connector and holds helpers for KV-Connect reply mail. SendNewTSSVCoderequestAndGetCode checks
 * the connector setup, builds the request parameters and optionally attaches a FHIR patient. It
 * runs the call inside a progress dialog, reports errors in message boxes and then returns null.
 * The mail helpers form a chain: GetMailsFromServer fetches raw mails with the user's PIN,
 * FindResponseToMail picks the reply to a message ID, and GetVCodeFromMail or GetFehlerMsgFromMail
 * read the code or the error text. The Pin field is shared by the constructor, AskPinFromUser and
 * GetMailsFromServer.
 */
using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs;
using Dorrezo.Common.FHIR;
using Dorrezo.Common.FHIR.eTerminservice;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common.FHIR.DiMus_Common;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers
{
    /// <summary>
    /// Helper-Klasse mit Hilfsmethoden für das Abrufen des VCodes von der Terminservicestelle.
    /// </summary>
    public class ZALVINIAHelper
    {
        /// <summary>
        /// Für den Abruf der Antwortmails vom KVConnectServer wird die PIN des Benutzers benötigt.
        /// </summary>
        private SecureString Pin;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers.ZALVINIAHelper" />-Klasse.
        /// </summary>
        public ZALVINIAHelper(ref SecureString _Pin)
        {
            // Only the reference is stored; replacing Pin inside this class changes the field, not
            // the caller's variable, despite the ref parameter.
            Pin = _Pin;
        }

        #region Methods

        /// <summary>
        /// Prüft, ob der KVConnn-Dienst auf dem Arbeitsplatz verfügbar ist.
        /// </summary>
        /// <param name="careProvider">Leistungserbringer des aktuellen Benutzers</param>
        /// <returns>true: KVConnect ist verfügbar; false: KVConnect ist nicht verfügbar</returns>
        /// 
        internal bool IsKVConnectAvailable(CareProvider careProvider)
        {
            // With no management service registered the result is false. A null care provider
            // passes a null list rather than an empty one, leaving its meaning to
            // IsKVConnectConfigured.
            var KVconnectService = ServiceManager.GetService<IKVConnectManagementService>();

            if (KVconnectService != null)
            {
                List<long> idsCareProviders = null;
                if (careProvider != null)
                {
                    long careProviderId = careProvider.ID;
                    idsCareProviders = new List<long> { careProviderId };
                }

                return KVconnectService.IsKVConnectConfigured(idsCareProviders);
            }

            return false;
        }

        /// <summary>
        /// Den Vermittlungscode für den Formulartyp VCard abrufen
        /// </summary>
        /// <param name="serviceType">Service Typ (ITVermittlung | IPTermin)</param>
        /// <param name="careProvider">Leistungserbringer des aktuellen Benutzers</param>
        /// <param name="costCenter">Fachabteilung in der das Formular aktuell geöffnet ist</param>
        /// <param name="verbalConsent">true: PopUp anzeigen, false: nicht anzeigen</param>
        /// <param name="patient">der aktuelle Patient</param>
        /// <returns>Response</returns>
        /// 
        internal ZALVINIAResponse SendNewTSSVCoderequestAndGetCode(MedicalMessageServiceType serviceType, CareProvider careProvider, CostCenterBase costCenter, bool verbalConsent, Patient patient, Muster6AdditionalProperties propertiesForMuster6, PTV11AdditionalProperties propertiesForPTV11, bool _useTestSystem)
        {
            // The business site number is empty when there is no cost center. The connector init
            // below refuses a missing cost center or care provider.
            var bsnr = costCenter != null ? costCenter.BSNR : string.Empty;

            if (careProvider != null)
            {
                _ = careProvider.ID;
            }

            // The ZALVINIADebug flag under /System/DebugModus/ replaces the site number with a fixed
            // value before it goes into the request.
            if (PropertyServiceProvider.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/System/DebugModus/"), true).GetBoolean("ZALVINIADebug", false))
            {
                bsnr = "721235200";
            }

            var connSrvce = new TIConnectorClientService();

            // Both null checks come before any dereference below: costCenter.ID and
            // careProvider.ID go into the request, so a missing one ends the call here with a
            // message and null.
            if (costCenter == null || careProvider == null || !connSrvce.TryToInitializeConfigAndContext(costCenter.ID, careProvider.ID))
            {
                MessageBox.Show("Der Konnektordienst konnte nicht initialisiert werden. Bitte legen Sie zuerst eine oder mehrere Zuordnungen an.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            string asyncErrorMesg = null;

            // LANR takes the first care provider number, so the provider needs at least one entry
            // in CareProviderNumbers.
            ZALVINIASpecificRequestParameters tsrp = new ZALVINIASpecificRequestParameters
            {
                CostCenterId = costCenter.ID,
                BSNR = bsnr,
                CareProviderId = careProvider.ID,
                CareproviderName = careProvider.Name,
                CareProviderFirstName = careProvider.Vorname,
                LANR = careProvider.CareProviderNumbers.Items[0]
            };

            if (patient != null)
            {
                // Age is taken at the current date, and exactly 18 counts as older than 18.
                // Without a patient the flag keeps the parameter object's default.
                tsrp.PatientOlderThan18 = (patient.GetAgeAtSpecificDate(DateTime.Now) >= 18);
            }

            // The patient is sent only with verbal consent; otherwise FHIRPatient stays unset.
            if ((verbalConsent) && (patient != null))
            {
                FHIRPatient fhirPatient = patient.ToFHIRPatient();

                // Meta is replaced, dropping any existing profiles, so the resource carries
                // exactly the one appointment-service patient profile.
                fhirPatient.Meta = new FHIRMeta { Profiles = new List<string>() };

                fhirPatient.Meta.Profiles.Add("https://fhir.kbv.de/StructureDefinition/KBV_PR_116117_TERMINSERVICE_VCA_Patient");

                // A KVK identifier type is reported as Muster6; other identifier types pass
                // unchanged.
                if (fhirPatient.IdTyp == VersichertenIdType.KVK)
                {
                    fhirPatient.IdTyp = VersichertenIdType.Muster6;
                }

                // Maps the four gender values one to one; any other value leaves the gender that
                // ToFHIRPatient produced.
                switch (patient.Gender)
                {
                    case GenderDef.Male:
                        fhirPatient.Gender = GenderCode.Male;
                        break;
                    case GenderDef.Female:
                        fhirPatient.Gender = GenderCode.Female;
                        break;
                    case GenderDef.Unknown:
                        fhirPatient.Gender = GenderCode.Undifferentiated;
                        break;
                    case GenderDef.Diverse:
                        fhirPatient.Gender = GenderCode.Divers;
                        break;
                }

                // The patient travels as an XML fragment string, not as an object.
                tsrp.FHIRPatient = fhirPatient.GetXmlFragment();
            }

            tsrp.Muster6Props = propertiesForMuster6;
            tsrp.Ptv11Props = propertiesForPTV11;

            // resp starts as a non-null empty response, so if the delegate returns without
            // assigning it, that object is what gets checked and returned.
            ZALVINIAResponse resp = new ZALVINIAResponse();
            using (ConnectorCommunicationProgressDialog lannetor = new ConnectorCommunicationProgressDialog("IDP-Token für den ZALVINIA-Vermittlungsdienst wird angefordert..."))
            {
                // The call runs in the dialog's Start delegate. Exceptions are caught there and
                // stored in asyncErrorMesg because they are reported only after ShowDialog returns
                // and the dialog is disposed.
                lannetor.Start = delegate ()
                {
                    try
                    {
                        resp = connSrvce.GetZALVINIAVermittlungsCode(tsrp);
                    }
                    catch (Exception exp)
                    {
                        asyncErrorMesg = "Fehler beim Abrufen des Access-Tokens: " + exp.Message;
                    }
                };
                // ShowDialog blocks until the dialog closes, so resp and asyncErrorMesg are read
                // below only after it finishes.
                lannetor.ShowDialog(AppRuntime.MainWindow);
            }

            // A caught exception or a response flagged HasError is rejected here. If resp became
            // null, null is returned without a message.
            if (!string.IsNullOrEmpty(asyncErrorMesg) || (resp != null && resp.HasError))
            {
                if (!string.IsNullOrEmpty(asyncErrorMesg))
                {
                    MessageBox.Show(asyncErrorMesg, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // resp is non-null here because this branch is reached only through
                    // resp.HasError.
                    MessageBox.Show($"Abrufen des ZALVINIA-Vermittlungscodes nicht erfolgreich{Environment.NewLine}{resp.ErrorMsg}", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return null;
            }

            return resp;
        }

        /// <summary>
        /// Fehlertext aus Antwort-Mail lesen
        /// </summary>
        /// <param name="response">Antwortmail</param>
        /// <returns>Fehlermeldung</returns>
        /// 
        private string GetFehlerMsgFromMail(KVConnectMail response)
        {
            // Assumes the unwrapped mail has at least one attachment; only the first one is
            // examined.
            KVConnectMail unwrapped = response.UnwrapSignedMessage();

            if ((unwrapped.Attachments[0].ContentType.MediaType.ToLower() == "application/xml") && (unwrapped.Attachments[0].ContentType.Name.ToLower() == "fehlermeldung.xml"))
            {
                System.IO.Stream contentStream = unwrapped.Attachments[0].ContentStream;
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(contentStream);

                // Assumes both the fehler and the fehlertext elements exist under the
                // fehlermeldung root.
                string fehlerNummer = xDoc.SelectSingleNode("/fehlermeldung/fehler").InnerText;
                string fehlerText = xDoc.SelectSingleNode("/fehlermeldung/fehlertext").InnerText;

                int fehler = -1;
                string fehlerTyp = "allgemeiner Fehler";
                // Error number ranges: below 20 is decryption, 20 to 49 is signature check,
                // exactly 50 is general technical, exactly 67 is message ID, and any other number
                // is message structure. For example, 35 maps to the signature text and 51 to the
                // structure text. A non-numeric value keeps the general error label.
                if (Int32.TryParse(fehlerNummer, out fehler))
                {
                    if (fehler < 20)
                    {
                        fehlerTyp = "Fehler bei der Nachrichten-Entschlüsselung";
                    }
                    else if (fehler < 50)
                    {
                        fehlerTyp = "Fehler bei der Prüfung der Nachrichten-Signatur";
                    }
                    else if (fehler == 50)
                    {
                        fehlerTyp = "Allgemeiner Technischer Fehler";
                    }
                    else if (fehler == 67)
                    {
                        fehlerTyp = "Fehler in der Msg-ID im FHIR-Bundle";
                    }
                    else
                    {
                        fehlerTyp = "Fehler im Aufbau der Nachricht";
                    }
                }

                // The result reads as type, a colon, then the error text.
                StringBuilder sbRetVal = new StringBuilder(fehlerTyp);
                sbRetVal.Append(": ");
                sbRetVal.Append(fehlerText);
                return sbRetVal.ToString();
            }
            else
            {
                return "Keine weiteren Fehlerdetails vorhanden";
            }

        }

        /// <summary>
        /// V-Code aus Antwort-Mail lesen
        /// </summary>
        /// <param name="response">Antwortmail</param>
        /// <returns>V-Code oder null, falls ein Fehler aufgetreten ist</returns>
        /// 
        private string GetVCodeFromMail(KVConnectMail response)
        {
            // Enveloped S/MIME data is treated as a failed decryption: the user is told to check
            // the certificates and null is returned.
            if (response.IsSMimeEnvelopedData)
            {
                MessageBox.Show("Fehler beim Entschlüsseln der Antwortnachricht. Bitte kontrollieren Sie Ihre Zertifikate und erneuern Sie sie gegebenenfalls.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            string vcode = null;
            KVConnectMail unwrapped = response.UnwrapSignedMessage();

            if (unwrapped.Attachments.Count > 0)
            {
                System.IO.Stream contentStream = unwrapped.Attachments[0].ContentStream;

                // A first attachment of any other media type yields null with no message.
                if (unwrapped.Attachments[0].ContentType.MediaType.ToLower() == "application/fhir+xml")
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    xDoc.Load(contentStream);

                    // The prefix x is bound to the root element's namespace because XPath cannot
                    // address elements in a default namespace without a prefix.
                    XmlNamespaceManager namespaceManager = new XmlNamespaceManager(xDoc.NameTable);
                    namespaceManager.AddNamespace("x", xDoc.DocumentElement.NamespaceURI);

                    // The response code's first attribute is compared case-insensitively with ok.
                    // On success the code is read from the first attribute of the ReferralRequest
                    // identifier value, which must then exist.
                    if (string.Compare(xDoc.SelectSingleNode("//x:entry/x:resource/x:MessageHeader/x:response/x:code", namespaceManager).Attributes[0].Value, "ok", true) == 0)
                    {
                        vcode = xDoc.SelectSingleNode("//x:entry/x:resource/x:ReferralRequest/x:identifier/x:value", namespaceManager).Attributes[0].Value;
                    }
                    else
                    {
                        string fehlerNummer = null;
                        string fehlerText = null;

                        // Missing OperationOutcome nodes leave the number or text null.
                        // StringBuilder accepts null, so with both missing the message reads only
                        // " (Fehlercode: )".
                        System.Xml.XmlNode tmpNode = xDoc.SelectSingleNode("//x:entry/x:resource/x:OperationOutcome/x:issue/x:details/x:coding/x:code", namespaceManager);
                        if (tmpNode != null)
                            fehlerNummer = tmpNode.Attributes[0].Value;

                        System.Xml.XmlNode tmpNode2 = xDoc.SelectSingleNode("//x:entry/x:resource/x:OperationOutcome/x:issue/x:details/x:coding/x:display", namespaceManager);
                        if (tmpNode2 != null)
                            fehlerText = tmpNode2.Attributes[0].Value;

                        StringBuilder fehlermeldung = new StringBuilder(fehlerText);
                        fehlermeldung.Append(" (Fehlercode: ");
                        fehlermeldung.Append(fehlerNummer);
                        fehlermeldung.Append(")");

                        MessageBox.Show(string.Format(SR.ZALVINIANoVermittlungsCodeReceived, fehlermeldung.ToString()), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                }
            }
            else
            {
                MessageBox.Show(string.Format(SR.ZALVINIANoVermittlungsCodeReceived, "Kein Anhang in der Nachricht enthalten"), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            return vcode;
        }

        /// <summary>
        /// Prüft, ob eine Mail in der Mailbox die Antwort auf eine bestimmte Mail-ID ist
        /// </summary>
        /// <param name="messageId">Mail-ID</param>
        /// <param name="mails">Liste der Mails in der Mailbox; Format: XML</param>
        /// <returns>Antwortmail oder null, wenn die Mail-ID nicht in der Mailbox enthalten ist</returns>
        /// 
        private KVConnectMail FindResponseToMail(string messageId, List<string> mails)
        {
            // Each mail is parsed and unwrapped to read its headers, but the wrapped parsedMail is
            // returned, so callers unwrap again, as GetVCodeFromMail and GetFehlerMsgFromMail do.
            // The first match wins, and later replies to the same ID are ignored.
            foreach (string mail in mails)
            {
                KVConnectMail parsedMail = new KVConnectMail(mail);
                KVConnectMail unwrapped = parsedMail.UnwrapSignedMessage();
                string inReplyTo = unwrapped.Headers["In-Reply-To"];

                //Falls der Header wegen diesem "in-reply-to" rumgezicke nicht gleich passt .. :(
                if (string.IsNullOrEmpty(inReplyTo))
                {
                    // A second lookup under the lowercase name is made when the first one yields
                    // nothing.
                    inReplyTo = unwrapped.Headers["in-reply-to"];
                }

                if (string.IsNullOrEmpty(inReplyTo))
                {
                    continue;
                }

                // The comparison ignores case; mails without the header were already skipped
                // above.
                if (string.Compare(messageId, inReplyTo, true) == 0)
                {
                    return parsedMail;
                }
            }

            return null;
        }

        /// <summary>
        /// Mailabruf auf dem KVConnect-Server
        /// </summary>
        private List<string> GetMailsFromServer(IKVConnectService kvConnectService, string ownMailAddress, long careProviderId, bool sendMDN, bool useTestSystem, out MedicalMessageTransferOperationStatus mailStatus)
        {
            MedicalMessageTransferOperationStatus status = null;
            List<string> pickupresults = null;

            if (kvConnectService != null)
            {
                // The PIN prompt appears only when no PIN is held. A cancelled prompt returns null
                // results with a null status and shows no message.
                if (((Pin == null && AskPinFromUser(ownMailAddress)) || (Pin != null)))
                {
                    // The SecureString is copied into a BSTR and read into a managed string for
                    // the service call, and the BSTR is then zeroed and freed.
                    var secureStringPtr = Marshal.SecureStringToBSTR(Pin);
                    string pin = Marshal.PtrToStringBSTR(secureStringPtr);
                    Marshal.ZeroFreeBSTR(secureStringPtr);

                    pickupresults = kvConnectService.GetAllMailsFromKVConnectServer(careProviderId, pin, useTestSystem, sendMDN, out status);
                }
            }
            else
            {
                // A missing service shows the PIN-missing message and also returns null with a
                // null status.
                MessageBox.Show(SR.PinIstNichtVorhanden, SR.Caption_Abbrechen, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            mailStatus = status;
            return pickupresults;
        }

        /// <summary>
        /// Bewahrt die PIN im Speicher
        /// </summary>
        /// <param name="ownMailaddress">Benutzer-eigene Mailadresse</param>
        private bool AskPinFromUser(string ownMailaddress)
        {
            // Pin is cleared first, so a cancelled dialog leaves no PIN and the next mail fetch
            // prompts again.
            Pin = null;
            long userId = World.Instance.CurrentUser.ID;
            // The hint preference is stored per user; it defaults to true and is written back only
            // when the dialog ends with OK.
            IPropertyContainer pinBox = AppRuntime.PropertyService.GetPropertyContainer(userId, UncPathHelper.BuildDbsUncPath("KVConnect/ShowPinHinweis"), false);
            bool showHinweis = pinBox.GetBoolean("ShowKVConnectPinHinweis", true);

            // A null or empty own address uses the constructor without an address.
            KVConnectPinbox outputPinbox = String.IsNullOrEmpty(ownMailaddress) ? new KVConnectPinbox(showHinweis) : new KVConnectPinbox(showHinweis, ownMailaddress);
            if (outputPinbox.ShowDialog() == DialogResult.OK)
            {
                Pin = outputPinbox.Pin;
                showHinweis = outputPinbox.ShowHinweis;
                pinBox.SetBoolean("ShowKVConnectPinHinweis", showHinweis);
                AppRuntime.PropertyService.SaveProperties(pinBox);

                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
