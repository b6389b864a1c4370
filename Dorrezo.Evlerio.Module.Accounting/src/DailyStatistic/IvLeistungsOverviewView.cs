/*
 * Presents a searchable overview of IV services (Leistungen) as one sub view, stacked in a
 * single-column table: search criteria, a count and paging bar, the result list and a detail
 * panel. The constructor builds only the empty table. InitializeControls must run next, because it
 * creates the four child controls that the StatisticResults setter, the event handlers and
 * OnClosed all use. Results pushed into StatisticResults flow to the list, the count bar, the fee
 * total and the print buttons. Schein, fee and patient events from services only set DataChanged,
 * and RefreshData reruns the search later. Printing regroups the results per care provider into
 * DataTables, renders each to a PDF, and previews, prints or queues it centrally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Accounting.DailyStatistic.Events;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Win.Print;
using System.Windows.Forms.VisualStyles;
using Dorrezo.Common.Print;
using Dorrezo.Evlerio.Services.Printing.Common;
using MimeKit;
using MimeKit.Cryptography;
using AppRuntime = Dorrezo.Evlerio.Client.AppRuntime;


namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    #region IvLeistungsOverviewView

    /// <summary>
    /// Hidden from the designer toolbox. The view is wired up in code through InitializeControls
    /// rather than by dropping it on a form.
    /// </summary>
    [ToolboxItem(false)]
    public class IvLeistungsOverviewView : SubView
    {
        #region members

        /// <summary>
        /// Fetched once in the constructor. OnShowUI and OnHideUI use it to look up application
        /// commands by string key and switch them on or off.
        /// </summary>
        private IUIService _UIService;

        private IvLeistungOverviewDetailControl _DetailView;
        private StatisticResultCountControl _CountControl;
        private IvLeistungsStatisticResultView _StatisticResultListView;
        private IvSearchCriteriaControl _IvSearchCriteriaControl;

        /// <summary>
        /// Holds the last array given to StatisticResults and is null until then. FetchBenefitList
        /// reads it when printing, and SynchronizePrintButtons reads it to decide whether printing
        /// is possible.
        /// </summary>
        private DailyStatisticResult[] _StatisticResults;

        private IScheinManagementService _SmService;
        private IPatientManagementService _PatientManagementService;
        private IPracticeFeeService _PracticeFeeService;
        private IUserManagementService _UserService;
        private IPdfHandlingService _PdfService;

        /// <summary>
        /// Rows per page. InitializeControls loads it from the user's properties, and
        /// CountControl_PagingChanged writes it back only when the paging bar reports a different
        /// value.
        /// </summary>
        private int _PagingMaxRowCount;

        /// <summary>
        /// The three schein handlers are kept in fields so OnClosed can remove the very same
        /// delegate instances that InitializeControls added.
        /// </summary>
        private EventHandler<ScheinAddedEventArgs> _ScheinAddedHandler;
        private EventHandler<ScheinDeletedEventArgs> _ScheinDeletedHandler;
        private EventHandler<ScheinUpdatedEventArgs> _ScheinUpdatedHandler;

        /// <summary>
        /// Created with the view. OnShowUI registers the four print entry points on it, and
        /// SynchronizePrintButtons toggles its commands.
        /// </summary>
        private PrintHelper _PrintHelper = new PrintHelper();

        private EventHandler _SaveOutstandingItemsClickedHandler;

        private EventHandler<ItemCountChangedEventArgs> _ItemCountChangedHandler;

        private EventHandler<StatisticResultDoubleClickEventArgs> _StatisticResultDoubleClickHandler;

        private EventHandler _CheckStateChangedHandler;

        /// <summary>
        /// Base path of the user property container. Save and Load pass it through
        /// UncPathHelper.ExtractPath and BuildDbsUncPath before asking the property service for the
        /// container.
        /// </summary>
        private string _IvLeistungOverviewViewKey = "/System/DailyStatistic/IvLeistungsOverviewView/";
        /// <summary>
        /// Name under which the rows-per-page value is stored inside that container.
        /// </summary>
        private string _PagingKey = "PagingRowCount";

        private EventHandler<PagingChangedEventArgs> _PagingChangedHandler;
        /// <summary>
        /// Created in InitializeComponent and holds the four child controls, one per row. Its
        /// ClientSizeChanged event drives the list resizing.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel ContentPanel;

        /// <summary>
        /// InitializeComponent never assigns it, so it stays null unless components are added to
        /// it. Dispose skips it when null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region constructors and destructors

        /// <summary>
        /// Builds only the empty layout panel and gets the UI service. The child controls do not
        /// exist until InitializeControls is called, so no setter or handler that touches them may
        /// run before that call.
        /// </summary>
        public IvLeistungsOverviewView()
        {
            this.InitializeComponent();
            this._UIService = ServiceManager.GetService<IUIService>();
        }

        /// <summary>
        /// Gives the result list all the height the other three rows leave over. For example, a
        /// height of 600 with a search row of 120, a count row of 30, a detail row of 80 and a
        /// vertical margin of 6 gives 600 − 120 − 30 − 80 − 18 = 352 pixels. The list width follows
        /// the search control.
        /// </summary>
        private void IvLeistungsOverviewView_ClientSizeChanged(Object sender, EventArgs e)
        {
            // Resizing can happen before InitializeControls has filled the panel. The guard
            // returns early then, because the child control fields are still null.
            if (this.ContentPanel == null || this.ContentPanel.Controls.Count == 0)
                return;

            this._StatisticResultListView.Size = new System.Drawing.Size(this._IvSearchCriteriaControl.Width, this.Size.Height - this._IvSearchCriteriaControl.Height - this._CountControl.Height - this._DetailView.Height - (3 * Margin.Vertical));
        }

        #region component designer generated code

        /// <summary>
        /// Creates the child controls in table rows 0 to 3 and subscribes every event this view
        /// reacts to. It must be called once, after the constructor and before results are
        /// assigned. A second call would add duplicate controls and subscriptions.
        /// </summary>
        public void InitializeControls()
        {
            // IvSearchCriteriaControl
            this._IvSearchCriteriaControl = new IvSearchCriteriaControl(DisplayType.IvLeistungOverview);
            this._IvSearchCriteriaControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // Init is called before the control is placed in the panel, so the control is set up
            // by the time it joins the layout.
            this._IvSearchCriteriaControl.Init();
            this.ContentPanel.Controls.Add(this._IvSearchCriteriaControl, 0, 0);
            // The handler is stored on the search control itself so OnClosed can take the same
            // delegate off the KT service event. The handler method lives on the search control,
            // so search-window results go straight to it.
            this._IvSearchCriteriaControl.Handler = new EventHandler<KTSearchFlyWindowResultValidatedEventArgs>(this.IvSearchCriteriaControl.Service_SearchFlyWindowResultValidated);
            ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated += this.IvSearchCriteriaControl.Handler;

            // CountControl
            this._CountControl = new StatisticResultCountControl(true, false, string.Empty, DisplayType.All);
            this._CountControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // Top and bottom margins are set to zero so the count bar sits flush between the
            // search row and the list.
            this._CountControl.Margin = new Padding(this._CountControl.Margin.Left, 0, this._CountControl.Margin.Right, 0);
            this._CountControl.BringToFront();
            this.ContentPanel.Controls.Add(this._CountControl, 0, 1);

            _PagingChangedHandler = new EventHandler<PagingChangedEventArgs>(this.CountControl_PagingChanged);
            // The paging handler is subscribed before the list view exists. If PagingChanged is
            // raised at this point, CountControl_PagingChanged returns early because the list view
            // is still null.
            this._CountControl.PagingChanged += _PagingChangedHandler;

            // Get Paging count
            LoadPagingMaxRowCount();
            // The paging bar needs the saved row count before any results arrive, so the first
            // page already uses the user's size.
            this._CountControl.MaxRowCount = _PagingMaxRowCount;

            // StatisticResultListView
            this._StatisticResultListView = new IvLeistungsStatisticResultView(DisplayType.IvLeistungOverview);
            this._StatisticResultListView.BringToFront();
            // Fill docking lets the list take the flexible row.
            // IvLeistungsOverviewView_ClientSizeChanged also sets its size explicitly.
            this._StatisticResultListView.Dock = DockStyle.Fill;
            this.ContentPanel.Controls.Add(this._StatisticResultListView, 0, 2);

            // DetailView
            this._DetailView = new IvLeistungOverviewDetailControl();
            this._DetailView.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // The top margin is removed and the bottom margin kept, so the detail panel joins the
            // list directly above it.
            this._DetailView.Margin = new Padding(this._DetailView.Margin.Left, 0, this._DetailView.Margin.Right, this._DetailView.Margin.Bottom);
            // The detail panel is left out of the tab order, so keyboard focus moves between the
            // search controls and the list.
            this._DetailView.TabStop = false;
            this._DetailView.BringToFront();
            this.ContentPanel.Controls.Add(this._DetailView, 0, 3);

            this._SaveOutstandingItemsClickedHandler = new EventHandler(this.DetailView_SaveOutstandingItemsClicked);
            // The save button on the detail panel writes the list's modified Leistungen back. See
            // DetailView_SaveOutstandingItemsClicked.
            this._DetailView.SaveOutstandingItemsClicked += this._SaveOutstandingItemsClickedHandler;

            this._ItemCountChangedHandler = new EventHandler<ItemCountChangedEventArgs>(this.StatisticResult_ItemCountChanged);
            this._StatisticResultListView.ItemCountChanged += this._ItemCountChangedHandler;

            this._StatisticResultDoubleClickHandler = new EventHandler<StatisticResultDoubleClickEventArgs>(this.StatisticResult_StatisticResultDoubleClick);
            this._StatisticResultListView.StatisticResultDoubleClick += this._StatisticResultDoubleClickHandler;

            this._CheckStateChangedHandler = new EventHandler(this.StatisticResult_CheckStateChanged);
            // Ticking entries in the list changes the fee total and makes unsaved changes, so the
            // detail panel is updated on each change.
            this._StatisticResultListView.CheckStateChanged += this._CheckStateChangedHandler;

            // These subscriptions go through the SmService property, which throws if the schein
            // management service is not registered.
            this._ScheinAddedHandler = new EventHandler<ScheinAddedEventArgs>(this.ScheinService_ScheinAdded);
            this.SmService.ScheinAdded += this._ScheinAddedHandler;

            this._ScheinUpdatedHandler = new EventHandler<ScheinUpdatedEventArgs>(this.ScheinService_ScheinUpdated);
            this.SmService.ScheinUpdated += this._ScheinUpdatedHandler;

            this._ScheinDeletedHandler = new EventHandler<ScheinDeletedEventArgs>(this.ScheinService_ScheinDeleted);
            this.SmService.ScheinDeleted += this._ScheinDeletedHandler;

            // Method groups are used here. OnClosed removes them with equal method groups, which
            // match because delegate equality compares target and method.
            this.PracticeFeeService.PracticeFeeUpdated += this.PracticeFeeService_PracticeFeeUpdated;

            this.PatientManagementService.PatientUpdated += this.PatientManagementService_PatientUpdated;
        }

        #endregion

        /// <summary>
        /// These five service handlers only raise the DataChanged flag. The list is not reloaded
        /// here; RefreshData reruns the search later, and only if a search has already been made.
        /// </summary>
        private void PatientManagementService_PatientUpdated(object sender, PatientUpdatedEventArgs e)
        {
            this.DataChanged = true;
        }

        private void ScheinService_ScheinDeleted(object sender, ScheinDeletedEventArgs e)
        {
            this.DataChanged = true;
        }

        private void PracticeFeeService_PracticeFeeUpdated(object sender, PracticeFeeEventArgs e)
        {
            this.DataChanged = true;
        }

        private void ScheinService_ScheinAdded(object sender, ScheinAddedEventArgs e)
        {
            this.DataChanged = true;
        }

        private void ScheinService_ScheinUpdated(object sender, ScheinUpdatedEventArgs e)
        {
            this.DataChanged = true;
        }

        #endregion

        #region properties

        /// <summary>
        /// The array passed in is shared with the list view, not copied. Later edits to it are
        /// visible to both, and printing reads the same array.
        /// </summary>
        public DailyStatisticResult[] StatisticResults
        {
            get
            {
                return this._StatisticResults;
            }
            set
            {
                this._StatisticResults = value;
                // The list must receive the results first, because every later step reads counts
                // or fees from the list rather than from the array.
                this._StatisticResultListView.StatisticResults = this._StatisticResults;

                this._CountControl.TotalRowCount = this._StatisticResultListView.GetTotalResultCount();

                // The fee sum is computed before GetHonorar is read on the next step. Swapping the
                // two lines would show a total from the previous results.
                this._StatisticResultListView.CalculalteHonorarSum();

                this._DetailView.Honorar = this._StatisticResultListView.GetHonorar();

                // Calls the ItemCountChanged handler directly, so the count bar shows the new
                // total even when the list view raises no event for a full replacement.
                this.StatisticResult_ItemCountChanged(null, new ItemCountChangedEventArgs(this._StatisticResultListView.GetTotalResultCount()));

                // A null or empty array disables printing here, and a non-empty one enables it,
                // but only while this view is the active sub view.
                this.SynchronizePrintButtons();

            }
        }

        public IvSearchCriteriaControl IvSearchCriteriaControl
        {
            get
            {
                return this._IvSearchCriteriaControl;
            }
        }

        /// <summary>
        /// Resolved lazily and cached. It throws if the service is not registered. OnClosed clears
        /// the cache, so a later access resolves the service again.
        /// </summary>
        protected IScheinManagementService SmService
        {
            get
            {
                if (this._SmService == null)
                {
                    this._SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (this._SmService == null)
                        throw new Exception("sm service not found.");
                }

                return this._SmService;
            }
        }

        /// <summary>
        /// Resolved lazily. Unlike SmService it does not throw, so it stays null while the service
        /// is not registered and is looked up again on the next access.
        /// </summary>
        protected IPracticeFeeService PracticeFeeService
        {
            get
            {
                if (this._PracticeFeeService == null)
                {
                    this._PracticeFeeService = ServiceManager.GetService<IPracticeFeeService>();
                }

                return this._PracticeFeeService;
            }
        }

        /// <summary>
        /// Resolved lazily and cached. It throws when the service is missing, which stops
        /// InitializeControls and OnClosed at the subscription step.
        /// </summary>
        protected IPatientManagementService PatientManagementService
        {
            get
            {
                if (this._PatientManagementService == null)
                {
                    this._PatientManagementService = ServiceManager.GetService<IPatientManagementService>();

                    if (this._PatientManagementService == null)
                        throw new Exception("PatientManagementService not found.");
                }
                return this._PatientManagementService;
            }
        }

        /// <summary>
        /// Resolved lazily without a null check. Print uses it for preview, direct printing and the
        /// service ID of central print items.
        /// </summary>
        protected IPdfHandlingService PdfService
        {
            get
            {
                if (this._PdfService == null)
                {
                    this._PdfService = ServiceManager.GetService<IPdfHandlingService>();
                }

                return this._PdfService;
            }
        }

        /// <summary>
        /// The setter lets a caller supply the service. The getter looks one up only while the
        /// field is null, so a supplied instance is kept.
        /// </summary>
        public IUserManagementService UserService
        {
            get
            {
                if (this._UserService == null)
                {
                    this._UserService = ServiceManager.GetService<IUserManagementService>();
                }

                return _UserService;
            }
            set { this._UserService = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [search clicked].
        /// true if user clicked search button, otherwise false.
        /// If true the detail view will be updated when user returns from patient view
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [search clicked]; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public bool SearchClicked { get; set; }

        /// <summary>
        /// Passes straight through to the result list. It fails before InitializeControls has
        /// created the list.
        /// </summary>
        public void ListSelect()
        {
            this._StatisticResultListView.ListSelect();
        }


        #endregion

        #region event handlers

        /// <summary>
        /// Receives both events from the list view and the direct call in the StatisticResults
        /// setter. It forwards the item count to the count bar.
        /// </summary>
        private void StatisticResult_ItemCountChanged(object sender, ItemCountChangedEventArgs e)
        {
            this._CountControl.StatisticResultCount = e.ItemCount;
        }

        /// <summary>
        /// Opens the patient behind the double-clicked row through the owning
        /// DailyStatisticDocument, handing over all current results. Only if that succeeds does it
        /// make sure the schein management sub view exists in the active window, activate it and
        /// show the row's schein in a modal edit dialog. The service is fetched directly here
        /// instead of through SmService, so this path does not throw when the service is missing.
        /// </summary>
        private void StatisticResult_StatisticResultDoubleClick(object sender, StatisticResultDoubleClickEventArgs e)
        {
            IScheinManagementService smService = ServiceManager.GetService<IScheinManagementService>();
            DailyStatisticDocument document = this.Document as DailyStatisticDocument;

            if (document != null)
            {
                bool result;
                result = document.OpenPatient(this.StatisticResults, e.DailyStatisticResult, "PatientMainView");
                if (result)
                {
                    // The sub view is created and added only when the active window has none under
                    // the service's default key. An existing one is reused, so repeated
                    // double-clicks do not stack copies.
                    if (!LayoutManager.ActiveChildWindow.Views.ContainsKey(smService.ScheinManagementSubViewDefaultKey))
                    {
                        SubView scheinManagementView = smService.GetScheinManagementSubView(e.DailyStatisticResult.Patient.PatientID);
                        // If the service cannot build the sub view for this patient, the method
                        // stops without activating anything or opening the dialog.
                        if (scheinManagementView == null) return;
                        LayoutManager.ActiveChildWindow.AddSubView(smService.ScheinManagementSubViewDefaultKey, scheinManagementView, SR.ScheinManagementCaption);
                    }
                    LayoutManager.ActiveChildWindow.ActivateSubView(smService.ScheinManagementSubViewDefaultKey);
                    // The using block disposes the edit form as soon as the modal dialog closes.
                    using (Form scheinForm = smService.GetEditScheinForm(e.DailyStatisticResult.Schein))
                    {
                        scheinForm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the Leistungen the user changed in the list back to the patient record. For each
        /// one it loads the matching record entry, puts the changed Leistung into the entry's
        /// detail and saves both through the Leistung service. The wait cursor is reset in the
        /// finally block even when a save throws.
        /// </summary>
        private void DetailView_SaveOutstandingItemsClicked(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                List<Leistung> modifiedLeistungen = this._StatisticResultListView.GetLeistungen();

                IPatientRecordService recordService = ServiceManager.GetService<IPatientRecordService>();
                // The Leistung service is disposed at the end of the using block, after every
                // entry has been sent.
                using (Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe.ILeistungService leistungService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Leistungsvergabe.ILeistungService>())
                {
                    foreach (Leistung leistung in modifiedLeistungen)
                    {
                        PatientRecordEntry phrEntry = recordService.GetPatientRecordEntryByIdEntryDetail(leistung.LeistungId, SystemEntryType.LeistungOverview, this);
                        ((LeistungRecordEntryDetail)phrEntry.EntryDetail).AssignedLeistung = leistung;
                        leistungService.UpdateLeistungAndPhrEntry(phrEntry);
                    }
                }

                // Reached only after every update has succeeded. If any update throws, the save
                // button stays enabled so the user can try again.
                this._DetailView.OutstandingItemsSaveButtonEnabled = false;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A changed check state means there are unsaved edits, so the save button is enabled and
        /// the fee total is read from the list again.
        /// </summary>
        private void StatisticResult_CheckStateChanged(object sender, EventArgs e)
        {
            this._DetailView.OutstandingItemsSaveButtonEnabled = true;
            this._DetailView.Honorar = this._StatisticResultListView.GetHonorar();
        }

        /// <summary>
        /// Passes the visible range to the list view as a start and end index pair. The
        /// rows-per-page value is saved to the user properties only when it differs from the stored
        /// value, so turning pages does not write the properties each time.
        /// </summary>
        private void CountControl_PagingChanged(object sender, PagingChangedEventArgs e)
        {
            // Guards against PagingChanged arriving during InitializeControls, before the list
            // view has been created.
            if (this._StatisticResultListView == null)
            {
                return;
            }

            KeyValuePair<int, int> pagingIndex = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);
            this._StatisticResultListView.PagingIndex = pagingIndex;

         
            if (_PagingMaxRowCount != e.RowCountPerPage)
            {
               this._PagingMaxRowCount = e.RowCountPerPage;
                SavePagingMaxRowCount();
            }        


        }

        /// <summary>
        /// Removes every handler this view added before disposing the child controls. The services
        /// and the KT service would otherwise keep a reference to the closed view and call into
        /// disposed controls. The schein unsubscriptions go through SmService, so they must stay
        /// above the line that clears its cache.
        /// </summary>
        protected override void OnClosed(FormClosedEventArgs e)
        {
            // Uses the handler stored on the search control, so this must run before that control
            // is disposed further down.
            ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated -= this._IvSearchCriteriaControl.Handler;
            this._StatisticResultListView.ItemCountChanged -= this._ItemCountChangedHandler;
            this._StatisticResultListView.StatisticResultDoubleClick -= this._StatisticResultDoubleClickHandler;
            this._StatisticResultListView.CheckStateChanged -= this._CheckStateChangedHandler;
            this._DetailView.SaveOutstandingItemsClicked -= this._SaveOutstandingItemsClickedHandler;
            this._CountControl.PagingChanged -= _PagingChangedHandler;

            this.SmService.ScheinAdded -= this._ScheinAddedHandler;
            this.SmService.ScheinUpdated -= this._ScheinUpdatedHandler;
            this.SmService.ScheinDeleted -= this._ScheinDeletedHandler;

            this.PracticeFeeService.PracticeFeeUpdated -= this.PracticeFeeService_PracticeFeeUpdated;

            this.PatientManagementService.PatientUpdated -= this.PatientManagementService_PatientUpdated;


            if (this._DetailView != null) this._DetailView.Dispose();
            if (this._CountControl != null) this._CountControl.Dispose();
            if (this._IvSearchCriteriaControl != null) this._IvSearchCriteriaControl.Dispose();
            if (this._StatisticResultListView != null) this._StatisticResultListView.Dispose();

            // Clears the cached schein service. Any later access to SmService resolves it again.
            this._SmService = null;
            base.OnClosed(e);
        }

        #endregion

        #region event overridings

        /// <summary>
        /// Runs each time the view becomes visible. It sets the document title, enables the patient
        /// cancel command and registers this view's four print entry points with the print helper.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            DailyStatisticDocument document = this.Document as DailyStatisticDocument;

            if (document != null) document.ForceUpdateTitle(SR.IvLeistungOverviewView);


            // The command is looked up by its string key. If no command is registered under that
            // key, this line fails.
            this._UIService["Patient.RootData.Cancel"].Enabled = true;

            this._PrintHelper.RegisterPrintEventHandler(this.OnPrintClick, false, true);
            this._PrintHelper.RegisterPrintPreviewEventHandler(this.OnPrintPreviewClick, false, true);
            this._PrintHelper.RegisterPrintSettingsEventHandler(this.OnPrintSettings, false, true);
            this._PrintHelper.RegisterCentralPrintEventHandler(this.OnCentralPrint, false, true);
        }

        /// <summary>
        /// After rendering, the print buttons are synchronised to the current results and the
        /// search start button gets the focus.
        /// </summary>
        public override void OnRenderComplete(EventArgs e)
        {
            base.OnRenderComplete(e);

            this.SynchronizePrintButtons();

            IvSearchCriteriaControl.SelectStartButton();
        }

        /// <summary>
        /// Disables the print and preview commands when the view is hidden, so they cannot act on
        /// this view while another view is showing.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);
            this._UIService["CPV.Print"].Enabled = false;
            this._UIService["CPV.Preview"].Enabled = false;
        }

        #endregion

        /// <summary>
        /// Reruns the search only when the search control exists, the user has searched at least
        /// once and a service event has marked the data as changed. The search control receives
        /// this view, and then the print buttons are updated.
        /// </summary>
        internal void RefreshData()
        {
            if (this._IvSearchCriteriaControl != null && this.SearchClicked && this.DataChanged)
            {
                this._IvSearchCriteriaControl.RefreshData(this);
                this.SynchronizePrintButtons();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [data changed].
        /// Whenn a schein has been changed, invoice created or modified then flag is true.
        /// </summary>
        /// <value><c>true</c> if [data changed]; otherwise, <c>false</c>.</value>
        [DefaultValue(false)]
        public bool DataChanged { get; set; }

        /// <summary>
        /// Fetches the information about beneifts that shall be printed by groups
        /// </summary>
        /// <value> Only lines that have assigned a leistung</value>
        private SortedList<string, DataTable> FetchBenefitList()
        {
            // No results assigned yet means there is nothing to print, so null is returned. Print
            // then does nothing.
            if (this._StatisticResults == null)
                return null;

            // Maps a care provider key to its own table. SortedList keeps the keys in default
            // string order, so Print handles the providers in that order, one PDF each.
            SortedList<string, DataTable> printItemByCareProvider = new SortedList<string, DataTable>();
            // This service is only checked for presence. When it is missing, the Schein column
            // stays empty.
            IHausarztPlusService hausarztService = ServiceManager.GetService<IHausarztPlusService>();

            foreach (DailyStatisticResult statisticResult in this._StatisticResults)
            {
                foreach (AbstractPatientRecordEntryDetail detail in statisticResult.Details)
                {
                    // Only Leistung details become rows. Every other detail type is skipped, so
                    // one result can give several rows or none.
                    if (detail is LeistungRecordEntryDetail)
                    {
                        string scheinType = string.Empty;
                        CareProvider careProvider = null;
                        LeistungRecordEntryDetail leistungDetail = (LeistungRecordEntryDetail)detail;

                        IvSchein schein = null;

                        // The care provider and short schein type come from IV scheins only. The
                        // provider is looked up by the ID on the patient's participation.
                        if (statisticResult.Schein is IvSchein)
                        {
                            schein = (IvSchein)statisticResult.Schein;
                            careProvider = CareProvider.FindByID(schein.PatientParticipation.CareProviderId);

                            if (hausarztService != null)
                            {
                                scheinType = this.SmService.GetScheinTypeDescriptionShort(schein);
                            }
                        }

                        string careProviderKey = string.Empty;
                        // Members get an extra format token in their key. Two otherwise identical
                        // providers therefore end up in separate tables when only one of them is a
                        // member.
                        if (careProvider.HAEV_IstMitglied)
                        {
                            careProviderKey = careProvider.ToString("t F L (H)");
                        }
                        else
                        {
                            careProviderKey = careProvider.ToString("t F L");
                        }
                        DataTable datatable;
                        // The first row for a provider creates its table with twelve columns.
                        // Later rows for the same key reuse that table.
                        if (printItemByCareProvider.ContainsKey(careProviderKey))
                        {
                            datatable = printItemByCareProvider[careProviderKey];

                        }
                        else
                        {
                            // The column names must match what BenefitListPrintDocument and
                            // SortData.SortDataTable read. Each caption comes from the resource
                            // strings.
                            datatable = new DataTable("BenefitList");
                            DataColumn attention = new DataColumn("Attention", typeof(StatusImage));
                            attention.Caption = SR.CaptionAttention;
                            datatable.Columns.Add(attention);
                            DataColumn number = new DataColumn("Number");
                            number.Caption = SR.CaptionNumber;
                            number.DataType = Type.GetType("System.Int64");
                            datatable.Columns.Add(number);
                            DataColumn name = new DataColumn("Name");
                            name.Caption = SR.CaptionName;
                            datatable.Columns.Add(name);
                            DataColumn firstname = new DataColumn("FirstName");
                            firstname.Caption = SR.CaptionFirstName;
                            datatable.Columns.Add(firstname);
                            DataColumn birthDate = new DataColumn("BirthDate");
                            birthDate.Caption = SR.CaptionBirthDate;
                            datatable.Columns.Add(birthDate);                            
                            DataColumn insuranceNumber = new DataColumn("InsuranceNumber");
                            insuranceNumber.Caption = SR.PrintColumnHeader_InsuranceNumber;
                            datatable.Columns.Add(insuranceNumber);
                            DataColumn scheinCreationDate = new DataColumn("ScheinCreationDate");
                            scheinCreationDate.DataType = Type.GetType("System.DateTime");
                            scheinCreationDate.Caption = SR.CaptionScheinCreationDate;
                            datatable.Columns.Add(scheinCreationDate);
                            DataColumn scheinType2 = new DataColumn("Schein");
                            scheinType2.Caption = SR.CaptionSchein;
                            datatable.Columns.Add(scheinType2);
                            DataColumn leistungsDate = new DataColumn("LeistungsDate");
                            leistungsDate.DataType = Type.GetType("System.DateTime");
                            leistungsDate.Caption = SR.CaptionLeistungsDate;
                            datatable.Columns.Add(leistungsDate);
                            DataColumn leistungsText = new DataColumn("LeistungsText");
                            leistungsText.Caption = SR.CaptionLeistung;
                            datatable.Columns.Add(leistungsText);
                            DataColumn leistungsHonorar = new DataColumn("Honorar");
                            leistungsHonorar.Caption = SR.CaptionHonorar;
                            datatable.Columns.Add(leistungsHonorar);
                            DataColumn selected = new DataColumn("Selected");
                            selected.Caption = SR.CaptionSelected;
                            datatable.Columns.Add(selected);
                            printItemByCareProvider.Add(careProviderKey, datatable);
                        }

                        DataRow row = datatable.NewRow();
                        // The flag is true when the result has no attention text and false when it
                        // has any. For example, an empty string gives true and "x" gives false.
                        bool attentionState = statisticResult.GetAttentionString().Length > 0 ? false : true;

                        StatusImage attentionImage = new StatusImage(attentionState, true);
                        row["Attention"] = attentionImage;
                        row["Number"] = statisticResult.Patient.PatientNumber;
                        row["Name"] = statisticResult.Patient.Name;
                        row["FirstName"] = statisticResult.Patient.FirstName;
                        // A missing birthday leaves the cell empty instead of failing.
                        row["BirthDate"] = (statisticResult.Patient.BirthDayAsDateTime.HasValue ? statisticResult.Patient.BirthDayAsDateTime.Value.ToShortDateString() : string.Empty);
                        row["InsuranceNumber"] = statisticResult.KvkOfSchein.MembershipID;
                        // The cell gets a short date string, and the DataTable converts it to the
                        // column's DateTime type when it is stored.
                        row["ScheinCreationDate"] = statisticResult.Schein.CreationDate.ToShortDateString();
                        row["Schein"] = (!string.IsNullOrEmpty(scheinType) ? scheinType : string.Empty);
                        row["LeistungsDate"] = leistungDetail.AssignedLeistung.Date.ToShortDateString();
                        row["LeistungsText"] = leistungDetail.AssignedLeistung.Leistungstext;
                        // Tagtrennungs Leistungen are marked "X" and all others "-".
                        row["Selected"] = leistungDetail.AssignedLeistung.IsTagtrennungsLeistung ? "X" : "-";
                        // The fee is quantity times valuation with two decimals; for example, 2 ×
                        // 12.5 prints as "25.00". A missing valuation prints as "0.00".
                        row["Honorar"] = (leistungDetail.AssignedLeistung.Quantity * leistungDetail.AssignedLeistung.Bewertung).GetValueOrDefault().ToString("0.00");
                        // Adds the finished row to its provider's table. NewRow alone does not
                        // attach it.
                        datatable.Rows.Add(row);
                    }
                }
            }
            // The list may contain tables with no rows at all. Print skips those.
            return printItemByCareProvider;
        }

        #region print

        /// <summary>
        /// The four print entry points differ only in the flags they pass to Print: plain print,
        /// preview, print with the settings dialog, and central print.
        /// </summary>
        internal void OnPrintClick(object sender, CommandEventArgs e)
        {
            this.Print(false, false, false);
        }

        internal void OnPrintPreviewClick(object sender, CommandEventArgs e)
        {
            this.Print(true, false, false);
        }
        internal void OnPrintSettings(object sender, CommandEventArgs e)
        {
            this.Print(false, true, false);
        }
        internal void OnCentralPrint(object sender, CommandEventArgs e)
        {
            this.Print(false, false, true);
        }
        /// <summary>
        /// Prints the specified preview.
        /// </summary>
        /// <param name="preview">if set to <c>true</c> show print preview.</param>
        /// <param name="showSettings">if set to <c>true</c> print dialog will be opened.</param>
        private void Print(bool preview, bool showSettings, bool centralPrint)
        {
            // Builds a fresh grouped list from the current results on every call, so the printout
            // matches what is loaded now.
            SortedList<string, DataTable> list = this.FetchBenefitList();

            if (list != null && list.Count > 0)
            {
                DialogResult result = DialogResult.Yes;

                // && binds tighter than ||, so the question appears for any preview, or for
                // settings outside central print, and only when there are at least two provider
                // groups. For example, a preview over 3 providers asks first. A plain print never
                // asks. No is the default button.
                if ((preview || showSettings && !centralPrint) && list.Count > 1)
                {
                    result = MessageBox.Show(this, String.Format(SR.PrintPreviewQuestion, list.Count), SR.PrintPreviewQuestionCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                }

                if (result == DialogResult.Yes)
                {
                    foreach (string careProviderKey in list.Keys)
                    {
                        DataTable datatable = list[careProviderKey];

                        if (datatable.Rows.Count > 0)
                        {
                            // Reuses the list view's current sort order, so each printed table is
                            // ordered the way the user sees the list. With no sorted columns the
                            // table keeps its insertion order.
                            SortData[] sorting = _StatisticResultListView.GetSortedColumnNames();

                            if (sorting.Length != 0)
                            {
                                datatable = SortData.SortDataTable(datatable, sorting);
                            }

                            // One print document is built per provider table. The selected cost
                            // center and the provider key are passed in.
                            BenefitListPrintDocument printDocument = new BenefitListPrintDocument(this.UserService.GetSelectedCostCenter().ToString(), careProviderKey, datatable);
                            // The document name joins the resource title and the provider key with
                            // an underscore. The PDF viewer, the printer and the central print
                            // item all get this name.
                            string printRuntimeDocumentName = String.Format("{0}_{1}", SR.BenefitListDocument_Title, careProviderKey);

                            // The PDF is rendered once and then shown, printed or queued,
                            // depending on the flags.
                            byte[] pdfDocument = printDocument.Print();

                            if (!centralPrint)
                            {
                                if (preview)
                                {
                                    this.PdfService.ShowPDFInAnyViewer(pdfDocument, printRuntimeDocumentName, false);
                                }
                                else
                                {
                                    // showSettings is passed through here. With true, the PDF
                                    // service can show the print settings before printing.
                                    this.PdfService.Print(pdfDocument, true, showSettings, printRuntimeDocumentName);
                                }
                            }
                            else
                            {
                                // Central print does not print locally. It queues the PDF bytes
                                // along with the PDF service ID, the cost center and the current
                                // user.
                                Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem centralPrintItem = new Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem(this.PdfService.ServiceID.ToString(), this.UserService.GetSelectedCostCenter().ID, printRuntimeDocumentName);
                                centralPrintItem.UserID = ((Party)World.Instance.CurrentUser).ID;
                                centralPrintItem.CostCenterID = this.UserService.GetSelectedCostCenter().ID;
                                // The print service is disposed once the item has been put into
                                // the central print queue.
                                using (Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService printService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
                                {
                                    printService.Put2CentralPrintWithContent(centralPrintItem, pdfDocument);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// save paging count in the user properties
        /// </summary>
        private void SavePagingMaxRowCount()
        {
            //Get Container
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(this._IvLeistungOverviewViewKey)), false);

            // The container is looked up for the current user's ID. If no container is returned,
            // ArgumentNullException is thrown, so the paging change that triggered the save also
            // ends with that exception.
            if (pc == null)
            {
                throw new ArgumentNullException("pc");
            }

            //Get properties
            pc.SetInt32(this._PagingKey, this._PagingMaxRowCount);
            // SetInt32 only changes the container in memory. SaveProperties is what stores the
            // value.
            AppRuntime.PropertyService.SaveProperties(pc);
        }

        /// <summary>
        /// load paging count from the user properties
        /// </summary>
        private void LoadPagingMaxRowCount()
        {
            //Get Container
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(this._IvLeistungOverviewViewKey)), false);

            // A missing container throws here. InitializeControls then stops before the result
            // list and detail panel are created.
            if (pc == null)
            {
                throw new ArgumentNullException("pc");
            }

            //Get properties
            this._PagingMaxRowCount = pc.GetInt32(UncPathHelper.ExtractKey(this._PagingKey), 10);
        }

        private void SynchronizePrintButtons()
        {
            // Returns early unless the active sub view is of this view's type. That way a view in
            // the background does not change the print commands of the view the user is looking
            // at.
            if (!LayoutManager.ActiveChildWindow.ActiveSubView.GetType().Equals(this.GetType()))
                return;

            // The chained assignment sets preview, settings and print to the same value. They are
            // enabled only when results exist and the array is not empty.
            this._PrintHelper.PrintPreviewCommand.Enabled = this._PrintHelper.PrintSettingsCommand.Enabled = this._PrintHelper.PrintCommand.Enabled = (this._StatisticResults != null && this._StatisticResults.Length != 0);
        }

        /// <summary>
        /// Returns 0 before InitializeControls has created the list, or while the field is null,
        /// instead of failing.
        /// </summary>
        internal int GetTotalCount()
        {
            if (this._StatisticResultListView != null)
            {
                return _StatisticResultListView.GetTotalResultCount();
            }
            return 0;
        }

        
        #region component designer generated code

        /// <summary>
        /// Disposes the designer container when it exists. The child controls created in code are
        /// disposed in OnClosed instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates only the layout panel. It has one column at full width with auto-sized rows, and
        /// its ClientSizeChanged event is hooked up so the result list can be resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.ContentPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.ColumnCount = 1;
            this.ContentPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.ContentPanel.Name = "ContentPanel";
            this.ContentPanel.RowCount = 4;
            this.ContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ContentPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ContentPanel.Size = new System.Drawing.Size(281, 167);
            this.ContentPanel.TabIndex = 0;
            this.ContentPanel.ClientSizeChanged += new System.EventHandler(this.IvLeistungsOverviewView_ClientSizeChanged);
            // 
            // IvLeistungsOverviewView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ContentPanel);
            this.Name = "IvLeistungsOverviewView";
            this.Size = new System.Drawing.Size(281, 167);
            this.ResumeLayout(false);

        }
        #endregion
    }

    #endregion
}
