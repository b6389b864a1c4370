/*
 * Manages a care provider's participation in integrated-care contracts inside the contract view:
 * ribbon commands for applying, activating and cancelling, a per-row edit button in the
 * participation history grid, and the three grids for contracts, participation history and
 * care-provider documents. The lookups read _ParticipationHistoryDict, a per-contract list of
 * participations keyed by the contract's IdentifyingName, together with CurrentContract. Every
 * change is saved through _HpService, then World's participation cache is refreshed and
 * ReloadAvailableContracts rebuilds the grids. The click handlers run their action first and then
 * re-sync the ribbon buttons, so the enabled state matches the saved data.
 */
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
// The cancellation dialog is the S3C contracts' one.
using CancelCareProviderParticipationDialog = Dorrezo.Evlerio.Module.HausarztPlus.ContractManagementS3C.CancelCareProviderParticipationDialog;
// The contract password dialog is the S3C contracts' one.
using PasswordDialog = Dorrezo.Evlerio.Module.HausarztPlus.ContractManagementS3C.PasswordDialog;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement
{
    /// <summary>
    /// NewMod: Übersicht zur Anzeige der verträge, plus UI Handler
    /// </summary>
    public partial class IntegratedCareView : SubView
    {
        #region private functions

        /// <summary>
        /// Cancels the running participation in the current contract. The user must pass the
        /// contract password, confirm, and pick an end date. The chosen date becomes
        /// ParticipationUntil, is saved, and the patient participations are cancelled at the same
        /// date.
        /// </summary>
        void CancelParticipation()
        {
            // A history row must be active, but the row that gets cancelled is found by
            // GetNotCanceledParticipation, not taken from that row.
            if (_ugCareProviderParticipationHistory.ActiveRow == null)
            {
                //no participation selected
                MessageDialog.ShowError(SR.ContractManagement_CancellationWithoutParticipationMessage);
                return;
            }
            int activeindex = _ugCareProviderParticipationHistory.ActiveRow.Index;
            // The participation returned here always has ParticipationFrom set, so
            // ParticipationFrom.Value in the dialog call below cannot fail on a null value.
            CareProviderParticipation currentParticipation = GetNotCanceledParticipation();
            if (currentParticipation == null)
            {
                //no participation
                MessageDialog.ShowError(SR.ContractManagement_CancellationWithoutParticipationMessage);
                return;
            }
            // The list of cancellation causes is loaded once and then reused from the field on
            // later cancellations.
            if (_Reasons == null)
                _Reasons = World.Instance.Constants.GetAllCauseOfCancellation();

            // The end date is only limited when the offer end lies after the offer start. An
            // open-ended contract, with ContractOfferEnd equal to DateTime.MinValue, therefore
            // passes null.
            DateTime? maxtDate = null;
            if (CurrentContract.ContractOfferEnd > CurrentContract.ContractOfferStart)
                maxtDate = CurrentContract.ContractOfferEnd;

            // For contracts that are not IntegratedCareContract, nothing after this point runs and
            // nothing is shown.
            IntegratedCareContract activeContract = CurrentContract as IntegratedCareContract;
            if (activeContract != null)
            {
                
                // Leaving the password dialog with any result other than OK aborts the
                // cancellation before the confirmation question.
                using (PasswordDialog pwd = new PasswordDialog(activeContract.Name))
                {
                    if (pwd.ShowDialog() != DialogResult.OK)
                        return;
                }
                // Button2 makes No the default answer, so pressing Enter does not confirm the
                // cancellation.
                if (MessageDialog.YesNo(this, string.Format(SR.IntegratedCareView_CancelParticipationQuestion, activeContract.Name), MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                
                    // The dialog gets the cancellation causes, whether a cancellation document
                    // exists, the participation start as the earliest end date, and the optional
                    // latest date computed above.
                    using (CancelCareProviderParticipationDialog ccpDialog = new CancelCareProviderParticipationDialog(_Reasons, (_DocCancellation != null), currentParticipation.ParticipationFrom.Value, activeContract.Name, maxtDate))
                    {
                        if (ccpDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The participation is saved with its new end date before the patient
                            // participations are cancelled. The information message is shown
                            // between the two calls.
                            currentParticipation.ParticipationUntil = ccpDialog.ParticipationUntil;
                            _HpService.UpdateCareProviderParticipation(currentParticipation);
                            MessageDialog.Show(this, SR.ContractManagement_PatientParticipationCancellationInfo);
                            _HpService.CancelPatientParticipations(currentParticipation, ccpDialog.ParticipationUntil);
                            // The World cache is refreshed before the reload so that the rebuilt
                            // grids read the changed participation.
                            World.Instance.GetAllCareProviderParticipations(); //update cache!


                            //refresh
                            ReloadAvailableContracts();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the edit dialog for the participation with the given id. The dialog's date range
        /// is bounded by the neighbouring entries and by the contract's offer period. After OK, the
        /// participation is saved, and then either its documents are deleted or its patient
        /// participations are cancelled.
        /// </summary>
        void EditParticipation(long id)
        {
            if (_ugContracts.ActiveRow == null)
                return;

            IntegratedCareContract activeContract = CurrentContract as IntegratedCareContract;
            if (activeContract == null)
                return;

            DateTime? minDate, maxDate;
            // minDate and maxDate come back as the day after the previous entry's end and the day
            // before the next entry's start. Either one is null when there is no such neighbour.
            CareProviderParticipation currentParticipation = GetCareProviderParticipationByID(id, out minDate, out maxDate);


            // Example: the previous entry ended 2020-12-31, so minDate is 2021-01-01. With an
            // offer start of 2021-04-01, that start is later and wins, so minDate becomes
            // 2021-04-01. A null minDate always becomes the offer start.
            if (minDate == null || minDate.Value < activeContract.ContractOfferStart)
                minDate = activeContract.ContractOfferStart;

            // MinValue marks an open-ended offer, so maxDate keeps its neighbour bound, or null,
            // and the offer end is not applied.
            if (activeContract.ContractOfferEnd != DateTime.MinValue)
                if (maxDate == null || maxDate.Value > activeContract.ContractOfferEnd)
                    maxDate = activeContract.ContractOfferEnd;

            
            if (currentParticipation != null)
            {
                bool existPatientPartcipations = false;
                // The patient-participation check only runs for participations that have started.
                // A pure request always reports no patient participations.
                if (currentParticipation.ParticipationFrom != null)
                {
                    existPatientPartcipations = _HpService.CheckPatientParticipationExistance(currentParticipation.CareProviderParticipationId);
                }
                
                
                DispatchType type = DispatchType.Own;
                // Module contracts take their dispatch type from the contract that World's
                // registry holds under the same IdentifyingName. Other contracts ask the current
                // contract directly. Both use the selected cost center, the AIS enrolment metadata
                // type and today's date.
                if (World.Instance.IntegratedCareContracts.IsModulContract(activeContract.IdentifyingName))
                {
                    type = World.Instance.IntegratedCareContracts.getIntegratedCareContract(activeContract.IdentifyingName).GetDispatchType(_UmService.GetSelectedCostCenter(), MetaInformationType.VersichertenEinschreibungAIS, DateTime.Today);
                }
                else
                {
                    type = activeContract.GetDispatchType(_UmService.GetSelectedCostCenter(), MetaInformationType.VersichertenEinschreibungAIS, DateTime.Today);
                }


                // The dialog works on the same participation object that is saved below. Only OK
                // saves anything, and Cancel leaves the database unchanged.
                using (EditCareProviderParticipationDialog dialog = new EditCareProviderParticipationDialog(currentParticipation, minDate, maxDate, existPatientPartcipations, _CurrentCareProvider, GetDispatchItems(type)))
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The index is read before ReloadAvailableContracts rebuilds the history
                        // grid, so the same position can be activated again afterwards.
                        int activeRowIndex = _ugCareProviderParticipationHistory.ActiveRow.Index;
                        _HpService.UpdateCareProviderParticipation(currentParticipation);
                        World.Instance.GetAllCareProviderParticipations(); //update cache!
                        ReloadAvailableContracts();

                        // A deleted participation loses its care-provider documents. A
                        // participation that has both a start and an end gets its patient
                        // participations cancelled at that end date.
                        if (currentParticipation.IsDeleted)
                        {
                            _HpService.DeleteCareProviderDocuments(currentParticipation.CareProviderParticipationId);
                        }
                        else
                            if (currentParticipation.ParticipationFrom != null)
                            {
                                if (currentParticipation.ParticipationUntil != null)
                                {
                                    _HpService.CancelPatientParticipations(currentParticipation, (DateTime)currentParticipation.ParticipationUntil);
                                }
                            }

                        // If the rebuilt grid has fewer rows than the saved index, for example
                        // after a deletion, the first row is activated instead.
                        if (_ugCareProviderParticipationHistory.Rows.Count > activeRowIndex)
                            _ugCareProviderParticipationHistory.Rows[activeRowIndex].Activate();
                        else
                            _ugCareProviderParticipationHistory.Rows[0].Activate();

                        // The documents are reloaded last, after any deletion above, so the
                        // document grid does not show removed documents.
                        ReloadCareProviderDocuments(activeContract.IdentifyingName);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the Activate, Deactivate and Apply ribbon commands from the current contract and
        /// the rows of the participation history grid. All three commands are disabled when there
        /// is no contract or when its offer has ended.
        /// </summary>
        void SynchronizeRibbonCareProviderParticipationButtons()
        {
            bool contractDeactiveParticipationEnabled = false;
            bool contractActivateParticipationEnabled = false;
            bool contractApplyParticipationEnabled = false;

            if (CurrentContract != null)
            {
                // An offer counts as open when it has no end (MinValue) or when its end is still
                // ahead of the current time.
                if (CurrentContract.ContractOfferEnd == DateTime.MinValue || CurrentContract.ContractOfferEnd > DateTime.Now)
                {
                    // The default for an open offer is that Activate is on and Deactivate is off.
                    // The scan below can override this.
                    contractActivateParticipationEnabled = true;
                    contractDeactiveParticipationEnabled = !contractActivateParticipationEnabled;
                    contractApplyParticipationEnabled = false;
                    if (_ugCareProviderParticipationHistory.Rows.Count > 0)
                    {
                        // The first matching row decides the result and stops the scan. A started
                        // entry without an end enables only Deactivate, and a request without
                        // start or end enables only Activate.
                        foreach (UltraGridRow r in _ugCareProviderParticipationHistory.Rows)
                        {
                            CareProviderParticipation part = (CareProviderParticipation)r.Cells["container"].Value;
                            if (part.ParticipationFrom != null)
                            {
                                if (part.ParticipationUntil == null)
                                {
                                    contractApplyParticipationEnabled = false;
                                    contractActivateParticipationEnabled = false;
                                    contractDeactiveParticipationEnabled = true;
                                    break;
                                }
                            }
                            if (part.RequestDate != null)
                                if (part.ParticipationFrom == null)
                                    if (part.ParticipationUntil == null)
                                    {
                                        contractApplyParticipationEnabled = false;
                                        contractActivateParticipationEnabled = true;
                                        contractDeactiveParticipationEnabled = false;
                                        break;
                                    }
                        }
                    }

                    // An offer that only starts after today keeps Apply off, whatever the history
                    // shows.
                    if (CurrentContract.ContractOfferStart > DateTime.Today)
                        contractApplyParticipationEnabled = false;
                }
            }

            // The flags are written on every call, so the previous state of the commands never
            // carries over.
            _UIService["HP.ActivateCareProviderContractParticipation"].Enabled = contractActivateParticipationEnabled;
            _UIService["HP.DeactivateCareProviderContractParticipation"].Enabled = contractDeactiveParticipationEnabled;
            _UIService["HP.ApplyCareProviderContractParticipation"].Enabled = contractApplyParticipationEnabled;
        }

        /// <summary>
        /// Fills the participation icon, fee-annex name and fee-annex description of one
        /// contract-grid row from the history stored for that contract.
        /// </summary>
        void SetIsParticipatingFieldValue(UltraGridRow row)
        {
            bool isParticipating = false;
            string feeAnnexIdentifyingName = string.Empty;
            string desc = string.Empty;
            // Contracts without an entry in the history dictionary keep an empty fee annex and no
            // icon.
            string identifyingName = Convert.ToString(row.Cells["IdentifyingName"].Value);
            if (_ParticipationHistoryDict.ContainsKey(identifyingName))
            {
                foreach (CareProviderParticipation historyEntry in _ParticipationHistoryDict[identifyingName])
                {
                    // The fee annex is overwritten on each pass. It ends as the value of the
                    // present entry, or of the last entry when none is present.
                    feeAnnexIdentifyingName = historyEntry.FeeAnnexIdentifyingName;
                    IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_UmService.GetSelectedCostCenter(), identifyingName, DateTime.Today);
                    if (contract != null && contract.FeeAnnexes.FindBy(feeAnnexIdentifyingName) != null)
                        desc = contract.FeeAnnexes.FindBy(feeAnnexIdentifyingName).Description;

                    // Only started entries are checked. The status service is asked with the start
                    // and optional end, and the two further arguments are passed as null.
                    if (historyEntry.ParticipationFrom != null)
                        if (_HpService.GetParticipationStatus(historyEntry.ParticipationFrom.Value, historyEntry.ParticipationUntil, null, null) == ParticipationStatus.Present)
                        {
                            isParticipating = true;
                            break;
                        }
                }
            }
            // A row that is not participating keeps whatever IsParticipating already holds.
            // FillContractGrid sets it to null.
            if (isParticipating)
            {
                row.Cells["IsParticipating"].Value = SR.Status_Present;
                EnablePotentialPatientSearchButton();
            }
            // The description goes into the cell's Tag, and _ugContracts_MouseHover shows it as a
            // tooltip.
            row.Cells["FeeAnnexIdentifyingName"].Value = feeAnnexIdentifyingName;
            row.Cells["FeeAnnexIdentifyingName"].Tag = desc;            
        }

        /// <summary>
        /// Returns the latest ParticipationUntil found in the history grid, or null when no row has
        /// an end. Example: ends of 2020-03-31 and 2021-06-30 give 2021-06-30.
        /// </summary>
        DateTime? GetMinimumParticipationDate()
        {
            DateTime minDate = DateTime.MinValue;
            foreach (UltraGridRow r in _ugCareProviderParticipationHistory.Rows)
            {
                CareProviderParticipation part = (CareProviderParticipation)r.Cells["container"].Value;

                if (part.ParticipationUntil != null)
                    if (minDate < part.ParticipationUntil)
                        minDate = (DateTime)part.ParticipationUntil;
            }

            // MinValue doubles as the "nothing found" marker, so only rows with a real end date
            // can produce a result.
            if (minDate != DateTime.MinValue)
                return minDate;
            else
                return null;
        }

        /// <summary>
        /// Returns the first entry of the current contract that has a request date but neither a
        /// start nor an end, that is, a pending request. Returns null when there is none.
        /// </summary>
        CareProviderParticipation GetRequestedCareProviderParticipation()
        {
            if (_ParticipationHistoryDict.ContainsKey(CurrentContract.IdentifyingName))
            {
                foreach (CareProviderParticipation cpp in _ParticipationHistoryDict[CurrentContract.IdentifyingName])
                {
                    if (cpp.RequestDate != null)
                        if (cpp.ParticipationFrom == null)
                            if (cpp.ParticipationUntil == null)                            
                                return cpp;                            
                }
            }
            return null;
        }

        /// <summary>
        /// An entry is active only if it started strictly before today and has no end or ends
        /// strictly after today. Example: an entry starting today, or one ending today, is not
        /// returned.
        /// </summary>
        CareProviderParticipation GetActiveCareProviderParticipation()
        {
            if (_ParticipationHistoryDict.ContainsKey(CurrentContract.IdentifyingName))
            {
                foreach (CareProviderParticipation cpp in _ParticipationHistoryDict[CurrentContract.IdentifyingName])
                {
                    if (cpp.ParticipationFrom != null)
                        if (cpp.ParticipationFrom < DateTime.Today)
                            if (cpp.ParticipationUntil == null || cpp.ParticipationUntil > DateTime.Today)
                                return cpp;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first started entry without an end date. The start is not compared with
        /// today, so a participation starting in the future also counts.
        /// </summary>
        CareProviderParticipation GetNotCanceledParticipation()
        {
            if (_ParticipationHistoryDict.ContainsKey(CurrentContract.IdentifyingName))
            {
                foreach (CareProviderParticipation cpp in _ParticipationHistoryDict[CurrentContract.IdentifyingName])
                {
                    if (cpp.ParticipationFrom != null)
                        if (cpp.ParticipationUntil == null)
                            return cpp;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the entry with the given id in the current contract's history and derives the
        /// editable date range from its neighbours in list order. Returns null, with both bounds
        /// null, when the contract is not an IntegratedCareContract or the id is not found.
        /// </summary>
        CareProviderParticipation GetCareProviderParticipationByID(long id, out DateTime? minDate, out DateTime? maxDate)
        {
            minDate = null;
            maxDate = null;
            CareProviderParticipation part = null;
            IntegratedCareContract activeContract = CurrentContract as IntegratedCareContract;
            if (activeContract != null)
            {
                if (_ParticipationHistoryDict.ContainsKey(activeContract.IdentifyingName))
                {
                    // The index is declared outside the loop so that it still points at the
                    // matching entry after the break.
                    int arrayIndex = 0;
                    for (; arrayIndex < _ParticipationHistoryDict[activeContract.IdentifyingName].Count; arrayIndex++)
                    {
                        if (_ParticipationHistoryDict[activeContract.IdentifyingName][arrayIndex].CareProviderParticipationId == id)
                        {
                            part = _ParticipationHistoryDict[activeContract.IdentifyingName][arrayIndex];
                            break;
                        }
                    }
                    if (part != null)
                    {
                        // Example: the previous entry ends 2021-03-31, so minDate is 2021-04-01.
                        // The first entry has no previous neighbour and keeps a null minDate.
                        if (arrayIndex > 0)
                            if (_ParticipationHistoryDict[activeContract.IdentifyingName][arrayIndex - 1].ParticipationUntil != null)
                                minDate = _ParticipationHistoryDict[activeContract.IdentifyingName][arrayIndex - 1].ParticipationUntil.Value.AddDays(1);

                        // Example: the next entry starts 2022-01-01, so maxDate is 2021-12-31. The
                        // last entry, or a next entry without a start, leaves maxDate null.
                        if (arrayIndex < _ParticipationHistoryDict[activeContract.IdentifyingName].Count - 1)
                            if (_ParticipationHistoryDict[activeContract.IdentifyingName][arrayIndex + 1].ParticipationFrom != null)
                                maxDate = _ParticipationHistoryDict[activeContract.IdentifyingName][arrayIndex + 1].ParticipationFrom.Value.AddDays(-1);
                    }
                }
            }
            return part;
        }

        /// <summary>
        /// Returns false when the current integrated-care contract has expired, after showing an
        /// error. It also returns false when the contract ends soon and the user declines to
        /// continue. Open-ended contracts and other contract types return true.
        /// </summary>
        bool CheckContractValidation()
        {
            IntegratedCareContract activeContract = CurrentContract as IntegratedCareContract;
            if (activeContract != null)
            {
                if (activeContract.ContractOfferEnd == DateTime.MinValue)
                    return true;
                else
                    if (activeContract.ContractOfferEnd < DateTime.Today)
                    {
                        // The expiry check compares with today, so a contract ending today is
                        // still accepted.
                        MessageDialog.ShowError(this, string.Format(SR.IntegratedCareView_ContractIsNotValid, activeContract.ContractOfferEnd.ToString("dd.MM.yyyy")));
                        return false;
                    }
                    else
                    {
                        // The warning only appears when the end is in the current quarter or the
                        // next one of the same year. Example: now in Q2 and the end in Q3 of the
                        // same year, so the user is asked. Now in Q4 and the end in Q1 of the next
                        // year fails the year test and gives no warning.
                        Beo.Common.Quarter quarterContractEnd = new Beo.Common.Quarter(activeContract.ContractOfferEnd);
                        Beo.Common.Quarter dateQuarter = new Beo.Common.Quarter(DateTime.Now);
                        if (quarterContractEnd.Year == dateQuarter.Year)
                            if (quarterContractEnd.QuarterIndex == dateQuarter.QuarterIndex ||
                                (int)quarterContractEnd.QuarterIndex - 1 == (int)dateQuarter.QuarterIndex)
                            {
                                // No is the default button, and answering No stops the caller's
                                // action.
                                if (MessageDialog.YesNo(this, string.Format(SR.IntegratedCareView_ContractEndsTo, activeContract.ContractOfferEnd.ToString("dd.MM.yyyy")), MessageBoxDefaultButton.Button2) == DialogResult.No)
                                {
                                    return false;
                                }
                            }
                    }
            }

            return true;
        }

        /// <summary>
        /// Enables the patient search context-menu command if it is registered and not yet enabled.
        /// </summary>
        private void EnablePotentialPatientSearchButton()
        {
            ApplicationCommand cmd = _UIService["Patient.SearchContextMenu.Common2"];
            if (cmd != null)
                if (!cmd.Enabled)
                    cmd.Enabled = true;
        }

        /// <summary>
        /// Rebinds the contract grid to a new one-table DataSet built from the list.
        /// IsParticipating and the fee-annex columns are left empty here and are filled per row by
        /// SetIsParticipatingFieldValue.
        /// </summary>
        void FillContractGrid(List<IntegratedCareContract> contracts)
        {
            DataSet ds = new DataSet("Data");
            DataTable dt = new DataTable("Table");
            dt.Columns.Add("container", typeof(Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("IdentifyingName", typeof(string));
            dt.Columns.Add("FeeAnnexIdentifyingName", typeof(string));
            dt.Columns.Add("IsParticipating", typeof(Bitmap));
            dt.Columns.Add("SortOrder", typeof(string));
            foreach (IntegratedCareContract icc in contracts)
            {
                DataRow row = dt.NewRow();
                row["container"] = icc;
                row["Name"] = icc.Name;
                row["IdentifyingName"] = icc.IdentifyingName;
                row["IsParticipating"] = null;
                // The sort key puts the consultant flag before the name. Example: a consultant
                // contract "Alpha" gives "1|Alpha" and a normal one gives "0|Alpha", so sorting on
                // this string groups by the flag first and then by name.
                string temp = string.Empty;
                if (icc.Consultant)
                    temp = "1|" + icc.Name;
                else
                    temp = "0|" + icc.Name;   
                row["SortOrder"] = temp;
                dt.Rows.Add(row);
            }
            ds.Tables.Add(dt);
            _ugContracts.DataSource = ds;
        }

        /// <summary>
        /// Rebinds the participation history grid. Missing dates stay DBNull so the cells are
        /// empty, and the status icon and SortOrder are set later in
        /// _ugCareProviderParticipationHistory_InitializeRow.
        /// </summary>
        void FillCareProviderGrid(List<CareProviderParticipation> participations)
        {
            DataSet ds = new DataSet("Data");
            DataTable dt = new DataTable("Table");
            dt.Columns.Add("container", typeof(Security.Wrapper.CareProviderParticipation));
            dt.Columns.Add("ParticipationStatusBitmap", typeof(Bitmap));
            dt.Columns.Add("RequestDate", typeof(DateTime));
            dt.Columns.Add("ParticipationFrom", typeof(DateTime));
            dt.Columns.Add("ParticipationUntil", typeof(DateTime));
            dt.Columns.Add("CareProviderParticipationId", typeof(long));
            dt.Columns.Add("SortOrder", typeof(long));
            foreach (Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation participation in participations)
            {
                DataRow row = dt.NewRow();
                row["container"] = participation;
                if (participation.RequestDate != null)
                    row["RequestDate"] = participation.RequestDate;
                if (participation.ParticipationFrom != null)
                    row["ParticipationFrom"] = participation.ParticipationFrom;
                if (participation.ParticipationUntil != null)
                    row["ParticipationUntil"] = participation.ParticipationUntil;
                row["CareProviderParticipationId"] = participation.CareProviderParticipationId;
                dt.Rows.Add(row);
            }
            ds.Tables.Add(dt);
            _ugCareProviderParticipationHistory.DataSource = ds;
        }

        /// <summary>
        /// Rebinds the document grid, keeping each document object in the container column for the
        /// double-click handler.
        /// </summary>
        void FillCareProviderDocumentGrid(List<CareProviderDocument> participations)
        {
            DataSet ds = new DataSet("Data");
            DataTable dt = new DataTable("Table");
            dt.Columns.Add("container", typeof(Beo.ContractManagement.CareProviderDocument));
            dt.Columns.Add("ContractDocumentName", typeof(string));
            dt.Columns.Add("CreationDate", typeof(DateTime));
            foreach (CareProviderDocument participation in participations)
            {
                DataRow row = dt.NewRow();
                row["container"] = participation;
                row["ContractDocumentName"] = participation.ContractDocumentName;
                row["CreationDate"] = participation.CreationDate;
                dt.Rows.Add(row);
            }
            ds.Tables.Add(dt);
            _ugCareProviderDocument.DataSource = ds;
        }
        #endregion

        #region events
        /// <summary>
        /// A newly created care-provider document is only shown right away when an integrated-care
        /// contract is current.
        /// </summary>
        private void _HpService_CareProviderDocumentCreated(object sender, EventArgs e)
        {
            IntegratedCareContract activeContract = CurrentContract as IntegratedCareContract;
            if (activeContract != null)
            {
                ReloadCareProviderDocuments(activeContract.IdentifyingName);
            }
        }

        /// <summary>
        /// The cost center is stored before SetCareProviders runs, so the care-provider list is
        /// built for the new selection.
        /// </summary>
        void _UmService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            _CurrentCostCenter = _UmService.GetSelectedCostCenter();
            SetCareProviders();
        }

        /// <summary>
        /// Changing the care provider rebuilds the contract list for that provider.
        /// </summary>
        private void _cbCareProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReloadAvailableContracts();
        }

        /// <summary>
        /// Activating a contract row refreshes the contract details, the ribbon buttons and the
        /// document grid, in this order, for that contract.
        /// </summary>
        private void _ugContracts_AfterRowActivate(object sender, EventArgs e)
        {
            IntegratedCareContract activeContract = CurrentContract as IntegratedCareContract;
            if (activeContract != null)
            {
                DisplayContractData(activeContract);
                SynchronizeRibbonCareProviderParticipationButtons();
                ReloadCareProviderDocuments(activeContract.IdentifyingName);
            }
        }

        /// <summary>
        /// Opens whatever item the contract-document binding source currently points at, not the
        /// row under the cursor.
        /// </summary>
        private void _ugDocuments_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            OpenContractDocument((ContractDocument)_bsContractDocument.Current);
        }
        #endregion

        #region doc command handlers
        /// <summary>
        /// Reload command: rebuilds the contract list and the grids that depend on it.
        /// </summary>
        private void _btReloadContractData(object sender, CommandEventArgs e)
        {
            ReloadAvailableContracts();
        }

        /// <summary>
        /// Closes the child window that hosts this view and marks the command as handled.
        /// </summary>
        private void CancelContractDataHandler(object sender, CommandEventArgs e)
        {
            base.Document.ChildWindow.Close();
            e.Handled = true;
        }

        /// <summary>
        /// The ribbon is re-synced after the request so that the new pending request switches the
        /// buttons. The two handlers below follow the same order.
        /// </summary>
        protected void ApplyCareProviderContractParticopation_Click(object sender, CommandEventArgs args)
        {
            RequestParticipation();
            SynchronizeRibbonCareProviderParticipationButtons();
            
        }

        protected void ActivateCareProviderContractParticopation_Click(object sender, CommandEventArgs args)
        {
            DoParticipation();
            SynchronizeRibbonCareProviderParticipationButtons();
        }

        protected void DeactivateCareProviderContractParticopation_Click(object sender, CommandEventArgs args)
        {
            CancelParticipation();
            SynchronizeRibbonCareProviderParticipationButtons();
        }
        #endregion

        #region grid events

        /// <summary>
        /// Sets the edit button image and the status icon for each history row. It also writes
        /// SortOrder: 0 for the present entry, 1 for a pending request, and values taken from two
        /// counter fields for past and future entries.
        /// </summary>
        private void _ugCareProviderParticipationHistory_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            CareProviderParticipation part = (CareProviderParticipation)e.Row.Cells["container"].Value;
            if (part != null)
            {
                // The id column carries the edit button that
                // _ugCareProviderParticipationHistory_ClickCellButton reacts to.
                UltraGridCell cell = e.Row.Cells["CareProviderParticipationId"];
                if (cell != null)
                {
                    cell.ButtonAppearance.Image = SR.Edit;
                    cell.ToolTipText = string.Empty;
                }
                cell = e.Row.Cells["ParticipationStatusBitmap"];
                if (part.ParticipationFrom != null)
                {
                    ParticipationStatus status = _HpService.GetParticipationStatus(part.ParticipationFrom.Value, part.ParticipationUntil, null, null);
                    // The counters are fields that grow with every row initialized, so their
                    // values depend on the order in which the grid initializes rows.
                    if (status == ParticipationStatus.Past)
                    {
                        cell.Value = SR.Status_Past;
                        cell.ToolTipText = SR.Status_Past_Info;
                        //should show in the list in order by date desc, but excluding the present status
                        //example: [active,2] [future,3] [past,4] [future,9]
                        e.Row.Cells["SortOrder"].Value = _HistoricParticipationSort; 
                        _HistoricParticipationSort++;
                    }
                    else if (status == ParticipationStatus.Present)
                    {
                        cell.Value = SR.Status_Present;
                        cell.ToolTipText = SR.Status_Present_Info;
                        //should show always as first item
                        e.Row.Cells["SortOrder"].Value = 0;
                    }
                    else
                    {
                        cell.Value = SR.Status_Future;
                        cell.ToolTipText = SR.Status_Future_Info;
                        //should show in the list in order by date asc, but excluding the present status
                        //example: [active,1][future,2][future,3][past,4]
                        e.Row.Cells["SortOrder"].Value = _FutureParticipationSort;
                        _FutureParticipationSort++;
                    }
                }
                else
                {
                    //should show in the list in order by date asc, but excluding the present status
                    //example: [active,1][future,2][future,3][past,4]
                    e.Row.Cells["SortOrder"].Value = 1;
                    // A request without a start gets the future icon but the request tooltip, and
                    // sort value 1, just after the present entry.
                    cell.Value = SR.Status_Future; 
                    cell.ToolTipText = SR.RequestParticipation;
                }                
            }
        }

        /// <summary>
        /// Keeps the participation of the newly active history row in _CurrentParticipation.
        /// </summary>
        private void _ugCareProviderParticipationHistory_AfterRowActivate(object sender, EventArgs e)
        {
            if (_ugCareProviderParticipationHistory.ActiveRow != null)
            {
                _CurrentParticipation = (CareProviderParticipation)_ugCareProviderParticipationHistory.ActiveRow.Cells["container"].Value;
            }
        }

        /// <summary>
        /// Opens the document of the active row. A document with a stored form row is shown
        /// read-only as a dialog. Otherwise a new ICF form is created from the document's ICF name
        /// and valid-from date.
        /// </summary>
        void _ugCareProviderDocument_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (_ugCareProviderDocument.ActiveRow != null)
            {
                CareProviderDocument cd = (CareProviderDocument)_ugCareProviderDocument.ActiveRow.Cells["container"].Value;

                // Every view element is disabled, so the stored form can only be viewed. The
                // return keeps the new-form branch from also running.
                if (cd.DynFormRowId != null)
                {
                    IClientForm form = _FormFactory.LoadForm(From.DefaultReferenceRecordId(cd.DynFormRowId.Value).DisplayedAsDialog());
                    form.DisableAllViewElements();
                    form.ShowView();
                    return;
                }

                // The new form's instance id is linked to the document's participation before it
                // is shown.
                IClientForm cf = CreateIcfFormular(cd.IcfName, cd.IcfValidFrom, false); 

                _HpService.AddDynFormInfo(cf.InstanceId, cd.CareProviderParticipationID);
                cf.ShowView();                
            }
        }

        /// <summary>
        /// Only the button in the id column edits; that cell's value is the participation id that
        /// EditParticipation looks up.
        /// </summary>
        void _ugCareProviderParticipationHistory_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "CareProviderParticipationId")
            {
                EditParticipation((long)e.Cell.Value);
            }
        }

        /// <summary>
        /// The tooltip text is the fee-annex description stored in the Tag by
        /// SetIsParticipatingFieldValue. Without an active row, all tooltips are removed.
        /// </summary>
        void _ugContracts_MouseHover(object sender, EventArgs e)
        {
            if (_ugContracts.ActiveRow != null)
                toolTip.SetToolTip(_ugContracts, (string)_ugContracts.ActiveRow.Cells["FeeAnnexIdentifyingName"].Tag);
            else
                toolTip.RemoveAll();
        }

        /// <summary>
        /// Shared by several grids through the sender: a left click also selects the active row.
        /// </summary>
        void _UltraGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender is UltraGrid)
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    UltraGrid grid = (UltraGrid)sender;
                    if (grid.ActiveRow != null)
                        grid.ActiveRow.Selected = true;
                }
        }

        /// <summary>
        /// Toggles the transmission path between Offline and Online. The label only changes when
        /// the service reports success. Any other path value, or no information, leaves everything
        /// as it is.
        /// </summary>
        void btChangeTransmissionPath_Click(object sender, EventArgs e)
        {
            Beo.HausarztPlus.HpmInformation hpmInformation = _HpService.GetHpmInformation();
            if (hpmInformation != null)
            {
                switch (hpmInformation.TransmissionPath)
                {
                    case Beo.HausarztPlus.HpmTransmissionPath.Offline:
                        if (_HpService.SetHpmTransmissionPath(Beo.HausarztPlus.HpmTransmissionPath.Online))
                            lblTransmissionPath.Text = SR.IntegratedCareView_Online;

                        break;
                    case Beo.HausarztPlus.HpmTransmissionPath.Online:
                        if (_HpService.SetHpmTransmissionPath(Beo.HausarztPlus.HpmTransmissionPath.Offline))
                            lblTransmissionPath.Text = SR.IntegratedCareView_Offline;
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the list of all contracts modally and disposes the dialog when it closes.
        /// </summary>
        void btShowAllContracts_Click(object sender, EventArgs e)
        {
            using (ShowAllContractsDialog dialog = new ShowAllContractsDialog())
            {
                dialog.ShowDialog(this);
            }
        }
        #endregion
    }
}
