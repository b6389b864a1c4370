/*
 * Lets the user search DMP documentations for export, page through them in a grid, tick rows, then
 * validate, export, print, preview or queue them for central printing. A search reads the criteria
 * control, calls the DMP service, reorders the hits into _SearchResults and hands them to the grid
 * navigator, whose DataRefreshed event rebinds the grid to the shown page. Export and check
 * collect ticked entries from _SearchResults and send them to the DMP service; export results come
 * back synchronously or through the proxy's completion event into HandleExportedDmps.
 * HandleExportedDmps may export the faultless subset again and finally searches anew.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.ComponentModel;
using System.IO;
using System.Text;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Dorrezo.Common.Collections;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement {
    [ToolboxItem(false)]
    public partial class DmpDocExportView : SubView {

        /// <summary>
        /// Updated from the user management service's selected cost center whenever that selection
        /// changes.
        /// </summary>
        private long _CostCenterId;

        #region Services

        private IUserManagementService _UmService = ServiceManager.GetService<IUserManagementService>();
        /// <summary>
        /// Cast to DmpServiceProxy in the constructor and in Export to reach the asynchronous
        /// export call and its completion event.
        /// </summary>
        private IDmpService _DmpService = Dorrezo.Common.Services.ServiceManager.GetService<IDmpService>();
        private IUIService _UIService = ServiceManager.GetService<IUIService>();
        private IPrintingSettingsService _PrinterProfileService = ServiceManager.GetService<IPrintingSettingsService>();

        #endregion 

        #region members and properties

        /// <summary>
        /// Full, reordered result of the last search; GetSelectedDocumentationExports,
        /// HandleExportedDmps and the Datenstelle lookups all read this list rather than the grid's
        /// current page.
        /// </summary>
        private List<DmpExportSearchResult> _SearchResults = new List<DmpExportSearchResult>();
        private List<DmpDocumentationWrapper> _DmpDocs = new List<DmpDocumentationWrapper>();
        private IPdfHandlingService _PdfService = ServiceManager.GetService<IPdfHandlingService>();
        private IDmpClientService _DmpClientService = ServiceManager.GetService<IDmpClientService>();
        private IPrintService _PrintService = ServiceManager.GetService<IPrintService>();
        private IPatientManagementService _PatientMgmtService = ServiceManager.GetService<IPatientManagementService>();
        /// <summary>
        /// True only when the constructor could cast the DMP service to DmpServiceProxy and
        /// subscribe to its completion event; chooses the asynchronous or synchronous path in
        /// Export.
        /// </summary>
        private bool canCallExportAsync;
        /// <summary>
        /// How many selected entries the pre-export filter dropped in the last Export call;
        /// HandleExportedDmps adds it to its counts and treats any nonzero value as a not fully
        /// successful export.
        /// </summary>
        private int numberOfRemovedWithoutSignatureDate;
        /// <summary>
        /// Set false when an export starts and true once its result is handled or no export runs,
        /// so HandleExportedDmps processes each result only once.
        /// </summary>
        private bool ExportFinishedAndHandled;

        /// <summary>
        /// Anzuzeigender View-Caption
        /// </summary>
        public static string DefaultSubViewCaption { get { return SR.DmpDocExportView_Caption; } }
        /// <summary>
        /// Anzuzeigender View-Key
        /// </summary>
        public static string DefaultSubViewKey { get { return "DMP.Export.Export"; } }

        private eMDExportType _ExportType = eMDExportType.DMP;
        /// <summary>
        /// Exporttyp
        /// </summary>
        public eMDExportType ExportType {
            get {
                return _ExportType;
            }
            set {
                _ExportType = value;
            }
        }

        private DmpDocExportHistoryView _ExportHistoryView;
        /// <summary>
        /// Die view, die vom querier gefüllt wird
        /// </summary>
        public DmpDocExportHistoryView ExportHistoryView {
            get { return _ExportHistoryView; }
            set { _ExportHistoryView = value; }
        }

        private DmpDocExpectedView _ExpectedView;
        /// <summary>
        /// Die View, die auch vom querier gefüllt wird
        /// </summary>
        public DmpDocExpectedView ExpectedView {
            get { return _ExpectedView; }
            set { _ExpectedView = value; }
        }

        /// <summary>
        /// Split by UncPathHelper into the path of the per-user property container that stores the
        /// paging row count.
        /// </summary>
        private string _Key = "/System/DmpDocExportView/";
        private string _PagingKey = "PagingRowCount";
        private int _PagingMaxRowCount;

        #endregion

        #region public function

        #region c-tor

        /// <summary>
        /// Ctor
        /// </summary>
        public DmpDocExportView(eMDExportType ExportType) {
            // The designer controls must exist before they are initialized for the export type
            // below.
            InitializeComponent();
            _ExportType = ExportType;
            // ggf. ViewType setzen
            dataExportSearchCriteriaControl.InitializeData(_ExportType);
            _dataExportResultDetailControl.InitializeData(_ExportType);
            // Stored on the control so OnShowUI and OnHideUI subscribe and unsubscribe the same
            // delegate value at the KT service.
            dataExportSearchCriteriaControl.Handler = dataExportSearchCriteriaControl.Service_SearchFlyWindowResultValidated;
            dataExportSearchCriteriaControl.IndicationChanged += dataExportSearchCriteriaControl_IndicationChanged;

            // If the DMP service is not a DmpServiceProxy the cast throws, the catch swallows it
            // and every export then runs synchronously.
            try {
                ((DmpServiceProxy)_DmpService).ExportDmpsCompleted += DmpDocExportView_ExportDmpsCompleted;
                canCallExportAsync = true;
            } catch {
                canCallExportAsync = false;
            }
        }

        /// <summary>
        /// Forwards the chosen indication index to both sibling views; both properties must be
        /// assigned before the indication changes, since neither is null-checked here.
        /// </summary>
        void dataExportSearchCriteriaControl_IndicationChanged(object sender, DmpSearchCriteriaEventArgs e) {
            _ExpectedView.SetIndication(e.SelectedIndicationIndex);
            _ExportHistoryView.SetIndication(e.SelectedIndicationIndex);
        }

        /// <summary>
        /// Completion handler of the asynchronous export. If reading the result or handling it
        /// throws, the controls disabled at export start are turned back on and the inner
        /// exception's message is shown when it has one, else the outer message.
        /// </summary>
        internal void DmpDocExportView_ExportDmpsCompleted(object sender, DmpServiceProxy.ExportDmpsCompletedEventArgs e) {
            try {
                DmpExportResult exportResult = e.Result;
                HandleExportedDmps(exportResult);
            } catch (Exception ex) {
                // Aktivieren von oberflächenelementen, die zu beginn deaktiviert wurden
                EnableExportControls();
                if (null != ex.InnerException && false == String.IsNullOrEmpty(ex.InnerException.Message)) {
                    MessageDialog.ShowStop(String.Format(SR.Msg_ExportConfigurationError, ex.InnerException.Message));
                } else {
                    MessageDialog.ShowStop(String.Format(SR.Msg_ExportConfigurationError, ex.Message));
                }
            }
            return;
        }
        #endregion
        #endregion

        #region private method

        /// <summary>
        /// Parses an eight-character string laid out as two digits day, two digits month, four
        /// digits year. Empty, wrong-length, all-zero or non-numeric input yields null; digits that
        /// form no real date make the DateTime constructor throw ArgumentOutOfRangeException
        /// instead.
        /// </summary>
        private DateTime? GetDateFromString(string str) {
            if (string.IsNullOrEmpty(str)) {
                return null;
            }

            if (str.Length != 8 || str == "00000000") {
                return null;
            }
            int day;
            if (false == Int32.TryParse(str.Substring(0, 2), out day)) {
                return null;
            }
            int month;
            if (false == Int32.TryParse(str.Substring(2, 2), out month)) {
                return null;
            }
            int year;
            if (false == Int32.TryParse(str.Substring(4, 4), out year)) {
                return null;
            }
            // Day 31 with month 02 reaches this line and throws, because only the digit parsing is
            // checked beforehand.
            DateTime time = new DateTime(year, month, day);
            return time.Date;
        }

        #region eventhandler
        private void _UmService_CostCenterSelectionChanged(object sender, EventArgs e) {
            _CostCenterId = _UmService.GetSelectedCostCenter().ID;
        }

        /// <summary>
        /// Binds the ribbon commands to this view each time it is shown; export is only enabled
        /// when the licence feature for DMP data export is present, and print buttons are
        /// synchronized with the grid except in export-history mode.
        /// </summary>
        protected override void OnShowUI(EventArgs e) {
            // Status Aktualisieren
            ApplicationCommand checkDocCommand = _UIService["dmp.docchecking"];
            checkDocCommand.CommandHandler = CheckDocumentation_Click;
            checkDocCommand.Visible = true;
            checkDocCommand.Enabled = true;

            ApplicationCommand exportDocDocCommand = _UIService["dmp.docexport"];
            exportDocDocCommand.CommandHandler = ExportDocumentation_Click;
            exportDocDocCommand.Visible = true;
            exportDocDocCommand.Enabled = AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.Client_Dmp_DME);

            ApplicationCommand cmdCancel = _UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", CloseDocument);
            cmdCancel.Enabled = true;

            // Subscribed here and removed in OnHideUI, so the criteria control only reacts to KT
            // search results while this view is visible.
            ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated += dataExportSearchCriteriaControl.Handler;

            _UIService["CPV.Print"].CommandHandler = PrintDmpDocumentation;
            _UIService["CPV.Preview"].Visible = true;
            _UIService["CPV.Preview"].CommandHandler = PreviewDmpDocumentation;
            ApplicationCommand cmdCentralPrint = _UIService["dmp.centralprint"];
            _UIService.BindCommand("ribbon.print.centralprint", "dmp.centralprint", this.CentralPrint);
            if (ExportType != eMDExportType.ExportHistorie) {
                DmpUtilities.SynchronizePrintButtons(_ugDmpDocuments, _UIService);
            }

            base.OnShowUI(e);
        }

        /// <summary>
        /// Saving the paging size may throw (for example when the property container is missing);
        /// the exception is swallowed so hiding still disables the commands and unsubscribes.
        /// </summary>
        protected override void OnHideUI(EventArgs e) {
            try {
                SavePagingMaxRowCount();
            } catch { }
            _UIService["dmp.docchecking"].Visible = false;
            _UIService["dmp.docexport"].Visible = false;

            ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated -= dataExportSearchCriteriaControl.Handler;
            _UIService["CPV.Print"].Enabled = false;

            base.OnHideUI(e);
        }

        protected override void OnClosing(FormClosingEventArgs e) {
            _UmService.CostCenterSelectionChanged -= new EventHandler(_UmService_CostCenterSelectionChanged);
            base.OnClosing(e);
        }

        public void CloseDocument(object sender, CommandEventArgs e) {
            if (base.Document is DataExportDocument) {
                ((DataExportDocument)base.Document).CloseDocument(sender, e);
            }
        }

        /// <summary>
        /// Disables export and checking while an export may run. With nothing ticked, or in DMP
        /// mode without a single Datenannahmestelle in the criteria, both commands are re-enabled
        /// at once and no export starts; otherwise the start button is disabled, progress is shown
        /// and Export runs.
        /// </summary>
        private void ExportDocumentation_Click(object sender, CommandEventArgs e) {
            e.LinkedCommand.Enabled = false;

            // Commands deaktivieren wenn Command Input von der Datenstelle verlangt
            ApplicationCommand applCheckingCommand = AppRuntime.GetApplicationCommand("dmp.docchecking");
            applCheckingCommand.Enabled = false;

            DmpDocumentationExport[] dmpExports = GetSelectedDocumentationExports();
            if (null != dmpExports && 0 < dmpExports.Length) {
                DmpExportSearchCriteria searchCriteria = dataExportSearchCriteriaControl.GetDmpExportSearchCriteria(null, null);
                if (this.ExportType == eMDExportType.DMP && searchCriteria.Datenannahmestelle == null) {
                    MessageBox.Show(SR.DataExportView_DoNotExportAllDAs,
                           "Einzelne Annahmestelle wählen",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Exclamation);
                    // Marks that no export result is pending, so a late completion event is
                    // ignored.
                    ExportFinishedAndHandled = true;
                    e.LinkedCommand.Enabled = true;
                    applCheckingCommand.Enabled = true;
                } else {
                    dataExportSearchCriteriaControl.ToggleStartbuttonEnabled(false);
                    dataExportSearchCriteriaControl.SetExportProgress(-1, dmpExports.Length);
                    dataExportSearchCriteriaControl.ToggleProgressVisibility(true);
                    this.Export(dmpExports, true);
                }
            } else {
                ExportFinishedAndHandled = true;
                e.LinkedCommand.Enabled = true;
                applCheckingCommand.Enabled = true;
            }
        }

        private void CheckDocumentation_Click(object sender, CommandEventArgs e) {
            this.CheckDocuments();
        }

        /// <summary>
        /// Print stays disabled after a new search until SynchronizePrintButtons re-enables it for
        /// the refreshed page.
        /// </summary>
        private void DataExportSearchCriteriaControl_SearchButtonClicked(object sender, EventArgs e) {
            _UIService["CPV.Print"].Enabled = false;
            this.SearchData();
        }

        private void GridNavigatorControl_DataRefreshed(object sender, EventArgs e) {
            // The grid always shows only the navigator's current page, not the whole
            // _SearchResults list.
            _bsDataExportResult.DataSource = this.gridNavigatorControl.ShownSearchResults;
            if (ExportType != eMDExportType.ExportHistorie) {
                DmpUtilities.SynchronizePrintButtons(_ugDmpDocuments, _UIService);
            }
        }

        /// <summary>
        /// Shows the active row in the detail control together with the validation errors it holds
        /// for that documentation.
        /// </summary>
        private void _ugContracts_AfterRowActivate(object sender, EventArgs e) {
            if (_bsDataExportResult.Current != null) {
                _dataExportResultDetailControl.SearchResult = (DmpExportSearchResult)_bsDataExportResult.Current;
                _dataExportResultDetailControl.DisplayValidationErrors();
            }
        }

        /// <summary>
        /// The paging size is loaded before the first search so the navigator pages with the stored
        /// row count; the header checkbox is installed after the grid has data.
        /// </summary>
        private void DmpDocExportViewLoad(object sender, EventArgs e) {
            LoadPagingMaxRowCount();
            // Suche starten
            SearchData();
            InitCheckBoxIntoGrid();
        }

        /// <summary>
        /// Runs once per row (ReInitialize false): sets the tooltip, hooks the checkbox editor,
        /// shows the status image and pre-ticks rows whose status is NotChecked or OK, so those are
        /// selected for export by default. Incorrect and Exported rows keep their Checked value;
        /// any other status gets no image.
        /// </summary>
        private void _ugDmpDocuments_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e) {
            if (false == e.ReInitialize) {
                DmpExportSearchResult dmpDoc = (DmpExportSearchResult)e.Row.ListObject;

                if (null != dmpDoc) {
                    UltraGridCell statusImg = e.Row.Cells["StatusImg"];
                    UltraGridCell checkCell = e.Row.Cells["Checked"];

                    e.Row.Cells["IndicationShort"].ToolTipText = dmpDoc.Indication;
                    ((CheckEditor)checkCell.EditorResolved).AfterCheckStateChanged += new CheckEditor.AfterCheckStateChangedHandler(DmpDocExportView_AfterCheckStateChanged);
                    switch (dmpDoc.Status) {
                        case DmpDocumentStatus.NotChecked:// = 2,
                            statusImg.Value = SR.NotChecked_16;
                            statusImg.ToolTipText = SR.Status_NotChecked;
                            dmpDoc.Checked = true;
                            break;
                        case DmpDocumentStatus.OK:// = 4,
                            statusImg.Value = SR.OK_16;
                            statusImg.ToolTipText = SR.Status_OK;
                            dmpDoc.Checked = true;
                            break;
                        case DmpDocumentStatus.Incorrect:// = 8,
                            statusImg.Value = SR.Incorrect_16;
                            statusImg.ToolTipText = SR.Status_Incorrect;
                            break;
                        case DmpDocumentStatus.Exported:// = 32,
                            statusImg.Value = SR.Exported_16;
                            statusImg.ToolTipText = SR.Status_Exported;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Ticking or unticking a row changes which documents can be printed, so the print buttons
        /// are re-evaluated.
        /// </summary>
        private void DmpDocExportView_AfterCheckStateChanged(object sender, EventArgs e) {
            if (ExportType != eMDExportType.ExportHistorie) {
                DmpUtilities.SynchronizePrintButtons(_ugDmpDocuments, _UIService);
            }
        }

        /// <summary>
        /// Opens the patient and its documentation only for a positive patient id.
        /// </summary>
        private void _ugDmpDocumentsDoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e) {
            if (_bsDataExportResult.Current != null) {
                DmpExportSearchResult result = (DmpExportSearchResult)_bsDataExportResult.Current;
                if (null != result && result.PatientId > 0) {
                    DmpDocumentations.DmpDocumentationDocument.OpenPatientAndCreateDocumentationView(result.PatientId, result.DmpDocumentationId);
                }
            }
        }

        /// <summary>
        /// Only mouse-ups that land on a column header (where the header checkbox sits) re-evaluate
        /// the print buttons; clicks elsewhere or outside any UI element are ignored.
        /// </summary>
        private void _ugDmpDocuments_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            UIElement element = _ugDmpDocuments.DisplayLayout.UIElement.ElementFromPoint(e.Location);

            if (element == null) return;
            Infragistics.Win.UltraWinGrid.ColumnHeader hitColumnHeader = (Infragistics.Win.UltraWinGrid.ColumnHeader)element.GetContext(typeof(Infragistics.Win.UltraWinGrid.ColumnHeader));
            if (null != hitColumnHeader) {
                if (ExportType != eMDExportType.ExportHistorie) {
                    DmpUtilities.SynchronizePrintButtons(_ugDmpDocuments, _UIService);
                }
            }
        }

        /// <summary>
        /// Applies a Datenstelle chosen in the detail control to the active result and persists it
        /// on the documentation. Only a user choice with a non-empty IK stores the IK and the Sdda
        /// values and marks the choice as manual; otherwise every field is cleared and
        /// Datenannahmestelle set to null, which overrides the placeholder assigned above. The grid
        /// is refreshed afterwards.
        /// </summary>
        private void _dataExportResultDetailControl_DatenstelleSelected(object sender, DatenstelleSelectedEventArgs e) {
            if (_bsDataExportResult.Current is DmpExportSearchResult) {
                DmpExportSearchResult result = (DmpExportSearchResult)_bsDataExportResult.Current;
                result.Datenannahmestelle = e.Datenstelle != null ? e.Datenstelle : new DmpDatenannahmestelle();
                result.OrganizationIK = e.Datenstelle != null ? e.Datenstelle.OrganizationIK : null;
                result.DatenannahmestelleName = e.Datenstelle != null ? e.Datenstelle.Name : null;
                // The documentation is reloaded with export details so the update below writes a
                // complete record.
                DmpDocumentation doc = _DmpService.GetDmpDocumentation(result.DmpDocumentationId, new DmpQueryContext { IncludeExportDetails = true });
                string newDatenannahmestelle = e.IsUserChoice && null != e.Datenstelle ? e.Datenstelle.OrganizationIK : null;
                if (false == String.IsNullOrEmpty(newDatenannahmestelle)) {
                    doc.OrganizationIK = newDatenannahmestelle;
                    doc.SddaKbvIdentifierDmp = (int)e.Datenstelle.SddaDmpKbvIdentifier;
                    doc.SddaKTGruppe = e.Datenstelle.SddaKtGroup;
                    doc.SddaKV = e.Datenstelle.SddaKvArea;
                    result.DatenannahmestelleManuallySelected = true;
                } else {
                    doc.OrganizationIK = null;
                    doc.SddaKbvIdentifierDmp = null;
                    doc.SddaKTGruppe = null;
                    doc.SddaKV = null;
                    result.DatenannahmestelleManuallySelected = false;
                    result.Datenannahmestelle = null;
                }
                _DmpService.UpdateDmpDocumentation(doc);
                _ugDmpDocuments.Refresh();
            }
        }
        #endregion Eventhandler

        #region functions
        /// <summary>
        /// Any deletion started from the grid is cancelled, so the bound list never loses a search
        /// result through the grid.
        /// </summary>
        private void _ugDmpDocuments_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e) {
            e.DisplayPromptMsg = false; // keine Meldung nach löschen kommen lassen
            e.Cancel = true; // jetzt noch löschen nicht erlauben, soll nur wieder die
            // gspeicherte Listes anzeigen
        }

        public void SetIndication(int SelectedIndex) {
            dataExportSearchCriteriaControl.SetIndication(SelectedIndex);
        }

        /// <summary>
        /// fügt die anzuzeigende Checkbox in das Grid ein
        /// </summary>
        private void InitCheckBoxIntoGrid() {
            // fügt die Checkbox in das grid ein
            CheckBoxOnHeaderCreationFilter creationFilter = new CheckBoxOnHeaderCreationFilter(this._ugDmpDocuments, new string[] { "Checked" });
            this._ugDmpDocuments.CreationFilter = creationFilter;
        }

        /// <summary>
        /// Column auto-fit is switched off so the reloaded rows keep their widths until the next
        /// resize.
        /// </summary>
        private void SearchData() {
            _ugDmpDocuments.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
            _SearchResults = new List<DmpExportSearchResult>(_DmpService.SearchDocumentations(dataExportSearchCriteriaControl.GetDmpExportSearchCriteria(null, null)));

            // Anstelle einer Sortierung werden alle Datensätze gesondert behandelt, bei denen noch keine Datenannhamestelle gespeichert ist.
            // Diese werden oben angezeigt und somit schnell von der DMS auswählbar
            foreach (DmpExportSearchResult result in new List<DmpExportSearchResult>(_SearchResults)) {
                if (String.IsNullOrEmpty(result.DatenannahmestelleName)) {
                    _SearchResults.Remove(result);
                    _SearchResults.Insert(0, result);
                }
            }
            gridNavigatorControl.Initialize(_SearchResults);
            // With no hits the detail control is cleared so it no longer shows a stale result.
            if (null == _SearchResults || 0 == _SearchResults.Count) {
                _dataExportResultDetailControl.SearchResult = null;
            }
        }

        /// <summary>
        /// Reads the per-user paging row count, defaulting to 10 when none is stored; a missing
        /// property container throws.
        /// </summary>
        private void LoadPagingMaxRowCount() {
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(
                               World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_Key)), false);
            if (null == container) {
                throw new System.ArgumentNullException("property container");
            }

            _PagingMaxRowCount = container.GetInt32(UncPathHelper.ExtractKey(_PagingKey), 10);
            gridNavigatorControl.RowCountPerPage = _PagingMaxRowCount;
        }

        /// <summary>
        /// Takes the current row count from the navigator and writes it to the same per-user
        /// container that LoadPagingMaxRowCount reads.
        /// </summary>
        private void SavePagingMaxRowCount() {
            _PagingMaxRowCount = gridNavigatorControl.RowCountPerPage;
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(
                                World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_Key)), false);
            if (null == container) {
                throw new System.ArgumentNullException("property container");
            }
            container.SetInt32(_PagingKey, _PagingMaxRowCount);
            AppRuntime.PropertyService.SaveProperties(container);
        }

        /// <summary>
        /// Filters the entries through the XPM check; with none left the controls are re-enabled
        /// and nothing is exported. Otherwise it exports through the proxy's asynchronous call when
        /// available, or synchronously and handles the result at once. HandleExportedDmps calls
        /// this again with clearValidationErrors false so errors from the first pass stay visible.
        /// </summary>
        private void Export(DmpDocumentationExport[] dmpExports, bool clearValidationErrors) {
            Guard.ArgumentNotNull(dmpExports, "dmpExports");

            // Reset so HandleExportedDmps accepts the result of this run, including a repeated run
            // started from HandleExportedDmps itself.
            this.ExportFinishedAndHandled = false;
            int originalCount = dmpExports.Length;
            dmpExports = DmpUtilities.CheckXpmInstallationsAndFilterValidatables(this, _DmpService, dmpExports, _SearchResults, true);
            // With 5 entries selected and 3 kept by the filter, 2 is stored here and later added
            // to the error counts.
            this.numberOfRemovedWithoutSignatureDate = originalCount - dmpExports.Length;
            // When nothing is left, the export command, checking command and start button are
            // turned back on before returning.
            if (0 == dmpExports.Length) {
                this.ExportFinishedAndHandled = true;
                EnableExportControls();
                return;
            }
            if (clearValidationErrors) {
                _dataExportResultDetailControl.ClearValidationErrors();
            }

            eMDExportProperties emdExportProperty = new eMDExportProperties();
            // Export (unlike CheckDocuments) lets the criteria control decide whether a
            // Versandliste is needed.
            emdExportProperty.VersandlisteNeeded = dataExportSearchCriteriaControl.GetVersandlisteNeeded();

            //Es muss zwar synchron gerufen werden,
            //wenn es zu viele datenstellen sind, dann muss async gerufen werden,
            //weil dieser call zu lange dauert.
            if (this.canCallExportAsync) {
                // Aufruf asynchron
                ((DmpServiceProxy)_DmpService).ExportDmpsAsync(dmpExports, AppRuntime.ContentManager.ApplicationTitle, AppRuntime.ContentManager.ApplicationVersion, PackageSize.Disc, false, emdExportProperty , "exportdmpsCall");
            } else {
                //Aufruf synchron
                DmpExportResult exportResult = _DmpService.ExportDmps(dmpExports, AppRuntime.ContentManager.ApplicationTitle, AppRuntime.ContentManager.ApplicationVersion, PackageSize.Disc, false, emdExportProperty);
                // CheckDocuments passes true where this call passes false; the result is handled
                // here in the same thread.
                HandleExportedDmps(exportResult);
            }
        }

        /// <summary>
        /// Turns the export command, the checking command and the start button back on and hides
        /// the progress bar, which an export run disabled and showed.
        /// </summary>
        private void EnableExportControls() {
            // Counterpart to the disabling done in ExportDocumentation_Click; called on every exit
            // from an export, including failures and empty selections.
            AppRuntime.GetApplicationCommand("dmp.docexport").Enabled = true;
            AppRuntime.GetApplicationCommand("dmp.docchecking").Enabled = true;
            dataExportSearchCriteriaControl.ToggleStartbuttonEnabled(true);
            dataExportSearchCriteriaControl.ToggleProgressVisibility(false);
        }

        /// <summary>
        /// Evaluates an export result. A configuration error or a run where nothing was processed
        /// ends with a message. Only an OK level with nothing filtered out counts as full success:
        /// the result is archived and lists, conduct notes and media labels are offered. Otherwise,
        /// if some documentations passed, the user may re-export just those. Every path that does
        /// not return early ends with a new search.
        /// </summary>
        private void HandleExportedDmps(DmpExportResult exportResult) {
            // wird bisweilen 2mal aufgerufen, daher eine sperre der methode
            if (this.ExportFinishedAndHandled) {
                return;
            }
            this.ExportFinishedAndHandled = true;
            // eigentlich wieder aktivieren
            EnableExportControls();

            // zunächst prüfen, ob die Konfigurationsdateien korrekt sind
            if (XkmErrorLevel.ConfigurationError == exportResult.XkmErrorLevel) {
                // Trailing line breaks are trimmed from the error output so the message does not
                // end in blank lines.
                MessageDialog.ShowStop(String.Format(SR.Msg_ExportConfigurationError, exportResult.ErrorOutput.TrimEnd(Environment.NewLine.ToCharArray())));
                return;
            } else {
                // aus dem Ergebnis der Exportverarbeitung holen
                String resultString;
                // ob ein schwerer Fehler beim Exportieren zu melden ist
                if (!String.IsNullOrEmpty(exportResult.ErrorOutput)) {
                    // es gab Fehler beim Exportieren
                    if (XkmErrorLevel.NoFileProcessed == exportResult.XkmErrorLevel) {
                        // Nichts wurde exportiert
                        resultString = SR.Msg_DmpNothingExported + Environment.NewLine + Environment.NewLine;
                        MessageDialog.Show(this, resultString + exportResult.ErrorOutput);
                        return;
                    } else {
                        // Einige Exportdaten konnten nicht erzeugt werden
                        resultString = SR.Msg_DmpSomeDocumentaionsExcludedFromExport + Environment.NewLine + Environment.NewLine;
                        // Partial errors are shown but processing continues, so validation errors
                        // and the retry question below still apply.
                        MessageDialog.Show(this, resultString + exportResult.ErrorOutput);
                    }
                }
                // nicht Alles war Erwischt, sonst wird es schon oben von der errorOutput aufgefangen
                if (0 < exportResult.ErronousValidationResults.Count) {
                    // Hands the per-documentation errors to the detail control, which shows them
                    // for the active row.
                    _dataExportResultDetailControl.SetValidationErrors(exportResult.ErronousValidationResults);
                }

                // wenn nix schief gegangen ist
                if (XkmErrorLevel.OK == exportResult.XkmErrorLevel && 0 == this.numberOfRemovedWithoutSignatureDate) {
                    // Archivieren
                    DmpExportResult.WriteDmpExport(_dataExportResultDetailControl.GetExportFolder(), exportResult, true);

                    // der EvlAcknowlegement currently solo gedruckt, nicht zusammen mit dem Conductnote
                    // Evl Acknowlegement Versandliste drucken
                    //drucken
                    if (null != exportResult.EvlVersandlisteFile &&
                        null != exportResult.EvlVersandlisteFile.Value &&
                        0 < exportResult.EvlVersandlisteFile.Value.Length) {
                        // Printed only when the result carries a non-empty Versandliste file;
                        // PrintEvlVersandliste still asks the user first.
                        PrintEvlVersandliste(exportResult);
                    }

                    if (MessageDialog.YesNo(this, SR.DmpExportPrintNotificationQuestion) == DialogResult.Yes) {
                        PrintConductNote(exportResult);
                    }

                    // With two label entries the text reads the plural heading, then key and
                    // colon, value, a "-----" separator line, then the second key and value; with
                    // one entry the singular heading and no separator.
                    if (exportResult.Datentraegerbeschriftungen != null && exportResult.Datentraegerbeschriftungen.Count > 0) {

                        StringBuilder sb = new StringBuilder("Bitte beschriften Sie");
                        if (exportResult.Datentraegerbeschriftungen.Count > 1) {
                            sb.AppendLine(" die Datenträger wie folgt:");
                        } else {
                            sb.AppendLine(" den Datenträger wie folgt:");
                        }

                        for (int i = 0; i < exportResult.Datentraegerbeschriftungen.Count; i++) {
                            XmlSerializableKeyValuePair<string, string> entry = exportResult.Datentraegerbeschriftungen[i];
                            if (i > 0) {
                                sb.AppendLine("-----");
                            }
                            sb.Append(entry.Key);
                            sb.AppendLine(":");
                            sb.AppendLine(entry.Value);
                        }

                        MessageDialog.Show(this, sb.ToString());
                    } else {
                        // Without label entries only the general print notification is shown.
                        MessageDialog.Show(this, SR.DmpExportPrintNotification);
                    }
                } else {
                    // Es gibt fehlerhafte Daten im Export.
                    if (false == exportResult.IsEverythingErronous &&
                        exportResult.ErronousValidationResults.Count < exportResult.ValidationResults.Count) {
                        // es gab mind. Eine valide Dokumentation zu exportieren

                        bool isSingleExport = 1 == exportResult.ErronousValidationResults.Count + this.numberOfRemovedWithoutSignatureDate;
                        // Exportmeldung
                        String message = String.Format(
                            CultureInfo.CurrentCulture,
                            isSingleExport ? SR.ExportFaultlessSingleDocsQuestion : SR.ExportFaultlessDocsQuestion,
                            exportResult.ErronousValidationResults.Count + this.numberOfRemovedWithoutSignatureDate,
                            exportResult.ValidationResults.Count + this.numberOfRemovedWithoutSignatureDate);
                        // Meldung
                        DialogResult dr = DialogResult.Yes;
                        // Counts include filtered-out entries: 4 validation results, 1 erroneous
                        // and 2 filtered give a message of 3 out of 6, and isSingleExport is
                        // false. With zero problems the question is skipped and the re-export
                        // proceeds as if Yes was chosen.
                        if (0 < (exportResult.ErronousValidationResults.Count + this.numberOfRemovedWithoutSignatureDate)) {
                            dr = MessageDialog.YesNo(this, message);
                        }

                        // Export wiederholen bei ok dialog und ist kein CHecking
                        if (DialogResult.Yes == dr) {
                            List<DmpDocumentationExport> dds = new List<DmpDocumentationExport>();
                            // Rebuilds an export entry for each faultless id from the matching
                            // search result, copying the same fields as
                            // GetSelectedDocumentationExports.
                            foreach (long dmpDocumentationId in exportResult.FaultlessDocumentationIds) {
                                DmpExportSearchResult exportSearchResult = _SearchResults.Find(delegate(DmpExportSearchResult result) {
                                    return result.DmpDocumentationId == dmpDocumentationId;
                                });
                                DmpDocumentationExport dmpExport = new DmpDocumentationExport(dmpDocumentationId);
                                dmpExport.ExportedDate = DateTime.Now;
                                if (exportSearchResult.KbvIdentifierDmp.HasValue) {
                                    dmpExport.KbvIdentifierDmp = exportSearchResult.KbvIdentifierDmp.Value;
                                }
                                if (exportSearchResult.KTGruppe.HasValue) {
                                    dmpExport.KTGruppe = exportSearchResult.KTGruppe.Value;
                                }
                                if (exportSearchResult.KV.HasValue) {
                                    dmpExport.KV = exportSearchResult.KV.Value;
                                }
                                dmpExport.OrganizationIK = exportSearchResult.OrganizationIK;
                                dmpExport.UserId = World.Instance.CurrentUser.ID;
                                //Automatisch gewählte Datenannahmestelle
                                if (dmpExport.DatenannahmestellenId == Guid.Empty) {
                                    // When no Datenstelle id is set yet, the first Datenstelle
                                    // offered for the documentation is used; if none is offered
                                    // the entry is still exported without one and the case is
                                    // logged.
                                    DmpExportSearchResult searchResult = _SearchResults.Find(x => x.DmpDocumentationId == dmpExport.DmpDocumentationId);
                                    if (searchResult.DatenannahmestelleCollection.Count > 0) {
                                        dmpExport.DatenannahmestellenId = searchResult.DatenannahmestelleCollection[0].DatenannahmestellenGUID;
                                    } else {
                                        Log.Error(String.Format("Unable to determine automatically selected Datenannahmestelle for documentation with id: '{0}'.", dmpExport.DmpDocumentationId));
                                    }
                                }
                                dds.Add(dmpExport);
                            }
                            // hier nochmal aufrufen
                            this.Export(dds.ToArray(), false);
                        }
                    } else {
                        // in diesem Blick wird ALLES (!) Fehler sein
                        MessageDialog.ShowStop(this, SR.AllDmpDocsErronousMessage);
                    }
                }
                // Reloads the list so statuses changed by the export are shown; also runs after a
                // re-export started above.
                SearchData();
            }
        }

        /// <summary>
        /// Asks before printing the Versandliste PDF; print failures are swallowed so the export
        /// flow continues.
        /// </summary>
        private void PrintEvlVersandliste(DmpExportResult exportResult) {
            Guard.ArgumentNotNull(exportResult, "exportResult");
            string question = SR.PrintEvlAcknowlegementQuestion;
            if (DialogResult.Yes == MessageBox.Show(this, question, "eVersandliste ausdrucken?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                try {
                    _PdfService.Print(exportResult.EvlVersandlisteFile.Value);
                } catch { }//sonst meckert irgendeine komponente irgendwo
            }
        }

        /// <summary>
        /// Sums the print counts stored with each conduct note (2 and 3 give 5), reports the total
        /// and, only when it is above zero, prints every conduct note PDF, ignoring individual
        /// print failures; the archive advice follows only in DMP mode.
        /// </summary>
        private void PrintConductNote(DmpExportResult exportResult) {
            Guard.ArgumentNotNull(exportResult, "exportResult");
            // Anzahl insgesamt auszudruckender Anschreiben und archivierbarer
            // PDF-Gesamtergebnisliste ermitteln und darueber informieren.
            int printFileCount = 0;
            String message;
            foreach (DmpFilesExportKey key in exportResult.ConductNotes.Dictionary.Keys) {
                printFileCount += exportResult.ConductNotes.Dictionary[key].Value.Key;
            }
            message = String.Format(SR.PrintConductListNotification, printFileCount);
            if (0 < printFileCount) {
                MessageDialog.Show(this, message);

                String exportFolder = _dataExportResultDetailControl.GetExportFolder();

                // alle Dateien aus dem Ergebnis ausdrucken
                foreach (XmlSerializableKeyValuePair<String, XmlSerializableKeyValuePair<int, byte[]>> conductNote in exportResult.ConductNotes.Dictionary.Values) {
                    try {
                        _PdfService.Print(conductNote.Value.Value);
                    } catch { } // sonst meckert irgendeine komponente irgendwo
                }

                if( this.ExportType == eMDExportType.DMP )
                    MessageDialog.Show( this, SR.Msg_DmpArchiveAdvice );
            }
        }

        /// <summary>
        /// Validation-only run over the ticked entries: it uses the same filter and export call as
        /// Export but with the check flag set and no Versandliste, shows errors in the detail
        /// control and reloads the list. If the filter leaves nothing, it returns without reporting
        /// or reloading.
        /// </summary>
        private void CheckDocuments() {
            _dataExportResultDetailControl.ClearValidationErrors();
            DmpDocumentationExport[] dmpExports = GetSelectedDocumentationExports();
            int originalCount = dmpExports.Length;
            dmpExports = DmpUtilities.CheckXpmInstallationsAndFilterValidatables(this, _DmpService, dmpExports,this._SearchResults,true);
            if (0 == dmpExports.Length) {
                return;
            }
            if ((null != dmpExports) && (0 < dmpExports.Length)) {
                eMDExportProperties emdExportProperty = new eMDExportProperties();
                emdExportProperty.VersandlisteNeeded = false;
                DmpExportResult exportResult = _DmpService.ExportDmps(dmpExports, AppRuntime.ContentManager.ApplicationTitle, AppRuntime.ContentManager.ApplicationVersion, PackageSize.Disc, true, emdExportProperty);
                if (0 < exportResult.ErronousValidationResults.Count) {
                    _dataExportResultDetailControl.SetValidationErrors(exportResult.ErronousValidationResults);
                }
                if (false == String.IsNullOrEmpty(exportResult.ErrorOutput)) {
                    MessageDialog.ShowError(this, exportResult.ErrorOutput);
                } else {
                    // Reports selected, valid and invalid counts: 6 selected, 4 kept by the filter
                    // and 1 erroneous give 6, 3 and 4 − 1 + 2 = 3; filtered-out entries count as
                    // invalid.
                    DmpUtilities.ReportDocumentValidationResults(this, originalCount, dmpExports.Length - exportResult.ErronousValidationResults.Count, exportResult.ErronousValidationResults.Count + (originalCount - dmpExports.Length), true, ExportType);
                }
                SearchData();
            }
        }

        /// <summary>
        /// Builds one export entry per ticked result in _SearchResults, in list order. The
        /// Datenstelle id comes from the result's own Datenannahmestelle when its GUID is
        /// non-empty, else from the first entry of its collection, else it stays unset.
        /// </summary>
        private DmpDocumentationExport[] GetSelectedDocumentationExports() {
            // Commits pending checkbox edits into the bound objects so the Checked flags read
            // below are current.
            _ugDmpDocuments.UpdateData();
            List<DmpDocumentationExport> retval = new List<DmpDocumentationExport>();
            foreach (DmpExportSearchResult result in this._SearchResults) {
                if (result.Checked) {
                    DmpDocumentationExport dmpExport = new DmpDocumentationExport(result.DmpDocumentationId);
                    if (null != result.Datenannahmestelle && result.Datenannahmestelle.DatenannahmestellenGUID != Guid.Empty) {
                        dmpExport.DatenannahmestellenId = result.Datenannahmestelle.DatenannahmestellenGUID;
                    } else if (0 < result.DatenannahmestelleCollection.Count) {
                        dmpExport.DatenannahmestellenId = result.DatenannahmestelleCollection[0].DatenannahmestellenGUID;
                    }
                    dmpExport.ExportedDate = DateTime.Now;
                    if (result.KbvIdentifierDmp.HasValue) {
                        dmpExport.KbvIdentifierDmp = result.KbvIdentifierDmp.Value;
                    }
                    if (result.KTGruppe.HasValue) {
                        dmpExport.KTGruppe = result.KTGruppe.Value;
                    }
                    if (result.KV.HasValue) {
                        dmpExport.KV = result.KV.Value;
                    }
                    dmpExport.OrganizationIK = result.OrganizationIK;
                    dmpExport.UserId = World.Instance.CurrentUser.ID;
                    retval.Add(dmpExport);
                }
            }
            return retval.ToArray();
        }

        /// <summary>
        /// Fetches print data for the grid's selected documents and opens each PDF in a viewer
        /// under a fresh temporary file name; an error text is shown but the returned PDFs are
        /// still previewed.
        /// </summary>
        private void PreviewDmpDocumentation(object sender, CommandEventArgs e) {
            long[] docIds = DmpUtilities.GetDmpDocumentIdsToPrint(_ugDmpDocuments, (List<DmpExportSearchResult>)_bsDataExportResult.DataSource);
            if (0 < docIds.Length) {
                DmpPrintDataResult printDataResult = _DmpService.GetDmpPrintData(docIds, AppRuntime.ContentManager.ApplicationTitle, AppRuntime.ContentManager.ApplicationVersion);
                if (null != printDataResult.ErrorOutput) {
                    MessageDialog.Show(this, printDataResult.ErrorOutput);
                }
                foreach (XmlSerializableKeyValuePair<long, byte[]> printData in printDataResult.PrintData) {
                    String filename = Path.GetTempFileName();
                    _PdfService.ShowPDFInAnyViewer(printData.Value, filename, false);
                }
            }
        }

        /// <summary>
        /// Prints each returned PDF and marks that documentation as Printed right after its print
        /// call; the list is reloaded only when the service reported no error, otherwise the error
        /// is shown.
        /// </summary>
        private void PrintDmpDocumentation(object sender, CommandEventArgs e) {
            long[] docIds = DmpUtilities.GetDmpDocumentIdsToPrint(_ugDmpDocuments, (List<DmpExportSearchResult>)_bsDataExportResult.DataSource);
            if (0 < docIds.Length) {
                DmpPrintDataResult printDataResult = _DmpService.GetDmpPrintData(docIds, AppRuntime.ContentManager.ApplicationTitle, AppRuntime.ContentManager.ApplicationVersion);
                foreach (XmlSerializableKeyValuePair<long, byte[]> printData in printDataResult.PrintData) {
                    _PdfService.Print(printData.Value, false);
                    _DmpService.UpdateDmpDocumentationStatus(printData.Key, DmpDocumentStatus.Printed);
                }
                if (null != printDataResult.ErrorOutput) {
                    MessageDialog.Show(this, printDataResult.ErrorOutput);
                } else {
                    SearchData();
                }
            }
        }

        /// <summary>
        /// Queues one central-print PDF item per document to print, tagged with the current user
        /// and selected cost center. When the patient is found, the caption adds first name and
        /// name and the patient id is set; otherwise only the plain caption is used.
        /// </summary>
        private void CentralPrint(object sender, CommandEventArgs e) {
            List<DmpExportSearchResult> tmpDmpDocs = DmpUtilities.GetDocumentsToPrint(_ugDmpDocuments,
                                                (List<DmpExportSearchResult>)_bsDataExportResult.DataSource);
            if (0 < tmpDmpDocs.Count) {
                CentralPrintItem printItem = null;
                Dorrezo.Evlerio.Beo.PatientManagement.Patient currentPatient = null;
                foreach (DmpExportSearchResult dmpDoc in tmpDmpDocs) {
                    printItem = new CentralPrintItem(_DmpClientService.ServiceID.ToString(),
                                                  dmpDoc.DmpDocumentationId, SR.DmpDocPateint_Caption);
                    printItem.DocumentType = "PDF";
                    printItem.UserID = World.Instance.CurrentUser.ID;
                    printItem.CostCenterID = _UmService.GetSelectedCostCenter().ID;
                    currentPatient = _PatientMgmtService.GetPatientByID(dmpDoc.PatientId, this);
                    if (null != currentPatient) {
                        printItem.DocumentTypeCaption = string.Format("{0} - {1} {2}",
                                       SR.DmpDocPateint_Caption, currentPatient.FirstName, currentPatient.Name);
                        printItem.PatientID = currentPatient.PatientID;
                    } else {
                        printItem.DocumentTypeCaption = SR.DmpDocPateint_Caption;
                    }
                    _PrintService.CreatePrintSettings(printItem);
                    _PrintService.Put2CentralPrint(printItem);
                }
            }
        }

        private void DmpDocExportViewResize(object sender, EventArgs e) {
            // Every resize lets all columns fit the width again, undoing the None that SearchData
            // sets.
            _ugDmpDocuments.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
        }
        #endregion functions

        #endregion

    }

}
