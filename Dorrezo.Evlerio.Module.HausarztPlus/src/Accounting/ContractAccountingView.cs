/*
 * Runs contract accounting for one care provider and shows the results on neighbouring sub views
 * of the same document. The embedded ContractAccountingControl calls back into
 * StartAccountingProcess or StartAccountingProcessWithQuarter. Inside a progress dialog, the
 * worker first requests doctor-patient contact advices, diagnosis P3 advices, patient flag advices
 * and, if asked, clinical picture information, then runs the full audit. The three advice lists
 * and the clinical picture list are shared fields that are reset to null per run and filled either
 * directly or by completion handlers. The worker spins until all required fields are non-null. The
 * results then go to the error log, advice log, multimorbidity log and shipping views, and at most
 * one of these is activated depending on errors and findings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BeoPHP = Dorrezo.Evlerio.Beo.HausarztPlus;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    /// <summary>
    /// Hidden from the designer toolbox; the view builds its single child control in code.
    /// </summary>
    [ToolboxItem(false)]
    public class ContractAccountingView : AccountingSubView
    {
        #region Fields

        /// <summary>
        /// The embedded form control that holds the user inputs and the start button. It is created
        /// once in the constructor and owned by this view for its whole lifetime.
        /// </summary>
        ContractAccountingControl _ContractAccountingControl;

        #endregion  // Fields
        /// <summary>
        /// Clinical picture results of the current run. It is null until GetMultiMorbiInformation
        /// sets an empty list or its completion handler assigns the service response. The wait loop
        /// in the worker treats null as not yet arrived, but only when clinical pictures were
        /// requested.
        /// </summary>
        private List<BeoPHP.Analyses.ClinicalPictureResponse> _MultiMorbiInformations;

        /// <summary>
        /// Doctor-patient contact advices of the current run. Null means pending, and the worker
        /// waits for a non-null value. An empty list means either that no contract has the relevant
        /// function or that the service returned nothing.
        /// </summary>
        private List<BeoPHP.AccountingDoctorPatientContactAdvice> _DoctorPatientContactAdvices;

        /// <summary>
        /// Diagnosis P3 advices of the current run, with the same null-means-pending rule as the
        /// other advice fields.
        /// </summary>
        private List<BeoPHP.AccountingHIBDiagnosisP3Advice> _HIBDiagnosisP3Advices;

        /// <summary>
        /// Patient flag advices of the current run. This field is only ever filled through the
        /// service completion handler, because its request method never short-cuts to an empty
        /// list.
        /// </summary>
        private List<Beo.Accounting.AccountingPatientFlagAdvice> _PatientFlagAdvices;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Public static members

        /// <summary>
        /// The default key of the sub view.
        /// </summary>
        public static string DefaultSubViewKey
        {
            // Fixed key under which the document registers this sub view. Other code looks views
            // up by such keys, so changing it breaks the lookup.
            get { return "HausarztPlus.Accounting.AccountingView"; }
        }

        /// <summary>
        /// The default caption of the sub view.
        /// </summary>
        public static string DefaultSubViewCaption
        {
            // Caption taken from the module's string resources, so it follows the UI language.
            get { return Dorrezo.Evlerio.Module.HausarztPlus.SR.ContractAccountingView_Caption; }
        }

        #endregion  // Public static members

        /// <summary>
        /// Constructor.
        /// </summary>
        public ContractAccountingView() :
            base()
        {
            // The designer setup runs first. Afterwards the designer-created controls are cleared
            // so that only the accounting control remains.
            InitializeComponent();

            // Create the form control.
            _ContractAccountingControl = new ContractAccountingControl();
            // Hands the control delegates to this view's start methods. The control triggers
            // accounting through these delegates and never holds a reference to the view type
            // itself.
            _ContractAccountingControl.StartAccountingProcessMethod = this.StartAccountingProcess;
            // The quarter-aware variant lets the control pass an explicit quarter instead of the
            // current one.
            _ContractAccountingControl.StartAccountingProcessWithQuarterMethod = this.StartAccountingProcessWithQuarter;
            // Pinned to the top-left corner because it is the only child control.
            _ContractAccountingControl.Location = new Point(0, 0);
            // Add the form control to the form.
            Controls.Clear();
            // Adding the control after Controls.Clear leaves the accounting control as the view's
            // sole child.
            Controls.Add(_ContractAccountingControl);
        }

        /// <summary>
        /// Shows the form OnShowUI
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShowUI(EventArgs e)
        {
            // Show and bind the message buttons
            Dorrezo.Evlerio.Client.UI.ApplicationCommand btn = UiService.BindCommand(
                "ribbon.cancel",
                "Patient.RootData.Cancel",
                new Client.DocumentView.CommandEventHandler(CloseDocument));
            // The bound cancel ribbon command is explicitly enabled each time the view is shown,
            // so it can close the document window through CloseDocument.
            btn.Enabled = true;                 // Enable the button.
            // Makes the control's start button the accept button of the parent form while this
            // view is visible, so that Enter starts accounting. OnHideUI undoes this, which keeps
            // other sub views from inheriting the button.
            _ContractAccountingControl.SetAccountingStartButtonAsAcceptButton(true);

            // The base implementation runs after the command binding and accept-button setup.
            base.OnShowUI(e);
        }

        /// <summary>
        /// Hides the form OnHideUI
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHideUI(EventArgs e)
        {
            // Remove the accept button from the parent form.
            _ContractAccountingControl.SetAccountingStartButtonAsAcceptButton(false);
            // The accept button is released before the base hide logic runs, mirroring the order
            // used in OnShowUI.
            base.OnHideUI(e);
        }

        #region Private methods

        /// <summary>
        /// Schliesst die Sicht beim Klick auf den Button "Abbrechen".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseDocument(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            // Closes the whole child window of the document, not just this sub view.
            this.Document.ChildWindow.Close();
        }

        /// <summary>
        /// Startet den Abrechnungsprozess.
        /// </summary>
        /// <param name="simulate">Testlauf (ohne speichern)</param>
        /// <param name="checkClinicalPictures">Klinische Bilder ber√ľcksichtigen</param>
        internal void StartAccountingProcess(long careProviderID, string identifyingContractName, bool simulate, bool checkClinicalPictures)
        {
            // Builds the quarter that contains the current local date and time. Accounting started
            // this way always targets the running quarter.
            Beo.Common.Quarter quarterToUse = new Beo.Common.Quarter(DateTime.Now);
            // All real work is delegated to the quarter-aware overload, so both entry points
            // behave the same apart from the quarter choice.
            StartAccountingProcessWithQuarter(careProviderID, identifyingContractName, simulate, checkClinicalPictures, quarterToUse);
        }

        
        /// <summary>
        /// Startet den Abrechnungsprozess.
        /// </summary>
        /// <param name="simulate">Testlauf (ohne speichern)</param>
        /// <param name="checkClinicalPictures">Klinische Bilder ber√ľcksichtigen</param>
        internal void StartAccountingProcessWithQuarter(long careProviderID, string identifyingContractName, bool simulate, bool checkClinicalPictures, Beo.Common.Quarter quarterToUse)
        {
            // Every request and audit below is scoped to the selected cost center. Without one,
            // the method shows an error and returns before any dialog or service call.
            Dorrezo.Evlerio.Security.CostCenterBase currentCostCenter = UmService.GetSelectedCostCenter();
            if (currentCostCenter == null)
            {
                Client.UI.MessageDialog.ShowError(Dorrezo.Evlerio.Module.HausarztPlus.SR.ContractAccountingView_CostCenterMissing);
                return;
            }

            // Filled inside the worker delegate and read after the dialog returns. It is declared
            // here so the lambda can capture and assign it.
            IList<BeoPHP.AuditResultLog> auditResultLogs = null;
            // Resetting the four result fields to null is what makes the wait loop below wait for
            // this run's answers. Without the reset, values left over from a previous run would
            // end the wait at once.
            _DoctorPatientContactAdvices = null;
            _HIBDiagnosisP3Advices = null;
            _PatientFlagAdvices = null;
            _MultiMorbiInformations = null;
            try
            {
                // The progress dialog wraps the whole data gathering. Everything after ShowDialog
                // relies on the fields and auditResultLogs that the worker delegate assigned.
                AccountingInProgressDialogHelper progressLannetor = new AccountingInProgressDialogHelper();
                progressLannetor.ShowDialog(
                    (simulate) ? Dorrezo.Evlerio.Module.HausarztPlus.SR.ContractAccountingView_TestRun_InProgress : Dorrezo.Evlerio.Module.HausarztPlus.SR.ContractAccountingView_RealAccounting_InProgress,
                    null,
                    new AccountingInProgressDialogHelper.WorkerDelegate(() =>
                    {
                        // The Until value is the quarter's end date truncated to midnight plus
                        // 86399 seconds, which gives the last day of the quarter at 23:59:59. As a
                        // result, contacts on the final day of the quarter are still included.
                        BeoPHP.AccountingDoctorPatientContactAdviceRequest r = new BeoPHP.AccountingDoctorPatientContactAdviceRequest()
                            {
                                CostCenterId = currentCostCenter.ID,
                                CareProviderId = careProviderID,
                                IdentifyingName = identifyingContractName,
                                Until = quarterToUse.GetEndDate().Date.AddSeconds((24 * 3600) - 1),
                            };
                        // If the contract name is empty, this call may rewrite r.IdentifyingName
                        // into a comma-joined list of contracts. The request object is not reused
                        // afterwards.
                        GetAccountingDoctorPatientContactAdvices(r);
                        // A separate request object is used for the P3 advices, so the name
                        // rewriting done for the contact advice request does not leak into it.
                        BeoPHP.AccountingHIBDiagnosisP3AdviceRequest r1 = new BeoPHP.AccountingHIBDiagnosisP3AdviceRequest()
                        {
                            CostCenterId = currentCostCenter.ID,
                            CareProviderId = careProviderID,
                            IdentifyingName = identifyingContractName,
                            Until = quarterToUse.GetEndDate().Date.AddSeconds((24 * 3600) - 1),
                        };
                        // Either sets _HIBDiagnosisP3Advices to an empty list at once or starts a
                        // service task whose handler fills it.
                        GetAccountingHIBDiagnosisP3Advices(r1);
                        // Patient flag advices are requested in Accounting mode with the same cost
                        // center, provider, contract and end-of-quarter limit.
                        Beo.Accounting.AccountingPatientFlagAdviceRequest r2 = new Beo.Accounting.AccountingPatientFlagAdviceRequest()
                        {
                            Mode = Security.AccountingMode.Accounting,
                            CostCenterId = currentCostCenter.ID,
                            CareProviderId = careProviderID,
                            IdentifyingName = identifyingContractName,
                            Until = quarterToUse.GetEndDate().Date.AddSeconds((24 * 3600) - 1),
                        };
                        // Always goes to the service; no contract filtering is applied on the
                        // client.
                        GetAccountingPatientFlagAdvices(r2);
                        // Clinical pictures are fetched only on request. When they are not
                        // requested, _MultiMorbiInformations stays null and the wait loop ignores
                        // it.
                        if (checkClinicalPictures)
                        {
                            // The request starts without contract names. The two checks below fill
                            // each name field only if the given contract has that software
                            // function as of today.
                            BeoPHP.MultiMorbiInformationRequest r3 = new BeoPHP.MultiMorbiInformationRequest()
                            {
                                CostCenterId = currentCostCenter.ID,
                                CareProviderId = careProviderID,
                            };
                            // Only the single selected contract is placed here. When the contract
                            // name is empty or lacks both functions, GetMultiMorbiInformation
                            // collects all matching contracts itself.
                            if (Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(currentCostCenter, identifyingContractName, DateTime.Today, "ABRD966"))
                            {
                                r3.ABRD966IdentifyingNames = identifyingContractName;
                            }
                            if (Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(currentCostCenter, identifyingContractName, DateTime.Today, "ABRD1546"))
                            {
                                r3.ABRD1546IdentifyingNames = identifyingContractName;
                            }
                            // Uses the same last-second-of-the-quarter limit as the advice
                            // requests.
                            r3.Until = quarterToUse.GetEndDate().Date.AddSeconds((24 * 3600) - 1);
                            // Either sets _MultiMorbiInformations to an empty list or starts the
                            // service task that fills it.
                            GetMultiMorbiInformation(r3);
                        }
                        // With no contract selected, the overload without a contract name audits
                        // across contracts. A null result from that overload is replaced by an
                        // empty list.
                        if (string.IsNullOrEmpty(identifyingContractName))
                        {
                            auditResultLogs = HpService.ProcessFullAudit(currentCostCenter.ID, careProviderID, BeoPHP.AccountingType.Accounting, quarterToUse, this) ?? new List<BeoPHP.AuditResultLog>(0);
                        }
                        else
                        {
                            // The contract-specific audit, passing this view as the final argument
                            // as in the other branch.
                            auditResultLogs = HpService.ProcessFullAudit(currentCostCenter.ID, careProviderID, identifyingContractName, BeoPHP.AccountingType.Accounting, quarterToUse, this);
                        }
                        // Spins without pausing until every required result field is non-null. The
                        // contact, P3 and flag advices are always required, and clinical pictures
                        // only when checkClinicalPictures is set. The loop therefore ends only
                        // after each request method or completion handler has assigned a list,
                        // including an empty one.
                        while (this._DoctorPatientContactAdvices == null || this._HIBDiagnosisP3Advices == null || (checkClinicalPictures && this._MultiMorbiInformations == null) || this._PatientFlagAdvices == null) {  }
                    }));          // ShowDialog

                //invalide AbrechnungsId haben Fehler
                bool hasError = false;
                // One log with HasErrors is enough to mark the run as failed. That flag later
                // drives which sub view is activated.
                foreach (BeoPHP.AuditResultLog auditResult in auditResultLogs)
                {
                    if (auditResult.HasErrors)
                    {
                        hasError = true;
                        break;
                    }
                }

                //Check alter Leistungen hat Fehler
                bool hasAuditResultErrorLess2Years = false;
                // The search for old entries runs only for real accounting; test runs skip it
                // entirely.
                if (!simulate)
                {
                    foreach (BeoPHP.AuditResultLog auditResult in auditResultLogs)
                    {
                        // The check covers only entries with no ErrorText whose service quarter
                        // sorts before the quarter of today minus one year, and whose contract has
                        // function ABRG664. For example, an entry from five quarters ago
                        // qualifies, while one from three quarters ago does not.
                        if (auditResult.AuditResults.Count > 0)
                        {
                            foreach (BeoPHP.AuditResult ap in auditResult.AuditResults)
                            {
                                if (string.IsNullOrEmpty(ap.ErrorText))
                                {
                                    if (new Beo.Common.Quarter(ap.LeistungDate).CompareTo(new Beo.Common.Quarter(DateTime.Today.AddYears(-1))) < 0)
                                    {
                                        if (HpService.CheckContractSoftwareFunction(ap.IdentifyingContractName, "ABRG664"))
                                        {
                                            hasAuditResultErrorLess2Years = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Exits the outer loop as soon as the inner loop has found one
                            // qualifying entry.
                            if (hasAuditResultErrorLess2Years)
                            {
                                break;
                            }
                        }
                    }
                }

                // The user is asked only when at least one such old entry exists. Answering No
                // removes them, while any other answer keeps them in the logs.
                if (hasAuditResultErrorLess2Years)
                {
                    //Nachfrage ob Fehler von Leistungen die Älter als 2 Jahre sind ignoriert werden soll
                    if (Client.UI.MessageDialog.YesNo(this, Dorrezo.Evlerio.Module.HausarztPlus.SR.ContractAccountingView_OldLeistungQuestion, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        //Alte Leistungen entfernen
                        for (int j = auditResultLogs.Count - 1; j >= 0; j--)
                        {
                            // Uses the same conditions as the search above, so exactly the entries
                            // that triggered the question are the ones removed.
                            if (auditResultLogs[j].AuditResults.Count > 0)
                            {
                                // Iterates backwards so that RemoveAt does not shift indices that
                                // have not been visited yet.
                                for (int i = auditResultLogs[j].AuditResults.Count - 1; i >= 0; i--)
                                {
                                    if (string.IsNullOrEmpty(auditResultLogs[j].AuditResults[i].ErrorText))
                                    {
                                        if (new Beo.Common.Quarter(auditResultLogs[j].AuditResults[i].LeistungDate).CompareTo(new Beo.Common.Quarter(DateTime.Today.AddYears(-1))) < 0)
                                        {
                                            // Removing the entry here also removes it from
                                            // everything later built from auditResultLogs,
                                            // including the error log copy and the shipping list.
                                            auditResultLogs[j].AuditResults.RemoveAt(i);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                //Prozessprotokoll
                ErrorLogView errorLogView = (ErrorLogView)Document.GetSubViewByKey(ErrorLogView.DefaultSubViewKey);
                // Each result view is optional in the document. A view that is missing is simply
                // skipped.
                if (errorLogView != null)
                {
                    errorLogView.CareProviderID = careProviderID;
                    // The error log view receives a new List built from the audit logs, together
                    // with the run parameters. This lets the view show or repeat the run with the
                    // same settings.
                    errorLogView.AuditResultLogs = new List<Beo.HausarztPlus.AuditResultLog>(auditResultLogs);
                    errorLogView.IdentifyingContractName = identifyingContractName; 
                    errorLogView.Simulate = simulate;
                    errorLogView.CheckClinicalPictures = checkClinicalPictures;

                    // Errors take precedence, so the error log is activated first whenever any log
                    // has errors.
                    if (hasError)
                    {
                        // Only the error log is brought forward here. The advice and shipping
                        // views below check hasError and do not activate themselves when it is
                        // set.
                        Document.ChildWindow.ActivateSubView(errorLogView.Key);
                    }

                    // A test run without errors gets a confirmation message instead of a view
                    // switch.
                    if (simulate && !hasError)
                    {
                        Client.UI.MessageDialog.Show(this, Dorrezo.Evlerio.Module.HausarztPlus.SR.ContractAccountingView_AuditWithoutErrors);
                    }
                }

                //Arzt-Patienten-Kontakt-Audit-Log
                bool hasDoctorPatientContactAdvice = (_DoctorPatientContactAdvices != null && _DoctorPatientContactAdvices.Count > 0) ||
                    (_HIBDiagnosisP3Advices != null && _HIBDiagnosisP3Advices.Count > 0) ||
                    (_PatientFlagAdvices != null && _PatientFlagAdvices.Count > 0);
                // Resolved through the interface, so any view registered under that key that
                // implements IAdviceLogView can receive the advices.
                IAdviceLogView adviceLogView = (IAdviceLogView)Document.GetSubViewByKey(AdviceLogView.DefaultSubViewKey);
                if (adviceLogView != null)
                {
                    // The advice log receives the same scope as the run, so it can relate the
                    // advices to this cost center and provider.
                    adviceLogView.CostCenterId = currentCostCenter.ID;
                    adviceLogView.CareProviderId = careProviderID;
                    if (auditResultLogs != null && auditResultLogs.Count > 0)
                    {
                        // The log date is the first audit log's timestamp when audit logs exist,
                        // and otherwise the current time.
                        adviceLogView.LogDate = auditResultLogs[0].AuditDateTime;
                    }
                    else
                    {
                        adviceLogView.LogDate = DateTime.Now;
                    }
                    // The care providers that actually appear in the audit logs, which can differ
                    // from the careProviderID that was passed in.
                    adviceLogView.LoggedCareProvider = GetLoggedCareProvider(auditResultLogs);
                    adviceLogView.DoctorPatientContactAdvices = _DoctorPatientContactAdvices;
                    adviceLogView.HIBDiagnosisP3Advices = _HIBDiagnosisP3Advices;
                    // All three advice lists are handed over even when they are empty, so the view
                    // always reflects the latest run.
                    adviceLogView.PatientFlagAdvices = _PatientFlagAdvices;

                    // The advice log opens only for error-free runs that produced at least one
                    // advice of any of the three kinds.
                    if (!hasError & hasDoctorPatientContactAdvice)
                    {
                        Document.ChildWindow.ActivateSubView(AdviceLogView.DefaultSubViewKey);
                    }
                }

                //Klinisches-Bild-Audit-Log
                bool hasMultiMorbiInformations = (_MultiMorbiInformations != null && _MultiMorbiInformations.Count > 0);
                // Each run with clinical pictures requested overwrites all of this view's data.
                // When they were not requested, the view keeps whatever it showed before.
                MultiMorbiLogView multiMorbiLogView = (MultiMorbiLogView)Document.GetSubViewByKey(MultiMorbiLogView.DefaultSubViewKey);
                if (multiMorbiLogView != null)
                {
                    if (checkClinicalPictures)
                    {
                        multiMorbiLogView.CostCenterId = currentCostCenter.ID;
                        multiMorbiLogView.CareProviderId = careProviderID;
                        // Uses the same log date rule as the advice log, so both views show a
                        // matching timestamp.
                        if (auditResultLogs != null && auditResultLogs.Count > 0)
                        {
                            multiMorbiLogView.LogDate = auditResultLogs[0].AuditDateTime;
                        }
                        else
                        {
                            multiMorbiLogView.LogDate = DateTime.Now;
                        }
                        // Reuses GetLoggedCareProvider, so the provider list matches the one shown
                        // in the advice log.
                        multiMorbiLogView.LoggedCareProvider = GetLoggedCareProvider(auditResultLogs);
                        multiMorbiLogView.Response = _MultiMorbiInformations;

                        // This view comes third in priority: it opens only if there are no errors,
                        // no advices, and at least one clinical picture result.
                        if (!hasError & !hasDoctorPatientContactAdvice && hasMultiMorbiInformations)
                        {
                            Document.ChildWindow.ActivateSubView(MultiMorbiLogView.DefaultSubViewKey);
                        }
                    }
                }

                //Ergebnisse (shipping)
                ShippingView shippingView = (ShippingView)Document.GetSubViewByKey(ShippingView.DefaultSubViewKey);
                // The shipping view receives the audit logs only for real accounting. In a test
                // run it is set to null, so nothing can be shipped from a simulation.
                if (shippingView != null)
                {
                    shippingView.CareProviderID = careProviderID;
                    // The copy comes after the removal step above, so old entries the user
                    // rejected are not shipped.
                    shippingView.AuditResultLogs = simulate ? null : new List<BeoPHP.AuditResultLog>(auditResultLogs);

                    // Shipping is the last choice and is considered only for a real run with no
                    // errors and no advices. Outstanding clinical pictures do not block it.
                    if (!simulate && !hasError && !hasDoctorPatientContactAdvice)
                    {
                        bool anyLeistung = false;
                        // In this branch the run is not simulated, so the list assigned two lines
                        // above is non-null.
                        foreach (BeoPHP.AuditResultLog auditResult in shippingView.AuditResultLogs)
                        {
                            if (auditResult.AuditResults.Count > 0)
                            {
                                // One log containing at least one audit result is enough to
                                // justify switching to shipping.
                                anyLeistung = true;
                                break;
                            }
                        }
                        if (!anyLeistung)
                        {
                            // If every log is empty, for instance after all old entries were
                            // removed, a message is shown and the current view stays active.
                            Client.UI.MessageDialog.Show(this, Dorrezo.Evlerio.Module.HausarztPlus.SR.ContractAccountingView_NoAccountableLeistungenFound);
                        }
                        else
                        {
                            // The shipping view is activated only when it has something to send.
                            Document.ChildWindow.ActivateSubView(shippingView.Key);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Ermittelt die an der Abrechnung beteiligten Carepeoviderns
        /// </summary>
        /// <param name="logs"></param>
        /// <returns></returns>
        private List<long> GetLoggedCareProvider(IList<BeoPHP.AuditResultLog> logs)
        {
            // Collects the distinct positive care provider IDs from the logs in the order they
            // first appear. For example, logs with IDs 5, 0, 5 and 7 yield [5, 7]. A null list
            // gives an empty result.
            List<long> c = new List<long>();
            if (logs != null)
            {
                foreach (BeoPHP.AuditResultLog log in logs)
                {
                    // IDs of zero or below are skipped, and Contains prevents duplicates.
                    if (log.CareProviderID > 0 && !c.Contains(log.CareProviderID))
                    {
                        c.Add(log.CareProviderID);
                    }
                }
            }
            return c;
        }

        /// <summary>
        /// Ruft die klinischen Bilder ab.
        /// </summary>
        /// <param name="request"></param>
        private void GetMultiMorbiInformation(BeoPHP.MultiMorbiInformationRequest request)
        {
            // The cost center is read again rather than taken from the request, which carries only
            // its ID.
            Dorrezo.Evlerio.Security.CostCenterBase currenCostCenter = UmService.GetSelectedCostCenter();
            // When the caller set no contract names, the method builds them here from every
            // contract with the matching function whose contract the feature provider reports as
            // available.
            if (string.IsNullOrEmpty(request.ABRD1546IdentifyingNames) && string.IsNullOrEmpty(request.ABRD966IdentifyingNames))
            {
                string names = string.Empty;
                // Contracts with function ABRD966 as of now, passing true as the final argument.
                List<Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract> lica = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(currenCostCenter, "ABRD966", DateTime.Now, true);
                foreach (Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract c in lica)
                {
                    if (Client.AppRuntime.FeatureProvider.hasContract(c.IdentifyingName))
                    {
                        // Names are appended with a trailing comma. For example, contracts A and B
                        // give "A,B," before the comma is trimmed.
                        names = names + c.IdentifyingName + ",";
                    }
                }
                if (names.EndsWith(","))
                {
                    // Trims the trailing comma, so "A,B," becomes "A,B". An empty string stays
                    // empty.
                    names = names.Substring(0, names.Length - 1);
                }
                request.ABRD966IdentifyingNames = names;

                names = string.Empty;
                // The same comma-joined collection is repeated for function ABRD1546 into the
                // second name field.
                List<Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract> lica2 = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(currenCostCenter, "ABRD1546", DateTime.Now, true);
                foreach (Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract c in lica2)
                {
                    if (Client.AppRuntime.FeatureProvider.hasContract(c.IdentifyingName))
                    {
                        names = names + c.IdentifyingName + ",";
                    }
                }
                if (names.EndsWith(","))
                {
                    names = names.Substring(0, names.Length - 1);
                }
                request.ABRD1546IdentifyingNames = names;

                // With no contract for either function, no service call is made. The empty list
                // set here also satisfies the wait loop in the worker.
                if (request.ABRD966IdentifyingNames.Length == 0 && request.ABRD1546IdentifyingNames.Length == 0)
                {
                    // Ohne Vertragslistenzugriff ist die Abfrage sinnlos
                    _MultiMorbiInformations = new List<BeoPHP.Analyses.ClinicalPictureResponse>();
                    return;
                }
            }
            else
            {
                // When names were given, they are compared by exact string equality against
                // contracts that currently have the function. A single contract name can match,
                // but a comma-joined list cannot.
                List<Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract> licaABRD966 = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(currenCostCenter, "ABRD966", DateTime.Now, true);
                if (licaABRD966 == null || !licaABRD966.Exists(p => p.IdentifyingName.Equals(request.ABRD966IdentifyingNames)))
                {
                    // The second function is checked only if the ABRD966 name did not match.
                    // Either match on its own is enough to go on to the service call.
                    List<Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract> licaABRD1546 = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(currenCostCenter, "ABRD1546", DateTime.Now, true);
                    if (licaABRD1546 == null || !licaABRD1546.Exists(p => p.IdentifyingName.Equals(request.ABRD1546IdentifyingNames)))
                    {
                        // Ohne Vertragslistenzugriff ist die Abfrage sinnlos
                        _MultiMorbiInformations = new List<BeoPHP.Analyses.ClinicalPictureResponse>();
                        return;
                    }
                }
            }

            // The service proxy lives only for the duration of this using block. The task receives
            // GetMultiMorbiInformationCompleted as its completion callback.
            using (Client.ServiceAccess<Services.Legacy.Contract.HausarztPlus.HausarztPlusServiceProxy> proxy = new Client.ServiceAccess<Services.Legacy.Contract.HausarztPlus.HausarztPlusServiceProxy>(this))
            {
                MultiMorbiInformationTask getMultiMorbiInformationTask = new MultiMorbiInformationTask(this, GetMultiMorbiInformationCompleted);
                getMultiMorbiInformationTask.GetMultiMorbiInformation(proxy.Service, request);
            }
        }

        /// <summary>
        /// Zugriff auf das Response-Objekt des MultiMorbi-Informations-Webservices.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetMultiMorbiInformationCompleted(object sender, GetMultiMorbiInformationCompletedEventArgs e)
        {
            // Stores the response as delivered. A non-null value releases the clinical picture
            // part of the worker's wait loop.
            _MultiMorbiInformations = e.Response;
        }

        /// <summary>
        /// Vorschlaege fuer die HausarztPlus Dokumentation
        /// </summary>
        /// <param name="r"></param>
        private void GetAccountingDoctorPatientContactAdvices(BeoPHP.AccountingDoctorPatientContactAdviceRequest r)
        {
            // The contract list is built for the currently selected cost center, read from the
            // service each time.
            Dorrezo.Evlerio.Security.CostCenterBase currenCostCenter = UmService.GetSelectedCostCenter();
            // When no contract name was given, the request's IdentifyingName itself is overwritten
            // with a comma-joined list of contracts that have function ABRD456 or ABRD1449 today
            // and are available per the feature provider.
            if (string.IsNullOrEmpty(r.IdentifyingName))
            {
                foreach (Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract c in Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContracts(currenCostCenter, DateTime.Today))
                {
                    if (c.hasSoftwareFunction(currenCostCenter, "ABRD456", DateTime.Today)
                        || c.hasSoftwareFunction(currenCostCenter, "ABRD1449", DateTime.Today))
                    {
                        if(Client.AppRuntime.FeatureProvider.hasContract(c.IdentifyingName))
                        {
                            // The name is built up inside the request object, so the caller's
                            // request is changed by this call.
                            r.IdentifyingName = r.IdentifyingName + c.IdentifyingName + ",";
                        }
                    }
                }

                // Removes the final comma, so that for instance "A,B," is sent as "A,B".
                if (r.IdentifyingName.EndsWith(","))
                {
                    r.IdentifyingName = r.IdentifyingName.Substring(0, r.IdentifyingName.Length - 1);
                }

                //Keine Vetr√§ge mit der gesuchten Funktion gefunden
                if (r.IdentifyingName.Length == 0)
                {
                    // Without any matching contract, the advices are set to an empty list and the
                    // service is not called.
                    _DoctorPatientContactAdvices = new List<BeoPHP.AccountingDoctorPatientContactAdvice>();
                    return;
                }
            }
            else
            {
                // For an explicit contract, both function lists are read using the current time.
                // The contract must appear, by exact name, in at least one of them.
                List<Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract> licaABRD960 = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(currenCostCenter, "ABRD456", DateTime.Now, true);
                List<Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract> licaABRD1368 = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(currenCostCenter, "ABRD1449", DateTime.Now, true);
                //Abrechnung pr¸fen ob Arztkontakt-Hinweise wichtig sind oder nicht
                if ((licaABRD960 == null && licaABRD1368 == null) || (!licaABRD960.Exists(p => p.IdentifyingName.Equals(r.IdentifyingName)) && !licaABRD1368.Exists(p => p.IdentifyingName.Equals(r.IdentifyingName))))
                {
                    // The contract has neither function, so an empty list is stored and the
                    // service call is skipped.
                    _DoctorPatientContactAdvices = new List<BeoPHP.AccountingDoctorPatientContactAdvice>();
                    return;
                }
            }

            // The proxy is created only after the contract checks have passed. The completion
            // handler assigns _DoctorPatientContactAdvices.
            using (Client.ServiceAccess<Services.Legacy.Contract.HausarztPlus.HausarztPlusServiceProxy> proxy = new Client.ServiceAccess<Services.Legacy.Contract.HausarztPlus.HausarztPlusServiceProxy>(this))
            {
                AccountingDoctorPatientContactAdviceTask getAccountingDoctorPatientContactAdviceTask = new AccountingDoctorPatientContactAdviceTask(this, GetAccountingDoctorPatientContactAdvicesCompleted);
                getAccountingDoctorPatientContactAdviceTask.GetAccountingDoctorPatientContactAdvices(proxy.Service, r);
            }
        }

        /// <summary>
        /// Vorschlaege fuer die Patient-Flag Dokumentation
        /// </summary>
        /// <param name="r"></param>
        private void GetAccountingPatientFlagAdvices(Beo.Accounting.AccountingPatientFlagAdviceRequest r)
        {
            // Unlike the other request methods, this one has no contract filter and never sets the
            // field itself. _PatientFlagAdvices is filled only when the completion handler assigns
            // it.
            using (Client.ServiceAccess<Services.Legacy.Contract.HausarztPlus.HausarztPlusServiceProxy> proxy = new Client.ServiceAccess<Services.Legacy.Contract.HausarztPlus.HausarztPlusServiceProxy>(this))
            {
                AccountingPatientFlagAdviceTask getAccountingPatientFlagAdviceTask = new AccountingPatientFlagAdviceTask(this, GetAccountingPatientFlagAdvicesCompleted);
                getAccountingPatientFlagAdviceTask.GetAccountingPatientFlagAdvices(proxy.Service, r);
            }
        }

        /// <summary>
        /// Vorschlaege fuer die HIBDiagnosis P3 Dokumentation
        /// </summary>
        /// <param name="r"></param>
        private void GetAccountingHIBDiagnosisP3Advices(BeoPHP.AccountingHIBDiagnosisP3AdviceRequest r)
        {
            // Follows the same pattern as the contact advices, but uses a single function,
            // ABRD940.
            Dorrezo.Evlerio.Security.CostCenterBase currenCostCenter = UmService.GetSelectedCostCenter();
            if (string.IsNullOrEmpty(r.IdentifyingName))
            {
                // Collects contracts with function ABRD940 that the feature provider reports as
                // available, building a comma-joined list in r.IdentifyingName.
                foreach (Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract c in Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(currenCostCenter, "ABRD940", DateTime.Now, true))
                {
                    if (Client.AppRuntime.FeatureProvider.hasContract(c.IdentifyingName))
                    {
                        r.IdentifyingName = r.IdentifyingName + c.IdentifyingName + ",";
                    }
                }

                if (r.IdentifyingName.EndsWith(","))
                {
                    // Drops the trailing comma left by the loop.
                    r.IdentifyingName = r.IdentifyingName.Substring(0, r.IdentifyingName.Length - 1);
                }

                //Keine Vertr√§ge mit der gesuchten Funktion gefunden
                if (r.IdentifyingName.Length == 0)
                {
                    // No contract with ABRD940 means no service call and an empty advice list.
                    _HIBDiagnosisP3Advices = new List<BeoPHP.AccountingHIBDiagnosisP3Advice>();
                    return;
                }
            }
            else
            {
                //Abrechnung prüfen ob Diagnose-P3-Einstufungs-Hinweise wichtig sind oder nicht
                if (Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(currenCostCenter, "ABRD940", DateTime.Now, true) == null || !Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(currenCostCenter, "ABRD940", DateTime.Now, true).Exists(p => p.IdentifyingName.Equals(r.IdentifyingName)))
                {
                    // The explicit contract lacks ABRD940, or the lookup returned null, so an
                    // empty list is stored. The lookup is called twice in the condition, once for
                    // the null test and once for the Exists check.
                    _HIBDiagnosisP3Advices = new List<BeoPHP.AccountingHIBDiagnosisP3Advice>();
                    return;
                }
            }

            // The service task's completion handler, GetAccountingHIBDiagnosisP3AdvicesCompleted,
            // fills _HIBDiagnosisP3Advices.
            using (Client.ServiceAccess<Services.Legacy.Contract.HausarztPlus.HausarztPlusServiceProxy> proxy = new Client.ServiceAccess<Services.Legacy.Contract.HausarztPlus.HausarztPlusServiceProxy>(this))
            {
                AccountingHIBDiagnosisP3AdviceTask getAccountingHIBDiagnosisP3AdviceTask = new AccountingHIBDiagnosisP3AdviceTask(this, GetAccountingHIBDiagnosisP3AdvicesCompleted);
                getAccountingHIBDiagnosisP3AdviceTask.GetAccountingHIBDiagnosisP3Advices(proxy.Service, r);
            }
        }

        /// <summary>
        /// Zugriff auf das Response-Objekt des Arzt-Patienten-Kontakt Hinweis-Webservices.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetAccountingDoctorPatientContactAdvicesCompleted(object sender, GetAccountingDoctorPatientContactAdviceCompletedEventArgs e)
        {
            // Storing the result ends the worker's wait for this field, provided e.Advices is
            // non-null.
            _DoctorPatientContactAdvices = e.Advices;
        }

        /// <summary>
        /// Zugriff auf das Response-Objekt des Diagnose P3 Einstufungs Hinweis-Webservices.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetAccountingHIBDiagnosisP3AdvicesCompleted(object sender, GetAccountingHIBDiagnosisP3AdviceCompletedEventArgs e)
        {
            // Assigns the P3 advices; a non-null value satisfies the wait loop.
            _HIBDiagnosisP3Advices = e.Advices;
        }

        /// <summary>
        /// Zugriffs auf das Response Objekt des Patient-Flag Hinweis-Webservices.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetAccountingPatientFlagAdvicesCompleted(object sender, GetAccountingPatientFlagAdviceCompletedEventArgs e)
        {
            // This is the only place that sets _PatientFlagAdvices, so the wait loop depends on
            // this handler running with a non-null result.
            _PatientFlagAdvices = e.Advices;
        }

        #endregion  // Private methods

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, not during
            // finalization. The base class then disposes child controls, including the accounting
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractAccountingView));
            this.SuspendLayout();
            // 
            // ContractAccountingView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ContractAccountingView";
            this.ResumeLayout(false);
        }

        #endregion  // Component Designer generated code

    }
}
