/*
 * Lists one patient's Scheine for the cost center selected in the user service, and shows details
 * of the selected Schein, inside a WinForms user control with an Infragistics context menu. OnLoad
 * calls SetGebOrdSelection, which enables and checks an accounting-mode radio button. The
 * CheckedChanged that follows runs AccountingModeChanged, which rebuilds the columns and then
 * calls SearchScheine and RequestScheine to fill lv_Scheine. Each row's Tag holds its ScheinData,
 * which selection, toolbar commands and service-event handlers read back. Services are resolved
 * lazily and cached, and Patient must be set before the control loads, because PatientID and the
 * mode defaults read it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Constant;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.Diagnoses;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;

#pragma warning disable 1591

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    using Diagnosis = Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis;
    [System.ComponentModel.ToolboxItem(false)]
    public partial class ScheinManagementControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Reads straight through _Patient, so it throws a NullReferenceException while no patient
        /// is set. Every service-event handler compares against it, and so does SearchScheine when
        /// it builds the request.
        /// </summary>
        public Int64 PatientID
        {
            get { return _Patient.PatientID; }
        }

        /// <summary>
        /// Backing field for Patient. PatientService_PatientUpdated replaces it with the newer copy
        /// the service sends for the same patient id.
        /// </summary>
        private Beo.PatientManagement.Patient _Patient;
        /// <summary>
        /// The setter only stores the value and does not reload the list. The caller must assign it
        /// before OnLoad runs, because SetGebOrdSelection reads the patient's insurance card at
        /// that point.
        /// </summary>
        public Beo.PatientManagement.Patient Patient
        {
            get
            {
                return _Patient;
            }
            set
            {
                _Patient = value;
            }
        }

        /// <summary>
        /// Cached patient-record service. It is resolved on first use and cleared again in Dispose.
        /// </summary>
        private IPatientRecordService _PhrService;
        /// <summary>
        /// Resolves the service from ServiceManager on first access and keeps it. If no
        /// implementation is registered, it throws, so callers never receive null. PmService,
        /// SmService, UmService and LeiService follow the same pattern.
        /// </summary>
        private IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null)
                {
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();

                    if (_PhrService == null)
                    {
                        throw new Exception("phr service not found.");
                    }
                }

                return _PhrService;
            }
        }

        private IPatientManagementService _PmService;
        private IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null)
                {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();

                    if (_PmService == null)
                    {
                        throw new Exception("pm service not found.");
                    }
                }

                return _PmService;
            }
        }

        private IScheinManagementService _SmService;
        private IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();

                    if (_SmService == null)
                    {
                        throw new Exception("sm service not found.");
                    }
                }

                return _SmService;
            }
        }

        private IUserManagementService _UmService;

        private IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();

                    if (_UmService == null)
                    {
                        throw new Exception("um service not found.");
                    }
                }

                return _UmService;
            }
        }

        /// <summary>
        /// Cached service of type ILeistungsvergabeService. Dispose clears it, but no method here
        /// reads LeiService.
        /// </summary>
        private ILeistungsvergabeService _LeiService;
        private ILeistungsvergabeService LeiService
        {
            get
            {
                if (_LeiService == null)
                {
                    _LeiService = ServiceManager.GetService<ILeistungsvergabeService>();

                    if (_LeiService == null)
                    {
                        throw new Exception("lei service not found.");
                    }
                }

                return _LeiService;
            }
        }

        /// <summary>
        /// Unlike the other service properties, this one does not throw when the service is
        /// missing. It caches and returns whatever ServiceManager gives, possibly null.
        /// HasIvScheinAccountedLeistungen checks for that case and returns true.
        /// </summary>
        private IHausarztPlusService _HaService;
        private IHausarztPlusService HaService
        {
            get
            {
                if (_HaService == null)
                {
                    _HaService = ServiceManager.GetService<IHausarztPlusService>();
                }

                return _HaService;
            }
        }

        /// <summary>
        /// The _Initialization flag is a local variable to state if the current search action is caused by
        /// direct user action (clicking the search button or pressing enter while the textbox has focus) or
        /// to initialize the scheine list for the current default gebuehrenordnung.
        /// We must differentiate... If initializing the scheine list, the first schein item must not be selected
        /// because otherwise focus will be set to the scheinliste what's not wanted
        /// while initializing of course.
        /// </summary>
        private Boolean _Initialization = true;


        /// <summary>
        /// Konstruktor
        /// </summary>
        public ScheinManagementControl()
        {
            //Initialisierung Designer
            InitializeComponent();

            //Ereignisanmeldung
            SmService.ScheinAdded += ScheinService_ScheinAdded;
            // These subscriptions touch SmService inside the constructor, so the Schein service
            // must already be registered when the control is constructed, or the getter throws.
            // Dispose detaches the same five handlers.
            SmService.ScheinUpdated += ScheinService_ScheinUpdated;
            SmService.ScheinDeleted += ScheinService_ScheinDeleted;
            SmService.ScheinReactivated += ScheinService_ScheinReactivated;
            SmService.ScheinResetForReaccounting += SmService_ScheinResetForReaccounting;

            // The practice fee service is optional. The handler is attached only when the service
            // resolves, and Dispose resolves it again to detach the handler in the same way.
            IPracticeFeeService oPmemService = ServiceManager.GetService<IPracticeFeeService>();
            if (oPmemService != null)
            {
                oPmemService.PracticeFeeUpdated += PracticeFeeService_PracticeFeeUpdated;
            }

            // Replaces the designer resource captions with SR strings, looked up by tool key. The
            // keys must match those created in InitializeComponent. AccountingModeChanged and
            // BeforeToolDropdown later overwrite the caption of buttonToolDeactivateSchein.
            ultraToolbarsManager1.Tools["buttonToolNewSchein"].SharedProps.Caption = SR.ScheinManagement_NewSchein;
            ultraToolbarsManager1.Tools["buttonToolChangeSchein"].SharedProps.Caption = SR.ScheinManagement_ChangeSchein;
            ultraToolbarsManager1.Tools["buttonToolTerminateSchein"].SharedProps.Caption = SR.ScheinManagement_TerminateSchein;
            ultraToolbarsManager1.Tools["buttonToolDeleteSchein"].SharedProps.Caption = SR.ScheinManagement_DeleteSchein;
            ultraToolbarsManager1.Tools["popupMenuToolMoveContentToSchein"].SharedProps.Caption = SR.ScheinManagement_MoveContent;
            ultraToolbarsManager1.Tools["buttonToolPostponeSchein"].SharedProps.Caption = SR.ScheinManagement_PostponeSchein;
            ultraToolbarsManager1.Tools["buttonToolDeactivateSchein"].SharedProps.Caption = SR.ScheinManagement_DeactivateSchein;
            ultraToolbarsManager1.Tools["buttonToolReactivateSchein"].SharedProps.Caption = SR.ScheinManagement_ReactivateSchein;
            ultraToolbarsManager1.Tools["buttonToolReaccountSchein"].SharedProps.Caption = SR.ScheinManagement_ReaccountSchein;

            // These events are subscribed through the type name and fire for any patient. Both
            // handlers therefore compare e.PatientId with the current patient before reloading.
            DiagnosesAcountableDialog.DiagnosesChanged += DiagnosesAcountableDialog_DiagnosesChanged;
            PermanentDiagnosesBlockActivationControl.DiagnosesChanged += PermanentDiagnosesBlockActivationControl_DiagnosesChanged;

            // All five accounting-mode radio buttons share one handler. Switching between two
            // buttons raises CheckedChanged on both, and AccountingModeChanged returns early for
            // the one being unchecked, so the search runs once.
            this.rbGKV.CheckedChanged += new EventHandler(this.AccountingModeChanged);
            this.rbWELDELOR.CheckedChanged += new EventHandler(this.AccountingModeChanged);
            this.rbPrivat.CheckedChanged += new EventHandler(this.AccountingModeChanged);
            this.rbIGEL.CheckedChanged += new EventHandler(this.AccountingModeChanged);
            this.rbBG.CheckedChanged += new EventHandler(this.AccountingModeChanged);
        }


        /// <summary>
        /// Detaches the service handlers while the cached references are still set. Once the fields
        /// are nulled, any later access to a service property would resolve the service again from
        /// ServiceManager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //Ereignisanmeldung zuruecknehmen
            SmService.ScheinAdded -= ScheinService_ScheinAdded;
            SmService.ScheinUpdated -= ScheinService_ScheinUpdated;
            SmService.ScheinDeleted -= ScheinService_ScheinDeleted;
            SmService.ScheinReactivated -= ScheinService_ScheinReactivated;
            SmService.ScheinResetForReaccounting -= SmService_ScheinResetForReaccounting;

            IPracticeFeeService oPmemService = ServiceManager.GetService<IPracticeFeeService>();
            if (oPmemService != null)
            {
                oPmemService.PracticeFeeUpdated -= PracticeFeeService_PracticeFeeUpdated;
            }

            // PatientUpdated was attached in OnLoad rather than in the constructor, so it is
            // detached here together with the others.
            PmService.PatientUpdated -= PatientService_PatientUpdated;

            _HaService = null;
            _LeiService = null;
            _PhrService = null;
            _PmService = null;
            _SmService = null;
            _UmService = null;

            // The toolbar handlers were attached in InitializeComponent. Detaching them keeps
            // clicks from reaching the control while it is torn down.
            ultraToolbarsManager1.ToolClick -= UltraToolbarsManager1_ToolClick;
            ultraToolbarsManager1.BeforeToolDropdown -= UltraToolbarsManager1_BeforeToolDropdown;

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Patches the row whose ScheinId matches the updated fee, instead of reloading the whole
        /// list. It stores the new fee on that row's ScheinData and refills the same ListViewItem
        /// in place, so its position and selection stay. Only the first matching row is updated.
        /// </summary>
        private void PracticeFeeService_PracticeFeeUpdated(object sender, PracticeFeeEventArgs e)
        {
            if (e.PracticeFee == null)
            {
                return;
            }

            foreach (ListViewItem item in lv_Scheine.Items)
            {
                // The type test skips rows whose Tag is not a ScheinData before the cast reads
                // Schein.ScheinId.
                if (item.Tag is ScheinData && ((ScheinData)item.Tag).Schein.ScheinId == e.PracticeFee.ScheinId)
                {
                    ((ScheinData)item.Tag).PracticeFee = e.PracticeFee;

                    // An IV Schein gets its complete data reloaded, which replaces the Tag with a
                    // fresh ScheinData. The fee assigned just above is then superseded by what the
                    // service returns.
                    if (((ScheinData)item.Tag).Schein is IvSchein)
                    {
                        // The legacy Schein service is IDisposable, so it is resolved per call and
                        // disposed by the using block. The same pattern appears wherever
                        // GetCompleteScheinData(s) or GetFilteredScheinDataList is called.
                        using (Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService oScheinManagementService = Dorrezo
                                                                                                                                           .Common
                                                                                                                                           .Services.ServiceManager
                                                                                                                                           .GetService
                            <Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
                        {
                            item.Tag = oScheinManagementService.GetCompleteScheinData(((ScheinData)item.Tag).Schein, null);
                        }
                    }

                    // Rewrites the existing item's subitems and Tag, then stops, because ScheinIds
                    // identify one row.
                    GetListViewItemFromSchein(item.Tag as ScheinData, item);
                    break;
                }
            }

            // With no row selected, the detail panel shows nothing that the fee change could
            // affect.
            if (lv_Scheine.SelectedItems.Count == 0)
            {
                return;
            }

            // Re-runs the detail refresh only when the fee belongs to the selected Schein, so the
            // fee label and tooltip pick up the new state.
            if (((ScheinData)lv_Scheine.SelectedItems[0].Tag).Schein.ScheinId == e.PracticeFee.ScheinId)
            {
                Lv_Scheine_SelectedIndexChanged(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Runs the initial search through SetGebOrdSelection while _Initialization is still true,
        /// so RequestScheine does not select the first row. The date editors are set to today only
        /// after that search. This does not matter for the first search, because the no-time-filter
        /// radio button is checked in the designer.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Checking a radio button here raises CheckedChanged, which calls
            // AccountingModeChanged, which calls SearchScheine. If no mode is enabled, nothing is
            // checked and the list stays empty.
            SetGebOrdSelection();
            
            dte_DateFrom.Value = DateTime.Today;
            dte_DateTo.Value = DateTime.Today;

            // Subscribed here rather than in the constructor. Dispose detaches it.
            PmService.PatientUpdated += PatientService_PatientUpdated;


            lv_Scheine.Select();

            // When the search found no rows, focus goes to the first radio button that is both
            // enabled and checked, tried in the fixed order GKV, WELDELOR, Privat, IGEL, BG. If
            // none qualifies, focus goes to the search button.
            if (lv_Scheine.Items.Count == 0)
            {
                if (rbGKV.Enabled && rbGKV.Checked)
                {
                    rbGKV.Focus();
                }
                else if (rbWELDELOR.Enabled && rbWELDELOR.Checked)
                {
                    rbWELDELOR.Focus();
                }
                else if (rbPrivat.Enabled && rbPrivat.Checked)
                {
                    rbPrivat.Focus();
                }
                else if (rbIGEL.Enabled && rbIGEL.Checked)
                {
                    rbIGEL.Focus();
                }
                else if (rbBG.Enabled && rbBG.Checked)
                {
                    rbBG.Focus();
                }
                else
                {
                    btn_Search.Select();
                    btn_Search.Focus();
                }
            }

            // From here on, every search selects its first result, which raises
            // SelectedIndexChanged and fills the detail panel.
            _Initialization = false;
        }

        /// <summary>
        /// Finds the schein with the given id in the list and selects it.
        /// </summary>
        /// <param name="scheinId"></param>
        /// <returns></returns>
        public Boolean SetSelectedSchein(Int64 scheinId)
        {
            // Linear scan by ScheinId. On the first match it focuses the list and selects the row;
            // because MultiSelect is false, selecting the row deselects any other. It returns
            // false when the Schein is not among the rows currently listed, for example when the
            // active mode or status filter excluded it.
            foreach (ListViewItem item in lv_Scheine.Items)
            {
                if (item.Tag is ScheinData && ((ScheinData)item.Tag).Schein.ScheinId == scheinId)
                {
                    lv_Scheine.Focus();
                    lv_Scheine.Select();
                    item.Selected = true;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Maps the Schein's type to the accounting mode whose list would contain it. Five
        /// statutory types map to Gesetzlich, and IvSchein, PrivatSchein, IGel and BG each map to
        /// their own mode. Any ScheinType not listed leaves None, and the method returns without
        /// selecting.
        /// </summary>
        internal void SetSelectedSchein(Schein schein)
        {
            Dorrezo.Evlerio.Security.AccountingMode gebOrdngType = Dorrezo.Evlerio.Security.AccountingMode.None;

            switch (schein.ScheinType)
            {
                case ScheinType.AmbulanteBehandlung:
                case ScheinType.BelegaerztlicheBehandlung:
                case ScheinType.Ueberweisung:
                case ScheinType.Notfall:
                case ScheinType.Ballungsraumgebuehren:
                    gebOrdngType = Dorrezo.Evlerio.Security.AccountingMode.Gesetzlich;
                    break;
                case ScheinType.IvSchein:
                    gebOrdngType = Dorrezo.Evlerio.Security.AccountingMode.IV;
                    break;
                case ScheinType.PrivatSchein:
                    gebOrdngType = Dorrezo.Evlerio.Security.AccountingMode.Privat;
                    break;
                case ScheinType.IGel:
                    gebOrdngType = Dorrezo.Evlerio.Security.AccountingMode.IGEL;
                    break;
                case ScheinType.BG:
                    gebOrdngType = Dorrezo.Evlerio.Security.AccountingMode.BG;
                    break;
            }

            if (gebOrdngType == Dorrezo.Evlerio.Security.AccountingMode.None)
            {
                return;
            }

            // When the modes differ, the call with true only moves focus to the accounting radio
            // button that is currently checked. The id lookup then runs against the rows already
            // in the list.
            if (GetCurrentlySelectedAccMode(false) != gebOrdngType)
            {
               GetCurrentlySelectedAccMode(true);
            }
            this.SetSelectedSchein(schein.ScheinId);
        }

        /// <summary>
        /// Collects the distinct accounting kinds of the selected cost center, enables the matching
        /// radio buttons that the license allows, and then checks one of them as the default for
        /// this patient. Apart from BG, this method only ever enables buttons.
        /// </summary>
        private void SetGebOrdSelection()
        {
            List<AccountingMode> aGebOrdngs = new List<Dorrezo.Evlerio.Security.AccountingMode>();

            // Copies AbrechnungsInfos into a new list before iterating. GetSelectedCostCenter is
            // called again further down for the user check and for the id.
            List<AbrechnungsInfo> lstGebOrdngs = new List<AbrechnungsInfo>(UmService.GetSelectedCostCenter().AbrechnungsInfos);

            foreach (AbrechnungsInfo gebOrdng in lstGebOrdngs)
            {
                // Several AbrechnungsInfos can share one AbrechnungsArt. The Contains test keeps
                // each mode once, for example Gesetzlich, Gesetzlich, Privat becomes Gesetzlich,
                // Privat.
                if (aGebOrdngs.Contains(gebOrdng.AbrechnungsArt) == false)
                {
                    aGebOrdngs.Add(gebOrdng.AbrechnungsArt);
                }
            }

            aGebOrdngs.Sort();

            // Counts the buttons enabled by this call. If it stays zero, no default is checked and
            // therefore no search starts.
            Int32 iEnabled = 0;

            //Alle möglichen Gebührenordnungen aufzählen
            foreach (AccountingMode gebOrdng in aGebOrdngs)
            {
                switch (gebOrdng)
                {
                    case AccountingMode.Gesetzlich:
                        rbGKV.Enabled = true;
                        iEnabled += 1;
                        break;
                    case AccountingMode.Privat:
                        // Privat and IGEL are both gated by the same MODULE_GOAE license function.
                        if (FeatureProvider.hasFunction(AppClientLicenseFunction.MODULE_GOAE))
                        {
                            rbPrivat.Enabled = true;
                            iEnabled += 1;
                        }
                        break;
                    case AccountingMode.IGEL:
                        if (FeatureProvider.hasFunction(AppClientLicenseFunction.MODULE_GOAE))
                        {
                            rbIGEL.Enabled = true;
                            iEnabled += 1;
                        }
                        break;
                    case AccountingMode.BG:
                        // BG needs both the BG license and the current user's BG access on this
                        // cost center. If either is missing, the button is explicitly disabled.
                        if (FeatureProvider.hasFunction(AppClientLicenseFunction.Modul_BG) && UmService.GetSelectedCostCenter().GetAccountigAccessForUser(World.Instance.CurrentUser).HatZugriffBG == true)
                        {
                            rbBG.Enabled = true;
                            iEnabled += 1;
                        }
                        else
                        {
                            rbBG.Enabled = false;
                        }
                        break;
                    case AccountingMode.IV:
                        if (FeatureProvider.hasFunction(AppClientLicenseFunction.HAUSARZTPLUS_WELDELOR_CLIENT))
                        {
                            rbWELDELOR.Enabled = true;
                            iEnabled += 1;
                        }
                        break;
                }
            }

            //Die aktive Gebührenordnung markieren
            if (iEnabled > 0)
            {
                // Stays Unknown when the patient has no insurance card, so none of the
                // insurance-type branches below match and only the enabled-button fallbacks can
                // apply.
                InsuranceTypes type = InsuranceTypes.Unknown;

                Boolean hasParticipation = false;
                long sgid = UmService.GetSelectedCostCenter().ID;

                if (this._Patient.GetKvk() != null)
                    type = this._Patient.GetKvk().InsuranceType;

                // The participation query runs only for a GKV-insured patient when the cost center
                // offers IV, so HaService is not called otherwise.
                if (aGebOrdngs.Contains(AccountingMode.IV) && type.Equals(InsuranceTypes.GesetzlicheKrankenkasse))
                {
                    var participationList = this.HaService.GetCurrentPatientParticipations(this._Patient, sgid);

                    hasParticipation |= (participationList != null && participationList.Count > 0);
                }

                // Precedence: an IV participation wins, then GKV, BG and private insurance
                // matching the card, then the first enabled button among GKV, WELDELOR and Privat.
                // For example, a GKV patient without participation gets rbGKV. Setting Checked on
                // a button that is already checked raises no CheckedChanged, so in that case no
                // new search starts.
                if (FeatureProvider.hasFunction(AppClientLicenseFunction.HAUSARZTPLUS_WELDELOR_CLIENT) && aGebOrdngs.Contains(AccountingMode.IV)
                    && type.Equals(InsuranceTypes.GesetzlicheKrankenkasse) && hasParticipation)
                {
                    // Check if the patient has a HEVG participation then set standard filter to HEVG
                    rbWELDELOR.Checked = true;
                }
                else if (aGebOrdngs.Contains(AccountingMode.Gesetzlich) && type.Equals(InsuranceTypes.GesetzlicheKrankenkasse))
                {
                    rbGKV.Checked = true;
                }
                else if (aGebOrdngs.Contains(AccountingMode.BG) && type.Equals(InsuranceTypes.BerufsgenossenschaftlicheHeilfuersorge))
                {
                    rbBG.Checked = true;
                }
                else if (aGebOrdngs.Contains(AccountingMode.Privat) && type.Equals(InsuranceTypes.privateKrankenversicherung))
                {
                    rbPrivat.Checked = true;
                }
                else if (rbGKV.Enabled)
                {
                    rbGKV.Checked = true;
                }
                else if (rbWELDELOR.Enabled)
                {
                    rbWELDELOR.Checked = true;
                }
                else if (rbPrivat.Enabled)
                {
                    rbPrivat.Checked = true;
                }

            }
        }

        /// <summary>
        /// Ignores updates for other patients. For this patient it adopts the new Patient object,
        /// reloads every listed Schein, and repaints the details if a row is still selected.
        /// </summary>
        private void PatientService_PatientUpdated(Object sender, PatientUpdatedEventArgs e)
        {
            if (e.Patient == null || e.PatientID != PatientID)
            {
                return;
            }

            _Patient = e.Patient;

            RefreshScheinListe();

            if (lv_Scheine.SelectedItems.Count == 0)
            {
                return;
            }

            Lv_Scheine_SelectedIndexChanged(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Reloads the Scheine already shown, without re-running the search filter. It collects
        /// their Schein objects, remembers the selected row, clears the list, asks the legacy
        /// service for complete data for the same Scheine, and selects the remembered id again.
        /// BeginUpdate and EndUpdate bracket the rebuild, with EndUpdate in the finally block so
        /// drawing resumes even if the service throws.
        /// </summary>
        private void RefreshScheinListe()
        {
            lv_Scheine.BeginUpdate();

            try
            {
                //Gibt die in der ListView angezeigten Scheine mittels SmService erneut aus.
                ScheinData selected = null;

                List<Schein> myList = new List<Schein>();
                foreach (ListViewItem item in lv_Scheine.Items)
                {
                    ScheinData scheinData = item.Tag as ScheinData;
                    if (scheinData != null && scheinData.Schein != null)
                    {
                        myList.Add(scheinData.Schein);
                    }
                    //merken fuer Reselektion
                    if (item.Selected)
                        selected = scheinData;
                }

                // Clearing the list drops the selection. That is why the selected ScheinData was
                // saved above for reselection by id.
                lv_Scheine.Items.Clear();

                using (Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService serviceScheine
                    = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
                {
                    foreach (ScheinData scheinData in serviceScheine.GetCompleteScheinDatas(myList.ToArray()))
                    {
                        ListViewItem item = GetListViewItemFromSchein(scheinData);
                        lv_Scheine.Items.Add(item);
                    }
                }


                // Reselection matches by ScheinId, because the reloaded ScheinData objects are new
                // instances.
                if (selected != null)
                {
                    //Schein wieder selektieren
                    foreach (ListViewItem item in lv_Scheine.Items)
                    {
                        ScheinData scheinData = item.Tag as ScheinData;


                        // Selecting the row raises SelectedIndexChanged, which repaints the detail
                        // panel with the reloaded data.
                        if (scheinData != null && scheinData.Schein.ScheinId == selected.Schein.ScheinId)
                        {
                            item.Selected = true;
                            break;
                        }
                    }
                }
            }
            finally
            {
                lv_Scheine.EndUpdate();
            }
        }

        /// <summary>
        /// Maps the checked status radio button to a ScheinViewFilter. The single-pass loop only
        /// lets break skip the remaining tests. When none of the five tested buttons is checked,
        /// which is the case when rb_AllScheine is checked, it returns All.
        /// </summary>
        private ScheinViewFilter GetCurrentlySelectedFilter()
        {
            ScheinViewFilter viewType = ScheinViewFilter.All;

            for (Int32 i = 0; i < 1; i++)
            {
                //Select the toggle state
                if (rb_OpenScheine.Checked)
                {
                    viewType = ScheinViewFilter.Open;
                    break;
                }
                if (rb_AccountedScheine.Checked)
                {
                    viewType = ScheinViewFilter.Accounted;
                    break;
                }
                if (rb_postponedScheine.Checked)
                {
                    viewType = ScheinViewFilter.PostPoned;
                    break;
                }

                if (rb_DeactivatedScheine.Checked)
                {
                    viewType = ScheinViewFilter.Deactivated;
                    break;
                }
                if (rb_DeletedScheine.Checked)
                {
                    viewType = ScheinViewFilter.Deleted;
                    break;
                }
            }

            return viewType;
        }

        //Wird betätigt, wenn "Holen" Button gedrückt wird
        private void Btn_Search_Click(System.Object sender, EventArgs e)
        {
            // A click raised while the UltraButton itself lacks focus, such as an accept-button
            // click after Enter, opens the selected Schein if the list has focus and otherwise
            // does nothing. Only a click on the focused button, or a call with another sender,
            // starts a search.
            if (sender is UltraButton && !((UltraButton)sender).ContainsFocus)
            {
                if (lv_Scheine.ContainsFocus)
                {
                    Lv_Scheine_DoubleClick(lv_Scheine, e);
                    return;
                }
            }
            else
            {
                this.SearchScheine();
            }
        }

        /// <summary>
        /// Clears only the detail panel, reads the filter, mode and time range from the controls,
        /// and runs RequestScheine with the search button disabled and a wait cursor shown. Both
        /// are restored after RequestScheine returns.
        /// </summary>
        private void SearchScheine()
        {
            ClearScheinList();

            ScheinViewFilter currentFilter = this.GetCurrentlySelectedFilter();
            AccountingMode currentAccountingMode = this.GetCurrentlySelectedAccMode(false);


            btn_Search.Enabled = false;
            Cursor = Cursors.WaitCursor;

            Int64 patientId = this.PatientID;
            // The cost center is read fresh on every search, so a change of cost center takes
            // effect at the next search.
            Int64 currentCostCenterId = this.UmService.GetSelectedCostCenter().ID;

            AccountingMode accMode = currentAccountingMode;
            ScheinViewFilter filter = currentFilter;

            // Only one time criterion is sent. With rb_Quarter checked, the quarter value is sent
            // and the dates are null; with rb_Date checked, both dates are sent; with the
            // no-time-filter button checked, all three are null.
            Int32? quarter = rb_Quarter.Checked ? (Int32)quarterSelection.SelectedValue : (Int32?)null;
            DateTime? minDate = rb_Date.Checked ? (DateTime?)dte_DateFrom.Value : null;
            DateTime? maxDate = rb_Date.Checked ? (DateTime?)dte_DateTo.Value : null;

            // Mode and filter are passed on as the local copies taken above. RequestScheine casts
            // them to Int32 for the legacy service.
            RequestScheine(patientId, currentCostCenterId, accMode, filter, quarter, minDate, maxDate);

            Cursor = Cursors.Default;
            btn_Search.Enabled = true;
        }

        /// <summary>
        /// Asks the legacy service for the filtered ScheinData array and rebuilds lv_Scheine from
        /// it. A null result returns before the list is touched, so the rows of the previous search
        /// stay.
        /// </summary>
        private void RequestScheine(Int64 patientID, Int64 surgeryId, AccountingMode gebOrdng, ScheinViewFilter filter, Int32? quarter, DateTime? minDate, DateTime? maxDate)
        {
            Beo.ScheinManagement.ScheinData[] scheinDatas = null;

            using (Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService serviceScheine
                = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
            {
                // Mode and filter travel as their Int32 enum values, so their numeric order must
                // match what the service expects.
                scheinDatas = serviceScheine.GetFilteredScheinDataList(patientID, surgeryId, (Int32)filter, (Int32)gebOrdng, quarter, minDate, maxDate);
            }

            if (scheinDatas == null)
            {
                return;
            }

            lv_Scheine.BeginUpdate();

            try
            {
                // The list is cleared only after a non-null result has arrived.
                lv_Scheine.Items.Clear();

                foreach (ScheinData scheinData in scheinDatas)
                {
                    ListViewItem item = GetListViewItemFromSchein(scheinData);
                    lv_Scheine.Items.Add(item);
                }

                if (lv_Scheine.Items.Count > 0)
                {
                    // Sorts through SortedListView.SortColumns with fixed arguments, whatever the
                    // accounting mode is.
                    this.lv_Scheine.SortColumns(2, 2, false); // Besser wäre eine Abfrage auf die Sortierung

                    // During initialization no row is selected, so the first search does not pull
                    // focus and does not fill the details. Afterwards, selecting row 0 raises
                    // SelectedIndexChanged and fills the detail panel for it.
                    if (!_Initialization)
                    {
                        lv_Scheine.Items[0].Selected = true;
                    }

                    //Focus auf Scheinliste setzen = Tabfolge
                    lv_Scheine.Focus();
                }
            }
            finally
            {
                lv_Scheine.EndUpdate();
            }
        }

        /// <summary>
        /// Returns the Schein's ValidUntil, converted to a nullable value, and throws
        /// ArgumentNullException when the Schein is null. The kvk argument is not read.
        /// </summary>
        private DateTime? GetMinValidUntilDateFromSchein(Schein schein, KVK kvk)
        {
            if (schein == null)
            {
                throw new ArgumentNullException("schein");
            }
            return schein.ValidUntil;
        }

        //Gibt die Infos für die Scheinansicht aus
        private void GetListViewItemFromSchein(ScheinData scheinData, ListViewItem item)
        {
            //Datatype für schein, kvk, diagnoses and performances is filled in
            //all other will be empty. This is necessary, because diagnoses and performances could be
            //added during the automatic reaccouting of schein.

            if (scheinData == null)
            {
                throw new ArgumentNullException("scheinData");
            }

            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // Clears the subitems first, so an item reused by
            // PracticeFeeService_PracticeFeeUpdated is filled from scratch. The subitems added
            // below must follow the column order that InitialzeScheinList creates for the current
            // mode.
            item.SubItems.Clear();

            // The first column shows nothing when there are no Schein errors, and otherwise
            // "!(n)". For example, three errors show as "!(3)".
            if (scheinData.ScheinErrors.Count == 0)
            {
                item.Text = String.Empty;
            }
            else
            {
                item.Text = String.Format("!({0})", scheinData.ScheinErrors.Count);
            }

            //ScheinId
            item.SubItems.Add(scheinData.Schein.ScheinId.ToString());

            //Gültigkeit
            if (!(scheinData.Schein is PrivatSchein) && !(scheinData.Schein is BGSchein) && !(scheinData.Schein is IGELSchein))
            {
                // ValidFrom is added only for types other than Privat, BG and IGEL. This matches
                // the nine-column layout that InitialzeScheinList builds when its withValidity
                // flag is true.
                item.SubItems.Add(scheinData.Schein.ValidFrom.ToShortDateString());
            }

            //Scheinart
            if (scheinData.Schein is PrivatSchein)
            {
                // Privat, IGEL, BG and DMP Scheine show the display text of their ScheinType, and
                // an IV Schein shows its contract name. All other Scheine get the composite text
                // built in the else branch.
                item.SubItems.Add(ContainerTools.GetDisplayText(scheinData.Schein.ScheinType));
            }
            else if (scheinData.Schein is IGELSchein)
            {
                item.SubItems.Add(ContainerTools.GetDisplayText(scheinData.Schein.ScheinType));
            }
            else if (scheinData.Schein is BGSchein)
            {
                item.SubItems.Add(ContainerTools.GetDisplayText(scheinData.Schein.ScheinType));
            }
            else if (scheinData.Schein is IvSchein)
            {
                item.SubItems.Add(scheinData.ContractName);
            }
            else if (scheinData.Schein is DmpKostenerstattung)
            {
                item.SubItems.Add(ContainerTools.GetDisplayText(scheinData.Schein.ScheinType));
            }
            else
            {
                // Fixed list of VKNR values that the " (Corona)" suffix is compared against. It is
                // rebuilt on every call, and the repeated entries do not change the result of
                // Contains.
                List<String> CoronaKVNR = new List<string>()
                {
                    "71800",
                    "71801",
                    "61900",
                    "48850",
                    "38825",
                    "98999",
                    "48850",
                    "40810",
                    "38820",
                    "38820"
                };

                var bld = new StringBuilder();
                bld.Append(ContainerTools.GetDisplayText(scheinData.Schein.ScheinType));
                // The suffix is added only when the card exists, is not visible, and its VKNR is
                // in the list above.
                if (scheinData.Kvk != null && !scheinData.Kvk.Visible && CoronaKVNR.Contains(scheinData.Kvk.VKNR))
                    bld.Append(" (Corona)");

                // Appends "/" and the FK4239 display text, giving "type text/FK4239 text", or
                // "type text (Corona)/FK4239 text" when the suffix applies.
                bld.Append("" + "/" + ContainerTools.GetDisplayText(scheinData.Schein.FK4239));


                item.SubItems.Add(bld.ToString());
            }

            if (!(scheinData.Schein is PrivatSchein) && !(scheinData.Schein is IGELSchein) && !(scheinData.Schein is BGSchein))
            {
                // ValidUntil is added for the same types as ValidFrom, keeping the column count
                // consistent with the withValidity layout.
                var minValidUntil = GetMinValidUntilDateFromSchein(scheinData.Schein, scheinData.Kvk);

                if (minValidUntil != null)
                {
                    item.SubItems.Add(((DateTime)minValidUntil).ToShortDateString());
                }
                else
                {
                    item.SubItems.Add(string.Empty);
                }
            }

            //Versichertentyp
            if (!(scheinData.Schein is PrivatSchein) && !(scheinData.Schein is BGSchein) && !(scheinData.Schein is IGELSchein))
            {
                // FK4106 fills the KTAB column and, like the two date columns, is skipped for
                // Privat, BG and IGEL.
                item.SubItems.Add(ContainerTools.GetDisplayText(scheinData.Schein.FK4106));
            }

            //Fallart
            if (scheinData.Schein is PrivatSchein || scheinData.Schein is IGELSchein)
            {
                // For Privat and IGEL Scheine, an empty KVName falls back to the SR private label.
                // Every other type shows KVName as it is. Kvk is read here without a null check,
                // so each ScheinData reaching this point needs a card.
                if (string.IsNullOrEmpty(scheinData.Kvk.KVName))
                {
                    item.SubItems.Add(SR.ScheinManagement_Private);
                }
                else
                {
                    item.SubItems.Add(scheinData.Kvk.KVName);
                }
            }
            else
            {
                item.SubItems.Add(scheinData.Kvk.KVName);
            }

            // Status starts as Open. It changes only for an accounted Schein that has an
            // AccountedDate, and what it changes to depends on the time of day of that date.
            String status = SR.ScheinManagement_Open;

            if (scheinData.Schein.Accounted)
            {
                if (scheinData.Schein.AccountedDate != null)
                {
                    // For these classes, a midnight timestamp means Closed and any other time
                    // means Accounted. DeactivateScheine stamps these Scheine with DateTime.Today,
                    // which is midnight, so deactivating one shows Closed.
                    if (scheinData.Schein is BGSchein || scheinData.Schein is PrivatSchein || scheinData.Schein is IGELSchein || scheinData.Schein is AmbulanteBehandlung || scheinData.Schein is BelegaerztlicheBehandlung || scheinData.Schein is NotfallSchein || scheinData.Schein is Ueberweisung)
                    {
                        status = scheinData.Schein.AccountedDate.Value.TimeOfDay != new TimeSpan(0, 0, 0) ? SR.ScheinMgtListHeader_Accounted : SR.ScheinMgtListHeader_Closed;
                    }
                    else if (scheinData.Schein is IvSchein || scheinData.Schein is DmpKostenerstattung)
                    {
                        // For IV and DMP Scheine the meaning is reversed, and DeactivateScheine
                        // stamps them with DateTime.Now. For example, an IV Schein deactivated in
                        // the afternoon carries a non-midnight time and shows Closed.
                        status = scheinData.Schein.AccountedDate.Value.TimeOfDay != new TimeSpan(0, 0, 0) ? SR.ScheinMgtListHeader_Closed : SR.ScheinMgtListHeader_Accounted;
                    }
                }
            }

            item.SubItems.Add(status);

            //Vorgemerkt
            item.SubItems.Add(scheinData.Schein is DmpKostenerstattung ? string.Empty : (scheinData.Schein.Postpone)
                    ? SR.ScheinStatus_Yes
                    : SR.ScheinStatus_No);

            // The Tag is set last. Every handler reads the row's ScheinData back through it, so it
            // must hold the ScheinData the subitems were built from.
            item.Tag = scheinData;
        }

        private ListViewItem GetListViewItemFromSchein(ScheinData scheinData)
        {
            // Same null check as the two-argument overload, which then fills the new item.
            if (scheinData == null)
            {
                throw new ArgumentNullException("scheinData");
            }

            ListViewItem item = new ListViewItem();

            GetListViewItemFromSchein(scheinData, item);

            return item;
        }

        //Schein für Detailansicht ausgewählt
        private void Lv_Scheine_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Any change of selection repaints the whole detail panel from the selected row's
            // ScheinData.
            RefreshListViewDetailsDiag();
        }

        private void RefreshListViewDetailsDiag()
        {
            // With no selection, the detail widgets are cleared. A selected row without a
            // ScheinData Tag returns early and leaves the previous details in place.
            if (lv_Scheine.SelectedItems.Count < 1)
            {
                ClearScheinList();
                return;
            }

            ScheinData oScheinData = lv_Scheine.SelectedItems[0].Tag as ScheinData;
            if (oScheinData == null) return;

            // Cutoff quarter for the referral and inpatient label format. Scheine whose FK4101
            // quarter compares as earlier show FK4209; all others show FK4205, FK4207 and FK4208.
            Quarter oQuarter2011 = new Quarter(QuarterIndex.Second, 2011);


            // Both type-specific labels are emptied first, so types without a case, such as
            // AmbulanteBehandlung, show nothing.
            labelVarContent1.Text = labelVarContent2.Text = string.Empty;

            switch (oScheinData.Schein.ScheinType)
            {
                case ScheinType.AmbulanteBehandlung:
                    break;
                case ScheinType.Ueberweisung:
                    var oueber = oScheinData.Schein as Ueberweisung;
                    if (oueber != null)
                    {
                        // In the later format, each of the three fields contributes its value plus
                        // a line break, or nothing when its text is empty, so empty fields leave
                        // no blank lines.
                        if (new Quarter(oScheinData.Schein.FK4101).CompareTo(oQuarter2011) < 0)
                        {
                            labelVarContent1.Text = String.Format(SR.ScheinDetailsVarContent0102_4209, oueber.FK4209);
                        }
                        else
                        {
                            labelVarContent1.Text = String.Format(SR.ScheinDetailsVarContent0102_4205_0211,
                                                                  string.IsNullOrEmpty(oueber.FK4205.ToString())
                                                                      ? string.Empty
                                                                      : oueber.FK4205 + Environment.NewLine,
                                                                  string.IsNullOrEmpty(oueber.FK4207.ToString())
                                                                      ? string.Empty
                                                                      : oueber.FK4207 + Environment.NewLine,
                                                                  string.IsNullOrEmpty(oueber.FK4208.ToString())
                                                                      ? string.Empty
                                                                      : oueber.FK4208 + Environment.NewLine);
                        }
                        // Shows FK4218, or FK4219 when FK4218 is null or empty.
                        labelVarContent2.Text = String.Format(SR.ScheinDetailsVarContent0102_4218,
                                                              (string.IsNullOrEmpty(oueber.FK4218)
                                                                  ? oueber.FK4219
                                                                  : oueber.FK4218));
                    }
                    break;
                case ScheinType.BelegaerztlicheBehandlung:
                    var oBelegaerzt = oScheinData.Schein as BelegaerztlicheBehandlung;
                    if (oBelegaerzt != null)
                    {
                        if (new Quarter(oScheinData.Schein.FK4101).CompareTo(oQuarter2011) < 0)
                        {
                            labelVarContent1.Text = String.Format(SR.ScheinDetailsVarContent0103_4209, oBelegaerzt.FK4209);
                        }
                        else
                        {
                            labelVarContent1.Text = String.Format(SR.ScheinDetailsVarContent0103_4205_0211,
                                                                  string.IsNullOrEmpty(oBelegaerzt.FK4205.ToString())
                                                                      ? string.Empty
                                                                      : oBelegaerzt.FK4205 + Environment.NewLine,
                                                                  string.IsNullOrEmpty(oBelegaerzt.FK4207.ToString())
                                                                      ? string.Empty
                                                                      : oBelegaerzt.FK4207 + Environment.NewLine,
                                                                  string.IsNullOrEmpty(oBelegaerzt.FK4208.ToString())
                                                                      ? string.Empty
                                                                      : oBelegaerzt.FK4208 + Environment.NewLine);
                        }
                        // The inpatient Schein shows FK4218 with no FK4219 fallback.
                        labelVarContent2.Text = String.Format(SR.ScheinDetailsVarContent0103_4218, oBelegaerzt.FK4218);
                    }
                    break;
                case ScheinType.Notfall:
                    var oNotfallSchein = oScheinData.Schein as NotfallSchein;
                    if (oNotfallSchein != null)
                    {
                        // An emergency Schein fills only the first label, with FK4243.
                        labelVarContent1.Text = String.Format(SR.ScheinDetailsVarContent0104_4243, oNotfallSchein.FK4243);
                    }
                    break;
            }

            listViewDetailsDiag.Items.Clear();

            // Lists at most three diagnoses, and a fourth line "..." when there are more. For
            // example, 5 diagnoses give three lines plus "...", exactly 3 give three lines, and
            // exactly 4 give three lines plus "...".
            if (oScheinData.Diagnosis != null)
            {
                bool isBezAbrrelevant = false;
                if (UmService != null)
                {
                    CostCenterBase kst = UmService.GetSelectedCostCenter();
                    if (kst != null)
                    {
                        // Graying of ordinary diagnoses happens only when the selected cost center
                        // has AKR_Aktiv set.
                        isBezAbrrelevant = kst.AKR_Aktiv;
                    }
                }

                for (Int32 i = 0; i < oScheinData.Diagnosis.Count && i <= 3; i++)
                {
                    if (i == 3)
                    {
                        listViewDetailsDiag.Items.Add("...");
                        break;
                    }

                    // Each line is FK6001, a space, the display text of FK6003, a dot, and FK6100.
                    String text = String.Format("{0} {1}.{2}",
                                                oScheinData.Diagnosis[i].CustomDiagnosis.Diagnosis.FK6001,
                                                ContainerTools.GetDisplayText(oScheinData.Diagnosis[i].FK6003),
                                                oScheinData.Diagnosis[i].CustomDiagnosis.Diagnosis.FK6100);

                    Color color = Color.Black;
                    if (isBezAbrrelevant)
                    {
                        // A diagnosis is grayed when IsDiagnosisAccountable finds a warning for
                        // its id of type DiaRuleCheckMessage, or when the diagnosis is marked as
                        // not relevant for accounting.
                        if (this.IsDiagnosisAccountable(oScheinData.Diagnosis[i].ScheinDiagnosisId, (Int32)ErrorMessageTypes.DiaRuleCheckMessage, oScheinData) == false || oScheinData.Diagnosis[i].IsAbrechnungsrelevant == false)
                        {
                            color = Color.Gray;
                        }
                    }

                    var itm = listViewDetailsDiag.Items.Add(text);
                    itm.ForeColor = color;
                }

                // Permanent diagnoses fill the slots left by ordinary ones, and "..." is added
                // once the list already holds three lines. For example, 2 diagnoses and 5
                // permanent ones give a third line from the first permanent diagnosis, then "...".
                // Unlike ordinary diagnoses, these are grayed whether or not AKR_Aktiv is set.
                if (oScheinData.Diagnosis.Count < 4)
                {
                    for (Int32 i = 0; i < oScheinData.PermanentDiagnosis.Count && i <= (3 - oScheinData.Diagnosis.Count);
                         i++)
                    {
                        if (listViewDetailsDiag.Items.Count == 3)
                        {
                            listViewDetailsDiag.Items.Add("...");
                            break;
                        }

                        // Format: FK3673, the FK3674 display text, a dot, FK6100 of the diagnosis,
                        // then the SR short marker for permanent diagnoses. CustomDiagnosis is
                        // cast to the Diagnosis alias to reach FK6100.
                        String text = String.Format("{0} {1}.{2} {3}",
                                                    oScheinData.PermanentDiagnosis[i].PermanentDiagnosis.FK3673,
                                                    ContainerTools.GetDisplayText(
                                                        oScheinData.PermanentDiagnosis[i].FK3674), 
                                                    ((Diagnosis)oScheinData.PermanentDiagnosis[i].PermanentDiagnosis.CustomDiagnosis).FK6100,
                                                    SR.ScheinManagement_PermanentDiagnosisShort);

                        Color color = Color.Black;
                        if (this.IsDiagnosisAccountable(oScheinData.PermanentDiagnosis[i].PermanentScheinDiagnosisId, (Int32)ErrorMessageTypes.PerDiaRuleCheckMessage, oScheinData) == false || oScheinData.PermanentDiagnosis[i].IsAbrechnungsrelevant == false)
                        {
                            color = Color.Gray;
                        }

                        var itm = listViewDetailsDiag.Items.Add(text);
                        itm.ForeColor = color;
                    }
                }

                // Stretches the single column to the list width minus 5 pixels, with a floor of 4
                // pixels for very narrow lists.
                if (lv_Scheine.Columns.Count > 0)
                {
                    if (listViewDetailsDiag.Width < 5)
                    {
                        listViewDetailsDiag.Columns[0].Width = 4;
                    }
                    else
                    {
                        listViewDetailsDiag.Columns[0].Width = listViewDetailsDiag.Width - 5;
                    }
                }
            }

            listViewDetailsZiff.Items.Clear();

            // Services follow the same rule of three lines, then "...", each shown as "FK5001 -
            // Leistungstext".
            if (oScheinData.Leistungen != null)
            {
                for (Int32 i = 0; i < oScheinData.Leistungen.Count && i <= 3; i++)
                {
                    if (i == 3)
                    {
                        listViewDetailsZiff.Items.Add("...");
                        break;
                    }

                    listViewDetailsZiff.Items.Add(String.Format("{0} - {1}", oScheinData.Leistungen[i].FK5001,
                                                           oScheinData.Leistungen[i].Leistungstext));
                }

                if (lv_Scheine.Columns.Count > 0)
                {
                    if (listViewDetailsZiff.Width < 5)
                    {
                        listViewDetailsZiff.Columns[0].Width = 4;
                    }
                    else
                    {
                        listViewDetailsZiff.Columns[0].Width = listViewDetailsZiff.Width - 5;
                    }
                }
            }



            //Schein - eventuell vorhandene Errors
            listViewDetailsErrors.Items.Clear();
            // Error lines, approval date, fee and creation date are filled only when the
            // ScheinData has a card.
            if (oScheinData.Kvk != null)
            {
                // GetErrorsOfSchein returns at most five strings. This loop shows at most three
                // entries and a "..." line.
                List<String> errors = GetErrorsOfSchein(oScheinData);
                Int32 ZifferLabelEventuallyMore = 0;

                for (Int32 i = 0; i < errors.Count && i <= 3; i++)
                {
                    // ZifferLabelEventuallyMore counts the lines produced from errors that contain
                    // several lines, and i + count reaching 4 stops the list. Trace for errors
                    // ["A\nB", "C", "D"]: A and B are added (count 2), C is added at i=1, and at
                    // i=2 the sum is 4, so "..." is added and the loop ends.
                    if (((ZifferLabelEventuallyMore > 0 && i + ZifferLabelEventuallyMore == 4) || i == 3))
                    {
                        listViewDetailsErrors.Items.Add("...");
                        break;
                    }

                    if (errors[i].Contains(Environment.NewLine))
                    {
                        // Splits on each character of Environment.NewLine and drops empty entries,
                        // so "\r\n" does not produce blank lines. Each part is trimmed before it
                        // is shown.
                        String[] leistungsfehler = errors[i].Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        foreach (String text in leistungsfehler)
                        {
                            if ((ZifferLabelEventuallyMore > 0 && i + ZifferLabelEventuallyMore == 4) || i == 3)
                            {
                                listViewDetailsErrors.Items.Add("...");
                                break;
                            }

                            listViewDetailsErrors.Items.Add(text.Trim());
                            ZifferLabelEventuallyMore += 1;
                        }
                    }
                    else
                    {
                        listViewDetailsErrors.Items.Add(errors[i]);
                    }
                }

                if (lv_Scheine.Columns.Count > 0)
                {
                    if (listViewDetailsErrors.Width < 5)
                    {
                        listViewDetailsErrors.Columns[0].Width = 4;
                    }
                    else
                    {
                        listViewDetailsErrors.Columns[0].Width = listViewDetailsErrors.Width - 5;
                    }
                }

                //Freigabedatum
                labelApprovalDate.Text = oScheinData.Kvk.IsApproved && oScheinData.Kvk.ApprovalDate != null ? oScheinData.Kvk.ApprovalDate.Value.ToShortDateString() : string.Empty;

                //Praxisgebuehr anzeigen (IV)? Es wird vorausgesetzt, dass alte Einschreibungen keine Praxisgebuehr mehr haben sollen (IntegratedCareContract.hasPraxisFee ist false)
                bool showPracFee = true;
                // Only Scheine whose ValidFrom is before the fixed cutoff built here can show the
                // fee. Non-IV Scheine keep the default true. An IV Schein needs its contract,
                // looked up by surgery, contract name and creation date, to report a fee on that
                // creation date. A contract that cannot be found hides the fee, as does any Schein
                // valid from the cutoff on.
                if (oScheinData.Schein.ValidFrom < new DateTime(2013, 1, 1))
                {
                    if (oScheinData.Schein is IvSchein)
                    {
                        Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract oContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(oScheinData.Schein.SurgeryId, ((IvSchein) oScheinData.Schein).PatientParticipation.IdentifyingContractName, oScheinData.Schein.CreationDate);
                       if (oContract != null)
                       {
                           showPracFee = oContract.hasPraxisFee(oScheinData.Schein.CreationDate);
                       }
                       else
                       {
                           showPracFee = false;
                       }
                    }
                }
                else
                {
                    showPracFee = false;
                }

                //show or hide PracticeFee controls
                if (showPracFee == false)
                {
                    l_SurgeryFee.Visible = labelSurgeryFeeValue.Visible = false;
                }
                else
                {
                    // Passes the ScheinData's own fee. GetPracticeFeeSate would fall back to the
                    // same fee if it were null, so both routes give the same value.
                    l_SurgeryFee.Visible = labelSurgeryFeeValue.Visible = true;
                    //load and show text
                    GetPracticeFeeSate(oScheinData, oScheinData.PracticeFee);
                }

                // Schein erstellt am
                l_ScheinCreateDate.Text = oScheinData.Schein.CreationDate.ToShortDateString();
            }
        }

        //Eingabe löschen, wenn abgebrochen wird
        private void ClearScheinList()
        {
            // Clears only the detail panel; the rows of lv_Scheine stay. SearchScheine calls it
            // before a new search, and the detail refresh calls it when nothing is selected.
            listViewDetailsDiag.Items.Clear();
            listViewDetailsZiff.Items.Clear();
            listViewDetailsErrors.Items.Clear();
            labelVarContent1.Text = string.Empty;
            labelVarContent2.Text = string.Empty;
            labelApprovalDate.Text = string.Empty;
            labelSurgeryFeeValue.Text = string.Empty;
            l_ScheinCreateDate.Text = string.Empty;
        }

        //Ausgewählten Schein anzeigen, wenn auf einen Eintrag Doppelklicken wird
        private void Lv_Scheine_DoubleClick(System.Object sender, System.EventArgs e)
        {
            // Does nothing without a selected ScheinData. The parameters are never read, which is
            // why the toolbar can call this handler with nulls and Btn_Search_Click can call it
            // with the list as sender.
            if (lv_Scheine.SelectedItems.Count < 1 || !(lv_Scheine.SelectedItems[0].Tag is ScheinData))
            {
                return;
            }

            ScheinData scheinData = lv_Scheine.SelectedItems[0].Tag as ScheinData;

            // The edit form is shown modally with this control as owner, and only if the returned
            // form is not already disposed.
            Form form = SmService.GetEditScheinForm(scheinData.Schein, scheinData.Kvk, _Patient);
            if (!form.IsDisposed)
            {
                var formResult = form.ShowDialog(this);

                // Only a cancelled dialog for an IV Schein gets further handling: the audit runs
                // with the main window as owner, and its result log is passed to
                // ThrowScheinUpdated for that Schein id.
                if (formResult == DialogResult.Cancel)
                {
                    // For IV-Contract Types only!
                    if (scheinData.Schein is IvSchein)
                    {
                        // Process IV-Schein Audit (HaService) for IV-Schein
                        // the result has not been saved in the schein because our form here was cancelled. To process all audit issues we need to run it with the quiet = false flag
                        IList<AuditResultLog> auditResultLog = HaService.ProcessScheinAudit(scheinData.Schein as IvSchein, AccountingType.Undetermined, Client.AppRuntime.MainWindow);

                        SmService.ThrowScheinUpdated(scheinData.Schein.ScheinId, auditResultLog);
                    }
                }
            }
        }

        /// <summary>
        /// Ignores clicks without a tool or without a patient. It takes the first selected row's
        /// ScheinData, if any, and dispatches on the tool key. Most branches return at once; the
        /// move-content tools go through the default branch.
        /// </summary>
        private void UltraToolbarsManager1_ToolClick(System.Object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool == null)
            {
                return;
            }

            if (_Patient == null)
            {
                return;
            }

            ScheinData selectedSchein = null;

            if (lv_Scheine.SelectedItems.Count > 0)
            {
                selectedSchein = lv_Scheine.SelectedItems[0].Tag as ScheinData;
            }

            switch (e.Tool.Key)
            {
                case "buttonToolNewSchein":
                    CreateNewSchein();
                    return;
                case "buttonToolChangeSchein":
                    // Reuses the double-click path with null arguments, which that handler does
                    // not read.
                    Lv_Scheine_DoubleClick(null, null);
                    return;
                case "buttonToolDeleteSchein":
                    // Deletion needs a selected Schein and a Yes in the confirmation, whose
                    // default button is No.
                    if (selectedSchein != null && selectedSchein.Schein != null && (MessageDialog.YesNo(this, SR.ScheinManagement_DeleteScheinYesNo, MessageBoxDefaultButton.Button2)) == DialogResult.Yes)
                    {
                        SmService.DeleteSchein(selectedSchein.Schein.ScheinId, this);
                    }
                    return;
                case "buttonToolPostponeSchein":
                    // The postpone and deactivate branches read selectedSchein.Schein without a
                    // null check. They rely on BeforeToolDropdown having disabled these tools when
                    // no row was selected while the list had focus.
                    PostponeSchein(selectedSchein.Schein);
                    return;
                case "buttonToolDeactivateSchein":
                    DeactivateScheine(selectedSchein.Schein);
                    return;
                case "buttonToolReactivateSchein":
                    if (selectedSchein != null && selectedSchein.Schein != null)
                    {
                        ReactivateSchein(selectedSchein.Schein);
                    }
                    return;
                case "buttonToolTerminateSchein":
                    if (selectedSchein != null && selectedSchein.Schein != null)
                    {
                        // TerminateSchein gets the whole ScheinData, because it checks the
                        // Schein's services, diagnoses and practice fee against the chosen end
                        // date.
                        TerminateSchein(selectedSchein);
                    }
                    return;
                case "buttonToolReaccountSchein":

                    if (selectedSchein != null && selectedSchein.Schein != null)
                    {
                        RemoveAccountingFlags(selectedSchein.Schein);
                    }
                    return;
                case "popupMenuToolChangeScheinType":
                    // This key is handled as a no-op.
                    break;
                // Handles the ButtonTools that BeforeToolDropdown creates for moving content. Each
                // tool's key is the target ScheinId and its Tag holds the target Schein, so a tool
                // whose Tag is not a Schein does nothing.
                default:
                    PopupMenuTool popMgr = ultraToolbarsManager1.Tools["popupMenuToolMoveContentToSchein"] as PopupMenuTool;

                    if (popMgr != null || popMgr.Tools.Contains(e.Tool) == false)
                    {
                        Schein dstSchein = ultraToolbarsManager1.Tools[e.Tool.Key].Tag as Schein;

                        if (dstSchein != null)
                        {
                            // Moving content needs a confirmation whose default button is No. The
                            // source is the row selected when the tool was clicked.
                            if (MessageDialog.YesNo(this, SR.ScheinManagement_MoveContentYesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                MoveScheinContentToSchein(selectedSchein, dstSchein);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The rights check comes first, so a user without the ReaccountSchein right gets the error
        /// even when no Schein is passed. Only an accounted, non-deleted Schein is reset, and only
        /// after a confirmation whose default button is No.
        /// </summary>
        private void RemoveAccountingFlags(Schein schein)
        {
            if (!World.Instance.CurrentUser.Rights.ReaccountSchein)
            {
                MessageDialog.ShowError(SR.ScheinManagement_NoRightToReaccountSchein);
                return;
            }

            if (schein == null)
            {
                return;
            }

            if (schein.Deleted == true || schein.Accounted == false)
            {
                return;
            }

            DialogResult result = MessageDialog.YesNo(this, SR.ScheinManagement_ReaccountScheinYesNo, MessageBoxDefaultButton.Button2);

            if (result != DialogResult.Yes)
            {
                return;
            }

            // Clears both the flag and the date, so GetListViewItemFromSchein shows the Schein as
            // Open again. The order that follows matters: the Schein is saved first, and only then
            // is the reset announced through ThrowScheinResetForReaccounting. This control has its
            // own handler for the reset event.
            schein.Accounted = false;
            schein.AccountedDate = null;
            this.SmService.UpdateSchein(schein);
            this.SmService.ThrowScheinResetForReaccounting(schein);
        }

        /// <summary>
        /// Ignores Scheine of other patients, and of another cost center when one is selected. A
        /// Schein already listed is only selected. Otherwise its complete data is loaded and
        /// inserted as the first row, whatever mode and status filter are active, and the new row
        /// is not selected.
        /// </summary>
        private void ScheinService_ScheinAdded(object sender, ScheinAddedEventArgs e)
        {
            if (e.AddedSchein.PatientId != PatientID)
                return;

            if (this.UmService.GetSelectedCostCenter() != null 
                && e.AddedSchein.SurgeryId != this.UmService.GetSelectedCostCenter().ID)
                return;

            foreach (ListViewItem lvi in lv_Scheine.Items)
            {
                ScheinData sd = lvi.Tag as ScheinData;
                if (sd != null)
                {
                    if (sd.Schein != null)
                    {
                        if (sd.Schein.ScheinId == e.AddedSchein.ScheinId)
                        {
                            lvi.Selected = true;
                            return;
                        }
                    }
                }
            }

            ScheinData updatedSData = null;

            using (Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService oScheinManagementService = Dorrezo
                                                                                                                                .Common.Services.ServiceManager
                                                                                                                                .GetService
                <Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
            {
                updatedSData = oScheinManagementService.GetCompleteScheinData(e.AddedSchein, null);
            }

            if (updatedSData != null)
            {
                ListViewItem item = GetListViewItemFromSchein(updatedSData);
                lv_Scheine.Items.Insert(0, item);
            }
        }


        /// <summary>
        /// Ignores other patients. For this patient it remembers the selected row, re-runs the
        /// whole search (or, with no mode checked, the mode defaults), and then selects the
        /// remembered id again.
        /// </summary>
        private void ScheinService_ScheinUpdated(Object sender, ScheinUpdatedEventArgs e)
        {
            if (e.Schein.PatientId != PatientID)
                return;

            ScheinData selectedSchein = null;

            if (lv_Scheine.SelectedItems.Count > 0)
            {
                selectedSchein = lv_Scheine.SelectedItems[0].Tag as ScheinData;
            }

            // With no mode checked, SetGebOrdSelection can check one, and the CheckedChanged that
            // follows runs the search. With a mode checked, SearchScheine runs directly.
            if (this.GetCurrentlySelectedAccMode(false) == Dorrezo.Evlerio.Security.AccountingMode.None)
            {
                this.SetGebOrdSelection();
            }
            else
            {
                this.SearchScheine();
            }

            // SearchScheine has already selected row 0 by this point. Since MultiSelect is false,
            // selecting the remembered row replaces that selection.
            if (selectedSchein != null)
            {
                //Schein wieder selektieren
                foreach (ListViewItem item in lv_Scheine.Items)
                {
                    ScheinData scheinData = item.Tag as ScheinData;

                    if (scheinData != null && scheinData.Schein != null && scheinData.Schein.ScheinId == selectedSchein.Schein.ScheinId)
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Tells whether a Schein would be listed under the current mode and status filter. The
        /// mode test uses the class for IV, Privat, IGEL and BG, and the ScheinType for the five
        /// statutory types. None never matches, and an unlisted mode accepts every Schein before
        /// the status filter is even checked.
        /// </summary>
        private Boolean AgreeScheinSearchCriterias(Schein schein)
        {
            Boolean agree = false;

            switch (this.GetCurrentlySelectedAccMode(false))
            {
                case Dorrezo.Evlerio.Security.AccountingMode.IV:
                    if (schein is IvSchein)
                    {
                        agree = true;
                    }
                    break;
                case Dorrezo.Evlerio.Security.AccountingMode.Privat:
                    if (schein is PrivatSchein)
                    {
                        agree = true;
                    }
                    break;
                case Dorrezo.Evlerio.Security.AccountingMode.IGEL:
                    if (schein is IGELSchein)
                    {
                        agree = true;
                    }
                    break;
                case Dorrezo.Evlerio.Security.AccountingMode.BG:
                    if (schein is BGSchein)
                    {
                        agree = true;
                    }
                    break;
                case Dorrezo.Evlerio.Security.AccountingMode.Gesetzlich:
                    if (schein.ScheinType == ScheinType.AmbulanteBehandlung ||
                        schein.ScheinType == ScheinType.BelegaerztlicheBehandlung ||
                        schein.ScheinType == ScheinType.Ueberweisung ||
                        schein.ScheinType == ScheinType.Notfall ||
                        schein.ScheinType == ScheinType.Ballungsraumgebuehren)
                    {
                        agree = true;
                    }
                    break;
                case Dorrezo.Evlerio.Security.AccountingMode.None:
                    break;
                default:
                    return true;
            }

            if (agree == false)
            {
                return false;
            }

            // Example: in Gesetzlich mode with the Open filter, an Ueberweisung Schein passes only
            // if it is not accounted, not deleted and not postponed.
            var selectedFilter = this.GetCurrentlySelectedFilter();

            switch (selectedFilter)
            {
                case ScheinViewFilter.All:
                    return true;
                case ScheinViewFilter.Accounted:
                    return schein.Accounted;
                case ScheinViewFilter.Deactivated:
                    // Deactivated means accounted with a midnight AccountedDate, which is what
                    // DeactivateScheine writes for non-IV Scheine via DateTime.Today.
                    if (schein.Accounted && schein.AccountedDate.HasValue)
                        return schein.AccountedDate.Value.TimeOfDay == new TimeSpan(0, 0, 0);

                    return false;
                case ScheinViewFilter.Deleted:
                    return schein.Deleted;
                case ScheinViewFilter.Open:
                    return !schein.Accounted && !schein.Deleted && !schein.Postpone;
                case ScheinViewFilter.PostPoned:
                    return schein.Postpone;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Keeps the reactivated Schein's row if it still fits the current criteria, and otherwise
        /// removes it and repaints the details. A reactivated Schein that is not already listed is
        /// not added here.
        /// </summary>
        private void ScheinService_ScheinReactivated(object sender, ScheinReactivatedEventArgs e)
        {
            foreach (ListViewItem lvi in lv_Scheine.Items)
            {
                ScheinData sd = lvi.Tag as ScheinData;

                if (sd == null || sd.Schein.ScheinId != e.ScheinID)
                    continue;

                if (this.AgreeScheinSearchCriterias(sd.Schein))
                    break;

                // Removing the row inside the foreach is followed at once by a return, so the
                // enumeration never continues over the changed collection.
                lv_Scheine.Items.Remove(lvi);
                this.Lv_Scheine_SelectedIndexChanged(this, EventArgs.Empty);
                return;
            }
        }

        /// <summary>
        /// Handles a reset for reaccounting the same way ScheinService_ScheinUpdated handles an
        /// update: it re-searches, or applies the mode defaults when no mode is checked, and then
        /// selects the previously selected id again.
        /// </summary>
        private void SmService_ScheinResetForReaccounting(object sender, ScheinResetForReaccountingEventArgs e)
        {
            if (e.Schein.PatientId != PatientID)
            {
                return;
            }

            ScheinData selectedSchein = null;

            if (lv_Scheine.SelectedItems.Count > 0)
            {
                selectedSchein = lv_Scheine.SelectedItems[0].Tag as ScheinData;
            }

            if (this.GetCurrentlySelectedAccMode(false) == Dorrezo.Evlerio.Security.AccountingMode.None)
            {
                this.SetGebOrdSelection();
            }
            else
            {
                this.SearchScheine();
            }

            if (selectedSchein != null)
            {
                //Schein wieder selektieren
                foreach (ListViewItem item in lv_Scheine.Items)
                {
                    ScheinData scheinData = item.Tag as ScheinData;

                    if (scheinData != null && scheinData.Schein != null && scheinData.Schein.ScheinId == selectedSchein.Schein.ScheinId)
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Removes rows by index when their ScheinId matches the deleted one. There is no patient
        /// check, since the id alone identifies the row.
        /// </summary>
        private void ScheinService_ScheinDeleted(object sender, ScheinDeletedEventArgs e)
        {
            for (Int32 i = 0; i < lv_Scheine.Items.Count; i++)
            {
                ScheinData scheinData = lv_Scheine.Items[i].Tag as ScheinData;
                if (scheinData != null && scheinData.Schein.ScheinId == e.ScheinID)
                {
                    lv_Scheine.Items.RemoveAt(i);
                }
            }
        }

        //Wird verwendet um ein Kontextmenu anzuzeigen
        private void Lv_Scheine_ShowContextMenu(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Shows the shared PopupMenuTool1 at the mouse position. Any exception is written to
            // the trace as a warning instead of reaching the caller.
            try
            {
                ultraToolbarsManager1.ShowPopup("PopupMenuTool1", lv_Scheine, lv_Scheine.PointToScreen(e.Location));
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceWarning(ex.Message);
            }
        }

        /// <summary>
        /// This handler and Rb_Date_CheckedChanged both recompute both controls from both radio
        /// buttons, so the state stays right whichever of them changes. When the no-time-filter
        /// button is checked, the quarter combobox and both date editors are disabled.
        /// </summary>
        private void Rb_Quarter_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            quarterSelection.Enabled = rb_Quarter.Checked;
            dte_DateTo.Enabled = dte_DateFrom.Enabled = rb_Date.Checked;
        }

        private void Rb_Date_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            quarterSelection.Enabled = rb_Quarter.Checked;
            dte_DateTo.Enabled = dte_DateFrom.Enabled = rb_Date.Checked;
        }

        //событие контекстного меню
        private void UltraToolbarsManager1_BeforeToolDropdown(System.Object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e)
        {
            // The key comparison ignores case. Other dropdowns, such as the move-content submenu,
            // leave the tool states as they are.
            if (String.Compare(e.Tool.Key, "PopupMenuTool1", true) != 0)
            {
                //Only if the user opens the right mouse button popup
                return;
            }

            ScheinData selectedSchein = null;

            // A selection counts only while lv_Scheine has focus. The detail lists share the same
            // popup, so opening it from them treats nothing as selected and disables the Schein
            // commands.
            if (lv_Scheine.SelectedItems.Count > 0 && lv_Scheine.Focused)
            {
                selectedSchein = lv_Scheine.SelectedItems[0].Tag as ScheinData;
            }
            
            List<Leistung> lstLeistungNoFatoPraxisfeeLeistung = null;
            List<LeistungAdditionalData> lstAdditionalAccountingData = null;

            if (selectedSchein != null && selectedSchein.Schein != null)
            {
                if (selectedSchein.Schein is IvSchein)
                {
                    // For an IV Schein, practice fee services are filtered out first, and
                    // accounting data is then fetched only for the remaining services. Both lists
                    // feed HasIvScheinAccountedLeistungen below.
                    lstLeistungNoFatoPraxisfeeLeistung = this.RemovePracticeFeeLeistung(selectedSchein.Leistungen);
                    lstAdditionalAccountingData = this.HaService.GetLeistungAdditionalAccountingData(lstLeistungNoFatoPraxisfeeLeistung.ToArray());
                }
            }

            Boolean hasAnyPerformanceSended = false;
            Boolean hasAnyPerformanceForwarded = false;

            if (selectedSchein != null && selectedSchein.Schein != null)
            {
                if (selectedSchein.Schein is PrivatSchein || selectedSchein.Schein is IGELSchein
                    || selectedSchein.Schein is BGSchein)
                {

                    // For Privat, IGEL and BG Scheine, each service's accounting state is queried.
                    // Unknown sets the first flag and Accounted sets the second, and the loop
                    // stops once both are set.
                    IPrivateLiquidationService pLse = ServiceManager.GetService<IPrivateLiquidationService>();

                    foreach (Leistung item in selectedSchein.Leistungen)
                    {
                        AccountingState state = pLse.GoaeGetAccountingStateForLeistung(item.LeistungId, this);

                        if (state == AccountingState.Unknown)
                            hasAnyPerformanceSended = true;

                        if (state == AccountingState.Accounted)
                            hasAnyPerformanceForwarded = true;

                        if (hasAnyPerformanceSended && hasAnyPerformanceForwarded)
                            break;
                    }
                }
            }

            //Bearbeiten
            ultraToolbarsManager1.Tools["buttonToolChangeSchein"].SharedProps.Enabled = (selectedSchein != null && selectedSchein.Schein != null);

            //Löschen - Scheine aus der IntegratedCare können erst dann gelöscht werden, wenn keiner der Leistungen bezahlt wurden - HaService.IsAccountable()
            ultraToolbarsManager1.Tools["buttonToolDeleteSchein"].SharedProps.Enabled = (selectedSchein != null && selectedSchein.Schein != null && !selectedSchein.Schein.Deleted && !selectedSchein.Schein.Accounted && !hasAnyPerformanceForwarded);

            // An IV Schein cannot be deleted once any non-fee service is Accounted or Forwarded;
            // the call with false returns false in that case.
            if (selectedSchein != null && selectedSchein.Schein != null)
            {
                if (selectedSchein.Schein is IvSchein && !this.HasIvScheinAccountedLeistungen(lstLeistungNoFatoPraxisfeeLeistung, lstAdditionalAccountingData, false))
                {
                        ultraToolbarsManager1.Tools["buttonToolDeleteSchein"].SharedProps.Enabled = false;
                }
            }

            //Vormerken
            ultraToolbarsManager1.Tools["buttonToolPostponeSchein"].SharedProps.Enabled = (selectedSchein != null && selectedSchein.Schein != null && !(selectedSchein.Schein.Postpone || selectedSchein.Schein.Deleted || selectedSchein.Schein.Accounted || selectedSchein.Schein.ScheinType == ScheinType.Ballungsraumgebuehren));

            //Abrechnen
            //Scheine oder Kostenerstattungsscheine abrechnen ( oder bei den IV-Scheinen die Sicht wechseln)
            AccountingMode gebOrdngType = GetCurrentlySelectedAccMode(false);

            // In practice the deactivate tool is visible in every mode except None, and also for a
            // Ballungsraumgebuehren Schein.
            switch (gebOrdngType)
            {
                case AccountingMode.Gesetzlich:
                case AccountingMode.IV:
                    ultraToolbarsManager1.Tools["buttonToolDeactivateSchein"].SharedProps.Visible = true;
                    break;
                default:
                    ultraToolbarsManager1.Tools["buttonToolDeactivateSchein"].SharedProps.Visible = gebOrdngType == AccountingMode.BG || gebOrdngType == AccountingMode.Privat || gebOrdngType == AccountingMode.IGEL || (selectedSchein != null && selectedSchein.Schein != null && selectedSchein.Schein.ScheinType == ScheinType.Ballungsraumgebuehren);
                    break;
            }

            // Deactivation needs an open, non-deleted Schein without any service whose state is
            // Unknown.
            ultraToolbarsManager1.Tools["buttonToolDeactivateSchein"].SharedProps.Enabled = (selectedSchein != null && selectedSchein.Schein != null && !selectedSchein.Schein.Accounted && !selectedSchein.Schein.Deleted && !hasAnyPerformanceSended);


            // An IV Schein can be deactivated only when every non-fee service has accounting data
            // marked Accounted or Forwarded. For example, one Forwarded service plus one without
            // data disables the tool.
            if (selectedSchein != null && selectedSchein.Schein != null)
            {
                if (selectedSchein.Schein is IvSchein && !this.HasIvScheinAccountedLeistungen(lstLeistungNoFatoPraxisfeeLeistung, lstAdditionalAccountingData, true))
                {
                    ultraToolbarsManager1.Tools["buttonToolDeactivateSchein"].SharedProps.Enabled = false;
                }
            }

            // Renames the tool to Close for Ballungsraumgebuehren Scheine. The caption is set back
            // only when AccountingModeChanged runs.
            if (selectedSchein != null && selectedSchein.Schein != null && selectedSchein.Schein.ScheinType == ScheinType.Ballungsraumgebuehren)
            {
                //Bei Ballungsraumgebührscheinen "Abrechnen" in "Schließen" ändern
                ultraToolbarsManager1.Tools["buttonToolDeactivateSchein"].SharedProps.Caption = SR.ScheinManagement_CloseSchein;
            }

            //Aktivieren
            ultraToolbarsManager1.Tools["buttonToolReactivateSchein"].SharedProps.Visible = (gebOrdngType != AccountingMode.Gesetzlich || (selectedSchein != null && selectedSchein.Schein != null && selectedSchein.Schein.ScheinType == ScheinType.Ballungsraumgebuehren));
            // Reactivation is offered only for Recoverable Scheine that are deleted, accounted or
            // postponed, and the tool is visible outside Gesetzlich mode or for a
            // Ballungsraumgebuehren Schein.
            ultraToolbarsManager1.Tools["buttonToolReactivateSchein"].SharedProps.Enabled = (selectedSchein != null && selectedSchein.Schein != null && selectedSchein.Schein.Recoverable && (selectedSchein.Schein.Deleted || selectedSchein.Schein.Accounted || selectedSchein.Schein.Postpone));

            //Abrechnung zurücknehmen
            ultraToolbarsManager1.Tools["buttonToolReaccountSchein"].SharedProps.Visible = World.Instance.CurrentUser.Rights.ReaccountSchein && gebOrdngType == AccountingMode.Gesetzlich && selectedSchein != null && selectedSchein.Schein != null;
            // Reaccounting is visible only with the ReaccountSchein right, in Gesetzlich mode,
            // with a selection, and is enabled only for accounted, non-deleted Scheine.
            ultraToolbarsManager1.Tools["buttonToolReaccountSchein"].SharedProps.Enabled = selectedSchein != null && selectedSchein.Schein != null && (!selectedSchein.Schein.Deleted && selectedSchein.Schein.Accounted);

            //Beenden (nur Scheine in Beendigung und Wechel anzeigen, Funktion die über beenden bzw. wechsel des IV Vertrages aufgerufen wird.
            ultraToolbarsManager1.Tools["buttonToolTerminateSchein"].SharedProps.Visible = FeatureProvider.hasFunction(AppClientLicenseFunction.HAUSARZTPLUS_CLIENT_CONTRACT_TERMINATION_CHANGE) && selectedSchein != null && selectedSchein.Schein != null && selectedSchein.Schein.ScheinType == ScheinType.IvSchein && selectedSchein.Schein is IvSchein && this.HaService.IsFaVContract((selectedSchein.Schein as IvSchein).PatientParticipation.IdentifyingContractName);

            // The move-content submenu is rebuilt on every opening. The old dynamic tools are
            // removed first, and new ones are added only in Gesetzlich mode.
            PopupMenuTool popMgr = this.ultraToolbarsManager1.Tools["popupMenuToolMoveContentToSchein"] as PopupMenuTool;
            //Remove all old items

            if (popMgr != null)
            {
                // Runs back to front so the remaining indexes stay valid. Each tool is also
                // removed from the manager, so the next opening can register a tool with the same
                // key again.
                for (Int32 i = popMgr.Tools.Count - 1; i >= 0; i--)
                {
                    ToolBase delete = popMgr.Tools[i];
                    popMgr.Tools.RemoveAt(i);
                    this.ultraToolbarsManager1.Tools.Remove(delete);
                }
            }

            if (popMgr != null && gebOrdngType == AccountingMode.Gesetzlich)
            {
                //Enable the contentMoveTo if the current costcenter is a GKV
                popMgr.SharedProps.Visible = true;

                if (selectedSchein != null && selectedSchein.Schein != null)
                {
                    // Candidates are the patient's other non-accounted Scheine that have the same
                    // quarter (FK4101) and the same card (KvkId) and belong to one of the four
                    // statutory classes.
                    foreach (Schein schein in SmService.GetNonAccountedScheineByPatientID(PatientID, this))
                    {
                        //Just non accounted scheine and the same quarter as the existing schein.
                        if (schein.ScheinId == selectedSchein.Schein.ScheinId)
                        {
                            //Same scheine found in the list like the current one (remove it from the contextmenu)
                            continue;
                        }

                        if (schein.FK4101 != selectedSchein.Schein.FK4101)
                        {
                            //Not the same quarter as the current one
                            continue;
                        }

                        if (schein.KvkId != selectedSchein.Schein.KvkId)
                        {
                            //Not the same KVK as the current one
                            continue;
                        }

                        if (
                            !(schein is AmbulanteBehandlung || schein is BelegaerztlicheBehandlung || schein is Ueberweisung ||
                              schein is NotfallSchein))
                        {
                            //Not the same scheintype as the current one
                            continue;
                        }

                        // The caption reads "(id) type text " with a trailing space from the empty
                        // third argument. For example, ScheinId 1234 becomes "(1234) " followed by
                        // the type's display text and a space.
                        String text = String.Format("({0}) {1} {2}", schein.ScheinId,
                                                    ContainerTools.GetDisplayText(schein.ScheinType), string.Empty);

                        // The key is the target ScheinId as text, and the Tag carries the target
                        // Schein. UltraToolbarsManager1_ToolClick reads that Tag in its default
                        // branch.
                        ButtonTool button = new ButtonTool(schein.ScheinId.ToString());
                        button.SharedProps.Caption = text;
                        button.Tag = schein;

                        //Add it to the list - to prevent exceptions
                        this.ultraToolbarsManager1.Tools.Add(button);
                        //Add the tool key to the popup - if we only add the tool without registering it right before we
                        //will get an exception.
                        popMgr.Tools.AddTool(button.Key);
                    }
                }

                // The submenu is enabled only when at least one candidate was added and the
                // patient is not privately insured. Otherwise it stays visible but disabled.
                if (selectedSchein != null && selectedSchein.Schein != null && popMgr.Tools.Count != 0
                    && _Patient.GetInsuranceType() != InsuranceTypes.privateKrankenversicherung)
                {
                    popMgr.SharedProps.Enabled = true;
                }
                else
                {
                    popMgr.SharedProps.Enabled = false;
                }
            }
            else if (popMgr != null)
            {
                // Outside Gesetzlich mode the move-content submenu is hidden.
                popMgr.SharedProps.Visible = false;
            }
        }

        /// <summary>
        /// Returns true when HaService is missing. With includeAll true, it returns true only if
        /// every service has additional data in state Accounted or Forwarded; an empty list also
        /// gives true. With includeAll false, it returns true only if no service with data is
        /// Accounted or Forwarded. For example, services A Forwarded and B open give false in both
        /// modes.
        /// </summary>
        private Boolean HasIvScheinAccountedLeistungen(List<Leistung> leistungen, List<LeistungAdditionalData> additionalAccountingData, Boolean includeAll)
        {
            if (this.HaService == null)
            {
                return true;
            }

            if (includeAll)
            {
                foreach (Leistung lei in leistungen)
                {
                    LeistungAdditionalData oLeistungAdditionalData = additionalAccountingData.Find(x => x.LeistungId == lei.LeistungId);

                    // In the includeAll pass, a service without additional data counts as not
                    // accounted and ends the check with false.
                    if (oLeistungAdditionalData == null)
                    {
                        return false;
                    }

                    if (oLeistungAdditionalData.AccountingState != AccountingState.Accounted && oLeistungAdditionalData.AccountingState != AccountingState.Forwarded)
                    {
                        return false;
                    }
                }
            }
            else
            {
                foreach (Leistung lei in leistungen)
                {
                    LeistungAdditionalData oLeistungAdditionalData = additionalAccountingData.Find(x => x.LeistungId == lei.LeistungId);

                    if (oLeistungAdditionalData == null)
                    {
                        // In the other pass, a service without additional data is skipped and does
                        // not count against the result.
                        continue;
                    }

                    if (oLeistungAdditionalData.AccountingState == AccountingState.Accounted || oLeistungAdditionalData.AccountingState == AccountingState.Forwarded)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the argument itself when it is null or empty; otherwise it returns a new list
        /// without the services whose FK5001 HaService classifies as a practice fee code.
        /// </summary>
        private List<Leistung> RemovePracticeFeeLeistung(List<Leistung> leistungen)
        {
            if (leistungen == null || leistungen.Count == 0)
            {
                return leistungen;
            }

            List<Leistung> lstReturn = new List<Leistung>(leistungen.Count);

            foreach (Leistung lei in leistungen)
            {
                if (HaService.IsPracticeFeeZiffer(lei.FK5001))
                {
                    continue;
                }

                lstReturn.Add(lei);
            }

            return lstReturn;
        }

        /// <summary>
        /// For a deleted IV Schein, it first checks that the period does not overlap another Schein
        /// of the same participation. It then asks for confirmation, with No as default, clears
        /// Postpone, sets IsVaendGCompliant, and clears the accounting flags of Recoverable Scheine
        /// before saving.
        /// </summary>
        private void ReactivateSchein(Schein schein)
        {
            if (schein == null)
            {
                return;
            }

            if (schein.Deleted)
            {
                if (!CheckPossibilityOfScheinReactivation(schein))
                {
                    return;
                }
            }

            if (MessageDialog.YesNo(this, SR.ScheinManagement_ReactivateScheinYesNo, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            schein.Postpone = false;
            schein.IsVaendGCompliant = true;
            
            if (schein.Recoverable)
            {
                schein.Accounted = false;
                schein.AccountedDate = null;
            }

            // A deleted Schein is first reactivated through the service; only then is the local
            // flag cleared, so the UpdateSchein call below saves it as not deleted.
            if (schein.Deleted)
            {
                SmService.ReactivateSchein(schein.ScheinId, this);
                schein.Deleted = false;
            }

            //Ist Schein ein IV, soll das Gültigkeitsende automatisch bis zum Ende der Einschreibung verschoben werden.
            if (schein is IvSchein)
            {
                var s = schein as IvSchein;
                // Shortens an IV Schein's ValidUntil to the participation end when that end is
                // earlier. For example, a quarter-end ValidUntil with a participation that ends
                // mid-quarter becomes that mid-quarter date. The LANR is cleared too;
                // DeactivateScheine sets it again when the Schein is closed.
                if (s.PatientParticipation != null && s.PatientParticipation.ParticipationUntil.HasValue && s.PatientParticipation.ParticipationUntil.Value < schein.ValidUntil)
                {
                    schein.ValidUntil = s.PatientParticipation.ParticipationUntil.Value;
                }

                s.LANR = null;
            }

            // The Schein is saved before the reactivation is announced, so handlers of that
            // notification see the stored state. ScheinService_ScheinReactivated then drops the
            // row if it no longer fits the active filter.
            SmService.UpdateSchein(schein);
            SmService.ThrowScheinReactivated(schein);
        }

        /// <summary>
        /// Splits an IV Schein at a date the user chooses. The old Schein ends on that day and a
        /// new IV Schein starts the next day and runs to the end of the quarter. It is refused when
        /// ValidUntil is no longer the last day of the quarter, because that means the Schein was
        /// already shortened.
        /// </summary>
        private void TerminateSchein(ScheinData scheinData)
        {
            Boolean shouldTerminate = true;
            Boolean check = false;
            String texterror = String.Empty;
            DateTime date = DateTime.MinValue;

            if (scheinData.Schein.ValidUntil != SmService.GetLastDataOfQuarter(scheinData.Schein.FK4101))
            {
                check = true;
                texterror = SR.ScheinManagement_TerminateSchein_AlreadyChanged;
            }

            if (!check)
            {
                // The dialog is given the Schein's current ValidFrom and ValidUntil. Cancelling it
                // aborts without any error message.
                ScheinSelectDateDialog sd = new ScheinSelectDateDialog(scheinData.Schein.ValidFrom,
                                                                       scheinData.Schein.ValidUntil);

                if (sd.ShowDialog(this) == DialogResult.OK)
                {
                    date = sd.Date;

                    //Datum an dem ein IV-Schein im laufenden Quartal zu Ende geht, muss
                    //zwischen Einschreibedatum und Ende des Quartals liegen
                    if (date.Date >= scheinData.Schein.ValidFrom.Date && date.Date <= scheinData.Schein.ValidUntil.Date)
                    {
                        //Keine Leistingen am Ende des IV-Scheins vorhanden, die nicht einem Zeitraum enthalten sind
                        foreach (Leistung le in scheinData.Leistungen)
                        {
                            // Each check loop goes through all items without stopping, so when
                            // several items fall after the date, the message names the last one
                            // found.
                            if (le.Date <= date)
                            {
                                continue;
                            }
                            check = true;
                            texterror = string.Format(SR.ScheinManagement_TerminateSchein_Leistung, le.FK5001);
                        }

                        if (!check)
                        {
                            //Keine Diagnosen zu einem Zeitpunkt, der nicht im Schein abgedeckt ist
                            foreach (ScheinDiagnosis di in scheinData.Diagnosis)
                            {
                                // Diagnoses without a date never block the split.
                                if (di.Date == null || di.Date <= date)
                                {
                                    continue;
                                }
                                check = true;
                                texterror = string.Format(SR.ScheinManagement_TerminateSchein_Diagnosis, di.CustomDiagnosis.Diagnosis.FK6001);
                            }
                        }

                        if (!check)
                        {
                            //Keine Dauerdiagnosen am Ende des IV-Scheins vorhanden, die nicht einem Zeitraum enthalten sind
                            foreach (PermanentScheinDiagnosis pdi in scheinData.PermanentDiagnosis)
                            {
                                if (pdi.Date <= date)
                                {
                                    continue;
                                }
                                check = true;
                                texterror = string.Format(SR.ScheinManagement_TerminateSchein_PermanentDiagnosis, pdi.PermanentDiagnosis.CustomDiagnosis.Diagnosis.FK6001);
                            }
                        }

                        // A practice fee paid after the chosen date blocks the split, because the
                        // payment would fall into the new Schein's period.
                        if (!check && scheinData.PracticeFee != null)
                        {
                            //keine schon bezahlte Praxisgebuehr im Zeitraum in der wir uns umschreiben
                            if (scheinData.PracticeFee.PaidDate != null && scheinData.PracticeFee.PaidDate.Value > date)
                            {
                                check = true;
                                texterror = SR.ScheinManagement_TerminateSchein_PraxisFee;
                            }
                        }

                        // Choosing the current end date itself is rejected, since the new Schein
                        // would begin after the quarter ends.
                        if (!check && date.Date.Equals(scheinData.Schein.ValidUntil))
                        {
                            //Datum des Wechsels darf nicht am gleichen Tag sein, wie das Datum der Beendigung
                            check = true;
                            texterror = SR.ScheinManagement_TerminateSchein_SameDate;
                        }
                    }
                }
                else
                {
                    shouldTerminate = false; // Abbruch der Aktion (Cancel)
                }
            }

            if (check)
            {
                shouldTerminate = false;
                MessageDialog.ShowError(this, texterror);
            }


            // Example: for a Schein running from the first to the last day of the quarter,
            // choosing day 10 shortens it to end on day 10. The new Schein then runs from day 11
            // to the quarter's last day, with creation date day 11.
            if (shouldTerminate)
            {
                Schein s1 = scheinData.Schein;
                s1.ValidUntil = date;

                //Schein hatte keine Fehler, aktuelle Endedatum gilt
                SmService.UpdateSchein(s1);

                //Änderungsschein
                Schein s2 = SmService.CreateNewSchein(ScheinType.IvSchein);
                s2.Accounted = false;
                s2.Blocked = false;
                s2.Complete = false;
                s2.CreationDate = date.AddDays(1);
                s2.Deleted = false;
                s2.FK4101 = s1.FK4101;
                s2.FK4106 = s1.FK4106;
                s2.FK4121 = s1.FK4121;
                s2.FK4122 = s1.FK4122;
                s2.FK4123 = s1.FK4123;
                s2.FK4124 = s1.FK4124;
                s2.FK4202 = s1.FK4202;
                s2.FK4239 = s1.FK4239;
                s2.InsuranceHolder = s1.InsuranceHolder;
                s2.IsVaendGCompliant = s1.IsVaendGCompliant;
                s2.KvkId = s1.KvkId;
                s2.PatientId = s1.PatientId;
                s2.Postpone = false;
                s2.Recoverable = s1.Recoverable;
                // The new Schein takes its surgery from the currently selected cost center, not
                // from the old Schein.
                s2.SurgeryId = UmService.GetSelectedCostCenter().ID;
                s2.ValidFrom = date.AddDays(1);
                s2.ValidUntil = SmService.GetLastDataOfQuarter(s2.FK4101);

                IvSchein is2 = s2 as IvSchein;
                IvSchein sis1 = s1 as IvSchein;
                // The new Schein shares the old one's PatientParticipation, so both stay tied to
                // the same enrollment.
                is2.PatientParticipation = sis1.PatientParticipation;

                Int64 newScheinId = SmService.InsertSchein(is2, this);

                // The edit form for the new Schein opens only when the insert returned a positive
                // id. If the service hands back no form, nothing is shown.
                if (newScheinId > 0)
                {
                    Form formNew = SmService.GetEditScheinForm(newScheinId);

                    if (formNew == null)
                    {
                        return;
                    }

                    formNew.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Only IV Scheine are checked; every other type passes. It loads the patient's IV Scheine
        /// for the quarter of FK4101 and keeps those of the same participation. If any of them
        /// overlaps in date with this Schein, it shows an error and returns false.
        /// </summary>
        private Boolean CheckPossibilityOfScheinReactivation(Schein schein)
        {
            if (schein is IvSchein)
            {
                List<IvSchein> scheine = SmService.GetIvScheineOfPatientAndQuarter(this._Patient.PatientID, SmService.GetFirstDateOfQuarter(schein.FK4101), true, this, ScheinDataToLoad.Core | ScheinDataToLoad.Diagnoses | ScheinDataToLoad.Leistungen | ScheinDataToLoad.PermanentsDiagnoses);
                scheine.RemoveAll(item => item.PatientParticipation.PatientParticipationId != ((IvSchein)schein).PatientParticipation.PatientParticipationId);

                if (scheine.Count > 0)
                {
                    Boolean[] noConflictingPeriodsFound = new Boolean[scheine.Count];

                    //prüfen ob zwei zeiträume sich überschneiden
                    for (Int32 i = 0; i < scheine.Count; i += 1)
                    {
                        // Two periods do not overlap when one ends before the other starts. For
                        // example, 1–49 against 50–90 passes, while 1–60 against 50–90 is a
                        // conflict and stops the loop.
                        if (schein.ValidUntil.Date < scheine[i].ValidFrom.Date)
                        {
                            noConflictingPeriodsFound[i] = true;
                            continue;
                        }

                        if (schein.ValidFrom.Date > scheine[i].ValidUntil.Date)
                        {
                            noConflictingPeriodsFound[i] = true;
                            continue;
                        }

                        noConflictingPeriodsFound[i] = false;
                        break;
                    }

                    // Entries after the first conflict keep the default false, which does not
                    // change the result, since one false is enough.
                    if (noConflictingPeriodsFound.Contains(false))
                    {

                        IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(this.UmService.GetSelectedCostCenter(), ((IvSchein)schein).PatientParticipation.IdentifyingContractName, schein.CreationDate);
                        String icName = icc != null ? icc.Name : String.Empty;

                        String ppName = CareProvider.FindByID(((IvSchein)schein).PatientParticipation.CareProviderId).ToString();

                        // The wording of the error (closed, postponed or open) follows the status
                        // of the first Schein in the filtered list. The quarter text is FK4101
                        // with a slash inserted after its first character, so "12345" becomes
                        // "1/2345".
                        if (scheine[0].Accounted)
                        {
                            MessageDialog.ShowError(this, String.Format(SR.IvScheinEditControl_AlreadyExistingClosedIvSchein, schein.FK4101.ToString().Insert(1, "/"), ppName, icName));
                        }
                        else if (scheine[0].Postpone)
                        {
                            MessageDialog.ShowError(this, String.Format(SR.IvScheinEditControl_AlreadyExistingPostponedIvSchein, schein.FK4101.ToString().Insert(1, "/"), ppName, icName));
                        }
                        else
                        {
                            MessageDialog.ShowError(this, String.Format(SR.IvScheinEditControl_AlreadyExistingOpenIvSchein, schein.FK4101.ToString().Insert(1, "/"), ppName, icName));
                        }

                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Without a selected ScheinData, and for non-IV Scheine, the link opens the "KeyPhr"
        /// document of the patient; for an IV Schein it opens the Schein's edit form instead.
        /// </summary>
        private void LeistungDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lv_Scheine.SelectedItems.Count < 1 || !(lv_Scheine.SelectedItems[0].Tag is ScheinData))
            {
                PhrService.OpenPatientDocument(PatientID, "KeyPhr");
                return;
            }

            ScheinData scheinData = lv_Scheine.SelectedItems[0].Tag as ScheinData;

            if (scheinData.Schein is IvSchein)
            {
                Form form = SmService.GetEditScheinForm(scheinData.Schein, scheinData.Kvk, _Patient);
                if (!form.IsDisposed)
                {
                    form.ShowDialog(this);
                }
            }
            else
            {
                PhrService.OpenPatientDocument(PatientID, "KeyPhr");
            }
        }

        private void DiagnosisDeatils_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Always opens the patient's "KeyPhr" document, whatever is selected.
            PhrService.OpenPatientDocument(PatientID, "KeyPhr");
        }

        /// <summary>
        /// For IV Scheine, the first Schein error with MessageType 1 to 4 decides which view opens.
        /// Type 4 without a fee creates a new fee and then continues with the next error. If no
        /// case returns, the edit form opens at the end.
        /// </summary>
        private void Error_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lv_Scheine.SelectedItems.Count < 1 || !(lv_Scheine.SelectedItems[0].Tag is ScheinData))
            {
                return;
            }

            ScheinData scheinData = lv_Scheine.SelectedItems[0].Tag as ScheinData;

            if (scheinData.Schein is IvSchein)
            {
                foreach (ErrorMessage em in scheinData.ScheinErrors)
                {
                    switch (em.MessageType)
                    {
                        case 1:
                            // An error of type 1 opens the patient main view when the Schein
                            // belongs to the current quarter, and the Schein edit form otherwise.
                            if (scheinData.Schein.FK4101 == SmService.GetCurrentQuarter())
                            {
                                PhrService.OpenPatientDocument(PatientID, "PatientMainView");
                                return;
                            }

                            Form formCode1 = SmService.GetEditScheinForm(scheinData.Schein, scheinData.Kvk, _Patient);
                            if (!formCode1.IsDisposed)
                            {
                                formCode1.ShowDialog(this);
                            }
                            return;
                        case 2:
                            PhrService.OpenPatientDocument(PatientID, "PatientMainView");
                            return;
                        case 3:
                            PhrService.OpenPatientDocument(PatientID, "KeyPhr");
                            return;
                        case 4:
                            IPracticeFeeService oPmemService = ServiceManager.GetService<IPracticeFeeService>();
                            if (scheinData.PracticeFee != null)
                            {
                                oPmemService.GetUpdatePracticeFeeDialog(scheinData.PracticeFee);
                                return;
                            }

                            oPmemService.CreateNewPracticeFee(_Patient, scheinData.Schein, this);
                            break;
                    }
                }

                Form form = SmService.GetEditScheinForm(scheinData.Schein, scheinData.Kvk, _Patient);
                if (!form.IsDisposed)
                {
                    form.ShowDialog(this);
                }
            }
            else
            {
                // Non-IV Scheine go to "KeyPhr" when any service warning exists. The reverse loop
                // collects the warnings, but only their count is used here.
                if (scheinData.LeistungErrors != null && scheinData.LeistungErrors.Count > 0)
                {
                    List<ErrorMessage> maywarn = new List<ErrorMessage>();
                    for (Int32 i = scheinData.LeistungErrors.Count - 1; i >= 0; i--)
                    {
                        //nur Warnungen
                        if (scheinData.LeistungErrors[i].Serverity == ErrorSeverity.Warning)
                        {
                            maywarn.Add(scheinData.LeistungErrors[i]);
                        }
                    }

                    if (maywarn.Count > 0)
                    {
                        PhrService.OpenPatientDocument(PatientID, "KeyPhr");
                        return;
                    }
                }

                // For Scheine other than Privat and IGEL, a Schein without diagnoses or services
                // goes to "KeyPhr". When there are Schein errors, an unapproved card in the
                // current quarter leads to the patient main view and everything else to the edit
                // form. Privat and IGEL Scheine without warnings open nothing.
                if (!(scheinData.Schein is PrivatSchein) && !(scheinData.Schein is IGELSchein))
                {
                    if (scheinData.Diagnosis == null || scheinData.Diagnosis.Count == 0
                        || scheinData.Leistungen == null || scheinData.Leistungen.Count == 0)
                    {
                        PhrService.OpenPatientDocument(PatientID, "KeyPhr");
                        return;
                    }

                    if (scheinData.ScheinErrors != null && scheinData.ScheinErrors.Count > 0)
                    {
                        if (!scheinData.Kvk.IsApproved && scheinData.Schein.FK4101 == SmService.GetCurrentQuarter())
                        {
                            PhrService.OpenPatientDocument(PatientID, "PatientMainView");
                            return;
                        }

                        Form form = SmService.GetEditScheinForm(scheinData.Schein, scheinData.Kvk, _Patient);
                        if (!form.IsDisposed)
                        {
                            form.ShowDialog(this);
                        }
                        return;
                    }

                    Form formDefault = SmService.GetEditScheinForm(scheinData.Schein, scheinData.Kvk, _Patient);
                    if (!formDefault.IsDisposed)
                    {
                        formDefault.ShowDialog(this);
                    }
                }
            }
        }

        //hier wird auf die Patientendaten verlinkt
        private void PatientDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Switches the active child window to its "PatientMainView" subview. Failures are
            // written to the trace instead of being raised. Both the practice fee link and
            // ApprovalDate_LinkClicked come through here.
            try
            {
                LayoutManager.ActiveChildWindow.ActivateSubView("PatientMainView");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        //hier wird auf das Freigabedatum verlinkt
        private void ApprovalDate_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (lv_Scheine.SelectedItems.Count < 1 || !(lv_Scheine.SelectedItems[0].Tag is ScheinData))
            {
                return;
            }

            //für Scheine mit Freigabedatum kann man das Freigabedatum zur Korrektur anzeigen
            ScheinData scheinData = lv_Scheine.SelectedItems[0].Tag as ScheinData;
            // A Schein of the current quarter goes to the patient view, where the card data is
            // kept. Older Scheine open their own edit form.
            if (scheinData.Schein.FK4101 == SmService.GetCurrentQuarter())
            {
                PatientDetails_LinkClicked(sender, e);
                return;
            }

            Form form = SmService.GetEditScheinForm(scheinData.Schein, scheinData.Kvk, _Patient);
            if (!form.IsDisposed)
            {
                form.ShowDialog(this);
            }
        }


        //Liefert die Errors eines Scheins also Schein-, Diagnosen- und Leistungsfehler zurück
        private List<String> GetErrorsOfSchein(ScheinData scheinData)
        {
            // Collects up to five message strings. Each add is guarded by a Count > 4 check, so
            // the fifth string still gets in. RefreshListViewDetailsDiag then shows at most three
            // of them plus "...". DMP Scheine always return an empty list.
            List<string> errors = new List<string>();

            List<ErrorMessage> errorMessages = new List<ErrorMessage>();

            if (scheinData.Schein is IvSchein)
            {
                foreach (ErrorMessage em in scheinData.ScheinErrors)
                {
                    if (em == null)
                    {
                        continue;
                    }

                    // For IV Scheine only the Schein errors are used, with null entries skipped.
                    if (errors.Count > 4)
                    {
                        return errors;
                    }

                    errors.Add(em.Message);
                }
            }
            else if (scheinData.Schein is DmpKostenerstattung)
            {

                //Keine Auswertung
            }
            else
            {
                if (scheinData.LeistungErrors != null && scheinData.LeistungErrors.Count > 0)
                {
                    //Use local variable, because we add the leistungerror to another type
                    List<ErrorMessage> maywarn = new List<ErrorMessage>();
                    // Only warnings are collected. Because the loop runs backwards, they end up in
                    // reverse order of LeistungErrors.
                    for (Int32 i = scheinData.LeistungErrors.Count - 1; i >= 0; i--)
                    {
                        //nur Warnungen
                        if (scheinData.LeistungErrors[i].Serverity == ErrorSeverity.Warning)
                        {
                            maywarn.Add(scheinData.LeistungErrors[i]);
                        }
                    }

                    foreach (ErrorMessage leistungserror in maywarn)
                    {
                        if (leistungserror == null)
                        {
                            continue;
                        }

                        if (errors.Count > 4)
                        {
                            return errors;
                        }

                        // Each service warning is prefixed with AdditionalInfos[2] and ": ", so
                        // every such warning must carry at least three additional infos.
                        errors.Add(leistungserror.AdditionalInfos[2] + ": " + leistungserror.Message);
                    }
                }

                // Schein errors are added only while fewer than four service warnings exist. For
                // example, four warnings leave out all Schein errors, while three warnings leave
                // room for two more messages.
                if (errors.Count < 4)
                {
                    if (scheinData.Schein.Recoverable)
                    {
                        // A Schein that is not Recoverable gets one synthetic warning with the
                        // imported-Schein text in place of its real errors.
                        errorMessages = scheinData.ScheinErrors;
                    }
                    else
                    {
                        //Bei Importschein gibt es keine Fehler
                        errorMessages.Add(new ErrorMessage(ErrorMessageTypes.ScheinRuleCheckMessage, ErrorSeverity.Warning, 0,
                                                           SR.ScheinManagement_ImportedSchein));
                    }

                    foreach (ErrorMessage em in errorMessages)
                    {
                        if (em == null)
                        {
                            continue;
                        }

                        if (errors.Count > 4)
                        {
                            return errors;
                        }

                        errors.Add(em.Message);
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Returns false when DiagnosisErrors holds a warning of the given message type whose first
        /// additional info, converted with Convert.ToInt64, equals the diagnosis id. That info must
        /// therefore be numeric text or a number.
        /// </summary>
        private bool IsDiagnosisAccountable(Int64 diaId, Int32 type, ScheinData scheinData)
        {
            foreach (ErrorMessage errorMessage in scheinData.DiagnosisErrors)
            {
                if (Convert.ToInt64(errorMessage.AdditionalInfos[0]) == diaId && errorMessage.MessageType == type && ((ErrorMessage)errorMessage).Serverity == ErrorSeverity.Warning)
                {
                    return false;
                }
            }

            return true;
        }

        private void Dte_DateFrom_ValueChanged(System.Object sender, System.EventArgs e)
        {
            // The editor cannot be left empty. An empty value triggers a message and is replaced
            // by the current date and time.
            if (dte_DateFrom.Value == null)
            {
                MessageDialog.Show(this, SR.ScheinManagement_NoDate);
                dte_DateFrom.Value = DateTime.Now;
                // All we can do because we cannot set dte_DateTo.Value = null :(
                return;
            }

            if (dte_DateFrom.Value != null && dte_DateTo.Value != null) // Should change dte_DateTo date(time) editors to null-value-savigng mode
            {
                // Moving the start past the end pushes the end to the start without a message.
                // Setting dte_DateTo raises its own handler, which then finds the two dates equal
                // and stays silent.
                if (dte_DateTo.DateTime.Date < dte_DateFrom.DateTime.Date)
                {
                    dte_DateTo.Value = dte_DateFrom.Value;
                }
            }
        }

        private void Dte_DateTo_ValueChanged(System.Object sender, System.EventArgs e)
        {
            // Same rule for the end date: an empty value triggers a message and is reset to now.
            if (dte_DateTo.Value == null)
            {
                MessageDialog.Show(this, SR.ScheinManagement_NoDate);
                dte_DateTo.Value = DateTime.Now;
                // All we can do because we cannot set dte_DateTo.Value = null :(
                return;
            }

            if (dte_DateTo.Value != null && dte_DateFrom.Value != null)
            {
                // An end before the start is reported to the user and then set equal to the start.
                // Example: a start on the 10th and an end typed as the 5th become the 10th and the
                // 10th.
                if (dte_DateFrom.DateTime.Date > dte_DateTo.DateTime.Date)
                {
                    //Da der anfangs und endegterin von dem von dem Nutzer eingestellten min.-Max.- Datum abweichen können, hier vorher die Überprüfung des Datums
                    MessageDialog.Show(this, SR.ScheinManagement_DateToError);
                    dte_DateTo.Value = dte_DateFrom.Value;
                }
            }
        }

        private void MoveScheinContentToSchein(ScheinData selectedSchein, Schein scheinToMoveTo)
        {
            // When the target is a BelegaerztlicheBehandlung, a source service carrying a
            // Besuchsort additional info raises a Yes/No question, and No cancels the move. All
            // other targets move without this check.
            if (scheinToMoveTo.ScheinType == ScheinType.BelegaerztlicheBehandlung)
            {
                Boolean hasFk5017ButInOther = false;
                foreach (Leistung le in selectedSchein.Leistungen)
                {
                    LeistungsZusatzManager lzm = new LeistungsZusatzManager(le);
                    //Zusatzangabe ist bei der BelegArzt nicht erlaubt!
                    if (lzm.FindFirstItem(GnrZusatzangabe.Besuchsort) != null)
                    {
                        hasFk5017ButInOther = true;
                        break;
                    }
                }

                if (hasFk5017ButInOther)
                {
                    if (MessageDialog.YesNo(this, SR.FK5017Error) == DialogResult.No)
                    {
                        return;
                    }
                }
            }

            // The move itself is done by the service, using only the two ScheinIds.
            SmService.MoveScheinContentToSchein(selectedSchein.Schein.ScheinId, scheinToMoveTo.ScheinId);
        }


        /// <summary>
        /// Setzt die Bezeichnung von Praxisgebhurfstatus, erzeugt einen ToolTip aus Praxisgebuehr Verlauf für die Patienteneinschreibung,
        /// falls es für den Patienten nich nachweisbar ist, dass die Gebhur bereits bezahlt ist, wird es rot angezeigt.
        /// </summary>
        /// <param name="scheinData">Schein-Data </param>
        /// <param name="practiceFee">falls die Praxisgebuehr bereits gelesen ist, optional.</param>
        private void GetPracticeFeeSate(ScheinData scheinData, PracticeFee practiceFee)
        {
            // A null fee falls back to the ScheinData's own fee. Without the practice fee service,
            // the label ends up empty and black with an empty tooltip.
            if (practiceFee == null)
            {
                practiceFee = scheinData.PracticeFee;
            }

            String feeText = String.Empty;
            String toolTipText = String.Empty;
            Color oColor = Color.Black;
            bool tileGroup = false;

            IPracticeFeeService oPmemService = ServiceManager.GetService<IPracticeFeeService>();
            if (oPmemService != null)
            {
                // The service returns the label text and also sets the color and tooltip through
                // out parameters. The tileGroup value is not read afterwards.
                feeText = oPmemService.GetPracticeFeeStatus(practiceFee, _Patient, scheinData.Schein.SurgeryId,
                                                            scheinData.Kvk, scheinData.Schein, out oColor,
                                                            out toolTipText, out tileGroup);
            }

            labelSurgeryFeeValue.Text = feeText;
            labelSurgeryFeeValue.ForeColor = oColor;
            toolTip1.SetToolTip(labelSurgeryFeeValue, toolTipText);
        }



        #region Zetfrimode

        /// <summary>
        /// Re-applies the mode defaults for the new cost center. A search follows only if that
        /// changes which radio button is checked.
        /// </summary>
        private void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            //Gebührenordnung an/abmelden
            SetGebOrdSelection();
        }

        #endregion


        /// <summary>
        /// Asks for confirmation with a text that depends on the Schein type (IV, DMP or other),
        /// then marks the Schein as accounted, saves it, and calls ThrowScheinAccounted with its
        /// id.
        /// </summary>
        private void DeactivateScheine(Schein schein)
        {
            if (schein == null)
            {
                return;
            }

            if (MessageDialog.YesNo(this, (schein is IvSchein) ? SR.ScheinManagement_DeactivateIvSchein : (schein is DmpKostenerstattung) ? SR.ScheinManagement_DeactivateKostenerstattung : SR.ScheinManagement_DeactivateScheinYesNo, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            schein.Accounted = true;
            // The timestamp encodes the kind of closing. IV and DMP Scheine get DateTime.Now, with
            // a time of day; all others get DateTime.Today, at midnight. GetListViewItemFromSchein
            // and the Deactivated filter of AgreeScheinSearchCriterias tell the two apart by
            // exactly this time.
            schein.AccountedDate = (schein is IvSchein || schein is DmpKostenerstattung) ? DateTime.Now : DateTime.Today;


            //für IV-Scheine noch die LANR der Teilnahme übernehmen
            if (schein is IvSchein)
            {
                IvSchein ivS = schein as IvSchein;

                // The care provider participation is looked up by contract, surgery, participation
                // start (or the creation date if there is none) and the current LANR. If one is
                // found, its LANR is stored on the Schein.
                CareProviderParticipation cpp = CareProvider.FindByID(ivS.PatientParticipation.CareProviderId).getCareProviderParticipation(ivS.PatientParticipation.IdentifyingContractName, schein.SurgeryId, ivS.PatientParticipation.ParticipationFrom.HasValue ? ivS.PatientParticipation.ParticipationFrom.Value : schein.CreationDate, ivS.LANR);
                if (cpp != null)
                {
                    ivS.LANR = cpp.LANR;
                }
            }

            SmService.UpdateSchein(schein);
            SmService.ThrowScheinAccounted(schein.ScheinId);
        }

        private void PostponeSchein(Schein schein)
        {
            if (schein == null)
            {
                return;
            }

            // IV Scheine are confirmed through DeferIvScheinDialog, which is opened without an
            // owner; other Scheine use a Yes/No question with No as default. Only Postpone is
            // changed and saved, and unlike DeactivateScheine and ReactivateSchein, no
            // notification call is made here.
            if (schein is IvSchein)
            {
                DeferIvScheinDialog dis = new DeferIvScheinDialog(schein.FK4101);
                if (dis.ShowDialog() == DialogResult.OK)
                {
                    schein.Postpone = true;
                    SmService.UpdateSchein(schein);
                }
            }
            else
            {
                if (MessageDialog.YesNo(this, SR.ScheinManagement_PostponeScheinYesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    schein.Postpone = true;
                    SmService.UpdateSchein(schein);
                }
            }
        }

        /// <summary>
        /// The owner decides when cost-center changes reach this control, by calling this method
        /// and its counterpart below. The constructor and Dispose do not touch this subscription.
        /// </summary>
        internal void RegisterCostCenterChangedEvent()
        {
            UmService.CostCenterSelectionChanged += UmService_CostCenterSelectionChanged;
        }

        internal void RemoveCostCenterChangedEvent()
        {
           UmService.CostCenterSelectionChanged -= UmService_CostCenterSelectionChanged;
        }

        /// <summary>
        /// Only re-applies the mode defaults. Like UmService_CostCenterSelectionChanged, it starts
        /// a search only when the checked radio button changes.
        /// </summary>
        internal void UpdateSearch()
        {
            this.SetGebOrdSelection();
        }

        /// <summary>
        /// Has no body, so selection changes in cb_Gebuehrenordnung_XXX have no effect. The mode is
        /// chosen through the radio buttons.
        /// </summary>
        private void Cb_Gebuehrenordnung_SelectedValueChanged(object sender, EventArgs e)
        {
         
        }

        //Liefert die gerade Ausgewählte Gebührenordnung unabhängig von der searchbuttonvalidity zurück (dientum innerhalb der Search-Funktion den Scheintyp zu filtern)
        private Dorrezo.Evlerio.Security.AccountingMode GetCurrentlySelectedAccMode(Boolean SetFocusToRadiobutton)
        {
            // The tests run in the order GKV, BG, WELDELOR, Privat, IGEL, and the first checked
            // button wins. The buttons share panel5, so normally only one is checked. With none
            // checked, the result is None.
            Dorrezo.Evlerio.Security.AccountingMode gebOrdngType = Dorrezo.Evlerio.Security.AccountingMode.None;

            for (int i = 0; i < 1; i++)
            {
                //Select the toggle state
                if (rbGKV.Checked)
                {
                    gebOrdngType = Dorrezo.Evlerio.Security.AccountingMode.Gesetzlich;
                    break;
                }
                if (rbBG.Checked)
                {
                    gebOrdngType = Dorrezo.Evlerio.Security.AccountingMode.BG;
                    break;
                }
                if (rbWELDELOR.Checked)
                {
                    gebOrdngType = Dorrezo.Evlerio.Security.AccountingMode.IV;
                    break;
                }
                if (rbPrivat.Checked)
                {
                    gebOrdngType = Dorrezo.Evlerio.Security.AccountingMode.Privat;
                    break;
                }
                if (rbIGEL.Checked)
                {
                    gebOrdngType = Dorrezo.Evlerio.Security.AccountingMode.IGEL;
                    break;
                }
            }


            // With the flag set, focus moves to the button that is already checked. The checked
            // state itself never changes here.
            if (SetFocusToRadiobutton && gebOrdngType != Dorrezo.Evlerio.Security.AccountingMode.None)
            {
                switch (gebOrdngType)
                {
                    case Dorrezo.Evlerio.Security.AccountingMode.BG:
                        rbBG.Focus();
                        break;
                    case Dorrezo.Evlerio.Security.AccountingMode.Gesetzlich:
                        rbGKV.Focus();
                        break;
                    case Dorrezo.Evlerio.Security.AccountingMode.IV:
                        rbWELDELOR.Focus();
                        break;
                    case Dorrezo.Evlerio.Security.AccountingMode.Privat:
                        rbPrivat.Focus();
                        break;
                    case Dorrezo.Evlerio.Security.AccountingMode.IGEL:
                        rbIGEL.Focus();
                        break;
                }
            }

            return gebOrdngType;
        }
        
        /// <summary>
        /// Runs only for the button that became checked. It rebuilds the columns for the new mode
        /// and adjusts filter texts, tool caption and detail labels inside BeginUpdate and
        /// EndUpdate. The search runs after EndUpdate, in its own update block.
        /// </summary>
        private void AccountingModeChanged(System.Object sender, System.EventArgs e)
        {
            if (sender is System.Windows.Forms.RadioButton)
            {
                if (((RadioButton)sender).Checked == false)
                {
                    return;
                }
            }

            Dorrezo.Evlerio.Security.AccountingMode oAccMode = this.GetCurrentlySelectedAccMode(false);
            this.Cursor = Cursors.WaitCursor;

            lv_Scheine.BeginUpdate();

            try
            {
                // InitialzeScheinList clears the rows as well as the columns, so the list stays
                // empty until SearchScheine fills it.
                this.InitialzeScheinList(oAccMode);
                this.InitializeColumnSize(oAccMode);
                //Auswahlbasierende Ansicht auf Liste umstellen
                switch (oAccMode)
                {
                    // Gesetzlich shows the Deactivated filter, the practice fee and the approval
                    // date, and labels the deactivate tool as Deactivate.
                    case Dorrezo.Evlerio.Security.AccountingMode.Gesetzlich:
                        rb_AccountedScheine.Text = SR.ScheinManagement_AccountedScheine;
                        rb_DeactivatedScheine.Visible = true;
                        ultraToolbarsManager1.Tools["buttonToolDeactivateSchein"].SharedProps.Caption = SR.ScheinManagement_DeactivateSchein;
                        l_SurgeryFee.Visible = labelSurgeryFeeValue.Visible = true;
                        labelApprovalDate.Visible = l_EvidenceDate.Visible = true;
                        break;
                    // Privat, BG and IGEL label the tool as Close and hide both the practice fee
                    // and the approval date labels.
                    case Dorrezo.Evlerio.Security.AccountingMode.Privat:
                    case Dorrezo.Evlerio.Security.AccountingMode.BG:
                    case Dorrezo.Evlerio.Security.AccountingMode.IGEL:
                        rb_AccountedScheine.Text = SR.ScheinManagement_AccountedScheine;
                        rb_DeactivatedScheine.Visible = true;
                        ultraToolbarsManager1.Tools["buttonToolDeactivateSchein"].SharedProps.Caption = SR.ScheinManagement_CloseSchein;
                        l_SurgeryFee.Visible = labelSurgeryFeeValue.Visible = false;
                        labelApprovalDate.Visible = l_EvidenceDate.Visible = false;
                        break;
                    // IV relabels the accounted filter as closed and hides the Deactivated filter,
                    // but keeps the approval date visible.
                    case Dorrezo.Evlerio.Security.AccountingMode.IV:
                        rb_AccountedScheine.Text = SR.ScheinManagement_ClosedScheine;
                        rb_DeactivatedScheine.Visible = false;
                        ultraToolbarsManager1.Tools["buttonToolDeactivateSchein"].SharedProps.Caption = SR.ScheinManagement_CloseSchein;
                        l_SurgeryFee.Visible = labelSurgeryFeeValue.Visible = false;
                        labelApprovalDate.Visible = l_EvidenceDate.Visible = true;
                        break;
                    default:
                        break;
                }
            }
            finally
            {
                lv_Scheine.EndUpdate();
                this.Cursor = Cursors.Default;
            }

            SearchScheine();
        }

      

        /// <summary>
        /// Empties the voucher list and sets its columns for the billing kind, in the order
        /// GetListViewItemFromSchein fills them: statutory and selective-contract vouchers with
        /// validity, end of validity and KTAB; private, BG and IGeL vouchers without them.
        /// </summary>
        private void InitialzeScheinList(AccountingMode mode)
        {
            // With withValidity false the list has six columns (indexes 0 to 5); with it true it
            // has nine (0 to 8). InitializeColumnSize relies on these indexes, and the widths here
            // are the fixed starting widths in pixels.
            bool withValidity = mode != AccountingMode.Privat && mode != AccountingMode.BG && mode != AccountingMode.IGEL;
            lv_Scheine.Items.Clear();
            lv_Scheine.Columns.Clear();
            lv_Scheine.Columns.Add(SR.ScheinMgtListHeader_Attention, 40);
            lv_Scheine.Columns.Add(SR.ScheinMgtListHeader_Number, 60);
            if (withValidity) lv_Scheine.Columns.Add(SR.ScheinMgtListHeader_ValidFrom, 80);
            lv_Scheine.Columns.Add(SR.ScheinMgtListHeader_ScheinSubType, 150);
            if (withValidity) lv_Scheine.Columns.Add(SR.ScheinMgtListHeader_ValidUntil, 80);
            if (withValidity) lv_Scheine.Columns.Add(SR.ScheinMgtListHeader_KTAB, 100);
            lv_Scheine.Columns.Add(SR.ScheinMgtListHeader_KT, 150);
            lv_Scheine.Columns.Add(SR.ScheinMgtListHeader_Accounted, 90);
            lv_Scheine.Columns.Add(SR.ScheinMgtListHeader_Postponed, 80);
        }

        /// <summary>
        /// Shares the leftover width among the flexible columns. For Gesetzlich and IV, a 900-pixel
        /// list with a 17-pixel scrollbar gives 900 − (40+60+80+80+90+80) − 17 − 5 = 448, so 149
        /// each for type, KTAB and KT. For Privat, BG and IGEL, the same list gives 900 − 40 − 60 −
        /// 90 − 80 − 17 − 5 = 608, so 304 each for type and KT.
        /// </summary>
        private void InitializeColumnSize(AccountingMode mode)
        {
            lv_Scheine.BeginUpdate();

            try
            {
                switch (mode)
                {
                    case AccountingMode.Gesetzlich:
                    case AccountingMode.IV:

                        // Subtracts the fixed columns 0, 1, 2, 4, 7 and 8, the scrollbar width and
                        // a 5-pixel margin from the list width. What remains is divided by three
                        // with integer division.
                        int spaceAvailable = lv_Scheine.Width - lv_Scheine.Columns[0].Width - lv_Scheine.Columns[1].Width -
                                            lv_Scheine.Columns[2].Width - lv_Scheine.Columns[4].Width -
                                            lv_Scheine.Columns[7].Width - lv_Scheine.Columns[8].Width - SystemInformation.VerticalScrollBarWidth - 5; //Scrollbar + Rand

                        lv_Scheine.Columns[5].Width = lv_Scheine.Columns[6].Width = lv_Scheine.Columns[3].Width = spaceAvailable / 3;
                        break;
                    case AccountingMode.BG:
                    case AccountingMode.Privat:
                    case AccountingMode.IGEL:
                        //Wenn sich die GebOrdng ändert, soll der Platz neu verteilt werden
                        int AvailableWidth = lv_Scheine.Width - lv_Scheine.Columns[0].Width - lv_Scheine.Columns[1].Width -
                            lv_Scheine.Columns[4].Width - lv_Scheine.Columns[5].Width - SystemInformation.VerticalScrollBarWidth - 5; //Scrollbar + Rand

                        lv_Scheine.Columns[3].Width = lv_Scheine.Columns[2].Width = AvailableWidth / 2;
                        break;
                    default:
                        break;
                }
            }
            finally
            {
                lv_Scheine.EndUpdate();
            }
        }

        /// <summary>
        /// Has no body, so calling it changes nothing.
        /// </summary>
        internal void ChangeScheinType(Schein s, Beo.ScheinManagement.ScheinType st)
        {
        }

        
        
        /// <summary>
        /// Starts creating a new Schein for the current mode. Gesetzlich and IV go through
        /// ScheinSelectionDialog; Privat, IGEL and BG build the Schein here and open its create
        /// form. With mode None, nothing happens.
        /// </summary>
        internal void CreateNewSchein()
        {
            AccountingMode gebOrdng = this.GetCurrentlySelectedAccMode(false);

            switch (gebOrdng) {
                case AccountingMode.Gesetzlich:
                case AccountingMode.IV:
                    // The card is looked up for today's quarter. For a privately insured patient
                    // who still has such a card, an information message is shown and the flow
                    // continues.
                    KVK kvkTest = this.PmService.GetKvkForQuarter(this.PatientID, DateTime.Now, true, this);
                    if (kvkTest != null && this._Patient.GetInsuranceType() == InsuranceTypes.privateKrankenversicherung)
                    {
                        MessageDialog.ShowInformation(this, SR.ScheinSelectionDialog_JuSchuCoronaSchein);
                    }

                    // In Gesetzlich mode, the FA participation pre-check can cancel the creation
                    // before the dialog opens.
                    if (gebOrdng == AccountingMode.Gesetzlich && !this.SmService.CheckBeforeScheinForFATeilnahmeStatus())
                        return;


                    using (ScheinSelectionDialog oLannetor = new ScheinSelectionDialog(this._Patient, kvkTest, gebOrdng))
                    {
                        // The dialog is shown only if it reports that it can open, with the main
                        // window as owner, and the using block disposes it.
                        if (oLannetor.CanOpen)
                        {
                            oLannetor.ShowDialog(Client.AppRuntime.MainWindow);
                        }
                    }
                    break;
                case AccountingMode.Privat:
                case AccountingMode.IGEL:
                    // Privat and IGEL need a card of the private insurance type for today's
                    // quarter. Without one, an error is shown and nothing is created.
                    KVK kvkPrivat = this.PmService.GetKvkForQuarterAndInsuranceType(this._Patient.PatientID, DateTime.Now, InsuranceTypes.privateKrankenversicherung, this);

                    if (kvkPrivat == null)
                    {
                        MessageDialog.ShowError(this, SR.ScheinSelectionDialog_NoInsurantType);
                        return;
                    }

                    // Forms the word in the question below by appending "chein": "Privats" gives
                    // "Privatschein" and "IGeL-S" gives "IGeL-Schein".
                    String okvName = "Privats";
                    if (gebOrdng == AccountingMode.IGEL)
                        okvName = "IGeL-S";

                    //Testen, ob der Nutzer nen Privatschein anlegen will, obwohl der Patient einen nicht ausgewählten Schein ausstehend hat
                    DialogResult i_AbloesenPSch = DialogResult.Yes;

                    List<Schein> lstScheine = this.SmService.GetNonAccountedScheineByPatientID(this._Patient.PatientID, null);

                    //Checking if any open or closed schein exists (for the selected payment type)
                    if (lstScheine != null && lstScheine.Count > 0)
                    {
                        // Asks only when a non-accounted Schein of the matching type
                        // (PrivateSpecial or IGel) covers today, that is ValidFrom ≤ today ≤
                        // ValidUntil. The default answer is No.
                        if (lstScheine.Exists(p => p.ValidFrom <= DateTime.Today && p.ValidUntil >= DateTime.Today && p.ScheinType == (gebOrdng == AccountingMode.Privat ? ScheinType.PrivateSpecial : ScheinType.IGel)))
                        {
                            i_AbloesenPSch = MessageDialog.YesNo(this, "Es gibt noch einen offenen " + okvName + "chein für diesen Patienten." + Environment.NewLine + "Wollen Sie trotzdem einen neuen Schein anlegen?", MessageBoxDefaultButton.Button2);
                        }
                    }

                    if (i_AbloesenPSch == DialogResult.Yes)
                    {
                        // Neuschein erzeugen
                        Schein s1 = SmService.CreateNewSchein(gebOrdng == AccountingMode.Privat ? ScheinType.PrivateSpecial : ScheinType.IGel);
                        // The new Schein gets the current cost center and quarter before the
                        // create form opens. If no form comes back, the method returns and nothing
                        // is created.
                        s1.SurgeryId = this.UmService.GetSelectedCostCenter().ID;
                        s1.FK4101 = this.SmService.GetCurrentQuarter();

                        Form form = SmService.GetCreateNewScheinForm(s1, kvkPrivat, _Patient, null);
                        if (form == null)
                        {
                            return;
                        }

                        form.ShowDialog();
                    }

                    break;
                case AccountingMode.BG:
                    // BG uses the same private-insurance card lookup as Privat. It creates the BG
                    // Schein directly, without checking for an open one.
                    KVK kvkBG = this.PmService.GetKvkForQuarterAndInsuranceType(this._Patient.PatientID, DateTime.Now, InsuranceTypes.privateKrankenversicherung, this);

                    if (kvkBG == null)
                    {
                        MessageDialog.ShowError(this, SR.ScheinSelectionDialog_NoInsurantType);
                        return;
                    }

                    Schein schein = this.SmService.CreateNewSchein(ScheinType.BG);

                    //Für schnelle Neuanlag die vollst. Daten vergeben - synchron zu den anderen Scheine eingerichtet
                    schein.SurgeryId = this.UmService.GetSelectedCostCenter().ID;
                    schein.FK4101 = this.SmService.GetCurrentQuarter();

                    Form formBG = SmService.GetCreateNewScheinForm(schein, kvkBG, _Patient, null);
                    if (formBG == null)
                    {
                        return;
                    }

                    formBG.ShowDialog();

                    break;
            }
        }

        ///<summary>
        ///Used by the Hauptform after load to switch of accepting of the enter button, because the default accept button must be btn_Search to search a Patient by Enter keypresses in the lb_Suche box if the controls are in a groupbox
        ///</summary>
        internal void SetDefaultButton(Boolean enable)
        {
            // Without a parent form, the call does nothing. Otherwise true makes btn_Search the
            // accept button, so Enter reaches Btn_Search_Click, and false removes any accept
            // button.
            if (this.ParentForm != null)
            {
                if (enable == true)
                {
                    this.ParentForm.AcceptButton = btn_Search;
                }
                else
                {
                    this.ParentForm.AcceptButton = null;
                }
            }
        }

        private void DiagnosesAcountableDialog_DiagnosesChanged(Object sender, DiagnosesChangedEventArgs e)
        {
            // Ignores changes for other patients. For this patient it reloads the listed Scheine
            // and selects the previously selected ScheinId again; the id -1 marks that nothing was
            // selected.
            if (e.PatientId != _Patient.PatientID)
                return;

            Int64 oldScheinId = -1;
            if (this.lv_Scheine.SelectedItems.Count >= 1)
            {
                Beo.ScheinManagement.ScheinData i = this.lv_Scheine.SelectedItems[0].Tag as Beo.ScheinManagement.ScheinData;

                if (i != null)
                {
                    oldScheinId = i.Schein.ScheinId;
                }
            }

            // RefreshScheinListe already tries to reselect by id. SetSelectedSchein additionally
            // gives the list focus.
            this.RefreshScheinListe();

            if (oldScheinId >= 0)
            {
                this.SetSelectedSchein(oldScheinId);
            }
        }

        private void PermanentDiagnosesBlockActivationControl_DiagnosesChanged(Object sender, DiagnosesChangedEventArgs e)
        {
            // Same flow as DiagnosesAcountableDialog_DiagnosesChanged, for changes to permanent
            // diagnoses.
            if (e.PatientId != _Patient.PatientID)
                return;

            Int64 oldScheinId = -1;
            if (this.lv_Scheine.SelectedItems.Count >= 1)
            {
                Beo.ScheinManagement.ScheinData i = this.lv_Scheine.SelectedItems[0].Tag as Beo.ScheinManagement.ScheinData;

                if (i != null)
                {
                    oldScheinId = i.Schein.ScheinId;
                }
            }

            this.RefreshScheinListe();

            if (oldScheinId >= 0)
            {
                this.SetSelectedSchein(oldScheinId);
            }
        }

        //Erforderlich für die Designerunterstützung
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolNewSchein");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolChangeSchein");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolDeleteSchein");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolTerminateSchein");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupMenuToolMoveContentToSchein");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolPostponeSchein");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolDeactivateSchein");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolReactivateSchein");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolReaccountSchein");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupMenuToolMoveContentToSchein");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolDeleteSchein");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolPostponeSchein");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolDeactivateSchein");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolReactivateSchein");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolNewSchein");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolChangeSchein");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolTerminateSchein");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolReaccountSchein");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupMenuToolChangeScheinType");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheinManagementControl));
            this.gb_SearchCriteria = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rbBG = new System.Windows.Forms.RadioButton();
            this.rbPrivat = new System.Windows.Forms.RadioButton();
            this.rbWELDELOR = new System.Windows.Forms.RadioButton();
            this.rbGKV = new System.Windows.Forms.RadioButton();
            this.btn_Search = new Infragistics.Win.Misc.UltraButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rb_DeletedScheine = new System.Windows.Forms.RadioButton();
            this.rb_DeactivatedScheine = new System.Windows.Forms.RadioButton();
            this.rb_postponedScheine = new System.Windows.Forms.RadioButton();
            this.rb_AllScheine = new System.Windows.Forms.RadioButton();
            this.rb_AccountedScheine = new System.Windows.Forms.RadioButton();
            this.rb_OpenScheine = new System.Windows.Forms.RadioButton();
            this.radioButtonNoTimeFilter = new System.Windows.Forms.RadioButton();
            this.l_DateTo = new System.Windows.Forms.Label();
            this.l_DateFrom = new System.Windows.Forms.Label();
            this.dte_DateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dte_DateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.quarterSelection = new Dorrezo.Evlerio.Win.QuarterSelection();
            this.rb_Date = new System.Windows.Forms.RadioButton();
            this.rb_Quarter = new System.Windows.Forms.RadioButton();
            this.l_TreatmentPeriod = new System.Windows.Forms.Label();
            this.cb_Gebuehrenordnung_XXX = new System.Windows.Forms.ComboBox();
            this.l_Gebuehrenordnung = new System.Windows.Forms.Label();
            this.lv_Scheine = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this.gb_Details = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.l_EvidenceDate = new System.Windows.Forms.LinkLabel();
            this.labelApprovalDate = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.l_SurgeryFee = new System.Windows.Forms.LinkLabel();
            this.labelSurgeryFeeValue = new System.Windows.Forms.Label();
            this.labelVarContent2 = new System.Windows.Forms.Label();
            this.listViewDetailsErrors = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.labelVarContent1 = new System.Windows.Forms.Label();
            this.listViewDetailsZiff = new System.Windows.Forms.ListView();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.listViewDetailsDiag = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.l_Diagnoses = new System.Windows.Forms.LinkLabel();
            this.l_Leistung = new System.Windows.Forms.LinkLabel();
            this.l_Errors = new System.Windows.Forms.LinkLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lableScheinCreationDate = new System.Windows.Forms.LinkLabel();
            this.l_ScheinCreateDate = new System.Windows.Forms.Label();
            this.ScheinManagementControl_Fill_Panel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._ScheinManagementControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ScheinManagementControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ScheinManagementControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ScheinManagementControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.rbIGEL = new System.Windows.Forms.RadioButton();
            this.gb_SearchCriteria.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dte_DateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte_DateFrom)).BeginInit();
            this.gb_Details.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.ScheinManagementControl_Fill_Panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // gb_SearchCriteria
            // 
            this.gb_SearchCriteria.Controls.Add(this.panel5);
            this.gb_SearchCriteria.Controls.Add(this.btn_Search);
            this.gb_SearchCriteria.Controls.Add(this.label2);
            this.gb_SearchCriteria.Controls.Add(this.label1);
            this.gb_SearchCriteria.Controls.Add(this.panel1);
            this.gb_SearchCriteria.Controls.Add(this.radioButtonNoTimeFilter);
            this.gb_SearchCriteria.Controls.Add(this.l_DateTo);
            this.gb_SearchCriteria.Controls.Add(this.l_DateFrom);
            this.gb_SearchCriteria.Controls.Add(this.dte_DateTo);
            this.gb_SearchCriteria.Controls.Add(this.dte_DateFrom);
            this.gb_SearchCriteria.Controls.Add(this.quarterSelection);
            this.gb_SearchCriteria.Controls.Add(this.rb_Date);
            this.gb_SearchCriteria.Controls.Add(this.rb_Quarter);
            this.gb_SearchCriteria.Controls.Add(this.l_TreatmentPeriod);
            this.gb_SearchCriteria.Controls.Add(this.cb_Gebuehrenordnung_XXX);
            this.gb_SearchCriteria.Controls.Add(this.l_Gebuehrenordnung);
            resources.ApplyResources(this.gb_SearchCriteria, "gb_SearchCriteria");
            this.gb_SearchCriteria.Name = "gb_SearchCriteria";
            this.gb_SearchCriteria.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rbIGEL);
            this.panel5.Controls.Add(this.rbBG);
            this.panel5.Controls.Add(this.rbPrivat);
            this.panel5.Controls.Add(this.rbWELDELOR);
            this.panel5.Controls.Add(this.rbGKV);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // rbBG
            // 
            resources.ApplyResources(this.rbBG, "rbBG");
            this.rbBG.Name = "rbBG";
            this.rbBG.TabStop = true;
            this.rbBG.UseVisualStyleBackColor = true;
            // 
            // rbPrivat
            // 
            resources.ApplyResources(this.rbPrivat, "rbPrivat");
            this.rbPrivat.Name = "rbPrivat";
            this.rbPrivat.TabStop = true;
            this.rbPrivat.UseVisualStyleBackColor = true;
            // 
            // rbWELDELOR
            // 
            resources.ApplyResources(this.rbWELDELOR, "rbWELDELOR");
            this.rbWELDELOR.Name = "rbWELDELOR";
            this.rbWELDELOR.TabStop = true;
            this.rbWELDELOR.UseVisualStyleBackColor = true;
            // 
            // rbGKV
            // 
            resources.ApplyResources(this.rbGKV, "rbGKV");
            this.rbGKV.Name = "rbGKV";
            this.rbGKV.TabStop = true;
            this.rbGKV.UseVisualStyleBackColor = true;
            // 
            // btn_Search
            // 
            resources.ApplyResources(this.btn_Search, "btn_Search");
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.rb_DeletedScheine);
            this.panel1.Controls.Add(this.rb_DeactivatedScheine);
            this.panel1.Controls.Add(this.rb_postponedScheine);
            this.panel1.Controls.Add(this.rb_AllScheine);
            this.panel1.Controls.Add(this.rb_AccountedScheine);
            this.panel1.Controls.Add(this.rb_OpenScheine);
            this.panel1.Name = "panel1";
            // 
            // rb_DeletedScheine
            // 
            resources.ApplyResources(this.rb_DeletedScheine, "rb_DeletedScheine");
            this.rb_DeletedScheine.Name = "rb_DeletedScheine";
            this.rb_DeletedScheine.UseVisualStyleBackColor = true;
            // 
            // rb_DeactivatedScheine
            // 
            resources.ApplyResources(this.rb_DeactivatedScheine, "rb_DeactivatedScheine");
            this.rb_DeactivatedScheine.Name = "rb_DeactivatedScheine";
            this.rb_DeactivatedScheine.UseVisualStyleBackColor = true;
            // 
            // rb_postponedScheine
            // 
            resources.ApplyResources(this.rb_postponedScheine, "rb_postponedScheine");
            this.rb_postponedScheine.Name = "rb_postponedScheine";
            this.rb_postponedScheine.UseVisualStyleBackColor = true;
            // 
            // rb_AllScheine
            // 
            resources.ApplyResources(this.rb_AllScheine, "rb_AllScheine");
            this.rb_AllScheine.Name = "rb_AllScheine";
            this.rb_AllScheine.UseVisualStyleBackColor = true;
            // 
            // rb_AccountedScheine
            // 
            resources.ApplyResources(this.rb_AccountedScheine, "rb_AccountedScheine");
            this.rb_AccountedScheine.Name = "rb_AccountedScheine";
            this.rb_AccountedScheine.UseVisualStyleBackColor = true;
            // 
            // rb_OpenScheine
            // 
            this.rb_OpenScheine.Checked = true;
            resources.ApplyResources(this.rb_OpenScheine, "rb_OpenScheine");
            this.rb_OpenScheine.Name = "rb_OpenScheine";
            this.rb_OpenScheine.TabStop = true;
            this.rb_OpenScheine.UseVisualStyleBackColor = true;
            // 
            // radioButtonNoTimeFilter
            // 
            this.radioButtonNoTimeFilter.Checked = true;
            resources.ApplyResources(this.radioButtonNoTimeFilter, "radioButtonNoTimeFilter");
            this.radioButtonNoTimeFilter.Name = "radioButtonNoTimeFilter";
            this.radioButtonNoTimeFilter.TabStop = true;
            this.radioButtonNoTimeFilter.UseVisualStyleBackColor = true;
            // 
            // l_DateTo
            // 
            resources.ApplyResources(this.l_DateTo, "l_DateTo");
            this.l_DateTo.Name = "l_DateTo";
            // 
            // l_DateFrom
            // 
            resources.ApplyResources(this.l_DateFrom, "l_DateFrom");
            this.l_DateFrom.Name = "l_DateFrom";
            // 
            // dte_DateTo
            // 
            resources.ApplyResources(this.dte_DateTo, "dte_DateTo");
            this.dte_DateTo.Name = "dte_DateTo";
            this.dte_DateTo.ValueChanged += new System.EventHandler(this.Dte_DateTo_ValueChanged);
            // 
            // dte_DateFrom
            // 
            resources.ApplyResources(this.dte_DateFrom, "dte_DateFrom");
            this.dte_DateFrom.Name = "dte_DateFrom";
            this.dte_DateFrom.ValueChanged += new System.EventHandler(this.Dte_DateFrom_ValueChanged);
            // 
            // quarterSelection
            // 
            this.quarterSelection.DisplayMember = "Text";
            this.quarterSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.quarterSelection, "quarterSelection");
            this.quarterSelection.FormattingEnabled = true;
            this.quarterSelection.Name = "quarterSelection";
            this.quarterSelection.ShowEmptyItem = false;
            this.quarterSelection.ValueMember = "Tag";
            // 
            // rb_Date
            // 
            resources.ApplyResources(this.rb_Date, "rb_Date");
            this.rb_Date.Name = "rb_Date";
            this.rb_Date.UseVisualStyleBackColor = true;
            this.rb_Date.CheckedChanged += new System.EventHandler(this.Rb_Date_CheckedChanged);
            // 
            // rb_Quarter
            // 
            resources.ApplyResources(this.rb_Quarter, "rb_Quarter");
            this.rb_Quarter.Name = "rb_Quarter";
            this.rb_Quarter.UseVisualStyleBackColor = true;
            this.rb_Quarter.CheckedChanged += new System.EventHandler(this.Rb_Quarter_CheckedChanged);
            // 
            // l_TreatmentPeriod
            // 
            resources.ApplyResources(this.l_TreatmentPeriod, "l_TreatmentPeriod");
            this.l_TreatmentPeriod.Name = "l_TreatmentPeriod";
            // 
            // cb_Gebuehrenordnung_XXX
            // 
            this.cb_Gebuehrenordnung_XXX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Gebuehrenordnung_XXX.FormattingEnabled = true;
            resources.ApplyResources(this.cb_Gebuehrenordnung_XXX, "cb_Gebuehrenordnung_XXX");
            this.cb_Gebuehrenordnung_XXX.Name = "cb_Gebuehrenordnung_XXX";
            this.cb_Gebuehrenordnung_XXX.SelectedValueChanged += new System.EventHandler(this.Cb_Gebuehrenordnung_SelectedValueChanged);
            // 
            // l_Gebuehrenordnung
            // 
            resources.ApplyResources(this.l_Gebuehrenordnung, "l_Gebuehrenordnung");
            this.l_Gebuehrenordnung.Name = "l_Gebuehrenordnung";
            // 
            // lv_Scheine
            // 
            this.lv_Scheine.AutoSizeLastColumn = false;
            this.ultraToolbarsManager1.SetContextMenuUltra(this.lv_Scheine, "PopupMenuTool1");
            resources.ApplyResources(this.lv_Scheine, "lv_Scheine");
            this.lv_Scheine.FullRowSelect = true;
            this.lv_Scheine.HideSelection = false;
            this.lv_Scheine.MultiSelect = false;
            this.lv_Scheine.Name = "lv_Scheine";
            this.lv_Scheine.ShowItemToolTips = true;
            this.lv_Scheine.TooltipEnabled = false;
            this.lv_Scheine.UseCompatibleStateImageBehavior = false;
            this.lv_Scheine.View = System.Windows.Forms.View.Details;
            this.lv_Scheine.ShowContextMenu += new System.Windows.Forms.MouseEventHandler(this.Lv_Scheine_ShowContextMenu);
            this.lv_Scheine.SelectedIndexChanged += new System.EventHandler(this.Lv_Scheine_SelectedIndexChanged);
            this.lv_Scheine.DoubleClick += new System.EventHandler(this.Lv_Scheine_DoubleClick);
            // 
            // gb_Details
            // 
            this.gb_Details.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_Details, "gb_Details");
            this.gb_Details.Name = "gb_Details";
            this.gb_Details.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel3, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelVarContent2, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.listViewDetailsErrors, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelVarContent1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.listViewDetailsZiff, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.listViewDetailsDiag, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.l_Diagnoses, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.l_Leistung, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.l_Errors, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 2, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.l_EvidenceDate);
            this.panel3.Controls.Add(this.labelApprovalDate);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // l_EvidenceDate
            // 
            resources.ApplyResources(this.l_EvidenceDate, "l_EvidenceDate");
            this.l_EvidenceDate.LinkColor = System.Drawing.Color.Blue;
            this.l_EvidenceDate.Name = "l_EvidenceDate";
            this.l_EvidenceDate.TabStop = true;
            this.l_EvidenceDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ApprovalDate_LinkClicked);
            // 
            // labelApprovalDate
            // 
            resources.ApplyResources(this.labelApprovalDate, "labelApprovalDate");
            this.labelApprovalDate.Name = "labelApprovalDate";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.l_SurgeryFee);
            this.panel2.Controls.Add(this.labelSurgeryFeeValue);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // l_SurgeryFee
            // 
            resources.ApplyResources(this.l_SurgeryFee, "l_SurgeryFee");
            this.l_SurgeryFee.Name = "l_SurgeryFee";
            this.l_SurgeryFee.TabStop = true;
            this.l_SurgeryFee.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PatientDetails_LinkClicked);
            // 
            // labelSurgeryFeeValue
            // 
            resources.ApplyResources(this.labelSurgeryFeeValue, "labelSurgeryFeeValue");
            this.labelSurgeryFeeValue.Name = "labelSurgeryFeeValue";
            // 
            // labelVarContent2
            // 
            resources.ApplyResources(this.labelVarContent2, "labelVarContent2");
            this.labelVarContent2.Name = "labelVarContent2";
            // 
            // listViewDetailsErrors
            // 
            this.listViewDetailsErrors.BackColor = System.Drawing.SystemColors.Window;
            this.listViewDetailsErrors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewDetailsErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.ultraToolbarsManager1.SetContextMenuUltra(this.listViewDetailsErrors, "PopupMenuTool1");
            resources.ApplyResources(this.listViewDetailsErrors, "listViewDetailsErrors");
            this.listViewDetailsErrors.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listViewDetailsErrors.Name = "listViewDetailsErrors";
            this.listViewDetailsErrors.Scrollable = false;
            this.listViewDetailsErrors.ShowItemToolTips = true;
            this.listViewDetailsErrors.TabStop = false;
            this.listViewDetailsErrors.UseCompatibleStateImageBehavior = false;
            this.listViewDetailsErrors.View = System.Windows.Forms.View.List;
            // 
            // labelVarContent1
            // 
            resources.ApplyResources(this.labelVarContent1, "labelVarContent1");
            this.labelVarContent1.Name = "labelVarContent1";
            // 
            // listViewDetailsZiff
            // 
            this.listViewDetailsZiff.BackColor = System.Drawing.SystemColors.Window;
            this.listViewDetailsZiff.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewDetailsZiff.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader14});
            this.ultraToolbarsManager1.SetContextMenuUltra(this.listViewDetailsZiff, "PopupMenuTool1");
            resources.ApplyResources(this.listViewDetailsZiff, "listViewDetailsZiff");
            this.listViewDetailsZiff.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listViewDetailsZiff.Name = "listViewDetailsZiff";
            this.listViewDetailsZiff.TabStop = false;
            this.listViewDetailsZiff.UseCompatibleStateImageBehavior = false;
            this.listViewDetailsZiff.View = System.Windows.Forms.View.List;
            // 
            // listViewDetailsDiag
            // 
            this.listViewDetailsDiag.BackColor = System.Drawing.SystemColors.Window;
            this.listViewDetailsDiag.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewDetailsDiag.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13});
            this.ultraToolbarsManager1.SetContextMenuUltra(this.listViewDetailsDiag, "PopupMenuTool1");
            resources.ApplyResources(this.listViewDetailsDiag, "listViewDetailsDiag");
            this.listViewDetailsDiag.ForeColor = System.Drawing.SystemColors.ControlText;
            this.listViewDetailsDiag.Name = "listViewDetailsDiag";
            this.listViewDetailsDiag.TabStop = false;
            this.listViewDetailsDiag.UseCompatibleStateImageBehavior = false;
            this.listViewDetailsDiag.View = System.Windows.Forms.View.List;
            // 
            // l_Diagnoses
            // 
            resources.ApplyResources(this.l_Diagnoses, "l_Diagnoses");
            this.l_Diagnoses.Name = "l_Diagnoses";
            this.l_Diagnoses.TabStop = true;
            this.l_Diagnoses.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DiagnosisDeatils_LinkClicked);
            // 
            // l_Leistung
            // 
            resources.ApplyResources(this.l_Leistung, "l_Leistung");
            this.l_Leistung.Name = "l_Leistung";
            this.l_Leistung.TabStop = true;
            this.l_Leistung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LeistungDetails_LinkClicked);
            // 
            // l_Errors
            // 
            resources.ApplyResources(this.l_Errors, "l_Errors");
            this.l_Errors.Name = "l_Errors";
            this.l_Errors.TabStop = true;
            this.l_Errors.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Error_LinkClicked);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lableScheinCreationDate);
            this.panel4.Controls.Add(this.l_ScheinCreateDate);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // lableScheinCreationDate
            // 
            resources.ApplyResources(this.lableScheinCreationDate, "lableScheinCreationDate");
            this.lableScheinCreationDate.Cursor = System.Windows.Forms.Cursors.Default;
            this.lableScheinCreationDate.Name = "lableScheinCreationDate";
            this.lableScheinCreationDate.TabStop = true;
            // 
            // l_ScheinCreateDate
            // 
            resources.ApplyResources(this.l_ScheinCreateDate, "l_ScheinCreateDate");
            this.l_ScheinCreateDate.Name = "l_ScheinCreateDate";
            // 
            // ScheinManagementControl_Fill_Panel
            // 
            this.ultraToolbarsManager1.SetContextMenuUltra(this.ScheinManagementControl_Fill_Panel, "PopupMenuTool1");
            this.ScheinManagementControl_Fill_Panel.Controls.Add(this.tableLayoutPanel1);
            this.ScheinManagementControl_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.ScheinManagementControl_Fill_Panel, "ScheinManagementControl_Fill_Panel");
            this.ScheinManagementControl_Fill_Panel.Name = "ScheinManagementControl_Fill_Panel";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gb_SearchCriteria, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gb_Details, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lv_Scheine, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _ScheinManagementControl_Toolbars_Dock_Area_Left
            // 
            this._ScheinManagementControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ScheinManagementControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ScheinManagementControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ScheinManagementControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ScheinManagementControl_Toolbars_Dock_Area_Left, "_ScheinManagementControl_Toolbars_Dock_Area_Left");
            this._ScheinManagementControl_Toolbars_Dock_Area_Left.Name = "_ScheinManagementControl_Toolbars_Dock_Area_Left";
            this._ScheinManagementControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            resources.ApplyResources(popupMenuTool1.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            buttonTool5.InstanceProps.IsFirstInGroup = true;
            buttonTool14.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            popupMenuTool2,
            buttonTool5,
            buttonTool13,
            buttonTool14,
            buttonTool16});
            popupMenuTool1.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool3.SharedPropsInternal, "popupMenuTool3.SharedPropsInternal");
            popupMenuTool3.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            buttonTool6.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool9.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
            buttonTool11.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool12.SharedPropsInternal, "buttonTool12.SharedPropsInternal");
            buttonTool12.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool15.SharedPropsInternal, "buttonTool15.SharedPropsInternal");
            buttonTool15.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool4.SharedPropsInternal, "popupMenuTool4.SharedPropsInternal");
            popupMenuTool4.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool3,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool15,
            popupMenuTool4});
            this.ultraToolbarsManager1.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.UltraToolbarsManager1_BeforeToolDropdown);
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManager1_ToolClick);
            // 
            // _ScheinManagementControl_Toolbars_Dock_Area_Right
            // 
            this._ScheinManagementControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ScheinManagementControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ScheinManagementControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ScheinManagementControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ScheinManagementControl_Toolbars_Dock_Area_Right, "_ScheinManagementControl_Toolbars_Dock_Area_Right");
            this._ScheinManagementControl_Toolbars_Dock_Area_Right.Name = "_ScheinManagementControl_Toolbars_Dock_Area_Right";
            this._ScheinManagementControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ScheinManagementControl_Toolbars_Dock_Area_Top
            // 
            this._ScheinManagementControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ScheinManagementControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ScheinManagementControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ScheinManagementControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ScheinManagementControl_Toolbars_Dock_Area_Top, "_ScheinManagementControl_Toolbars_Dock_Area_Top");
            this._ScheinManagementControl_Toolbars_Dock_Area_Top.Name = "_ScheinManagementControl_Toolbars_Dock_Area_Top";
            this._ScheinManagementControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ScheinManagementControl_Toolbars_Dock_Area_Bottom
            // 
            this._ScheinManagementControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ScheinManagementControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ScheinManagementControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ScheinManagementControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ScheinManagementControl_Toolbars_Dock_Area_Bottom, "_ScheinManagementControl_Toolbars_Dock_Area_Bottom");
            this._ScheinManagementControl_Toolbars_Dock_Area_Bottom.Name = "_ScheinManagementControl_Toolbars_Dock_Area_Bottom";
            this._ScheinManagementControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // rbIGEL
            // 
            resources.ApplyResources(this.rbIGEL, "rbIGEL");
            this.rbIGEL.Name = "rbIGEL";
            this.rbIGEL.TabStop = true;
            this.rbIGEL.UseVisualStyleBackColor = true;
            // 
            // ScheinManagementControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ultraToolbarsManager1.SetContextMenuUltra(this, "PopupMenuTool1");
            this.Controls.Add(this.ScheinManagementControl_Fill_Panel);
            this.Controls.Add(this._ScheinManagementControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ScheinManagementControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ScheinManagementControl_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ScheinManagementControl_Toolbars_Dock_Area_Bottom);
            this.Name = "ScheinManagementControl";
            this.gb_SearchCriteria.ResumeLayout(false);
            this.gb_SearchCriteria.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dte_DateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte_DateFrom)).EndInit();
            this.gb_Details.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ScheinManagementControl_Fill_Panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Made the form's accept button through SetDefaultButton(true). Its click handler checks
        /// focus to decide between searching and opening the selected Schein.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton btn_Search;
        private System.Windows.Forms.GroupBox gb_SearchCriteria;
        private System.Windows.Forms.Label l_Gebuehrenordnung;
        /// <summary>
        /// Dropdown created by the designer. Its SelectedValueChanged handler is empty, and no code
        /// here reads or fills it.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_Gebuehrenordnung_XXX;
        private System.Windows.Forms.Label l_TreatmentPeriod;
        private System.Windows.Forms.RadioButton rb_Date;
        private System.Windows.Forms.RadioButton rb_Quarter;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dte_DateFrom;
        /// <summary>
        /// Its SelectedValue, from ValueMember "Tag", is cast to Int32 in SearchScheine while
        /// rb_Quarter is checked.
        /// </summary>
        private QuarterSelection quarterSelection;
        private System.Windows.Forms.Label l_DateTo;
        private System.Windows.Forms.Label l_DateFrom;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dte_DateTo;
        /// <summary>
        /// Single-select list whose columns are rebuilt for each mode by InitialzeScheinList. Every
        /// row's Tag holds the ScheinData its subitems were built from.
        /// </summary>
        private SortedListView lv_Scheine;
        /// <summary>
        /// Its text switches between the accounted and closed labels in AccountingModeChanged.
        /// </summary>
        private System.Windows.Forms.RadioButton rb_AccountedScheine;
        /// <summary>
        /// Checked in the designer, so the first search lists open Scheine only.
        /// </summary>
        private System.Windows.Forms.RadioButton rb_OpenScheine;
        /// <summary>
        /// Not tested in GetCurrentlySelectedFilter. Having it checked leaves the filter at the All
        /// default.
        /// </summary>
        private System.Windows.Forms.RadioButton rb_AllScheine;
        private System.Windows.Forms.RadioButton rb_postponedScheine;
        private GroupBox gb_Details;
        private LinkLabel l_Diagnoses;
        private LinkLabel l_Errors;
        /// <summary>
        /// Like listViewDetailsZiff and listViewDetailsErrors, it shows at most three entries plus
        /// "..." and has its single column stretched to the list width minus 5 pixels.
        /// </summary>
        private ListView listViewDetailsDiag;
        private LinkLabel l_SurgeryFee;
        private LinkLabel l_EvidenceDate;
        /// <summary>
        /// Hosts PopupMenuTool1, the shared context menu of the list, the detail views and the
        /// control itself. BeforeToolDropdown refreshes its tool states and the move-content tools
        /// on every opening.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Panel ScheinManagementControl_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ScheinManagementControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ScheinManagementControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ScheinManagementControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ScheinManagementControl_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Checked in the designer. It has no handler of its own; while it is checked, neither a
        /// quarter nor a date range is sent with the search.
        /// </summary>
        private RadioButton radioButtonNoTimeFilter;
        private Panel panel1;
        private Label label2;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private LinkLabel l_Leistung;
        private ListView listViewDetailsErrors;
        private ListView listViewDetailsZiff;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader13;
        private Label labelVarContent2;
        private Label labelVarContent1;
        private Label labelApprovalDate;
        /// <summary>
        /// Hidden in IV mode by AccountingModeChanged, and shown again for the other modes.
        /// </summary>
        private RadioButton rb_DeactivatedScheine;
        private RadioButton rb_DeletedScheine;
        /// <summary>
        /// Text, color and tooltip come from the practice fee service via GetPracticeFeeSate. It is
        /// hidden when the fee does not apply.
        /// </summary>
        private Label labelSurgeryFeeValue;
        private Panel panel3;
        private Panel panel2;
        private Panel panel4;
        /// <summary>
        /// Shows the selected Schein's creation date as a short date.
        /// </summary>
        private Label l_ScheinCreateDate;
        private LinkLabel lableScheinCreationDate;
        /// <summary>
        /// Used only for the practice fee tooltip on labelSurgeryFeeValue.
        /// </summary>
        private ToolTip toolTip1;
        private Panel panel5;
        private RadioButton rbPrivat;
        private RadioButton rbWELDELOR;
        /// <summary>
        /// Enabled by SetGebOrdSelection when the cost center offers Gesetzlich. It is the first
        /// default candidate for GKV-insured patients without an IV participation.
        /// </summary>
        private RadioButton rbGKV;
        private RadioButton rbBG;
        /// <summary>
        /// Enabled only with the MODULE_GOAE license, like rbPrivat, and never picked as a default
        /// by SetGebOrdSelection.
        /// </summary>
        private RadioButton rbIGEL;
    }
}
