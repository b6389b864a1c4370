/*
 * Handles the HausarztPlus side of patient care contracts: hints about contracts a patient could
 * join, automatic cancellation of participations that no longer fit, requests to change the care
 * provider, per-user options, shipping protocols, a service-code search window and the text
 * library. Most members get a backend IHausarztPlusService from ServiceManager inside a using
 * block, make one call and dispose it again. ShowPatientContractParticipationInformationDialog
 * turns "Type#name" entries from GetMatchingPatientIntegratedCareContracts into a list of contract
 * names for a dialog. It then always hands over to ShowPatientHaAdviceIfContractMatch, which sets
 * the advice flag in the PHR service. The service-code search shares the fields _SearchDialog,
 * _TemporaryLeistungsZiffern and _TemporaryLeistungSearchValidationInfo: ShowLeistungSearchDialog
 * sets them, GetLeistungsZiffer and the accept handler read them, and the close handler clears
 * them.
 */
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.HausarztPlus.LeistungSearch;
using Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement;
using Dorrezo.Evlerio.Module.HausarztPlus.Text.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.FormDesigner.FormElements;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public partial class HausarztPlusService : Dorrezo.Evlerio.Module.ContractManagement.ContractManagementService, Dorrezo.Evlerio.Client.Services.IHausarztPlusService
    {
        #region ShowPatientContractParticipationInformationDialog
        /// <summary>
        /// Returns true only when the participation dialog was actually shown. The care provider
        /// passed in can also replace the user management service's selected care provider as a
        /// side effect, and that change stays after the method returns.
        /// </summary>
        public bool ShowPatientContractParticipationInformationDialog(Patient patient, CareProvider careprovider)
        {
            // Stays false on every path that skips the dialog, including when no contract survives
            // the filtering below.
            bool showTeinfoDialog = false;
            // Captured up front because the advice call at the end needs it whether or not the
            // dialog branch runs.
            long? selectedCareProviderID = null;
            if (careprovider != null)
                selectedCareProviderID = careprovider.ID;

            // The dialog is only considered for a patient with an approved insurance card and only
            // while the user's option allows it. Otherwise the method goes straight to the advice
            // call.
            if (patient != null && patient.KVK != null && patient.KVK.IsApproved &&
                GetShowParticipationInformationCheckOptionOfUser(World.Instance.CurrentUser))
            {
                IScheinManagementService scheinService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();

                // Prüfung auf teilnehmende Verträge
                List<string> matchingPatientIntegratedCareContractNames = new List<string>();
   
                if (careprovider != null) // In diesem Fall muss zusätzlich noch gegen den Leistungserbringer geprüft werden, falls sich der Schein-Typ später ändert, genauso wie beim Schein
                {
                    // The selection is only replaced when one already exists and points at another
                    // care provider; a null selection is left as it is.
                    if (_UserManagementService.SelectedCareProvider != null && _UserManagementService.SelectedCareProvider.ID != careprovider.ID)
                        _UserManagementService.SelectedCareProvider = careprovider; // Prüfung Teilnahme -> geht von Schein LE aus -> setze ausgewähler LE auf Schein LE
                    // The entries come back as "Type#identifier" strings, which the loop below
                    // splits apart.
                    matchingPatientIntegratedCareContractNames = GetMatchingPatientIntegratedCareContracts(patient, _UserManagementService.GetSelectedCostCenter().ID, careprovider.ID);
                }
                else
                {
                    // Without a care provider the match is made only against the selected cost
                    // center.
                    matchingPatientIntegratedCareContractNames = GetMatchingPatientIntegratedCareContracts(patient, _UserManagementService.GetSelectedCostCenter().ID, null);
                }
               
                // Filtere alle Teilnahmeverträge raus, deren Ausgleichsorgan nicht an ist.
                if (matchingPatientIntegratedCareContractNames != null && matchingPatientIntegratedCareContractNames.Count > 0)
                {
                    // Each whole entry string, including the type prefix, is passed to the feature
                    // provider check. Entries it rejects are dropped from the list.
                    matchingPatientIntegratedCareContractNames.RemoveAll(delegate(string p)
                    {
                        return !AppRuntime.FeatureProvider.hasContract(p);
                    });
                }


                // One remaining entry is enough to set the result flag and show the dialog, even
                // if no entry below resolves to a contract name.
                if (matchingPatientIntegratedCareContractNames.Count > 0)
                {
                    showTeinfoDialog = true;

                    var infoteinfos = new StringBuilder();

                    foreach (string tipi in matchingPatientIntegratedCareContractNames)
                    {
                        // From the second entry on, a line holding a single space is written
                        // first, so the entries are separated by blank-looking lines.
                        if (infoteinfos.Length > 0)
                        {
                            infoteinfos.AppendLine(" ");
                        }

                        // Example: "S3C#ABC" splits into the type name "S3C" and the identifier
                        // "ABC". Enum.Parse throws if the first part is not a ParticipationType
                        // name. Empty pieces are removed, so an entry without an identifier has no
                        // second element.
                        string[] tipiParts = tipi.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
                        ParticipationType tipType = (ParticipationType)Enum.Parse(typeof(ParticipationType), tipiParts[0]);
                        string teinfo = tipiParts[1];

                        // Only IntegratedCare and S3C entries add a line; any other type adds
                        // nothing but still counts for the dialog.
                        switch (tipType)
                        {
                            // IV
                            case ParticipationType.IntegratedCare:

                                // Module contracts are kept in a separate lookup, so the
                                // identifier is checked there first before the ordinary contract
                                // lookup is used.
                                IntegratedCareContract con = null;

                                // MFR1-149789: the found contract may be a modulcontract, look it up
                                if (World.Instance.IntegratedCareContracts.IsModulContract(teinfo))
                                {
                                    con = World.Instance.IntegratedCareContracts.getModulContract(teinfo);
                                }
                                else
                                {
                                    con = World.Instance.IntegratedCareContracts.getIntegratedCareContract(teinfo);
                                }
                                // An identifier that cannot be resolved is skipped without any
                                // message.
                                if (con != null)
                                {
                                    infoteinfos.AppendLine(string.Format(" - {0}", con.Name));
                                }
                                break;
                            #region S3C
                            case ParticipationType.S3C:
                                // S3C contracts are looked up by identifier alone here; whether
                                // they fit the patient is checked in the next step.
                                S3CDataContainer s3cCont = World.Instance.S3CContracts.GetContract(teinfo);

                                if(s3cCont != null)
                                {
                                    CostCenterBase costCenter = _UserManagementService.GetSelectedCostCenter(); // S3C Verträge sind beschränkt auf eine KK. Es würde reichen, wenn ein Vertrag mit einer IK des Patienten auf der KK gültig ist.
                                    // The S3C contract is listed only if it matches the selected
                                    // cost center, the patient's IK, today's date and the
                                    // patient's age today.
                                    if (s3cCont.ContractMatchesToPatient(costCenter, patient.GetKvk().IK, DateTime.Today, patient.GetAgeAtSpecificDate(DateTime.Today)))
                                    {
                                        infoteinfos.AppendLine(string.Format(" - {0}", s3cCont.ContractName));
                                    }
                                    
                                }
                                break;
                            #endregion
                        }
                    }

                    // The dialog receives the built text; the using block disposes it once the
                    // modal call returns.
                    using (PatientContractParticipationInformationDialog dd = new PatientContractParticipationInformationDialog(infoteinfos))
                    {
                        dd.ShowDialog(AppRuntime.MainWindow);

                        // When the user turns the hint off, the option is saved as false, so the
                        // check at the top blocks the dialog on later calls.
                        if (!dd.ShowInformationDialog) // Einstellungen für Hinweis auf Teilnahmeverträge
                        {
                            SetShowParticipationInformationCheckOptionForUser(World.Instance.CurrentUser, false);
                        }
                    }
                }
            }

            // Hinweise auch zeigen, wenn kein Teilnahmevertrag involviert ist
            ShowPatientHaAdviceIfContractMatch(patient, selectedCareProviderID);
            // The advice call above runs on every path, including when the patient had no approved
            // card. The return value only reports whether the dialog appeared.
            return showTeinfoDialog;
        }
        #endregion

        #region CheckExistingPatientParticipation
        /// <summary>
        /// Checks the patient's current participations for the cost center and cancels those whose
        /// contract no longer exists or no longer contains the patient's IK. showWarnings only
        /// controls the message and can be forced to true inside the loop.
        /// </summary>
        public void CheckExistingPatientParticipation(Patient patient, long costCenterId, bool showWarnings)
        {
            var currentPatientParticipations = GetCurrentPatientParticipations(patient, costCenterId);
            // Returns at once when the patient has no participations.
            if (currentPatientParticipations.Count == 0)
            {   // keine Teilnahme
                return;
            }
            // Holds yesterday's date (today minus one day) and serves as the default cancellation
            // date.
            var dateOfDayBeforeYesterday = DateTime.Now.AddDays(-1).Date;
            var currentQuater = new Quarter(DateTime.Now);
            var msg = new StringBuilder();
            // Records whether at least one participation failed the check, so the message is not
            // shown without content.
            var msgHasParticipationCancelInfos = false;

            foreach (var patientParticipation in currentPatientParticipations)
            {
                string contractName = "";

                // Only participations that have a start date are checked. The out parameter
                // provides the contract name, or the identifier in brackets, for the message.
                if (patientParticipation.ParticipationFrom.HasValue && PatientParticipationIsValid(patient, patientParticipation, out contractName) == false)
                {
                    msgHasParticipationCancelInfos = true;
                    msg.AppendLine(contractName);
                    // A participation that started before the current quarter forces the warning
                    // on and moves the cancellation date to the day before the quarter starts. For
                    // example, a quarter starting 1 April gives 31 March. The variable is shared
                    // across iterations, so the moved date also applies to later participations
                    // and to the message.
                    if (new Quarter(patientParticipation.ParticipationFrom.Value).CompareTo(currentQuater) < 0)
                    {
                        showWarnings = true;
                        dateOfDayBeforeYesterday = currentQuater.GetStartDate().AddDays(-1);
                    }
                    // The cancellation date is set on the object before either branch, so the
                    // plain update below stores it too.
                    patientParticipation.PatientCancellationDate = dateOfDayBeforeYesterday;
                    // If the participation already ends on or before the cancellation date, it is
                    // only updated with the new date and not cancelled again.
                    if (patientParticipation.ParticipationUntil != null && patientParticipation.ParticipationUntil.Value.Date <= dateOfDayBeforeYesterday)
                    {
                        UpdatePatientParticipation(patientParticipation); // bereits gekündigter Vertrag wird nur aktualisiert
                        continue;
                    }

                    // [MFR1-155328] Teilnahme wurde gekündigt -> Kündigungsgrund ändern.
                    patientParticipation.ParticipationInfo = ParticipationInfoType.Terminated;

                    // Cancels with the same date that was just stored on the object and later
                    // shown in the message.
                    CancelPatientParticipations(patientParticipation, dateOfDayBeforeYesterday);
                }
            }

            // Shows the message only when warnings were requested or forced and at least one
            // participation failed.
            if (showWarnings && msgHasParticipationCancelInfos)
            {
                // The resource text is formatted with the cancellation date as dd.MM.yyyy,
                // followed by the collected contract names, one per line.
                var m = new StringBuilder(string.Format(SR.AutomaticCancelPatienParticipationWarning_Genaral, dateOfDayBeforeYesterday.ToString("dd.MM.yyyy")));
                m.AppendLine();
                m.AppendLine(msg.ToString());

                MessageDialog.Show(AppRuntime.MainWindow, m.ToString());
            }
        }

        /// <summary>
        /// Returns true when the contract can be found for the participation's cost center,
        /// identifier and current date, and the patient's IK belongs to it. contractName is the
        /// contract's name, the identifier in brackets if the contract is missing, or empty for
        /// types not handled here.
        /// </summary>
        private bool PatientParticipationIsValid(Patient patient, PatientParticipation patientParticipation, out string contractName)
        {
            contractName = string.Empty;
            switch (patientParticipation.TypeOfParticipation)
            {
                case ParticipationType.IntegratedCare:
                case ParticipationType.IntegratedCareContract:
                    // Both integrated-care types use the same lookup, which also depends on the
                    // cost center and the current date.
                    var contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(patientParticipation.CostCenterId, patientParticipation.IdentifyingContractName, DateTime.Now);
                    if (contract == null)
                    {
                        contractName = "(" + patientParticipation.IdentifyingContractName + ")";
                        return false;
                    }
                    contractName = contract.Name;
                    // The list of main health insurances to compare against depends on the region
                    // derived from the participation's cost center.
                    var regionWrapper = contract.GetKVRegion(CostCenter.FindByID(patientParticipation.CostCenterId));
                    var ikList = contract.MainHealthInsurances.GetList(regionWrapper);
                    foreach (HealthInsurance ikWrapper in ikList)
                    {
                        var ika = ikWrapper.Ik;
                        var ikb = patient.KVK.IK;
                        // [MFR1-153113] es müssen die letzten 7 Stellen verglichen werden (KV – Modul macht die Prüfung auch anhand der letzten 7 Stellen)
                        ika = ika.Length > 7 ? ika.Substring(ika.Length - 7, 7) : ika;
                        ikb = ikb.Length > 7 ? ikb.Substring(ikb.Length - 7, 7) : ikb;
                        // The comparison uses only the last seven characters of each IK, and
                        // shorter values are compared whole. For example, "109876543" becomes
                        // "9876543" and so equals "9876543".
                        if (ika == ikb)
                        {   // ok patient hat ein matchendes IK im Vertrag 
                            return true;
                        }
                    }
                    // If no IK in the list matches, control falls through to the final false.
                    break;

                case ParticipationType.S3C:
                    // Unlike in the hint dialog, the S3C contract is looked up here by cost
                    // center, identifier and today's date.
                    S3CDataContainer s3Contract = World.Instance.S3CContracts.GetContract(patientParticipation.CostCenterId, patientParticipation.IdentifyingContractName, DateTime.Today);
                    if (s3Contract == null)
                    {
                        contractName = "(" + patientParticipation.IdentifyingContractName + ")";
                        return false;
                    }

                    contractName = s3Contract.ContractName;

                    // Whether the patient's IK belongs to the contract is decided by the contract
                    // container for the cost center and today's date.
                    if(s3Contract.IsIkOf((CostCenterBase)CostCenter.FindByID(patientParticipation.CostCenterId), patient.KVK.IK, DateTime.Today))
                    {
                        return true;
                    }

                    break;
            }

            // Also reached for participation types other than the three handled above, and their
            // contractName stays empty.
            return false;
        }

        /// <summary>
        /// Overload without a PHR view; passes null for the view.
        /// </summary>
        public void ShowPatientHaAdviceIfContractMatch(Patient patient, long? careProviderId)
        {
            ShowPatientHaAdviceIfContractMatch(patient, careProviderId, null);
        }

        /// <summary>
        /// Sets the advice flag in the PHR service in three steps. Without an approved card the
        /// flag is false. Without a care provider, whether passed in or selected for the patient,
        /// it is false. Otherwise it is true when at least one contract matches. Nothing is shown
        /// when _PhrService is null.
        /// </summary>
        public void ShowPatientHaAdviceIfContractMatch(Patient patient, long? careProviderId, SubView phrView)
        {
            if (patient == null || patient.KVK == null || !patient.KVK.IsApproved)
            {
                // The patient null check is repeated because the condition above also lets a null
                // patient reach this point.
                if (_PhrService != null && patient != null)
                {
                    _PhrService.ShowHaAdvice(patient.PatientID, phrView, false);
                }
                return;
            }

            // Without a care provider ID, the care provider selected for this patient is used as a
            // fallback.
            if (!careProviderId.HasValue && _UserManagementService != null)
            {
                CareProvider careProvider = _UserManagementService.GetCareProviderSelectionValue(patient.PatientID);
                if (careProvider != null)
                {
                    careProviderId = careProvider.ID;
                }
            }

            if (!careProviderId.HasValue)
            {
                if (_PhrService != null)
                {
                    _PhrService.ShowHaAdvice(patient.PatientID, phrView, false);
                }
                return;
            }

            if (_PhrService != null && _UserManagementService != null)
            {
                // The match is checked against the currently selected cost center, the same one
                // the participation dialog uses.
                _PhrService.ShowHaAdvice(
                    patient.PatientID,
                    phrView,
                    GetMatchingPatientIntegratedCareContracts(patient, _UserManagementService.GetSelectedCostCenter().ID, careProviderId.Value).Count > 0);
            }
        }
        #endregion

        #region Facharztwechsel Anträge

        // Prüfen ob eine Teilnahme mit Facharztwechsel möglich ist (nur HZV Verträge)
        private bool IsValidContractForPhysicianAlternation(string contractName)
        {
            // Only HzV contracts qualify, so the check passes straight to IsHzVContract.
            return IsHzVContract(contractName);
        }

        /// <summary>
        /// Returns true only when a new participation was created for the care provider chosen in
        /// the dialog. A cancelled dialog returns false without a message, and a null info object
        /// returns false without any checks.
        /// </summary>
        public bool ShowApplyForPhysicianAlternationDialog(ApplyForPhysicianAlternationInfo applyForPhysicianAlternationInfo)
        {
            if (applyForPhysicianAlternationInfo != null)
            {
                // A participation must be selected, and it must belong to an HzV contract.
                if (applyForPhysicianAlternationInfo.SelectedPatientParticipation == null ||
                    IsValidContractForPhysicianAlternation(applyForPhysicianAlternationInfo.SelectedPatientParticipation.IdentifyingContractName) == false)
                {
                    MessageDialog.ShowError(SR.RequestCareproviderChange_ContractCanNotRequested);
                    return false;
                }

                // Blocks the request while another HzV participation for a different care provider
                // is still pending, meaning it has no start date and has not been declined.
                if (applyForPhysicianAlternationInfo.PatientParticipations.Exists(x => IsValidContractForPhysicianAlternation(x.IdentifyingContractName) && x.CareProviderId != applyForPhysicianAlternationInfo.SelectedCareproviderId &&
                    (!x.ParticipationFrom.HasValue && !x.ParticipationDeclined.HasValue))) // teilnahmen gekennzeichnet, dass die teilnahme abgelehnt wird, sollen nicht mit einbezogen werden
                {
                    MessageDialog.ShowError(SR.RequestCareproviderChange_Exists);
                    return false;
                }

                // A change is only possible if a different care provider takes part in the same
                // contract; the names are compared case-insensitively.
                if (applyForPhysicianAlternationInfo.CareProviderParticipations.Exists(x => 
                    x.CareProviderId != applyForPhysicianAlternationInfo.SelectedCareproviderId && 
                    IsValidContractForPhysicianAlternation(x.IdentifyingContractName) && 
                    x.IdentifyingContractName.Equals(applyForPhysicianAlternationInfo.SelectedPatientParticipation.IdentifyingContractName, StringComparison.InvariantCultureIgnoreCase)))
                {
                    // After OK with a care provider chosen, a new participation is built. It
                    // copies the contract and patient from the old one and takes the care
                    // provider, its participation ID and the end date from the chosen entry.
                    // Today's date becomes both the request date and the privacy acknowledgement
                    // date.
                    using (ApplyForPhysicianAlternationDialog app = new ApplyForPhysicianAlternationDialog(applyForPhysicianAlternationInfo))
                    {
                        if (app.ShowDialog() == DialogResult.OK && app.SelectedCareProviderParticipation != null)
                        {
                            PatientParticipation oldPatientParticipation = applyForPhysicianAlternationInfo.SelectedPatientParticipation; // old
                            CareProviderParticipation careProviderParticipation = app.SelectedCareProviderParticipation; // selected

                            PatientParticipation patientParticipation = new PatientParticipation();
                            patientParticipation.IdentifyingContractName = oldPatientParticipation.IdentifyingContractName;
                            patientParticipation.PatientId = oldPatientParticipation.PatientId;
                            patientParticipation.CareProviderId = careProviderParticipation.CareProviderId;
                            patientParticipation.CareProviderParticipationID = careProviderParticipation.CareProviderParticipationId;
                            patientParticipation.ParticipationRequested = DateTime.Now.Date;
                            patientParticipation.PrivacyPolicyAcknowledged = DateTime.Now.Date;
                            patientParticipation.ParticipationUntil = careProviderParticipation.ParticipationUntil;
                            patientParticipation.ParticipationInfo = ParticipationInfoType.PhysicianAlternation;

                            // [MFR1-154891] PatientParticipationId wird doch benötigt!
                            patientParticipation.PatientParticipationId = CreatePatientParticipation(patientParticipation);


                            // The participation form is only shown if the user asked for it in the
                            // dialog; the new participation is saved before this either way.
                            if (app.DisplayParticipationForm)
                            {
                                ShowPatientParticipationDocuments(
                                    patientParticipation,
                                    DateTime.Now,
                                    applyForPhysicianAlternationInfo.Patient,
                                    true, 
                                    false, 
                                    applyForPhysicianAlternationInfo.SelectedCostCenterId, 
                                    applyForPhysicianAlternationInfo.Schein,
                                    true);
                            }

                            // [MFR1-154891] PHR Update
                            UpdatePhrContractEntry(patientParticipation.PatientParticipationId, applyForPhysicianAlternationInfo.SelectedCostCenterId, patientParticipation.CareProviderId, patientParticipation.PatientId,
                                patientParticipation.IdentifyingContractName, patientParticipation.ParticipationRequested.Value, ParticipationStatus.InProcess, patientParticipation.TypeOfParticipation);
                            
                            // The PHR entry has already been updated above with status InProcess
                            // and the request date, using the ID returned by
                            // CreatePatientParticipation.
                            return true;
                        }
                    }
                }
                else
                {
                    // No other care provider takes part in this contract, so a change cannot be
                    // requested.
                    MessageDialog.ShowError(SR.RequestCareproviderChange_CareProviderParticiaption);
                    return false;
                }
            }
            return false;
        }
        #endregion

        #region Teilnahmeerklärung an Core senden
        /// <summary>
        /// Passes the request straight on to InternalSendPatientParticipationToCore.
        /// </summary>
        public TeilnahmeerklaerungResult SendPatientParticipationToCore(TeilnahmeerklaerungRequest ParticipationReq)
        {
            return InternalSendPatientParticipationToCore(ParticipationReq);
        }
        #endregion

        /// <summary>
        /// Opens the hand-over dialog modally for the given IDs; a null or empty list does nothing.
        /// </summary>
        public void PrintSurgeyHandOver(List<long> ids)
        {
            if (ids != null)
            {
                if (ids.Count > 0)
                {
                    using (SurgeryHandOverDialog dia = new SurgeryHandOverDialog(ids))
                        dia.ShowDialog();
                }
            }
        }

        #region PHR Contract
        /// <summary>
        /// The backend creates or updates the entry, and the returned entry is passed on to the
        /// local PHR service before it is returned.
        /// </summary>
        public PatientRecordEntry UpdatePhrContractEntry(long participationId, long costCenterId, long careProviderId, long patientId, string identifyingContractName,
            DateTime revisionDate, ParticipationStatus status, ParticipationType participationType)
        {
            PatientRecordEntry newPhrInfo = null;
            using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                newPhrInfo = service.UpdatePhrContractEntry(participationId, costCenterId, careProviderId, patientId, identifyingContractName, revisionDate, status, participationType);
                _PhrService.UpdateElectronicHealthRecord(newPhrInfo);
            }

            return newPhrInfo;
        }

        /// <summary>
        /// Deletes only on the backend; unlike the update, nothing is passed to the local PHR
        /// service here.
        /// </summary>
        public void DeletePhrContractEntry(long participationId, ParticipationType participationType)
        {
            using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                service.DeletePhrContractEntry(participationId, participationType);
            }
        }

        #endregion

        #region Hausarzt Plus Optionen
        /// <summary>
        /// The per-user options below are all kept by HausarztPlusOptions; these methods only pass
        /// calls through to it.
        /// </summary>
        public void SetShowParticipationInformationCheckOptionForUser(User user, bool option)
        {
            HausarztPlusOptions.SetShowParticipationInformationCheckOptionForUser(user, option);
        }

        /// <summary>
        /// This value is the gate checked before the participation dialog, and the dialog can turn
        /// it off.
        /// </summary>
        public bool GetShowParticipationInformationCheckOptionOfUser(User user)
        {
            return HausarztPlusOptions.GetShowParticipationInformationCheckOptionOfUser(user);
        }
        #region Codierassistent
        public bool GetShowCodingAssistanceOptionOfUser(User user)
        {
            return HausarztPlusOptions.GetShowCodingAssistanceOptionOfUser(user);
        }

        public void SetShowCodingAssistanceOptionForUser(User user, bool option)
        {
            HausarztPlusOptions.SetShowCodingAssistanceOptionForUser(user, option);
        }

        public bool GetShowUrgentCodingAssistanceOptionOfUser(User user)
        {
            return HausarztPlusOptions.GetShowUrgentCodingAssistanceOptionOfUser(user);
        }

        public void SetShowUrgentCodingAssistanceOptionForUser(User user, bool option)
        {
            HausarztPlusOptions.SetShowUrgentCodingAssistanceOptionForUser(user, option);
        }

        public bool GetShowConditionAfterDiagnosisOptionOfUser(User user)
        {
            return HausarztPlusOptions.GetShowConditionAfterDiagnosisOptionOfUser(user);
        }

        public void SetShowConditionAfterDiagnosisOptionForUser(User user, bool option)
        {
            HausarztPlusOptions.SetShowConditionAfterDiagnosisOptionForUser(user, option);
        }
        #endregion

        #region Arriba (AVS.Daten)
        public bool GetShowArribaSendDataOptionOfUser(User user)
        {
            return HausarztPlusOptions.GetShowArribaSendDataOptionOfUser(user);
        }

        public void SetShowArribaSendDataOptionForUser(User user, bool option)
        {
            HausarztPlusOptions.SetShowArribaSendDataOptionForUser(user, option);
        }
        #endregion

        #region Verah
        public bool GetShowVerahOptionOfUser(User user)
        {
            return HausarztPlusOptions.GetShowVerahOptionOfUser(user);
        }

        public void SetShowVerahOptionForUser(User user, bool option)
        {
            HausarztPlusOptions.SetShowVerahOptionForUser(user, option);
        }
        #endregion
        #endregion

        #region Rechnungen

        #region Rechnungen versenden
        /// <summary>
        /// Both arguments must not be null, otherwise ArgumentNullException is thrown. The list
        /// goes to the backend as an array, empty if the list is empty, and the backend's ID is
        /// returned.
        /// </summary>
        public long SaveShippingProtocolPrintDocument(List<Account> dataToPrint, IWin32Window owner)
        {
            if (dataToPrint == null)
                throw new ArgumentNullException("dataToPrint");
            if (owner == null)
                throw new ArgumentNullException("owner");
            using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
                return service.SaveShippingProtocolPrintDocument(dataToPrint.Count > 0 ? dataToPrint.ToArray() : new Account[0]);
        }

        /// <summary>
        /// A null result from the backend becomes an empty list, so callers always get a list.
        /// </summary>
        public List<Account> GetShippingPrintDocumentByID(long cacheID, IWin32Window owner)
        {
            if (owner == null)
                throw new ArgumentNullException("owner");
            using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                Account[] data = service.GetShippingPrintDocumentByID(cacheID);
                List<Account> account = new List<Account>(data ?? new Account[0]);

                return account;
            }
        }
        #endregion
        #endregion

        #region TE an KV senden Suche
        /// <summary>
        /// Builds a filter over every cost center of the current user and returns the backend's
        /// answer as a new list.
        /// </summary>
        public List<string> GetNotSendPatientParticipationContracts()
        {
            using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                PatientParticipationSendInfoFilter filter = new PatientParticipationSendInfoFilter();
                // Asks only for participations that have not been sent yet.
                filter.GetNotSentContracts = true;
                filter.CostCenterIds = new List<long>();
                filter.Contracts = new List<string>();

                foreach (var cc in World.Instance.CurrentUser.CostCenters)
                {
                    filter.CostCenterIds.Add(cc.ID);

                    
                    // Collects the contracts that have the given function code and are valid today
                    // for this cost center; the last argument is passed as true.
                    var coreHzvIkoContracts = World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(cc, "VERE563", DateTime.Today, true);

                    if (coreHzvIkoContracts != null)
                    {
                        foreach (var hzvIkoContract in coreHzvIkoContracts)
                        {
                            // A contract is added only if the feature provider reports it.
                            // Duplicates from several cost centers are added once.
                            if (AppRuntime.FeatureProvider.hasContract(hzvIkoContract.IdentifyingName) && filter.Contracts.Contains(hzvIkoContract.IdentifyingName) == false)
                            {
                                filter.Contracts.Add(hzvIkoContract.IdentifyingName);
                            }
                        }
                    }

                }
                return new List<string>(service.GetNotSentPatientParticipationContracts(filter));
            }
        }
        #endregion

        #region LeistungSearch

        /// <summary>
        /// Raised from the accept handler, after the result's date has been set.
        /// </summary>
        public event EventHandler<SearchResultAcceptedEventArgs> LeistungSearchResultAccepted;

        /// <summary>
        /// Raised when the search dialog is disposed, not when it merely closes.
        /// </summary>
        public event EventHandler LeistungSearchClosed;

        /// <summary>
        /// Keeps one modeless search window. The first call creates it, wires the handlers and
        /// shows it. Later calls only replace the data fields and bring it to the front. The list
        /// and validation info stored here are read by GetLeistungsZiffer and by the accept
        /// handler.
        /// </summary>
        public void ShowLeistungSearchDialog(Control owner, LeistungSearchValidationInfo validationIfo, List<Leistungsziffer> leistungsziffern)
        {
            _TemporaryLeistungsZiffern = leistungsziffern;
            _TemporaryLeistungSearchValidationInfo = validationIfo;
            if (_SearchDialog == null)
            {
                _SearchDialog = new LeistungSearchDialog();
                _SearchDialog.SearchResultAccepted += SearchDialog_SearchResultAccepted;
                _SearchDialog.FormClosed += SearchDialog_FormClosed;
                _SearchDialog.Disposed += SearchDialog_Disposed;

                _SearchDialog.Show();
            }
            _SearchDialog.Focus();
        }

        /// <summary>
        /// Lets listeners know the search window is gone; the original sender is passed on.
        /// </summary>
        private void SearchDialog_Disposed(object sender, EventArgs e)
        {
            if (LeistungSearchClosed != null)
            {
                LeistungSearchClosed(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Unsubscribes from accept and clears the dialog and data fields, so the next
        /// ShowLeistungSearchDialog creates a new window.
        /// </summary>
        private void SearchDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            _SearchDialog.SearchResultAccepted -= SearchDialog_SearchResultAccepted;
            _SearchDialog = null;
            _TemporaryLeistungsZiffern = null;
            _TemporaryLeistungSearchValidationInfo = null;
        }

        /// <summary>
        /// Only results of type LeistungSearchResult are passed on. Their date is set to now unless
        /// the validation info holds a selected date, which then takes its place.
        /// </summary>
        private void SearchDialog_SearchResultAccepted(object sender, SearchResultAcceptedEventArgs e)
        {
            if (e.ResultTag != null && e.ResultTag is LeistungSearchResult)
            {
                ((LeistungSearchResult)e.ResultTag).Date = DateTime.Now;
                if (_TemporaryLeistungSearchValidationInfo != null)
                {
                    if (_TemporaryLeistungSearchValidationInfo.SelectedDate.HasValue)
                    {
                        ((LeistungSearchResult)e.ResultTag).Date = _TemporaryLeistungSearchValidationInfo.SelectedDate.Value;
                    }
                }

                LeistungSearchResultAccepted(sender, e);
            }
        }

        /// <summary>
        /// Enables or disables the open search window and gives it focus when it is enabled again;
        /// it does nothing when no window is open.
        /// </summary>
        public void ChangeLeistungSearchDialog(bool enabled)
        {
            if (_SearchDialog != null)
            {
                _SearchDialog.Enabled = enabled;
                if (enabled && _SearchDialog.Focused == false)
                {
                    _SearchDialog.Focus();
                }
            }
        }

        /// <summary>
        /// Closing raises FormClosed, whose handler does the cleanup.
        /// </summary>
        public void CloseLeistungSearchDialog()
        {
            if (_SearchDialog != null)
            {
                _SearchDialog.Close();
            }
        }



        /// <summary>
        /// Filters the stored list by every space-separated term. An item must contain each term in
        /// its Name or its Ziffer, ignoring case. For example, "abc 12" keeps only items that
        /// contain both "abc" and "12". Because empty pieces are kept, a double space gives an
        /// empty term, which IndexOf finds at 0, so that term matches everything.
        /// </summary>
        public List<Leistungsziffer> GetLeistungsZiffer(string searchWord)
        {
            // Without stored data an empty list is kept in the field, so searching before the
            // dialog opens returns nothing.
            if (_TemporaryLeistungsZiffern == null)
            {
                _TemporaryLeistungsZiffern = new List<Leistungsziffer>();
            }
            if (string.IsNullOrEmpty(searchWord) == false)
            {
                var workingList = _TemporaryLeistungsZiffern;

                var searchitems = new List<string>(searchWord.Split(new string[] { " " }, StringSplitOptions.None));

                foreach (string searchItem in searchitems)
                {
                    workingList = workingList.FindAll(x => (x.Name.IndexOf(searchItem, StringComparison.CurrentCultureIgnoreCase) >= 0 ||
                                                            x.Ziffer.IndexOf(searchItem, StringComparison.CurrentCultureIgnoreCase) >= 0));
                }
                return workingList;
            }
            // A null or empty search word returns the stored list itself, not a copy.
            return _TemporaryLeistungsZiffern;
        }

        #endregion

        #region Textbibliothek

        /// <summary>
        /// The text library methods below pass the call straight to the backend, one service
        /// instance per call.
        /// </summary>
        public TextCategory TextCategoryToDB(TextCategory tc)
        {
            using (var service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                return service.TextCategoryToDB(tc);
            }
        }

        public TextCategory TextCategoryFromDB(long textCategoryId, bool withTextData)
        {
            using (var service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                return service.TextCategoryFromDB(textCategoryId, withTextData);
            }
        }

        public void TextCategoryDelete(long textCategoryId)
        {
            using (var service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                service.TextCategoryDelete(textCategoryId);
            }
        }

        public List<TextCategory> GetTextCategoryList(TextCategoryRequest tcr)
        {
            using (var service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
                return new List<TextCategory>(service.GetTextCategoryList(tcr));
        }

        /// <summary>
        /// With saveDialog, the text is saved only after OK, taking Short and Description from the
        /// dialog; on cancel, null is returned. Without saveDialog, td is saved unchanged. The
        /// backend service stays open while the dialog is shown.
        /// </summary>
        public TextData TextDataToDB(TextData td, bool saveDialog = false, string title = "")
        {
            using (var service = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                bool doSave = true;

                if (saveDialog)
                {
                    doSave = false;
                    // The using statement has no braces and covers only the if statement, so the
                    // dialog is disposed once its result has been handled.
                    using (TextDataDialog dialog = new TextDataDialog(title, td.TextRegion, td.TextType, td))
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        td.Short = dialog.MyShort;
                        td.Description = dialog.MyDescription;
                        doSave = true;
                    }
                }

                if (doSave)
                {
                    return service.TextDataToDB(td);
                }
                else
                {
                    return null; // cancel saving....
                }
            }
        }

        #endregion
    }
}
