#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.HausarztPlus;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

#endregion

namespace Dorrezo.Evlerio.Module.Patient
{
    using Leistung = Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung;
    /// <summary>
    ///     Uebersicht ueber alle Vertraege (IGV & DMP & COPD & ...), an denen der Patient teilnimmt.
    /// </summary>
    public partial class ContractView : SubView {
        #region Methods.

        #region Denied Contracts
        /// <summary>
        ///     Loeschen des abgelehnten Vertrags.
        /// </summary>
        /// <param name="dc"></param>
        private void DeleteDeniedContract(DeniedContract dc)
        {
            // Passes the denied contract straight to the service; there is no confirmation prompt
            // and no refresh of the view here.
            _HaService.DeleteDeniedContract(dc);
        }
        #endregion

        #region Participation
        /// <summary>
        ///     Prüft, ob der Behandler am jeweiligen Vertrag teilnimmt.
        ///     Es wird der Behandler vom PatientParticipationDisplay übergeben und entsprechend des zugehörigen Vertragstypes
        ///     aus den vorgeladenen CareProviderParticipations gesucht, ob der Behandler und der Vertrag zugeordnet wurden.
        /// </summary>
        private bool CheckForCareProviderParticipation(HausarztPlus.PatientParticipationDisplay ppd)
        {
            // Result flag, set true only by an exact contract-and-provider match, or later by the
            // fallback after the switch.
            var blnCareProviderParticipates = false;

            // Fallback provider ID: holds the last other care provider found participating in the
            // same contract, and stays 0 if there is none.
            long lngCareProviderID = 0;

            // Only IntegratedCare, Wunschtarif and S3C are searched; any other type leaves both
            // values unset, so the method shows the stop message and returns false.
            switch (ppd.TypeOfParticipation) {
                case ParticipationType.IntegratedCare:
                case ParticipationType.Wunschtarif:
                    // Modulvertrag, Vertrag mit Konsultationspflicht, S3C-Vertrag oder Hausarzt+-Vertrag?
                    var consultationContract = World.Instance.IntegratedCareContracts.getModulContract(
                        ppd.IdentifyingContractName);

                    // The provider list is only searched when this integrated care contract
                    // exists; the module contract found above is optional, and when it is present
                    // its identifying name is the one compared instead.
                    var consultantContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(ppd.IdentifyingContractName);
                    
                    if (consultantContract != null && _CareProviderParticipation != null)
                    {
                        // Wunschtarif rows are also matched against IntegratedCare provider
                        // participations, because the filter keys on that type alone.
                        var lstPureParticipation = _CareProviderParticipation
                            .FindAll(p => p.TypeOfParticipation == ParticipationType.IntegratedCare);
                        foreach (var item in lstPureParticipation)
                        {
                            // Example: the list holds providers 5 and 7 for the compared contract
                            // name. With ppd.CareProviderID 7 the first branch matches and the
                            // loop stops. With 3, only the second branch fires, and the fallback
                            // ends as 7, the last one seen.
                            if (item.IdentifyingContractName.Equals(consultationContract != null ? consultationContract.IdentifyingName : (consultantContract != null ? consultantContract.IdentifyingName : string.Empty))
                                && item.CareProviderId.Equals(ppd.CareProviderID))
                            {
                                blnCareProviderParticipates = true;
                                break;
                            }
                            else if (item.IdentifyingContractName.Equals(consultationContract != null ? consultationContract.IdentifyingName : (consultantContract != null ? consultantContract.IdentifyingName : string.Empty)))
                            {
                                lngCareProviderID = item.CareProviderId;
                            }
                        }
                    }
                    break;

                case ParticipationType.S3C:
                    // The S3C contract is found by the row's contract name, but provider
                    // participations are compared against the contract's ContractNumber.
                    var s3cContract = World.Instance.S3CContracts.GetContract(ppd.IdentifyingContractName);

                    if (s3cContract != null && _CareProviderParticipation != null) {
                        var lstS3cParticipation = _CareProviderParticipation
                            .FindAll(p => p.TypeOfParticipation == ParticipationType.S3C);
                        foreach (var item in lstS3cParticipation) {
                            if (item.IdentifyingContractName.Equals(s3cContract != null ? s3cContract.ContractNumber : string.Empty)
                                && item.CareProviderId.Equals(ppd.CareProviderID)) {
                                var careProviderForContract = s3cContract.ContractForCareProvider;
                                // Passes when any entry in the contract's ContractForCareProvider
                                // list carries the PflegebeduerftigeTeilnehmen registration;
                                // otherwise the user is told that only a provider with that marker
                                // can apply.
                                if (careProviderForContract.Exists(p => p.Registration==S3CKindOfRegistration.PflegebeduerftigeTeilnehmen))
                                {
                                    blnCareProviderParticipates = true;
                                } else {
                                    blnCareProviderParticipates = false;
                                    MessageDialog.ShowInformation(
                                        "Der Vertrag kann nur durch einen Behandler mit dem entsprechenden Kennzeichen in der Vertragsdaten beantragt werden."
                                    );        
                                }
                                // Leaves the loop at the first exact match, whether or not the
                                // registration test passed; a fallback ID gathered from earlier
                                // items can still apply below.
                                break;
                            }
                            else if (item.IdentifyingContractName.Equals(s3cContract != null ? s3cContract.ContractNumber : string.Empty)) {
                                lngCareProviderID = item.CareProviderId;
                            }
                        }
                    }
                    break;
            }

            // Fallback: when ppd's own provider does not participate but another provider does,
            // the row is reassigned to that provider and counts as participating. Later steps,
            // such as building the participation detail, then use the reassigned CareProviderID.
            if (!blnCareProviderParticipates && lngCareProviderID > 0)
            {
                ppd.CareProviderID = lngCareProviderID;
                blnCareProviderParticipates = true;
            }

            // The stop message appears only when neither an exact match nor the fallback
            // succeeded.
            if (!blnCareProviderParticipates)
                MessageDialog.ShowStop(
                    "Eine Teilnahme bzw. Einschreibung der Patienten ist nicht möglich, da der Behandler noch nicht an diesem Vertrag teilnimmt!");

            return blnCareProviderParticipates;
        }
        /// <summary>
        ///     Aktiviert die ausgewählte Teilnahme bzw. Einschreibung.
        /// </summary>
        private void ActivatePatientParticipation() {
            // Activation needs both a selected row and an active row. The active row's bound
            // object is used; without one the user is asked to pick a contract and nothing else
            // happens.
            PatientParticipationDisplay ppd = null;
            bool blnIsPatientParticipation = false;
            if (_ugPatientContracts.Selected.Rows.Count > 0 && _ugPatientContracts.ActiveRow != null) {
                ppd = (PatientParticipationDisplay)_ugPatientContracts.ActiveRow.ListObject;
            } else {
                MessageDialog.Show(this, SR.PatientView_IVScheinSelectContractToActivate);
                return;
            }

            // Check ob der neue Behandler am Vertrag teilnimmt.
            if (CheckForCareProviderParticipation(ppd)) {                
                // blnDoit skips the confirmation prompt. blnYesNo false suppresses the prompt, and
                // a non-empty strYesNoLabel is then shown as a warning at the end instead.
                bool blnDoit = false;
                bool blnYesNo = true;
                string strYesNoLabel = SR.PatientView_IVSchein_ActivateInfo;

                GeneralContractInformation contractInformation = null;
                // Only IntegratedCare and S3C produce contract information. For Wunschtarif and
                // other types it stays null, so the method ends with neither a prompt nor a
                // warning.
                switch (ppd.TypeOfParticipation) {
                    // This lookup uses the selected cost center and today's date, unlike the
                    // name-only lookup in CheckForCareProviderParticipation.
                    case ParticipationType.IntegratedCare:                       
                        // Modulvertrag, Vertrag mit Konsultationspflicht, S3C-Vertrag oder Hausarzt+-Vertrag?
                        var consultationContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(
                            _UserManagementService.GetSelectedCostCenter(), ppd.IdentifyingContractName, DateTime.Today
                        );

                        // Prüfung auf Konsultationspflicht ausgewählt?
                        if (consultationContract != null 
                            && consultationContract.Consultant 
                            && consultationContract.hasSoftwareFunction(_UserManagementService.GetSelectedCostCenter(), "VERT582")) 
                        {
                            // The online check runs only for consultation-obligation contracts
                            // with the VERT582 software function in the selected cost center. The
                            // first matching case wins: an existing consultant participation
                            // activates without asking; a current Afterwards confirmation switches
                            // the prompt to the Sofortabrechnung text; a current Before
                            // confirmation or no non-consultant participations block with a
                            // warning; anything else blocks silently.
                            var ppcr = _HaService.DoOnlinePatientParticipationCheck(
                                DateTime.Today, _Document.SelectedPatient, false, true, false, string.Empty);
                            if (ppcr.ContractsParticipating.Exists(p => p.Consultant))
                            {
                                MessageDialog.ShowInformation(SR.PatientView_IVSchein_ParticipateFaV);
                                blnDoit = true;
                                blnIsPatientParticipation = true;
                            }
                            else if (ppcr.ContractsParticipating.Exists(p =>
                                     p.Status == ParticipationStatus.Current && p.MembershipConfirmation == MembershipConfirmation.Afterwards))
                            {
                                strYesNoLabel = SR.PatientView_IVSchein_Sofortabrechnung;
                            }
                            else if (ppcr.ContractsParticipating.Exists(p =>
                                     p.Status == ParticipationStatus.Current && p.MembershipConfirmation == MembershipConfirmation.Before))
                            {
                                strYesNoLabel = SR.PatientView_IVSchein_OnlinePatientParticipationPrerequisiteMissing;
                                blnYesNo = false;
                            }
                            else if (ppcr.ContractsParticipating.FindAll(p => !p.Consultant).Count == 0)
                            {
                                // Keine Sofortabrechnung für Verträge ohne Konsultationspflicht erlaubt
                                blnYesNo = false;
                                strYesNoLabel = SR.PatientView_IvSchein_KeineSofortabrechnung;
                            }
                            else if (ppcr.OnlineCheckFailure)
                            {
                                //  Es handelte sich um einen Verbindungsfehler...
                                blnYesNo = false;
                                // An empty label blocks without a warning, because the final
                                // branch only shows non-empty labels.
                                strYesNoLabel = "";
                            }
                            else
                            {
                                blnYesNo = false;
                                strYesNoLabel = "";
                            }
                        }

                        // Contract information is built whenever the contract exists, even when
                        // the consultation check was skipped.
                        if (consultationContract != null)
                        {
                            contractInformation = new GeneralContractInformation(consultationContract);
                        }
                        break;
                    case ParticipationType.S3C:
                        var s3cContract = World.Instance.S3CContracts.GetContract(ppd.IdentifyingContractName);
                        if (s3cContract != null) contractInformation = new GeneralContractInformation(s3cContract);
                        break;
                    default:
                        break;
                }

                // Proceeds when contract information exists and either the online check already
                // decided (blnDoit) or the user answers Yes to the prompt, whose default button is
                // No.
                if (contractInformation != null
                    && ((blnDoit || (blnYesNo && MessageDialog.YesNo(this, strYesNoLabel, MessageBoxDefaultButton.Button2) == DialogResult.Yes))))
                {
                    // Aktive Teilnahmen des Patienten holen
                    var veptList = _Document.SelectedPatient.GetActiveParticipations(_UserManagementService.GetSelectedCostCenter().ID, DateTime.Now);
                    // -> Patienten einschreiben
                    bool blnCreatedParticipations = true;
                    if (blnCreatedParticipations)
                    {
                        var lstCareProviderIDs = new List<long>();

                        Quarter quarter = new Quarter(DateTime.Now);
                        var ppCreationAllowedFrom = DateTime.MaxValue;

                        var minValidFrom = new Quarter(QuarterIndex.Fourth, 2008);
                        if (ppCreationAllowedFrom > minValidFrom.GetStartDate())
                        {
                            minValidFrom = new Quarter(ppCreationAllowedFrom);
                        }
                        //endWithOtherPatients
                        var quarterEndWithOtherPatients = new Quarter(DateTime.Now);

                        // At most one detail is built. The provider's participation for this
                        // contract and cost center is looked up at the row's ParticipationFrom,
                        // else its ParticipationRequest, else today. If none is found the list
                        // stays empty and no dialog opens.
                        List<PatientParticipationDetail> ppdList = new List<PatientParticipationDetail>();
                        // entsprechende CareProviderParticipation raus suchen
                        var cpp = CareProvider.FindByID(ppd.CareProviderID).getCareProviderParticipation(
                            contractInformation.IdentifyingName,
                            _UserManagementService.GetSelectedCostCenter().ID,
                            ppd.ParticipationFrom.HasValue ? ppd.ParticipationFrom.Value :
                            ppd.ParticipationRequest.HasValue ? ppd.ParticipationRequest.Value : DateTime.Today);
                        if (cpp != null) {
                            // New enrolment: marked as having no active participation yet, with
                            // the request and the start set to now. Only the provider
                            // participation's start comes from cpp, and its ParticipationFrom must
                            // have a value.
                            var patientParticipationDetail = new PatientParticipationDetail {
                                ActivParticipationExists = false,
                                CareProviderID = ppd.CareProviderID,
                                ContractName = ppd.ContractName,
                                CostCenterId = _UserManagementService.GetSelectedCostCenter().ID,
                                IdentifyingName = ppd.IdentifyingContractName,
                                ParticipationRequested = DateTime.Now,
                                ParticipationFrom = DateTime.Now,
                                PatientID = _Document.SelectedPatient.PatientID,
                                CareProviderParticipationFrom = cpp.ParticipationFrom.Value,
                                TypeOfParticipation = ppd.TypeOfParticipation
                            };
                            // Immediate activation is set only when the online check switched the
                            // prompt to the Sofortabrechnung resource; the code recognises that
                            // choice by comparing the label string.
                            if (strYesNoLabel == SR.PatientView_IVSchein_Sofortabrechnung) 
                                patientParticipationDetail.DirectActivation = DateTime.Now;
                            ppdList.Add(patientParticipationDetail);
                        }
                        if (ppdList.Count > 0) {
                            // The dialog's return value is ignored, so the participation state is
                            // refreshed with a forced check however the dialog ended.
                            _HaService.ShowActivatePatientParticipationDialog(ppdList, true, _Document.SelectedPatient.KVK, false, null, blnIsPatientParticipation);
                            this.RefreshPatientParticipationInformations(true);
                        }
                    }
                } 
                else if (!blnYesNo && strYesNoLabel.Length > 0)
                {
                    // Reached when the online check blocked the prompt and gave a reason; a No
                    // answer or a blnDoit path shows nothing here.
                    MessageDialog.ShowWarning(strYesNoLabel);
                }
            }
        }

        /// <summary>
        ///     Aktualisiert im FormRepository die Services zum Teilnahmestatus.
        /// </summary>
        /// <param name="forceCheck">Attribut welches Formeldaten überschreibt</param>
        private void RefreshPatientParticipationInformations(bool forceCheck) {
            // Each service is optional, and one not registered in ServiceManager is skipped;
            // forceCheck is passed on to both.
            var hzvService = ServiceManager.GetService<IPatientRecordService>();
            if (hzvService != null)
                hzvService.CheckForHzVContext(forceCheck);

            var patientManagement = ServiceManager.GetService<IPatientManagementService>();
            if (patientManagement != null)
                patientManagement.CheckTeilnahmeState(this._Document.SelectedPatient, forceCheck);

            // The task pane is updated only when the active child window shows the patient task
            // pane.
            if (LayoutManager.ActiveChildWindow.TaskPaneView is Dorrezo.Evlerio.Module.Patient.PatientTaskPaneView) {
                PatientTaskPaneView patientTaskPaneView = LayoutManager.ActiveChildWindow.TaskPaneView as PatientTaskPaneView;
                patientTaskPaneView.CheckTeilnahmeState();
            }
        }

        /// <summary>
        ///     Aendert eine Teilnahme bzw. Einschreibung.
        /// </summary>
        /// <returns>
        ///     Bool, die festhält, ob der aufgerufene Dialog mit OK beendet wird.
        /// </returns>
        private bool ChangePatientParticipation() {
            bool done = false;
            // A null result, or a row whose validity is Past, leaves done false without opening
            // the dialog.
            PatientParticipationDisplay ppd = this.GetSelectedExistingPatientParticipation();
            if (ppd != null && ppd.ValidityStatus != ParticipationStatus.Past) {
                var lstIndex = new List<long>();

                // Ermittle erstes gültiges Quartal und Beitrittszeitpunkt
                var quarter = new Quarter(DateTime.Now);
                var ppCreationAllowedFrom = DateTime.MaxValue;
                var minValidFrom = new Quarter(QuarterIndex.Fourth, 2008);
                if (ppCreationAllowedFrom > minValidFrom.GetStartDate()) {
                    minValidFrom = new Quarter(ppCreationAllowedFrom);
                }

                //endWithOtherPatients
                var quarterEndWithOtherPatients = new Quarter(DateTime.Now);
                // The provider participation is looked up at ParticipationFrom, else
                // ParticipationRequest. One of them must have a value, because Nullable.Value
                // throws InvalidOperationException when it is empty.
                var ppdList = new List<PatientParticipationDetail>();

                // entsprechende CareProviderParticipation raus suchen
                var cpp = CareProvider.FindByID(ppd.CareProviderID).getCareProviderParticipation(
                    ppd.IdentifyingContractName,
                    _UserManagementService.GetSelectedCostCenter().ID,
                    ppd.ParticipationFrom.HasValue ? ppd.ParticipationFrom.Value : ppd.ParticipationRequest.Value);
                if (cpp != null) {
                    // Unlike activation, the detail marks an existing participation and carries
                    // over its ID, start and end dates. A missing request date defaults to today,
                    // and the type is taken from cpp rather than from the row.
                    var patientParticipationDetail = new PatientParticipationDetail {
                        ActivParticipationExists = true,
                        CareProviderID = ppd.CareProviderID,
                        ContractName = ppd.ContractName,
                        CostCenterId = _UserManagementService.GetSelectedCostCenter().ID,
                        IdentifyingName = ppd.IdentifyingContractName,
                        ParticipationRequested = ppd.ParticipationRequest.HasValue ? 
                                ppd.ParticipationRequest : 
                                DateTime.Today,
                        ParticipationFrom = ppd.ParticipationFrom,
                        ParticipationUntil = ppd.ParticipationUntil,
                        PatientID = _Document.SelectedPatient.PatientID,
                        PatientParticipationId = ppd.PatientParticipationId,
                        CareProviderParticipationFrom = cpp.ParticipationFrom.Value,
                        TypeOfParticipation = cpp.TypeOfParticipation
                    };
                    ppdList.Add(patientParticipationDetail);
                }

                // done is the dialog's result, shown in edit mode with the existing Participation
                // passed along; unlike activation, the view is not refreshed here.
                if (ppdList.Count > 0)
                    done = _HaService.ShowActivatePatientParticipationDialog(ppdList, false, _Document.SelectedPatient.KVK, true, ppd.Participation, false);
            }
            return done;
        }

        /// <summary>
        ///     Entfernt eine Strukturvertragsteilnahme bzw. Einschreibung.
        /// </summary>
        private bool DeletePatientParticipation()
        {
            // Stays false when nothing is selected, the user declines, or accounted Scheine exist
            // and the user refuses to end the participation.
            bool bDeleted = false;

            var ppd = this.GetSelectedExistingPatientParticipation();
            if (ppd != null)
            {
                // Decides between ending and deleting; only IntegratedCare and Wunschtarif
                // participations are scanned, so other types always take the delete path.
                var hasAccountedIvScheine = false;
                // Tracks the latest ValidUntil among Scheine that count as accounted; it starts at
                // DateTime.MinValue so that the first such Schein always replaces it.
                var ivScheinCancellationDatum = DateTime.MinValue;

                // Beim Löschen der Teilnahme werden die Idenitfizerdaten der IV-Programm-Teilnahme noch gebraucht
                if (ppd.TypeOfParticipation == ParticipationType.IntegratedCare || ppd.TypeOfParticipation == ParticipationType.Wunschtarif)
                {
                    // Prüfung auf abgerechnete Scheine, bzw. nicht abgerechnete Scheine mit abgerechneten BMP's
                    foreach (var item in _SmService.GetIvScheineOfPatientParticipation(ppd.Participation, true, this, ScheinDataToLoad.All))
                    {
                        // Abgerechnete Scheine?
                        if (item.Accounted)
                        {
                            // A Schein counts when it is accounted itself. Example: two accounted
                            // Scheine, one valid to the end of the last quarter and one to the end
                            // of the current quarter, leave the later date as the cancellation
                            // date.
                            hasAccountedIvScheine = true;

                            if (ivScheinCancellationDatum < item.ValidUntil)
                            {
                                ivScheinCancellationDatum = item.ValidUntil;
                            }
                        }
                        else
                        {
                            // An unaccounted Schein still counts when any of its Leistungen has
                            // additional accounting data that is Accounted or PartiallyAccounted
                            // with AccountingType Bereinigung. The first such entry is enough,
                            // hence the break.
                            ILeistungsvergabeService LeistungService = ServiceManager.GetService<ILeistungsvergabeService>();
                            List<Leistung> LeistungList = new List<Leistung>(LeistungService.GetLeistungByScheinId(item.ScheinId, this));
                            List<LeistungAdditionalData> LeistungAdditionalDataList = _HaService.GetLeistungAdditionalAccountingData(LeistungList.ToArray());

                            if (LeistungAdditionalDataList != null && LeistungAdditionalDataList.Count > 0)
                            {
                                foreach (LeistungAdditionalData LeistungAdditionalData in LeistungAdditionalDataList)
                                {
                                    if ((LeistungAdditionalData.AccountingState == AccountingState.Accounted || LeistungAdditionalData.AccountingState == AccountingState.PartiallyAccounted) &&
                                        LeistungAdditionalData.AccountingType == AccountingType.Bereinigung)
                                    {
                                        hasAccountedIvScheine = true;

                                        if (ivScheinCancellationDatum < item.ValidUntil)
                                        {
                                            ivScheinCancellationDatum = item.ValidUntil;
                                        }

                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Abgerechnete Scheine? => Abfragen, ob Teilnahme beendet werden soll
                if (hasAccountedIvScheine && MessageDialog.YesNo(this, string.Format(SR.ContractView_AccountedScheineCancellation, ivScheinCancellationDatum > DateTime.Today ? DateTime.Today.ToShortDateString() : ivScheinCancellationDatum.ToShortDateString())) == DialogResult.Yes)
                {
                    // With accounted Scheine and confirmation, the participation is ended instead
                    // of removed, with the end date capped at today; the same capped date appears
                    // in the question. If the user declines, the next branch cannot run either, so
                    // nothing changes and false is returned.
                    var pp = ppd.Participation;

                    // The patient is recorded as the one ending the participation today; the end
                    // date is the latest accounted ValidUntil, or today if that lies in the
                    // future.
                    pp.PatientCancellationDate = DateTime.Today;
                    pp.ParticipationInfo = ParticipationInfoType.ParticipationEndByPatient;
                    pp.ParticipationUntil = ivScheinCancellationDatum > DateTime.Today ? DateTime.Today : ivScheinCancellationDatum;

                    // The participation is saved first, then its PHR contract entry is marked Past
                    // with the original ParticipationFrom, which must have a value.
                    this._HaService.UpdatePatientParticipation(pp);
                    _HaService.UpdatePhrContractEntry(pp.PatientParticipationId,
                                                      _UserManagementService.GetSelectedCostCenter().ID,
                                                      pp.CareProviderId,
                                                      pp.PatientId,
                                                      pp.IdentifyingContractName,
                                                      pp.ParticipationFrom.Value,
                                                      ParticipationStatus.Past,
                                                      pp.TypeOfParticipation);

                    // Schein-Daten löschen
                    _SmService.DeleteIvScheinAfterPatientParticipationDeletion(ppd.Participation, this);

                    // Falls der IT Vertrag Bestandteil eines Rahmenvertrags ist
                    IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(pp.IdentifyingContractName);
                    // When the integrated care contract has module contracts, the patient's module
                    // contract participation is looked up in _ExistingParticipationData by
                    // identifying name and ended with the same date and reason. If none is found,
                    // only the main participation is ended.
                    if (icc != null && icc.HasModulContracts)
                    { 
                        // Das zugehörige Teilnahme finden, auch löschen
                        var iccPpd = _ExistingParticipationData.Find(p => p.IdentifyingContractName.Equals(icc.GetModulContract().IdentifyingName));

                        if (iccPpd != null)
                        {
                            // pp is reused for the module participation, so the updates below act
                            // on it and not on the main one.
                            pp = iccPpd.Participation;

                            pp.PatientCancellationDate = DateTime.Today;
                            pp.ParticipationInfo = ParticipationInfoType.ParticipationEndByPatient;
                            pp.ParticipationUntil = ivScheinCancellationDatum > DateTime.Today ? DateTime.Today : ivScheinCancellationDatum;

                            this._HaService.UpdatePatientParticipation(pp);
                            _HaService.UpdatePhrContractEntry(pp.PatientParticipationId,
                                                              _UserManagementService.GetSelectedCostCenter().ID,
                                                              pp.CareProviderId,
                                                              pp.PatientId,
                                                              pp.IdentifyingContractName,
                                                              pp.ParticipationFrom.Value,
                                                              ParticipationStatus.Past,
                                                              pp.TypeOfParticipation);
                        }
                    }
                    
                    // Counts as done once the main participation has been ended, whether or not a
                    // module participation was found.
                    bDeleted = true;
                }
                else if (!hasAccountedIvScheine && MessageDialog.YesNo(this, SR.ContractView_DeleteQuestion) == DialogResult.Yes)
                {
                    // Schein daten löschen
                    if (ppd.TypeOfParticipation == ParticipationType.IntegratedCare || ppd.TypeOfParticipation == ParticipationType.Wunschtarif) {
                        // Without accounted Scheine the participation is deleted after a separate
                        // confirmation. Order: IV Schein data first, for IntegratedCare and
                        // Wunschtarif only; then the PHR entry; then the participation itself.
                        var deletedCaseNumbers = _SmService.DeleteIvScheinAfterPatientParticipationDeletion(ppd.Participation, this);
                    }
                    
                    // Teilnahme wirklich löschen
                    _HaService.DeletePhrContractEntry(ppd.PatientParticipationId, ppd.TypeOfParticipation);
                    
                    this._HaService.DeletePatientParticipation(ppd.Participation);
                    

                    // The linked module contract participation is removed the same way, PHR entry
                    // before participation, but only for these two types.
                    if (ppd.TypeOfParticipation == ParticipationType.IntegratedCare || ppd.TypeOfParticipation == ParticipationType.Wunschtarif) {
                        // Falls der IT Vertrag Bestandteil eines Rahmenvertrags ist
                        IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(ppd.Participation.IdentifyingContractName);
                        if (icc != null && icc.HasModulContracts) { 
                            // Das zugehörige Teilnahme finden, auch löschen
                            var iccPpd = _ExistingParticipationData.Find(p => p.IdentifyingContractName.Equals(icc.GetModulContract().IdentifyingName));

                            if (iccPpd != null) {
                                _HaService.DeletePhrContractEntry(iccPpd.PatientParticipationId, iccPpd.TypeOfParticipation);

                                this._HaService.DeletePatientParticipation(iccPpd.Participation);
                            }
                        }
                    }
                    bDeleted = true;
                }

                // The participation state is refreshed with a forced check only after ending or
                // deleting; a declined question returns false without a refresh.
                if (bDeleted) {
                    this.RefreshPatientParticipationInformations(true);
                }
            }

            return bDeleted;
        }

        #endregion Participation
        #endregion Methods
    }
}
