/*
 * Drives patient admission for four modes: an empty patient form for manual or substitute entry, a
 * health card read, and a scanned medication plan that arrives as XML carriers. For a card,
 * ReadHealthCard takes the data from test files, a TI connector or a card terminal. The card is
 * then checked against the cost center cached at construction and announced through
 * InsuranceCardReadEvent. The card-based DoAdmission overload matches it to stored patients
 * through dialogs, and UpdatePatientRegardingAdmissionHierarchy reconciles the choice, before
 * VerifyAdmission opens it. For a plan, the pages are merged and the header patient is searched in
 * the cost center. The user picks a match, and the plan is merged into or opened for that patient.
 * The static helpers for KTAB, SDKT and SDKV checks and for finding an open patient window do not
 * touch the cached cost center.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.HealthCardReader;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Telematik;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.EventHelper;

using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using PMSubviewChoice = Dorrezo.Evlerio.Module.UserManagement.View.Base.PMSubviewChoice;

namespace Dorrezo.Evlerio.Module.Patient
{
    using TIConnectorClientService = Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers.TIConnectorClientService;
    /// <summary>
    /// Dient zum schlanken Aufruf eines Aufnahmeverfahrens
    /// </summary>
    partial class AdmissionHelper
    {
        /// <summary>
        /// Cost center that user management reports as selected when this helper is created. It is
        /// a snapshot: later changes of the selection are not seen. It is read by the
        /// admission-type check, the plan patient search, the ePA read trigger and every card
        /// record stored during an update. It stays null when the user management service is not
        /// registered, and those later steps then have no cost center to dereference.
        /// </summary>
        private Dorrezo.Evlerio.Security.CostCenterBase _SelectedCostCenter = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdmissionHelper"/> class
        /// </summary>
        public AdmissionHelper()
        {
            // The service lookup may return null, so the constructor checks it instead of calling
            // through it; a missing service leaves the field null rather than failing
            // construction.
            Dorrezo.Evlerio.Client.Services.IUserManagementService service = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();
            _SelectedCostCenter = service != null ? service.GetSelectedCostCenter() : null;
        }

        #region Events

        /// <summary>
        /// Wird ausgelöt, nachdem ein Patient ausgelesen wurde und bevor sich das System verfestigt
        /// </summary>
        public event GenericEventHandler<AdmissionEventArgs> InsuranceCardReadEvent;

        /// <summary>
        /// Wird ausgelöt, wenn vor der Verfestigung des Systems bekannt wird, dass entsprechende Dubletten im System vorkommen
        /// </summary>
        public event GenericEventHandler<AdmissionEventArgs> DuplicatePatientEvent;

        /// <summary>
        /// Wird ausgelöt, wenn Stammdaten des Patienten bei der Aufnahme geändert werden
        /// </summary>
        public event GenericEventHandler<PatientModifiedEventArgs> PatientModifiedEvent;

        #endregion

        #region Event-Helper-Methods

        /// <summary>
        /// Wraps the read card in event args with no duplicate list, lets every subscriber see it,
        /// and reports whether admission may continue. A subscriber stops the admission by setting
        /// CancelAdmission on the shared args; with no subscriber the result is always true.
        /// </summary>
        private bool FireCardReadEvent(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk)
        {
            var e = new AdmissionEventArgs(kvk, null);

            if (InsuranceCardReadEvent != null)
                InsuranceCardReadEvent(e);

            // Negated so that callers can read true as "go on with the admission".
            return !e.CancelAdmission;
        }

        /// <summary>
        /// Same pattern as the card-read event, but the args also carry the stored patients that
        /// look like duplicates of the card holder, so a subscriber can inspect them before
        /// deciding to cancel.
        /// </summary>
        private bool FireDuplicatePatientEvent(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, IList<Dorrezo.Evlerio.Beo.PatientManagement.Patient> foundPatients)
        {
            var e = new AdmissionEventArgs(kvk, foundPatients);

            if (DuplicatePatientEvent != null)
                DuplicatePatientEvent(e);

            return !e.CancelAdmission;
        }

        /// <summary>
        /// Notifies subscribers that a patient's master data changed during admission; unlike the
        /// other two helpers it has no cancel result, and nothing is fired when no one has
        /// subscribed.
        /// </summary>
        private void FireUpdateEvent(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            var e = new PatientModifiedEventArgs(patient);

            if (PatientModifiedEvent != null)
                PatientModifiedEvent(e);
        }

        #endregion

        #region Methoden

        /// <summary>
        /// This operation collects all aspects as comprised in Admission Hierarchy. 
        /// The result is a figure where Patient data and KVK hierarchy data become consistent with representation in database 
        /// </summary>
        /// <param name="newKvk"></param>
        /// <param name="patientID"></param>
        /// <param name="isValidReplacement"></param>
        /// <returns></returns>
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient UpdatePatientRegardingAdmissionHierarchy(ref Dorrezo.Evlerio.Beo.PatientManagement.KVK newKvk, long patientID, out bool? isValidReplacement)
        {
            // Zero or negative IDs are rejected before any service call. Callers pass IDs chosen
            // in a search dialog or taken from a single card match, which are expected to be
            // positive.
            if (patientID <= 0)
                throw new ArgumentOutOfRangeException("patientID");

            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient;
            // Loads the complete patient with all card records; the service instance is disposed
            // right after this single call.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                patient = service.GetFullPatientByID(patientID);

            // Remembers whether the stored patient already had a card record before this
            // admission, because that decides the replacement flag reported at the end.
            bool kvkExists = true;

            // GetKvk's result is assigned to patient.KVK and tested in one expression. When the
            // patient has no card record yet, the freshly read card is bound to this patient ID
            // and becomes its current record, so the replacement check below compares the new card
            // with that same object.
            if ((patient.KVK = patient.GetKvk()) == null)
            {
                kvkExists = false;

                newKvk.PatientID = patientID;
                patient.KVK = newKvk;
            }

            
            // In this context there should be admitted a qualified replacement of eGK
            ReasonForNotvalidReplacement reason = ReasonForNotvalidReplacement.OlderReadOut;
            // IsValidReplacement overwrites reason through the out parameter; the initial
            // OlderReadOut only stands until that call. A null result is treated like false and
            // takes the else branch.
            isValidReplacement = patient.KVK.IsValidReplacement(newKvk, out reason);

            // Only an explicit true counts as a valid replacement; null and false both fall to the
            // notice and quarter handling further down.
            if (isValidReplacement.HasValue && isValidReplacement.Value)
            {
                // The new card is bound to the cost center cached at construction before any
                // patient data are copied from it.
                newKvk.CostCenterId = _SelectedCostCenter.ID;

                /// [ref: 2008.07.31; VATO 19056 / MID 22155]
                /// Bei der Aufnahme einer neuen eGK sollen die Prüfungsnachweise der 'alten' GK übernommen werden
                newKvk.CopyPruefungsnachweiseFromOthereGK(patient.KVK);

                // Copies the card's data into the loaded patient; the returned object replaces the
                // local reference and becomes the method's result.
                patient = Tools.UpdatePatientFromKvk(newKvk, patient);

                // A patient that had no card record got its current record from this very read, so
                // the caller is told false (no replacement) even though the check above passed.
                if (!kvkExists)
                {
                    isValidReplacement = false;
                }
            }
            else
            {
                // Two known reasons only produce an information box and leave the patient
                // unchanged; any other reason goes on to the quarter check.
                if (reason == ReasonForNotvalidReplacement.EGKafterFebruary2012)
                {
                    MessageBox.Show(
                       StringResources.SR.Admission_KVK_after_eGK,
                       "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (reason == ReasonForNotvalidReplacement.NewerAlreadyAvailable)
                {
                    MessageBox.Show(
                       StringResources.SR.Admission_Older_eGK_After_Newer_eGK,
                       "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Without a last-read date nothing is stored. With one, the quarter of that
                    // date is compared with the quarter of today via KVK.GetQuarter; only a read
                    // from an earlier quarter leads to the card being saved as an additional
                    // record. A card whose last read falls in the current quarter is left unsaved.
                    if (newKvk.LastRead.HasValue)
                        if (Dorrezo.Evlerio.Beo.PatientManagement.KVK.GetQuarter(newKvk.LastRead.Value) < Dorrezo.Evlerio.Beo.PatientManagement.KVK.GetQuarter(DateTime.Today))
                        {
                            // Cost center and patient ID are set before the insert so the stored
                            // record belongs to this patient in the cached cost center.
                            newKvk.CostCenterId = _SelectedCostCenter.ID;
                            newKvk.PatientID = patient.PatientID;
                            // InsertKVK returns the new record ID, which is written back onto the
                            // card before it is added to the patient's card list.
                            using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IKvkService kvkService =
                                Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IKvkService>())
                                newKvk.KVKID = kvkService.InsertKVK(newKvk);

                            // GetKvks yields a list; the patient's array is rebuilt from it with
                            // the new card appended at the end.
                            List<Dorrezo.Evlerio.Beo.PatientManagement.KVK> patientKvkList = patient.GetKvks();
                            patientKvkList.Add(newKvk);
                            patient.KVKs = patientKvkList.ToArray();
                        }
                }
            }

            // In the notice branches this is the loaded patient unchanged; otherwise it carries
            // the updated data or the extra card record.
            return patient;
        }

        /// <summary>
        /// Check if current cost center is configured for admission of certain KVK (e.g. check for private/legal health provision,...)
        /// </summary>
        /// <param name="kvk"></param>
        private bool IsAdmissionTypeAvailable(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk)
        {
            // message stays null when the card's insurance type is neither GKV nor PKV, or when
            // the cost center allows the type, and the method then returns true.
            string message = null;
            switch (kvk.GetInsuranceType())
            {
                // not available
                case Dorrezo.Evlerio.Beo.PatientManagement.InsuranceTypes.GKV:
                    // A GKV card needs the cost center to bill either statutory or IV; one of the
                    // two flags is enough.
                    if (!_SelectedCostCenter.AbrechnungsArtGesetzlich && !_SelectedCostCenter.AbrechnungsArtIV)
                        message = StringResources.SR.Admission_CostCenter_GKV;
                    break;
                case Dorrezo.Evlerio.Beo.PatientManagement.InsuranceTypes.PKV:
                    // A PKV card needs the private billing flag on the cost center.
                    if (!_SelectedCostCenter.AbrechnungsArtPrivat)
                        message = StringResources.SR.Admission_CostCenter_PKV;
                    break;
            }

            // Any message blocks the admission: it is shown over the main window and false is
            // returned so DoAdmission stops before the card-read event.
            if (!string.IsNullOrWhiteSpace(message))
            {
                MessageDialog.Show(AppRuntime.MainWindow, message);
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion

        /// <summary>
        ///  Prüft alle wesentlichen Schritte im Zusammenhang mit einer Aufnahme ab und startet den Prozess
        /// </summary>
        /// <param name="mode">Datenquelle</param>
        public void DoAdmission(AdmissionMode mode)
        {
            // Forwards with no configuration, so a card read falls back to the default reader
            // profile and a BMP admission returns at once.
            DoAdmission(mode, null);
        }

        /// <summary>
        ///  Prüft alle wesentlichen Schritte im Zusammenhang mit einer Aufnahme ab und startet den Prozess
        /// </summary>
        /// <param name="mode">Datenquelle</param>
        /// <param name="configOrCarrier">Je nach Art der Datenerfassung die jeweilige Konfiguration
        /// oder die Datenträger (im Falle des BMP-Imports).</param>
        public void DoAdmission(AdmissionMode mode, object configOrCarrier)
        {
            // A blank patient is what the manual and substitute modes open; in the card mode it is
            // replaced by the admission result, and in the BMP mode it is reset to null.
            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = new Dorrezo.Evlerio.Beo.PatientManagement.Patient();
            bool? isValidReplacement = null;

            Dorrezo.Evlerio.Beo.PatientManagement.KVK newKvk;
            List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> foundPatients;
            long patientID;
            Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan fullPlanWithoutPages;
            List<Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan> receivedBmpPages;

            // Only the four listed modes do something; any other value returns without effect.
            switch (mode)
            {
                case AdmissionMode.Manuell:
                    // Manual and substitute admission only open an empty patient document in the
                    // matching view mode; no card is read, no event is fired and VerifyAdmission
                    // is not called from here.
                    PatientDocument.ShowPatient(patient, PatientViewMode.ManuelleAufnahme, StringResources.SR.PatientDocument_NewPatientShortTitle);
                    break;

                case AdmissionMode.Ersatzverfahren:
                    PatientDocument.ShowPatient(patient, PatientViewMode.Ersatzverfahren, StringResources.SR.PatientDocument_NewPatientShortTitle);
                    break;

                case AdmissionMode.KVK:
                    // configOrCarrier is passed on as the reader configuration. A null card means
                    // the read produced nothing usable; ReadHealthCard has already shown any
                    // error, so admission ends silently here.
                    newKvk = ReadHealthCard(mode, configOrCarrier);

                    if (newKvk == null)
                        return;

                    // The cost center check and the card-read event can each stop admission before
                    // any patient lookup or dialog takes place.
                    if (!IsAdmissionTypeAvailable(newKvk))
                        return;

                    if (FireCardReadEvent(newKvk))
                    {
                        // When the ePA service is registered it is told about the card read. It
                        // receives the cached cost center, the card terminal ID when the
                        // configuration is a connector profile (an empty string for any other
                        // configuration or null), and the card's membership ID. Any exception is
                        // only traced, so admission continues regardless.
                        IePAService pasService = Dorrezo.Common.Services.ServiceManager.GetService<IePAService>();
                        if (pasService != null)
                        {
                            try
                            {
                                ConnectorConfigProfile tiConfig = configOrCarrier as ConnectorConfigProfile;
                                string cardTerminalId = string.Empty;
                                if (tiConfig != null)
                                {
                                    cardTerminalId = tiConfig.CardTerminalID;
                                }

                                pasService.TriggerReadCard(_SelectedCostCenter.ID, cardTerminalId, newKvk.MembershipID);
                            }
                            catch (Exception e)
                            {
                                Trace.TraceError(e.Message);
                            }
                        }

                        // The card-based overload finds, creates or moves the patient through
                        // dialogs; isValidReplacement is filled but not used further in this
                        // method.
                        patient = DoAdmission(newKvk, out isValidReplacement);
                        /// Mit einem null-Patienten wird es niemals zum Aufschlag kommen können. Solte er trotzdem
                        /// von der DLL geliefert werden ist das eine Katastrophe, die mit Sicherheit im Crust enden
                        /// wird! Deshalb dieser Check analog zum BMP-Import.
                        if (patient != null)
                        {
                            // Opens the patient in its document window and runs the card-specific
                            // checks; a null result, for example after the user cancelled the
                            // choice dialog, opens nothing.
                            VerifyAdmission(patient, mode);
                        }
                    }

                    break;

                case AdmissionMode.BMP:
                    // In BMP mode the argument must be the list of scanned XML carriers; a null
                    // list ends the admission at once, and the cast below expects a List of
                    // string.
                    if (configOrCarrier == null)
                        return;

                    // From here a null patient means "no usable plan header", which stops the BMP
                    // path after parsing.
                    patient = null;

                    // -1 marks "no patient chosen yet"; only a positive ID leads to opening a
                    // document and handling the plan further down.
                    patientID = -1;
                    receivedBmpPages = new List<Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan>();

                    // Each carrier is parsed on its own; a carrier that throws is skipped and the
                    // other pages still count, so a partly unreadable scan can still produce a
                    // plan.
                    foreach (string xmlCarrier in (List<string>) configOrCarrier)
                    {
                        Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan bmpPage = null;

                        try
                        {
                            bmpPage = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan.FromXmlCarrier(xmlCarrier);
                        }
                        catch
                        {
                            continue;
                        }

                        // A parse that returns null without throwing is also left out of the page
                        // list.
                        if (bmpPage != null)
                        {
                            receivedBmpPages.Add(bmpPage);
                        }
                    }

                    // The surviving pages are merged into one plan before the header is read,
                    // because parseScannedInBMP expects the merged form.
                    fullPlanWithoutPages =
                        Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan.MergeMultiplePages(
                            receivedBmpPages);

                    // Returns a new patient built from the plan header and fills foundPatients
                    // with the stored patients it matched in the cached cost center; null means
                    // the merged plan had no patient header.
                    patient = this.parseScannedInBMP(fullPlanWithoutPages, out foundPatients);

                    if (patient == null)
                        return;

                    /// Find patients
                    if (foundPatients != null)
                    {
                        // A single match is taken without asking the user.
                        if (foundPatients.Count == 1)
                        {
                            patientID = foundPatients[0].PatientID;
                        }
                        else if (foundPatients.Count > 1)
                        {
                            /// Dialog open
                            FindPatientForBMPDialog dialog = new FindPatientForBMPDialog(patient, foundPatients);
                            
                            // The selected ID is taken only when the dialog result is OK.
                            if (dialog.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK)
                            {
                                // Only an OK result takes the selection; any other result leaves
                                // patientID at -1 and the plan is not opened.
                                patientID = dialog.SelectedPatientID;
                            }
                        }
                    }
                    else
                    {
                        /// Not Found: Ask user to search manually
                        StringBuilder builder = new StringBuilder();
                        // The text names the plan's patient by name and insurance ID and asks
                        // whether to search by hand, since the automatic search found nobody in
                        // the current cost center.
                        builder.Append("Es konnte für den aktuellen Mandanten kein Patient ermittelt werden, der den eingelesenen Daten (");
                        builder.Append(patient.ToCustomString(Dorrezo.Evlerio.Beo.PatientManagement.PatientStringParts.Name | Dorrezo.Evlerio.Beo.PatientManagement.PatientStringParts.InsuranceID, CustomStringOrder.Default));
                        builder.Append(") entspricht. Möchten Sie jetzt den Patienten manuell im System suchen?");

                        // On Yes the search dialog opens without candidates and its
                        // SelectedPatientID is read without checking the dialog result; a value of
                        // zero or below then ends the path like No does.
                        if (MessageBox.Show(builder.ToString(), "Patient nicht gefunden", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                            == DialogResult.Yes)
                        {
                            /// Dialog open
                            FindPatientForBMPDialog dialog = new FindPatientForBMPDialog(patient, foundPatients);
                            dialog.ShowDialog(AppRuntime.MainWindow);
                            patientID = dialog.SelectedPatientID;
                        }
                    }

                    // Only a positive ID continues; an empty search, a declined question or a
                    // cancelled dialog ends the BMP admission without opening anything.
                    if (patientID > 0)
                    {
                        /// Open Patient
                        PatientDocument.ShowPatient(patientID, PMSubviewChoice.PatientHealthRecord);

                        // MID 45211: found erste Variante die beste zu sein; hier wird die Medication Plan-
                        // für genau den gefundenen Patienten geöffnet und das offene Windows wird schließlich 
                        // ggf durch den ScanInn-Vorgang aktualisiert.
                        long mostRecentBMPId = -1;
                        // -1 stands for "none"; the MEP lookup only runs when the patient has no
                        // BMP, so a BMP always takes priority.
                        long mostRecentMEPId = -1;
                        // Without the taking plan client service the patient document is still
                        // open, but the plan is neither merged nor opened.
                        ITakingPlanClientService tpClientService = ServiceManager.GetService<ITakingPlanClientService>();
                        if (tpClientService != null)
                        {
                            mostRecentBMPId = tpClientService.GetMostRecentBMPIdByPatient(patientID);

                            // The negated greater-than test treats zero as well as negative IDs as
                            // "no BMP".
                            if (!(mostRecentBMPId > 0))
                            {
                                mostRecentMEPId = tpClientService.GetMostRecentMEPForPatient(patientID);
                            }

                            // With an existing BMP the scanned plan is merged into it for this
                            // patient. With only an MEP, that MEP's XML carrier is fetched and
                            // parsed into a plan. With neither, the scanned plan is opened as a
                            // new plan for the patient.
                            if (mostRecentBMPId > 0 || mostRecentMEPId > 0)
                            {
                                if (mostRecentBMPId > 0)
                                {
                                    tpClientService.MergePlans(mostRecentBMPId, fullPlanWithoutPages, patientID);
                                }
                                else
                                {
                                    ITakingPlanService takingPlanService = Dorrezo.Common.Services.ServiceManager.GetService<ITakingPlanService>();

                                    string mepCarrier = takingPlanService.GetXMLCarrierFromMEP(mostRecentMEPId);

                                    // An empty or null carrier from the service skips the parse.
                                    if (!string.IsNullOrEmpty(mepCarrier))
                                    {
                                        Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan anotherMergedFullBmp =
                                            Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan.FromXmlCarrier(mepCarrier);
                                    }
                                }
                            }
                            else
                            {
                                // The scanned plan is opened directly as the patient's plan
                                // because nothing exists to merge it into.
                                tpClientService.OpenBMP(fullPlanWithoutPages, patientID);
                            }
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Parses a received BM- plan.
        /// <remarks>The given <b>medication plan</b> must be fully aggregated (merged) previously, before 
        /// it is going to be parsed! Therefore it is not clear if this method can continue to exist in 
        /// the next time after workitem #473!</remarks>
        /// </summary>
        /// <param name="fullPlanWithoutPages">A medication plan which must be fully aggregated previously, before it
        /// is going to be parsed.</param>
        /// <param name="foundPatients">
        /// Patients, that match the insurance number exactly, or all patients found, fitting the scanned in patient data.</param>
        /// <returns>A system known or newly created patient, as identified from BM- plan-information (BMP-Header!)</returns>
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient parseScannedInBMP(
            Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan fullPlanWithoutPages,
            out List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> foundPatients)
        {
            // Set first so every return path leaves the out parameter defined; it stays null when
            // the search finds nobody, which DoAdmission reads as "not found".
            foundPatients = null;

            // Returns null with foundPatients null when the merged plan has no patient header.
            // DoAdmission then stops without opening or merging a plan.
            if (fullPlanWithoutPages != null && fullPlanWithoutPages.BmpPatient != null)
            {
                // Family name, first name and birth date drive the search; the insurance ID is
                // only used to pick one hit among several.
                string firstName = fullPlanWithoutPages.BmpPatient.FirstName;
                string name = fullPlanWithoutPages.BmpPatient.NachName;
                string insuranceID = fullPlanWithoutPages.BmpPatient.VersichertenId;
                string birthDate = null;
                // Unknown is kept when the header does not specify a sex or carries a value
                // outside the four mapped cases.
                Dorrezo.Evlerio.Beo.PatientManagement.GenderDef gender = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Unknown;

                //
                // Mapping M = 1 (male), W = 2 (female), X = 3 (indeterminate), D = 4 (divers)
                //
                if (fullPlanWithoutPages.BmpPatient.SexSpecified)
                {
                    switch (fullPlanWithoutPages.BmpPatient.Sex)
                    {
                        case AdministrativeSex.Male:
                            gender = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Male;
                            break;

                        case AdministrativeSex.Female:
                            gender = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Female;
                            break;

                        case AdministrativeSex.Undefined:
                            gender = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Indefinite;
                            break;

                        case AdministrativeSex.Divers:
                            gender = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Divers;
                            break;
                    }
                }

                // The header date is reordered into the form the patient search expects: an input
                // of the form YYYY-MM-DD loses its dashes to YYYYMMDD, is split into year (first
                // four), month (next two) and day (the rest), and becomes DDMMYYYY. The substring
                // calls need at least six characters after the dashes are removed.
                if (!string.IsNullOrEmpty(fullPlanWithoutPages.BmpPatient.BirthDate))
                {
                    // Format ist YYYYMMDD; PatientManager sucht aber nach DDMMYYYY!
                    string newargBD = fullPlanWithoutPages.BmpPatient.BirthDate.Replace("-", "");
                    string yearBD = newargBD.Substring(0, 4);
                    string monthBD = newargBD.Substring(4, 2);
                    string dayBD = newargBD.Substring(6);
                    birthDate = dayBD + monthBD + yearBD;
                }

                // One service instance serves the search and all full loads below and is disposed
                // afterwards.
                using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService patientManagementService =
                    Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                {
                    long costCenterID = _SelectedCostCenter.ID;

                    // The search is limited to the cached cost center and filled only with family
                    // name, first name and the reordered birth date; all other criteria are passed
                    // as null.
                    Dorrezo.Evlerio.Beo.PatientManagement.Patient[] patients =
                        patientManagementService.FindPatient(
                            costCenterID, null, name, firstName, null, null, null, null, null, null, null, birthDate, 0,
                            null);

                    // No hits leave foundPatients null; one hit is loaded in full and becomes the
                    // only entry.
                    if (patients != null && patients.Length > 0)
                    {
                        // With several hits and an insurance ID, the hit whose latest card has
                        // that membership ID (compared case-insensitively) is loaded in full as
                        // the only entry. If no hit matches, all hits are returned as the search
                        // delivered them. Without an insurance ID, every hit is loaded in full.
                        if (patients.Length > 1)
                        {
                            if (!string.IsNullOrEmpty(insuranceID))
                            {
                                /// Search for insurance
                                List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> listWithPatients = new List<Dorrezo.Evlerio.Beo.PatientManagement.Patient>(patients);
                                Dorrezo.Evlerio.Beo.PatientManagement.Patient dbPatient = listWithPatients.Find(
                                    delegate(Dorrezo.Evlerio.Beo.PatientManagement.Patient p)
                                    {
                                        // The third argument true makes the comparison ignore
                                        // case.
                                        return string.Compare(p.GetLatestKvk().MembershipID, insuranceID, true) == 0;
                                    });

                                if (dbPatient != null)
                                {
                                    Dorrezo.Evlerio.Beo.PatientManagement.Patient patientById =
                                        patientManagementService.GetFullPatientByID(dbPatient.PatientID);

                                    if (foundPatients == null)
                                    {
                                        foundPatients = new List<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();
                                    }

                                    foundPatients.Add(patientById);
                                }
                                else
                                {
                                    if (foundPatients == null)
                                    {
                                        foundPatients = new List<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();
                                    }

                                    // These are the search results as returned, not full loads,
                                    // unlike the other branches.
                                    foundPatients.AddRange(patients);
                                }
                            }
                            else
                            {
                                /// Display all patients found
                                foreach (Dorrezo.Evlerio.Beo.PatientManagement.Patient matchingPatient in patients)
                                {
                                    Dorrezo.Evlerio.Beo.PatientManagement.Patient patientById =
                                        patientManagementService.GetFullPatientByID(matchingPatient.PatientID);

                                    if (foundPatients == null)
                                    {
                                        foundPatients = new List<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();
                                    }

                                    foundPatients.Add(patientById);
                                }
                            }
                        }
                        else
                        {
                            // Exactly one hit: it is reloaded by ID so the caller gets the
                            // complete record.
                            Dorrezo.Evlerio.Beo.PatientManagement.Patient patientById =
                                patientManagementService.GetFullPatientByID(
                                    patients[0].PatientID);
                            if (foundPatients == null)
                            {
                                foundPatients = new List<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();
                            }
                            foundPatients.Add(patientById);
                        }
                    }
                }

                // The returned patient is a new, unsaved object built only from the header, never
                // one of the stored matches; DoAdmission uses it for the not-found message and the
                // search dialogs.
                Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = new Dorrezo.Evlerio.Beo.PatientManagement.Patient();
                patient.FirstName = firstName;
                patient.Name = name;
                patient.BirthDate = birthDate;
                patient.Gender = gender;

                // A card record is attached only to carry the insurance ID along with the header
                // patient; without an ID the patient has no card.
                if (!string.IsNullOrEmpty(insuranceID))
                {
                    patient.KVK = new Dorrezo.Evlerio.Beo.PatientManagement.KVK();
                    patient.KVK.MembershipID = insuranceID;
                }

                return patient;
            }

            // Reached when the merged plan is null or carries no patient header.
            return null;
        }

        /// <summary>
        /// [OBSOLETE; [LAPIS 3.0/#473]] Parses the given xml-based BMP/MEP-Carriers.
        /// </summary>
        /// <param name="xmlCarriers">The values can either be encoded as BASE64 string, which results in one value only or 
        /// can assume one value for each scanned page of the paper version of a BMP/MEP </param>
        /// <param name="takingPlan">Out: The composite of the other parameters or support for the composition of them</param>
        /// <param name="foundPatients">Out: Patients, that match the insurance number exactly, or all patients found, fitting the scanned in patient data.</param>
        /// <returns>A system known or newly created patient, as identified from BMP-header</returns>
        [Obsolete]
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient ParseBMPCarriers(List<string> xmlCarriers, ref Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Plan takingPlan, out List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> foundPatients)
        {
            // The ref parameter is replaced by a fresh plan regardless of what the caller passed,
            // so it only works as output here.
            takingPlan = new Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Plan();
            foundPatients = null;

            // The U attribute of the first parseable page fixes which plan every later page must
            // belong to.
            string currentBmpID = null;
            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = null;
            List<string> xmlCarriersForUnambiguousBmp = new List<string>();

            foreach (string xmlCarrier in xmlCarriers)
            {
                XmlDocument xmlDoc = new XmlDocument();

                try
                {
                    // A carrier that is not well-formed XML is skipped and does not count as a
                    // page.
                    xmlDoc.LoadXml(xmlCarrier);
                }
                catch
                {
                    /// Not able to convert into XmlDocument - Wrong Format
                    xmlDoc = null;
                    continue;
                }

                // Ist das Root-Element die Liste, welche die (weiteren) Medikamente bereitstellt?
                XmlElement xmlRootEl = xmlDoc.DocumentElement;

                // U is read from the root element. The first kept page sets the plan ID; later
                // pages whose U differs, compared case-insensitively, are dropped without
                // affecting the others.
                XmlAttribute uniqueIdAtt = (XmlAttribute) xmlRootEl.Attributes["U"];

                // Set or compare unique 
                if (string.IsNullOrEmpty(currentBmpID))
                {
                    currentBmpID = uniqueIdAtt.Value;
                }
                else
                {
                    if (string.Compare(currentBmpID, uniqueIdAtt.Value, true) != 0)
                    {
                        /// Wrong codeword on this page - do not add to list
                        xmlDoc = null;
                        continue;
                    }
                }

                // The page is kept before the z check, so a page that fails that check is still
                // part of the plan.
                xmlCarriersForUnambiguousBmp.Add(xmlCarrier);

                // Format: SerialNumber(U), SciPage(a), MaxPage(z), FamilyName(f), FirstName(g),
                // BirthDate(b), MembershipIDNew(h), IDVersion number(v), Gender(s)
                // A == Title, PatientSupplement == N
                XmlAttribute attZ = (XmlAttribute) xmlRootEl.Attributes.GetNamedItem("z");
                // A kept page without a z value ends the loop, so carriers after it are not
                // examined at all.
                if (attZ == null || string.IsNullOrEmpty(attZ.Value))
                {
                    /// Has At least one Mandatory field is not found -> Stop
                    xmlDoc = null;
                    break;
                }

                xmlDoc = null;
            }

            // Number of pages that share the first page's U value.
            int pageCount = xmlCarriersForUnambiguousBmp.Count;

            if (pageCount > 0)
            {
                // Several pages are put in order by searching each carrier's raw text for the
                // exact sequence U, a, z with a counting from 1 to the page count. Example: three
                // pages with U="X" are looked up as a="1" z="3", then a="2" z="3", then a="3"
                // z="3". Pages that do not match this text are dropped; if none match, the
                // unsorted list is kept.
                if (pageCount > 1)
                {
                    List<string> sortedCarriers = new List<string>();

                    for (int i = 1; i <= pageCount; i++)
                    {
                        string getPageCarrier = xmlCarriersForUnambiguousBmp.Find(
                            delegate(string str) { return str.Contains("U=\"" + currentBmpID + "\" a=\"" + i.ToString() + "\" z=\"" + pageCount.ToString() + "\""); });

                        if (!string.IsNullOrEmpty(getPageCarrier))
                            sortedCarriers.Add(getPageCarrier);
                    }

                    if (sortedCarriers.Count > 0)
                    {
                        xmlCarriersForUnambiguousBmp = sortedCarriers;
                        // After sorting the page count may shrink to the pages found by the text
                        // search.
                        pageCount = xmlCarriersForUnambiguousBmp.Count;
                    }
                }

                // Patient data and the print date are taken only from the first page after
                // sorting.
                XmlDocument xmlDoc1 = new XmlDocument();
                xmlDoc1.LoadXml(xmlCarriersForUnambiguousBmp[0]);

                XmlElement firstDocumentElement = xmlDoc1.DocumentElement;

                // GetElementsByTagName returns an empty list rather than null, so this block
                // always runs and uses the first P element.
                XmlNodeList xmlNodeListPatient = firstDocumentElement.GetElementsByTagName("P");

                if (xmlNodeListPatient != null)
                {
                    // initializing variables for patient
                    string firstName = null;
                    string name = null;

                    // Handle the special case: Retrieving insurance id
                    string insuranceID = null;

                    string genderCode = null;

                    string birthDate = null;

                    XmlNode xmlPNode = xmlNodeListPatient[0];

                    // Set fields for patient
                    XmlAttribute attf = (XmlAttribute) xmlPNode.Attributes.GetNamedItem("f");
                    if (attf != null)
                    {
                        name = attf.Value;
                    }

                    XmlAttribute attg = (XmlAttribute) xmlPNode.Attributes.GetNamedItem("g");
                    if (attg != null)
                    {
                        firstName = attg.Value;
                    }

                    XmlAttribute attb = (XmlAttribute) xmlPNode.Attributes.GetNamedItem("b");
                    if (attb != null)
                    {
                        // Format ist YYYYMMDD; PatientManager sucht aber nach DDMMYYYY!
                        string newargBD = attb.Value.Replace("-", "");
                        string yearBD = newargBD.Substring(0, 4);
                        string monthBD = newargBD.Substring(4, 2);
                        string dayBD = newargBD.Substring(6);
                        birthDate = dayBD + monthBD + yearBD;
                    }

                    XmlAttribute atth = (XmlAttribute) xmlPNode.Attributes.GetNamedItem("egk");
                    if (atth != null)
                    {
                        insuranceID = atth.Value;
                    }

                    XmlAttribute atts = (XmlAttribute) xmlPNode.Attributes.GetNamedItem("s");
                    if (atts != null)
                    {
                        genderCode = atts.Value;
                    }

                    using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService patientManagementService =
                        Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    {
                        long costCenterID = _SelectedCostCenter.ID;

                        // Same search and selection rules as parseScannedInBMP: name, first name
                        // and birth date in the cached cost center, with the egk value deciding
                        // among several hits.
                        Dorrezo.Evlerio.Beo.PatientManagement.Patient[] patients =
                            patientManagementService.FindPatient(
                                costCenterID, null, name, firstName, null, null, null, null, null, null, null, birthDate, 0,
                                null);

                        {
                            if (patients != null && patients.Length > 0)
                            {
                                if (patients.Length > 1)
                                {
                                    if (!string.IsNullOrEmpty(insuranceID))
                                    {
                                        /// Search for insurance
                                        List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> listWithPatients =
                                            new List<Dorrezo.Evlerio.Beo.PatientManagement.Patient>(patients);

                                        Dorrezo.Evlerio.Beo.PatientManagement.Patient dbPatient =
                                            listWithPatients.Find(
                                                delegate(Dorrezo.Evlerio.Beo.PatientManagement.Patient p)
                                                {
                                                    return string.Compare(p.GetLatestKvk().MembershipID, insuranceID,
                                                                          true) == 0;
                                                });

                                        /// Exists
                                        /// Load complete info for patient        
                                        if (dbPatient != null)
                                        {
                                            Dorrezo.Evlerio.Beo.PatientManagement.Patient patientById =
                                                patientManagementService.GetFullPatientByID(dbPatient.PatientID);

                                            if (foundPatients == null)
                                            {
                                                foundPatients = new List<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();
                                            }

                                            foundPatients.Add(patientById);
                                        }
                                        else
                                        {
                                            if (foundPatients == null)
                                            {
                                                foundPatients = new List<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();
                                            }

                                            foundPatients.AddRange(patients);
                                        }
                                    }
                                    else
                                    {
                                        /// Display all patients found
                                        foreach (Dorrezo.Evlerio.Beo.PatientManagement.Patient matchingPatient in patients)
                                        {
                                            Dorrezo.Evlerio.Beo.PatientManagement.Patient patientById =
                                                patientManagementService.GetFullPatientByID(matchingPatient.PatientID);

                                            if (foundPatients == null)
                                            {
                                                foundPatients = new List<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();
                                            }

                                            foundPatients.Add(patientById);
                                        }
                                    }
                                }
                                else
                                {
                                    Dorrezo.Evlerio.Beo.PatientManagement.Patient patientById =
                                        patientManagementService.GetFullPatientByID(patients[0].PatientID);
                                    
                                    if (foundPatients == null)
                                    {
                                        foundPatients = new List<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();
                                    }

                                    foundPatients.Add(patientById);
                                }
                            }
                        }
                    }

                    // As in the newer parser, the result is a new unsaved patient built from the
                    // header, not a stored match.
                    patient = new Dorrezo.Evlerio.Beo.PatientManagement.Patient();
                    patient.FirstName = firstName;
                    patient.Name = name;
                    patient.BirthDate = birthDate;

                    if (!string.IsNullOrEmpty(genderCode))
                    {
                        // Codes other than the four listed leave the gender at the patient's
                        // default.
                        switch (genderCode)
                        {
                            // Mapping M = 1 (male), W = 2 (female), X = 3 (indeterminate), D = 4 (divers)
                            case "M":
                                patient.Gender = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Male;
                                break;
                            case "W":
                                patient.Gender = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Female;
                                break;
                            case "X":
                                patient.Gender = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Indefinite;
                                break;
                            case "D":
                                patient.Gender = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Divers;
                                break;
                        }
                    }

                    if (!string.IsNullOrEmpty(insuranceID))
                    {
                        patient.KVK = new Dorrezo.Evlerio.Beo.PatientManagement.KVK();
                        patient.KVK.MembershipID = insuranceID;
                    }
                }

                // When the fresh plan has no print date, the t attribute of the first A element on
                // the first page sets both print and creation date, but only if DateTime.TryParse
                // accepts it under the current culture.
                if (takingPlan.PrintDate == null)
                {
                    XmlNodeList xmlNodeListArztInfo = firstDocumentElement.GetElementsByTagName("A");
                    if (xmlNodeListArztInfo != null)
                    {
                        XmlNode xmlANode = xmlNodeListArztInfo[0];
                        XmlAttribute attUnderscoreT = (XmlAttribute) xmlANode.Attributes.GetNamedItem("t");
                        if (attUnderscoreT != null)
                        {
                            DateTime tempDateTime;
                            if (DateTime.TryParse(attUnderscoreT.Value, out tempDateTime))
                            {
                                takingPlan.PrintDate = tempDateTime;
                                takingPlan.CreatedDate = tempDateTime;
                            }
                        }
                    }
                }

                xmlDoc1 = null;

                // Every kept page is loaded again and its S sections are appended in page order,
                // so the package order follows the sorted pages.
                foreach (string xmlCarrier in xmlCarriersForUnambiguousBmp)
                {
                    xmlDoc1 = new XmlDocument();
                    xmlDoc1.LoadXml(xmlCarrier);
                    firstDocumentElement = xmlDoc1.DocumentElement;

                    XmlNodeList xmlNodeListMedikamente = firstDocumentElement.GetElementsByTagName("S");

                    AddpackagesFromNodeList(takingPlan, xmlNodeListMedikamente);

                    xmlDoc1 = null;
                }
            }

            return patient;
        }

        /// <summary>
        /// Turns the S sections of one page into packages and appends them after any packages the
        /// plan already holds. A section with X children replaces takingPlan.Comment, so when
        /// several sections carry comments only the last one processed remains.
        /// </summary>
        private void AddpackagesFromNodeList(Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Plan takingPlan, XmlNodeList medNodes)
        {
            List<Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Package> packages =
                new List<Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Package>();

            foreach (XmlNode nodeOfMed in medNodes)
            {
                // Zugeordneten Kommentarblock bzw. Überschrift für den Head extrahieren
                string ueberschriftCode = null;
                string kommentarBlock = null;

                // The section's c value is handed to every package of that section as its heading
                // code; the t value becomes the lead line of the section's comment text.
                XmlAttribute attc = (XmlAttribute) nodeOfMed.Attributes.GetNamedItem("c");
                if (attc != null)
                {
                    ueberschriftCode = attc.Value;
                }

                XmlAttribute attT = (XmlAttribute) nodeOfMed.Attributes.GetNamedItem("t");
                if (attT != null)
                {
                    kommentarBlock = attT.Value;
                }

                // SelectNodes with a bare name only returns direct M children of the section.
                XmlNodeList xmlNodeListMedPacks = nodeOfMed.SelectNodes("M");
                if (xmlNodeListMedPacks != null && xmlNodeListMedPacks.Count > 0)
                {
                    foreach (XmlNode xmlMedNode in xmlNodeListMedPacks)
                    {
                        /// Package Method mapped die Unterelemente .. und auch den Code in der ja existierenden Überschrift {ueberschriftCode}
                        Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Package package = GetPackageFromPackageNode(xmlMedNode, ueberschriftCode);

                        if (package != null)
                        {
                            packages.Add(package);
                        }
                    }
                }

                XmlNodeList xmlNodeListComment = nodeOfMed.SelectNodes("X");

                if (xmlNodeListComment != null && xmlNodeListComment.Count > 0)
                {
                    // The comment text is the section's t value (empty when missing), then a colon
                    // and a line break, then one line per X element that has a t value.
                    StringBuilder commentsBuilder = new StringBuilder(kommentarBlock);
                    commentsBuilder.AppendLine(":");

                    foreach (XmlNode xmlNodeComment in xmlNodeListComment)
                    {
                        XmlAttribute atttXcom = (XmlAttribute) xmlNodeComment.Attributes.GetNamedItem("t");
                        if (atttXcom != null)
                        {
                            commentsBuilder.AppendLine(atttXcom.Value);
                        }
                    }

                    takingPlan.Comment = commentsBuilder.ToString();
                }


                XmlNodeList xmlNodeListRezeptInfo = nodeOfMed.SelectNodes("R");
                if (xmlNodeListRezeptInfo != null && xmlNodeListRezeptInfo.Count > 0)
                {
                    // Nicht der Plan sondern das Medikament ist erst für die Rezeptinfo verantwortlich
                }
            }

            // The plan's array is only touched when this section list produced packages; existing
            // packages are copied first so earlier pages stay in front.
            if (packages.Count > 0)
            {
                if (takingPlan.Packages != null && takingPlan.Packages.Length > 0)
                {
                    /// Append the old Collection
                    List<Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Package> furtherPackageList =
                        new List<Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Package>();

                    furtherPackageList.AddRange(takingPlan.Packages);
                    furtherPackageList.AddRange(packages);

                    takingPlan.Packages = furtherPackageList.ToArray();
                }
                else
                {
                    takingPlan.Packages = packages.ToArray();
                }
            }
        }

        /// <summary>
        /// Extracts PCN, Arzneimitalhinweis, Morgens, Mittag, Abdens, Nacht, indikatorGebrauch, Aufhören, Zusatzinfo, Einheit, Menge
        /// </summary>
        /// <param name="packageNode"></param>
        /// <param name="ueberschriftCode"></param>
        /// <returns></returns>
        private Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Package GetPackageFromPackageNode(XmlNode packageNode, string ueberschriftCode)
        {
            // A package is always returned, even for a node with no attributes; every field below
            // stays at its default unless the node supplies it.
            Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Package package = new Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Package();

            // PCN

            string pcn = null;
            // XML_Code: p
            XmlAttribute attp = (XmlAttribute) packageNode.Attributes.GetNamedItem("p");
            if (attp != null)
            {
                // The p value is left-padded with zeros to eight characters; longer values stay
                // unchanged. Example: "12345" becomes "00012345".
                pcn = attp.Value.PadLeft(8, '0');
            }

            // Additional Information
            // Time: Morning, noon, evening, night
            string morningAdvice = null; // XML_Code 'm'
            XmlAttribute attm = (XmlAttribute) packageNode.Attributes.GetNamedItem("m");
            if (attm != null)
            {
                morningAdvice = attm.Value;
            }

            string noonAdvice = null; // XML_Code: 'd'
            XmlAttribute attd = (XmlAttribute) packageNode.Attributes.GetNamedItem("d");
            if (attd != null)
            {
                noonAdvice = attd.Value;
            }
            string eveningAdvice = null; // XML_Code: 'v'
            XmlAttribute attv = (XmlAttribute) packageNode.Attributes.GetNamedItem("v");
            if (attv != null)
            {
                eveningAdvice = attv.Value;
            }
            string nightAdvice = null; // XML_Code 'h'
            XmlAttribute atth = (XmlAttribute) packageNode.Attributes.GetNamedItem("h");
            if (atth != null)
            {
                nightAdvice = atth.Value;
            }

            // Medikationshinweis
            string incomingMedicationNote = null; // XML_Code 't'
            XmlAttribute attt = (XmlAttribute) packageNode.Attributes.GetNamedItem("t");
            if (attt != null)
            {
                incomingMedicationNote = attt.Value;
            }

            // Handelsname
            string tradeName = null; // XML Code: 'a'
            XmlAttribute atta = (XmlAttribute) packageNode.Attributes.GetNamedItem("a");
            if (atta != null)
            {
                tradeName = atta.Value;
            }

            // indikatorGebrauch
            string indicationOfUse = null; // XML Code 'i'
            XmlAttribute attI = (XmlAttribute) packageNode.Attributes.GetNamedItem("i");
            if (attI != null)
            {
                indicationOfUse = attI.Value;
            }

            // aufhörenGrund
            string reasonToQuit = null; // XML_Code 'r'
            XmlAttribute attr = (XmlAttribute) packageNode.Attributes.GetNamedItem("r");
            if (attr != null)
            {
                reasonToQuit = attr.Value;
            }

            // zusätzliche Angaben
            string reasonForMedication = null; // XMl_Code 'x'
            XmlAttribute attx = (XmlAttribute) packageNode.Attributes.GetNamedItem("x");
            if (attx != null)
            {
                reasonForMedication = attx.Value;
            }

            // Amount
            string repetitionAmount = null; // XMl_Code 'f'
            XmlAttribute attf = (XmlAttribute) packageNode.Attributes.GetNamedItem("f");
            if (attf != null)
            {
                repetitionAmount = attf.Value;
            }

            // Amount-Unit
            string repetitionAmountUnitCode = null; // XML_Code 'fd'
            XmlAttribute attfd = (XmlAttribute) packageNode.Attributes.GetNamedItem("fd");
            if (attfd != null)
            {
                repetitionAmountUnitCode = attfd.Value;
            }

            // Dosage unit code
            string dosage = null; // 'du'
            XmlAttribute attDu = (XmlAttribute) packageNode.Attributes.GetNamedItem("du");
            if (attDu != null)
            {
                dosage = attDu.Value;
            }

            string repetitionAdviceLocalized = null; // XML_Code 'dud'
            XmlAttribute attudu = (XmlAttribute) packageNode.Attributes.GetNamedItem("dud");
            if (attudu != null)
            {
                repetitionAdviceLocalized = attudu.Value;
            }

            // Arzneimittelhinweis

            XmlNodeList xmlNodeListRemarkOnMedication = packageNode.SelectNodes("W");
            // The builder stays null when there are no W children. The display text takes the
            // trade name from a when present; only when that is blank do the joined W remarks take
            // its place, and an empty string when there are none.
            StringBuilder builderRemarkOnMedication = null;
            if (xmlNodeListRemarkOnMedication != null && xmlNodeListRemarkOnMedication.Count > 0)
            {
                builderRemarkOnMedication = new StringBuilder();

                foreach (XmlNode xmlNodeRemarkOnMed in xmlNodeListRemarkOnMedication)
                {
                    // Each W element's w value starts a new line after the first one; its s value
                    // is appended after a space on the same line, even when that W element has no
                    // w value.
                    XmlAttribute atty = (XmlAttribute) xmlNodeRemarkOnMed.Attributes.GetNamedItem("w");
                    if (atty != null)
                    {
                        if (builderRemarkOnMedication.Length > 0) builderRemarkOnMedication.AppendLine();
                        builderRemarkOnMedication.Append(atty.Value);
                    }

                    XmlAttribute attz = (XmlAttribute) xmlNodeRemarkOnMed.Attributes.GetNamedItem("s");

                    if (attz != null)
                    {
                        builderRemarkOnMedication.Append(" ");
                        builderRemarkOnMedication.Append(attz.Value);
                    }
                }
            }

            // Setting Packages Contract-Informations 

            if (!string.IsNullOrWhiteSpace(pcn))
            {
                package.PCN = pcn;
            }

            // Arzneimittelhinweis or there must be identified the 'X'-linke (Subnote)

            string tradeNameResult = string.IsNullOrWhiteSpace(tradeName) ?
                builderRemarkOnMedication != null ? builderRemarkOnMedication.ToString() : ""
                : tradeName;

            package.DisplayText = tradeNameResult;

            // Only the two listed heading codes change the package: 411 adds a when-necessary
            // advice, 412 sets the source; any other code is ignored.
            if (!string.IsNullOrEmpty(ueberschriftCode))
            {
                switch (ueberschriftCode)
                {
                    case "411":
                        TakingAdvice advice = new TakingAdvice();

                        // The advice text joins the t note and the dud text with a space. Example:
                        // t "a" and dud "b" give "a b"; with only dud the text starts with a
                        // space, " b".
                        string initForAdvice = string.IsNullOrEmpty(incomingMedicationNote) ? "" : incomingMedicationNote;
                        if (!string.IsNullOrEmpty(repetitionAdviceLocalized))
                            initForAdvice = initForAdvice + " " + repetitionAdviceLocalized;

                        /// Advice
                        advice.DisplayText = initForAdvice;
                        package.WhenNecessaryAdvice = advice;

                        break;

                    case "412":
                        package.Source = Source.Systemprotokol;

                        break;

                }
            }

            #region Additional Information by BMP Packages

            // Advice for taking shares (part of "Quantity").   is a column or tab-delimited sequence displayed in the application Medikationsplan - sequence is relevant
            if (!string.IsNullOrWhiteSpace(morningAdvice))
            {
                package.MorningAdvice = new Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.TakingAdvice(morningAdvice, false);
            }

            // Each time-of-day advice is created only for a non-blank value, so a missing or
            // whitespace-only attribute leaves that property at its default.
            if (!string.IsNullOrWhiteSpace(noonAdvice))
            {
                package.NoonAdvice = new Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.TakingAdvice(noonAdvice, false);
            }

            if (!string.IsNullOrWhiteSpace(eveningAdvice))
            {
                package.EveningAdvice = new Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.TakingAdvice(eveningAdvice, false);
            }

            if (!string.IsNullOrWhiteSpace(nightAdvice))
            {
                package.NightAdvice = new Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.TakingAdvice(nightAdvice, false);
            }

            package.ReasonForIntake = reasonToQuit;

            // The i value goes to RepetitionAdviceLocalized only when it is non-empty.
            if (!string.IsNullOrEmpty(indicationOfUse))
            {
                package.RepetitionAdviceLocalized = indicationOfUse;
            }

            // The comment combines the prefix "Dosierung: " with the t note and the x text,
            // separated by "; ". Example: t "a" and x "b" give "Dosierung: a; b"; x alone gives
            // "b" without prefix.
            if (!string.IsNullOrEmpty(incomingMedicationNote))
            {
                package.Comment = "Dosierung: " + incomingMedicationNote;
            }

            if (!string.IsNullOrEmpty(reasonForMedication))
            {
                if (!string.IsNullOrEmpty(package.Comment))
                {
                    package.Comment = package.Comment + "; " + reasonForMedication;
                }
                else
                {
                    package.Comment = reasonForMedication;
                }
            }

            // The du code picks the unit; any code not listed maps to Unit.None. Without a du
            // code, a dud text also sets Unit.None, and with neither the unit keeps its default.
            if (!string.IsNullOrEmpty(dosage))
            {
                switch (dosage)
                {
                    case "1":
                        package.Unit = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Unit.ST;
                        break;
                    case "2":
                        package.Unit = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Unit.ML;
                        break;
                    case "8":
                        package.Unit = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Unit.MRE;
                        break;
                    // The codes m and p both map to Unit.G.
                    case "m":
                    case "p":
                        package.Unit = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Unit.G;
                        break;
                    case "q":
                        package.Unit = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Unit.FTA;
                        break;
                    case "t":
                        package.Unit = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Unit.AET;
                        break;
                    case "u":
                        package.Unit = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Unit.MTK;
                        break;
                    case "r":
                        package.Unit = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Unit.MHE;
                        break;
                    case "v":
                        package.Unit = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Unit.SHT;
                        break;
                    case "s":
                        package.Unit = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Unit.PER;
                        break;
                    default:
                        package.Unit = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Unit.None;
                        break;
                }
            } else if (!string.IsNullOrEmpty(repetitionAdviceLocalized))
            {
                package.Unit = Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.Unit.None;
            }

            #endregion

            return package;
        }

        /// <summary>
        /// Liest die Krankenkartendaten entsprechend dem aktuellen Benutzerprofil ein.
        /// </summary>
        /// <param name="mode">Datenquelle</param>
        /// <returns>Die Daten der eingelsesenen KVK</returns>
        internal static Dorrezo.Evlerio.Beo.PatientManagement.KVK ReadHealthCard(AdmissionMode mode)
        {
            // Passes no configuration, so in KVK mode the default reader profile is used when no
            // test files are present.
            return ReadHealthCard(mode, null);
        }

        /// <summary>
        /// Liest die Krankenkartendaten via Kartenleser entsprechend dem aktuellen Benutzerprofil ein.
        /// </summary>
        /// <param name="mode">Datenquelle</param>
        /// <param name="config">Konfiguration des Kartenlesegeraeties</param>
        /// <returns>Die Daten der eingelesenen / Test-KVK</returns>
        internal static Dorrezo.Evlerio.Beo.PatientManagement.KVK ReadHealthCard(AdmissionMode mode, object config)
        {
            // Starts as an empty card. That empty card is returned when the mode is not KVK and no
            // test files exist, or when the three test XML files are read without an exception but
            // reported as unreadable.
            Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk = new Dorrezo.Evlerio.Beo.PatientManagement.KVK();

            // Test files beside the executable take precedence over real readers: HCTestData.txt
            // alone is enough and is checked first, otherwise all three XML files must exist
            // together.
            string pathForTestData = Path.Combine(Application.StartupPath, "HCTestData.txt");
            string pathForTestPD = Path.Combine(Application.StartupPath, "TestPD.xml");
            string pathForTestVD = Path.Combine(Application.StartupPath, "TestVD.xml");
            string pathForTestGVD = Path.Combine(Application.StartupPath, "TestGVD.xml");

            // Wenn alle 3 Dateien existieren, dann wird die Testgeneration aktiviert.

            if (File.Exists(pathForTestData))
            {
                try
                {
                    // The text test file is used for any mode; a read error is shown and null is
                    // returned so the admission stops.
                    kvk = TestFileReader.CreateTestHC(mode, pathForTestData);
                }
                catch (Exception ex)
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, "Fehler beim Lesen der Versichertenkarte Testdaten:\n" + ex.Message + "\nBitte Testdaten korrigieren.");
                    return null;
                }
            }
            else if (File.Exists(pathForTestPD) && File.Exists(pathForTestVD) && File.Exists(pathForTestGVD))
            {
                // The three XML files are fed to a reader instance in place of a physical card and
                // turned into a card by the shared conversion.
                HealthCardReader reader = new HealthCardReader();

                FileInfo pdInfo = new FileInfo(pathForTestPD);
                FileInfo vdInfo = new FileInfo(pathForTestVD);
                FileInfo gvdInfo = new FileInfo(pathForTestGVD);

                try
                {
                    if (reader.ReadTextXMLFiles(pdInfo, vdInfo, gvdInfo))
                    {
                        kvk = Tools.CreateKvkFromReader(reader);
                    }
                }
                catch (KvkException kex)
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, kex.Message);
                    // Card errors may offer to open the temporary data file behind the error
                    // before null is returned.
                    HandleTempDataFileIfNecessary(kex);
                    return null;
                }
                catch (Exception ex)
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, ex.Message);
                    return null;
                }
            }
            else
            {
                // Without test files only the KVK mode reads real hardware; other modes get the
                // empty card.
                if (mode == AdmissionMode.KVK)
                {
                    try
                    {
                        /// Medis #14715: ConfigObject aus der Methode sollte in aller regel 'null' sein, um die Eingabe des KVK-Lesegerätes
                        /// zu aktivieren
                        if (config == null)
                        {
                            // A null configuration is replaced by the default reader profile; the
                            // false argument is passed as given.
                            config = PatientManagementOptions.GetDefaultHealthCardReaderProfile(false);
                        }
                        if (config != null)
                        {
                            // A connector profile reads the card through the connector wrapper.
                            // Any other non-null configuration is cast to CardTerminalConfig; a
                            // different type would throw on the cast, and the general catch below
                            // would show that message and return null.
                            if (config is ConnectorConfigProfile)
                            {
                                TIConnectorClientService connectorWrapper = new TIConnectorClientService((ConnectorConfigProfile)config);
                                kvk = connectorWrapper.ReadHealthCardFromConnector();
                            }
                            else
                            {
                                CardTerminalConfig reader = (CardTerminalConfig)config;
                                // The terminal is read through the application runtime with the
                                // main window as owner, and the reader's data are converted into a
                                // card.
                                HealthCardReader hcReader = AppRuntime.ReadHealthCard(AppRuntime.MainWindow, reader);
                                kvk = Tools.CreateKvkFromReader(hcReader);
                            }
                        }
                        else
                        {
                            // Reached only when neither the caller nor the user profile provides a
                            // reader configuration.
                            MessageDialog.ShowError(AppRuntime.MainWindow, "Es ist kein gültiger Kartenleser konfiguriert.");
                            return null;
                        }
                    }
                    catch (KvkException kex)
                    {
                        MessageDialog.ShowError(AppRuntime.MainWindow, kex.Message);
                        HandleTempDataFileIfNecessary(kex);
                        return null;
                    }
                    catch (Exception ex)
                    {
                        MessageDialog.ShowError(AppRuntime.MainWindow, ex.Message);
                        return null;
                    }
                }
            }
            return kvk;
        }

        /// <summary>
        /// Öffnet auf Wunsch die temporäre Datendatei der Versichertenkarte
        /// </summary>
        /// <param name="kex"></param>
        private static void HandleTempDataFileIfNecessary(KvkException kex)
        {
            // Only an exception with a specific reason and a non-blank path to an existing file
            // leads to the question; otherwise nothing happens.
            string path = kex.TempDataFilePath;
            if (kex.ReasonForException != KvkExceptionReason.NoSpecificReason && !string.IsNullOrWhiteSpace(path))
            {
                if (File.Exists(path))
                {
                    DialogResult result =
                      MessageDialog.YesNo(
                         AppRuntime.MainWindow,
                         StringResources.SR.Admission_TempeGKDataFile,
                         MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.Yes)
                    {
                        // UseShellExecute with the open verb hands the file to the program the
                        // system associates with its type.
                        ProcessStartInfo info = new ProcessStartInfo(path);
                        info.UseShellExecute = true;
                        info.Verb = "open";
                        Process process = new Process();
                        process.StartInfo = info;
                        process.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Führt die Versichertenkartenaufnahme nach Einlesen der Karte durch
        /// </summary>
        /// <param name="kvk">Die eingelesenen KVK-Daten</param>
        /// <param name="isValidReplacement">Ergebnis der Prüfung einer eGK-Ersatzaufnahme (<c>false</c> falls keine Maulkarte vorliegt)</param>
        /// <returns>Der aufgenommene Patient</returns>
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient DoAdmission(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, out bool? isValidReplacement)
        {
            // Stays null unless UpdatePatientRegardingAdmissionHierarchy runs and sets it.
            isValidReplacement = null;

            // The patient built from the card is the fallback result. It is returned unsaved when
            // the user chooses to create a new patient, and also when none of the branches below
            // returns something else.
            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = new Dorrezo.Evlerio.Beo.PatientManagement.Patient(kvk);

            List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> foundPatients;

            // FindByKVK fills foundPatients; its boolean picks between the dialog loop below and
            // the direct update of a single match in the else branch.
            bool stammdatensatz = Dorrezo.Evlerio.Module.Patient.PatientManagement.PatientManager.FindByKVK(kvk, out foundPatients, true);

            // Es wurden Patienten gefunden.
            if (stammdatensatz)
            {
                // The loop repeats until the user creates a new patient, cancels the choice
                // dialog, picks a patient in the search, or goes through the other-cost-center
                // search.
                bool finished = false;
                while (!finished)
                {
                    // Ergebniss des Wizards bzw des Patientendialogs
                    DialogResult result = DialogResult.Cancel;
                    bool searchPatient = false;
                    bool createNewPatient = false;

                    // Kartenstamm ohne Patient-Update/Replace
                    if (foundPatients != null && foundPatients.Count > 0)
                    {
                        // Existing candidates skip the choice dialog and go straight to the search
                        // dialog with them preselected.
                        result = DialogResult.OK;
                        searchPatient = true;
                    }
                    else
                    {
                        // The choice dialog is told whether the card has a last-read date. OK
                        // yields either create-new or search without candidates; any other result
                        // ends the loop with a null patient, so DoAdmission(mode) opens nothing.
                        FindPatientForKVKUserChoice casesForKVKDialog = new FindPatientForKVKUserChoice(kvk.LastRead.HasValue);
                        result = casesForKVKDialog.ShowDialog(AppRuntime.MainWindow);

                        // Neuen Patienten anlegen
                        if (result == DialogResult.OK)
                        {
                            createNewPatient = casesForKVKDialog.CreateNew;
                            searchPatient = casesForKVKDialog.Search;
                            foundPatients = null;
                        }
                        else
                        {
                            finished = true;
                            foundPatients = null;
                            patient = null;
                        }
                    }

                    if (result.Equals(DialogResult.OK))
                    {
                        // Create-new leaves the loop and returns the patient built from the card
                        // without saving it here.
                        if (createNewPatient)
                        {
                            finished = true;
                        }
                        // Patienten suchen
                        else if (searchPatient)
                        {
                            bool displayCCPatientsButton = false;

                            // #3654 Hier wird geprüft, ob in den Eigenschaften des Mandanten, der Button für die
                            // Suche nach Patienten im anderen Mandanten angezeigt werden soll.
                            IPropertyContainer prop = AppRuntime.PropertyService.GetPropertyContainer(0,
                                                                                               UncPathHelper.
                                                                                                  BuildDbsUncPath(
                                                                                                     UncPathHelper.
                                                                                                        ExtractPath(
                                                                                                           "/System/PatientFromOtherCostCenter/")),
                                                                                               false);

                            // The other-cost-center option requires the ShowPatientCCButton flag
                            // to be true and the CostCenters entry to be non-empty; both are read
                            // from the system property path above, with false and empty as
                            // defaults.
                            if (prop.GetBoolean(UncPathHelper.ExtractKey("ShowPatientCCButton"), false))
                            {
                                String connectedCostCenters = prop.GetString(UncPathHelper.ExtractKey("CostCenters"), string.Empty);

                                if (!String.IsNullOrEmpty(connectedCostCenters))
                                {
                                    displayCCPatientsButton = true;
                                }
                            }

                            // #3654 Wenn der Button angezeigt werden soll wird vorher gefragt ob der
                            // andere Mandant verwendet werden soll.
                            if (displayCCPatientsButton)
                            {
                                // The user is asked before the other-cost-center search; No (the
                                // default button) falls back to the normal search in this cost
                                // center.
                                displayCCPatientsButton = MessageDialog.YesNo(
                                   AppRuntime.MainWindow,
                                   "Möchten Sie in einem anderen Mandanten nach dem Patienten suchen?",
                                   MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                            }

                            if (!displayCCPatientsButton)
                            {
                                // Normal search in the current cost center, preloaded with any
                                // candidates from the card lookup.
                                FindPatientForKVKDialog findPatientView = new FindPatientForKVKDialog(patient, foundPatients);

                                if (findPatientView.ShowDialog(AppRuntime.MainWindow) == DialogResult.OK)
                                {
                                    // On OK the selected patient is loaded and reconciled with the
                                    // card, and that result is returned straight away.
                                    finished = true;

                                    // Aktualisierung des Patients nach Anlegen / Löschen der KVK
                                    return
                                       UpdatePatientRegardingAdmissionHierarchy(ref kvk,
                                                                                findPatientView.SelectedPatientID, out isValidReplacement);
                                }
                                else
                                {
                                    // Closing the search without OK clears the candidates and
                                    // repeats the loop, so the next pass shows the choice dialog
                                    // again.
                                    finished = false;
                                    foundPatients = null;
                                }
                            }
                            else
                            {
                                // Search across other cost centers. On OK with a positive
                                // selection, the patient is moved from its own cost center into
                                // the one user management reports as selected now; this may differ
                                // from the cached field. The moved patient then becomes the
                                // result.
                                FindPatientForKVKDialog findPatientCCViewDialog =
                                   new FindPatientForKVKDialog(patient, true);

                                //#3654 Beim Ok ist der patient und der Mandant bekannt
                                //Jedoch wird der ausgewählte Patient noch nicht in diesem Mandanten hinterlegt
                                //Das Verschieben muss nach dem VK-Aufnahme stattfinden, da sonst die VK des Patienten nicht fehlerfrei aufgenommen wird
                                //Siehe dazu Anforderung #25670
                                if (findPatientCCViewDialog.ShowDialog() == DialogResult.OK)
                                {
                                    //Prüfen ob ein Patient im anderen Mandanten ausgewählt wurde
                                    if (findPatientCCViewDialog.SelectedPatientID > 0)
                                    {
                                        Dorrezo.Evlerio.Client.Services.IPatientManagementService patientService =
                                           ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();
                                        Dorrezo.Evlerio.Client.Services.IUserManagementService userService =
                                           ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();

                                        // Both services must be registered; without them, or when
                                        // the move reports failure, the card-built patient is
                                        // returned unchanged.
                                        if (patientService != null && userService != null)
                                        {
                                            Dorrezo.Evlerio.Beo.PatientManagement.Patient tmpPatient =
                                               findPatientCCViewDialog.SelectedPatient;

                                            // Den Patienten in den aktuellen Mandanten verschieben.
                                            if (patientService.MovePatientToOtherCostCenter(
                                               tmpPatient.CostCenterId, userService.GetSelectedCostCenter().ID,
                                               tmpPatient.PatientID))
                                            {
                                                MessageDialog.ShowInformation("Der Patient wurde in diesen Mandanten verschoben.");
                                                patient = tmpPatient;
                                            }
                                        }

                                        finished = true;
                                    }
                                }

                                // This branch always returns, whatever the dialog result, so the
                                // loop never repeats after the other-cost-center search.
                                findPatientCCViewDialog.Close();
                                findPatientCCViewDialog = null;

                                return patient;
                            }
                        }
                    }
                }
            }
            // Da die Kartendaten nur von einem Patienten Stammen können macht die Nutzung nur bei einem
            // Patienten an anderer Stelle (Prüfungsnachweise) sinn, daher nur bei einem
            else
            {
                // Aus Stammdatensatz anlage wird der erste herausgenommen
                if (foundPatients.Count == 1)
                {
                    // When FindByKVK returned false, exactly one entry is reconciled with the card
                    // without any dialog; with zero or several entries the card-built patient is
                    // returned.
                    return UpdatePatientRegardingAdmissionHierarchy(ref kvk, foundPatients[0].PatientID, out isValidReplacement);
                }
            }

            return patient;
        }

        /// <summary>
        /// Stellt sicher, dass alle Informationen über den Patienten vorliegen und überprüft diesen auf ggf auftretende Warnungen
        /// </summary>
        /// <param name="patient">Der gerade aufgenommene Patient</param>
        /// <param name="mode">Datenquelle</param>
        public void VerifyAdmission(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, AdmissionMode mode)
        {
            // Only the manual, substitute and card modes have checks; BMP and other modes do
            // nothing here.
            switch (mode)
            {
                case AdmissionMode.Manuell:
                case AdmissionMode.Ersatzverfahren:
                    VerifyManualAdmission(patient, mode);
                    break;
                case AdmissionMode.KVK:
                    VerifyCardAdmission(patient, mode);
                    break;
            }
        }

        /// <summary>
        /// Überprüft den ausgelesenen Patienten mit KVK und öffnet diesen in seinem Dokumenten-Fenster
        /// </summary>
        ///<param name="patient">Der neu aufgenommene/ausgewählte Patient</param>
        /// <param name="mode">Datenquelle</param>
        private void VerifyCardAdmission(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, AdmissionMode mode)
        {
            // A patient already open in a document only gets an error message; no second document
            // is opened and no license checks run.
            if (AppRuntime.LayoutManager.FindDocument(PatientDocument.GenerateID(patient.PatientID)) != null)
            {
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(StringResources.SR.Admission_PatientAlreadyOpened);
            }
            else
            {
                // A new private patient triggers a notice before the document opens.
                if (patient.IsNew && patient.GetInsuranceType() == InsuranceTypes.PKV)
                    MessageDialog.Show(AppRuntime.MainWindow, StringResources.SR.PatientModule_MsgNewPatientIsPrivate);

                // Patient öffnen
                PatientViewMode viewMode;

                // New patients and patients whose current card has a negative cost center ID open
                // in KVK mode; all others open in view mode.
                if (patient.IsNew || patient.KVK.CostCenterId < 0)
                {
                    viewMode = PatientViewMode.KVK;
                }
                else
                {
                    viewMode = PatientViewMode.View;
                }

                PatientDocument.ShowPatient(patient, viewMode, null);

                // With the HausarztPlus license function, an existing patient whose card has
                // IsOffical set gets the participation check and then the contract participation
                // dialog.
                if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.HausarztPlus))
                {
                    if (!patient.IsNew && patient.KVK.IsOffical)
                    {
                        CheckExistingPatientParticipation(patient); //2011.10.18; 22505/43748
                        Ktab ktab;
                        HasPredefinedKtab(patient.KVK, out ktab);

                        IHausarztPlusService hausarztService = ServiceManager.GetService<IHausarztPlusService>();
                        hausarztService.ShowPatientContractParticipationInformationDialog(patient, null);

                    }
                }
            }
        }

        /// <summary>
        /// Check participation of patient
        /// </summary>
        /// <param name="patient"></param>
        private void CheckExistingPatientParticipation(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            // Uses the cost center selected in user management at call time, not the one cached
            // when this helper was created.
            long costCenterId = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>().GetSelectedCostCenter().ID;

            ServiceManager.GetService<IHausarztPlusService>().CheckExistingPatientParticipation(
               patient, costCenterId, false);
        }

        /// <summary>
        /// Überprüft den manuell aufgenommen Patienten mit KVK und öffnet diesen in seinem Dokumenten-Fenster
        /// </summary>
        ///<param name="patient">Der neu aufgenommene/ausgewählte Patient</param>
        /// <param name="mode">Datenquelle</param>
        private void VerifyManualAdmission(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, AdmissionMode mode)
        {
            // With the HausarztPlus license function, only existing patients get the contract
            // participation dialog after a manual or substitute admission.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.HausarztPlus))
            {
                if (!patient.IsNew)
                {
                    IHausarztPlusService hausarztService = ServiceManager.GetService<IHausarztPlusService>();
                    hausarztService.ShowPatientContractParticipationInformationDialog(patient, null);
                }
            }
        }

        /// <summary>
        /// Whether the card's special person group fixes the cost carrier billing area (KTAB) of
        /// its scheins: group 6 the BVG, 7 and 8 the social security agreements, 9 the asylum
        /// seekers' benefits act. Otherwise no KTAB (and false).
        /// </summary>
        public static bool HasPredefinedKtab(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, out Ktab ktab)
        {
            // A null card is treated as group 0 and falls to the default case; the switch compares
            // the enum's integer value.
            switch (kvk == null ? 0 : (int)kvk.BesPersonengruppe)
            {
                case 6:
                    ktab = Ktab.BVG;
                    return true;
                case 7:
                case 8:
                    ktab = Ktab.Sozialversicherungsabkommen;
                    return true;
                case 9:
                    ktab = Ktab.Asylbewerberleistungsgesetz;
                    return true;
                default:
                    ktab = Ktab.Kein_K_Tab;
                    return false;
            }
        }

        /// <summary>
        /// Durchfuehrung der SDKT-Pruefung als Pruefschritt der kvk-Aufnahme
        /// </summary>
        /// <param name="kvk">kvk</param>
        /// <param name="ktab">ktab</param>
        /// <returns>Ergebnis der Pruefung. Kein Fehler = ohne ResultProperties</returns>
        public static ValidationResultSet CompliesToSDKT(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, Ktab? ktab)
        {
            // An empty result set means no error. It is returned as is when the card or its IK is
            // missing, or when the KT service reports no current KV area.
            ValidationResultSet vt = new ValidationResultSet();

            if (kvk != null && !string.IsNullOrEmpty(kvk.IK))
            {
                IKTService KTservice = ServiceManager.GetService<IKTService>();

                KTValidationResult result;
                string currentKvBereich = KTservice.GetCurrentKvBereich();

                if (String.IsNullOrEmpty(currentKvBereich))
                {
                    return vt;
                }

                // With a KTAB the IK is validated against it, otherwise on its own.
                if (ktab.HasValue)
                    result = KTservice.KTIkValidation(kvk.IK, ktab.Value);
                else
                    result = KTservice.KTIkValidation(kvk.IK);

                // The KT check is mandatory in legal health care (but please note also, that these validation results must be evaluated in a specific peculiar way)

                if (result != null && KTservice.EvaluateValidationResult(result, vt))
                {
                    // When the evaluation returns true, the card's VKNR and KVName are replaced by
                    // the billing values from the validation result; a null value keeps the card's
                    // own. The passed card object itself is changed.
                    kvk.VKNR = result.KTKostentraegerValidationResult.AbrechnungsVknr ?? kvk.VKNR;
                    kvk.KVName = result.KTKostentraegerValidationResult.Kassensuchname ?? kvk.KVName;
                }
            }

            return vt;
        }

        /// <summary>
        /// Führt die SDKV-Konsistenzprüfung auf dem entsprechenden Übergabepunkt des Patienten aus
        /// </summary>
        /// <param name="kvk">Die KVK welche auf Konsistenz geprüft wird</param>
        /// <param name="scheinTypes">Die Scheintypen für die geprüft werden soll (falls vorhanden)</param>
        /// <param name="ktab">der Ktab</param>
        /// <returns>Das Validierungsergebniss der SDKV-Prüfung</returns>
        public static ValidationResultSet CompliesToSDKV(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, ScheinType[] scheinTypes, Ktab ktab)
        {
            // An empty set is returned when the card is not a GKV card, has no VKNR, or no current
            // KV area is set.
            ValidationResultSet result = new ValidationResultSet();

            if (kvk != null && !string.IsNullOrEmpty(kvk.VKNR) && kvk.GetInsuranceType() == InsuranceTypes.GKV)
            {
                string currentKvBereich = ServiceManager.GetService<IKTService>().GetCurrentKvBereich();

                if (String.IsNullOrEmpty(currentKvBereich))
                {
                    return result;
                }

                // The KTAB's numeric value is written as two digits. Example: an enum value of 7
                // gives "07".
                string currentKtabCode = Convert.ToByte(Enum.Format(ktab.GetType(), ktab, "D")).ToString("00");

                // For now only MFR are validated
                //
                // Hole die Kostenträgergruppe aus der KT-Datenbank
                string kostenTraegerGruppeCode = ServiceManager.GetService<IKTService>().KTGetStammsatzByVknr(kvk.VKNR).KostentraegergruppeCode;

                // The insurant types the service lists as invalid for this area, group and KTAB
                // are compared with the card's type; the first match adds one error and ends that
                // loop.
                Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes[] nonValidMfrTypes =
                   ServiceManager.GetService<ISdkvService>().GetNonValidMfrTypes(currentKvBereich,
                                                                                 kostenTraegerGruppeCode,
                                                                                 currentKtabCode, AppRuntime.MainWindow);
                foreach (Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes value in nonValidMfrTypes)
                    if (value == kvk.GetInsurantType())
                    {
                        result.AddError(String.Format(StringResources.SR.Admission_SdkvError, StringResources.SR.Admission_SdkvStatus));
                        break;
                    }

                // Rueckgabe der nicht auf einen Schein anwendbaren Scheintypen.
                // Abgleich dann mit den uebergebenen Scheintypen
                if (scheinTypes.Length > 0)
                {
                    // When schein types are given, the first one found among the invalid data
                    // packages adds a single error; an empty array skips this service call.
                    List<ScheinType> nonValidScheinPackages = new List<ScheinType>(ServiceManager.GetService<ISdkvService>().GetNonValidDataPackages(
                        currentKvBereich, kostenTraegerGruppeCode, currentKtabCode, AppRuntime.MainWindow));

                    foreach (ScheinType scheinType in scheinTypes)
                    {
                        if (nonValidScheinPackages.Contains(scheinType))
                        {
                            result.AddError(String.Format(StringResources.SR.Admission_SdkvError, StringResources.SR.Admission_SdkvSchein));
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Überprüft ob die gegebe Krankenversichertenkarte bereits im System vorhanden ist
        /// und bringt diese bei wunsch in den Vordergrund
        /// </summary>
        /// <param name="kvk">Zu suchende Krankenversichertenkarte</param>
        /// <param name="bringIntoView">Soll erkannter Patient in den Vordergrund gestellt werden</param>
        /// <param name="isSaved">Gesetzt wenn erkannter Patient bereits gesichert ist</param>
        /// <returns>Gesetzt wenn Patient bereits geöffnet ist</returns>
        public static bool IsAlreadyOpen(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, bool bringIntoView, out bool isSaved)
        {
            PatientDocument document = null;
            isSaved = false;

            // A null card is never reported as open, and isSaved stays false.
            if (kvk == null)
                return false;

            // Without a child window collection there is nothing to search.
            if (AppRuntime.LayoutManager.ChildWindows == null)
                return false;

            // Walks the child windows in order and stops at the first patient document whose
            // selected patient has a card that EqualsMandatory the given card; windows of other
            // kinds are skipped.
            for (int i = 0; i < AppRuntime.LayoutManager.ChildWindows.Count; i++)
            {
                // Nur nach PatientDocuments suchen. Suche nach "KVK" nicht mehr erforderlich.
                if ((AppRuntime.LayoutManager.ChildWindows[i] != null) && (
                                                                             document = AppRuntime.LayoutManager.ChildWindows[i].Document as PatientDocument
                                                                             ) != null
                    && document.SelectedPatient != null
                    && document.SelectedPatient.KVK != null
                    && document.SelectedPatient.KVK.EqualsMandatory(kvk))
                {

                    if (bringIntoView)
                    {
                        AppRuntime.LayoutManager.ChildWindows[i].BringToFront();
                    }

                    // isSaved is true when that open card already has a database ID above zero.
                    isSaved = document.SelectedPatient.KVK.KVKID > 0;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Halten des Test-Datensatzes inkl. der FPINH-Datei in optionales Objekt. Zweck ist z.B. auch Prüfung,
        /// ob der Krankenscheinstamm vom Ersatzverfahren unterschwellig "überschrieben" wird bzw. werden kann.
        /// </summary>
        /// <param name="reader"></param>
        private static void PersistKvkInformation(IKvkData reader)
        {
            // A null reader is rejected before any file is touched.
            if (reader == null) throw new ArgumentNullException("reader");

            // Finds the first free file name of the form "<startup path>\n.txt", counting up from
            // 1. Example: with 1.txt and 2.txt present, 3.txt is written.
            long lfdNr = 1;
            string path = "{0}\\{1}.txt";
            bool newPathFound = false;
            string fullpath = null;

            do
            {
                fullpath = string.Format(path, Application.StartupPath, lfdNr.ToString());
                FileInfo info = new FileInfo(fullpath);
                if (!info.Exists)
                    newPathFound = true;
                else
                    lfdNr++;

            } while (!newPathFound);

            // Any exception while writing is caught and discarded, so the caller gets no sign of
            // failure.
            try
            {
                // The file is created or overwritten (append false) and receives one Key=Value
                // line per field; the ZulassungsNummer and EinleseDatum lines appear only when
                // those values are set.
                using (var file = new StreamWriter(fullpath, false))
                {
                    string text = "{0}={1}";
                    file.WriteLine(string.Format(text, "KrankenKassenName", (reader.KassenName)));
                    file.WriteLine(string.Format(text, "KrankenKassenNummer", (reader.KassenNummer)));
                    file.WriteLine(string.Format(text, "VersichertenNummer", (reader.VersichertenNummer)));
                    file.WriteLine(string.Format(text, "VersichertenStatus", (reader.VersichertenStatus)));
                    file.WriteLine(string.Format(text, "Titel", (reader.Titel)));
                    file.WriteLine(string.Format(text, "VorName", (reader.Vorname)));
                    file.WriteLine(string.Format(text, "Namenszusatz", (reader.Namenszusatz)));
                    file.WriteLine(string.Format(text, "FamilienName", (reader.Familienname)));
                    file.WriteLine(string.Format(text, "GeburtsDatum", (reader.GeburtsDatumAsString)));
                    file.WriteLine(string.Format(text, "StraßenName", (reader.Strasse)));
                    file.WriteLine(string.Format(text, "WohnsitzLänderCode", (reader.WohnsitzLaenderCode)));
                    file.WriteLine(string.Format(text, "OrtsName", (reader.Ort)));
                    file.WriteLine(string.Format(text, "GültigkeitsDatum", (reader.GueltigkeitsDatum)));
                    file.WriteLine(string.Format(text, "VKNR", (reader.Vknr)));
                    file.WriteLine(string.Format(text, "Postleitzahl", (reader.Plz)));
                    file.WriteLine(string.Format(text, "StatusErgänzung", (reader.StatusErgaenzung)));
                    if (!string.IsNullOrEmpty(reader.ZulassungsNummer)) file.WriteLine(string.Format(text, "ZulassungsNummer", (reader.ZulassungsNummer)));
                    if (reader.EinleseDatum.HasValue) file.WriteLine(string.Format(text, "EinleseDatum", (reader.EinleseDatum)));
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
