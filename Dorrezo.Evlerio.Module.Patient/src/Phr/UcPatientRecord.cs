/*
 * Shows one patient's record as a user control. At the top is a quick-entry row: an entry-type
 * combo, a free-text box and a visit date. Below it is a tab with the filter grid, plus an
 * optional second tab with an electronic-record grid that exists only when that feature is active
 * and the patient's state query succeeds. Typed text is parsed as the user types: a leading
 * shortcut selects the entry type, a "-N" token moves the date N days back, and a leading "#"
 * opens a text-block picker. Return then routes the text by system entry type to diagnosis,
 * service, form, medication or PD handling. Most grid operations are forwarded to the filter grid.
 * Time range and zoom are read from a per-user, per-workstation property container, and the
 * constructor's service event subscriptions are removed again in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Module.Patient.DataExchange;
using Dorrezo.Evlerio.Services;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using Dorrezo.Common.EventHelper;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PD;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Services.Printing.Contract;
using Dorrezo.Evlerio.Client.UI;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI;
using Infragistics.Win.UltraWinEditors;
using PMSubviewChoice = Dorrezo.Evlerio.Module.UserManagement.View.Base.PMSubviewChoice;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    /// <summary>
    /// Stellt die PHR-Übersicht zur Verfügung.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class UcPatientRecord : UserControl
    {
        #region Instance Variables

        /// <summary>
        /// Patient whose record is shown; PatientService_PatientUpdated replaces it with the
        /// updated object when an update for the same PatientID arrives.
        /// </summary>
        Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;
        /// <summary>
        /// All entry types keyed by id, loaded in the constructor and reloaded by
        /// EntryTypesChanged; InitializeEntryTypes narrows them to the creatable ones for the
        /// combo.
        /// </summary>
        Dictionary<long, EntryType> _EntryTypes;
        UcFilterGrid _FilterGrid;
        UcePAGrid _ePAGrid;
        /// <summary>
        /// Filter last applied; when its LastXMonth is positive, it takes precedence over the
        /// time-range combo in SelectedPhrTimeRange and Filter.
        /// </summary>
        EntryFilter _CurrentFilter;
        /// <summary>
        /// Billing statistics for the patient; null means the info label is cleared, and otherwise
        /// the result for the current schein drives the red info text.
        /// </summary>
        DailyStatisticResult[] _StatisticResults;
        string _HintText;
        IScheinManagementService _ScheinService;
        IPatientRecordService _PhrService;
        IHausarztPlusService _HaService;
        IUserManagementService _UmService;
        /// <summary>
        /// Text-block picker created lazily by CheckForTB the first time the entry text starts with
        /// "#", placed under the text box, and deregistered in Dispose with the same two handlers.
        /// </summary>
        Control _TextBlockCtrl;
        #endregion

        #region Controls
        private System.Windows.Forms.Panel pnlNewEntry;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNewEntry;
        private System.Windows.Forms.Panel pnlFilterGrid;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEntryType;
        private System.Windows.Forms.TextBox tbEntryText;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDatePatientVisit;
        private System.Windows.Forms.Label lblPatientVisit;
        private System.Windows.Forms.Label lblFilterName;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel _lblInfo;
        private System.Windows.Forms.Panel panel_HaPatient;
        private System.Windows.Forms.Label l_Advice;
        private System.Windows.Forms.Label l_HaText;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPhrTimeRange;
        private System.Windows.Forms.Label lblShowMonthsCombo;
        private System.Windows.Forms.Panel pnlStatusbar;
        private System.Windows.Forms.Label lblFontsizeBig;
        private System.Windows.Forms.Label lblFontsizeNormal;
        private System.Windows.Forms.Label lblFontsizeMedium;
        private System.Windows.Forms.TabControl tabC_PA;
        private System.Windows.Forms.TabPage tabLocalPA;
        private System.Windows.Forms.TabPage tabEPA;
        private System.Windows.Forms.Panel pnlePA;
        #endregion

        #region Services
        /// <summary>
        /// Lazily fetched from ServiceManager on first access and cached; if the lookup yields
        /// null, the next access simply asks again.
        /// </summary>
        private IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null)
                {
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();
                }
                return _PhrService;
            }
        }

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

        private IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                }
                return _UmService;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the selected date.
        /// </summary>
        /// <value>The selected date.</value>
        public DateTime SelectedDate
        {
            // The visit date in the editor, also used as the entry date when a PD shortcut is
            // submitted with Return.
            get { return this.ultraDatePatientVisit.DateTime; }
        }
        public int SelectedPhrTimeRange
        {
            get
            {
                // Result in months. A positive LastXMonth on the current filter wins; otherwise
                // the combo's DataValue is used, and 6 when nothing is selected. Example: filter
                // LastXMonth 0 with combo on 24 gives 24; filter LastXMonth 12 gives 12 whatever
                // the combo shows.
                int SelectedPhrTimeRange = 0;

                if (this._CurrentFilter != null && _CurrentFilter.LastXMonth > 0)
                    SelectedPhrTimeRange = _CurrentFilter.LastXMonth;
                else
                    SelectedPhrTimeRange = (this.cmbPhrTimeRange.SelectedItem != null ? (int)this.cmbPhrTimeRange.SelectedItem.DataValue : 6);

                return SelectedPhrTimeRange;
            }
        }
        #endregion


        /// <summary>
        /// Set to true only when the state query in the constructor returns a result without an
        /// error message; ReloadGrid and ShowHideePARibbon check it together with _ePAGrid.
        /// </summary>
        private bool _PatientHasePA = false;

        #region Constructor

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="filter"></param>
        public UcPatientRecord(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, EntryFilter filter)
        {
            InitializeComponent();

            // Both ids start as the cost center ID; for an annex, scAnnexId becomes its AnnexID.
            // The activity check uses the annex id when positive, else the cost center ID, so an
            // annex whose AnnexID is 0 falls back to the cost center.
            Dorrezo.Evlerio.Security.CostCenterBase CostCenter = UmService.GetSelectedCostCenter();
            var scAnnexId = CostCenter.ID;
            var ksdProductionId = CostCenter.ID;
            if (CostCenter is CostCenterAnnex)
                scAnnexId = ((CostCenterAnnex)CostCenter).AnnexID;
            if (PatientDocument.ePAIsActive((scAnnexId > 0) ? scAnnexId : ksdProductionId) == false)
            {
                // With the second tab removed, TabPages.Count is 1, which ShowePATab, ReloadGrid
                // and ShowHideePARibbon test before touching index 1.
                tabC_PA.TabPages.Remove(tabEPA);
            }

            #region Zoom und Layout angleichen (AddonDll)

            // On displays above 96 DPI, the entry-row controls are shifted by fixed pixel offsets
            // so they do not overlap after scaling; the text box is narrowed by the same 25 it is
            // moved right.
            if (ScreenSettings.IsSystemDpiGreater96())
            {
                comboEntryType.Left = comboEntryType.Left + 25;
                tbEntryText.Left = tbEntryText.Left + 25;
                tbEntryText.Width = tbEntryText.Width - 25;
                ultraDatePatientVisit.Left = ultraDatePatientVisit.Left + 25;

                lblShowMonthsCombo.Left = lblShowMonthsCombo.Left - 10;

                l_HaText.Left = l_HaText.Left + 10;
                ultraPictureBox1.Left = ultraPictureBox1.Left + 190;
            }
            #endregion
            // Loaded before the try block because InitializeEntryTypes, called after the try,
            // reads this dictionary.
            _EntryTypes = PhrService.GetAllEntryTypes();
            try
            {
                ultraDatePatientVisit.Value = DateTime.Now;

                this.BackColor = EvlerioColors.BackColorGrid;
                lblFilterName.BackColor = EvlerioColors.BackColorGrid;
                lblFilterName.ForeColor = EvlerioColors.ForeColorGrid;

                DoubleBuffered = true;
                Cursor = Cursors.WaitCursor;
                this.UseWaitCursor = true;
                #region Timerange anpassen
                // The container path includes the workstation name, so the time range is stored
                // per user and per computer; 24 months is the default when nothing is stored. If
                // the stored value matches no combo item, the loop selects nothing and the combo
                // keeps its current selection.
                IPropertyContainer c = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(@"/PhrView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
                int SelectedTimeRange = c.GetInt32(@"LastXMonth", 24);

                foreach (var item in cmbPhrTimeRange.Items)
                {
                    if (item.DataValue.Equals(SelectedTimeRange))
                    {
                        cmbPhrTimeRange.SelectedItem = item;
                        break;
                    }
                }
                #endregion
                // Refresh paints the wait cursor and colors before the slower grid and state
                // setup; SuspendLayout holds layout until the finally block's ResumeLayout, which
                // also runs when an exception propagates.
                this.Refresh();
                this.SuspendLayout();
                _Patient = patient;
                _CurrentFilter = filter;
                // Most members of this class dereference _FilterGrid without a null check, so it
                // has to be set here and stays set until Dispose nulls it.
                _FilterGrid = new UcFilterGrid(this, filter);
                _FilterGrid.Dock = DockStyle.Fill;
                // Done before the grid is added so the filter label is correct on first display.
                SetFilterName(filter);
                pnlFilterGrid.Controls.Add(_FilterGrid);

                _PatientHasePA = false;
                // The electronic-record tab survives only if the feature is active, a service
                // exists and the state query returns no error message; in every other active case
                // the tab is removed below. As a result, tab index 1 exists only when _ePAGrid was
                // created.
                if (PatientDocument.ePAIsActive((scAnnexId > 0) ? scAnnexId : ksdProductionId) == true)
                {
                    if (PatientDocument.ePAService != null)
                    {
                        // The request carries both the annex id and the cost center id together
                        // with the patient; any non-empty ErrorMessage in the result means the
                        // grid is not created.
                        var ePARequest = new ePARequest(scAnnexId, ksdProductionId, _Patient);
                        easyTIStateResult eResult = PatientDocument.ePAService.GetePAState(ePARequest);
                        if (eResult != null)
                        {
                            if (string.IsNullOrEmpty(eResult.ErrorMessage))
                            {
                                _PatientHasePA = true;
                                _ePAGrid = new UcePAGrid(this);
                                _ePAGrid.Dock = DockStyle.Fill;
                                pnlePA.Controls.Add(_ePAGrid);

                            }
                        }
                    }

                    if (!_PatientHasePA)
                    {
                        tabC_PA.TabPages.Remove(tabEPA);
                    }
                }

            }
            catch (Exception ce)
            {
                throw ce;
            }
            finally
            {
                // Runs whether setup succeeded or threw, so the control never stays stuck in
                // wait-cursor mode after construction.
                this.ResumeLayout();
                this.UseWaitCursor = false;
                Cursor = Cursors.Default;
            }

            DoubleBuffered = true;
            BackColor = EvlerioColors.BackColorGrid;

            // The advice panel starts hidden; ShowHaAdvice toggles it, and Btn_HaPicture_Click
            // hides it again after showing the advice message.
            ShowHaAdvice = false;


            // Runs after _Patient is assigned because the patient's hasHzvContext decides which
            // entry types are creatable.
            InitializeEntryTypes();



            // LoadZoomFactor returns 100 when nothing is stored or reading fails, so the grid gets
            // a usable factor in either case.
            int zoomFactor = LoadZoomFactor();
            DoZooming(zoomFactor);

            tbEntryText.Focus();

            // Each subscription here is removed in Dispose with a new delegate of the same target
            // and method; delegate equality compares those, so the removal matches.
            ServiceManager.GetService<IScheinManagementService>().CurrentScheinChanged += new EventHandler<CurrentScheinChangedEventArgs>(UcPatientRecord_CurrentScheinChanged);

            IPatientManagementService patientService = ServiceManager.GetService<IPatientManagementService>();
            patientService.PatientUpdated += new EventHandler<PatientUpdatedEventArgs>(PatientService_PatientUpdated);
        }
        private void SetFilterName(EntryFilter filter)
        {
            // Null or the "all" filter hides the label; any other filter shows the localized
            // prefix followed by its name. The trailing else binds to the outer null check because
            // the inner if already has its own else.
            if (filter != null)
                if (filter.FilterName == SR.FilterAll)
                {
                    lblFilterName.Visible = false;
                }
                else
                {
                    lblFilterName.Text = SR.UcPatientRecord_Filter + filter.FilterName;
                    lblFilterName.Visible = true;
                }
            else
                lblFilterName.Visible = false;

        }
        void PatientService_PatientUpdated(object sender, PatientUpdatedEventArgs e)
        {
            // Updates for other patients, or with a null payload, are ignored so this control
            // keeps showing its own patient.
            if (e.Patient != null && e.PatientID == _Patient.PatientID)
            {
                _Patient = e.Patient;
            }
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Service events are detached first so the long-lived services stop calling into a
            // disposed control.
            ServiceManager.GetService<IScheinManagementService>().CurrentScheinChanged -= new EventHandler<CurrentScheinChangedEventArgs>(UcPatientRecord_CurrentScheinChanged);

            IPatientManagementService patientService = ServiceManager.GetService<IPatientManagementService>();
            patientService.PatientUpdated -= new EventHandler<PatientUpdatedEventArgs>(PatientService_PatientUpdated);
            patientService = null;

            // The picker exists only if a "#" text was ever typed; it is deregistered with the
            // same handler pair it was created with.
            if (_TextBlockCtrl != null)
            {
                HaService.DeregisterTextBlockControl(_TextBlockCtrl, new GenericEventHandler<TextBlockSelectedEventArgs>(TextBlockCtrl_TextBlockSelected), new GenericEventHandler<TextBlockEscapeEventArgs>(TextBlockCtrl_TextBlockEscape));
            }
            if (_FilterGrid != null)
            {
                _FilterGrid.Dispose();
                _FilterGrid = null;
            }

            // The designer-wired handlers are detached before the controls are disposed and nulled
            // below; the child controls are disposed whatever the disposing flag, while components
            // is disposed only on disposing.
            cmbPhrTimeRange.SelectionChangeCommitted -= cmbPhrTimeRange_SelectionChangeCommitted;

            ultraDatePatientVisit.KeyDown -= new KeyEventHandler(UltraDatePatientVisit_KeyDown);
            ultraDatePatientVisit.Leave -= new EventHandler(UltraDatePatientVisit_Leave);

            tbEntryText.TextChanged -= new EventHandler(TbEntryText_TextChanged);
            tbEntryText.Enter -= new EventHandler(tbEntryText_Enter);
            tbEntryText.KeyDown -= new KeyEventHandler(TbEntryText_KeyDown);
            tbEntryText.Leave -= new EventHandler(tbEntryText_Leave);

            comboEntryType.ValueChanged -= new EventHandler(ComboEntryType_ValueChanged);
            comboEntryType.KeyDown -= new KeyEventHandler(ComboEntryType_KeyDown);

            ultraPictureBox1.Click -= new EventHandler(Btn_HaPicture_Click);

            lblFilterName.DoubleClick -= new EventHandler(lblFilterName_DoubleClick);
            this.VisibleChanged -= new EventHandler(UcPatientRecord_VisibleChanged);
            #region Dispose Controls
            panel_HaPatient.Dispose();
            panel_HaPatient = null;
            pnlFilterGrid.Dispose();
            pnlFilterGrid = null;
            pnlNewEntry.Dispose();
            pnlNewEntry = null;

            cmbPhrTimeRange.Dispose();
            cmbPhrTimeRange = null;
            ultraDatePatientVisit.Dispose();
            ultraDatePatientVisit = null;
            comboEntryType.Dispose();
            comboEntryType = null;
            ultraPictureBox1.Dispose();
            ultraPictureBox1 = null;
            _lblInfo.Dispose();
            _lblInfo = null;
            lblNewEntry.Dispose();
            lblNewEntry = null;
            l_Advice.Dispose();
            l_Advice = null;
            l_HaText.Dispose();
            l_HaText = null;
            lblShowMonthsCombo.Dispose();
            lblShowMonthsCombo = null;
            toolTip1.Dispose();
            toolTip1 = null;
            lblFilterName.Dispose();
            lblFilterName = null;
            lblPatientVisit.Dispose();
            lblPatientVisit = null;
            tbEntryText.Dispose();
            tbEntryText = null;
            label1.Dispose();
            label1 = null;
            #endregion
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Functions

        public void InsertNewEntry(long patientId, EntryType entryType, long userId)
        {
            // Forwarded to the filter grid; the internal four-argument overload below passes an
            // empty third-party id to the five-argument one.
            _FilterGrid.InsertNewEntry(patientId, entryType, userId);
        }

        internal void InsertNewEntry(SystemEntryType systemEntryType, string entryText, List<EntryFile> attachedFiles, long userId)
        {
            InsertNewEntry(systemEntryType, entryText, attachedFiles, userId, string.Empty);
        }

        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry InsertNewEntry(SystemEntryType systemEntryType, string entryText, List<EntryFile> attachedFiles, long userId, string thirdPartyId)
        {
            return _FilterGrid.InsertNewEntry(systemEntryType, entryText, attachedFiles, userId, thirdPartyId);
        }

        public void InsertPD(List<KeyValuePair<EntryType, string>> list, DateTime selectedDate)
        {
            // The service is checked before the argument guard, so a missing service throws even
            // for a null list.
            IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();

            if (userManagementService == null)
            {
                throw new Exception("UserManagementService not found");
            }

            Guard.ArgumentNotNull(list, "EntryList");
            Cursor = Cursors.WaitCursor;

            // Each pair's key decides the route and its value is the text. An item is skipped when
            // the record service has no current patient or its id is not positive.
            foreach (var item in list)
            {
                if (PhrService.CurrentPatient != null && PhrService.GetCurrentPatientID() > 0)
                {
                    PatientRecordEntry pre = null;
                    var entryText = item.Value;

                    // The editor date is set again for every item because several AddNew helpers
                    // read ultraDatePatientVisit.DateTime, and ResetTextBox inside them puts it
                    // back to now after each item.
                    ultraDatePatientVisit.DateTime = selectedDate;
                    switch (item.Key.SystemEntryType)
                    {

                        case SystemEntryType.DocumentFile:
                        case SystemEntryType.SimpleTextEntry:
                        case SystemEntryType.SimpleCaption:
                        case SystemEntryType.Allergy:
                        case SystemEntryType.Vaccination:
                            // Builds the entry like CreateEmptyEntry but with the passed date and
                            // the record service's patient id; the cast requires these types to
                            // carry a SimpleTextEntryDetail. EditEntry is passed true as its
                            // second argument.
                            pre = EntryDetailFactory.CreateEmptyEntry(PhrService.GetCurrentPatientID(), selectedDate, item.Key);
                            pre.UserId = World.Instance.CurrentUser.ID;
                            pre.CostCenterId = userManagementService.GetSelectedCostCenter().ID;
                            ((SimpleTextEntryDetail)pre.EntryDetail).Text = item.Value;
                            if (userManagementService.SelectedCareProvider != null)
                            {
                                pre.CareProviderId = userManagementService.SelectedCareProvider.ID;
                                pre.AccountingMode = Dorrezo.Evlerio.Security.AccountingMode.EmployeeMedicationAccounting;
                            }
                            _FilterGrid.EditEntry(pre, true);
                            break;
                        case SystemEntryType.Diagnosis:

                            AddNewDiagnosis(entryText);
                            break;
                        case SystemEntryType.OrderRecord:
                        case SystemEntryType.XRayBookEntry:
                        case SystemEntryType.PermanentMedication:
                        case SystemEntryType.PermanentMedicationDischarge:
                        case SystemEntryType.KmpMedication:
                        case SystemEntryType.KmpMedicationDischarge:
                        case SystemEntryType.PreventionAppointment:
                        case SystemEntryType.CarePeriod:
                        case SystemEntryType.CarePeriodDischarge:
                        case SystemEntryType.PermanentCoveragePayment:
                        case SystemEntryType.PermanentCoveragePaymentDischarge:
                        case SystemEntryType.AgeGroupExamination:
                        case SystemEntryType.Anamnesis:
                        case SystemEntryType.VaccinationAdministration:
                            // Third argument false keeps AddNewDynForm from changing the cursor,
                            // since this method shows the wait cursor for the whole loop and
                            // restores it at the end.
                            AddNewDynForm(item.Key, item.Value, false);
                            break;
                        case SystemEntryType.PermanentDiagnosis:

                            AddNewPermanentDiagnosis(entryText);
                            break;
                        case SystemEntryType.Leistung:
                            // Only handled with a current schein. The first call suppresses search
                            // windows and text reset; if a chain selection returns a prefix, the
                            // text is cleared and the prefix is submitted again with the type
                            // shortcut removed. Example: TypeShort "L" and prefix "L 01" become
                            // "01".
                            if (ScheinService.CurrentSchein != null)
                            {
                                String prg = AddNewLeistung(item.Key, ScheinService.CurrentSchein.FK4121, entryText, false, false);

                                if (!String.IsNullOrEmpty(prg))
                                {
                                    ResetTextBox();
                                    AddNewLeistung(item.Key, ScheinService.CurrentSchein.FK4121, prg.Replace(item.Key.TypeShort, String.Empty).Trim(), false, false);
                                }
                            }
                            break;
                    }
                }
            }

            Cursor = Cursors.Default;
        }

        void UcPatientRecord_CurrentScheinChanged(object sender, CurrentScheinChangedEventArgs e)
        {
            // Only refreshed when statistics have been delivered; the label then shows the new
            // current schein's error text or is cleared when that schein has no result.
            if (_StatisticResults != null)
            {
                DailyStatisticResult statisticResultOfSchein = GetDailyStatisticResultOfSchein();

                if (statisticResultOfSchein != null)
                    ShowErrorInfo(statisticResultOfSchein.GetScheinErrorDisplayString());
                else
                    ShowErrorInfo(String.Empty);
            }
        }

        internal void InitializeEntryTypes()
        {
            // The KMP licence is looked up only when the loop reaches an ExaminationReference type
            // and is kept for the rest of the loop; until then false is passed to
            // PDHelper.IsCreatableEntryType.
            Dictionary<long, EntryType> entries = _EntryTypes;
            List<EntryType> types = new List<EntryType>();
            bool hasKmpLicence = false;
            foreach (EntryType entryType in entries.Values)
            {
                if (entryType.SystemEntryType.Equals(SystemEntryType.ExaminationReference))
                    hasKmpLicence = AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.CostCenterBaseKmp);
                if (PDHelper.IsCreatableEntryType(entryType.SystemEntryType, (_Patient != null && _Patient.hasHzvContext), hasKmpLicence))
                {
                    types.Add(entryType);
                }
            }

            // Ordered by SortNumber, with TypeShort breaking ties; the materialised list becomes
            // the combo's DataSource shown by TypeLong.
            var orderedList = from element in types
                              orderby element.SortNumber, element.TypeShort
                              select element;


            List<EntryType> sortedList = new List<EntryType>();
            foreach (EntryType item in orderedList)
                sortedList.Add(item);

            comboEntryType.DataSource = sortedList;
            comboEntryType.DisplayMember = "TypeLong";

            // Runs after DataSource is set because the combo's items are created from it; each
            // item gets its entry type's color as background.
            foreach (Infragistics.Win.ValueListItem item in comboEntryType.Items)
            {
                item.Appearance.BackColor = ((EntryType)item.ListObject).EntryColor;
            }
        }

        internal void EntryTypesChanged()
        {
            // Removes the selected type's shortcut and space from the text before reloading, so
            // the ValueChanged call at the end adds the current prefix back without doubling it.
            // Example: "d note" with TypeShort "D" becomes "note".
            if (comboEntryType.SelectedItem != null)
            {
                EntryType selEntrytype = (EntryType)comboEntryType.SelectedItem.ListObject;
                string whatToFind = selEntrytype.TypeShort + " ";
                string searchString = tbEntryText.Text;
                if (searchString.StartsWith(whatToFind, StringComparison.InvariantCultureIgnoreCase))
                {
                    searchString = searchString.Substring(whatToFind.Length);
                }
                tbEntryText.Text = searchString;
            }
            _EntryTypes = PhrService.GetAllEntryTypes();

            InitializeEntryTypes();
            // the record's Typ column names the entries by the reloaded types too (a record not
            // loaded yet gets them when it loads)
            if (_FilterGrid.PhrDs != null)
                UpdateEntryTypes();
            // Called directly with a null sender so the text prefix and combo color follow the
            // reloaded list; it returns at once when nothing is selected.
            ComboEntryType_ValueChanged(null, EventArgs.Empty);
        }


        internal string HintText
        {
            get
            {
                return _HintText;
            }
            set
            {
                // The hint is shown at once in the shared red info label; a later statistics
                // update or schein change overwrites it.
                _HintText = value;
                ShowErrorInfo(_HintText);
            }
        }

        /// <summary>
        /// Gibt das Filterobjekt zurück. Dieses enthält das Patientenobjekt.
        /// </summary>

        public UcFilterGrid FilterGrid
        {
            get
            {
                return _FilterGrid;
            }
        }
        /// <summary>
        /// Gibt das Patienten-Objekt des Filters zurück.
        /// </summary>
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient Patient
        {
            get
            {
                return this._Patient;
            }
        }
        public void ExportSelection(PhrExportDestinationType dest)
        {
            // Export, selection and full entry lists are all handled by the filter grid; this
            // control only forwards them.
            _FilterGrid.ExportSelection(dest);
        }

        public Dorrezo.Evlerio.Beo.PatientManagement.Patient GetSelectedEntries()
        {
            return _FilterGrid.GetPatientsSelectedEntries();
        }

        public List<Dorrezo.Evlerio.Beo.PatientManagement.Patient> GetAllEntries()
        {
            return _FilterGrid.GetAllEntries();
        }

        /// <summary>
        /// Führt einen Filter aus.
        /// </summary>
        /// <param name="filter"></param>
        public void Filter(EntryFilter filter)
        {
            // The range before the switch is computed like SelectedPhrTimeRange, from the old
            // filter or the combo with 6 as fallback.
            SetFilterName(filter);

            int SelectedPhrTimeRangeOld = (this.cmbPhrTimeRange.SelectedItem != null ? (int)this.cmbPhrTimeRange.SelectedItem.DataValue : 6);

            if (this._CurrentFilter != null && _CurrentFilter.LastXMonth > 0)
                SelectedPhrTimeRangeOld = _CurrentFilter.LastXMonth;


            this._CurrentFilter = filter;

            var SelectedPhrTimeRange = (this.cmbPhrTimeRange.SelectedItem != null ? (int)this.cmbPhrTimeRange.SelectedItem.DataValue : 6);

            // If the effective month range changes, the grid is rebuilt for the new filter;
            // otherwise the loaded rows are only refiltered. Example: old filter LastXMonth 12 and
            // new filter LastXMonth 0 with the combo on 24 gives 12 against 24, so the grid is
            // rebuilt.
            if (this._CurrentFilter != null && _CurrentFilter.LastXMonth > 0)
                SelectedPhrTimeRange = _CurrentFilter.LastXMonth;

            if (SelectedPhrTimeRangeOld != SelectedPhrTimeRange)
                _FilterGrid.InitializeGrid(_CurrentFilter);
            else
                _FilterGrid.Filter(filter);

            // The header checkbox is cleared because the visible row set may have changed.
            _FilterGrid.SetHeadCheckboxSelected(false);

            // Record views in other patient document windows are filtered by the same filter name;
            // the active document is skipped by comparing DocumentId.
            foreach (IChildWindow childWindow in AppRuntime.LayoutManager.ChildWindows)
            {
                //try filtering PatientDocument subview
                if (childWindow.Document is PatientDocument)
                {
                    PatientDocument pdoc = childWindow.Document as PatientDocument;
                    PatientDocument aDoc = (PatientDocument)AppRuntime.LayoutManager.ActiveChildWindow.Document;

                    // search only alternative child windows, no new instances:
                    if (pdoc != null && aDoc != null && ((PatientDocument)pdoc).DocumentId != ((PatientDocument)aDoc).DocumentId)
                    {
                        foreach (SubView subview in pdoc.Views.Values)
                        {
                            if (subview is PhrView)
                            {
                                PhrView phv = subview as PhrView;

                                if (phv != null)
                                    phv.FilterEntries(filter.FilterName);
                            }
                        }
                    }
                }
            }
        }

        public void ImportBdt()
        {
            // After the import, the grid is rebuilt without a filter and then the current filter
            // is applied again if there is one; ImportAdt and ImportFile follow the same order.
            ImportHelper importHelper = new ImportHelper();
            importHelper.DoImportBdt();

            _FilterGrid.InitializeGrid();
            if (_CurrentFilter != null)
                _FilterGrid.Filter(_CurrentFilter);
        }

        public void SetEntryText(string text)
        {
            // Setting Text fires TbEntryText_TextChanged, so a leading shortcut in the text also
            // selects the matching entry type; the caret is then placed at the end.
            tbEntryText.Text = text;
            tbEntryText.Focus();
            if (tbEntryText.Text.Length > 0)
                tbEntryText.SelectionStart = tbEntryText.Text.Length;
        }
        public void ShowHealthRecordTab()
        {
            tabC_PA.SelectedTab = tabC_PA.TabPages[0];
        }

        public void ShowePATab()
        {
            // Index 1 exists only when the second tab was kept in the constructor, so without it
            // the call does nothing.
            if (tabC_PA.TabPages.Count > 1)
            {
                tabC_PA.SelectedTab = tabC_PA.TabPages[1];
            }

        }
        #region Events
        private void tabC_PA_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Marks whether the ribbon should be shown after this tab switch; it stays false when
            // the first tab is selected, which hides the ribbon.
            var ReloadePAGrid = false;
            Dorrezo.Evlerio.Security.CostCenterBase CostCenter = UmService.GetSelectedCostCenter();
            var scAnnexId = CostCenter.ID;
            var ksdProductionId = CostCenter.ID;
            if (CostCenter is CostCenterAnnex)
                scAnnexId = ((CostCenterAnnex)CostCenter).AnnexID;

            if (PatientDocument.ePAIsActive((scAnnexId > 0) ? scAnnexId : ksdProductionId)==true)
            {

                try
                {
                    if (tabC_PA.SelectedIndex == 1)
                    {
                        if (PatientDocument.ePAService != null)
                        {
                            // The grid is filled on selection only if it reports AutoLoadData; the
                            // ribbon is still shown for the tab even when it is not filled.
                            if (_ePAGrid != null && _ePAGrid.AutoLoadData() == true)
                            {
                                _ePAGrid.FillGrid();
                            }
                            ReloadePAGrid = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors while filling are shown to the user, and the ribbon update below
                    // still runs.
                    MessageBox.Show(ex.Message);
                }
                if (_ePAGrid != null)
                {
                    _ePAGrid.ShowHideePARibbon(ReloadePAGrid);
                }

            }
        }
        public void UpdateEntryTypes()
        {
            // Forwarded to the filter grid, which renames its entries by the reloaded types.
            _FilterGrid.UpdateEntryTypes();
        }
        #endregion

        #region Zoom Methods
        /// <summary>
        /// Ruft ZoomOut auf
        /// </summary>
        internal void ZoomOut()
        {
            // Zoom state is held by the filter grid; DoZooming takes a percentage such as 100, 150
            // or 200 from the font-size labels.
            this._FilterGrid.ZoomOut();
        }

        /// <summary>
        ///Ruft ZoomIn auf
        /// </summary>
        internal void ZoomIn()
        {
            this._FilterGrid.ZoomIn();
        }

        /// <summary>
        /// -Zoomt die Schrift Auf 100 Prozent
        /// </summary>
        internal void Zoom100Percent()
        {
            this._FilterGrid.Zoom100Percent();
        }

        internal void DoZooming(int zoomFactor)
        {
            this._FilterGrid.DoZooming(zoomFactor);
        }
        #endregion


        #region Scheinverwaltung
        private void OpenScheinManagementView(bool openCurrentSchein)
        {
            // Needs a schein service and an active child window with a document. The schein
            // management subview is added on demand under its default key, and the method returns
            // if the service cannot build one.
            if ((ScheinService != null) && (AppRuntime.LayoutManager.ActiveChildWindow != null)
                && (AppRuntime.LayoutManager.ActiveChildWindow.Document != null))
            {
                //Subview of scheinm. doesn't exist
                if (!AppRuntime.LayoutManager.ActiveChildWindow.Document.SubViewExists(ScheinService.ScheinManagementSubViewDefaultKey))
                {
                    SubView subView = ScheinService.GetScheinManagementSubView(this.Patient);
                    if (subView == null)
                    {
                        return;
                    }
                    AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(ScheinService.ScheinManagementSubViewDefaultKey, subView, StringResources.SR.ScheinManagement_Caption);
                }

                //Open subview
                AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(ScheinService.ScheinManagementSubViewDefaultKey);
                //Select current schein if required
                if (openCurrentSchein)
                {
                    // Requires a current schein when openCurrentSchein is true. DoEvents lets the
                    // view process the selection before the modal edit dialog opens for that
                    // schein.
                    this.ScheinService.SelectScheinInView(this.ScheinService.CurrentSchein.ScheinId, true);
                    Application.DoEvents();
                    //Create new schein edit instance for current schein
                    this.ScheinService.GetEditScheinForm(this.ScheinService.CurrentSchein, this.Patient).ShowDialog();
                }
            }
        }

        /// <summary>
        /// Prüft ob der ggf. übergebene Schein zum Datingdatum gültig ist, ansonsten wird ein solcher gesucht bzw. erstellt
        /// </summary>
        /// <param name="schein"></param>
        /// <returns>gibt true zurück wenn der Eintrag angelegt werden kann, ansonsten false</returns>
        private bool CheckSchein(Schein schein)
        {
            // Returns true for no schein, or for a schein in the same quarter whose validity range
            // contains the entry date. Otherwise it returns false, after either an error (other
            // unbilled scheine exist for the date's quarter) or a call to the service's schein
            // creation.
            DateTime selectedEntryDate = ultraDatePatientVisit.DateTime;
            //no schein
            if (schein == null)
            {
                return true;
            }
            else if (schein.FK4101 != ScheinService.GetQuarter(selectedEntryDate))
            {
                List<Schein> nonAccountedScheine = ScheinService.GetNonAccountedScheineForQuarter(schein.PatientId, selectedEntryDate, this);
                if (nonAccountedScheine.Count > 0)
                {
                    MessageDialog.ShowError(this, SR.UcFilterGrid_ScheinValidMessage);
                    return false;
                }
                else
                {
                    ScheinService.HandleScheinCreation(this.Patient, this);
                    return false;
                }
            }
            else if ((schein.ValidFrom.Date > selectedEntryDate.Date) || (schein.ValidUntil.Date < selectedEntryDate.Date))
            {
                List<Schein> nonAccountedScheine = ScheinService.GetNonAccountedScheineForQuarter(schein.PatientId, selectedEntryDate, this);
                long editSchein = schein.ScheinId;
                // Removes the schein being checked, so only other unbilled scheine of that quarter
                // count. Example: a list holding just this schein becomes empty, and the schein
                // creation path runs.
                Predicate<Schein> filter = delegate(Schein item)
                    {
                        if (item.ScheinId == editSchein)
                        {
                            return true;
                        }
                        return false;
                    };
                nonAccountedScheine.RemoveAll(filter);

                if (nonAccountedScheine.Count > 0)
                {
                    MessageDialog.ShowError(this, SR.UcFilterGrid_ScheinValidMessage);
                    return false;
                }
                else
                {
                    ScheinService.HandleScheinCreation(this.Patient, this);
                    return false;
                }
            }

            return true;
        }
        #endregion
        #endregion

        #region EventHandling
        void ComboEntryType_ValueChanged(object sender, EventArgs e)
        {
            // A null selection happens after ResetTextBox clears the combo; there is nothing to
            // apply then.
            if (comboEntryType.SelectedItem == null)
                return;

            EntryType selEntrytype = (EntryType)comboEntryType.SelectedItem.ListObject;

            if (selEntrytype.SystemEntryType == SystemEntryType.Leistung)
            {
                // For a service entry, Communication and DMP reimbursement scheine are rejected
                // with a message and the entry row is reset; IvSchein passes through.
                if (ScheinService.CurrentSchein != null && ((ScheinService.CurrentSchein is IvSchein || ScheinService.CurrentSchein is CommunicationSchein) || (ScheinService.CurrentSchein is DmpKostenerstattung)))
                {
                    if (!(ScheinService.CurrentSchein is IvSchein))
                    {
                        MessageDialog.Show(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, SR.InvalidScheinError);
                        ResetTextBox();
                        return;
                    }
                }
            }

            /*
             * Beim erneuten drop-down im PHR-Feld wurde die PRG nicht im Suchtext berüchsichtigt
             * dementsprechend wurdes es doppelt angehängt
             * nach dem ValueChange muss der Suchstring bereinigt werden
             */
            string sSearch = tbEntryText.Text;
            string sTemp = "";
            // Strips the shortcut of any known type from the front of the text, so switching types
            // swaps the prefix instead of stacking it; text equal to a bare shortcut is cleared.
            // Example: text "D abc" and selecting type "L" gives "L abc".
            for (int i = 0; i < comboEntryType.Items.Count; i++)
            {
                EntryType oTemp = (EntryType)comboEntryType.Items[i].ListObject;
                if (sSearch.Equals(oTemp.TypeShort, StringComparison.InvariantCultureIgnoreCase))
                {
                    sSearch = "";
                    break;
                }
                if (sSearch.StartsWith(oTemp.TypeShort + " ", StringComparison.InvariantCultureIgnoreCase))
                {
                    sSearch = sSearch.Substring(oTemp.TypeShort.Length + 1);
                }
            }

            // A type with an empty TypeShort gets no prefix, so only the cleaned text remains.
            if (!selEntrytype.TypeShort.Equals(""))
            {
                sTemp = selEntrytype.TypeShort + " ";
            }
            sTemp += sSearch;
            comboEntryType.Appearance.BackColor = selEntrytype.EntryColor;
            tbEntryText.Text = sTemp;
            
            tbEntryText.Focus();
            // Caret at the end lets the user keep typing after the prefix instead of overwriting
            // the text.
            tbEntryText.DeselectAll();
            if (tbEntryText.Text.Length > 0)
                tbEntryText.SelectionStart = tbEntryText.Text.Length;
        }

        private PatientRecordEntry CreateEmptyEntry(EntryType selEntrytype)
        {
            // Date from the editor, user from the current session and cost center from the
            // selected one; with a selected care provider, it also records that provider and sets
            // the accounting mode.
            PatientRecordEntry pre = EntryDetailFactory.CreateEmptyEntry(_Patient.PatientID, ultraDatePatientVisit.DateTime, selEntrytype);

            pre.UserId = World.Instance.CurrentUser.ID;
            pre.CostCenterId = this.UmService.GetSelectedCostCenter().ID;

            if (UmService.SelectedCareProvider != null)
            {
                pre.CareProviderId = UmService.SelectedCareProvider.ID;
                pre.AccountingMode = Dorrezo.Evlerio.Security.AccountingMode.EmployeeMedicationAccounting;
            }


            return pre;
        }

        void tbEntryText_Enter(object sender, EventArgs e)
        {
            // If the text already starts with "#" when the box gains focus, the picker is shown
            // again.
            CheckForTB();
        }

        private void TbEntryText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Without a selected type the entry cannot be routed, so an error is shown and the
                // text is kept.
                if (this.comboEntryType.SelectedItem == null)
                {

                    MessageDialog.ShowError(this, SR.Message_ChooseValidEntryType);
                    return;
                }

                EntryType selEntrytype = (EntryType)comboEntryType.SelectedItem.ListObject;
                // Built up front but used only by the simple-text and default branches, which fill
                // its text and insert it.
                PatientRecordEntry pre = CreateEmptyEntry(selEntrytype);
                IPatientRecordService patientRecService = ServiceManager.GetService<IPatientRecordService>();
                if (patientRecService != null)
                {
                    // Clears the active subview's quick-input stack first, so it holds just the
                    // type submitted now.
                    patientRecService.ClearQuickInfoSystemEntryTypeStack(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView);
                    patientRecService.PushQuickInputSystemEntryTypeToStack(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, selEntrytype.SystemEntryType);
                }

                switch (selEntrytype.SystemEntryType)
                {

                    case SystemEntryType.Diagnosis:
                        AddNewDiagnosis(GetTextWithoutLeadingShortCut(selEntrytype));
                        break;
                    case SystemEntryType.Operation:
                        AddNewOps(GetTextWithoutLeadingShortCut(selEntrytype));
                        break;
                    case SystemEntryType.PermanentDiagnosis:
                        AddNewPermanentDiagnosis(GetTextWithoutLeadingShortCut(selEntrytype));
                        break;
                    case SystemEntryType.Leistung:
                        // Without a current schein, the service's schein creation runs and no
                        // service is added on this Return.
                        if (ScheinService.CurrentSchein == null)
                            ScheinService.HandleScheinCreation(_Patient, this);
                        else if (ScheinService.CurrentSchein != null)
                            AddNewLeistung(selEntrytype, ScheinService.CurrentSchein.FK4121);
                        else
                            OpenScheinManagementView(false);
                        break;
                    case SystemEntryType.VocationalDisabilityDeclaration:
                    case SystemEntryType.OrderRecord:
                    case SystemEntryType.XRayBookEntry:
                    case SystemEntryType.PermanentMedication:
                    case SystemEntryType.PermanentMedicationDischarge:
                    case SystemEntryType.KmpMedication:
                    case SystemEntryType.KmpMedicationDischarge:
                    case SystemEntryType.PreventionAppointment:
                    case SystemEntryType.CarePeriod:
                    case SystemEntryType.CarePeriodDischarge:
                    case SystemEntryType.PermanentCoveragePayment:
                    case SystemEntryType.PermanentCoveragePaymentDischarge:
                    case SystemEntryType.AgeGroupExamination:
                    case SystemEntryType.Anamnesis:
                    case SystemEntryType.VaccinationAdministration:
                        AddNewDynForm(selEntrytype, GetTextWithoutLeadingShortCut(selEntrytype));
                        break;
                    case SystemEntryType.ContinuousMedication:
                        // An empty search leaves the text box untouched and opens nothing.
                        string medSearch = GetTextWithoutLeadingShortCut(selEntrytype);
                        if (string.IsNullOrEmpty(medSearch))
                            break;
                        AddNewContinuousMedication(medSearch);
                        break;
                    case SystemEntryType.Allergy:
                        AddNewAllergy();
                        break;
                    case SystemEntryType.Vaccination:
                        AddNewVaccination();
                        break;
                    case SystemEntryType.DocumentFile:
                    case SystemEntryType.SimpleTextEntry:
                    case SystemEntryType.SimpleCaption:
                        // Empty text goes through InsertNewEntry with the type; otherwise an entry
                        // with that text is inserted directly. The row is reset in both cases.
                        string simpleText = GetTextWithoutLeadingShortCut(selEntrytype);
                        if (string.IsNullOrEmpty(simpleText))
                            AddNewSimpleTextEntry(selEntrytype);
                        else
                        {
                            ((SimpleTextEntryDetail)pre.EntryDetail).Text = simpleText;
                            _FilterGrid.InsertNewEntry(pre);
                        }
                        ResetTextBox();
                        break;
                    case SystemEntryType.PD:
                        // Uses SelectedDate, i.e. the editor date, and shows the wait cursor while
                        // looking up the PD.
                        AddNewPD(selEntrytype, GetTextWithoutLeadingShortCut(selEntrytype), this.SelectedDate, true);                        
                        ResetTextBox();
                        break;
                    case SystemEntryType.ExaminationReference:
                        AddNewXRayBookEntry();
                        ResetTextBox();
                        break;
                    case SystemEntryType.BVBLHMPrescription:
                        AddBVBLHMPrescriptionEntry();
                        ResetTextBox();
                        break;
                    case SystemEntryType.DynamicFormularTypeContraception:
                    case SystemEntryType.DynamicFormularTypeCovidVaccination:
                    case SystemEntryType.DynamicFormularTypeVaccination:
                    case SystemEntryType.ContactFreetext:
                    case SystemEntryType.ContactTelephone:
                    case SystemEntryType.GeneralFreetext:
                    case SystemEntryType.AmbulanceTransport:
                    case SystemEntryType.AmbulanceTransportBegin:
                    case SystemEntryType.AmbulanceTransportEnd:
                    case SystemEntryType.MedicalProduct:
                    case SystemEntryType.MedicalProductDischarge:
                    case SystemEntryType.QuarterlyBioStatistics:
                    case SystemEntryType.DermatologicalFinding:
                    case SystemEntryType.ReceiptPrint:
                    case SystemEntryType.Lni:
                    case SystemEntryType.Sozialmed:
                    case SystemEntryType.PatientSurvey:
                    case SystemEntryType.DispenseMedication:
                    case SystemEntryType.DialysisApproval:
                    case SystemEntryType.DialysisApprovalDischarge:
                    case SystemEntryType.TakingPlanPermanentEntry:
                    case SystemEntryType.TakingPlanPermanentEntryDischarge:
                    case SystemEntryType.GKVInvoice:
                    case SystemEntryType.ThirdPartyDrugPermanentEntry:
                    case SystemEntryType.ThirdPartyDrugPermanentEntryDischarge:
                    case SystemEntryType.AgeGroupExaminationChildYouth:
                    case SystemEntryType.VaccinationAdministrationThirdParty:
                    case SystemEntryType.OrderRecordWithReference:
                    case SystemEntryType.ActivePermission:
                    case SystemEntryType.PassivePermission:
                    case SystemEntryType.PermissionDischarge:
                    case SystemEntryType.BVGGutachten:
                    case SystemEntryType.BVGWehrdienst:
                    case SystemEntryType.BVGZusammenhangsgutachten:
                    case SystemEntryType.Secondary:
                        // These types cannot be created from the quick-entry row; the user gets a
                        // message and the row is reset.
                        MessageDialog.Show(this, Dorrezo.Evlerio.Module.Patient.StringResources.SR.PhrView_NotYetImplemented);
                        ResetTextBox();
                        break;

                    default:
                        // An empty text asks whether to keep editing; Yes returns with the row
                        // unchanged, and No falls through to the reset. Non-empty text is inserted
                        // as a simple text entry, which requires the type to carry a
                        // SimpleTextEntryDetail.
                        string diverse = GetTextWithoutLeadingShortCut(selEntrytype);
                        if (String.IsNullOrEmpty(diverse))
                        {
                            if (MessageDialog.YesNo(this, SR.Message_EmptyEntryText_EditCancel) == DialogResult.Yes)
                            {
                                return;
                            }
                        }
                        else
                        {
                            ((SimpleTextEntryDetail)pre.EntryDetail).Text = diverse;
                            _FilterGrid.InsertNewEntry(pre);
                        }
                        ResetTextBox();
                        break;

                }
            }
            else
            {
                // Down without Ctrl or Shift moves focus into a visible picker; suppressing the
                // key stops the text box from also handling it.
                if ((!(e.Control || e.Shift)) && (e.KeyCode == Keys.Down) && (_TextBlockCtrl != null && _TextBlockCtrl.Visible))
                {
                    _TextBlockCtrl.Focus();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }

        void tbEntryText_Leave(object sender, EventArgs e)
        {
            // The picker is hidden when focus leaves the text box, unless the focus went into the
            // picker itself.
            if ((_TextBlockCtrl != null) && (_TextBlockCtrl.Visible) && (this.ActiveControl != _TextBlockCtrl))
                _TextBlockCtrl.Visible = false;
        }

        void TbEntryText_TextChanged(object sender, EventArgs e)
        {
            // In "#" mode the text is a text-block search, so type and date parsing is skipped.
            if (!CheckForTB())
            {
                // Double spaces are replaced once; the first token is matched case-insensitively
                // against type shortcuts and the second token may shift the date. Example: "D -3
                // text" selects type "D" and sets the date to today minus 3 days. With three
                // spaces, "D   -3" keeps an empty second token, so no date change happens.
                string[] parts = this.tbEntryText.Text.Replace("  ", " ").Split(new char[] { ' ' });

                string leadSearch = parts[0];

                string theRest = string.Empty;

                if (parts.Length > 1)
                    theRest = parts[1];

                for (int i = 0; i < comboEntryType.Items.Count; i++)
                {
                    EntryType t = (EntryType)comboEntryType.Items[i].ListObject;

                    if (t.TypeShort.Equals(leadSearch, StringComparison.InvariantCultureIgnoreCase))
                    {
                        comboEntryType.SelectedItem = comboEntryType.Items[i];
                        break;
                    }
                }


                if (!String.IsNullOrEmpty(theRest))
                    if (theRest.StartsWith("-"))
                    {
                        Int64 vadDiff = 0;

                        // Only negative whole numbers move the date back; "-0" parses to 0 and is
                        // ignored. If AddDays throws, newDate stays today and is still assigned.
                        if (Int64.TryParse(theRest, out vadDiff))
                            if (vadDiff < 0)
                            {
                                System.DateTime newDate = System.DateTime.Today;

                                try
                                {
                                    newDate = newDate.AddDays(vadDiff);
                                }
                                catch { }

                                ultraDatePatientVisit.Value = newDate;
                            }
                    }
            }
        }

        /// <summary>
        /// Prüft anhand des zu suchenden textes, ob ein TB anzuzeigen ist.
        /// </summary>
        /// <returns></returns>
        private bool CheckForTB()
        {
            bool tbNeeded = false;
            // Without the PatDoc cost-center licence the picker is never used and the method
            // returns false.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.CostCenterBasePatDoc))
            {
                if (tbEntryText.Text.StartsWith("#"))
                {
                    tbNeeded = true;
                    if (_TextBlockCtrl == null)
                    {
                        // Created once and placed directly under the text box inside the entry
                        // panel; later "#" texts reuse it.
                        _TextBlockCtrl = HaService.GetTextBlockControl(TextRegion.StructuredText, new GenericEventHandler<TextBlockSelectedEventArgs>(TextBlockCtrl_TextBlockSelected), new GenericEventHandler<TextBlockEscapeEventArgs>(TextBlockCtrl_TextBlockEscape));
                        if (_TextBlockCtrl != null)
                        {
                            _TextBlockCtrl.Location = new Point(tbEntryText.Location.X, tbEntryText.Location.Y + tbEntryText.Size.Height);
                            pnlNewEntry.Controls.Add(_TextBlockCtrl);
                        }
                    }

                    // Parsing starts at three characters. Example: "#ab" is searched, while "#a"
                    // only shows the picker.
                    if (tbEntryText.Text.Length > 2)
                    {
                        HaService.ParseForTextBlock(_TextBlockCtrl, tbEntryText.Text);
                    }
                }
                else if ((_TextBlockCtrl != null) && (_TextBlockCtrl.Visible))
                {
                    // Outside "#" mode the picker is hidden unless it holds the form's focus.
                    bool hasFocus = (this.FindForm().ActiveControl == _TextBlockCtrl);
                    if (!hasFocus)
                        _TextBlockCtrl.Visible = hasFocus;
                }
            }
            return tbNeeded;
        }

        void TextBlockCtrl_TextBlockSelected(TextBlockSelectedEventArgs t)
        {
            // The selected text replaces the whole entry text, which fires TextChanged and
            // therefore CheckForTB and type parsing again.
            if ((t != null) && (!string.IsNullOrEmpty(t.SelectedText)))
            {
                string newText = t.SelectedText;
                if (!string.IsNullOrEmpty(newText))
                {
                    tbEntryText.Text = newText;
                }
            }
        }

        void TextBlockCtrl_TextBlockEscape(TextBlockEscapeEventArgs t)
        {
            // Escape in the picker returns focus to the text box without changing the text.
            tbEntryText.Focus();
        }

        void lblFilterName_DoubleClick(object sender, EventArgs e)
        {
            if (_CurrentFilter != null)
            {
                // Builds the "all" filter: id -1, grouped by date, chronological order, every
                // accounting mode and no entry types. Filter then applies it here and in the other
                // record views, and the loop below repeats that propagation by the "all" filter
                // name.
                EntryFilter filter = new EntryFilter(-1, StringResources.SR.PhrView_FilterAll, true, FilterGroupBy.Date, FilterOrderBy.Chronological, this._Patient, -1, AccountingMode.All, new Dictionary<long, EntryType>());

                Filter(filter);

                foreach (IChildWindow childWindow in AppRuntime.LayoutManager.ChildWindows)
                {
                    //try filtering PatientDocument subview
                    if (childWindow.Document is PatientDocument)
                    {
                        PatientDocument pdoc = childWindow.Document as PatientDocument;
                        PatientDocument aDoc = (PatientDocument)AppRuntime.LayoutManager.ActiveChildWindow.Document;

                        // search only alternative child windows, no new instances:
                        if (pdoc != null && aDoc != null && ((PatientDocument)pdoc).DocumentId != ((PatientDocument)aDoc).DocumentId)
                        {
                            foreach (SubView subview in pdoc.Views.Values)
                            {
                                if (subview is PhrView)
                                {
                                    PhrView phv = subview as PhrView;

                                    if (phv != null)
                                        phv.FilterEntries(StringResources.SR.PhrView_FilterAll);
                                }
                            }
                        }
                    }
                }




            }
        }

        private void AddNewAllergy()
        {
            // The allergy service creates the entry for the editor date; the typed text is
            // discarded by the reset.
            IAllergyService allergyService = ServiceManager.GetService<IAllergyService>();
            allergyService.CreateAllergy(ultraDatePatientVisit.DateTime);
            ResetTextBox();
        }
        private void AddNewVaccination()
        {
            IVaccinationService vaccinationService = ServiceManager.GetService<IVaccinationService>();
            vaccinationService.CreateVaccination(ultraDatePatientVisit.DateTime);
            ResetTextBox();
        }
        private void AddNewSimpleTextEntry(Dorrezo.Evlerio.Beo.Phr.EntryType et)
        {
            InsertNewEntry(_Patient.PatientID, et, World.Instance.CurrentUser.ID);
        }

        private void AddNewContinuousMedication(string searchString)
        {
            if (string.IsNullOrEmpty(searchString))
                return;

            // Adds a flyout search window keyed "search" to the active subview, activates it and
            // runs a catalog-based simple search with the text. The row is reset only on success;
            // errors are traced and shown.
            try
            {
                string wName = "search";

                SubView sv = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

                IMedicationService medService = ServiceManager.GetService<IMedicationService>();
                medService.AddNewSearchWindowToSubView(sv, wName, true);

                sv.ActivateFlyoutWindow(wName);
                SearchWindow searchWindow = SearchWindow.GetSearchWindowByKey(wName, sv);

                searchWindow.ProcessSearch("catalogBasedSearch", "simpleSearch", searchString);
                ResetTextBox();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
                MessageDialog.ShowError(this, ex.Message);
            }
        }

        private String AddNewLeistung(EntryType selEntrytype, GebuehrenOrdnung go, String text, bool resetTextBox = true, bool showSearch = true)
        {
            String prefix = String.Empty;

            // Date rules run first: a future date or one before the birthday cancels everything
            // and returns an empty prefix. Callers only reach this with a current schein, whose
            // ScheinId is read next.
            if (CheckEntriesDate(selEntrytype.SystemEntryType))
            {
                // Überprüfung der HZV
                if (this.HaService.IsMessageNeeded(ScheinService.CurrentSchein.ScheinId, ultraDatePatientVisit.DateTime, "ABRD1008"))
                {
                    MessageDialog.ShowInformation(this, SR.FaV_ABRD1008);
                }

                Dorrezo.Evlerio.Client.Services.LeistungService.ILeistungsvergabeService lvs = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.LeistungService.ILeistungsvergabeService>();
                try
                {
                    // The default is just some character other than '<', so an empty text skips
                    // the chain branch.
                    char nextChar = '1';
                    if (text.Length > 0)
                        nextChar = text[0];

                    if (text.Length > 0 && nextChar.Equals('<'))
                    {
                        // A leading '<' starts a chain: with nothing after it, the chain search
                        // opens (if showSearch is set); otherwise the chain is resolved, its
                        // prefix is returned and the text is kept.
                        text = text.Substring(1).Trim();

                        if (text.Length == 0)
                        {
                            if (showSearch)
                                lvs.OpenLeistungSearchWindow(SR.KeySearchChildWindowLeistungsketten);
                        }
                        else
                        {
                            prefix = lvs.SelectLeistungenFromTextChain((System.Windows.Forms.IWin32Window)this, text, ultraDatePatientVisit.DateTime);
                            resetTextBox = false;
                        }
                    }
                    else if (text.Length == 0)
                    {
                        // Empty text opens the schein in schein management for an IvSchein, and
                        // the service search for the editor date for other schein types.
                        if (showSearch)
                            if (ScheinService.CurrentSchein is IvSchein)
                                ScheinService.OpenScheinInScheinManagement(ScheinService.CurrentSchein, PhrService.CurrentPatient);
                            else
                                lvs.OpenLeistungSearchWindow(text, ultraDatePatientVisit.DateTime);

                    }
                    else
                    {
                        // Quick entry parses the text into services; a false result keeps the text
                        // so the user can correct it.
                        if (!lvs.CreatePhrLeistungenFromQuickEntry((System.Windows.Forms.IWin32Window)this, text, ultraDatePatientVisit.DateTime)) 
                            resetTextBox = false;
                    }

                    // Abrechnung anzeigen updaten
                    if (ScheinService != null && ScheinService.CurrentSchein != null)
                        PhrChanged(ScheinService.CurrentSchein.ScheinId);

                    if (resetTextBox)
                        ResetTextBox();
                }
                catch (Exception ex)
                {
                    if (ex.Data.Contains("ParsingErrorDescr"))
                    {
                        // Moves the caret to the parse error, shifted by the stripped prefix
                        // length. Example: box "L 1234x", text "1234x" and error position 4 give 4
                        // + (7 - 5) = 6.
                        if (ex.Data.Contains("ParsingErrorPos") && tbEntryText.Text.Length > 0)
                            tbEntryText.SelectionStart = (int)ex.Data["ParsingErrorPos"] + (tbEntryText.Text.Length - text.Length);
                        MessageDialog.ShowError((String)ex.Data["ParsingErrorDescr"]);
                    }
                    else
                    {
                        if (lvs != null)
                            lvs.ShowLeistungsException(this, ex);
                        else
                            Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(ex.Message);
                    }
                }
            }

            return prefix;
        }

        private void AddNewLeistung(EntryType selEntrytype, GebuehrenOrdnung go)
        {
            // The shortcut-free box text is used with the default reset and search behaviour.
            AddNewLeistung(selEntrytype, go, GetTextWithoutLeadingShortCut(selEntrytype));
        }

        private void ResetTextBox(bool resetDate=true)
        {
            // Clearing the selection makes ComboEntryType_ValueChanged return early, and clearing
            // the text fires TextChanged with an empty string.
            comboEntryType.SelectedItem = null;
            comboEntryType.Appearance.BackColor = System.Drawing.Color.White;
            tbEntryText.Text = "";

            if (resetDate)
                ultraDatePatientVisit.Value = DateTime.Now;
        }

        /// <summary>
        /// Gibt den Text zurück, der im Filter entfernt wurde
        /// </summary>
        /// <param name="selEntrytype">Der selektierte Filtereintrag</param>
        /// <returns>Der bereinigte Suchtext</returns>
        private string GetTextWithoutLeadingShortCut(EntryType selEntrytype)
        {
            // Removes the selected type's shortcut and a leading "-N" date token. Example: "D  -2
            // abc" becomes "D -2 abc", then "-2 abc", then "abc"; a lone "-2" gives an empty
            // string.
            String retString = tbEntryText.Text.Replace("  ", " ");
            string whatToFind = selEntrytype.TypeShort + " ";
            if (retString.StartsWith(whatToFind, StringComparison.InvariantCultureIgnoreCase))
            {
                retString = retString.Substring(whatToFind.Length);
            }
            if (retString.StartsWith("-"))
                if (retString.IndexOf(" ") > 0)
                    retString = retString.Substring(retString.IndexOf(" ")).Trim();
                else
                    retString = string.Empty;
            return retString.Trim();
        }


        /// <summary>
        /// Prüft, ob das Datum des Eintrags nicht in der Zukunft und nicht vor dem Geburtsdatum des Patienten liegt
        /// </summary>
        /// <param name="entryType"></param>
        /// <returns></returns>
        private bool CheckEntriesDate(SystemEntryType entryType)
        {
            // Only Diagnosis and Leistung are checked, so AddNewOps with Operation always passes.
            // A future date is reset to today with an error, and a date before the birthday is
            // refused.
            if (entryType == SystemEntryType.Diagnosis || entryType == SystemEntryType.Leistung)
            {
                if (ultraDatePatientVisit.DateTime.Date > DateTime.Today)
                {
                    ultraDatePatientVisit.DateTime = DateTime.Today;
                    MessageDialog.ShowError(this, SR.Message_DatingForwardNotAllowed);
                    return false;
                }

                else if (_Patient.BirthDayAsDateTime.HasValue &&
                  ultraDatePatientVisit.DateTime < _Patient.BirthDayAsDateTime.Value)
                {
                    MessageDialog.ShowError("Das Vergabedatum der Leistung darf nicht vor dem Geburtsdatum des Patienten liegen.");
                    return false;
                }
            }

            return true;
        }


        private void AddNewDiagnosis(string diaText)
        {
            // The diagnosis service receives the text, patient, user, active subview and editor
            // date; the row is reset only if the date check passed, so rejected text stays for
            // correction.
            if (CheckEntriesDate(SystemEntryType.Diagnosis))
            {
                IDiagnosisService diaService = (IDiagnosisService)ServiceManager.GetService(typeof(IDiagnosisService));

                diaService.AssignDiagnosis(diaText, _Patient, World.Instance.CurrentUser.ID, AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, ultraDatePatientVisit.DateTime, null);
                ResetTextBox();
            }
        }

        private void AddNewDynForm(EntryType entryType, string formularShort, bool setCursor = true)
        {
            // Callers that manage the cursor themselves, such as InsertPD, pass false so the wait
            // cursor is not switched off mid-loop.
            if (setCursor)
                Cursor = Cursors.WaitCursor;

            PhrService.OpenFormular(entryType, formularShort, true);

            if (setCursor)
                Cursor = Cursors.Default;

            ResetTextBox();
        }

        private void AddNewXRayBookEntry()
        {
            // Passing null asks the service to open a new examination reference entry;
            // AddBVBLHMPrescriptionEntry does the same for its prescription.
            XRayBookEntry xEntry = null;
            xEntry = PhrService.OpenXRayBookEntry(xEntry);
        }

        private void AddBVBLHMPrescriptionEntry()
        {
            BVBLHMPrescription entry = null;
            entry = PhrService.OpenBVBLHMPrescription(entry);
        }


        private void AddNewPD(EntryType selEntrytype, string pdShort, DateTime selectedDate, bool setCursor = true)
        {
            if (setCursor)
                Cursor = Cursors.WaitCursor;

            bool startSearch = true;
            // Exact lookup of the text among physician-entry registers of the structured text
            // region for the selected cost center. Exactly one hit is inserted directly; no text,
            // no hit or several hits open the PD search with the text.
            if (!string.IsNullOrEmpty(pdShort))
            {
                TextDataRequest tdr = new TextDataRequest(UmService.GetSelectedCostCenter().ID);
                tdr.SearchFor = pdShort;
                tdr.TextType = TextType.RegisterForPhysicianEntry;
                tdr.TextRegion = TextRegion.StructuredText;
                tdr.Exact = true;
                tdr.WithData = true;


                List<TextData> list = HaService.GetTextDataList(tdr);
                if ((list != null) && (list.Count == 1))
                {
                    startSearch = false;

                    PhrService.InsertPD(list[0].Data, selectedDate);
                }
            }

            if (startSearch)
            {
                PhrService.OpenPDSearch(pdShort);
            }
            if (setCursor)
                Cursor = Cursors.Default;
        }

        private void AddNewOps(string opsText)
        {
            // Operation is not one of the date-checked types, so the OPS assignment always
            // proceeds.
            if (CheckEntriesDate(SystemEntryType.Operation))
            {
                IDiagnosisService diaService = (IDiagnosisService)ServiceManager.GetService(typeof(IDiagnosisService));

                diaService.AssignOps(opsText, _Patient, World.Instance.CurrentUser.ID, AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, ultraDatePatientVisit.DateTime);

                ResetTextBox();
            }
        }

        ////### Press Return to Insert Permanent Diagnosis ###
        private void AddNewPermanentDiagnosis(string permanentDiagnosisText)
        {
            // Permanent diagnoses use the same date rule as diagnoses.
            if (CheckEntriesDate(SystemEntryType.Diagnosis))
            {
                IDiagnosisService diaService = (IDiagnosisService)ServiceManager.GetService(typeof(IDiagnosisService));

                diaService.AssignPermanentDiagnosis(permanentDiagnosisText, _Patient, World.Instance.CurrentUser.ID, ultraDatePatientVisit.DateTime, AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView);
                ResetTextBox();
            }
        }

        /// <summary>
        /// select all rows
        /// </summary>
        /// <param name="selected"></param>
        internal void SetSelectionAll(bool selected)
        {
            // Sets or clears the grid's header checkbox.
            _FilterGrid.SetHeadCheckboxSelected(selected);
        }

        internal System.Data.DataSet PhrDS
        {
            get
            {
                return _FilterGrid.PhrDs;
            }
        }

        /// <summary>
        /// Starts Editing process of entry
        /// </summary>
        /// <param name="pre"></param>
        internal void EditEntry(PatientRecordEntry pre)
        {
            _FilterGrid.EditEntry(pre);
        }

        internal void SelectEntry(long entryId)
        {
            _FilterGrid.SelectEntry(entryId);
        }

        /// <summary>
        /// Löscht einen Eintrag aus dem PHR
        /// </summary>
        /// <param name="pre">Der zu löschende Eintrag</param>
        /// <returns></returns>
        internal bool DeletePatientRecordEntry(PatientRecordEntry pre)
        {
            return _FilterGrid.DeleteEntry(pre,true);
        }

        /// <summary>
        /// Gerneriert eine neues Grid ausgehend von der Filterclasse
        /// </summary>
        /// <param name="_CurrentFilter"></param>
        internal void ReloadGrid(EntryFilter _CurrentFilter)
        {
            // The parameter shadows the field: if the record service holds a filter with another
            // name, only the parameter is switched to it and the _CurrentFilter field keeps its
            // value.
            if (_CurrentFilter != null && _PhrService.CurrentFilter != null && _PhrService.CurrentFilter.FilterName != _CurrentFilter.FilterName)
                _CurrentFilter = _PhrService.CurrentFilter;

            SetFilterName(_CurrentFilter);

            _FilterGrid.InitializeGrid(_CurrentFilter);

            // The electronic-record grid is refilled only when the patient has one and its tab is
            // selected.
            if (this._ePAGrid != null && this._PatientHasePA)
                if (this.tabC_PA.TabPages.Count > 1)
                {
                    if (tabC_PA.SelectedIndex == 1)
                        this._ePAGrid.FillGrid();
                }

        }

        internal void ShowHideePARibbon(bool showPreselect = true)
        {
            // The ribbon buttons are enabled only when the patient has a grid, the second tab is
            // selected and showPreselect is true; otherwise an existing grid gets false.
            bool enableRibbonButtons = false;
            if (this._ePAGrid != null && this._PatientHasePA)
                if (this.tabC_PA.TabPages.Count > 1)
                {
                    if (this.tabC_PA.SelectedIndex == 1)
                        enableRibbonButtons = showPreselect;
                }
            if (this._ePAGrid != null)
                this._ePAGrid.ShowHideePARibbon(enableRibbonButtons);
        }

        internal void EnableDisableePARibbon(bool enable)
        {
            if (this._ePAGrid != null)
            {
                this._ePAGrid.EnableDisableePARibbon(enable);
            }
        }

        /// <summary>
        /// Aktualisiert eine einzelne Zeile im Grid auf Grundlage des PatientRecordEntries
        /// </summary>
        /// <param name="entry"></param>
        internal void UpdateGrid(PatientRecordEntry entry)
        {
            // Refreshes one row from the entry, optionally with audit results.
            _FilterGrid.UpdateGrid(entry);
        }

        internal void UpdateGrid(PatientRecordEntry entry, IList<AuditResultLog> auditResultLogs)
        {
            _FilterGrid.UpdateGrid(entry, auditResultLogs);
        }

        internal void UpdateGridAfterDelete(PatientRecordEntry entry)
        {
            _FilterGrid.UpdateGridAfterDelete(entry);
        }
        #region Events
        private void UltraDatePatientVisit_KeyDown(object sender, KeyEventArgs e)
        {
            // Resets the empty minimum date to now first, then runs the same key handling as the
            // text box, so Return in the date editor submits the entry too.
            CheckAndCorrectDate();
            TbEntryText_KeyDown(sender, e);
        }

        private void ComboEntryType_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the type combo submits the entry the same way as in the text box.
            TbEntryText_KeyDown(sender, e);
        }

        #endregion

        #region Import

        internal void ImportFile()
        {            
            try
            {
                string fName = null;
                PatientRecordEntry pre;

                using (OpenFileDialog importFileDialog = new OpenFileDialog())
                {
                    // Only one file can be chosen, and cancel ends the import quietly; when the
                    // service returns an entry, the grid is rebuilt and refiltered. Any exception
                    // shows a generic import error.
                    importFileDialog.Multiselect = false;
                    importFileDialog.Title = SR.FileAttachment;
                    if (importFileDialog.ShowDialog(this) != DialogResult.OK)
                        return;
                    fName = importFileDialog.FileName;
                }

                pre = ServiceManager.GetService<IPatientManagementService>().InsertFileForPatient(new string[] { fName }, this, _Patient);

                if (pre != null)
                {
                    _FilterGrid.InitializeGrid();
                    if (_CurrentFilter != null)
                        _FilterGrid.Filter(_CurrentFilter);
                }
            }
            catch
            {
                MessageDialog.ShowError(this, SR.Message_File_Import_Error);
            }
        }
        internal void ImportAdt()
        {
            ImportHelper importHelper = new ImportHelper();
            importHelper.DoImportAdt();

            _FilterGrid.InitializeGrid();
            if (_CurrentFilter != null)
                _FilterGrid.Filter(_CurrentFilter);
        }
        #endregion

        internal void SelectEntryText(long entryId, List<string> list)
        {
            _FilterGrid.SelectEntryText(entryId, list);
        }

        private void UltraDatePatientVisit_Leave(object sender, EventArgs e)
        {
            CheckAndCorrectDate();
        }

        private void CheckAndCorrectDate() 
        {          
            // The editor's MinDate marks a cleared date and is replaced by now before it can be
            // used as an entry date.
            if (ultraDatePatientVisit.DateTime == ultraDatePatientVisit.MinDate)
                ultraDatePatientVisit.DateTime = DateTime.Now;
        }
        #endregion

        #region Info

        /// <summary>
        /// Zeigt eine Fehlerinformation im PHR-Kopf
        /// </summary>
        /// <param name="info"></param>
        private void ShowErrorInfo(string info)
        {
            // An empty string clears the label; the tooltip shows the same text wrapped by
            // FitTextLength.
            _lblInfo.Text = info;
            _lblInfo.Appearance.ForeColor = Color.Red;
            toolTip1.SetToolTip(_lblInfo, FitTextLength(info));
        }

        /// <summary>
        /// Die Zeichenkette wird an den Leerzeichen getrennt und auf Zeilen aufgeteilt,
        /// die eine bestimmte Länge nicht überschreiten. Die Ausgabe des Strings enthält
        /// daher Zeilenumbrüche (\n) und die ursprünglichen Leerzeichen zwischen den einzelnen
        /// Wörtern.
        /// </summary>
        /// <param name="info">Eine Zeichenkette</param>
        /// <returns>Die formatierte Zeichenkette</returns>
        private String FitTextLength(String info)
        {
            StringBuilder outString = new StringBuilder();
            StringBuilder lineString = new StringBuilder();
            // A space is appended before each word, and once the buffer exceeds 100 characters it
            // is flushed as a line. Lines can therefore run past 100. Example with 60-character
            // words: the first line is " w0 w1 " at 123 characters, and the next line starts with
            // w2.
            String[] stringArray = info.Split(new String[] { " ", System.Environment.NewLine, "\t" }, StringSplitOptions.None);
            for (Int32 counter = 0; counter < stringArray.Length; counter++)
            {
                lineString.Append(" ");
                if (lineString.Length > 100)
                {
                    // Prüfen ob es noch schon was im Rückgabekonstrukt gibt
                    if (outString.Length != 0)
                    {
                        outString.Append(System.Environment.NewLine);
                    }
                    outString.Append(lineString.ToString());

                    lineString.Remove(0, lineString.Length);
                }
                lineString.Append(stringArray[counter]);
            }
            // Letzte Zeile in Ausgabe einfügen
            if (outString.Length != 0) outString.Append(System.Environment.NewLine);
            outString.Append(lineString.ToString());

            return outString.ToString();
        }

        public DailyStatisticResult[] StatisticResults
        {
            get
            {
                return _StatisticResults;
            }
            set
            {
                _StatisticResults = value;

                // Null clears the label; otherwise the result matching the current schein is
                // shown, or the label is cleared when there is none.
                if (_StatisticResults == null)
                    ShowErrorInfo(String.Empty);
                else
                {
                    DailyStatisticResult statisticResultOfSchein = GetDailyStatisticResultOfSchein();

                    if (statisticResultOfSchein != null)
                        ShowErrorInfo(statisticResultOfSchein.GetScheinErrorDisplayString());
                    else
                        ShowErrorInfo(String.Empty);
                }
            }
        }
        #endregion

        internal void PhrChanged(long scheinId)
        {
            this.PhrChanged(scheinId, null);
        }

        internal void PhrChanged(long scheinId, IList<AuditResultLog> auditResultLogs)
        {
            // Die Abrechnung im PHR aktualisieren
            IDailyStatisticService dailyStatService = ServiceManager.GetService<IDailyStatisticService>();
            // Asks the daily statistic service to update this patient's statistics for this
            // control before the label is refreshed from _StatisticResults.
            if (dailyStatService != null)
                dailyStatService.Update(this._Patient.PatientID, this);

            if (_StatisticResults != null)
            {
                DailyStatisticResult statisticResultOfSchein = GetDailyStatisticResultOfSchein();

                if (statisticResultOfSchein != null)
                    ShowErrorInfo(statisticResultOfSchein.GetScheinErrorDisplayString());
                else
                    ShowErrorInfo(String.Empty);
            }

            // Only a positive schein id raises the schein-updated notification, passing along the
            // audit logs when given.
            if (scheinId > 0)
            {
                ScheinService.ThrowScheinUpdated(scheinId, auditResultLogs);
            }
        }

        private DailyStatisticResult GetDailyStatisticResultOfSchein()
        {
            // Returns the first result matching both the current schein's patient and schein ids,
            // or null when there is no current schein or no match; callers check that
            // _StatisticResults is not null.
            Schein currentActiveSchein = ScheinService.CurrentSchein;
            if (currentActiveSchein != null)
            {
                foreach (DailyStatisticResult statResult in this._StatisticResults)
                {
                    if (statResult.Patient.PatientID == currentActiveSchein.PatientId &&
                        statResult.Schein.ScheinId == currentActiveSchein.ScheinId)
                    {
                        return statResult;
                    }
                }
            }

            return null;
        }

        #region PHR VisibleChanged EventHandler
        void UcPatientRecord_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on both show and hide; selecting all lets the next keystroke replace any old
            // text.
            this.ActiveControl = tbEntryText;
            tbEntryText.Focus();
            tbEntryText.SelectAll();
        }
        #endregion
        #region Aktionen für LOgo Präsentation durc Button Click
        void Btn_HaPicture_Click(object sender, EventArgs e)
        {

            // With the insurance-company licence, the patient's contracts subview opens. Otherwise
            // the participation dialog runs, document icons are refreshed, and the contract UI is
            // created for a new participation.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.PatCdManageInsurCompanys))
            {
                PatientDocument.ShowPatient(this.Patient.PatientID, PMSubviewChoice.PatientContracts);
            }
            else
            {
                bool patientWantsHkp;
                bool wasContractUsed;
                bool isNewContractPart = this.HaService.ShowPatientContractParticipationDialog(_Patient, null, UmService.SelectedCareProvider, null, out patientWantsHkp, out wasContractUsed);
                PatientDocument patDoc = (PatientDocument)AppRuntime.LayoutManager.ActiveChildWindow.Document;


                if (patDoc != null)
                {
                    patDoc.ForceIconUpdate();

                    if (isNewContractPart)
                    {
                        patDoc.CreateContractUI();
                    }
                }

                // Without a new participation, the advice message is shown and the advice panel is
                // hidden.
                if (!isNewContractPart)
                {
                    Dorrezo.Evlerio.Client.UI.MessageDialog.Show(this, SR.Message_HaAdvice);
                    ShowHaAdvice = false;
                }

            }
        }
        #endregion

        internal bool ShowHaAdvice
        {
            get
            {
                // Mirrors the advice panel's visibility; the constructor hides it.
                return panel_HaPatient.Visible;
            }
            set
            {
                panel_HaPatient.Visible = value;
            }
        }

        #region Service Zugriff
        internal IScheinManagementService ScheinService
        {
            get
            {
                // Lazily fetched and cached like the other services; the constructor and Dispose
                // fetch the schein service separately for event wiring.
                if (_ScheinService == null)
                {
                    _ScheinService = ServiceManager.GetService<IScheinManagementService>();
                }
                return _ScheinService;
            }
        }
        #endregion

        internal void SetPhrFocus()
        {
            // Same focus and select-all as on visibility change, for callers that want to type
            // into the record.
            this.ActiveControl = this.tbEntryText;
            this.tbEntryText.Focus();
            this.tbEntryText.SelectAll();
        }

        internal bool CheckLsEntriesAndShowDeleteQuestion(System.Collections.Generic.ICollection<PatientRecordEntry> entries, Control control)
        {
            // The filter grid decides whether the entries need a delete question shown over the
            // given control.
            return this._FilterGrid.CheckLsEntriesAndShowDeleteQuestion(entries, control);
        }

        private void cmbPhrTimeRange_SelectionChangeCommitted(object sender, EventArgs e)
        {           
            // Here the field itself is switched to the record service's filter when the names
            // differ, and the grid is rebuilt so the new month range takes effect.
            if (this._CurrentFilter != null && _PhrService.CurrentFilter != null && _PhrService.CurrentFilter.FilterName != _CurrentFilter.FilterName)
                _CurrentFilter = _PhrService.CurrentFilter;

            SetFilterName(_CurrentFilter);

            _FilterGrid.InitializeGrid(_CurrentFilter);

            tbEntryText.Focus();
        }

        private void lblFontsizeNormal_Click(object sender, EventArgs e)
        {
            // Each font-size label applies a fixed zoom of 100, 150 or 200 and stores it for this
            // user and workstation.
            DoZooming(100);
            SaveZoomFactor(100);
        }

        private void SaveZoomFactor(int Zoomfactor)
        {
            try
            {
                // Same container as the time range in the constructor; a save failure is only
                // traced, so the zoom still applies for this session.
                IPropertyContainer c = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(@"/PhrView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);

                c.SetInt32(@"Zoomfactor", Zoomfactor);
                AppRuntime.PropertyService.SaveProperties(c);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("Fehler beim Speichern des Zoomfaktors: " + ex.Message);
            }
        }

        private int LoadZoomFactor()
        {
            try
            {
                IPropertyContainer c = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(@"/PhrView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
                // 100 is used when nothing is stored and also when reading throws.
                return c.GetInt32(@"Zoomfactor", 100);
            }
            catch (Exception)
            {
                return 100;
            }
        }

        private void lblFontsizeMedium_Click(object sender, EventArgs e)
        {
            DoZooming(150);
            SaveZoomFactor(150);
        }

        private void lblFontsizeBig_Click(object sender, EventArgs e)
        {
            DoZooming(200);
            SaveZoomFactor(200);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the child controls and wires the handlers that Dispose detaches. The time-range
        /// combo gets month values 6, 12, 24, 36, 48, 60, 72 and 84 plus 0, which the constructor
        /// matches against the stored LastXMonth.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcPatientRecord));
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            this.pnlNewEntry = new System.Windows.Forms.Panel();
            this.lblShowMonthsCombo = new System.Windows.Forms.Label();
            this.cmbPhrTimeRange = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraDatePatientVisit = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblPatientVisit = new System.Windows.Forms.Label();
            this.tbEntryText = new System.Windows.Forms.TextBox();
            this.comboEntryType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNewEntry = new System.Windows.Forms.Label();
            this.panel_HaPatient = new System.Windows.Forms.Panel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.l_HaText = new System.Windows.Forms.Label();
            this.l_Advice = new System.Windows.Forms.Label();
            this._lblInfo = new Infragistics.Win.Misc.UltraLabel();
            this.pnlFilterGrid = new System.Windows.Forms.Panel();
            this.lblFilterName = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlStatusbar = new System.Windows.Forms.Panel();
            this.lblFontsizeNormal = new System.Windows.Forms.Label();
            this.lblFontsizeMedium = new System.Windows.Forms.Label();
            this.lblFontsizeBig = new System.Windows.Forms.Label();
            this.tabC_PA = new System.Windows.Forms.TabControl();
            this.tabLocalPA = new System.Windows.Forms.TabPage();
            this.tabEPA = new System.Windows.Forms.TabPage();
            this.pnlePA = new System.Windows.Forms.Panel();
            this.pnlNewEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhrTimeRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDatePatientVisit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEntryType)).BeginInit();
            this.panel_HaPatient.SuspendLayout();
            this.pnlStatusbar.SuspendLayout();
            this.tabC_PA.SuspendLayout();
            this.tabLocalPA.SuspendLayout();
            this.tabEPA.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlNewEntry
            // 
            this.pnlNewEntry.Controls.Add(this.lblShowMonthsCombo);
            this.pnlNewEntry.Controls.Add(this.cmbPhrTimeRange);
            this.pnlNewEntry.Controls.Add(this.ultraDatePatientVisit);
            this.pnlNewEntry.Controls.Add(this.lblPatientVisit);
            this.pnlNewEntry.Controls.Add(this.tbEntryText);
            this.pnlNewEntry.Controls.Add(this.comboEntryType);
            this.pnlNewEntry.Controls.Add(this.label1);
            this.pnlNewEntry.Controls.Add(this.lblNewEntry);
            this.pnlNewEntry.Controls.Add(this.panel_HaPatient);
            this.pnlNewEntry.Controls.Add(this._lblInfo);
            resources.ApplyResources(this.pnlNewEntry, "pnlNewEntry");
            this.pnlNewEntry.Name = "pnlNewEntry";
            // 
            // lblShowMonthsCombo
            // 
            resources.ApplyResources(this.lblShowMonthsCombo, "lblShowMonthsCombo");
            this.lblShowMonthsCombo.Name = "lblShowMonthsCombo";
            // 
            // cmbPhrTimeRange
            // 
            resources.ApplyResources(this.cmbPhrTimeRange, "cmbPhrTimeRange");
            this.cmbPhrTimeRange.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem10.DataValue = 6;
            resources.ApplyResources(valueListItem10, "valueListItem10");
            valueListItem10.ForceApplyResources = "";
            valueListItem11.DataValue = 12;
            resources.ApplyResources(valueListItem11, "valueListItem11");
            valueListItem11.ForceApplyResources = "";
            valueListItem12.DataValue = 24;
            resources.ApplyResources(valueListItem12, "valueListItem12");
            valueListItem12.ForceApplyResources = "";
            valueListItem13.DataValue = 36;
            resources.ApplyResources(valueListItem13, "valueListItem13");
            valueListItem13.ForceApplyResources = "";
            valueListItem14.DataValue = 48;
            resources.ApplyResources(valueListItem14, "valueListItem14");
            valueListItem14.ForceApplyResources = "";
            valueListItem15.DataValue = 60;
            resources.ApplyResources(valueListItem15, "valueListItem15");
            valueListItem15.ForceApplyResources = "";
            valueListItem16.DataValue = 72;
            resources.ApplyResources(valueListItem16, "valueListItem16");
            valueListItem16.ForceApplyResources = "";
            valueListItem17.DataValue = 84;
            resources.ApplyResources(valueListItem17, "valueListItem17");
            valueListItem17.ForceApplyResources = "";
            valueListItem18.DataValue = 0;
            resources.ApplyResources(valueListItem18, "valueListItem18");
            valueListItem18.ForceApplyResources = "";
            this.cmbPhrTimeRange.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18});
            this.cmbPhrTimeRange.Name = "cmbPhrTimeRange";
            this.cmbPhrTimeRange.SelectionChangeCommitted += new System.EventHandler(this.cmbPhrTimeRange_SelectionChangeCommitted);
            // 
            // ultraDatePatientVisit
            // 
            resources.ApplyResources(this.ultraDatePatientVisit, "ultraDatePatientVisit");
            this.ultraDatePatientVisit.Name = "ultraDatePatientVisit";
            this.ultraDatePatientVisit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UltraDatePatientVisit_KeyDown);
            this.ultraDatePatientVisit.Leave += new System.EventHandler(this.UltraDatePatientVisit_Leave);
            // 
            // lblPatientVisit
            // 
            resources.ApplyResources(this.lblPatientVisit, "lblPatientVisit");
            this.lblPatientVisit.Name = "lblPatientVisit";
            // 
            // tbEntryText
            // 
            this.tbEntryText.AcceptsReturn = true;
            resources.ApplyResources(this.tbEntryText, "tbEntryText");
            this.tbEntryText.Name = "tbEntryText";
            this.tbEntryText.TextChanged += new System.EventHandler(this.TbEntryText_TextChanged);
            this.tbEntryText.Enter += new System.EventHandler(this.tbEntryText_Enter);
            this.tbEntryText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbEntryText_KeyDown);
            this.tbEntryText.Leave += new System.EventHandler(this.tbEntryText_Leave);
            // 
            // comboEntryType
            // 
            this.comboEntryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.comboEntryType, "comboEntryType");
            this.comboEntryType.Name = "comboEntryType";
            this.comboEntryType.ValueChanged += new System.EventHandler(this.ComboEntryType_ValueChanged);
            this.comboEntryType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboEntryType_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblNewEntry
            // 
            resources.ApplyResources(this.lblNewEntry, "lblNewEntry");
            this.lblNewEntry.Name = "lblNewEntry";
            // 
            // panel_HaPatient
            // 
            resources.ApplyResources(this.panel_HaPatient, "panel_HaPatient");
            this.panel_HaPatient.BackColor = System.Drawing.Color.Transparent;
            this.panel_HaPatient.Controls.Add(this.ultraPictureBox1);
            this.panel_HaPatient.Controls.Add(this.l_HaText);
            this.panel_HaPatient.Controls.Add(this.l_Advice);
            this.panel_HaPatient.Name = "panel_HaPatient";
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
            this.ultraPictureBox1.ImageTransparentColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.toolTip1.SetToolTip(this.ultraPictureBox1, resources.GetString("ultraPictureBox1.ToolTip"));
            this.ultraPictureBox1.Click += new System.EventHandler(this.Btn_HaPicture_Click);
            // 
            // l_HaText
            // 
            resources.ApplyResources(this.l_HaText, "l_HaText");
            this.l_HaText.ForeColor = System.Drawing.Color.Red;
            this.l_HaText.Name = "l_HaText";
            // 
            // l_Advice
            // 
            resources.ApplyResources(this.l_Advice, "l_Advice");
            this.l_Advice.ForeColor = System.Drawing.Color.Red;
            this.l_Advice.Name = "l_Advice";
            // 
            // _lblInfo
            // 
            resources.ApplyResources(this._lblInfo, "_lblInfo");
            this._lblInfo.Name = "_lblInfo";
            // 
            // pnlFilterGrid
            // 
            resources.ApplyResources(this.pnlFilterGrid, "pnlFilterGrid");
            this.pnlFilterGrid.Name = "pnlFilterGrid";
            // 
            // lblFilterName
            // 
            resources.ApplyResources(this.lblFilterName, "lblFilterName");
            this.lblFilterName.Name = "lblFilterName";
            this.toolTip1.SetToolTip(this.lblFilterName, resources.GetString("lblFilterName.ToolTip"));
            this.lblFilterName.DoubleClick += new System.EventHandler(this.lblFilterName_DoubleClick);
            // 
            // pnlStatusbar
            // 
            this.pnlStatusbar.Controls.Add(this.lblFontsizeNormal);
            this.pnlStatusbar.Controls.Add(this.lblFontsizeMedium);
            this.pnlStatusbar.Controls.Add(this.lblFontsizeBig);
            resources.ApplyResources(this.pnlStatusbar, "pnlStatusbar");
            this.pnlStatusbar.Name = "pnlStatusbar";
            // 
            // lblFontsizeNormal
            // 
            resources.ApplyResources(this.lblFontsizeNormal, "lblFontsizeNormal");
            this.lblFontsizeNormal.Image = IR.PHR_Fontsize_normal;
            this.lblFontsizeNormal.Name = "lblFontsizeNormal";
            this.lblFontsizeNormal.Click += new System.EventHandler(this.lblFontsizeNormal_Click);
            // 
            // lblFontsizeMedium
            // 
            resources.ApplyResources(this.lblFontsizeMedium, "lblFontsizeMedium");
            this.lblFontsizeMedium.Image = IR.PHR_Fontsize_medium;
            this.lblFontsizeMedium.Name = "lblFontsizeMedium";
            this.lblFontsizeMedium.Click += new System.EventHandler(this.lblFontsizeMedium_Click);
            // 
            // lblFontsizeBig
            // 
            resources.ApplyResources(this.lblFontsizeBig, "lblFontsizeBig");
            this.lblFontsizeBig.Image = IR.PHR_Fontsize_big;
            this.lblFontsizeBig.Name = "lblFontsizeBig";
            this.lblFontsizeBig.Click += new System.EventHandler(this.lblFontsizeBig_Click);
            // 
            // tabC_PA
            // 
            this.tabC_PA.Controls.Add(this.tabLocalPA);
            this.tabC_PA.Controls.Add(this.tabEPA);
            resources.ApplyResources(this.tabC_PA, "tabC_PA");
            this.tabC_PA.Name = "tabC_PA";
            this.tabC_PA.SelectedIndex = 0;
            this.tabC_PA.SelectedIndexChanged += new System.EventHandler(this.tabC_PA_SelectedIndexChanged);
            // 
            // tabLocalPA
            // 
            this.tabLocalPA.Controls.Add(this.pnlFilterGrid);
            resources.ApplyResources(this.tabLocalPA, "tabLocalPA");
            this.tabLocalPA.Name = "tabLocalPA";
            this.tabLocalPA.UseVisualStyleBackColor = true;
            // 
            // tabEPA
            // 
            this.tabEPA.Controls.Add(this.pnlePA);
            resources.ApplyResources(this.tabEPA, "tabEPA");
            this.tabEPA.Name = "tabEPA";
            this.tabEPA.UseVisualStyleBackColor = true;
            // 
            // pnlePA
            // 
            resources.ApplyResources(this.pnlePA, "pnlePA");
            this.pnlePA.Name = "pnlePA";
            // 
            // UcPatientRecord
            // 
            this.Controls.Add(this.tabC_PA);
            this.Controls.Add(this.lblFilterName);
            this.Controls.Add(this.pnlNewEntry);
            this.Controls.Add(this.pnlStatusbar);
            this.Name = "UcPatientRecord";
            resources.ApplyResources(this, "$this");
            this.VisibleChanged += new System.EventHandler(this.UcPatientRecord_VisibleChanged);
            this.pnlNewEntry.ResumeLayout(false);
            this.pnlNewEntry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhrTimeRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDatePatientVisit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEntryType)).EndInit();
            this.panel_HaPatient.ResumeLayout(false);
            this.panel_HaPatient.PerformLayout();
            this.pnlStatusbar.ResumeLayout(false);
            this.tabC_PA.ResumeLayout(false);
            this.tabLocalPA.ResumeLayout(false);
            this.tabEPA.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
