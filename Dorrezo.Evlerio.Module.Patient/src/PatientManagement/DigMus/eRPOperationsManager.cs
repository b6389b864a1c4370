/*
 * Turns the e-prescription form into FHIR prescription documents and takes them through their life
 * cycle: PrepareDiMus creates one server task per document and canonicalises its XML; SignDiMus
 * signs the batch and stores the results; SendDiMus activates the tasks; CancelDiMus aborts tasks;
 * PrintDiMus prints patient copies. Each public operation builds its own TIConnectorClientService
 * for the current cost center (the annex ID when the cost center is an annex) and care provider.
 * PrepareDiMus output feeds SignDiMus, SignDiMus output feeds SendDiMus, and SendDiMus fills the
 * list that PrintDiMus takes. Connector work runs inside progress-dialog delegates that hand
 * results back through captured locals, read after ShowDialog returns. The build and print helpers
 * both read the same form controls by fixed IDs, so a printed copy shows the form's current state.
 */
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Telematik;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Common.FHIR;
using Dorrezo.Common.FHIR.DiMus_Common;
using Dorrezo.Common.FHIR.eRP;
using Dorrezo.Common.Util;
using Evnotor.Utilities.UIConverter;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.DigMus
{
    using TIConnectorClientService = Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers.TIConnectorClientService;
    using IPatientManagementService = Dorrezo.Evlerio.Client.Services.IPatientManagementService;
    /// <summary>
    /// E-prescription variant of DiMusOperationsManager. It uses the base-class fields
    /// _formInstance, _currentPatient, _currentCareProvider, _currentCostCenter, _currentSchein and
    /// _dynFormRowID throughout, and each public operation calls AssertInitialisation before it
    /// touches them.
    /// </summary>
    public class eRPOperationsManager : DiMusOperationsManager
    {

        #region Constructors

        public eRPOperationsManager() : base() { }

        /// <summary>
        /// Hands the DigMusRow to the base constructor; nothing else is set up here.
        /// </summary>
        public eRPOperationsManager(DigMusRow dmRow) : base(dmRow) { }

        /// <summary>
        /// Form-bound constructor: the form instance, binding context and row ID go to the base
        /// class, which supplies the form whose controls the build and print helpers query by ID.
        /// </summary>
        public eRPOperationsManager(IComponentQueryable formInstance, BindingContext bindingContext, long dynFormRowID) :
            base(formInstance, bindingContext, dynFormRowID)
        {

        }

        #endregion

        #region DiMusOperationsManager overrides


        /// <summary>
        /// Returns one DocumentToBeSigned per built prescription, or null after showing a message
        /// box on any failure. Builds the documents from the form, fetches an IdP token, creates a
        /// server task for each document, and stores the canonicalised XML bytes for signing. It
        /// returns a list only when every document got a task, so its result can be passed to
        /// SignDiMus as a whole.
        /// </summary>
        public override List<DocumentToBeSigned> PrepareDiMus()
        {
            // Must run before Build_eRPs, which reads the patient, cost center and form fields
            // without checking them itself.
            AssertInitialisation();

            // Die zu signierende(n) Verordnung(en) aus dem Formular-Dialog aufbauen
            List<eRPDocument> eRPs = Build_eRPs();

            // A missing patient-copy checkbox counts as unchecked; the flag is copied onto every
            // document and later decides whether SendDiMus puts it on the print list.
            CheckBox nCb = _formInstance.FindByIdAndCast<CheckBox>("cbPrintPatientCopy");
            bool printPatientCopyRequested = (nCb != null && nCb.Checked);

            // For a CostCenterAnnex the connector is initialised with the annex's own AnnexID;
            // otherwise the plain ID is used. The same choice is repeated in every public
            // operation and in CostCenterBaseIDIfSignatureBySMCB.
            long careCostCenterToUse = _currentCostCenter is CostCenterAnnex anex ? anex.AnnexID : _currentCostCenter.ID;


            var connSrvce = new TIConnectorClientService();
            // A false result usually means no connector mapping exists for this cost center and
            // care provider pair, so the method stops with a message before any server call is
            // made.
            var success = connSrvce.TryToInitializeConfigAndContext(
                careCostCenterToUse, _currentCareProvider.ID);
            if (!success)
            {
                MessageBox.Show("Der Konnektordienst konnte nicht initialisiert werden. Bitte legen Sie zuerst eine oder mehrere Zuordnungen an.",
                            "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }

            // ****************** Access-Token vom IdP anfordern
            string accessToken = null;
            string asyncErrorMesg = null;

            // The delegate does the token request while the modal dialog is shown. Exceptions are
            // caught inside the delegate and turned into asyncErrorMesg, because only the captured
            // locals are read once ShowDialog returns.
            using (var dialog = new ConnectorCommunicationProgressDialog("IDP-Token für das eRezept wird angefordert..."))
            {
                dialog.Start = delegate ()
                {
                    try
                    {
                        accessToken = connSrvce.GetIDPToken(IdpApplication.eRezept);
                    }
                    catch (Exception ex)
                    {
                        asyncErrorMesg = $"Fehler beim Abrufen des Access-Tokens: {ex.GetStackedExceptionMessage()}";
                    }
                };
                dialog.ShowDialog(AppRuntime.MainWindow);
            }

            // An empty token stops everything. A caught exception message takes precedence over
            // the generic text, so the user sees the connector's error when there is one.
            if (string.IsNullOrEmpty(accessToken))
            {
                if (!string.IsNullOrEmpty(asyncErrorMesg))
                {
                    MessageBox.Show(asyncErrorMesg, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("Abrufen des Access-Tokens nicht erfolgreich",
                                "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return null;
            }


            // ****************** Tasks durchiterieren, Document(s) in XML stecken
            asyncErrorMesg = null;
            // The pseudonym is chained through the loop: the first task request sends "0", and
            // each response that carries a UserPseudonym replaces it for the next request. With
            // three documents, the second and third calls reuse the pseudonym returned by the
            // first successful call.
            string nutzerPseudonym = "0"; // Pseudonym der Abrechnungsnummer des Verordners, '0' vom ersten Schleifendurchlauf

            var docs2BSigned = new List<DocumentToBeSigned>();

            using (var dialog = new ConnectorCommunicationProgressDialog("Tasks werden auf dem Rezeptserver angelegt..."))
            {
                dialog.Start = delegate ()
                {

                    // One-based position of the current prescription, used only in error text, so
                    // the second failing document is reported as "Verordnung 2".
                    int tempCounter = 0;
                    StyleSheetUtil styUtil = new StyleSheetUtil();
                    // A single stylesheet list, fetched once for FHIR version v140, is shared by
                    // reference among all documents of this batch.
                    List<XSLTStylesheetDTO> stylesheets = new List<XSLTStylesheetDTO> { styUtil.Get_eRP_StyleSheet(Dorrezo.Common.Util.FHIRVersion.v140) };

                    foreach (eRPDocument erp in eRPs)
                    {
                        tempCounter++;
                        // One server task per document. The task supplies the real prescription
                        // ID, the task ID and the access code that later go into activation,
                        // cancellation and the printed barcode.
                        var responseTask = connSrvce.Create_eRezeptTask(accessToken, nutzerPseudonym);

                        // All three identifiers must be present. A response missing any of them
                        // counts as a failed task for this document, and the loop moves on to the
                        // next one.
                        if (responseTask != null
                            && !string.IsNullOrEmpty(responseTask.PrescriptionId)
                            && !string.IsNullOrEmpty(responseTask.TaskId)
                            && !string.IsNullOrEmpty(responseTask.TaskAccessCode))
                        {
                            // The server-issued prescription ID overwrites whatever ID the
                            // document held from build_eRPFrame, and it is set before ToXML runs.
                            erp.PrescriptionId = responseTask.PrescriptionId;
                            if (!string.IsNullOrEmpty(responseTask.UserPseudonym)) nutzerPseudonym = responseTask.UserPseudonym;

                            // Serialised only after PrescriptionId has been assigned, so the
                            // signed XML carries the server's ID rather than the value created
                            // during the build.
                            XmlDocument signmeX = erp.ToXML();

                            var signmeDoc = new DocumentToBeSigned();
                            signmeDoc.PrintPatientCopyRequested = printPatientCopyRequested;
                            // The prescription ID doubles as the document GUID. SignDiMus copies
                            // it into SignedDocumentDTO.DocumentIdentifier, which makes it the
                            // link between the signed record and the server task.
                            signmeDoc.DocumentGUID = erp.PrescriptionId;
                            signmeDoc.DokumentenArtMetaInfo = DocumentToBeSignedDokumentenart.MedicationRequest;
                            signmeDoc.CareProviderIDIfSignatureByHBA = _currentCareProvider.ID;
                            // The same annex-or-ID rule as the connector initialisation, so SMC-B
                            // signing uses the cost center the connector was set up for.
                            signmeDoc.CostCenterBaseIDIfSignatureBySMCB = _currentCostCenter is CostCenterAnnex annex ? annex.AnnexID : _currentCostCenter.ID;
                            signmeDoc.TaskID = responseTask.TaskId;
                            // TaskID and AccessCode travel with the document through signing and
                            // activation, and GetBarCodeContentFromSignedDocument uses them to
                            // form the patient's barcode URL.
                            signmeDoc.AccessCode = responseTask.TaskAccessCode;
                            signmeDoc.DocumentType = DocumentToBeSignedDocumentType.XML;
                            signmeDoc.FileName = "eRezept.xml";
                            // The short text is capped at 30 characters. A 35-character
                            // prescription ID is cut to its first 30, while a 20-character ID is
                            // used unchanged.
                            signmeDoc.ShortText = erp.PrescriptionId.Length > 30 ? erp.PrescriptionId.Substring(0, 30) : erp.PrescriptionId;
                            // XML documents are flagged for CAdES signing with base64 content; the
                            // connector service interprets these flags when it prepares the sign
                            // request.
                            signmeDoc.UseCaDesForXML = true;
                            signmeDoc.UseBase64DataForXML = true;
                            signmeDoc.PatientID = _currentPatient.PatientID;
                            signmeDoc.DynFormRowID = _dynFormRowID;

                            // check if debug mode is on
                            IPropertyContainer pc = PropertyServiceProvider.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/System/DebugModus/"), true);
                            if (pc.GetBoolean("eRPDebug", false) == true)
                            {
                                DirectoryInfo di = new DirectoryInfo("c:\\ElvoDorDebug");
                                // The unsigned XML is dumped only when the fixed debug folder
                                // already exists; the code never creates it.
                                if (di != null && di.Exists == true)
                                {
                                    // UTF-8 without a byte-order mark, so the dump matches the
                                    // plain UTF-8 form of the XML.
                                    UTF8Encoding encoding = new UTF8Encoding(false);
                                    XmlWriterSettings ws = new XmlWriterSettings();
                                    ws.Encoding = encoding;
                                    // Each dump gets a timestamp down to fractions of a second in
                                    // its name, so several documents in one run normally do not
                                    // overwrite each other.
                                    XmlWriter xw = XmlWriter.Create("c:\\ElvoDorDebug\\01_eRP_unsigned_" + DateTime.Now.ToString("ddMMyyyyHHmmss_FFFF") + ".xml", ws);
                                    signmeX.Save(xw);
                                    xw.Flush();
                                    xw.Close();
                                }
                            }

                            // Exclusive canonical XML (C14N without comments) of the whole
                            // document. These canonical bytes, not the raw XmlDocument, become the
                            // content that is signed, so any change to the XML after this point
                            // would not be covered by the signature.
                            XmlDsigC14NTransform c14nTransformForSigning = new XmlDsigC14NTransform();
                            c14nTransformForSigning.LoadInput(signmeX);
                            // GetOutput with no type argument returns a Stream; the cast relies on
                            // the transform handing back a MemoryStream so that ToArray can copy
                            // its bytes.
                            MemoryStream DTBSms = (MemoryStream)c14nTransformForSigning.GetOutput();

                            signmeDoc.DocumentContent = DTBSms.ToArray();
                            signmeDoc.Stylesheets = stylesheets;

                            docs2BSigned.Add(signmeDoc);
                        }
                        else
                        {
                            // Errors are appended with a carriage return, so failures for
                            // prescriptions 1 and 3 appear as two lines in one message box.
                            asyncErrorMesg += $"Anlegen des eRezept-Tasks bei der Verordnung {tempCounter} nicht erfolgreich\r";
                        }
                    }
                };
                dialog.ShowDialog(AppRuntime.MainWindow);
            }

            // No document got a task. The accumulated per-prescription errors are shown when
            // present, otherwise a generic failure text.
            if (docs2BSigned.IsNullOrEmpty())
            {
                if (!string.IsNullOrEmpty(asyncErrorMesg))
                {
                    MessageBox.Show(asyncErrorMesg, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("Anlegen der eRezept-Tasks nicht erfolgreich",
                                     "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return null;
            }

            // Sicherstellen, dass die Anzahl der Eingaben übereinstimmt
            if (docs2BSigned.Count == eRPs.Count)
            {
                return docs2BSigned;
            }
            else
            {
                MessageBox.Show("Anzahl der zu signierenden Medikationen weicht von der Anzahl der eingegebenen Medikationen ab.",
                                "Technischer Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }

        /// <summary>
        /// Signs the prepared documents in one request and returns the stored SignedDocumentDTOs,
        /// or null after showing a message. Each signed document is saved through the server
        /// patient service right away, so the returned DTOs carry database IDs.
        /// </summary>
        public override List<SignedDocumentDTO> SignDiMus(List<DocumentToBeSigned> documentsToBeSigned)
        {
            AssertInitialisation();

            // Null and empty lists are both rejected before any connector work starts.
            if (documentsToBeSigned.IsNullOrEmpty())
            {
                MessageBox.Show("Signierung nicht erfolgreich: Liste der zu signierenden Dokumente ist leer.",
                             "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }

            // The connector is initialised again here rather than reusing the one from
            // PrepareDiMus, because each public operation creates its own service instance.
            var careCostCenterToUse = _currentCostCenter is CostCenterAnnex anex ? anex.AnnexID : _currentCostCenter.ID;

            var connSrvce = new TIConnectorClientService();
            var success = connSrvce.TryToInitializeConfigAndContext(
                careCostCenterToUse, _currentCareProvider.ID);
            if (!success)
            {
                MessageBox.Show("Der Konnektordienst konnte nicht initialisiert werden. Bitte legen Sie zuerst eine oder mehrere Zuordnungen an.",
                            "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }


            // *********************** Signier-Request vorbereiten
            string nutzerPseudonym = "0";

            SignRequestDTO signRequest = null;
            try
            {
                // PrepareSigning turns the document list into a single SignRequestDTO. A null
                // result ends the method silently, while a thrown exception is shown to the user
                // by the catch below.
                signRequest = connSrvce.PrepareSigning(documentsToBeSigned);
                if (signRequest == null)
                    return null;

                // Unlike PrepareDiMus and SendDiMus, no pseudonym is chained here; the sign
                // request always carries "0".
                signRequest.UserPseudonym = nutzerPseudonym;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Vorbereiten der Signierung nicht erfolgreich: {ex.GetStackedExceptionMessage()}",
                             "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }

            List<SignedDocumentDTO> signed_eRPs = null;
            string asyncErrorMesg = null;

            // ********************** Signieren lassen
            string statText = "Die Verordnung wird mit dem HBA signiert...";
            // Only the status text depends on the count, with singular for one document and plural
            // for more than one.
            if (documentsToBeSigned.Count > 1)
            {
                statText = "Die Verordnungen werden mit dem HBA signiert...";
            }

            using (var dialog = new ConnectorCommunicationProgressDialog(statText))
            {
                dialog.Start = delegate ()
                {
                    // doAction blocks the conversion loop after either a thrown signing error or
                    // an empty result, which leaves signed_eRPs null and lets the check after the
                    // dialog report the failure.
                    bool doAction = true;
                    List<DocumentToBeSigned> signed_eRPs_toBeFurtherProcessed = null;
                    try
                    {
                        signed_eRPs_toBeFurtherProcessed = connSrvce.SignDocumentsQES(signRequest);
                    }
                    catch (Exception ex)
                    {
                        asyncErrorMesg = $"Signieren fehlgeschlagen: {ex.GetStackedExceptionMessage()}";
                        doAction = false;
                    }

                    // Only checked when no exception occurred, so an earlier exception message is
                    // not overwritten by the generic "no files" text.
                    if (string.IsNullOrEmpty(asyncErrorMesg) && signed_eRPs_toBeFurtherProcessed.IsNullOrEmpty())
                    {
                        asyncErrorMesg = $"Signieren fehlgeschlagen: keine signierten Dateien zurückgegeben.";
                        doAction = false;
                    }

                    if (doAction)
                    {
                        signed_eRPs = new List<SignedDocumentDTO>();
                        // The legacy server-side patient service that persists signed documents;
                        // it is resolved once for the whole loop.
                        var _ServerPmService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>();
                        foreach (DocumentToBeSigned doc in signed_eRPs_toBeFurtherProcessed)
                        {
                            SignedDocumentDTO signedErp = new SignedDocumentDTO();
                            signedErp.PrintOfPatientCopyRequested = doc.PrintPatientCopyRequested;
                            signedErp.AccessCode = doc.AccessCode;
                            signedErp.CareProviderId = _currentCareProvider.ID;
                            // Unlike the connector setup, this stores the plain cost center ID
                            // even when the current cost center is an annex.
                            signedErp.CostCenterId = _currentCostCenter.ID;
                            signedErp.Created = DateTime.Now;
                            signedErp.DocumentId = -1;
                            signedErp.DocumentIdentifier = doc.DocumentGUID;
                            signedErp.DocumentType = SignedDocumentType.EREZEPT;
                            // Per-document patient and form-row IDs win when the signer returns
                            // them; otherwise the manager's current values are used.
                            signedErp.PatientId = doc.PatientID.HasValue ? doc.PatientID.Value : _currentPatient.PatientID;
                            signedErp.Signed = DateTime.Now;
                            signedErp.TaskID = doc.TaskID;
                            signedErp.DocumentContents = doc.DocumentContent;
                            signedErp.DynFormRowId = doc.DynFormRowID.HasValue ? doc.DynFormRowID.Value : _dynFormRowID;

                            IPropertyContainer pc =
                                PropertyServiceProvider.PropertyService.GetPropertyContainer(0, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("/System/DebugModus/"), true);
                            if (pc.GetBoolean("eRPDebug", false) == true)
                            {
                                DirectoryInfo di = new DirectoryInfo("c:\\ElvoDorDebug");
                                if (di != null && di.Exists == true)
                                {
                                    // The debug copy uses one fixed file name, so with several
                                    // documents only the last signed one remains on disk.
                                    File.WriteAllBytes("c:\\ElvoDorDebug\\PF01.p7s", signedErp.DocumentContents);
                                }
                            }


                            // Saving happens inside the dialog delegate, document by document, and
                            // each saved DTO is added to the returned list only after its save
                            // call has returned.
                            long result = _ServerPmService.SaveSignedDocument(signedErp);
                            signedErp.DocumentId = result;
                            signed_eRPs.Add(signedErp);
                        }
                    }
                };
                dialog.ShowDialog(AppRuntime.MainWindow);
            }

            // Reached when signing failed or returned nothing. The plural suffix is based on the
            // sign request's own document list, which exists at this point because a failed
            // PrepareSigning has already returned.
            if (signed_eRPs.IsNullOrEmpty())
            {
                if (!string.IsNullOrEmpty(asyncErrorMesg))
                {
                    MessageBox.Show(asyncErrorMesg, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    string pluralsuffix = string.Empty;
                    if (signRequest.DocumentsToBeSignedList.Count > 1)
                        pluralsuffix = "en";

                    MessageBox.Show("Signieren der Verordnung" + pluralsuffix + " fehlgeschlagen.",
                                 "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                return null;
            }

            return signed_eRPs;
        }

        /// <summary>
        /// Activates the server task of each signed document and returns a single status.
        /// documentsToPrint receives the documents that were activated successfully and flagged for
        /// a patient copy, and it is always a fresh list, even on early return.
        /// </summary>
        public override DiMusOperationStatus SendDiMus(List<SignedDocumentDTO> documentsToSend, out List<SignedDocumentDTO> documentsToPrint)
        {
            AssertInitialisation();
            documentsToPrint = new List<SignedDocumentDTO>();

            if (documentsToSend.IsNullOrEmpty())
            {
                MessageBox.Show("Versand nicht erfolgreich: Keine zu sendenden Verordnungen übermittelt.",
                             "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Returns a null status rather than an error status, so callers have to handle
                // null here in addition to the outcome values.
                return null;
            }

            long careCostCenterToUse = _currentCostCenter is CostCenterAnnex anex ? anex.AnnexID : _currentCostCenter.ID;

            string asyncErrorMesg = null;

            string statText = "Das eRezept wird auf dem Server bereitgestellt...";
            if (documentsToSend.Count > 1)
            {
                statText = "Die eRezepte werden auf dem Server bereitgestellt...";
            }

            DiMusOperationStatus returnStatus = new DiMusOperationStatus();
            var _ServerPmService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>();

            var connSrvce = new TIConnectorClientService();
            var success = connSrvce.TryToInitializeConfigAndContext(
                careCostCenterToUse, _currentCareProvider.ID);
            // Unlike the other operations, an initialisation failure does not return. It records
            // Error and the message, and the dialog below still runs.
            if (!success)
            {
                asyncErrorMesg = "Der Konnektordienst konnte nicht initialisiert werden. Bitte legen Sie zuerst eine oder mehrere Zuordnungen an.";
                returnStatus.OutCome = DiMusOperationOutcome.Error;
            }

            // Print candidates are collected inside the delegate and copied to the out list only
            // after the dialog has closed.
            List<SignedDocumentDTO> tempPrintList = new List<SignedDocumentDTO>();

            using (var dialog = new ConnectorCommunicationProgressDialog(statText))
            {
                dialog.Start = delegate ()
                {
                    bool doAction = true;
                    string accessToken = null;
                    try
                    {
                        // One token serves every document in this batch; if fetching it throws,
                        // the loop never runs and the outcome stays Error.
                        accessToken = connSrvce.GetIDPToken(IdpApplication.eRezept);
                    }
                    catch (Exception ex)
                    {
                        asyncErrorMesg = $"Fehler beim Abrufen des Access-Tokens: {ex.GetStackedExceptionMessage()}";
                        returnStatus.OutCome = DiMusOperationOutcome.Error;
                        doAction = false;
                    }

                    if (doAction)
                    {
                        // Same pseudonym chaining as in PrepareDiMus: start with "0" and replace
                        // it with each non-empty UserPseudonym the server returns.
                        string nutzerPseudonym = "0";

                        foreach (SignedDocumentDTO doc in documentsToSend)
                        {
                            ERP_TaskResponse responseTask = null;
                            if (doAction)
                            {
                                try
                                {
                                    responseTask = connSrvce.Activate_eRezeptTask(accessToken, doc, nutzerPseudonym);
                                }
                                catch (Exception ex)
                                {
                                    asyncErrorMesg = $"Aktivieren des eRezept-Tasks fehlgeschlagen: {ex.GetStackedExceptionMessage()}";
                                    returnStatus.OutCome = DiMusOperationOutcome.Error;
                                    doAction = false;
                                }
                            }

                            if (doAction)
                            {
                                // An activation counts as successful only when the response
                                // repeats prescription ID, access code and task ID; otherwise the
                                // document is left unsaved.
                                if (responseTask != null
                                   && !string.IsNullOrEmpty(responseTask.PrescriptionId)
                                   && !string.IsNullOrEmpty(responseTask.TaskAccessCode)
                                   && !string.IsNullOrEmpty(responseTask.TaskId))
                                {
                                    // The KV task ID is stored only when the response has one, so
                                    // an empty value never overwrites an existing one.
                                    if (!string.IsNullOrEmpty(responseTask.TaskKV_ID))
                                        doc.Task_KVID = responseTask.TaskKV_ID;

                                    // The send timestamp is persisted immediately for each
                                    // activated document, before the remaining documents are
                                    // processed.
                                    doc.Sent = DateTime.Now;
                                    _ServerPmService.SaveSignedDocument(doc);

                                    if (!string.IsNullOrEmpty(responseTask.UserPseudonym))
                                        nutzerPseudonym = responseTask.UserPseudonym;

                                    // The outcome is overwritten for every document, so the final
                                    // value is that of the last document processed, and
                                    // asyncErrorMesg holds only the last error text. With
                                    // documents A failing and B succeeding, the method reports OK.
                                    returnStatus.OutCome = DiMusOperationOutcome.OK;
                                    if (doc.PrintOfPatientCopyRequested)
                                    {
                                        tempPrintList.Add(doc);
                                    }
                                }
                                else
                                {
                                    asyncErrorMesg = "Aktivieren des eRezept-Tasks nicht erfolgreich: Die Response enthielt nicht alle notwendigen Details.";
                                    returnStatus.OutCome = DiMusOperationOutcome.Error;
                                }
                            }

                            // Resets the guard for the next document, so one failed activation
                            // does not stop the rest of the batch.
                            doAction = true;
                        }
                    }
                };
                dialog.ShowDialog(AppRuntime.MainWindow);
            }

            // For any outcome other than OK, the last recorded error (or a generic text) goes into
            // Details and is also shown in a message box.
            if (returnStatus.OutCome != DiMusOperationOutcome.OK)
            {
                returnStatus.Details = string.IsNullOrEmpty(asyncErrorMesg) ? "Bereitstellen nicht erfolgreich" : asyncErrorMesg;

                string pluralsuffix = string.Empty;
                if (documentsToSend.Count > 1)
                {
                    pluralsuffix = "en";
                }

                MessageBox.Show("Versand der Verordnung" + pluralsuffix + " fehlgeschlagen: " + returnStatus.Details,
                                          "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Only documents whose activation succeeded and which had PrintOfPatientCopyRequested
            // set end up in the out list.
            if (!tempPrintList.IsNullOrEmpty())
            {
                documentsToPrint.AddRange(tempPrintList);
            }

            return returnStatus;
        }


        /// <summary>
        /// Löschen von E-Rezepten
        /// </summary>
        public override DiMusOperationStatus CancelDiMus(List<SignedDocumentDTO> documentsToCancel)
        {
            // The empty check comes before AssertInitialisation, so an empty list returns an Error
            // status without touching manager state. Every failure path in this method returns a
            // status rather than showing a message box.
            if (documentsToCancel.IsNullOrEmpty())
            {
                return new DiMusOperationStatus
                {
                    Details = $"Keine zu löschenden Verordnungen vorhanden",
                    OutCome = DiMusOperationOutcome.Error
                };
            }

            AssertInitialisation();

            var _ServerPmService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>();
            // Same annex-or-ID choice as the other operations for initialising the connector.
            long careCostCenterToUse = _currentCostCenter is CostCenterAnnex anex ? anex.AnnexID : _currentCostCenter.ID;

            var connSrvce = new TIConnectorClientService();
            var success = connSrvce.TryToInitializeConfigAndContext(
                careCostCenterToUse, _currentCareProvider.ID);
            if (!success)
            {
                return new DiMusOperationStatus
                {
                    Details = "Der Konnektordienst konnte nicht initialisiert werden. Bitte legen Sie zuerst eine oder mehrere Zuordnungen an.",
                    OutCome = DiMusOperationOutcome.Error
                };
            }


            // Die Löschen-Operationen für alle zu löschenden Verordnungen anstoßen
            int totalERezepsCount = documentsToCancel.Count;
            // Two counters: countERezeptsTryingDelete is the one-based position for error text,
            // successfullyactionedERezeptsCount drives the final outcome.
            int countERezeptsTryingDelete = 0;
            int successfullyactionedERezeptsCount = 0;

            foreach (var eRezept in documentsToCancel)
            {
                countERezeptsTryingDelete++;

                string accessCode = eRezept.AccessCode;
                string taskID = eRezept.TaskID;
                // The pseudonym is not chained here; each abort request sends "0".
                string nutzerPseudonym = "0";

                // A new IdP token is requested for every document. A missing token aborts the
                // whole method with the position, for example "Verordnung 2 von 3", while
                // documents already cancelled stay saved as deleted.
                string accessToken = connSrvce.GetIDPToken(IdpApplication.eRezept);

                if (string.IsNullOrEmpty(accessToken))
                {
                    return new DiMusOperationStatus
                    {
                        Details = $"Abrufen des Access-Tokens nicht erfolgreich (Verordnung {countERezeptsTryingDelete} von {totalERezepsCount})",
                        OutCome = DiMusOperationOutcome.Error
                    };
                }

                // A false result only lowers the success count; the loop goes on with the next
                // document.
                bool result = connSrvce.Abort_eRezeptTask(accessToken, taskID, accessCode, nutzerPseudonym);

                if (result)
                {
                    successfullyactionedERezeptsCount++;
                    // The deletion timestamp is written and saved only after the server abort
                    // succeeded, so the database never marks a task deleted that is still active
                    // on the server.
                    eRezept.Deleted = DateTime.Now;
                    long idOfSaveAction = _ServerPmService.SaveSignedDocument(eRezept);
                }
            }

            // All cancelled gives OK with empty details, none cancelled gives Error, and some
            // cancelled gives Warning.
            if (successfullyactionedERezeptsCount == totalERezepsCount)
            {
                return new DiMusOperationStatus { Details = string.Empty, OutCome = DiMusOperationOutcome.OK };
            }
            else
            {
                string errorDetails = "Fehler beim Stornieren des eRezepts.";
                if (totalERezepsCount > 1)
                {
                    // For more than one document the text names the count. With 3 documents and 2
                    // aborted it reads "1 von 3 Verordnungen konnten nicht storniert werden" and
                    // the outcome is Warning.
                    errorDetails = $"Fehler beim Stornieren des eRezepts: {totalERezepsCount - successfullyactionedERezeptsCount} von {totalERezepsCount} Verordnungen konnten nicht storniert werden.";
                }

                if (successfullyactionedERezeptsCount == 0) // Keine storniert
                {
                    return new DiMusOperationStatus
                    {
                        Details = errorDetails,
                        OutCome = DiMusOperationOutcome.Error
                    };
                }
                else // Einige storniert
                {
                    return new DiMusOperationStatus
                    {
                        Details = errorDetails,
                        OutCome = DiMusOperationOutcome.Warning
                    };
                }
            }
        }


        /// <summary>
        /// Drucken Sie Patientenkopien von E-Rezepten
        /// 
        /// Die Liste documentsToPrint enthält für jede Verordnung einen SignedDocumentDTO-Eintrag.
        /// Wenn eine Gruppe von z.B. drei Verordnungen (verteilt auf ein bis drei XML-Dokumente) auf der gleichen Patientenkopie stehen soll,
        /// müssen in der Schleife alle drei Verordnungen zusammen in ein Formular eRezeptPatientCopyRev1 gesteckt werden.
        /// </summary>
        public override DiMusOperationStatus PrintDiMus(List<SignedDocumentDTO> documentsToPrint)
        {
            // Mirrors CancelDiMus: an empty list gives an Error status before AssertInitialisation
            // runs.
            if (documentsToPrint.IsNullOrEmpty())
            {
                return new DiMusOperationStatus
                {
                    Details = $"Keine zu druckenden Verordnungen vorhanden",
                    OutCome = DiMusOperationOutcome.Error
                };
            }

            AssertInitialisation();

            // Starts as OK and changes only when PrintPatientCopy throws, so a run with no
            // exception reports success.
            DiMusOperationStatus status = new DiMusOperationStatus();
            status.OutCome = DiMusOperationOutcome.OK;

            try
            {
                // Any exception from form creation or printing becomes the status details instead
                // of propagating to the caller.
                PrintPatientCopy(documentsToPrint);
            }
            catch(Exception ex)
            {
                status.Details = ex.GetStackedExceptionMessage();
                status.OutCome = DiMusOperationOutcome.Error;
            }

            return status;
        }

        #endregion

        #region Private Construction Helpers

        /// <summary>
        /// Builds the prescription documents from the form according to the prescription-type radio
        /// group. "normal" gives one document per filled medication slot (or several for a multiple
        /// prescription), "freetext" gives at most one, and "composition" gives exactly one
        /// compounding document. Every document gets its own frame and its own request object.
        /// </summary>
        private List<eRPDocument> Build_eRPs()
        {
            // Each array holds the control IDs of the three medication slots, so index i always
            // refers to the same slot in every array.
            string[] _AutIdemIdentifier = new string[3] { "autIdem1", "autIdem2", "autIdem3" };
            string[] _ImpfstoffIdentifier = new string[3] { "impfstoff1", "impfstoff2", "impfstoff3" };
            string[] _MengeIdentifier = new string[3] { "menge1", "menge2", "menge3" };
            string[] _MengeEinheitIdentifier = new string[3] { "tbEinheit1", "tbEinheit2", "tbEinheit3" };
            string[] _MedicationSelectorIdentifier = new string[3] { "medSel1", "medSel2", "medSel3" };
            string[] _TakingPlanTextboxIdentifier = new string[3] { "einnahmeplan1", "einnahmeplan2", "einnahmeplan3" };
            string[] _AbgabehinweisTextboxIdentifier = new string[3] { "abgabe1", "abgabe2", "abgabe3" };
            string[] _DarreichungsformTextboxIdentifier = new string[3] { "tbDaFo1", "tbDaFo2", "tbDaFo3" };
            string[] _tbMuEFTIdentifier = new string[3] { "tbMuEFT1", "tbMuEFT2", "tbMuEFT3" };
            // The three radio buttons of the prescription-type group; the value read from them
            // selects which of the three branches below runs.
            string[] _VerordnungsartIdentifier = new string[3] { "rbVerordnungsartNormal", "rbVerordnungsartFreetext", "rbVerordnungsartRezeptur" };
            string[] _MehrfachVOCheckBoxIdentifier = new string[3] { "chbMehrfachVO1", "chbMehrfachVO2", "chbMehrfachVO3" };
            string[] _MehrfachVOLabelsIdentifier = new string[3] { "lblMehrfachVODetails1", "lblMehrfachVODetails2", "lblMehrfachVODetails3" };


            string DatumControlIdentifier = "Datum";
            string freeTextStuffIdentifier = "freetext";

            List<eRPDocument> eRPs = new List<eRPDocument>();

            // Taken from the latest card regardless of the current Schein, and passed as the payer
            // IK into every coverage built below.
            string cardHolderIKToUseEffective = GetHZVPseudoIKIfNecessary(_currentPatient.PatientID, _currentPatient.GetLatestKvk());

            // A null selected date is allowed and flows through as a null issue date into the
            // frame and the requests.
            DateTimePicker dt = _formInstance.FindByIdAndCast<DateTimePicker>(DatumControlIdentifier);
            DateTime? tempDt = dt.SelectedDate;

            string groupValue = GetGroupValueOfRadioButton(_VerordnungsartIdentifier);           // normal, freetext, composition
            // genData is used only for its accident flag, to decide whether the frame's coverage
            // is built as BG. Each prescription calls GetGeneralData again to get a request object
            // of its own.
            eRPMedicationRequest genData = GetGeneralData(tempDt);

            if (string.Compare(groupValue, "normal", true) == 0)
            {
                List<string> PCNlist = new List<string>();
                List<PackageData> PzDsWithData = null;

                // Iterates the three fixed slots; empty selectors are skipped, so the number of
                // documents depends on how many slots hold a medication.
                for (int i = 0; i < 3; i++)
                {
                    MedicationSelector ms = _formInstance.FindByIdAndCast<MedicationSelector>(_MedicationSelectorIdentifier[i]);
                    if (ms.HasMedication)
                    {
                        // The isBG flag is true only for work accident or occupational disease;
                        // BuildFHIRCoverage additionally requires a BG Schein before it uses the
                        // BG payer.
                        eRPDocument eRP_Frame = build_eRPFrame(tempDt, cardHolderIKToUseEffective, 
                            (genData.Unfallkennzeichen == Accident_Type.Arbeitsunfall || genData.Unfallkennzeichen == Accident_Type.Berufskrankheit));

                        // A valid PZN makes this a PZN prescription; without one the slot becomes
                        // a free-text prescription in the else branch.
                        if (ms.Medication.HasValidPcn)
                        {
                            eRPMedicationPZN eRPmedPZN = ms.Medication.ToFHIRMedicationPZN();
                            // The PZN is collected so that package details for all slots can be
                            // fetched in a single catalog request after the loop.
                            PCNlist.Add(ms.Medication.Pcn);

                            CheckBox impfstoff = _formInstance.FindByIdAndCast<CheckBox>(_ImpfstoffIdentifier[i]);
                            // A missing vaccine checkbox leaves IsVaccination at whatever the PZN
                            // conversion set.
                            if (impfstoff != null) { eRPmedPZN.IsVaccination = impfstoff.Checked; }

                            // Verordnung
                            eRPMedicationRequest eRP_Med = GetGeneralData(tempDt);

                            // Austausch erlaubt?
                            var autIdem = _formInstance.FindByIdAndCast<CheckBox>(_AutIdemIdentifier[i]);
                            // The form's checkbox means "no substitution", so it is inverted:
                            // checked gives AutIdemErlaubt false.
                            if (autIdem != null) { eRP_Med.AutIdemErlaubt = !(autIdem.Checked); }

                            FHIRDispenseRequest dispReq = new FHIRDispenseRequest();
                            // Menge
                            var menge = _formInstance.FindByIdAndCast<TextBox>(_MengeIdentifier[i]);
                            // Quantity falls back to 1 when the field is missing, empty or not a
                            // number; "2" gives 2, and "zwei" gives 1.
                            if (menge != null && !string.IsNullOrEmpty(menge.Text))
                            {
                                if (double.TryParse(menge.Text, out double dIntResultTemp))
                                {
                                    dispReq.Quantity = dIntResultTemp;
                                    eRP_Med.DispenseRequest = dispReq;
                                }
                                else
                                {
                                    dispReq.Quantity = 1;
                                    eRP_Med.DispenseRequest = dispReq;
                                }
                            }
                            else
                            {
                                dispReq.Quantity = 1;
                                eRP_Med.DispenseRequest = dispReq;
                            }

                            // Einnahmehinweis
                            var tp = _formInstance.FindByIdAndCast<TextBox>(_TakingPlanTextboxIdentifier[i]);
                            // The dosage text is always attached when the textbox exists, and
                            // HasDosierungsanweisung simply reflects whether it is empty.
                            if (tp != null)
                            {
                                string dosierung = tp.Text;

                                FHIRDosage fhirDos = new FHIRDosage();
                                fhirDos.Dosierungsanweisung = dosierung;
                                fhirDos.HasDosierungsanweisung = !string.IsNullOrEmpty(dosierung);
                                eRP_Med.DosageInstruction = fhirDos;
                            }
                            else
                            {
                                // Fehler im Formular-Design
                                FHIRDosage fhirDos = new FHIRDosage();
                                fhirDos.HasDosierungsanweisung = false;
                                eRP_Med.DosageInstruction = fhirDos;
                            }

                            // Abgabehinweis
                            var abgabe = _formInstance.FindByIdAndCast<TextBox>(_AbgabehinweisTextboxIdentifier[i]);
                            // A dispensing note is only set when text was entered, so empty input
                            // leaves the request's default unchanged.
                            if (abgabe != null && !string.IsNullOrEmpty(abgabe.Text))
                            {
                                eRP_Med.Abgabehinweis = abgabe.Text;
                            }

                            // The request references the medication, coverage, patient and
                            // practitioner resources by their IDs; these must match the resources
                            // placed in the same frame.
                            eRP_Med.Medication_ref_GUID = eRPmedPZN.Id;
                            eRP_Med.KVV_ref_GUID = eRP_Frame.KVVResource.Id;
                            eRP_Med.Patient_ref_GUID = eRP_Frame.PatientResource.Id;
                            eRP_Med.Practitioner_ref_GUID = eRP_Frame.BehandlerResource.Id;

                            eRP_Frame.MedicationRessource = eRPmedPZN;
                            eRP_Frame.VerordnungsRessource = eRP_Med;

                            // testen, ob es eine Mehrfachverordnung ist.
                            var chbMehrfachVO = _formInstance.FindByIdAndCast<CheckBox>(_MehrfachVOCheckBoxIdentifier[i]);
                            if (chbMehrfachVO != null && chbMehrfachVO.Checked == true)
                            {
                                var lblDetails = _formInstance.FindByIdAndCast<Label>(_MehrfachVOLabelsIdentifier[i]);
                                if (lblDetails != null && !string.IsNullOrEmpty(lblDetails.Text))
                                {
                                    // The label holds ";"-separated periods, and empty pieces are
                                    // dropped, so a trailing ";" does not add an extra period.
                                    string[] lblSplit = lblDetails.Text.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

                                    if (lblSplit != null && lblSplit.Length > 0)
                                    {
                                        int iNumberOfRepetitions = lblSplit.Length;
                                        // A single period is not treated as a multiple
                                        // prescription; the plain frame is added once.
                                        if (iNumberOfRepetitions < 2)
                                        {
                                            eRPs.Add(eRP_Frame);
                                        }
                                        else
                                        {
                                            // Liste der Datumsangaben als Texte sortieren
                                            List<string> lbl = new List<string>(lblSplit);
                                            // Sorted with the default string comparison on the
                                            // whole entry text, including its first two
                                            // characters, and the counters below follow this
                                            // order.
                                            lbl.Sort();

                                            // One GUID per slot, shared by every part, so all
                                            // parts can be recognised as one multiple
                                            // prescription.
                                            string mehrfachVOGroupGuidString = Guid.NewGuid().ToString();
                                            for (int j = 0; j < lbl.Count; j++)
                                            {
                                                string[] tempString = lbl[j].Split('-');
                                                if (!tempString.IsNullOrEmpty())
                                                {
                                                    // The first two characters of each entry are dropped
                                                    // before the start date is parsed as dd.MM.yyyy; the
                                                    // text after the first "-" is the end date.
                                                    string sVonDatum = tempString[0].Substring(2);
                                                    DateTime.TryParseExact(sVonDatum, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime TVonDatum);

                                                    string sBisDatum = tempString[1];

                                                    DateTime? TBisDatum = null;
                                                    if (!string.IsNullOrEmpty(sBisDatum))
                                                    {
                                                        if (DateTime.TryParseExact(sBisDatum, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime TBisDatumNotNullable))
                                                            TBisDatum = TBisDatumNotNullable;
                                                    }

                                                    // Each part is a clone of the slot's frame with a
                                                    // fresh document ID, so the parts share resources
                                                    // but not identity.
                                                    eRPDocument mehrfachVo_eRPdocument = (eRPDocument)eRP_Frame.Clone();
                                                    mehrfachVo_eRPdocument.Id = Guid.NewGuid().ToString();

                                                    // A new request is built and the relevant fields of
                                                    // the frame's request are copied onto it, so each
                                                    // part gets its own multiple-prescription fields
                                                    // while the copied values come from the slot's
                                                    // request.
                                                    eRPMedicationRequest mehrfachVo_eRPMedicationRequest = new eRPMedicationRequest(tempDt);

                                                    mehrfachVo_eRPMedicationRequest.Abgabehinweis = mehrfachVo_eRPdocument.VerordnungsRessource.Abgabehinweis;
                                                    mehrfachVo_eRPMedicationRequest.AutIdemErlaubt = mehrfachVo_eRPdocument.VerordnungsRessource.AutIdemErlaubt;
                                                    mehrfachVo_eRPMedicationRequest.BVG = mehrfachVo_eRPdocument.VerordnungsRessource.BVG;
                                                    mehrfachVo_eRPMedicationRequest.DispenseRequest = mehrfachVo_eRPdocument.VerordnungsRessource.DispenseRequest;
                                                    mehrfachVo_eRPMedicationRequest.DosageInstruction = mehrfachVo_eRPdocument.VerordnungsRessource.DosageInstruction;
                                                    mehrfachVo_eRPMedicationRequest.ImplicitRules = mehrfachVo_eRPdocument.VerordnungsRessource.ImplicitRules;
                                                    mehrfachVo_eRPMedicationRequest.KVV_ref_GUID = mehrfachVo_eRPdocument.VerordnungsRessource.KVV_ref_GUID;
                                                    mehrfachVo_eRPMedicationRequest.Language = mehrfachVo_eRPdocument.VerordnungsRessource.Language;
                                                    mehrfachVo_eRPMedicationRequest.Medication_ref_GUID = mehrfachVo_eRPdocument.VerordnungsRessource.Medication_ref_GUID;
                                                    mehrfachVo_eRPMedicationRequest.Mehrfachverordnung = true;
                                                    mehrfachVo_eRPMedicationRequest.MehrfachverordnungID = mehrfachVOGroupGuidString;   // d.h. für alle Verordnungen der Gruppe gleich
                                                    // Redeemable-from is the parsed start date, or the
                                                    // issue date when parsing failed; redeemable-until
                                                    // stays null when the end text is empty or
                                                    // unparsable.
                                                    mehrfachVo_eRPMedicationRequest.MehrfachVOEinloesbarAb = (TVonDatum != DateTime.MinValue) ? TVonDatum : tempDt;
                                                    mehrfachVo_eRPMedicationRequest.MehrfachVOEinloesbarBis = TBisDatum;
                                                    // Length and counter give the part's place in the
                                                    // group: with three periods the parts become 1 of 3,
                                                    // 2 of 3 and 3 of 3 in sorted order.
                                                    mehrfachVo_eRPMedicationRequest.MehrfachVOLength = lbl.Count;
                                                    mehrfachVo_eRPMedicationRequest.MehrfachVOZaehler = j + 1;
                                                    mehrfachVo_eRPMedicationRequest.Meta = mehrfachVo_eRPdocument.VerordnungsRessource.Meta;
                                                    mehrfachVo_eRPMedicationRequest.Noctu = mehrfachVo_eRPdocument.VerordnungsRessource.Noctu;
                                                    mehrfachVo_eRPMedicationRequest.Patient_ref_GUID = mehrfachVo_eRPdocument.VerordnungsRessource.Patient_ref_GUID;
                                                    mehrfachVo_eRPMedicationRequest.Practitioner_ref_GUID = mehrfachVo_eRPdocument.VerordnungsRessource.Practitioner_ref_GUID;
                                                    mehrfachVo_eRPMedicationRequest.RequestIntent = mehrfachVo_eRPdocument.VerordnungsRessource.RequestIntent;
                                                    mehrfachVo_eRPMedicationRequest.RequestStatus = mehrfachVo_eRPdocument.VerordnungsRessource.RequestStatus;
                                                    mehrfachVo_eRPMedicationRequest.Resourcename = mehrfachVo_eRPdocument.VerordnungsRessource.Resourcename;
                                                    mehrfachVo_eRPMedicationRequest.Unfallbetrieb = mehrfachVo_eRPdocument.VerordnungsRessource.Unfallbetrieb;
                                                    mehrfachVo_eRPMedicationRequest.Unfallkennzeichen = mehrfachVo_eRPdocument.VerordnungsRessource.Unfallkennzeichen;
                                                    mehrfachVo_eRPMedicationRequest.Unfalltag = mehrfachVo_eRPdocument.VerordnungsRessource.Unfalltag;
                                                    mehrfachVo_eRPMedicationRequest.Zuzahlung = mehrfachVo_eRPdocument.VerordnungsRessource.Zuzahlung;

                                                    mehrfachVo_eRPdocument.VerordnungsRessource = mehrfachVo_eRPMedicationRequest;

                                                    eRPs.Add(mehrfachVo_eRPdocument);
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                eRPs.Add(eRP_Frame);
                            }
                        }
                        else
                        {
                            // Freitextverordnung
                            // **************************
                            eRPMedicationFreetext freeText = new eRPMedicationFreetext();
                            // The selector's display text becomes the free-text prescription, and
                            // the slot's dosage-form textbox adds an optional free-text dosage
                            // form.
                            freeText.Freitextverordnung = ms.Medication.DisplayText;

                            TextBox tb = _formInstance.FindByIdAndCast<TextBox>(_DarreichungsformTextboxIdentifier[i]);
                            if (tb != null && !string.IsNullOrEmpty(tb.Text))
                            {
                                freeText.DarreichungsFormFreitext = tb.Text;
                            }

                            // Verordnung
                            eRPMedicationRequest eRP_Med = GetGeneralData(tempDt);

                            // Austausch erlaubt?
                            var autIdem = _formInstance.FindByIdAndCast<CheckBox>(_AutIdemIdentifier[i]);
                            if (autIdem != null) { eRP_Med.AutIdemErlaubt = !(autIdem.Checked); }
                            FHIRDispenseRequest dispReq = new FHIRDispenseRequest();
                            // Free-text medications in a slot always get quantity 1; the slot's
                            // amount field is not read in this branch.
                            dispReq.Quantity = 1;
                            eRP_Med.DispenseRequest = dispReq;

                            eRP_Med.Medication_ref_GUID = freeText.Id;
                            eRP_Med.KVV_ref_GUID = eRP_Frame.KVVResource.Id;
                            eRP_Med.Patient_ref_GUID = eRP_Frame.PatientResource.Id;
                            eRP_Med.Practitioner_ref_GUID = eRP_Frame.BehandlerResource.Id;

                            eRP_Frame.MedicationRessource = freeText;
                            eRP_Frame.VerordnungsRessource = eRP_Med;

                            eRPs.Add(eRP_Frame);

                            // **************************
                        }
                    }
                }

                // Packungsdetails holen (Normgroesse, Anz Pkgs einer Normgroesse...)
                if (!PCNlist.IsNullOrEmpty())
                {
                    // Runs after the loop so that one catalog request covers every PZN; a null or
                    // empty result leaves the PZN medications without package details.
                    PzDsWithData = GetPackageDetailsForPCNs(PCNlist);

                    // Packungsdetails einsetzen
                    if (!PzDsWithData.IsNullOrEmpty())
                    {
                        foreach (var eRP in eRPs)
                        {
                            // Nur PZN-Verordnungen
                            if (!(eRP.MedicationRessource is eRPMedicationPZN))
                                continue;

                            // Matched by case-insensitive PZN comparison. Multiple-prescription
                            // parts are matched too, because their clones still hold the slot's
                            // PZN medication.
                            PackageData details = PzDsWithData.Find(delegate (PackageData det) { return (string.Compare(det.PCN, ((eRPMedicationPZN)eRP.MedicationRessource).PZN, true) == 0); });
                            if (details != null)
                            {
                                var eRPmedPZN = eRP.MedicationRessource as eRPMedicationPZN;
                                if (eRPmedPZN != null)
                                {
                                    // The catalog amount is divided by 100, so a stored 2000
                                    // becomes 20; unit, norm size and dosage-form code are copied
                                    // alongside.
                                    eRPmedPZN.PackungsMenge = details.AmountNumeric / 100;
                                    eRPmedPZN.PackungsMengeEinheit = details.Unit;
                                    eRPmedPZN.Packungsgroesse = MarshallNormsizes(details.NormSize);
                                    eRPmedPZN.DarreichungsFormCode = details.DaFo;

                                    // The item count is stored as text and only when positive, so
                                    // a zero count leaves the field unset.
                                    if (details.PackageItemCount > 0)
                                        eRPmedPZN.PackungsgroessenachAbgeteilterMenge = details.PackageItemCount.ToString();

                                    if (!string.IsNullOrEmpty(details.NameForRecipe))
                                    {
                                        // The trade name is capped at 50 characters, preferring
                                        // the name intended for prescriptions and falling back to
                                        // the plain catalog name.
                                        if (details.NameForRecipe.Length > 50)
                                        {
                                            eRPmedPZN.Handelsname = details.NameForRecipe.Substring(0, 50);
                                        }
                                        else
                                        {
                                            eRPmedPZN.Handelsname = details.NameForRecipe;
                                        }
                                    }
                                    else
                                    {
                                        if (details.Name.Length > 50)
                                        {
                                            eRPmedPZN.Handelsname = details.Name.Substring(0, 50);
                                        }
                                        else
                                        {
                                            eRPmedPZN.Handelsname = details.Name;
                                        }
                                    }

                                    // Active ingredients are added only when a denominator and its
                                    // unit exist, and an ingredient code already present is not
                                    // added twice.
                                    if (details.AllActiveIngredients != null && details.AllActiveIngredients.Count > 0)
                                    {
                                        foreach (CompositionEntry ce in details.AllActiveIngredients)
                                        {
                                            // Duplicates are detected by WirkStoffCode compared
                                            // with AskNumber; entries without a code never count
                                            // as duplicates.
                                            if (eRPmedPZN.Ingredients != null && eRPmedPZN.Ingredients.Count > 0 && eRPmedPZN.Ingredients.Exists(delegate (eRPMedicamentPZNIngredient p) { return p.WirkStoffCode != null && p.WirkStoffCode.Equals(ce.AskNumber); }) == true)
                                                continue;

                                            if (string.IsNullOrEmpty(ce.Denominator) || string.IsNullOrEmpty(ce.DenominatorUnit))
                                                continue;

                                            if (eRPmedPZN.Ingredients == null) eRPmedPZN.Ingredients = new List<eRPMedicamentPZNIngredient>();

                                            eRPMedicamentPZNIngredient tempIngred = new eRPMedicamentPZNIngredient();
                                            tempIngred.WirkStoff = ce.Molecule;
                                            tempIngred.WirkStoffCode = ce.AskNumber;
                                            tempIngred.WirkstaerkeNumerator = ce.Numerator;
                                            tempIngred.WirkstaerkeEinheitNumerator = ce.NumeratorUnit;
                                            tempIngred.WirkstaerkeDenominator = ce.Denominator;
                                            tempIngred.WirkstaerkeEinheitDenominator = ce.DenominatorUnit;

                                            eRPmedPZN.Ingredients.Add(tempIngred);
                                        }
                                    }

                                    // Additive fallback, only when no active ingredient made it
                                    // in: the first additive with a name and a numerator becomes
                                    // the single ingredient.
                                    if ((eRPmedPZN.Ingredients == null || eRPmedPZN.Ingredients.Count == 0) && details.Additives != null && details.Additives.Count > 0)
                                    {
                                        CompositionEntry ce = details.Additives.Find(delegate (CompositionEntry p) { return (!(string.IsNullOrEmpty(p.Molecule)) && !(string.IsNullOrEmpty(p.Numerator))); });

                                        if (ce != null && (eRPmedPZN.Ingredients == null || eRPmedPZN.Ingredients.Count == 0 || eRPmedPZN.Ingredients.Exists(delegate (eRPMedicamentPZNIngredient p) { return p.WirkStoffCode != null && p.WirkStoffCode.Equals(ce.AskNumber); }) == false))
                                        {
                                            if (eRPmedPZN.Ingredients == null) eRPmedPZN.Ingredients = new List<eRPMedicamentPZNIngredient>();

                                            eRPMedicamentPZNIngredient tempIngred = new eRPMedicamentPZNIngredient();
                                            tempIngred.WirkStoff = ce.Molecule;
                                            tempIngred.WirkStoffCode = ce.AskNumber;
                                            tempIngred.WirkstaerkeNumerator = ce.Numerator;

                                            // Empty or "0" strength values become "1" on both
                                            // sides of the ratio, so numerator and denominator are
                                            // always set.
                                            if (string.IsNullOrEmpty(tempIngred.WirkstaerkeNumerator))
                                                tempIngred.WirkstaerkeNumerator = "1";
                                            else if (tempIngred.WirkstaerkeNumerator.Equals("0"))
                                                tempIngred.WirkstaerkeNumerator = "1";

                                            // The numerator unit falls back to the additive's
                                            // general unit and then to "Stück"; the denominator
                                            // unit falls back directly to "Stück".
                                            if (!string.IsNullOrEmpty(ce.NumeratorUnit))
                                            { tempIngred.WirkstaerkeEinheitNumerator = ce.NumeratorUnit; }
                                            else if (!string.IsNullOrEmpty(ce.Unit))
                                            { tempIngred.WirkstaerkeEinheitNumerator = ce.Unit; }
                                            else
                                            { tempIngred.WirkstaerkeEinheitNumerator = "Stück"; }

                                            tempIngred.WirkstaerkeDenominator = ce.Denominator;
                                            if (string.IsNullOrEmpty(tempIngred.WirkstaerkeDenominator))
                                                tempIngred.WirkstaerkeDenominator = "1";
                                            else if (tempIngred.WirkstaerkeDenominator.Equals("0"))
                                                tempIngred.WirkstaerkeDenominator = "1";

                                            if (!string.IsNullOrEmpty(ce.DenominatorUnit))
                                            { tempIngred.WirkstaerkeEinheitDenominator = ce.DenominatorUnit; }
                                            else
                                            { tempIngred.WirkstaerkeEinheitDenominator = "Stück"; }


                                            eRPmedPZN.Ingredients.Add(tempIngred);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (string.Compare(groupValue, "freetext", true) == 0)
            {
                // Free-text mode produces a document only when the single free-text box contains
                // text; otherwise the method returns an empty list.
                TextBox ft = _formInstance.FindByIdAndCast<TextBox>(freeTextStuffIdentifier);

                if (ft != null && !string.IsNullOrEmpty(ft.Text))
                {
                    eRPDocument eRP_Frame = build_eRPFrame(tempDt, cardHolderIKToUseEffective, 
                        (genData.Unfallkennzeichen == Accident_Type.Arbeitsunfall || genData.Unfallkennzeichen == Accident_Type.Berufskrankheit));
                    eRPMedicationFreetext eRPFree = new eRPMedicationFreetext();
                    eRPFree.Freitextverordnung = ft.Text;

                    // The dosage form is read from the third slot's dosage-form box, not from a
                    // separate control.
                    TextBox tb = _formInstance.FindByIdAndCast<TextBox>("tbDaFo3");
                    if (tb != null && !string.IsNullOrEmpty(tb.Text))
                    {
                        eRPFree.DarreichungsFormFreitext = tb.Text;
                    }

                    eRPMedicationRequest eRP_Med = GetGeneralData(tempDt);
                    // Substitution is always allowed for free-text and compounding prescriptions,
                    // and the quantity is fixed at 1.
                    eRP_Med.AutIdemErlaubt = true;

                    // Menge
                    FHIRDispenseRequest dispReq = new FHIRDispenseRequest();
                    dispReq.Quantity = 1;
                    eRP_Med.DispenseRequest = dispReq;

                    eRP_Med.Medication_ref_GUID = eRPFree.Id;
                    eRP_Med.KVV_ref_GUID = eRP_Frame.KVVResource.Id;
                    eRP_Med.Patient_ref_GUID = eRP_Frame.PatientResource.Id;
                    eRP_Med.Practitioner_ref_GUID = eRP_Frame.BehandlerResource.Id;

                    // Dosage and dispensing note come from the first slot's textboxes.
                    TextBox tp = _formInstance.FindByIdAndCast<TextBox>(_TakingPlanTextboxIdentifier[0]);
                    if (tp != null)
                    {
                        string dosierung = tp.Text;

                        if (string.IsNullOrEmpty(tp.Text))
                        {
                            // An empty dosage is replaced by the fixed text "Dj", so
                            // HasDosierungsanweisung is true whenever the textbox exists.
                            dosierung = "Dj";
                        }

                        FHIRDosage fhirDos = new FHIRDosage();
                        fhirDos.Dosierungsanweisung = dosierung;
                        fhirDos.HasDosierungsanweisung = true;
                        eRP_Med.DosageInstruction = fhirDos;
                    }
                    else
                    {
                        // Fehler im Formular-Design
                        FHIRDosage fhirDos = new FHIRDosage();
                        fhirDos.HasDosierungsanweisung = false;
                        eRP_Med.DosageInstruction = fhirDos;
                    }

                    TextBox tpAH = _formInstance.FindByIdAndCast<TextBox>(_AbgabehinweisTextboxIdentifier[0]);
                    if (tpAH != null && !string.IsNullOrEmpty(tpAH.Text))
                    {
                        eRP_Med.Abgabehinweis = tpAH.Text;
                    }

                    eRP_Frame.MedicationRessource = eRPFree;
                    eRP_Frame.VerordnungsRessource = eRP_Med;

                    eRPs.Add(eRP_Frame);
                }
            }
            else if (string.Compare(groupValue, "composition", true) == 0)
            {
                // Eine Rezeptur
                // **************************
                eRPDocument eRP_Frame = build_eRPFrame(tempDt, cardHolderIKToUseEffective, 
                    (genData.Unfallkennzeichen == Accident_Type.Arbeitsunfall || genData.Unfallkennzeichen == Accident_Type.Berufskrankheit));

                // One compounding medication whose ingredient list collects up to three filled
                // slots.
                eRPMedicationCompounding eRPComp = new eRPMedicationCompounding();

                for (int i = 0; i < 3; i++)
                {
                    MedicationSelector ms = _formInstance.FindByIdAndCast<MedicationSelector>(_MedicationSelectorIdentifier[i]);
                    if (ms.HasMedication)
                    {
                        eRPIngredient ing = new eRPIngredient();
                        ing.WirkstoffOrHandelsName = ms.Medication.DisplayText;

                        // A valid PZN is stored as the ingredient number; without one, the slot's
                        // dosage-form text is stored as an extension instead.
                        if (ms.Medication.HasValidPcn)
                        {
                            ing.WirkstoffnummerOrPZN = ms.Medication.Pcn;
                        }
                        else
                        {
                            var tb = _formInstance.FindByIdAndCast<TextBox>(_DarreichungsformTextboxIdentifier[i]);
                            if (tb != null && !string.IsNullOrEmpty(tb.Text))
                            {
                                ing.DarreichungsformFreitextExtension = tb.Text;
                            }
                        }

                        var tb1 = _formInstance.FindByIdAndCast<TextBox>(_tbMuEFTIdentifier[i]);
                        if (tb1 != null && !string.IsNullOrEmpty(tb1.Text))
                        {
                            ing.MengeFreitextExtension = tb1.Text;
                        }

                        var tb2 = _formInstance.FindByIdAndCast<TextBox>(_MengeIdentifier[i]);
                        var tb3 = _formInstance.FindByIdAndCast<TextBox>(_MengeEinheitIdentifier[i]);
                        // Strength or amount is taken only when both the amount and its unit are
                        // filled; a value without a unit is ignored.
                        if (tb2 != null && !string.IsNullOrEmpty(tb2.Text) && tb3 != null && !string.IsNullOrEmpty(tb3.Text))
                        {
                            ing.WirkstaerkeOrMenge = tb2.Text;
                            ing.WirkstaerkeOrMengeEinheit = tb3.Text;
                        }

                        eRPComp.Ingredients.Add(ing);
                    }
                }

                // Name der Rezeptur
                string Rezepturname = FormPluginSet.GetValueOfTextBox(_formInstance, "tbRezepturName");
                // Each compounding attribute from the form is set only when non-empty, so the
                // object's defaults stay for blank fields.
                if (!string.IsNullOrEmpty(Rezepturname))
                {
                    eRPComp.Rezepturname = Rezepturname;
                }

                // Gesamtmenge
                string GesamtMenge = FormPluginSet.GetValueOfTextBox(_formInstance, "tbGesamtMenge");
                if (!string.IsNullOrEmpty(GesamtMenge))
                {
                    eRPComp.GesamtMenge = GesamtMenge;
                }

                // Einheit Gesamtmenge
                string GesamtMengeEinheit = FormPluginSet.GetValueOfTextBox(_formInstance, "tbEinheitGesamtmenge");
                if (!string.IsNullOrEmpty(GesamtMengeEinheit))
                {
                    eRPComp.GesamtMengeEinheit = GesamtMengeEinheit;
                }

                // Herstellungsanweisung
                string Herstellungsanweisung = FormPluginSet.GetValueOfTextBox(_formInstance, "tbHerstAnweisung");
                if (!string.IsNullOrEmpty(Herstellungsanweisung))
                {
                    eRPComp.Herstellungsanweisung = Herstellungsanweisung;
                }

                // Verpackung Freitext
                string VerpackungFreitext = FormPluginSet.GetValueOfTextBox(_formInstance, "tbVerpackung");
                if (!string.IsNullOrEmpty(VerpackungFreitext))
                {
                    eRPComp.VerpackungFreitext = VerpackungFreitext;
                }

                string DarFo = FormPluginSet.GetValueOfTextBox(_formInstance, "tbDaFoRezeptur");
                if (!string.IsNullOrEmpty(DarFo))
                {
                    eRPComp.DarreichungsFormFreitext = DarFo;
                }


                // Verordnungsressource

                eRPMedicationRequest eRP_Med = GetGeneralData(tempDt);
                // Compounding prescriptions always allow substitution and are never marked as
                // vaccination.
                eRP_Med.AutIdemErlaubt = true;
                eRPComp.IsVaccination = false;

                // Menge
                FHIRDispenseRequest dispReq = new FHIRDispenseRequest();
                dispReq.Quantity = 1;
                eRP_Med.DispenseRequest = dispReq;

                eRP_Med.Medication_ref_GUID = eRPComp.Id;
                eRP_Med.KVV_ref_GUID = eRP_Frame.KVVResource.Id;
                eRP_Med.Patient_ref_GUID = eRP_Frame.PatientResource.Id;
                eRP_Med.Practitioner_ref_GUID = eRP_Frame.BehandlerResource.Id;

                // Einnahmehinweis
                string EinnahmeOrGebrauchsAnweisung = FormPluginSet.GetValueOfTextBox(_formInstance, "tbGebrauchsAnweisung");
                // Instructions for use go into RezepturManual, and no DosageInstruction is set
                // when the field is empty.
                if (!string.IsNullOrEmpty(EinnahmeOrGebrauchsAnweisung))
                {
                    FHIRDosage dosage = new FHIRDosage();
                    dosage.RezepturManual = EinnahmeOrGebrauchsAnweisung;
                    eRP_Med.DosageInstruction = dosage;
                }

                eRP_Frame.MedicationRessource = eRPComp;
                eRP_Frame.VerordnungsRessource = eRP_Med;

                eRPs.Add(eRP_Frame);

                // **************************
            }

            return eRPs;
        }

        /// <summary>
        /// Builds the common frame shared by every prescription: document ID and licence number,
        /// timestamps, cost center, prescriber (with attester when required), patient, ASV team
        /// number, eGK status and coverage. Medication and request resources are added by the
        /// caller.
        /// </summary>
        private eRPDocument build_eRPFrame(DateTime? Ausstellungsdatum, string KassenIKToUse, bool isBG)
        {
            // Zunächst den Header: Wer kriegt die Verordnung?
            string sID = Get_eRPID();
            // The document ID comes from GenerateDummyPrescriptionId with
            // RezeptArtForPrescriptionId.Individuell; PrepareDiMus later sets PrescriptionId from
            // the server task.
            eRPDocument eRP = new eRPDocument(sID, AppRuntime.ContentManager.AVWG_LicenceNo(DateTime.Today));

            eRP.TimeStamp = DateTime.Now;

            // Ausstellungsdatum
            eRP.RpAusstellungsdatum = Ausstellungsdatum;

            // Eigenes Institut
            Dorrezo.Common.FHIR.DiMus_Common.FHIROrganization institution = _currentCostCenter.ToFHIROrganization();
            eRP.CostCenterResource = institution;

            // Verordner(in)
            if (_currentCareProvider == null)
            {
                // When no care provider is set, it is looked up by the number shown in the
                // "arztnr" label.
                var lblLANR = _formInstance.FindByIdAndCast<Dorrezo.Fxr.Elements.Label>("arztnr");
                if (lblLANR != null && !string.IsNullOrEmpty(lblLANR.Text))
                {
                    string arztnr = lblLANR.Text;
                    _currentCareProvider = CareProvider.FindByLANR(arztnr);
                }
            }

            FHIRPractitioner doctor = _currentCareProvider.ToFHIRPractitioner();
            eRP.BehandlerResource = doctor;

            // A doctor in training with a responsible supervisor gets that supervisor as attester.
            // If the substitute check below also applies, its supervisor replaces this one,
            // because it runs second.
            if (_currentCareProvider.IsArztInWeiterbildung && _currentCareProvider.CPID_VerantwortlicherFuerAIW > 0)
            {
                CareProvider vorgesetzter = CareProvider.FindByID(_currentCareProvider.CPID_VerantwortlicherFuerAIW);
                if (vorgesetzter != null)
                {
                    FHIRPractitioner vorgesetzterFHIR = vorgesetzter.ToFHIRPractitioner();
                    eRP.AttesterResource = vorgesetzterFHIR;
                }
            }

            if (_currentCareProvider.IsArztInVertretung && _currentCareProvider.CPID_VerantwortlicherFuerAIV > 0)
            {
                CareProvider vorgesetzter = CareProvider.FindByID(_currentCareProvider.CPID_VerantwortlicherFuerAIV);
                if (vorgesetzter != null)
                {
                    FHIRPractitioner vorgesetzterFHIR = vorgesetzter.ToFHIRPractitioner();
                    eRP.AttesterResource = vorgesetzterFHIR;
                }
            }

            // Adressat
            FHIRPatient patient = _currentPatient.ToFHIRPatient();
            eRP.PatientResource = patient;

            // Die ASV-Team-Nummer zur ersten LANR
            string lanr = _currentCareProvider.CareProviderNumbers.Items[0];
            // ASV numbers are taken only for the first listed LANR of the care provider.
            List<CareProviderASVNumberData> asvNummern = _currentCareProvider.CareProviderNumbers.ASVNumbersForLANR(lanr);
            if (!asvNummern.IsNullOrEmpty())
            {
                // Validity is checked against the issue date, or the current time when no date was
                // picked.
                DateTime erpDate = Ausstellungsdatum.HasValue ? Ausstellungsdatum.Value : DateTime.Now;
                foreach (var asvNummer in asvNummern)
                {
                    // Default, deleted, not-yet-valid and expired entries are skipped; the first
                    // remaining entry with a team number is used, but only if the form's status
                    // label marks ASV.
                    if (asvNummer.IsDefaultOrEmpty)
                        continue;
                    if (asvNummer.ValidFrom.HasValue && asvNummer.ValidFrom.Value > erpDate)
                        continue;
                    if (asvNummer.ValidUntil.HasValue && asvNummer.ValidUntil.Value < erpDate)
                        continue;
                    if (asvNummer.Deleted)
                        continue;
                    if (!string.IsNullOrEmpty(asvNummer.ASVTeamNumber))
                    {
                        // The status label is re-read for each candidate, though it does not
                        // depend on the candidate, so in effect it gates the whole search.
                        bool status = getASVStatusFromLable();
                        if (status == true)
                        {
                            eRP.ASVTeamnummer = asvNummer.ASVTeamNumber;
                            break;
                        }
                    }
                }
            }

            // Statuskennzeichen
            eRP.EgKStatusKennzeichen = Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins.ERezeptPluginSet.GetEGKStatus(!string.IsNullOrEmpty(eRP.ASVTeamnummer), false, false, false);

            // Die Versicherung
            Beo.PatientManagement.KVK kvk = null;

            // With a current Schein, the card referenced by that Schein is used; otherwise the
            // patient's latest card.
            if (_currentSchein != null) kvk = _currentPatient.GetKvkById(_currentSchein.KvkId);
            else kvk = _currentPatient.GetLatestKvk();

            FHIRCoverage coverage = null;
            // Without any card the frame gets a null coverage.
            if (kvk != null)
            {
                coverage = BuildFHIRCoverage(kvk, _currentPatient.PatientID, patient.Id, KassenIKToUse, isBG);
            }

            eRP.KVVResource = coverage;

            return eRP;
        }

        /// <summary>
        /// Reads the prescription-wide form fields (BVG, night service, accident data, co-payment)
        /// into a new request for the given issue date. Each call returns a new object, so callers
        /// can change the result without affecting other prescriptions.
        /// </summary>
        private eRPMedicationRequest GetGeneralData(DateTime? Ausstellungsdatum)
        {
            // von der Form besorgen
            string bvgIdentifier = "bvg";
            string noctuIdentifier = "noctu";
            string unfallIdentifier = "unfall";
            string arbeitsunfallIdentifier = "arbeitsunfall";
            string bgidentifier = "Berufskrankheit";
            string unfallbetriebIdentifier = "unfallbetrieb";
            string zuzahlungIdentifier = "frei";
            string mustzahlenIdentifier = "pflicht";
            string unfalltagIdentifier = "unfalltag";


            // Allgemeine Verordnungsdaten
            eRPMedicationRequest eRP_Med = new eRPMedicationRequest(Ausstellungsdatum);

            // BVG
            RadioButton bvg = _formInstance.FindByIdAndCast<RadioButton>(bvgIdentifier);
            // Missing controls leave the request's defaults unchanged.
            if (bvg != null) { eRP_Med.BVG = bvg.Checked; }

            // Noctu
            CheckBox noctu = _formInstance.FindByIdAndCast<CheckBox>(noctuIdentifier);
            if (noctu != null) { eRP_Med.Noctu = noctu.Checked; }

            // Unfallkennzeichen
            string groupValue = GetGroupValueOfRadioButton(new string[3] { unfallIdentifier, arbeitsunfallIdentifier, bgidentifier });

            int iValue;
            // The accident group value must be numeric and is cast directly to Accident_Type; an
            // empty or non-numeric value gives undefined.
            if (!string.IsNullOrEmpty(groupValue) && int.TryParse(groupValue, out iValue))
            {
                try
                {
                    eRP_Med.Unfallkennzeichen = (Accident_Type)iValue;
                }
                catch
                {
                    eRP_Med.Unfallkennzeichen = Accident_Type.undefined;
                }
            }
            else
            {
                eRP_Med.Unfallkennzeichen = Accident_Type.undefined;
            }

            // Zuzahlung
            string groupValueZuz = GetGroupValueOfRadioButton(new string[2] { zuzahlungIdentifier, mustzahlenIdentifier });

            // Co-payment mapping: "2" gives O (exempt), "1" gives N (not exempt), and any other
            // value or no selection gives X.
            if (!string.IsNullOrEmpty(groupValueZuz))
            {
                if (string.Compare(groupValueZuz, "2", true) == 0)
                {
                    eRP_Med.Zuzahlung = Zuzahlungsstatus.O; // Frei von Zuzahlung
                }
                else if (string.Compare(groupValueZuz, "1", true) == 0)
                {
                    eRP_Med.Zuzahlung = Zuzahlungsstatus.N; // nicht frei
                }
                else
                {
                    eRP_Med.Zuzahlung = Zuzahlungsstatus.X; // k.A.
                }
            }
            else
            {
                eRP_Med.Zuzahlung = Zuzahlungsstatus.X;
            }

            // Unfallbetrieb und Unfalltag
            Label unfallbetrieb = _formInstance.FindByIdAndCast<Label>(unfallbetriebIdentifier);
            if (unfallbetrieb != null && !string.IsNullOrEmpty(unfallbetrieb.Text))
            {
                eRP_Med.Unfallbetrieb = unfallbetrieb.Text;
            }

            Label unfalltag = _formInstance.FindByIdAndCast<Label>(unfalltagIdentifier);
            if (unfalltag != null && !string.IsNullOrEmpty(unfalltag.Text))
            {
                // The accident day is parsed with the current culture; unparsable text leaves
                // Unfalltag unset.
                if (DateTime.TryParse(unfalltag.Text, out DateTime TUnfallTag))
                    eRP_Med.Unfalltag = TUnfallTag;
            }

            return eRP_Med;
        }

        /// <summary>
        /// ASV is considered active when the trimmed "Status" label ends with "1"; a missing or
        /// empty label returns false.
        /// </summary>
        private bool getASVStatusFromLable()
        {
            Label statusasv = _formInstance.FindByIdAndCast<Label>("Status");
            if (statusasv != null)
            {
                if (!string.IsNullOrEmpty(statusasv.Text) && statusasv.Text.Trim().EndsWith("1"))
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Builds the FHIR coverage from the card and the current Schein. The payer type is BG only
        /// for a BG Schein with an accident flag, otherwise it is derived from the card's payer
        /// kind.
        /// </summary>
        private FHIRCoverage BuildFHIRCoverage(KVK kvk, long PatientId, string patientRefGuid, string KassenIKToUse, bool isBG)
        {
            FHIRCoverage coverage = new FHIRCoverage();

            coverage.BesonderePersonengruppe = (int)kvk.BesPersonengruppe;
            coverage.DMPKennzeichen = (int)kvk.DmpKennzeichen;

            // A payer name label on the form takes precedence over the card's name; the BG branch
            // can override both.
            Label label = _formInstance.FindByIdAndCast<Label>("KrankenkassenName");
            if (label != null)
            {
                string kn = label.Text.Trim();
                coverage.NameKostentraeger = kn;
            }
            else
            {
                coverage.NameKostentraeger = kvk.KVName;
            }

            // The IK passed in may be the HZV pseudo IK from GetHZVPseudoIKIfNecessary instead of
            // the card's own IK.
            coverage.IKKrankenkasse = KassenIKToUse;
            coverage.Patient_ref_GUID = patientRefGuid;
            coverage.VersicherungsSchutzBis = kvk.ValidUntil;
            coverage.WOP = kvk.WOP;


            // BG oder Kostenträgerart des Scheins
            if (_currentSchein is BGSchein && isBG)
            {
                // BG IK and name are filled only when the contact lookup returns exactly one BG
                // contact; otherwise only the payer type is set.
                coverage.VersicherungsArt = PayorType.BG;
                BGSchein tempBGschein = (BGSchein)_currentSchein;

                using (var contactService = Dorrezo.Common.Services.ServiceManager.GetService<IContactService>())
                {
                    ContactListRequest contactListRequest = new ContactListRequest();
                    contactListRequest.ContactId = tempBGschein.BG_ID;
                    contactListRequest.ContactTypes = new List<ContactTypes> { ContactTypes.BG };
                    contactListRequest.PatientId = PatientId;

                    var contacts = contactService.GetContactsBy(contactListRequest);
                    if (contacts != null && contacts.Length == 1)
                    {
                        if (contacts[0] is Beo.PatientManagement.Contacts.BG tempBGcontact)
                        {
                            coverage.IKBG = tempBGcontact.BG_IK;
                            coverage.NameKostentraeger = tempBGcontact.BGFullName;
                        }
                    }
                }
            }
            else
            {
                Ktab tempK = default(Ktab);
                // Without a Schein the default Ktab value is passed to GetKTArt.
                if (_currentSchein != null) tempK = _currentSchein.FK4106;

                // Ersatzkasse and GKV both map to GKV. Payer kinds not listed here leave
                // VersicherungsArt unset.
                switch (kvk.GetKTArt((int)tempK))
                {
                    case KostentraegerArt.Ersatzkasse:
                    case KostentraegerArt.GKV:
                        {
                            coverage.VersicherungsArt = PayorType.GKV;
                            break;
                        }
                    case KostentraegerArt.Privat:
                        {
                            coverage.VersicherungsArt = PayorType.PKV;
                            break;
                        }
                    case KostentraegerArt.SKT:
                        {
                            coverage.VersicherungsArt = PayorType.SKT;
                            break;
                        }
                }
            }

            int val = 1;
            int.TryParse(kvk.Versichertenstatus, out val);
            // VersichertenArt is parsed from the card's Versichertenstatus text.
            coverage.VersichertenArt = val;

            return coverage;
        }

        /// <summary>
        /// Für Verordnungen bei der der Patient in einem HZV-Software-Vertrag ist, muss der Pseudo-IK der IKOM-Software verwendet werden,
        /// wenn diese am Arbeitsplatz beim Ausstellungsdatum der Verordnung aktiv ist (war)
        /// </summary>
        /// <param name="kvk">Die Versichertenkarte</param>
        /// <returns>Die IK-Nr, die in den Verordnungsdaten verwendet werden soll (entweder IK der Kasse oder der IKOM-Software)</returns>
        private string GetHZVPseudoIKIfNecessary(long patientId, KVK kvk)
        {
            IHausarztPlusService infoService = ServiceManager.GetService<IHausarztPlusService>();
            IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();

            bool useHZVPseudoIK = false;
            // All four objects must be present; otherwise the card's own IK is used.
            if ((_currentPatient != null) && (_currentCostCenter != null) && (infoService != null) && (scheinManagementService != null))
            {
                // A patient whose contract software function FORM513 applies today always gets the
                // pseudo IK.
                useHZVPseudoIK = infoService.CheckPatientContractSoftwareFunction(_currentPatient, _currentCostCenter.ID, DateTime.Today, false, "FORM513");
                if (!useHZVPseudoIK)
                {
                    // FORM907 first switches the pseudo IK on; the Scheine checked below can then
                    // switch it off again.
                    if (infoService.CheckPatientContractSoftwareFunction(_currentPatient, _currentCostCenter.ID, DateTime.Today, false, "FORM907"))
                    {
                        useHZVPseudoIK = true;

                        DateTime dateToCheck = DateTime.Today;
                        // The participation check uses the prescription date from the form when
                        // one is picked, while the two contract checks above use today.
                        DateTime? erpDateTimePickerValue = _formInstance.FindByIdAndCast<DateTimePicker>("Datum").SelectedDate;
                        if (erpDateTimePickerValue.HasValue)
                        {
                            dateToCheck = erpDateTimePickerValue.Value;
                        }

                        // Integrated-care Scheine whose contract also has FORM907 at the check
                        // date are inspected, and any matching participation turns the pseudo IK
                        // off.
                        var scheines = scheinManagementService.GetScheineByPatientID(_currentPatient.PatientID, false, ScheinDataToLoad.Base | ScheinDataToLoad.Diagnoses);
                        if (scheines != null)
                        {
                            foreach (var schein in scheines)
                            {
                                if (schein is IvSchein)
                                {
                                    var ivSchein = schein as IvSchein;
                                    if (World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(_currentCostCenter.ID, ivSchein.PatientParticipation.IdentifyingContractName, dateToCheck, "FORM907"))
                                    {
                                        // The patient counts as participating when the date lies
                                        // on or after ParticipationFrom and on or before the end of
                                        // participation. A missing or MinValue end is replaced by
                                        // the start plus three months minus one day, e.g. a start
                                        // on 15 January gives an end on 14 April.
                                        if ((dateToCheck >= ivSchein.PatientParticipation.ParticipationFrom) &&
                                            (dateToCheck <= (ivSchein.PatientParticipation.ParticipationUntil == null || ivSchein.PatientParticipation.ParticipationUntil.Value == DateTime.MinValue
                                                            ? ivSchein.PatientParticipation.ParticipationFrom.Value.AddMonths(3).AddDays(-1)
                                                            : ivSchein.PatientParticipation.ParticipationUntil)))
                                        {
                                            // Active participation at the check date wins
                                            // outright: the pseudo IK is dropped and no further
                                            // Scheine are examined.
                                            useHZVPseudoIK = false;
                                            break;
                                        }
                                        else if (useHZVPseudoIK)
                                        {
                                            // For the listed contracts, a checked HzV state that
                                            // is positive and has bit value 2 clear also drops the
                                            // pseudo IK; for example state 1 does, states 2 and 3
                                            // do not.
                                            switch (ivSchein.PatientParticipation.IdentifyingContractName)
                                            {
                                                case "VALRODEX_FA_GASTRO_BW":
                                                case "VALRODEX_FA_KARDIO_BW":
                                                case "VALRODEX_FA_NEPHRO_BW":
                                                case "VALRODEX_FA_NPPP_BW":
                                                case "VALRODEX_FA_OC_BW":
                                                case "VALRODEX_FA_URO_BW":
                                                case "VALRODEX_FA_PNEUMO_BW":
                                                    {
                                                        if (_currentPatient.HzVFAPStateChecked != null
                                                            && (_currentPatient.HzVFAPState > 0 && (_currentPatient.HzVFAPState & 2) == 0))
                                                        {
                                                            // die Zustimmung zum HZV-Vertrag existiert
                                                            useHZVPseudoIK = false;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The fixed pseudo IK replaces the payer's IK in the coverage; otherwise the card's
            // own IK is used.
            if (useHZVPseudoIK)
            {
                return "108095250";
            }
            else
            {
                return kvk.IK;
            }
        }

        private List<PackageData> GetPackageDetailsForPCNs(List<string> pzns)
        {
            IMedicationService service = ServiceManager.GetService<IMedicationService>();

            // Delegates with the manager's current patient and the catalog medication service.
            return GetPackageDetailsForPCNs(_currentPatient, pzns, service);
        }

        private List<PackageData> GetPackageDetailsForPCNs(Beo.PatientManagement.Patient _currentPatient, List<string> pzns, IMedicationService medService)
        {
            // The request is built for today, the given patient and the manager's current Schein,
            // and then restricted to the given PZNs.
            PackageDataRequest request = medService.GetPackageDataRequestForPatient(DateTime.Today, _currentPatient, _currentSchein);
            request.Pcns = pzns;
            PackageDataResult details = medService.GetPackageDataFromRequest(request);

            if (details != null)
            {
                // A null result yields null, which callers treat like an empty list.
                return details.Data;
            }

            return null;
        }

        /// <summary>
        /// A new ID from the helper on every call, so each frame gets a distinct value.
        /// </summary>
        private string Get_eRPID()
        {
            ERezeptHelper helper = new ERezeptHelper();
            return helper.GenerateDummyPrescriptionId(RezeptArtForPrescriptionId.Individuell);
        }

        /// <summary>
        /// Maps catalog norm sizes to the FHIR enumeration. Sizes 4 and 6 and large hospital packs
        /// all become KA, and unknown values become Ohne, which BuildPZNLines leaves off the print.
        /// </summary>
        private Normgroesse MarshallNormsizes(PackageNormsize normSize)
        {
            switch (normSize)
            {
                case PackageNormsize.None:
                    return Normgroesse.NB;
                case PackageNormsize.Normgroesse1:
                    return Normgroesse.N1;
                case PackageNormsize.Normgroesse2:
                    return Normgroesse.N2;
                case PackageNormsize.Normgroesse3:
                    return Normgroesse.N3;
                case PackageNormsize.BigHospitalPackage:
                case PackageNormsize.Normgroesse4:
                case PackageNormsize.Normgroesse6:
                    return Normgroesse.KA;
                case PackageNormsize.Discounted:
                    return Normgroesse.DARRNM;
                case PackageNormsize.Plusgroesse:
                    return Normgroesse.KTP;
                default:
                    return Normgroesse.Ohne;
            }
        }

        #endregion

        #region Druck von E-Rezepten


        /// <summary>
        /// Prints one patient copy per data context, grouped by patient. Forms are always bound to
        /// the manager's current patient, cost center and care provider, not to the patient IDs in
        /// the documents.
        /// </summary>
        private void PrintPatientCopy(List<SignedDocumentDTO> documentsToPrint)
        {
            var formfactory = Dorrezo.Common.Services.ServiceManager.GetService<IFormFactoryService>();
            // Throws rather than returning a status; PrintDiMus turns the exception into an Error
            // outcome.
            if (formfactory == null) throw new InvalidOperationException("form factory service missing.");

            // Verordnungen nach Patienten gruppieren
            Dictionary<long, List<SignedDocumentDTO>> daten = SortDocsToPrintByPatientID(documentsToPrint);

            // One pass per patient group. A group that yields no data context throws and stops
            // printing the remaining groups.
            foreach (var tmp in daten)
            {
                List<DataContext> dExList = CreatePrefilledDataContexts(tmp.Value, _currentPatient, _currentCareProvider, _currentCostCenter);
                if (dExList.IsNullOrEmpty())
                {
                    throw new Exception($"Die Patientenkopie für den Patienten {_currentPatient.ToString()} kann nicht erstellt werden.");
                }

                foreach (DataContext dEx in dExList)
                {
                    // Each copy is created from the eRezeptPatientCopyRev1 template for its
                    // valid-from date, prefilled with the data context, shown as a sub-view, and
                    // set to create a record entry when saved.
                    var formularView = formfactory.CreateForm(
                        From.TemplateIdentifiedBy(FormularDefinitions.eRezeptPatientCopyRev1.UniqueName, FormularDefinitions.eRezeptPatientCopyRev1.ValidFrom)
                        .WithBinding(_currentPatient)
                        .WithBinding(_currentCostCenter)
                        .WithBinding(_currentCareProvider)
                        .WithPrefilledData(dEx)
                        .DisplayedAsSubView()
                        .WhenSavedCreatesPhrEntry()
                    );

                    // Den Druck im Thread des Hauptfensters anstoßen
                    if (AppRuntime.MainWindow.InvokeRequired)
                    {
                        // Printing and closing are marshalled to the main window's thread whenever
                        // this runs on another thread; both happen on the same thread, print first
                        // and then close.
                        AppRuntime.MainWindow.Invoke(new Action(() =>
                        {
                            formularView.TryPrint();
                            formularView.CloseView();
                        }));
                    }
                    else
                    {
                        formularView.TryPrint();
                        formularView.CloseView();
                    }
                }
            }
        }


        /// <summary>
        /// Gruppiert die zu druckenden Verordnungen nach der Patienten-ID
        /// </summary>
        private Dictionary<long, List<SignedDocumentDTO>> SortDocsToPrintByPatientID(List<SignedDocumentDTO> documentsToPrint)
        {
            // Groups by PatientId while keeping input order within each group, so barcode
            // positions follow the order SendDiMus produced.
            Dictionary<long, List<SignedDocumentDTO>> dict = new Dictionary<long, List<SignedDocumentDTO>>();

            foreach (SignedDocumentDTO doc in documentsToPrint)
            {
                if (dict.ContainsKey(doc.PatientId))
                {
                    // A key holding a null list gets a new list containing the document instead of
                    // a null dereference.
                    if (dict[doc.PatientId] == null)
                    {
                        dict[doc.PatientId] = new List<SignedDocumentDTO>() { doc };
                    }
                    else
                    {
                        dict[doc.PatientId].Add(doc);
                    }
                }
                else
                {
                    dict.Add(doc.PatientId, new List<SignedDocumentDTO>() { doc });
                }
            }

            return dict;
        }

        /// <summary>
        /// Für eine Liste von SignedDocumentDTO-Einträgen die Vorbelegung des Formulars der Patientenkopie erstellen
        /// </summary>
        /// <param name="documentsToPrint">Liste der Verordnungen für einen Patienten</param>
        /// <param name="_currentPatient">der Patient</param>
        /// <param name="_currentCareProvider">der Verordner</param>
        /// <param name="_currentCostCenter">die Betriebsstätte</param>
        private List<DataContext> CreatePrefilledDataContexts(List<SignedDocumentDTO> documentsToPrint, Beo.PatientManagement.Patient _currentPatient, CareProvider _currentCareProvider, CostCenterBase _currentCostCenter)
        {
            // Returns null for an empty list, which PrintPatientCopy turns into an exception.
            if (documentsToPrint.IsNullOrEmpty())
                return null;

            List<DataContext> dataContexts = new List<DataContext>();

            // Only one data context is ever built and returned, whatever the number of documents.
            DataContext dataContext = new DataContext();

            // Patient
            string fuerPatient = GetFuerPatientString(
                            _currentPatient.Title,
                            _currentPatient.FirstName,
                            _currentPatient.Name,
                            _currentPatient.NameAffix,
                            _currentPatient.VorsatzWort,
                            34, 38, 43, 2);

            // The patient name is fitted to two lines with 34, 38 or 43 characters per line,
            // chosen by the splitter and marked for font size in GetFuerPatientString.
            dataContext.SetData("lblFuer", fuerPatient);

            // Verordner
            StringBuilder verordnerString = new StringBuilder();
            // The prescriber block is care provider, cost center name, phone and email, one per
            // line; the line breaks count toward the length checks below.
            verordnerString.AppendLine(_currentCareProvider.ToString("t F L"));
            verordnerString.AppendLine(_currentCostCenter.Name);
            verordnerString.AppendLine(_currentCostCenter.Phone);
            verordnerString.AppendLine(_currentCostCenter.Email);

            // Schriftgrößenmarkierung je nach Länge
            if (verordnerString.Length > 102)
            {
                // Up to 102 characters need no marker, 103 to 114 get "*11*", 115 to 129 get
                // "*10*", and anything longer is rebuilt without the email line and marked "*10*".
                if (verordnerString.Length > 114)
                {
                    if (verordnerString.Length > 129)
                    {
                        verordnerString = new StringBuilder("*10*");
                        verordnerString.AppendLine(_currentCareProvider.ToString("t F L"));
                        verordnerString.AppendLine(_currentCostCenter.Name);
                        verordnerString.AppendLine(_currentCostCenter.Phone);
                    }
                    else
                    {
                        verordnerString.Insert(0, "*10*");
                    }
                }
                else
                {
                    verordnerString.Insert(0, "*11*");
                }
            }

            dataContext.SetData("lblAusgestelltVon", verordnerString.ToString());

            // Ausstellungsdatum
            DateTime? verordnungsDatumQuelle = _formInstance.FindByIdAndCast<DateTimePicker>("Datum").SelectedDate;
            // The issue date printed is the form's date picker value, or today when none is set.
            if (verordnungsDatumQuelle.HasValue)
            {
                dataContext.SetData("lblAusgestelltAm", verordnungsDatumQuelle.Value.ToString("dd.MM.yyyy"));
            }
            else
            {
                dataContext.SetData("lblAusgestelltAm", DateTime.Today.ToString("dd.MM.yyyy"));
            }

            // Die eigentlichen Eingaben

            string[] _VerordnungsartIdentifier = new string[3] { "rbVerordnungsartNormal", "rbVerordnungsartFreetext", "rbVerordnungsartRezeptur" };
            // The print text is built again from the form controls, not from the signed XML, and
            // follows the same three prescription types as Build_eRPs.
            string verordnungstyp = GetGroupValueOfRadioButton(_VerordnungsartIdentifier);           // normal, freetext, composition

            if (string.Compare(verordnungstyp, "normal", true) == 0)
            {
                string[] _AutIdemIdentifier = new string[3] { "autIdem1", "autIdem2", "autIdem3" };
                string[] _MengeIdentifier = new string[3] { "menge1", "menge2", "menge3" };
                string[] _MedicationSelectorIdentifier = new string[3] { "medSel1", "medSel2", "medSel3" };
                string[] _TakingPlanTextboxIdentifier = new string[3] { "einnahmeplan1", "einnahmeplan2", "einnahmeplan3" };
                string[] _MehrfachVOCheckBoxIdentifier = new string[3] { "chbMehrfachVO1", "chbMehrfachVO2", "chbMehrfachVO3" };
                string[] _MehrfachVOLabelsIdentifier = new string[3] { "lblMehrfachVODetails1", "lblMehrfachVODetails2", "lblMehrfachVODetails3" };

                List<string> PCNlist = new List<string>();
                List<PackageData> PzDsWithData = null;

                // Collects the PZNs of all filled slots so that one catalog request serves all
                // print lines.
                for (int i = 0; i < 3; i++)
                {
                    MedicationSelector ms = _formInstance.FindByIdAndCast<MedicationSelector>(_MedicationSelectorIdentifier[i]);
                    if (ms.HasMedication && ms.Medication.HasValidPcn)
                    {
                        PCNlist.Add(ms.Medication.Pcn);
                    }

                }

                if (PCNlist.Count > 0)
                {
                    PzDsWithData = GetPackageDetailsForPCNs(PCNlist);
                }

                List<string> ErsteZeilenLiteral = new List<string>();
                // i runs from 1 to 3 because it becomes the label suffix; the arrays are indexed
                // with i - 1.
                for (int i = 1; i < 4; i++)
                {
                    MedicationSelector ms = _formInstance.FindByIdAndCast<MedicationSelector>(_MedicationSelectorIdentifier[i - 1]);
                    if (ms.HasMedication)
                    {

                        // prüfen, ob Mehrfachverordnung
                        var chbMehrfachVO = _formInstance.FindByIdAndCast<CheckBox>(_MehrfachVOCheckBoxIdentifier[i - 1]);
                        // Each period of a multiple prescription becomes one heading line in
                        // ErsteZeilenLiteral; the line builders take these headings from the front
                        // of the list.
                        if (chbMehrfachVO != null && chbMehrfachVO.Checked == true)
                        {
                            var lblDetails = _formInstance.FindByIdAndCast<Label>(_MehrfachVOLabelsIdentifier[i - 1]);
                            if (lblDetails != null && !string.IsNullOrEmpty(lblDetails.Text))
                            {
                                string[] lblSplit = lblDetails.Text.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

                                if (lblSplit != null && lblSplit.Length > 0)
                                {
                                    // Liste der Datumsangaben als Texte sortieren
                                    List<string> lbl = new List<string>(lblSplit);
                                    lbl.Sort();
                                    for (int j = 0; j < lbl.Count; j++)
                                    {
                                        string[] activeVorschlag = lbl[j].Split('-');
                                        if (!activeVorschlag.IsNullOrEmpty())
                                        {
                                            // Like Build_eRPs, the first two characters are
                                            // dropped. Three periods give "Teil 1 von 3 ab …",
                                            // "Teil 2 von 3 ab …" and "Teil 3 von 3 ab …".
                                            string sVonDatum = activeVorschlag[0].Substring(2);
                                            string sErsteZeile = $"Teil {j + 1} von {lbl.Count} ab {sVonDatum}";
                                            ErsteZeilenLiteral.Add(sErsteZeile);
                                        }
                                    }
                                }
                            }
                        }


                        // The amount prefix defaults to "1", so an empty field prints "1x " before
                        // the name.
                        string mengestr = "1";
                        var ms1 = _formInstance.FindByIdAndCast<TextBox>(_MengeIdentifier[i - 1]);
                        if (ms1 != null && !string.IsNullOrEmpty(ms1.Text))
                        {
                            mengestr = ms1.Text;
                        }
                        mengestr += "x ";

                        // A valid PZN gets the detailed package layout, anything else the
                        // free-text layout; both take the next multiple-prescription heading if
                        // one remains.
                        if (ms.Medication.HasValidPcn)
                        {
                            BuildPZNLines(dataContext, _AutIdemIdentifier, _TakingPlanTextboxIdentifier, PzDsWithData, ErsteZeilenLiteral, i, ms.Medication.Pcn, ms.Medication.DisplayText, mengestr);
                        }
                        else
                        {
                            BuildFreetextLines(dataContext, ErsteZeilenLiteral, i, ms.Medication.DisplayText, mengestr);
                        }
                    }
                    else
                    {
                        // Empty slots are filled with the remaining multiple-prescription parts of
                        // the first slot. With one slot holding three parts, slots 2 and 3 print
                        // the same medication with headings 2 and 3.
                        if (ErsteZeilenLiteral.Count > 0)
                        {
                            ms = _formInstance.FindByIdAndCast<MedicationSelector>(_MedicationSelectorIdentifier[0]);

                            string mengestr = "1";
                            var ms1 = _formInstance.FindByIdAndCast<TextBox>(_MengeIdentifier[0]);
                            if (ms1 != null && !string.IsNullOrEmpty(ms1.Text))
                            {
                                mengestr = ms1.Text;
                            }
                            mengestr += "x ";

                            if (ms.Medication.HasValidPcn)
                            {
                                BuildPZNLines(dataContext, _AutIdemIdentifier, _TakingPlanTextboxIdentifier, PzDsWithData, ErsteZeilenLiteral, i, ms.Medication.Pcn, ms.Medication.DisplayText, mengestr);
                            }
                            else
                            {
                                BuildFreetextLines(dataContext, ErsteZeilenLiteral, i, ms.Medication.DisplayText, mengestr);
                            }
                        }
                    }
                }
            }
            else if (string.Compare(verordnungstyp, "freetext", true) == 0)
            {
                // Free-text mode prints a single block in the slot 1 lines, labelled
                // "Freitextverordnung".
                string freeTextStuffIdentifier = "freetext";

                TextBox ft = _formInstance.FindByIdAndCast<TextBox>(freeTextStuffIdentifier);

                // Freitext (Medikamentenname)
                string details = null;
                if (ft != null && !string.IsNullOrEmpty(ft.Text))
                {
                    details = ft.Text;
                }

                List<SpecializedStringPart> spsList = new List<SpecializedStringPart>();
                SpecializedStringPart medThings = new SpecializedStringPart { StringValue = "Freitextverordnung", Priority = SpecializedStringPartPriority.isOptional, IsLineEnd = true, Bold = false };
                spsList.Add(medThings);
                // The medication line is bold and marked necessary, so the splitter keeps it while
                // it may drop the optional heading.
                SpecializedStringPart medNameText = new SpecializedStringPart { StringValue = "1x " + details, Priority = SpecializedStringPartPriority.IsNecessary, IsLineEnd = true, Bold = true };
                spsList.Add(medNameText);

                int c = 22;
                // Six lines at 22, 24 or 27 characters; c reports the line length the splitter
                // settled on.
                List<string> detailsSplit = StringExtensions.SpreadStringPartsDynamicallyOnSeverealLines(spsList, 22, 24, 27, 6, out c);

                // ersten Datensatz, ggf. mit Markierungen
                string ersteZeile = "lblErsteZeile";
                string markerString = "";
                // Width 24 is marked "*11*", width 27 "*10*", and any other value such as 22 gets
                // no size marker.
                if (c == 24)
                {
                    markerString = "*11*";
                }
                else if (c == 27)
                {
                    markerString = "*10*";
                }

                for (int r = 0; r < detailsSplit.Count; r++)
                {
                    string tempMarker = "";
                    // A line is marked bold ("*F*") when it is contained in the text of a bold
                    // part.
                    foreach (SpecializedStringPart sps in spsList)
                    {
                        if (sps.StringValue.Contains(detailsSplit[r]) && sps.Bold == true)
                            tempMarker = "*F*";
                    }

                    // Line names run lblErsteZeile1, lblZweiteZeile1 and so on, advanced by
                    // getNextLineName.
                    dataContext.SetData(ersteZeile + "1", tempMarker + markerString + detailsSplit[r]);
                    ersteZeile = getNextLineName(ersteZeile);
                }

            }
            else if (string.Compare(verordnungstyp, "composition", true) == 0)
            {
                // Sets the first line to "Rezeptur" directly; the loop below writes lblErsteZeile1
                // again with the split text.
                dataContext.SetData("lblErsteZeile1", "Rezeptur");

                string Rezepturname = FormPluginSet.GetValueOfTextBox(_formInstance, "tbRezepturName");
                string GesamtMenge = FormPluginSet.GetValueOfTextBox(_formInstance, "tbGesamtMenge");
                string GesamtMengeEinheit = FormPluginSet.GetValueOfTextBox(_formInstance, "tbEinheitGesamtmenge");
                string DarFoRezeptur = FormPluginSet.GetValueOfTextBox(_formInstance, "tbDaFoRezeptur");
                string MengenString = $"{GesamtMenge} {GesamtMengeEinheit}".Trim();

                List<SpecializedStringPart> spsList = new List<SpecializedStringPart>();
                SpecializedStringPart medThings = new SpecializedStringPart { StringValue = "Rezeptur", Priority = SpecializedStringPartPriority.isOptional, IsLineEnd = true, Bold = false };
                spsList.Add(medThings);
                // Here the name is optional too, so very long compounding entries can lose it when
                // the lines run out.
                SpecializedStringPart medNameText = new SpecializedStringPart { StringValue = "1x " + Rezepturname, Priority = SpecializedStringPartPriority.isOptional, IsLineEnd = true, Bold = true };
                spsList.Add(medNameText);
                // Total amount and unit are printed only when both are filled, while MengenString
                // above is built but not used in this branch.
                if (!string.IsNullOrEmpty(GesamtMenge) && !string.IsNullOrEmpty(GesamtMengeEinheit))
                {
                    SpecializedStringPart medAmounttext = new SpecializedStringPart { StringValue = $"{GesamtMenge} {GesamtMengeEinheit}", Priority = SpecializedStringPartPriority.CanBeShortened, IsLineEnd = true, Bold = false };
                    spsList.Add(medAmounttext);
                }
                if (!string.IsNullOrEmpty(DarFoRezeptur))
                {
                    SpecializedStringPart darFotext = new SpecializedStringPart { StringValue = DarFoRezeptur, Priority = SpecializedStringPartPriority.CanBeShortened, IsLineEnd = true, Bold = false };
                    spsList.Add(darFotext);
                }

                int c = 22;
                List<string> detailsSplit = StringExtensions.SpreadStringPartsDynamicallyOnSeverealLines(spsList, 22, 24, 27, 6, out c);

                // ersten Datensatz, ggf. mit Markierungen
                string ersteZeile = "lblErsteZeile";
                string markerString = "";
                if (c == 24)
                {
                    markerString = "*11*";
                }
                else if (c == 27)
                {
                    markerString = "*10*";
                }

                for (int r = 0; r < detailsSplit.Count; r++)
                {
                    string tempMarker = "";
                    foreach (SpecializedStringPart sps in spsList)
                    {
                        if (sps.StringValue.Contains(detailsSplit[r]) && sps.Bold == true)
                            tempMarker = "*F*";
                    }

                    dataContext.SetData(ersteZeile + "1", tempMarker + markerString + detailsSplit[r]);
                    ersteZeile = getNextLineName(ersteZeile);
                }
            }

            // Barcode contents are a JSON object with a "urls" array of task accept paths.
            const string barcodePreamble = "{\"urls\":[\"";
            const string barcodeExitus = "\"]}";

            // One document: small barcode 1 and the big barcode hold the same single-entry array.
            if (documentsToPrint.Count == 1)
            {
                string barCodeStringFromSignedDocument = GetBarCodeContentFromSignedDocument(documentsToPrint[0]);
                dataContext.SetData("lblSmallbarcodeContent1", barcodePreamble + barCodeStringFromSignedDocument + barcodeExitus);
                dataContext.SetData("lblBigbarcodeContent", barcodePreamble + barCodeStringFromSignedDocument + barcodeExitus);
            }
            else
            {
                // Several documents: each gets its own small barcode with one URL, and the big
                // barcode lists all of them. Two documents give
                // {"urls":["Task/A/$accept?ac=X","Task/B/$accept?ac=Y"]}.
                StringBuilder contents = new StringBuilder();
                contents.Append(barcodePreamble);
                for (int i = 0; i < documentsToPrint.Count; i++)
                {
                    string barCodeStringFromSignedDocument = GetBarCodeContentFromSignedDocument(documentsToPrint[i]);
                    dataContext.SetData("lblSmallbarcodeContent" + (i + 1).ToString(), barcodePreamble + barCodeStringFromSignedDocument + barcodeExitus);
                    if (i > 0)
                    {
                        contents.Append("\",\"");
                    }
                    contents.Append(barCodeStringFromSignedDocument);
                }
                contents.Append(barcodeExitus);
                dataContext.SetData("lblBigbarcodeContent", contents.ToString());
            }

            dataContexts.Add(dataContext);
            return dataContexts;
        }

        /// <summary>
        /// Writes the free-text layout for slot i: an optional multiple-prescription heading, the
        /// label "Freitextverordnung", and the amount plus name in bold, spread over six lines.
        /// </summary>
        private void BuildFreetextLines(DataContext dataContext, List<string> mehrfachVOStrings, int i, string DisplayText, string mengestr)
        {
            string medNameString = DisplayText;

            List<SpecializedStringPart> spsList = new List<SpecializedStringPart>();

            // ggf. die Kennzeichnung der Mehrfachverordnung voranstellen
            if (mehrfachVOStrings.Count > 0)
            {
                // The heading is taken from the front of the shared list and removed, so the next
                // slot gets the next part; here it does not end the line, unlike in BuildPZNLines.
                SpecializedStringPart tab = new SpecializedStringPart { StringValue = mehrfachVOStrings[0], Priority = SpecializedStringPartPriority.isOptional, IsLineEnd = false, Bold = false};
                spsList.Add(tab);
                mehrfachVOStrings.RemoveAt(0);
            }

            SpecializedStringPart medThings = new SpecializedStringPart { StringValue = "Freitextverordnung", Priority = SpecializedStringPartPriority.isOptional, IsLineEnd = true, Bold = false };
            spsList.Add(medThings);
            SpecializedStringPart mgeAndMengestring = new SpecializedStringPart { StringValue = mengestr + medNameString, Priority = SpecializedStringPartPriority.IsNecessary, IsLineEnd = true, Bold = true };
            spsList.Add(mgeAndMengestring);

            int c = 22;
            // Same fitting as the other blocks: six lines at 22, 24 or 27 characters, with the
            // width reported in c.
            List<string> detailsSplit = StringExtensions.SpreadStringPartsDynamicallyOnSeverealLines(spsList, 22, 24, 27, 6, out c);

            // ersten Datensatz, ggf. mit Markierungen
            string ersteZeile = "lblErsteZeile";
            string markerString = "";
            if (c == 24)
            {
                markerString = "*11*";
            }
            else if (c == 27)
            {
                markerString = "*10*";
            }

            for (int j = 0; j < detailsSplit.Count; j++)
            {
                string tempMarker = string.Empty;
                foreach (SpecializedStringPart sps in spsList)
                {
                    if (sps.StringValue.Contains(detailsSplit[j]) && sps.Bold == true)
                        tempMarker = "*F*";
                }

                // Label suffix i ties the lines to slot i, so slot 2 writes lblErsteZeile2,
                // lblZweiteZeile2 and so on.
                dataContext.SetData(ersteZeile + i.ToString(), tempMarker + markerString + detailsSplit[j]);
                ersteZeile = getNextLineName(ersteZeile);
            }

        }


        /// <summary>
        /// Writes the PZN layout for slot i: optional heading, bold amount and name, package amount
        /// and norm size, dosage, and a PZN line that notes when substitution is excluded. Slot 3
        /// may use seven lines, the others six.
        /// </summary>
        private void BuildPZNLines(DataContext dataContext, string[] _AutIdemIdentifier, string[] _TakingPlanTextboxIdentifier, List<PackageData> details, List<string> mehrfachVOStrings, int i, string pzn, string displayText, string mengestr)
        {
            // Packungskonfiguration an den Namen anhängen, wenn welche da sind
            PackageData pzData = details?.Find(delegate (PackageData det) { return (string.Compare(det.PCN, pzn, true) == 0); });

            // The display name is replaced by the catalog's prescription name when package data
            // for this PZN exists.
            string medNameString = displayText;

            StringBuilder Punktsachen = new StringBuilder();
            Normgroesse nGroesse = Normgroesse.Ohne;
            bool isHilfsmittel = false; // Normgröße gibt es nur bei Medikamenten

            if (pzData != null)
            {
                medNameString = pzData.NameForRecipe;

                if (isHilfsmittel == false)
                {
                    // The package amount is divided by 100 like in Build_eRPs, so 2000 with unit
                    // "St" prints "20 St".
                    Punktsachen.Append((pzData.AmountNumeric / 100).ToString());
                    Punktsachen.Append(" ");
                    Punktsachen.Append(pzData.Unit);
                    nGroesse = MarshallNormsizes(pzData.NormSize);
                }
            }

            // The name is cut to 50 characters, the same limit as the trade name in the XML.
            if (medNameString.Length > 50)
            {
                medNameString = medNameString.Substring(0, 50);
            }

            StringBuilder PCNString = new StringBuilder();
            PCNString.Append("PZN:");
            PCNString.Append(pzn);
            // The aut idem checkbox checked means no substitution, which the print shows as " Kein
            // Austausch" after the PZN.
            CheckBox aut = _formInstance.FindByIdAndCast<CheckBox>(_AutIdemIdentifier[i - 1]);
            if (aut != null && aut.Checked)
            {
                PCNString.Append(" Kein Austausch");
            }

            // Dosierung
            string einnahmeString = null;
            TextBox amountPerDayTextbox = _formInstance.FindByIdAndCast<TextBox>(_TakingPlanTextboxIdentifier[i - 1]);
            if (amountPerDayTextbox != null && !string.IsNullOrEmpty(amountPerDayTextbox.Text))
            {
                einnahmeString = amountPerDayTextbox.Text;
            }

            List<SpecializedStringPart> spsList = new List<SpecializedStringPart>();

            // ggf. die Kennzeichnung der Mehrfachverordnung voranstellen
            if (mehrfachVOStrings.Count > 0)
            {
                // Unlike the free-text layout, the heading ends its line here, so the medication
                // always starts on a new line.
                SpecializedStringPart dumdidum = new SpecializedStringPart { StringValue = mehrfachVOStrings[0], Priority = SpecializedStringPartPriority.isOptional, IsLineEnd = true, Bold = false};
                spsList.Add(dumdidum);
                mehrfachVOStrings.RemoveAt(0);
            }
            SpecializedStringPart medNameText = new SpecializedStringPart { StringValue = mengestr + medNameString, Priority = SpecializedStringPartPriority.IsNecessary, IsLineEnd = !isHilfsmittel, Bold = true };
            spsList.Add(medNameText);

            SpecializedStringPart eGroesseAndHersteller = null;
            if (!isHilfsmittel)
            {
                // Normgroesse.Ohne and KA are not printed.
                if (nGroesse != Normgroesse.Ohne && nGroesse != Normgroesse.KA)
                {
                    // Norm size follows the package amount on the same line, separated by a space;
                    // Ohne and KA are left out.
                    eGroesseAndHersteller = new SpecializedStringPart { StringValue = nGroesse.ToString(), SeparatorBefore = " ", Priority = SpecializedStringPartPriority.CanBeShortened, IsLineEnd = true, Bold = true};
                }
                if (Punktsachen.Length > 0)
                {
                    // The package amount ends the line itself only when no norm size follows it.
                    SpecializedStringPart punkte = new SpecializedStringPart { StringValue = Punktsachen.ToString(), SeparatorBefore = " / " , Priority = SpecializedStringPartPriority.CanBeShortened, IsLineEnd = eGroesseAndHersteller == null, Bold = true};
                    spsList.Add(punkte);
                }
                if (eGroesseAndHersteller != null)
                {
                    spsList.Add(eGroesseAndHersteller);
                }
            }
            
            if (!string.IsNullOrEmpty(einnahmeString))
            {
                SpecializedStringPart einnahme = new SpecializedStringPart { StringValue = einnahmeString, Priority = SpecializedStringPartPriority.CanBeShortened, IsLineEnd = true, Bold = false };
                spsList.Add(einnahme);
            }

            SpecializedStringPart pznText = new SpecializedStringPart { StringValue = PCNString.ToString(), Priority = SpecializedStringPartPriority.isOptional, IsLineEnd = true, Bold = false};
            spsList.Add(pznText);

            int c = 24;
            int numberOflines = 6;
            // The third slot gets seven lines, the first two six.
            if (i == 3)
            {
                numberOflines = 7;
            }
            else
            {
                numberOflines = 6;
            }

            // The initial c of 24 is overwritten by the out parameter; markers are chosen as in
            // the other layouts.
            List<string> detailsSplit = StringExtensions.SpreadStringPartsDynamicallyOnSeverealLines(spsList, 22, 24, 27, numberOflines, out c);

            // ersten Datensatz, ggf. mit Markierungen
            string ersteZeile = "lblErsteZeile";
            string markerString = "";
            if (c == 24)
            {
                markerString = "*11*";
            }
            else if (c == 27)
            {
                markerString = "*10*";
            }

            for (int j = 0; j < detailsSplit.Count; j++)
            {
                string tempMarker = "";
                foreach (SpecializedStringPart sps in spsList)
                {
                    if (sps.StringValue.Contains(detailsSplit[j]) && sps.Bold == true)
                        tempMarker = "*F*";
                }

                dataContext.SetData(ersteZeile + i.ToString(), tempMarker + markerString + detailsSplit[j]);
                ersteZeile = getNextLineName(ersteZeile);
            }
        }


        /// <summary>
        /// Fits the patient name parts into NumberOfLines lines at one of three widths and returns
        /// them as one string with an optional font-size marker. First name and surname are
        /// necessary, title, affix and prefix word may be shortened.
        /// </summary>
        private string GetFuerPatientString(string title, string firstName, string name, string nameAffix, string vorsatzWort, int _12pMaxLineLength, int _11pMaxLineLength, int _10pMaxLineLength, int NumberOfLines)
        {
            List<SpecializedStringPart> spsList = new List<SpecializedStringPart>();

            // Die Bestandteile je nach Priorität bilden
            if (!string.IsNullOrEmpty(title))
            {
                SpecializedStringPart medThings = new SpecializedStringPart { StringValue = title, Priority = SpecializedStringPartPriority.CanBeShortened };
                spsList.Add(medThings);
            }

            if (!string.IsNullOrEmpty(firstName))
            {
                SpecializedStringPart medNameText = new SpecializedStringPart { StringValue = firstName, Priority = SpecializedStringPartPriority.IsNecessary, SeparatorBefore = " " };
                spsList.Add(medNameText);
            }

            if (!string.IsNullOrEmpty(nameAffix))
            {
                SpecializedStringPart medAmounttext = new SpecializedStringPart { StringValue = nameAffix, Priority = SpecializedStringPartPriority.CanBeShortened, SeparatorBefore = " " };
                spsList.Add(medAmounttext);
            }

            if (!string.IsNullOrEmpty(vorsatzWort))
            {
                SpecializedStringPart darFotext = new SpecializedStringPart { StringValue = vorsatzWort, Priority = SpecializedStringPartPriority.CanBeShortened, SeparatorBefore = " " };
                spsList.Add(darFotext);
            }

            if (!string.IsNullOrEmpty(name))
            {
                SpecializedStringPart pznText = new SpecializedStringPart { StringValue = name, Priority = SpecializedStringPartPriority.IsNecessary, SeparatorBefore = " ", IsLineEnd = true };
                spsList.Add(pznText);
            }

            int c = _12pMaxLineLength;

            // c receives the width the splitter used and selects the marker below.
            List<string> detailsSplit = StringExtensions.SpreadStringPartsDynamicallyOnSeverealLines(spsList, _12pMaxLineLength, _11pMaxLineLength, _10pMaxLineLength, NumberOfLines, out c);

            StringBuilder result = new StringBuilder();
            // ersten Datensatz, ggf. mit Markierungen
            if (c == _11pMaxLineLength)
            {
                // *11* or *10* at the start tells the form to use a smaller font for the whole
                // name.
                result.Append("*11*");
            }
            else if (c == _10pMaxLineLength)
            {
                result.Append("*10*");
            }

            // Die Zeilenenden der Zeilen auffüllen
            int offsetTillEndOfLine = c - detailsSplit[detailsSplit.Count - 1].Length;

            // offsetTillEndOfLine is the free space after the last line at the chosen width, for
            // example 34 − 20 = 14. A space is appended after any line longer than that offset
            // whose last offset characters contain no space.
            for (int j = 0; j < detailsSplit.Count; j++)
            {
                result.Append(detailsSplit[j]);
                if (offsetTillEndOfLine > 0 && offsetTillEndOfLine < detailsSplit[j].Length && detailsSplit[j].Substring(detailsSplit[j].Length - offsetTillEndOfLine).Contains(" ") == false)
                {
                    result.Append(" ");
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Gibt den Namen der Nachfolgezeile zurück, nach der letzten Zeile null
        /// </summary>
        private string getNextLineName(string letzteZeile)
        {
            // Steps through the seven line names from "lblErsteZeile" to "lblSiebteZeile". After
            // the seventh, or for an unknown or empty name, it returns null, so callers writing
            // more lines than that get a null base name.
            if (string.IsNullOrEmpty(letzteZeile) || (string.Compare(letzteZeile, "lblSiebteZeile", true) == 0))
            {
                return null;
            }
            else if (string.Compare(letzteZeile, "lblErsteZeile", true) == 0)
            {
                return "lblZweiteZeile";
            }
            else if (string.Compare(letzteZeile, "lblZweiteZeile", true) == 0)
            {
                return "lblDritteZeile";
            }
            else if (string.Compare(letzteZeile, "lblDritteZeile", true) == 0)
            {
                return "lblVierteZeile";
            }
            else if (string.Compare(letzteZeile, "lblVierteZeile", true) == 0)
            {
                return "lblFuenfteZeile";
            }
            else if (string.Compare(letzteZeile, "lblFuenfteZeile", true) == 0)
            {
                return "lblSechsteZeile";
            }
            else if (string.Compare(letzteZeile, "lblSechsteZeile", true) == 0)
            {
                return "lblSiebteZeile";
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Verteilt Menge, Packungsname und Packungsgröße auf höchstens 4 Zeilen, ohne Zeilenendenauffüllung
        /// </summary>
        private string SpreadContentsOnMax4Lines(ref DataContext dataContext, string mengeString, string packageNameString, string packageSizeString, bool markAsBold, int lineLength, string fontSizeMarker, int IndexOfLines, bool startAtSecondLine = false)
        {
            // Writes up to four chunks of the combined text into consecutive line labels with
            // suffix IndexOfLines, starting at the first or second line, and returns the name of
            // the next free line.
            string returnValue = startAtSecondLine ? "lblZweiteZeile" : "lblErsteZeile";

            int verordnungsMaengelLength = mengeString.Length;
            int verordnungsMaengelUndNamensTextLength = verordnungsMaengelLength + packageNameString.Length;
            int groesseTextLength = packageSizeString.Length;

            // Total capacity is four lines, so a line length of 24 allows 96 characters.
            int zeilenGesamtlaenge = 4 * lineLength;

            // Formatierung am Anfang der Zeile
            string markerString = markAsBold ? "*F*" + (!string.IsNullOrEmpty(fontSizeMarker) ? fontSizeMarker : string.Empty) : (!string.IsNullOrEmpty(fontSizeMarker) ? fontSizeMarker : string.Empty);

            // All chunks get the same prefix: "*F*" for bold, followed by the font-size marker
            // when one is given.
            string zielString = mengeString + packageNameString + packageSizeString;
            // When amount, name and size together exceed the capacity, the size is dropped and the
            // remaining text is chunked as it stands.
            if (verordnungsMaengelUndNamensTextLength + groesseTextLength > zeilenGesamtlaenge)
            {
                // Wenn zu lang, wird die Packungsgröße weggelassen
                zielString = mengeString + packageNameString;
            }

            // ChunkString splits the text into pieces of lineLength; only the first four pieces
            // are written.
            List<string> zeilengroesse = StringExtensions.ChunkString(zielString, lineLength, true);
            if (!zeilengroesse.IsNullOrEmpty())
            {
                dataContext.SetData(returnValue + IndexOfLines.ToString(), markerString + zeilengroesse[0]);
                returnValue = getNextLineName(returnValue);

                if (zeilengroesse.Count >= 2)
                {
                    dataContext.SetData(returnValue + IndexOfLines.ToString(), markerString + zeilengroesse[1]);
                    returnValue = getNextLineName(returnValue);
                }

                if (zeilengroesse.Count >= 3)
                {
                    dataContext.SetData(returnValue + IndexOfLines.ToString(), markerString + zeilengroesse[2]);
                    returnValue = getNextLineName(returnValue);
                }

                if (zeilengroesse.Count >= 4)
                {
                    dataContext.SetData(returnValue + IndexOfLines.ToString(), markerString + zeilengroesse[3]);
                    returnValue =  getNextLineName(returnValue);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Builds the relative accept path for a task, "Task/{TaskID}/$accept?ac={AccessCode}". A
        /// null document gives null, which the caller inserts into the barcode text.
        /// </summary>
        private string GetBarCodeContentFromSignedDocument(SignedDocumentDTO currentERP)
        {
            if (currentERP == null)
                return null;

            StringBuilder barcodeValue = new StringBuilder("Task/");
            barcodeValue.Append(currentERP.TaskID);
            barcodeValue.Append("/$accept?ac=");
            barcodeValue.Append(currentERP.AccessCode);

            return barcodeValue.ToString();
        }


        #endregion
    }
}
