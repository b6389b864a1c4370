/*
 * Handles the button, command, grid and checkbox events of the patient contract view. Most
 * handlers read the active row of either the potential-contract grid (_ugPatientContracts) or the
 * existing-contract grid (_ugExistingPatientContracts), cast its list object to a participation
 * display, and pass it to participation operations of the partial class. After an operation, the
 * handlers reload the view through Initialize or RefreshPatientParticipationInformations, and
 * several also rebuild the document's contract UI and force an icon update so the document node
 * shows the new state. The current patient comes from the document, and the current schein comes
 * from the schein service, keyed by that patient's ID.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Beo.Common;
using Infragistics.Win.UltraWinGrid;
using StringResources = Dorrezo.Evlerio.Module.Patient.StringResources.SR;

namespace Dorrezo.Evlerio.Module.Patient
{
    public partial class ContractView : SubView
    {
        /// <summary>
        /// Gets the current patient
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient CurrentPatient { get { return _Document.SelectedPatient; } }

        /// <summary>
        /// Gets the current schein
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Schein CurrentSchein
        {
            get
            {
                // With no selected patient there is no ID to look up, so null is returned before
                // the schein service is touched.
                if (CurrentPatient == null)
                    return null;

                // The result is whatever the service's per-patient lookup yields;
                // ApplyForPhysicianAlternation casts it with "as", so a schein of another type
                // reaches the dialog as null.
                return _SmService.CurrentScheinByPatientID[CurrentPatient.PatientID];
            }
        }

        private void _btAddContract_Click(object sender, EventArgs e)
        {
            // The message appears only when the grid has neither a selected row nor an active row;
            // the other branch reads the active row's list object.
            if (_ugPatientContracts.Selected.Rows.Count == 0 && _ugPatientContracts.ActiveRow == null)
            {
                MessageDialog.Show(AppRuntime.MainWindow, StringResources.SR.AdditionalPatientDataView_NoPatientContractsAvailable);
            }
            else
            {
                var selectedParticipationDisplay = (HausarztPlus.PatientParticipationDisplay)_ugPatientContracts.ActiveRow.ListObject;

                // Nothing happens unless CheckForCareProviderParticipation accepts the selected
                // contract.
                if (CheckForCareProviderParticipation(selectedParticipationDisplay))
                {
                    // The button's Tag chooses the action: "request" opens the participation
                    // dialog for the selected care provider, "startprocess" starts a DETE process,
                    // and a missing or other tag falls through to activation.
                    if (_btAddContract.Tag != null && !string.IsNullOrEmpty(_btAddContract.Tag.ToString()) && _btAddContract.Tag.ToString() == "request")
                    {
                        ShowPatientParticipationDialog(selectedParticipationDisplay.IdentifyingContractName, _UserManagementService.SelectedCareProvider);
                        RefreshPatientParticipationInformations(true);
                    }
                    else if (_btAddContract.Tag != null && !string.IsNullOrEmpty(_btAddContract.Tag.ToString()) && _btAddContract.Tag.ToString() == "startprocess")
                    {
                        // The process starts only when the patient's KVK is approved and its
                        // approval date lies in the same quarter as today; for example, approval
                        // in the first quarter and today in the second gives a nonzero Compare,
                        // and the click does nothing, without a message.
                        if (CurrentPatient.KVK != null && CurrentPatient.KVK.IsApproved && CurrentPatient.KVK.ApprovalDate.HasValue
                            && (Quarter.Compare(new Quarter(CurrentPatient.KVK.ApprovalDate.Value), new Quarter(DateTime.Now)) == 0))
                        {
                            // Builds a prospective participation request from the selected
                            // contract row, the selected cost center, today's date and the current
                            // patient.
                            PatientParticipationDetail participationDetail = new PatientParticipationDetail();
                            participationDetail.CareProviderID = selectedParticipationDisplay.CareProviderID;
                            participationDetail.CostCenterId = _UserManagementService.GetSelectedCostCenter().ID;
                            participationDetail.IdentifyingName = selectedParticipationDisplay.IdentifyingContractName;
                            participationDetail.ParticipationRequested = DateTime.Today;
                            participationDetail.PatientID = CurrentPatient.PatientID;
                            participationDetail.TypeOfParticipation = ParticipationType.Prospective;
                            participationDetail.EventTemplateId = selectedParticipationDisplay.EventTemplateId;
                            participationDetail.EventTemplateType = selectedParticipationDisplay.TemplateType;
                            participationDetail.EventTemplateVersionNr = Convert.ToInt32(selectedParticipationDisplay.EventTemplateVersionNr);
                            participationDetail.PhysicianAlternation = selectedParticipationDisplay.PhysicianAlternation;
                            DETEStartProcess(participationDetail);
                            RefreshPatientParticipationInformations(true);
                        }
                    }
                    else
                    {
                        // The activation handler ignores its sender and event arguments, so
                        // passing null for both is enough.
                        _btActivateContract_Click(null, null);
                    }
                }
            }
        }

        private void _btActivateContract_Click(object sender, EventArgs e)
        {
            // The view is reloaded after activation and before the document node is rebuilt, so
            // both show the activated contract.
            ActivatePatientParticipation();
            Initialize();

            // Docnode aktualisieren
            _Document.CreateContractUI();
            _Document.ForceIconUpdate();
        }

        private void _btCancelContract_Click(object sender, EventArgs e)
        {
            // Unlike activation, cancelling does not call Initialize here; only the document's
            // contract UI and icons are refreshed.
            CancelPatientParticipation();

            // Docnode aktualisieren
            _Document.CreateContractUI();
            _Document.ForceIconUpdate();
        }
  
        private void Refresh_Click(object sender, CommandEventArgs e)
        {
            Initialize();
        }

        private void DeleteParticipation(object sender, CommandEventArgs e)
        {
            // The view and the document node are refreshed only when the deletion reports success.
            if (DeletePatientParticipation())
            {
                Initialize();

                // Docnode aktualisieren
                _Document.CreateContractUI();
                _Document.ForceIconUpdate();
            }
        }

        private void PrintSpecimenCopy(object sender, CommandEventArgs e)
        {
            // The same refresh sequence as deletion runs, and only when printing the specimen copy
            // reports success.
            if (PrintPatientSpecimenCopy())
            {
                Initialize();

                // Docnode aktualisieren
                _Document.CreateContractUI();
                _Document.ForceIconUpdate();
            }
        }

        private void ChangeParticipation(object sender, CommandEventArgs e)
        {
            // After a successful change, only the existing and the potential or denied
            // participation data are reloaded instead of a full Initialize, and then the icons are
            // updated.
            if (ChangePatientParticipation())
            {
                UpdateExistingPatientParticipationData();
                UpdatePotentialAndDeniedParticipationData();

                // Docnode und Patientenkarteikarten aktualisieren, da sich die Symbolik an der Fahne und Befundstufe auswirkt
                _Document.ForceIconUpdate();
            }
        }

        /// <summary>
        /// Gets the currently selected existing patient participation
        /// </summary>
        /// <returns>Returns <c>null</c> if no participation exits</returns>
        private HausarztPlus.PatientParticipationDisplay GetSelectedExistingPatientParticipation()
        {
            // The "is" test also fails for a null list object, so only a real participation
            // display is returned.
            if (_ugExistingPatientContracts.ActiveRow != null && _ugExistingPatientContracts.ActiveRow.ListObject != null && _ugExistingPatientContracts.ActiveRow.ListObject is HausarztPlus.PatientParticipationDisplay)
            {
                return (HausarztPlus.PatientParticipationDisplay)_ugExistingPatientContracts.ActiveRow.ListObject;
            }

            return null;
        }

        private void _btApplyForPhysicianAlternationClick(object sender, EventArgs e)
        {
            ApplyForPhysicianAlternation();
        }

        /// <summary>
        /// Handles the user interaction for applying for a new performing physician
        /// </summary>
        private void ApplyForPhysicianAlternation()
        {
            var patientParticipation = GetSelectedExistingPatientParticipation();
            var selectedCareProviderId = this._SelectedCareProviderID;

            // Both an existing participation and a selected care provider are required; otherwise
            // the method returns without any message.
            if (patientParticipation != null && selectedCareProviderId.HasValue)
            {
                var info = new ApplyForPhysicianAlternationInfo();
                info.CareProviderParticipations = this._CareProviderParticipation;
                info.SelectedCareproviderId = selectedCareProviderId.Value;

                info.SelectedPatientParticipation = patientParticipation.Participation;
                info.SelectedCostCenterId = _UserManagementService.GetSelectedCostCenter().ID;
                info.Patient = CurrentPatient;
                // "as" yields null when there is no current schein or when it is not an IvSchein.
                info.Schein = CurrentSchein as IvSchein;

                // All of the patient's existing participations are handed to the dialog, not just
                // the selected one.
                foreach (var ha in _ExistingParticipationData)
                {
                    info.PatientParticipations.Add(ha.Participation);
                }

                // The view is reloaded only when the dialog returns true.
                if (_HaService.ShowApplyForPhysicianAlternationDialog(info))
                {
                    this.Initialize();
                }
            }
        }

        private void _HaService_CareProviderParticipationChanged(object sender, CareProviderParticipationChangedEventArgs e)
        {
            // Events without a care provider participation are ignored.
            if (e.CareProviderParticipation != null)
            {
                // If the change concerns the selected care provider, the view is reloaded and the
                // patient advice is shown; for any other provider, only the cached participation
                // list is reloaded.
                if (_SelectedCareProviderID.HasValue && _SelectedCareProviderID.Value == e.CareProviderParticipation.CareProviderId)
                {
                    this.Initialize();
                    this._HaService.ShowPatientHaAdviceIfContractMatch(this._Document.SelectedPatient, _SelectedCareProviderID.Value);
                }
                else
                {
                    // Keeps participations with no end date or with an end date of today or later,
                    // comparing dates only; for example, one ending today is kept, and one ending
                    // yesterday is dropped.
                    this._CareProviderParticipation = Dorrezo.Evlerio.Security.CareProvider.getCareProviderParticipationsStatic(this._UserManagementService.GetSelectedCostCenter().ID, DateTime.Now.Date).
                        FindAll(x => x.ParticipationUntil == null || (x.ParticipationUntil.HasValue && x.ParticipationUntil.Value.Date >= DateTime.Now.Date));
                }
            }
        }

        private void _UltraGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // The button is recorded on every mouse-up, for any sender, before the grid check.
            this._CurrentMouseButton = e.Button;
            if (sender is UltraGrid)
            {
                if (e.Button == MouseButtons.Left)
                {
                    var grid = (UltraGrid)sender;
                    
                    // On a left click in a grid with at least one row passing the filter, the
                    // active row is also made the selected row, which the handlers above rely on.
                    if (grid.Rows.FilteredInRowCount > 0 && grid.ActiveRow != null)
                    {
                        grid.ActiveRow.Selected = true;
                    }
                }
            }
        }

        private void _cbPatientSignature_CheckedChanged(object sender, EventArgs e)
        {
            // _SetByPrg suppresses this handler while code sets the checkbox, so loading a patient
            // does not write the value back.
            if (!_SetByPrg)
            {
                IPatientManagementService patMgmntSrv = ServiceManager.GetService<IPatientManagementService>();
                IPatientRecordService rcrdSrv = ServiceManager.GetService<IPatientRecordService>();
                // The update runs only when both services resolve; the record service is used only
                // in this check.
                if (patMgmntSrv != null && rcrdSrv != null)
                {
                    // The checkbox state is copied onto the selected patient and then saved
                    // through the patient management service.
                    _Document.SelectedPatient.PatientSignature = _cbPatientSignature.Checked;
                    patMgmntSrv.UpdatePatient(_Document.SelectedPatient);
                }
            }
        }
        
        private void _btDETESendConfirmation_Click_1(object sender, EventArgs e)
        {

        }

        private void _btDETESend_Click_1(object sender, EventArgs e)
        {
            // Same guard as _btAddContract_Click, but on the grid of existing contracts.
            if (_ugExistingPatientContracts.Selected.Rows.Count == 0 && _ugExistingPatientContracts.ActiveRow == null)
            {
                MessageDialog.Show(AppRuntime.MainWindow, StringResources.SR.AdditionalPatientDataView_NoPatientContractsAvailable);
            }
            else
            {
                var selectedParticipationDisplay = (HausarztPlus.PatientParticipationDisplay)_ugExistingPatientContracts.ActiveRow.ListObject;
                // Sends the selected existing participation, then reloads the participation
                // information so the grid shows the result.
                DETESendParticipation(selectedParticipationDisplay.Participation);
                RefreshPatientParticipationInformations(true);
            }
        }

        private void _btDETEGetState_Click_1(object sender, EventArgs e)
        {
            if (_ugExistingPatientContracts.Selected.Rows.Count == 0 && _ugExistingPatientContracts.ActiveRow == null)
            {
                MessageDialog.Show(AppRuntime.MainWindow, StringResources.SR.AdditionalPatientDataView_NoPatientContractsAvailable);
            }
            else
            {
                // Queries the process state of the selected existing participation, then reloads
                // the participation information so any state change becomes visible.
                var selectedParticipationDisplay = (HausarztPlus.PatientParticipationDisplay)_ugExistingPatientContracts.ActiveRow.ListObject;
                DETEGetProcessState(selectedParticipationDisplay.Participation);
                RefreshPatientParticipationInformations(true);
            }
        }
    }
}
