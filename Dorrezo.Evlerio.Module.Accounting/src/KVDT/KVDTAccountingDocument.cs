/*
 * Hosts a cost-center-bound accounting document in a child window and gives it an accounting view,
 * an error view, and either a connect view or a statistic view, chosen by a license check. Views
 * hand results back through SetAccountingDocument, which raises AccountingResultChanged. Views
 * also push a subview title through ForceUpdateTitle, and LongTitle appends it.
 * OpenPatientForError turns an error message and its Schein into navigation. It first tries to
 * find a patient record entry from the message's first additional info, and otherwise opens the
 * patient document on a subview chosen by error code. For two diagnosis error codes it also runs a
 * rule dialog and saves the diagnoses the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Diagnoses.KRW;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Module.Patient.Diagnoses;
using Dorrezo.Evlerio.Beo.Constant;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Accounting.KVDT;

namespace Dorrezo.Evlerio.Module.Accounting.KVDT {
    using ServiceManager = Dorrezo.Common.Services.ServiceManager;
    /// <summary>
    /// The constructor stores the cost center before InitSubViews runs, so every subview is created
    /// for that same cost center. InitSubViews always creates _ErrorView and exactly one of
    /// _KVConnectView and _StatisticView, so the other of those two stays null.
    /// </summary>
    internal class KVDTAccountingDocument : Document {

        #region events
        /// <summary>
        /// Backing delegate for AccountingResultChanged. The public event forwards add and remove
        /// to it, and it is invoked only through OnAccountingResultChanged.
        /// </summary>
        private event EventHandler<EventArgs> _AccountingResultChanged;
        public event EventHandler<EventArgs> AccountingResultChanged {
            add { _AccountingResultChanged += value; }
            remove { _AccountingResultChanged -= value; }
        }
        /// <summary>
        /// Raises the event with this document as sender and does nothing when no handler is
        /// attached.
        /// </summary>
        protected virtual void OnAccountingResultChanged(EventArgs e) {
            if (_AccountingResultChanged != null)
                _AccountingResultChanged(this, e);
        }
        #endregion
        #region subviews

        private KVDTAccountingView _AccountingView;
        private KVDTErrorView _ErrorView;
        private KVDTKVConnectView _KVConnectView;
        private KVDTStatisticView _StatisticView;
        #endregion
        #region internels

        /// <summary>
        /// Result last stored by SetAccountingDocument. It is null until a view sets one, and
        /// GetAccountingDocument returns it as stored.
        /// </summary>
        private AccountingResult _AccountingResult;
        /// <summary>
        /// Written by ForceUpdateTitle and read only by LongTitle.
        /// </summary>
        private string _SubViewTitle;
        #endregion

        #region constructor

        /// <summary>
        /// Only stores the cost center, and subviews are built later in InitSubViews. Title reads
        /// the cost center's Name, so building the title needs a non-null cost center.
        /// </summary>
        public KVDTAccountingDocument(CostCenterBase selectedCostCenter) {
            this._CostCenter = selectedCostCenter;
        }

        #endregion

        #region public properties

        public CostCenterBase CostCenterContext { get { return this._CostCenter; } }
        #endregion public properties

        /// <summary>
        /// Static key with the same text as DocumentId, so it can be read without an instance.
        /// </summary>
        public static string DocumentKey {
            get { return "KVDTAccountingDocument"; }
        }

        public override string DocumentId {
            get {
                return "KVDTAccountingDocument";
            }
        }

        /// <summary>
        /// Base setup runs first, and then subviews are added in this order: accounting, errors,
        /// and a third view picked by the license check.
        /// </summary>
        protected override void InitSubViews(IChildWindow childWindow) {
            base.InitSubViews(childWindow);
            _AccountingView = new KVDTAccountingView(this._CostCenter);
            childWindow.AddSubView(KVDTAccountingView.KvdtAccountingViewKey, this._AccountingView, SR.KVAccounting);
            _ErrorView = new KVDTErrorView(this._CostCenter);
            // This literal key must stay equal to the one used in ShowErrors, or activating the
            // error view will not find it.
            childWindow.AddSubView("KvdtErrorView", this._ErrorView, SR.KVErrors);
            _ErrorView.Init();

            // With the connect function licensed, the connect view takes the place of the
            // statistic view and _StatisticView stays null, which NotifyAccountingUndo checks for.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.KvConnect)) {
                _KVConnectView = new KVDTKVConnectView(this._CostCenter);
                childWindow.AddSubView(KVDTKVConnectView.KvdtKvConnectViewKey, this._KVConnectView, SR.KVKVConnect);
                _KVConnectView.Init();
            } else {
                _StatisticView = new KVDTStatisticView(this._CostCenter);
                childWindow.AddSubView("KVDT.StatisticView", this._StatisticView, SR.Statisticview);
                _StatisticView.Init();
            }
        }

        public override string Title {
            get { return String.Format("{0} {1}", SR.KVAccounting, this._CostCenter.Name); }
        }

        /// <summary>
        /// Appends the subview title in parentheses only when it is set and differs from Title. For
        /// example, with Title "A B" and subview title "C" the result is "A B (C)", while a subview
        /// title of "A B" yields just "A B".
        /// </summary>
        public override string LongTitle {
            get {
                if (!String.IsNullOrEmpty(_SubViewTitle) && !_SubViewTitle.Equals(Title)) {
                    return String.Format("{0} ({1})", Title, _SubViewTitle);
                } else
                    return Title;
            }
        }

        protected override void OnClosed(FormClosedEventArgs e) {
            base.OnClosed(e);
        }

        /// <summary>
        /// The title is stored before raising TitleChanged so that handlers reading LongTitle
        /// already see it.
        /// </summary>
        internal void ForceUpdateTitle(string subViewTitle) {
            this._SubViewTitle = subViewTitle;
            OnTitleChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Replaces the stored result and notifies listeners every time, even when the same
        /// instance is passed again.
        /// </summary>
        internal void SetAccountingDocument(AccountingResult accountingResult) {
            _AccountingResult = accountingResult;
            OnAccountingResultChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Activates the error view by the same literal key under which InitSubViews registered it.
        /// </summary>
        internal void ShowErrors() {
            ChildWindow.ActivateSubView("KvdtErrorView");
        }

        internal AccountingResult GetAccountingDocument() {
            return _AccountingResult;
        }


        /// <summary>
        /// Does nothing unless both services resolve. Diagnosis and Gnr rule messages look up a
        /// record entry by the id in AdditionalInfos[0]. The other listed types, including -1, skip
        /// the lookup with entry null, and any unlisted type returns at once. A found entry is
        /// shown with the prefixed message, and the Schein becomes the patient's current one only
        /// if showing it succeeded.
        /// </summary>
        internal void OpenPatientForError(ErrorMessage message, Schein schein) {
            var patientRecordService = ServiceManager.GetService<IPatientRecordService>();
            var scheinService = ServiceManager.GetService<IScheinManagementService>();

            if (patientRecordService != null && scheinService != null) {
                PatientRecordEntry entry = null;
                if ((message.MessageType == ErrorMessageTypes.DiaRuleCheckMessage)) {
                    if (message.AdditionalInfos != null && message.AdditionalInfos.Count > 0) {
                        // AdditionalInfos[0] is parsed as an Int64 with invariant culture, so
                        // "1234" becomes 1234. A non-numeric value makes Convert.ToInt64 throw out
                        // of this method.
                        entry = patientRecordService.GetPatientRecordEntryByIdEntryDetail(
                                            Convert.ToInt64(message.AdditionalInfos[0], CultureInfo.InvariantCulture),
                            SystemEntryType.ScheinDiagnosis, ActiveSubView);
                    }
                } else if (message.MessageType == ErrorMessageTypes.GnrRuleCheckMessages) {
                    // Same lookup as in the diagnosis branch, but against the Gnr message entry
                    // type.
                    if (message.AdditionalInfos != null && message.AdditionalInfos.Count > 0) {
                        entry = patientRecordService.GetPatientRecordEntryByIdEntryDetail(
                                            Convert.ToInt64(message.AdditionalInfos[0], CultureInfo.InvariantCulture),
                                SystemEntryType.GnrMessages, ActiveSubView);
                    }
                } else if ((message.MessageType != ErrorMessageTypes.XpmPdtErrorMessage)
                    && (message.MessageType != ErrorMessageTypes.ScheinRuleCheckMessage)
                    && (message.MessageType != ErrorMessageTypes.AdviceMessage)
                    && (message.MessageType != ErrorMessageTypes.DiaKRWRuleCheckMessage)
                    && (message.MessageType != -1))
                    return;
                // When a rule message had no additional infos or the lookup returned nothing,
                // entry is still null and the error code decides where to go instead.
                if (entry != null) {
                    if (patientRecordService.ShowPatientRecordEntry(entry, 
                        string.Format(CultureInfo.CurrentUICulture, SR.ErrorMessagePrefix, message.Message))) {
                        scheinService.CurrentScheinByPatientID[schein.PatientId] = schein;
                    }
                } else {
                    // Codes 0 and 4109 open the patient on a fixed subview. The listed 41xx and
                    // 42xx codes open the Schein management subview. 6666 and 6667 handle the
                    // diagnosis group differences, and every other code opens the record with the
                    // error shown.
                    switch (message.ErrorCode) {
                        case 0:// allgemein, öffnen Stammdaten.
                            patientRecordService.OpenPatientDocument(schein.PatientId, PatientSubviewChoice.Diagnosis);
                            break;
                        case 4109: //Keine Patientenversicherung im Patientendosier, öffnen Patientenversicherungen. > Gehe direkt zu Versicherungen
                            patientRecordService.OpenPatientDocument(schein.PatientId, PatientSubviewChoice.Insurance);
                            break;
                        case 4101:
                        case 4106:
                        case 4123:
                        case 4124:
                        case 4125:
                        case 4209:
                        case 4217:
                        case 4218:
                        case 4220:
                        case 4221:
                        case 4233:
                        case 4234:
                        case 4243:
                            // KVDT Scheinfehler gefunden, öffne Scheineditor
                            if (patientRecordService.OpenPatientDocument(schein.PatientId)) {
                                // The Schein management subview is added to the active window only
                                // when it is missing, so a repeated error does not register the
                                // key twice. If the service cannot supply a subview, the switch
                                // ends without activating anything.
                                if (!AppRuntime.LayoutManager.ActiveChildWindow.Views.ContainsKey(scheinService.ScheinManagementSubViewDefaultKey)) {
                                    //Extra Subview  suchen und ggf hinzufügen
                                    SubView subView = scheinService.GetScheinManagementSubView(schein.PatientId);
                                    if (subView == null) {
                                        break;
                                    }
                                    AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(scheinService.ScheinManagementSubViewDefaultKey, subView, SR.ScheinManagement_Caption);
                                }
                                // Activating the subview and setting the patient's current Schein
                                // makes the editor show the Schein the error refers to.
                                AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(scheinService.ScheinManagementSubViewDefaultKey);
                                scheinService.CurrentScheinByPatientID[schein.PatientId] = schein;
                            }
                            break;
                        case 6666: // DiagnoseErrorCodes.DefaultGroupDifferenceError
                        case 6667: // DiagnoseErrorCodes.SetGroupDifferenceError
                            // Only KRW rule messages take this path. Other message types with
                            // these codes leave the switch without any action.
                            if (message.MessageType == ErrorMessageTypes.DiaKRWRuleCheckMessage) {
                                patientRecordService.OpenPatientDocument(schein.PatientId, PatientSubviewChoice.Diagnosis);
                                // Entry is null on reaching here and is overwritten by this
                                // lookup. The code picks the entry type: 6666 reads a Schein
                                // diagnosis, and 6667 reads a permanent Schein diagnosis.
                                if (message.AdditionalInfos != null && message.AdditionalInfos.Count > 0) {
                                    if (message.ErrorCode == 6666) // DiagnoseErrorCodes.DefaultGroupDifferenceError
                                        entry = patientRecordService.GetPatientRecordEntryByIdEntryDetail(
                                        Convert.ToInt64(message.AdditionalInfos[0], CultureInfo.InvariantCulture),
                                        SystemEntryType.ScheinDiagnosis, ActiveSubView);
                                    else if (message.ErrorCode == 6667) // DiagnoseErrorCodes.SetGroupDifferenceError
                                        entry = patientRecordService.GetPatientRecordEntryByIdEntryDetail(
                                        Convert.ToInt64(message.AdditionalInfos[0], CultureInfo.InvariantCulture),
                                        SystemEntryType.PermanentScheinDiagnosis, ActiveSubView);

                                    // The type of the entry detail, not the error code, decides
                                    // which of the two branches below runs.
                                    if (entry != null && entry.EntryDetail != null) {
                                        if (entry.EntryDetail is ScheinDiagnosis) {
                                            ScheinDiagnosis scheinDiagnosis = (entry.EntryDetail as ScheinDiagnosis);
                                            // Shows the entry with an empty message, unlike the
                                            // earlier path, which passes the prefixed error text.
                                            patientRecordService.ShowPatientRecordEntry(entry, string.Empty);

                                            IPatientManagementService patientManagementService = ServiceManager.GetService<IPatientManagementService>();
                                            IDiagnosisService diagnosisService = ServiceManager.GetService<IDiagnosisService>();
                                            if (diagnosisService != null && patientManagementService != null) {
                                                // berechne das Datum der Diagnose
                                                DateTime diaDate = DateTime.Today;
                                                // The diagnosis date comes from the diagnosis date
                                                // if set, then from the custom diagnosis creation
                                                // date, and otherwise is today. It is used below to
                                                // find the visit that returned diagnoses are
                                                // attached to.
                                                if (scheinDiagnosis.Date.HasValue)
                                                    diaDate = scheinDiagnosis.Date.Value;
                                                else if (scheinDiagnosis.CustomDiagnosis.CreateDate.HasValue)
                                                    diaDate = scheinDiagnosis.CustomDiagnosis.CreateDate.Value;

                                                Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = patientManagementService.GetPatientByID(schein.PatientId, null);
                                                // The rule dialog takes a collection, so the single
                                                // diagnosis is wrapped in a one-element list.
                                                ICollection<ScheinDiagnosis> scheinDiagnoses = new List<ScheinDiagnosis>();
                                                scheinDiagnoses.Add(scheinDiagnosis);

                                                // die Diagnose ist in der gleichen Arztgruppe. rufe Dialog auf...
                                                ICollection<ScheinDiagnosis> krwScheinDiagnoses =
                                                   diagnosisService.ShowKRWRuleDialog(patient, schein, scheinDiagnoses, World.Instance.CurrentUser.ID, KRWCheckTime.AtAccounting);

                                                // Each diagnosis returned by the dialog is saved for
                                                // the patient, and an empty result saves nothing.
                                                foreach (ScheinDiagnosis krwScheinDiagnosis in krwScheinDiagnoses) {
                                                    IPatientRecordService patientRecordServicePlugin = ServiceManager.GetService<IPatientRecordService>();
                                                    // A diagnosis without a positive visit id is
                                                    // attached to the last visit the record service
                                                    // returns for this Schein on diaDate.
                                                    if (krwScheinDiagnosis.PatientVisitId <= 0) {
                                                        List<Dorrezo.Evlerio.Beo.Phr.PatientVisit> pv = patientRecordServicePlugin.GetPatientVisitByDate(schein.ScheinId, diaDate, null);
                                                        krwScheinDiagnosis.PatientVisitId = pv[pv.Count - 1].IdPatientVisit;
                                                    }

                                                    PatientRecordEntry prEntry = null;
                                                    // AssignDiagnosisToPatient returns an object whose
                                                    // ScheinDiagnosisId is written back onto the
                                                    // diagnosis. A value of 0 leads to the retry below.
                                                    krwScheinDiagnosis.ScheinDiagnosisId = DiagnosesTools.AssignDiagnosisToPatient(krwScheinDiagnosis, patient.PatientID, schein, null, out prEntry).ScheinDiagnosisId;

                                                    // On a 0 id, the visit is taken again from diaDate
                                                    // even if one was already set, and assignment runs
                                                    // once more. A diagnosis flagged Permanent is then
                                                    // also selected as permanent, and the health record
                                                    // is reloaded only if that produced entries.
                                                    if (krwScheinDiagnosis.ScheinDiagnosisId == 0) {
                                                        List<Dorrezo.Evlerio.Beo.Phr.PatientVisit> pv = patientRecordServicePlugin.GetPatientVisitByDate(schein.ScheinId, diaDate, null);
                                                        krwScheinDiagnosis.PatientVisitId = pv[pv.Count - 1].IdPatientVisit;
                                                        krwScheinDiagnosis.ScheinDiagnosisId = DiagnosesTools.AssignDiagnosisToPatient(krwScheinDiagnosis, patient.PatientID, schein, null, out prEntry).ScheinDiagnosisId;
                                                        if (krwScheinDiagnosis.Permanent) {
                                                            PatientRecordEntry[] prEntriesPermanent = DiagnosesTools.SelectDiagnosisAsPermanent(krwScheinDiagnosis.CustomDiagnosis.ToCustomDiagnosis(), krwScheinDiagnosis.FK6003, krwScheinDiagnosis.FK6004, krwScheinDiagnosis.FK6006, krwScheinDiagnosis.FK6008, krwScheinDiagnosis.Date.Value, patient.PatientID, DiagnosesTools.GetPermanentDiagnosisScheinSettings(), World.Instance.CurrentUser.ID, null);
                                                            if (prEntriesPermanent != null && prEntriesPermanent.Length > 0)
                                                                patientRecordServicePlugin.ReloadElectronicHealthRecord(patient.PatientID);
                                                        }
                                                    }
                                                }
                                            }
                                        } else if (entry.EntryDetail is PermanentScheinDiagnosis) {
                                            PermanentScheinDiagnosis permanentScheinDiagnosis = entry.EntryDetail as PermanentScheinDiagnosis;

                                            patientRecordService.ShowPatientRecordEntry(entry, string.Empty);

                                            IPatientManagementService patientManagementService = ServiceManager.GetService<IPatientManagementService>();
                                            IDiagnosisService diagnosisService = ServiceManager.GetService<IDiagnosisService>();
                                            IPatientRecordService patientRecordServicePlugin = ServiceManager.GetService<IPatientRecordService>();
                                            if (diagnosisService != null && patientManagementService != null && patientRecordServicePlugin != null) {
                                                // The permanent diagnosis date is assigned directly,
                                                // without the fallbacks used for Schein diagnoses.
                                                DateTime diaDate = permanentScheinDiagnosis.Date;

                                                Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = patientManagementService.GetPatientByID(schein.PatientId, null);
                                                ICollection<PermanentDiagnosis> permanentScheinDiagnoses =
                                                   diagnosisService.ShowKRWRuleDialog(patient, schein, permanentScheinDiagnosis.Date, permanentScheinDiagnosis.PermanentDiagnosis, World.Instance.CurrentUser.ID, KRWCheckTime.AtAccounting);

                                                // Holds the entries produced by the most recent save
                                                // in the loop below.
                                                PatientRecordEntry[] prEntries = null;
                                                foreach (PermanentDiagnosis krwScheinDiagnosis in permanentScheinDiagnoses) {
                                                    // Only diagnoses still without an id are saved. The
                                                    // custom diagnosis is saved first so it gets a
                                                    // CustomId, and then it is selected as permanent,
                                                    // which outputs the new permanent id.
                                                    if (krwScheinDiagnosis.PermanentDiagnosisId == 0) {
                                                        // The diagnoses service is disposed as soon as the
                                                        // custom diagnosis is saved, and an exception from
                                                        // this save is not caught by the try below.
                                                        using (Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IDiagnosesService diaService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IDiagnosesService>()) {
                                                            krwScheinDiagnosis.CustomDiagnosis.CustomId = diaService.SaveCustomDiagnosis(krwScheinDiagnosis.CustomDiagnosis.ConvertToCustomBase()).CustomId;
                                                        }
                                                        try {
                                                            long newPermanentId = 0;
                                                            prEntries = DiagnosesTools.SelectDiagnosisAsPermanent(krwScheinDiagnosis.CustomDiagnosis, krwScheinDiagnosis.FK3674, krwScheinDiagnosis.FK3675, krwScheinDiagnosis.FK3676, krwScheinDiagnosis.FK3677, permanentScheinDiagnosis.Date, patient.PatientID, DiagnosesTools.GetPermanentDiagnosisScheinSettings(), World.Instance.CurrentUser.ID, AppRuntime.MainWindow, krwScheinDiagnosis.IsPermanentlyAccountable, out newPermanentId, true);
                                                            // The new id is assigned in both branches. The
                                                            // health record is updated with the first entry only
                                                            // when at least one entry with a detail came back.
                                                            if (prEntries != null && prEntries.Length > 0 && prEntries[0].EntryDetail != null) {
                                                                krwScheinDiagnosis.PermanentDiagnosisId = newPermanentId;
                                                                patientRecordServicePlugin.UpdateElectronicHealthRecord(prEntries[0]);
                                                            } else {
                                                                krwScheinDiagnosis.PermanentDiagnosisId = newPermanentId;
                                                            }
                                                        } catch (Exception exception) {
                                                            // A failure while selecting the diagnosis as
                                                            // permanent is shown to the user, and the loop goes
                                                            // on to the next diagnosis.
                                                            MessageDialog.ShowError(exception.Message);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        default:

                            // Opens the record with the prefixed error text and sets the current
                            // Schein only if the call reports success.
                            if( patientRecordService.OpenPhrShowScheinError(schein.PatientId, string.Format(CultureInfo.CurrentUICulture, SR.ErrorMessagePrefix, message.Message)) ) { //Open Diagnose Phr
                                scheinService.CurrentScheinByPatientID[schein.PatientId] = schein;
                            }
                            break;
                    }
                }
            }
        }
     
        /// <summary>
        /// notify all views
        /// </summary>
        internal void NotifyAccountingUndo() {
            // The error view is called unconditionally, so InitSubViews must have run first. The
            // statistic view exists only when the connect function is not licensed.
            this._ErrorView.NotifyAccountingUndo();
            if (this._StatisticView != null)
                this._StatisticView.NotifiyAccountingUndo();
        }

        /// <summary>
        /// activate accounting view
        /// </summary>
        public override void OnActivated(ChildWindowNotifyEventArgs e) {
            // Notifications for other documents are ignored, so base handling and the command
            // binding happen only for this document.
            if (e.Document != this) return;
            base.OnActivated(e);
            try {
                // The close command is bound again on every activation. Any failure, including
                // UiService throwing when the service is missing, is only traced, so activation
                // still completes.
                ApplicationCommand cmdClose = this.UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(this.OnCommandClose));
                cmdClose.Enabled = true;
            } catch (Exception exc) {
                Trace.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// Uses the same document filter as OnActivated before passing the notification to the base
        /// class.
        /// </summary>
        public override void OnDeactivated(ChildWindowNotifyEventArgs e) {
            if (e.Document != this) return;
            base.OnDeactivated(e);
        }

        /// <summary>
        /// Handler bound to the cancel ribbon command; it closes the hosting child window.
        /// </summary>
        void OnCommandClose(object sender, CommandEventArgs e) {
            ChildWindow.Close();
        }

        private IUIService _UIService;
        /// <summary>
        /// Resolves the UI service on first use and caches it. It throws if the service manager has
        /// none, and because the field then stays null, the next access tries again.
        /// </summary>
        private IUIService UiService {
            get {
                if (this._UIService == null) {
                    this._UIService = ServiceManager.GetService<IUIService>();
                    if (this._UIService == null) {
                        throw new Exception("ui service not found.");
                    }
                }
                return _UIService;
            }
        }

        /// <summary>
        /// Cost center from the constructor. It is passed to each subview and used in Title.
        /// </summary>
        private CostCenterBase _CostCenter;

    }
}
