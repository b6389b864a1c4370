/*
 * A Windows Forms user control that lists one patient's record entries in an Infragistics
 * UltraGrid, limited by an EntryFilter and tied to the owning UcPatientRecord. The constructor
 * subscribes to medication, cost-center and diagnosis events. Their handlers either rebuild the
 * whole grid through InitializeGrid, which runs InitializeGridCore on the grid's UI thread, or add
 * or remove a single entry through UpdateGrid and UpdateGridAfterDelete. New entries are either
 * handed unsaved to EditEntry or saved as simple text entries and then pushed into the grid.
 * FoldGroup and UnfoldGroup hide or reveal runs of child rows that share an entry type and Schein,
 * and swap in a summary text. Dispose removes every subscription the constructor made.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Security;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Patient.Diagnoses;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    /// <summary>
    /// The ucfiltergrid.
    /// </summary>
    [ToolboxItem(false)]
    public partial class UcFilterGrid : UserControl
    {
        #region Members

        #region Variables

        /// <summary>
        /// The _ Zoom factor.
        /// </summary>
        private int _ZoomFactor = 100;

        /// <summary>
        /// The _ Patient Record
        /// </summary>
        private UcPatientRecord _PatientRecord = null;

        /// <summary>
        /// The _ Filter
        /// </summary>
        private EntryFilter _Filter = null;

        /// <summary>
        /// The _ Is init.
        /// </summary>
        private bool _IsInit;

        /// <summary>
        /// The _ Data.
        /// </summary>
        private DataSet _Data;

        /// <summary>
        /// The _ Original font size.
        /// </summary>
        private float _OriginalFontsize;

        /// <summary>
        /// The _ Is left mouse button clicked.
        /// </summary>
        private bool _IsLeftMouseButtonClicked;

        /// <summary>
        /// The _ Entry types.
        /// </summary>
        private Dictionary<long, EntryType> _EntryTypes;

        /// <summary>
        /// The _ Phr service.
        /// </summary>
        private IPatientRecordService _PhrService;

        /// <summary>
        /// The _ Um service.
        /// </summary>
        private IUserManagementService _UmService;

        /// <summary>
        /// The _HausarztPlusService
        /// </summary>
        private IHausarztPlusService _HaService = null;

        /// <summary>
        /// The _ Expanded entries.
        /// </summary>
        private Dictionary<long, bool> _ExpandedEntries = new Dictionary<long, bool>();

        /// <summary>
        /// The _ sorted column keys;
        /// </summary>
        private Dictionary<string, bool> _SortedColumnKeys = new Dictionary<string, bool>();

        /// <summary>
        /// The _ is sorting.
        /// </summary>
        private bool _IsSorting;

        /// <summary>
        /// The _ Week Regex
        /// </summary>
        private Regex _WeekRegex = new Regex(@"^.*: (?<date>\d{1,2}/\d{2,4}) .*$");

        /// <summary>
        /// The _ Month Regex
        /// </summary>
        private Regex _MonthRegex = new Regex(@"^.*: (?<date>\d{1,2}\.\d{1,2}\.\d{2,4}) .*$");

        /// <summary>
        /// The _ Quarter Regex
        /// </summary>
        private Regex _QuarterRegex = new Regex(@"^.*: (?<date>\d{1,2}\.\d{1,2}\.\d{2,4}) .*$");

        /// <summary>
        /// The _ Nogroup By Regex
        /// </summary>
        private Regex _NoGroupByRegex = new Regex(@"^.*: (?<date>\d{1,2}\.\d{1,2}\.\d{2,4}) .*$");

        /// <summary>
        /// The _Formular service
        /// </summary>
        private readonly FormularServiceFacade _FormularService;

        /// <summary>
        /// The _Process containers by process ID
        /// </summary>
        private Dictionary<int, ProcessContainer> _ProcessContainersByProcessID;

        #endregion

        #region Designer-Variablen

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSourcePatientRecord;

        /// <summary>
        /// The listview patient record.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridPatientRecord;

        /// <summary>
        /// The image list 1.
        /// </summary>
        private ImageList imageList1;

        /// <summary>
        /// The save file dialog 1.
        /// </summary>
        private SaveFileDialog saveFileDialog1;

        /// <summary>
        /// The cms menu.
        /// </summary>
        private ContextMenuStrip cmsMenu;

        /// <summary>
        /// The spalteneinstellungen tool strip menu item.
        /// </summary>
        private ToolStripMenuItem spalteneinstellungenToolStripMenuItem;

        /// <summary>
        /// The behandler tool strip menu item.
        /// </summary>
        private ToolStripMenuItem behandlerToolStripMenuItem;

        /// <summary>
        /// The benutzer tool strip menu item.
        /// </summary>
        private ToolStripMenuItem benutzerToolStripMenuItem;

        /// <summary>
        /// The schein tool strip menu item.
        /// </summary>
        private ToolStripMenuItem scheinToolStripMenuItem;

        /// <summary>
        /// The farbmarker tool strip menu item.
        /// </summary>
        private ToolStripMenuItem farbmarkerToolStripMenuItem;

        private ToolStripMenuItem nBSToolStripMenuItem;

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// The _ Patient visit changed.
        /// </summary>
        internal event EventHandler<PatientVisitSavedEventArgs> _PatientVisitChanged;

        /// <summary>
        /// Raised through OnSelectionCountChanged below; subscribers receive null as the sender and
        /// must take everything they need from the event arguments.
        /// </summary>
        internal event EventHandler<SelectionCountChangedEventArgs> SelectionCountChanged;

        internal void OnSelectionCountChanged(SelectionCountChangedEventArgs e)
        {
            // The null-conditional invoke makes this a no-op when nobody has subscribed.
            this.SelectionCountChanged?.Invoke(null, e);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets PhrDs.
        /// </summary>
        internal DataSet PhrDs
        {
            // Hands out the control's own DataSet instance. It is null until _Data is assigned and
            // null again after Dispose, so callers must check for null.
            get
            {
                return _Data;
            }
        }

        /// <summary>
        /// Gets ZoomFactor.
        /// </summary>
        public int ZoomFactor
        {
            // Zoom is an integer percentage with a default of 100. The fold icons are sized from
            // it as (16 * zoom) / 100 using integer division, so 150 gives 24 pixels and 110 gives
            // 17.
            get { return this._ZoomFactor; }
        }

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Primary constructor. The two-argument overload below resolves both formular services
        /// from the service manager and forwards them here.
        /// </summary>
        public UcFilterGrid(UcPatientRecord patientRecord, EntryFilter filter, Client.Services.Medication.IPrescriptionFormularService formularService, IFormFactoryService formularFactoryService)
        {
            // Double buffering is set before the designer builds the child controls, so that
            // painting the grid doesn't flicker.
            this.DoubleBuffered = true;
            // InitializeComponent creates ultraGridPatientRecord, so it must run before any of the
            // following lines touch the grid.
            this.InitializeComponent();

            this._Filter = filter;
            this._PatientRecord = patientRecord;
            this.ultraGridPatientRecord.Dock = DockStyle.Fill;
            // Records the grid font size as the designer created it, before anything else in the
            // control changes it.
            this._OriginalFontsize = this.ultraGridPatientRecord.Font.Size;

            // MedicationService
            IMedicationService medService = ServiceManager.GetService<IMedicationService>();
            // Dispose removes these two handlers from the service it resolves. Any handler added
            // here needs a matching removal there, or the service keeps this control alive and
            // keeps calling it.
            medService.ContinousMedicationAdded += this.MedService_ContinousMedicationAdded;
            medService.ContinousMedicationDeleted += this.MedService_ContinousMedicationDeleted;

            // A cost-center change triggers a full grid rebuild, but only while the PHR subview is
            // active (see the handler).
            this.UmService.CostCenterSelectionChanged += this.UserService_CostCenterSelectionChanged;

            // These are static events, so the static delegate holds a reference to this control
            // until Dispose unsubscribes it. The handlers filter by patient ID because the events
            // fire for every patient.
            DiagnosesAcountableDialog.DiagnosesChanged += this.DiagnosesAcountableDialog_DiagnosesChanged;
            PermanentDiagnosesBlockActivationControl.DiagnosesChanged += this.PermanentDiagnosesBlockActivationControl_DiagnosesChanged;

            // _FormularService is readonly and assigned only here. It is disposed in Dispose.
            _FormularService = new FormularServiceFacade(formularService, formularFactoryService);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UcFilterGrid"/> class.
        /// </summary>
        /// <param name="patientRecord">
        /// The patient record.
        /// </param>
        /// <param name="filter">
        /// The filter.
        /// </param>
        public UcFilterGrid(UcPatientRecord patientRecord, EntryFilter filter) : this(patientRecord, filter, Dorrezo.Common.Services.ServiceManager.GetService<Client.Services.Medication.IPrescriptionFormularService>(), Dorrezo.Common.Services.ServiceManager.GetService<IFormFactoryService>())
        {
        }

        /// <summary>
        /// The Dispose.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The cleanup in this try block runs whatever the value of disposing is. Any exception
            // is written to Trace and swallowed, so components and base.Dispose are still reached.
            try
            {
                // MedicationService
                IMedicationService medService = ServiceManager.GetService<IMedicationService>();
                // Uses the instance resolved just above; it must be the same service the
                // constructor subscribed on for the removal to take effect.
                medService.ContinousMedicationAdded -= this.MedService_ContinousMedicationAdded;
                medService.ContinousMedicationDeleted -= this.MedService_ContinousMedicationDeleted;
                medService = null;

                // Unsubscribes through the UmService property before the backing field is cleared
                // on the next line.
                this.UmService.CostCenterSelectionChanged -= this.UserService_CostCenterSelectionChanged;
                this._UmService = null;

                this._HaService = null;

                // Removing the static-event handlers lets the static events release this control.
                DiagnosesAcountableDialog.DiagnosesChanged -= this.DiagnosesAcountableDialog_DiagnosesChanged;
                PermanentDiagnosesBlockActivationControl.DiagnosesChanged -= this.PermanentDiagnosesBlockActivationControl_DiagnosesChanged;

                // The entry-file process watch is ended before the data set is disposed below.
                this.EndEntryFileProcessWatch();

                if (this._Data != null)
                {
                    // Once _Data is disposed and set to null, PhrDs returns null.
                    this._Data.Dispose();
                    this._Data = null;
                }

                if (this._FormularService != null)
                    this._FormularService.Dispose();

                if (this.saveFileDialog1 != null)
                {
                    this.saveFileDialog1 = null;
                }

                // Detaches the creation filter so the grid stops calling into it while it is being
                // torn down.
                this.ultraGridPatientRecord.CreationFilter = null;

                // Detaches every grid handler before the grid is disposed, so that no grid event
                // reaches this control during or after disposal.
                this.ultraGridPatientRecord.Resize -= this.UltraGridPatientRecord_Resize;
                this.ultraGridPatientRecord.AfterCellActivate -= this.UltraGridPatientRecord_AfterCellActivate;
                this.ultraGridPatientRecord.AfterCellUpdate -= this.UltraGridPatientRecord_AfterCellUpdate;
                this.ultraGridPatientRecord.InitializeRow -= this.UltraGridPatientRecord_InitializeRow;
                this.ultraGridPatientRecord.CellChange -= this.UltraGridPatientRecord_CellChange;
                this.ultraGridPatientRecord.ClickCellButton -= this.UltraGridPatientRecord_ClickCellButton;
                this.ultraGridPatientRecord.AfterSelectChange -= this.UltraGridPatientRecord_AfterSelectChange;
                this.ultraGridPatientRecord.DoubleClickCell -= this.UltraGridPatientRecord_DoubleClickCell;
                this.ultraGridPatientRecord.AfterSortChange -= this.ultraGridPatientRecord_AfterSortChange;
                this.ultraGridPatientRecord.MouseEnterElement -= this.ultraGridPatientRecord_MouseEnterElement;
                this.ultraGridPatientRecord.MouseLeaveElement -= this.ultraGridPatientRecord_MouseLeaveElement;
                this.ultraGridPatientRecord.KeyDown -= this.UltraGridPatientRecord_KeyDown;
                this.ultraGridPatientRecord.MouseDown -= this.UltraGridPatientRecord_MouseDown;

                // The data source is disposed before the grid that binds to it.
                if (this.ultraDataSourcePatientRecord != null)
                {
                    this.ultraDataSourcePatientRecord.Dispose();
                    this.ultraDataSourcePatientRecord = null;
                }

                if (this.ultraGridPatientRecord != null)
                {
                    this.ultraGridPatientRecord.Dispose();
                    this.ultraGridPatientRecord = null;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }

            // The designer container is disposed only on the explicit Dispose path, not when
            // called with disposing set to false.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // The base dispose always runs, even if the cleanup above failed.
            base.Dispose(disposing);
        }

        #endregion

        #region Medication Events

        /// <summary>
        /// The reload on  the 'CM Deleted' event.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">the custom event</param>
        private void MedService_ContinousMedicationDeleted(object sender, ContinuousMedicationChangedEventArgs e)
        {
            // Passes the deleted continuous medication's ID together with its system entry type,
            // so UpdateGridAfterDelete can find the matching row.
            this.UpdateGridAfterDelete(e.ContinuousMedicationID, SystemEntryType.ContinousMedicationEntry);
        }

        /// <summary>
        /// The reload on the 'CM Added' event.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">the custom event</param>
        private void MedService_ContinousMedicationAdded(object sender, ContinuousMedicationChangedEventArgs e)
        {
            // Starts as null so it still has a value if the lookup below throws.
            PatientRecordEntry Entry = null;

            try
            {
                // Loads the full entry for the new continuous medication. The event comes from a
                // shared service, so the entry may belong to another patient.
                Entry = this.PhrService.GetPatientRecordEntryByIdEntryDetail(e.ContinuousMedicationID, SystemEntryType.ContinousMedicationEntry, this);
                // A missing entry, or one for a different patient than the one this grid shows,
                // leaves the grid unchanged.
                if (Entry == null || Entry.PatientId != this.PatientRecord.Patient.PatientID)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // If the lookup throws, the message is traced and execution falls through, so
                // UpdateGrid is still called with Entry left null.
                Trace.WriteLine(ex.Message);
            }

            this.UpdateGrid(Entry);
        }


        #endregion 

        #region Events

        #region Context-Events

        #region Allgemein

        /// <summary>
        /// The user service _ cost center selection changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void UserService_CostCenterSelectionChanged(object sender, System.EventArgs e)
        {
            // Rebuilds only when the active subview key is "KeyPhr", compared ignoring case
            // ("keyphr" also matches). On any other subview the cost-center change is ignored
            // here.
            if (LayoutManager.ActiveChildWindow.ActiveSubView.Key.Equals("KeyPhr", StringComparison.InvariantCultureIgnoreCase) == false)
            {
                return;
            }

            this.InitializeGrid();
        }

        #endregion

        #endregion

        #endregion

        #region Eigene Methoden

        #region Hausarzt+

        private void DiagnosesAcountableDialog_DiagnosesChanged(object sender, DiagnosesChangedEventArgs e)
        {
            // Diagnosis changes for other patients are ignored; only changes for this grid's
            // patient cause a full rebuild.
            if (e.PatientId != _PatientRecord.Patient.PatientID) { return; }
            InitializeGrid();
        }

        private void PermanentDiagnosesBlockActivationControl_DiagnosesChanged(object sender, DiagnosesChangedEventArgs e)
        {
            // Same patient filter as the handler above; a matching change rebuilds the whole grid.
            if (e.PatientId != _PatientRecord.Patient.PatientID) { return; }
            InitializeGrid();
        }

        #endregion

        #region InitializeGrid

        /// <summary>
        /// Die InitializeGrid mit neuem Filter.
        /// </summary>
        /// <param name="currentFilter">
        /// The current filter.
        /// </param>
        internal void InitializeGrid(EntryFilter currentFilter)
        {
            // A null filter keeps the current _Filter, so calling with null just rebuilds the grid
            // with the existing filter.
            if (currentFilter != null)
            {
                this._Filter = currentFilter;
            }
            InitializeGrid();
        }

        /// <summary>
        /// Die InitializGrid
        /// </summary>
        internal void InitializeGrid()
        {
            // Grid controls may only be touched on the thread that created them. Invoke runs
            // InitializeGridCore on that thread synchronously, blocking the caller until the
            // rebuild completes.
            if (this.ultraGridPatientRecord.InvokeRequired)
            {
                // wenn Thread != Null, aufrufender Thread gehört nicht zum Thread, der im Steuerelement erstellt wird
                // mit invoke Aktion im anderen Thread ausführen
                this.ultraGridPatientRecord.Invoke(new InvokeDelegate(this.InitializeGridCore));
            }
            else
            {
                // Already on the UI thread, so the rebuild runs directly.
                this.InitializeGridCore();
            }
        }

        #endregion

        #region Insert Entry

        /// <summary>
        /// Die InsertNewEntry
        /// </summary>
        /// <param name="patientId">
        /// The patient id.
        /// </param>
        /// <param name="entryType">
        /// The entry type.
        /// </param>
        /// <param name="userId">
        /// The user id.
        /// </param>
        internal void InsertNewEntry(long patientId, EntryType entryType, long userId)
        {
            // The entry is stamped with the current local time and built empty for the given type.
            PatientRecordEntry newEntry = EntryDetailFactory.CreateEmptyEntry(patientId, DateTime.Now, entryType);
            newEntry.UserId = userId;

            // The cost center is always taken from the current user-management selection.
            newEntry.CostCenterId = UmService.GetSelectedCostCenter().ID;

            // The care provider and the EmployeeMedicationAccounting mode are set together, and
            // only when a care provider is selected. Otherwise both keep the values
            // CreateEmptyEntry gave them.
            if (UmService.SelectedCareProvider != null)
            {
                newEntry.CareProviderId = UmService.SelectedCareProvider.ID;
                newEntry.AccountingMode = AccountingMode.EmployeeMedicationAccounting;
            }

            // The entry is not saved here. It is handed unsaved to EditEntry with true, unlike the
            // overload below, which saves before updating the grid.
            this.EditEntry(newEntry, true);
        }

        /// <summary>
        /// The Insert New Entry
        /// </summary>
        /// <param name="systemEntryType">
        /// The system entry type.
        /// </param>
        /// <param name="entryText">
        /// The entry text.
        /// </param>
        /// <param name="attachedFiles">
        /// The attached files.
        /// </param>
        /// <param name="userId">
        /// The user id.
        /// </param>
        /// <param name="thirdPartyId">
        /// The third party id.
        /// </param>
        /// <returns>
        /// The <see cref="PatientRecordEntry"/>.
        /// </returns>
        internal PatientRecordEntry InsertNewEntry(SystemEntryType systemEntryType, string entryText, List<EntryFile> attachedFiles, long userId, string thirdPartyId)
        {
            // This line runs outside the using block, so PhrService here is the control's
            // property. Inside the block the same name refers to the local legacy service.
            EntryType EntryType = this.PhrService.GetEntryTypeBySystemEntryType(systemEntryType, this);

            // The legacy service instance is disposed when the block ends, after the grid update
            // and after the return value has been chosen.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService PhrService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService>())
            {
                PatientRecordEntry newEntry = null;

                // Only the listed simple-text types create and save an entry. For any other type
                // newEntry stays null, UpdateGrid is called with null and the method returns null.
                switch (systemEntryType)
                {
                    case SystemEntryType.ObjectiveFindingsEntry: // Status Praesens
                    case SystemEntryType.SubjectiveFindingsEntry: // Anamnese
                    case SystemEntryType.ClinikReportEntry ://Klinikbericht
                    case SystemEntryType.Sozialanamnese:
                    case SystemEntryType.Diagnose:
                    case SystemEntryType.Arbeitsunfaehigkeit:
                    case SystemEntryType.DisabilityCertificate:
                    case SystemEntryType.AerzteBericht:
                    case SystemEntryType.OpBericht:
                    case SystemEntryType.Befund:
                    case SystemEntryType.Notizen:
                    case SystemEntryType.InpatientCaseRecord:
                    case SystemEntryType.SonstigesEreignisEntry:

                        // The cast assumes every listed type yields a SimpleTextEntryDetail; a
                        // different detail type would throw InvalidCastException.
                        newEntry = EntryDetailFactory.CreateEmptyEntry(this.PatientRecord.Patient.PatientID, DateTime.Now, EntryType);
                        ((SimpleTextEntryDetail)newEntry.EntryDetail).Text = entryText;
                        // The grid-facing DetailText is kept the same as the detail's Text.
                        newEntry.DetailText = entryText;
                        newEntry.UserId = userId;
                        newEntry.ThirdPartyId = thirdPartyId;

                        // Cost center and care provider are resolved the same way as in the first
                        // InsertNewEntry overload.
                        newEntry.CostCenterId = UmService.GetSelectedCostCenter().ID;

                        if (UmService.SelectedCareProvider != null)
                        {
                            newEntry.CareProviderId = UmService.SelectedCareProvider.ID;
                            newEntry.AccountingMode = AccountingMode.EmployeeMedicationAccounting;
                        }

                        // Attachments einbinden
                        foreach (EntryFile attachedFile in attachedFiles)
                        {
                            // Each attachment is rebuilt as a new EntryFile bound to newEntry,
                            // under a negative key taken from the current count: an empty
                            // collection gives -1, then -2, -3, and so on. A null attachedFiles
                            // throws here.
                            newEntry.EntryFiles.Add(-1 - newEntry.EntryFiles.Count, new EntryFile(newEntry, attachedFile.FileUrl, attachedFile.FileDescription, attachedFile.File));
                        }

                        // The saved entry returned by the service replaces the local one, so both
                        // the grid and the caller get the saved version.
                        newEntry = PhrService.SaveSimpleTextEntryDetail(newEntry);
                        break;
                }

                // Runs for every system type, including the ones that created nothing.
                this.UpdateGrid(newEntry);

                return newEntry;
            }
        }
        #endregion

        #region folding

        /// <summary>
        /// The fold group.
        /// </summary>
        /// <param name="cell">
        /// The cell.
        /// </param>
        internal void FoldGroup(UltraGridCell cell)
        {
            // Spaces and commas are trimmed from each token, so "Ibuprofen," and " Ibuprofen" both
            // become "Ibuprofen".
            char[] trimChars = { ' ', ',' };
            char splitChars = ' ';

            // IDEntryType is parsed from its text, so a non-numeric value throws FormatException.
            int eIndex = int.Parse(cell.Row.Cells["IDEntryType"].Value.ToString());
            // For entry type ID 24 the first token runs up to a comma instead of up to a space.
            if (eIndex == 24)
            {
                splitChars = ',';
            }

            // IsExpanded is set to 2 when a group is folded; UnfoldGroup sets it to 3.
            cell.Row.Cells["IsExpanded"].Value = 2;

            var icon = (Bitmap)this.imageList1.Images["navigate_close"];
            // The close icon is scaled to the zoom factor, for example 16 px at 100 and 24 px at
            // 150.
            cell.ButtonAppearance.Image = PhrHelper.ResizeBitmap(icon, (16 * this._ZoomFactor) / 100, (16 * this._ZoomFactor) / 100);

            // If the parent's first child band is empty, the state and icon are updated but the
            // summary text is left untouched.
            if (cell.Row.ParentRow.ChildBands[0].Rows.Count <= 0)
            {
                return;
            }

            // The summary starts with the first token of the clicked row's long text; for example
            // "Ibuprofen 400mg" gives "Ibuprofen".
            string sumupText = cell.Row.Cells["DetailTextLong"].Value.ToString().Split(splitChars)[0].Trim(trimChars);
            bool passedInitial = false;

            // Rows before the clicked row are skipped. After it, only the unbroken run of rows
            // with the same IDEntryType and Schein is hidden and summarised. For example, clicked
            // "Ibuprofen 400mg" followed by same-Schein "Aspirin 100mg" and then another Schein
            // gives "Ibuprofen, Aspirin".
            foreach (UltraGridRow row in cell.Row.ParentRow.ChildBands[0].Rows)
            {
                if (passedInitial == false)
                {
                    if (row.Index == cell.Row.Index)
                    {
                        passedInitial = true;
                    }
                }
                else
                {
                    // The clicked row's type ID is parsed again on each pass; the value is the
                    // same every time.
                    int initialEntryTypID = int.Parse(cell.Row.Cells["IDEntryType"].Value.ToString());

                    if (int.Parse(row.Cells["IDEntryType"].Value.ToString()) == initialEntryTypID)
                    {
                        // Schein values are compared with Equals on the boxed cell values, so the
                        // types must match as well as the contents.
                        if (cell.Row.Cells["Schein"].Value.Equals(row.Cells["Schein"].Value))
                        {
                            if (row.Index != cell.Row.Index)
                            {
                                // The row is hidden only if it is still visible; its token is
                                // appended to the summary either way.
                                if (!row.Hidden)
                                {
                                    row.Hidden = true;
                                }

                                sumupText += ", " + row.Cells["DetailTextLong"].Value.ToString().Split(splitChars)[0].Trim(trimChars);
                            }
                        }
                        else
                        {
                            // erster verdeckter Folgeeintrag mit anderem Schein
                            break;
                        }
                    }
                    else
                    {
                        // erster verdeckter Folgeeintrag mit anderem Archivfach
                        break;
                    }
                }
            }

            // The summary overwrites DetailTextLong. UnfoldGroup restores it from the Display
            // column.
            cell.Row.Cells["DetailTextLong"].Value = sumupText; // Inhaltzusammenfassung
            // The clicked row stays visible as the one row that represents the folded group.
            cell.Row.Hidden = false;
        }

        /// <summary>
        /// The unfold group.
        /// </summary>
        /// <param name="cell">
        /// The cell.
        /// </param>
        internal void UnfoldGroup(UltraGridCell cell)
        {
            int eIndex = int.Parse(cell.Row.Cells["IDEntryType"].Value.ToString());

            // The open icon is scaled with the same zoom formula FoldGroup uses.
            var icon = (Bitmap)this.imageList1.Images["navigate_open"];
            cell.ButtonAppearance.Image = PhrHelper.ResizeBitmap(icon, (16 * this._ZoomFactor) / 100, (16 * this._ZoomFactor) / 100);

            cell.Row.Cells["IsExpanded"].Value = 3;

            // As in FoldGroup, an empty child band leaves only the icon and state changed.
            if (cell.Row.ParentRow.ChildBands[0].Rows.Count <= 0)
            {
                return;
            }

            // Unlike FoldGroup, this scans the whole band, not only the run after the clicked row.
            // Every row with the same type and Schein anywhere in the band is shown again.
            foreach (UltraGridRow row in cell.Row.ParentRow.ChildBands[0].Rows)
            {
                if (int.Parse(row.Cells["IDEntryType"].Value.ToString()) != eIndex)
                {
                    continue;
                }

                if (!cell.Row.Cells["Schein"].Value.Equals(row.Cells["Schein"].Value))
                {
                    continue;
                }

                // The index check only guards the Hidden change. The clicked row still falls
                // through to the text reset below.
                if (row.Index != cell.Row.Index)
                {
                    if (row.Hidden)
                    {
                        row.Hidden = false;
                    }
                }

                // Restoring DetailTextLong from Display also replaces the clicked row's summary
                // text with its own original text.
                row.Cells["DetailTextLong"].Value = row.Cells["Display"].Value.ToString();
            }
        }

        #endregion
        #endregion
    }
}
