/*
 * Manages a patient's contract participations across three grids of the contract view: existing
 * participations, potential contracts and denied contracts. Cancelling or undoing a cancellation,
 * starting, sending or querying a KVKed process, and opening the participation dialog all change
 * data through _HaService and, for IV Scheine, _SmService. Each of these changes is followed by
 * the same refresh: reload the existing data, reload the potential and denied data, and then
 * resynchronise the grid selection and buttons. Events from the user management service, the HA
 * service and the patient document reinitialise or refilter the view, and Dispose unsubscribes
 * from those events before releasing the shared fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.HausarztPlus;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services;
using Dorrezo.Evlerio.Services.Prg.Common;
using Dorrezo.Evlerio.Win;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr.Foundation;
using iTextSharp.text.pdf;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using System.Text;
using System.Linq;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core;

namespace Dorrezo.Evlerio.Module.Patient
{
    public partial class ContractView : SubView
    {
        #region Button Click EventHandler

        /// <summary>
        /// cancel the patient participation.
        /// </summary>
        private void CancelPatientParticipation()
        {
            // Stays null only on the early-return path; otherwise it holds the object bound to the
            // active row of the existing-contracts grid.
            PatientParticipationDisplay ppd = null;

            // Both a selection and an active row are required, because the active row supplies
            // both the participation and the index that is restored after the grid reloads.
            if (_ugExistingPatientContracts.Selected.Rows.Count > 0 && _ugExistingPatientContracts.ActiveRow != null)
            {
                ppd = (PatientParticipationDisplay)_ugExistingPatientContracts.ActiveRow.ListObject;
            }
            else
            {
                // The hint depends on the current caption of the cancel button, compared
                // case-insensitively. Under the remove-cancellation caption the user is asked to
                // pick a contract to undo; under any other caption, to pick a contract first.
                if (_btCancelContract.Text.ToLower().Equals(SR.PatientView_IVScheinRemoveCancellation.ToLower()))
                    MessageDialog.Show(this, SR.PatientView_IVScheinSelectContractToRemoveFirst);
                else MessageDialog.Show(this, SR.AdditionalPatientDataView_SelectContractFirst);
                return;
            }

            // Saved before any reload so that the same grid position can be activated and selected
            // again after UpdateExistingPatientParticipationData rebuilds the rows.
            int index = _ugExistingPatientContracts.ActiveRow.Index;

            // This is the undo-cancellation branch. It runs only for a non-KVKed participation
            // that already has an end date while the button shows the remove-cancellation caption.
            // Every other case, including every KVKed participation, goes to the cancellation
            // branch below.
            if (ppd.TypeOfParticipation != ParticipationType.KVKed && _btCancelContract.Text.ToLower().Equals(SR.PatientView_IVScheinRemoveCancellation.ToLower()) && ppd.ParticipationUntil != null)
            {
                // Becomes false at the first conflicting row. The break below then stops the scan,
                // so at most one stop message is shown.
                bool result = true;
                foreach (UltraGridRow row in _ugExistingPatientContracts.Rows)
                {
                    PatientParticipationDisplay item = (PatientParticipationDisplay)row.ListObject;
                    // Skips the selected row itself and any row without a bound object.
                    if (row.Index != index && item != null)
                    {
                        // Three kinds of row for the same contract block the undo. The first is a
                        // participation that has started and has no end date. The second is a
                        // requested participation that has not started. The third is an ended
                        // participation whose period covers ppd's start, or which starts after
                        // ppd. For example, if ppd starts on day 30, another row running from day
                        // 1 to day 90 covers day 30 and blocks the undo.
                        if (item.IdentifyingContractName.Equals(ppd.IdentifyingContractName) && item.ParticipationFrom != null && item.ParticipationUntil == null)
                        {
                            MessageDialog.ShowStop(this, SR.ContractView_UndoCancellationOtherActiveContract);
                            result = false;
                        }
                        else if (item.IdentifyingContractName.Equals(ppd.IdentifyingContractName) && item.ParticipationRequest != null && item.ParticipationFrom == null)
                        {
                            MessageDialog.ShowStop(this, SR.ContractView_UndoCancellationOtherRequestedContract);
                            result = false;
                        }
                        else if (item.IdentifyingContractName.Equals(ppd.IdentifyingContractName) && item.ParticipationFrom != null && item.ParticipationUntil != null && (item.ParticipationFrom <= ppd.ParticipationFrom && item.ParticipationUntil >= ppd.ParticipationFrom || item.ParticipationFrom > ppd.ParticipationFrom))
                        {
                            MessageDialog.ShowStop(this, SR.ContractView_ConflictWithExistingParticipation);
                            result = false;
                        }
                    }
                    if (!result)
                        break;
                }

                // The question is asked only when no conflict was found. The default button is the
                // second one, so pressing Enter does not undo the cancellation.
                if (result)
                    if (MessageDialog.YesNo(this, SR.PatientView_IVScheinAskForRemoveCancellation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The old cancellation date is kept before it is cleared, because the IV
                        // Schein reactivation below needs it.
                        DateTime? cancellationDate = ppd.Participation.PatientCancellationDate;
                        // Clears every cancellation trace on the participation: the cancellation
                        // date, the info set back to Undefined, and the end date.
                        ppd.Participation.PatientCancellationDate = null;
                        ppd.Participation.ParticipationInfo = ParticipationInfoType.Undefined;
                        ppd.Participation.ParticipationUntil = null;

                        // Persists the participation first, then mirrors the cleared end date on
                        // the display object.
                        _HaService.UpdatePatientParticipation(ppd.Participation);
                        ppd.ParticipationUntil = null;

                        if (ppd.ParticipationUntil == null)
                        {
                            // Resets the contract entry to Current for the currently selected cost
                            // center. The cast requires the participation to have a start date.
                            _HaService.UpdatePhrContractEntry(ppd.Participation.PatientParticipationId, _UserManagementService.GetSelectedCostCenter().ID, ppd.Participation.CareProviderId, ppd.Participation.PatientId, ppd.Participation.IdentifyingContractName, (DateTime)ppd.Participation.ParticipationFrom, ParticipationStatus.Current, ppd.TypeOfParticipation);
                        }

                        // The schein service is fetched lazily, on first use, when the field is
                        // still empty.
                        if (_SmService == null) _SmService = ServiceManager.GetService<IScheinManagementService>();
                        // Only ED and KVKed participations reactivate IV Scheine. If the saved
                        // date was null, Convert.ToDateTime passes DateTime.MinValue.
                        if (ppd.TypeOfParticipation == ParticipationType.ED || ppd.TypeOfParticipation == ParticipationType.KVKed) _SmService.ReactivateIvScheinAfterPatientParticipationCancellation(ppd.Participation, Convert.ToDateTime(cancellationDate), this);

                        // Puts the fixed end-participation caption back on the button, because the
                        // undone participation can now be ended again.
                        _btCancelContract.Text = "Teilnahme beenden";

                        // Reloads the grid and then reactivates the row at the saved position.
                        // This needs the reloaded filtered rows to still contain that index.
                        UpdateExistingPatientParticipationData();

                        _ugExistingPatientContracts.Rows.GetFilteredInNonGroupByRows()[index].Activate();
                        _ugExistingPatientContracts.Rows.GetFilteredInNonGroupByRows()[index].Selected = true;

                        // Buttons are synchronised after the row is reselected so that they
                        // reflect the restored row.
                        SynchronizeCancelAndRequestParticipationButton();
                        UpdatePotentialAndDeniedParticipationData();
                    }
            }
            else
            {
                // Holds the latest ValidUntil among the IV Scheine of this participation, and
                // stays MinValue when there are none. For example, Scheine valid until day 30 and
                // day 60 yield day 60, which is passed to the cancel dialog.
                DateTime maxValidDateToKtabScheine = DateTime.MinValue;

                // Only the headers of the Scheine are loaded, since only ValidUntil is read.
                List<IvSchein> ivScheine = _SmService.GetIvScheineOfPatientParticipation(ppd.Participation, true, this, ScheinDataToLoad.OnlyHeader);
                foreach (IvSchein iv in ivScheine)
                {
                    if (maxValidDateToKtabScheine < iv.ValidUntil)
                        maxValidDateToKtabScheine = iv.ValidUntil;
                }

                DateTime? cancellationDateResult = null;
                // A non-KVKed participation asks the user for a date. A KVKed participation is
                // cancelled now, but only while the button shows the abort-process caption,
                // compared case-insensitively. Any other KVKed case leaves the date null and ends
                // in the else branch at the bottom.
                if (ppd.TypeOfParticipation != ParticipationType.KVKed)
                {
                    cancellationDateResult = _HaService.ShowCancelPatientParticipationDialog(ppd.ContractName, null, (DateTime)ppd.ParticipationFrom, ppd.Participation.IsParticipationByProxy, maxValidDateToKtabScheine);
                }
                else if (ppd.TypeOfParticipation == ParticipationType.KVKed && _btCancelContract.Text.ToLower().Equals("prozess abbrechen"))
                {
                    cancellationDateResult = DateTime.Now;
                }


                // Null means the dialog was cancelled or the KVKed caption did not match.
                if (cancellationDateResult != null)
                {
                    PatientParticipation ppToCancel = ppd.Participation;
                    // For ED participations, the chosen end must lie before the start of the next
                    // participation of the same contract in _ExistingParticipationData.
                    if (ppd.TypeOfParticipation == ParticipationType.ED)
                    {
                        // check for cancellation date according to the following participation begin
                        int index2 = _ExistingParticipationData.IndexOf(ppd);
                        DateTime nextParticipationFromDate = DateTime.MinValue;
                        // The check is needed only when ppd is not the last element of the list.
                        if (index2 < _ExistingParticipationData.Count - 1)
                        {
                            index2++;
                            // The search starts at the element after ppd.
                            nextParticipationFromDate = GetNextParticipationFromDate(index2++, ppd);
                            // The dialog is shown again while the chosen date is on or after the
                            // next start and not before today. The dialog is then capped at the
                            // day before that start. For example, if the next start is day 20 and
                            // day 25 is chosen, an error names day 19 as the last allowed date.
                            // Cancelling the dialog yields null and leaves the loop.
                            while (cancellationDateResult != null && nextParticipationFromDate != DateTime.MinValue && nextParticipationFromDate <= cancellationDateResult && cancellationDateResult >= DateTime.Today)
                            {
                                MessageDialog.ShowError(string.Format(SR.CancelPatientParticipationCall_DateInvalid, ((DateTime)ppd.ParticipationFrom).ToShortDateString(), nextParticipationFromDate.AddDays(-1).ToShortDateString()));

                                // ppd is re-read from the binding source's current item for the
                                // repeated dialog. ppToCancel still refers to the participation
                                // taken before the loop.
                                ppd = (PatientParticipationDisplay)_bsExistingPatientContracts.Current;

                                cancellationDateResult = _HaService.ShowCancelPatientParticipationDialog(ppd.ContractName, nextParticipationFromDate.AddDays(-1), (DateTime)ppd.ParticipationFrom, ppd.Participation.IsParticipationByProxy, maxValidDateToKtabScheine);
                            }
                        }
                    }
                    if (ppToCancel != null)
                    {
                        // The patient's cancellation date is always stored, even when the care
                        // provider's end date wins below.
                        ppToCancel.PatientCancellationDate = cancellationDateResult;

                        // Check to ensure correct cancellation date
                        CareProviderParticipation cpp = GetCareProviderParticipation(ppToCancel.CareProviderParticipationID);
                        // If the care provider's own participation ends on or before the chosen
                        // day, that end takes over and the cancellation is recorded as a care
                        // provider cancellation. For example, a provider ending on day 10 and a
                        // patient choosing day 15 give an end of day 10.
                        if (cpp.ParticipationUntil != null && cpp.ParticipationUntil.Value.Date <= cancellationDateResult.Value.Date)
                        {
                            ppToCancel.ParticipationInfo = ParticipationInfoType.CareProviderCancellation;
                            ppToCancel.ParticipationUntil = cpp.ParticipationUntil;                          
                        }
                        else
                        {
                            // A KVKed participation is marked as a care provider cancellation
                            // without an end date being set. All other participations get a
                            // patient cancellation that ends on the chosen date.
                            if (ppd.TypeOfParticipation == ParticipationType.KVKed)
                            {
                                ppToCancel.ParticipationInfo = ParticipationInfoType.CareProviderCancellation;
                            }
                            else
                            {
                                ppToCancel.ParticipationInfo = ParticipationInfoType.PatientCancellation;
                                ppToCancel.ParticipationUntil = cancellationDateResult;
                            }
                        }

                        // The wait cursor is reset to the default after the grid and buttons are
                        // refreshed.
                        this.Cursor = Cursors.WaitCursor;

                        // Non-KVKed participations are persisted through the normal update. KVKed
                        // participations are ended through the process cancellation call instead.
                        if (ppd.TypeOfParticipation != ParticipationType.KVKed)
                        {
                            _HaService.UpdatePatientParticipation(ppToCancel);
                            // The contract entry is marked Cancelled only when the display row
                            // still had no end date.
                            if (ppd.ParticipationUntil == null)
                            {
                                _HaService.UpdatePhrContractEntry(ppToCancel.PatientParticipationId,
                                                                  _UserManagementService.GetSelectedCostCenter().ID,
                                                                  ppToCancel.CareProviderId,
                                                                  ppToCancel.PatientId,
                                                                  ppToCancel.IdentifyingContractName,
                                                                  (DateTime)ppToCancel.ParticipationFrom,
                                                                  ParticipationStatus.Cancelled,
                                                                  ppToCancel.TypeOfParticipation);
                            }
                        }
                        else
                        {
                            _HaService.DETECancelProcess(ppToCancel);
                        }

                        // Fetches the schein service lazily, then blocks IV Scheine from the
                        // cancellation date, for ED and KVKed participations only.
                        if (_SmService == null) _SmService = ServiceManager.GetService<IScheinManagementService>();
                        if (ppToCancel.TypeOfParticipation == ParticipationType.ED || ppToCancel.TypeOfParticipation == ParticipationType.KVKed) _SmService.BlockIvScheinAfterPatientParticipationCancellation(ppToCancel, Convert.ToDateTime(cancellationDateResult), this);

                        // Uses the same reload, reselect and resync order as the undo branch, with
                        // the same requirement that the saved index still exists.
                        UpdateExistingPatientParticipationData();

                        _ugExistingPatientContracts.Rows.GetFilteredInNonGroupByRows()[index].Activate();
                        _ugExistingPatientContracts.Rows.GetFilteredInNonGroupByRows()[index].Selected = true;

                        SynchronizeCancelAndRequestParticipationButton();
                        UpdatePotentialAndDeniedParticipationData();

                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    // When the cancellation was aborted, a notice appears only for a participation
                    // that had no end date.
                    if (ppd.ParticipationUntil == null)
                    {
                        MessageDialog.Show(this, SR.AdditionalPatientDataView_ContractCancellationCanceled);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only when no row is selected and active; otherwise it returns true,
        /// whether or not a document was shown. Only KVKed participations in a printable state that
        /// carry documents are displayed.
        /// </summary>
        private bool PrintPatientSpecimenCopy()
        {
            bool result = true;
            PatientParticipationDisplay ppd = null;

            if (_ugExistingPatientContracts.Selected.Rows.Count > 0 && _ugExistingPatientContracts.ActiveRow != null)
            {
                ppd = (PatientParticipationDisplay)_ugExistingPatientContracts.ActiveRow.ListObject;
            }
            else
            {
                return false;
            }

            int index = _ugExistingPatientContracts.ActiveRow.Index;

            if (ppd.TypeOfParticipation == ParticipationType.KVKed && ppd.Participation.IsPrintableBasedOnState)
            {
                if (ppd.Participation.HPMDocuments != null &&
                    ppd.Participation.HPMDocuments.Length > 0)
                {
                    // While this stays empty, every primary document is shown. Once it is set,
                    // only primary documents of that type are shown.
                    string recippientName = string.Empty;
                    // The recipient type comes from the contract's event template matching the
                    // participation's EventTemplateId. It is used only when that template has
                    // VersandArtKasse set to false.
                    IntegratedCareContract ic = World.Instance.IntegratedCareContracts.getIntegratedCareContract(ppd.IdentifyingContractName);
                    if (ic != null)
                    {
                        EventTemplate ev = ic.EventTemplates.Find(p => p.Id == ppd.EventTemplateId);
                        if (ev != null && !ev.VersandArtKasse)
                        {
                            recippientName = ev.TemplateType;
                        }
                    }

                    foreach (DETEDocument doc in ppd.Participation.HPMDocuments)
                    {
                        if (doc.istPrimaerdokument &&
                            (doc.dokumententyp.Equals(recippientName) || string.IsNullOrEmpty(recippientName)))
                        {
                            // The viewer service is requested for each matching document. When the
                            // service is unavailable, nothing is shown and no message appears.
                            IPdfHandlingService pdfViewerService = ServiceManager.GetService<IPdfHandlingService>();
                            if (pdfViewerService != null)
                            {
                                // The response content string is turned into bytes with UTF-8 and
                                // handed to the viewer. Empty content shows nothing.
                                byte[] pdf = Encoding.UTF8.GetBytes(doc.inhaltPdfResponse);
                                if (pdf != null && pdf.Length > 0)
                                    pdfViewerService.ShowPDFInAnyViewer(pdf, ppd.Participation.HPMAnzeigeName, false);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Scans linearly from index for the first entry of the same contract whose info is not
        /// Approved. It returns that entry's start date, or its request date when no start is set,
        /// and DateTime.MinValue when no entry is found. The request-date cast requires a request
        /// date whenever the start is missing.
        /// </summary>
        private DateTime GetNextParticipationFromDate(int index, PatientParticipationDisplay ppd)
        {
            //Returns next partication from date
            while (index < _ExistingParticipationData.Count)
            {
                if (_ExistingParticipationData[index].IdentifyingContractName == ppd.IdentifyingContractName && _ExistingParticipationData[index].Participation.ParticipationInfo != ParticipationInfoType.Approved)
                {
                    return _ExistingParticipationData[index].ParticipationFrom != null ? (DateTime)_ExistingParticipationData[index].ParticipationFrom : (DateTime)_ExistingParticipationData[index].ParticipationRequest;
                }
                else
                {
                    index++;
                }
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Opens the participation dialog for the selected patient, the given care provider and the
        /// contract. The view is refreshed only when the out value reports a change.
        /// </summary>
        private void ShowPatientParticipationDialog(string identifyingContractName, CareProvider cp)
        {
            bool result = false;
            bool retValue;
            DateTime retparticipationEnd = DateTime.MinValue;
            // Passes no existing participation, so the dialog is used to add a new contract.
            result = _HaService.ShowPatientContractParticipationDialog(_Document.SelectedPatient, null, cp, identifyingContractName, SR.AdditionalPatientDataView_SetLannetorCaptionAddNewContract, out retValue);
            if (retValue)
            {
                UpdateExistingPatientParticipationData();
                UpdatePotentialAndDeniedParticipationData();

                _Document.CreateContractUI();
                _Document.ForceIconUpdate();

                SynchronizeGridSelection();
                SynchronizeDeniedButtons();
            }
        }

        /// <summary>
        /// Starts a KVKed process through the HA service. Only when the returned participation
        /// carries a non-empty Secret is a QR form shown and the view refreshed.
        /// </summary>
        private void DETEStartProcess(PatientParticipationDetail ppd)
        {
            this.Cursor = Cursors.WaitCursor;

            PatientParticipation pp = _HaService.DETEStartProcess(ppd) as PatientParticipation;
            if (pp != null && !string.IsNullOrEmpty(pp.Secret) )
            {
                #region print qr code
                IFormFactoryService formService = ServiceManager.GetService<IFormFactoryService>();
                IUserManagementService um = ServiceManager.GetService<IUserManagementService>();
                IPatientManagementService patientService = ServiceManager.GetService<IPatientManagementService>();
                IPrintService printService = ServiceManager.GetService<IPrintService>();

                this.Cursor = Cursors.WaitCursor;
                if (formService != null)
                {
                    Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = null;    

                    // The QR label text joins a fixed prefix, the process identificator and the
                    // secret, separated by a semicolon.
                    DataContext context = new DataContext();
                    context.SetData("lblQR", "DETE:" + pp.ProcessIdentificator + ";" + pp.Secret);
                    patient = patientService.GetPatientByID(ppd.PatientID, this);

                    // Cost center and care provider are looked up by the IDs stored on the detail
                    // object and then bound to the form.
                    CostCenter costCenter = CostCenter.FindByID(ppd.CostCenterId);
                    CareProvider cp = CareProvider.FindByID(ppd.CareProviderID);

                    // The form is created only when the patient could be loaded; otherwise no QR
                    // form appears.
                    if (patient != null)
                    {
                        // The form uses the QR template identified by its unique name and
                        // valid-from date. It is prefilled, cannot be saved, is not saved after
                        // printing, and is shown as a sub view.
                        IClientForm form = formService.CreateForm(From.TemplateIdentifiedBy(FormularDefinitions.DETE_QR_CODE.UniqueName,
                                                                                              FormularDefinitions.DETE_QR_CODE.ValidFrom)
                                                                                      .WithBinding<Beo.PatientManagement.Patient>(patient)
                                                                                      .WithBinding<CostCenterBase>(costCenter)
                                                                                      .WithBinding<CareProvider>(cp)
                                                                                      .WithPrefilledData(context)
                                                                                      .PreventFromSave()
                                                                                      .PreventSaveAfterPrint()
                                                                                      .DisplayedAsSubView());
                        form.ShowView();
                    }
                }
                this.Cursor = Cursors.Default;
                #endregion

                UpdateExistingPatientParticipationData();
                UpdatePotentialAndDeniedParticipationData();

                _Document.CreateContractUI();
                _Document.ForceIconUpdate();

                SynchronizeGridSelection();
                SynchronizeDeniedButtons();
            }
            // The cursor is also reset here for the path where no secret was returned.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A null participation is ignored. Otherwise the view refreshes after sending, whatever
        /// the service returns.
        /// </summary>
        private void DETESendParticipation(PatientParticipation pp)
        {
            if (pp != null)
            {
                this.Cursor = Cursors.WaitCursor;
                PatientParticipation newPP = _HaService.DETESendParticipation(pp) as PatientParticipation;

                UpdateExistingPatientParticipationData();
                UpdatePotentialAndDeniedParticipationData();

                _Document.CreateContractUI();
                _Document.ForceIconUpdate();

                SynchronizeGridSelection();
                SynchronizeDeniedButtons();

                this.Cursor = Cursors.Default;
            }
        }

        private void DETEGetProcessState(PatientParticipation pp)
        {
            // The view refreshes only when the service returns a participation.
            PatientParticipation ppReturn = _HaService.DETEGetProcessState(pp) as PatientParticipation;
            if (ppReturn != null)
            {
                UpdateExistingPatientParticipationData();
                UpdatePotentialAndDeniedParticipationData();

                _Document.CreateContractUI();
                _Document.ForceIconUpdate();

                SynchronizeGridSelection();
                SynchronizeDeniedButtons();
            }
        }

        private void PotentialShowPatientParticipationDialog()
        {
            // Uses the contract and care provider that the HA service stored temporarily. Both
            // must be set, and both are cleared after the dialog so that a later event does not
            // reopen it.
            if (!string.IsNullOrEmpty(_HaService.TemporarilySelectedIdentifyingName) && _HaService.TemporarilySelectedCareProvider != null)
            {
                ShowPatientParticipationDialog(_HaService.TemporarilySelectedIdentifyingName, _HaService.TemporarilySelectedCareProvider);
                _HaService.TemporarilySelectedIdentifyingName = null;
                _HaService.TemporarilySelectedCareProvider = null;
            }
        }

        #endregion

        /// <summary>
        /// A linear search over the cached care provider participations. It returns null when the
        /// list is null or no ID matches.
        /// </summary>
        CareProviderParticipation GetCareProviderParticipation(long id)
        {
            if (_CareProviderParticipation != null)
            {
                foreach (CareProviderParticipation item in _CareProviderParticipation)
                {
                    if (item.CareProviderParticipationId == id)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// _Disposed makes repeated calls do nothing. Event handlers are removed with new delegate
        /// instances, which works because delegates compare equal by target and method.
        /// base.Dispose runs in the finally block even if cleanup throws, and the flag is set
        /// afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (_UserManagementService != null)
                        {
                            // Unsubscribing stops the long-lived services and document from
                            // calling back into this view after it is disposed.
                            _UserManagementService.CostCenterSelectionChanged -= new EventHandler(_UserManagementService_CostCenterSelectionChanged);
                            _UserManagementService.CareProviderSelectionChanged -= new EventHandler<CareProviderSelectionChangedEventArgs>(_UserManagementService_CareProviderSelectionChanged);
                        }
                        if (_HaService != null)
                        {
                            _HaService.PatientCancellationDateChanged -= new EventHandler(_HaService_PatientCancellationDateChanged);
                            _HaService.CareProviderParticipationChanged -= new EventHandler<CareProviderParticipationChangedEventArgs>(_HaService_CareProviderParticipationChanged);
                            _HaService.ShowPotentialPatientParticipationCalled -= new EventHandler(_HaService_ShowMatchingDialog);
                        }
                        if (_Document != null)
                        {
                            _Document.PatientDataChangedEvent -= new PMLibrary.PatientDocumentChangedDelegate(_Document_PatientDataChangedEvent);
                        }

                        // The references to services, document and participation lists are cleared
                        // once the handlers are removed.
                        this._Document = null;
                        this._SmService = null;
                        this._UserManagementService = null;
                        this._HaService = null;
                        this._CareProviderParticipation = null;
                        this._DeniedParticipationData = null;
                        this._PotentialParticipationData = null;
                        this._ExistingParticipationData = null;

                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
                this._Disposed = true;
            }
        }

        /// <summary>
        /// When the patient's data changes, the view is reinitialised, the HA advice is shown if a
        /// patient is selected, and the control is repainted.
        /// </summary>
        private void _Document_PatientDataChangedEvent()
        {
            Initialize();
            if (_HaService != null && _Document.SelectedPatient != null)
            {
                _HaService.ShowPatientHaAdviceIfContractMatch(_Document.SelectedPatient, null);
            }
            this.Refresh();
        }

        /// <summary>
        /// Handles the PatientCancellationDateChanged event of the _HaService control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _HaService_PatientCancellationDateChanged(object sender, EventArgs e)
        {
            Initialize();
            this.Refresh();
        }

        /// <summary>
        /// Handles the ShowMatchingDialog event of the _HaService control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _HaService_ShowMatchingDialog(object sender, EventArgs e)
        {               
            PotentialShowPatientParticipationDialog();
        }

        private void _UserManagementService_CareProviderSelectionChanged(object sender, CareProviderSelectionChangedEventArgs args)
        {
            // Stores the newly selected care provider, filters the grids by it and updates the
            // denied-contract buttons.
            _SelectedCareProviderID = args.SelectedCareProvider.ID;
            SetCareProviderFilter(_SelectedCareProviderID.Value);
            SynchronizeDeniedButtons();
        }

        /// <summary>
        /// Handles the CostCenterSelectionChanged event of the _UserManagementService control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _UserManagementService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            // A new cost center invalidates the care provider selection, so the stored ID is
            // cleared before Initialize reloads everything.
            _SelectedCareProviderID = null;
            Initialize();
        }

        /// <summary>
        /// Handles the AfterSelectChange event of the _ugExistingPatientContracts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs"/> instance containing the event data.</param>
        private void _ugExistingPatientContracts_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            SynchronizeCancelAndRequestParticipationButton();
        }

        /// <summary>
        /// Handles the AfterSelectChange event of the _ugPotentialPatientContracts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs"/> instance containing the event data.</param>
        private void _ugPatientContracts_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            SynchronizeDeniedButtons();
            SynchronizeAddParticipationButton();
            SynchronizeActivateParticipationButton();
            SynchronizeCheckBoxes();
        }
        /// <summary>
        /// Handles the AfterSelectChange event of the _ugDeniedContracts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs"/> instance containing the event data.</param>
        private void _ugDeniedContracts_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            SynchronizeDeniedButtons();
        }

        /// <summary>
        /// Handles the Click event of the _ubAddToDeniedContracts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _ubAddToDeniedContracts_Click(object sender, EventArgs e)
        {
            // Requires an active potential-contract row; the contract is denied and then both
            // lists are reloaded.
            if (this._ugPatientContracts.ActiveRow == null)
            {
                return;
            }

            CreateDeniedContract((PatientParticipationDisplay)_ugPatientContracts.ActiveRow.ListObject);
            UpdatePotentialAndDeniedParticipationData();
        }

        /// <summary>
        /// Handles the Click event of the _ubAddAllToDeniedContracts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _ubAddAllToDeniedContracts_Click(object sender, EventArgs e)
        {
            // Denies every visible, non-group-by row, then reloads both lists once at the end.
            foreach (UltraGridRow row in _ugPatientContracts.Rows.GetFilteredInNonGroupByRows())
            {
                CreateDeniedContract((PatientParticipationDisplay)row.ListObject);
            }
            UpdatePotentialAndDeniedParticipationData();
        }

        private void _ugPatientContracts_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Only a left-button double click acts; a right-click opens the popup menu instead.
            if (e.Row != null && _CurrentMouseButton == MouseButtons.Left)   // only when left mouse button was double clicked... right mouse button opens popup menu
            {
                PatientParticipationDisplay ppd = (PatientParticipationDisplay)e.Row.ListObject;
                if (ppd != null)
                {
                    // When the contract has the checked software function, activation runs, but
                    // only while the KVK error label is hidden. Otherwise the participation dialog
                    // opens for the currently selected care provider.
                    if (_HaService != null && _HaService.CheckContractSoftwareFunction(ppd.IdentifyingContractName, "VERT582"))
                    {
                        if (!_lblKVKError.Visible)  // only when kvk ed data correct
                            _btActivateContract_Click(null, null);
                    }
                    else
                    {
                        ShowPatientParticipationDialog(ppd.IdentifyingContractName, _UserManagementService.SelectedCareProvider);
                        _Document.ForceIconUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the _ubRemoveFromDeniedContracts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _ubRemoveFromDeniedContracts_Click(object sender, EventArgs e)
        {
            if (this._ugDeniedContracts.ActiveRow == null)
            {
                return;
            }

            // Requires an active denied row; it is removed and then both lists are reloaded.
            DeleteDeniedContract((DeniedContract)_ugDeniedContracts.ActiveRow.ListObject);
            UpdatePotentialAndDeniedParticipationData();
        }

        /// <summary>
        /// Handles the Click event of the _ubRemoveAllFromDeniedContracts control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _ubRemoveAllFromDeniedContracts_Click(object sender, EventArgs e)
        {
            // Removes every visible denied row, then reloads both lists once.
            foreach (UltraGridRow row in _ugDeniedContracts.Rows.GetFilteredInNonGroupByRows())
            {
                DeleteDeniedContract((DeniedContract)row.ListObject);
            }
            UpdatePotentialAndDeniedParticipationData();
        }

        private void _ugDeniedContracts_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // A double click on a denied row removes it directly and reloads both lists.
            if (e.Row != null)
            {
                DeleteDeniedContract((DeniedContract)e.Row.ListObject);
                UpdatePotentialAndDeniedParticipationData();
            }
        }
    }
}
