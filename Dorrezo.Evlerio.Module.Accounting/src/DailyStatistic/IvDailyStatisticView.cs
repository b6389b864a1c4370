/*
 * Shows daily statistic results for IvSchein records as a Windows Forms sub view. It stacks a
 * search criteria control, a count and paging control, the result list, a detail toggle button and
 * a detail view in the five rows of ContentPanel. The constructor only builds the designer layout,
 * so InitializeControls must run before the view is shown, sized or closed. Schein, practice fee
 * and patient service events just set DataChanged, and RefreshData reruns the search once a search
 * has been made. Detail link clicks and double clicks open the patient through
 * DailyStatisticDocument.OpenPatient, then open the schein management sub view. Printing groups
 * the list rows by care provider and makes one PDF per group.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Win.Print;
using Dorrezo.Common.Print;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Module.Accounting.DailyStatistic.Events;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.HausarztPlus;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    // The module's PracticeFee namespace would hide Beo's PracticeFee.
    using PracticeFee = Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PracticeFee;
    [System.ComponentModel.ToolboxItem(false)]
    public partial class IvDailyStatisticView : SubView
    {
        #region fields

        #region controls
        /// <summary>
        /// Fetched in the constructor and indexed by command key to enable or show the cancel and
        /// print commands when the view is shown, activated or deactivated.
        /// </summary>
        private IUIService _UIService;
        /// <summary>
        /// Sits in ContentPanel row 4 while visible. The detail button removes it and adds it back,
        /// which changes the control count that the resize handler checks.
        /// </summary>
        private StatisticResultDetailView _DetailView;
        /// <summary>
        /// Drives paging for the list. The StatisticResultSelection setter reads its current page
        /// bounds to work out which page holds a selected row.
        /// </summary>
        private StatisticResultCountControl _CountControl;
        /// <summary>
        /// A second StatisticResultCountControl, built as a button only. Its ButtonStateChanged
        /// event shows or hides _DetailView.
        /// </summary>
        private StatisticResultCountControl _DetailButtonControl;
        /// <summary>
        /// Owns the DataSource rows and the sort columns that printing reads, so printing needs
        /// InitializeControls to have run.
        /// </summary>
        private IvLeistungsStatisticResultView _StatisticResultListView;
        private IvSearchCriteriaControl _IvSearchCriteriaControl;
        
        #endregion

        #region properties
        /// <summary>
        /// Last array given through StatisticResults or SetStatisticResultsNoRefresh. It may be
        /// null, which gives a total count of 0 and disables the print commands.
        /// </summary>
        private DailyStatisticResult[] _StatisticResults;
        #endregion

        #region services

        /// <summary>
        /// These service fields start null and are filled on first use by the matching protected
        /// properties.
        /// </summary>
        private IScheinManagementService _SmService;
        private IPatientManagementService _PatientManagementService;
        private IPdfHandlingService _PdfService;
        private IPracticeFeeService _PracticeFeeService;
        #endregion

        /// <summary>
        /// Registers the print, preview and settings handlers in OnShowUI, and its commands are
        /// enabled or disabled by SyncronizePrintButtons.
        /// </summary>
        private Dorrezo.Evlerio.Win.Print.PrintHelper _PrintHelper = new Dorrezo.Evlerio.Win.Print.PrintHelper();
        /// <summary>
        /// Rows per page. It is loaded from the current user's properties with a default of 10 and
        /// written back whenever the paging control reports a different page size.
        /// </summary>
        private int _PagingMaxRowCount;
        /// <summary>
        /// UncPathHelper.ExtractPath derives the property container path from this value, for both
        /// loading and saving the page size.
        /// </summary>
        private string _IvDailyStatisticViewKey = @"/System/DailyStatistic/IvDailyStatisticView/";
        private string _PagingKey = @"PagingRowCount";

        /// <summary>
        /// Each handler is kept in a field so that OnClosed can detach the same delegate instance
        /// it attached in InitializeControls.
        /// </summary>
        private EventHandler<StatisticResultDoubleClickEventArgs> _ScheinDetailLinkClickHandler;
        private EventHandler<StatisticResultDoubleClickEventArgs> _ZifferDetailLinkClickHandler;
        private EventHandler<StatisticResultDoubleClickEventArgs> _DiagnosisDetailLinkClickHandler;
        private EventHandler<StatisticResultDoubleClickEventArgs> _PatientDetailLinkClickHandler;
        private EventHandler<StatisticResultDoubleClickEventArgs> _ScheinCreationDateLinkClickHandler;
        private EventHandler<StatisticResultDoubleClickEventArgs> _ApprovalDateLinkClickHandler;
        private EventHandler<StatisticResultChangedEventArgs> _StatisticResultChangedHandler;
        private EventHandler<ButtonStateChangedClickEventArgs> _DetailButtonStateChangedHandler;
        private EventHandler<ItemCountChangedEventArgs> _ItemCountChangedHandler;
        private EventHandler<ScheinAddedEventArgs> _ScheinAddedHandler;
        private EventHandler<ScheinDeletedEventArgs> _ScheinDeletedHandler;
        private EventHandler<ScheinUpdatedEventArgs> _ScheinUpdatedHandler;
        private EventHandler<StatisticResultDoubleClickEventArgs> _StatisticResultDoubleClickHandler;
        private EventHandler<PagingChangedEventArgs> _PagingChangedHandler;

        #endregion

        #region properties

        /// <summary>
        /// Exposes the paging control. It is null until InitializeControls has run.
        /// </summary>
        public StatisticResultCountControl CountControl
        {
            get
            {
                return _CountControl;
            }
        }

      
        
        /// <summary>
        /// The getter passes through to the list view. The setter first switches the paging control
        /// to the page that holds the matching result, so the selected row is on screen.
        /// </summary>
        public StatisticResultSelection StatisticResultSelection
        {
            get
            {
                return _StatisticResultListView.StatisticResultSelection;
            }
            set
            {
                // Each match of patient and schein id selects its page in turn, so when several
                // rows match, the page of the last one stays selected.
                for (int i = 0; i < _StatisticResultListView.StatisticResults.Length; i++)
                {
                    DailyStatisticResult statisticResult = _StatisticResultListView.StatisticResults[i];
                    if (statisticResult.Patient.PatientID == value.PatientId && statisticResult.Schein.ScheinId == value.ScheinId)
                    {
                        // Uses the bounds of the page shown now, for example start 20 and end 29
                        // give 10 rows. A match at index 37 then gives 37 / 10 = page 3. With 0 or
                        // fewer rows no page is chosen.
                        int pageRowCount = this._CountControl.PageEndIndex - this._CountControl.PageStartIndex + 1;
                        if (pageRowCount > 0)
                        {
                            int index = i / pageRowCount;
                            this._CountControl.SelectPage(index);
                        }
                    }
                }

                // The selection is applied after the page switch so the list can find the row on
                // the page now displayed.
                _StatisticResultListView.StatisticResultSelection = value;
            }
        }

        /// <summary>
        /// Setting this refreshes the list view and resets the total row count of the paging
        /// control.
        /// </summary>
        public DailyStatisticResult[] StatisticResults
        {
            get
            {
                return _StatisticResults;
            }
            set
            {
                _StatisticResults = value;
                _StatisticResultListView.StatisticResults = _StatisticResults;
                // A null array counts as zero rows instead of throwing.
                _CountControl.TotalRowCount = _StatisticResults == null ? 0 : _StatisticResults.Length;
            }
        }
         

        /// <summary>
        /// Null until InitializeControls creates the control. The resize handler checks for that
        /// case.
        /// </summary>
        public IvSearchCriteriaControl IvSearchCriteriaControl
        {
            get
            {
                return _IvSearchCriteriaControl;
            }
        }

        /// <summary>
        /// gets the pdf service
        /// </summary>
        protected IPdfHandlingService PdfService
        {
            get
            {
                // No null check here, so if the service is not registered, null is returned and
                // the lookup runs again on the next access.
                if (_PdfService == null)
                {
                    _PdfService = ServiceManager.GetService<IPdfHandlingService>();
                }
                return _PdfService;
            }
        }

        /// <summary>
        /// gets the practice fee service
        /// </summary>
        protected IPracticeFeeService PracticeFeeService
        {
            get
            {
                if (_PracticeFeeService == null)
                {
                    // Resolved once and cached. InitializeControls and OnClosed both use this
                    // property to attach and detach the PracticeFeeUpdated handler.
                    _PracticeFeeService = ServiceManager.GetService<IPracticeFeeService>();
                }
                return _PracticeFeeService;
            }
        }

        /// <summary>
        /// gets the schein service
        /// </summary>
        protected IScheinManagementService SmService
        {
            get
            {
                // Unlike the PDF and practice fee properties, a missing service throws here, so
                // InitializeControls and OnClosed fail at their SmService lines when it is not
                // registered.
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

        protected IPatientManagementService PatientManagementService
        {
            get
            {
                // Same lazy lookup as SmService: a missing service throws instead of returning
                // null.
                if (_PatientManagementService == null)
                {
                    _PatientManagementService = ServiceManager.GetService<IPatientManagementService>();

                    if (_PatientManagementService == null)
                    {
                        throw new Exception("PatientManagementService not found.");
                    }
                }

                return _PatientManagementService;
            }
        }

        /// <summary>
        /// SearchClicked
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool SearchClicked { get; set; }




        /// <summary>
        /// Forwards to the list view. The list view must exist, so this needs InitializeControls to
        /// have run.
        /// </summary>
        public void ListSelect()
        {
            _StatisticResultListView.ListSelect();
        }
        /// <summary>
        /// DataChanged
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool DataChanged { get; set; }
        #endregion

        #region constructors

        /// <summary>
        /// Creates only the designer panel and the UI service. The child controls stay null until
        /// InitializeControls, which is why the resize handler checks for an empty panel.
        /// </summary>
        public IvDailyStatisticView()
        {
            InitializeComponent();

            // Resolved here because OnShowUI and OnActivateView index it without a null check.
            _UIService = ServiceManager.GetService<IUIService>();
            
        }
        #endregion

        #region events
        /// <summary>
        /// gets called every time the form changes size, responsible for resizing components
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IvDailyStatisticView_ClientSizeChanged(object sender, EventArgs e)
        {
            // Nothing is resized until the controls exist. With 4 controls (detail hidden), the
            // list height is the view height minus the search, count and button heights minus
            // three margins. For example 600 - 120 - 30 - 30 - 3×6 = 402.
            if (ContentPanel == null || ContentPanel.Controls.Count == 0 || IvSearchCriteriaControl == null)
            {
                // unable to set the size on threading, the controls are added later...
            }
            else if (ContentPanel.Controls.Count == 4)
            {
                // 4 because the detail view is not active
                // no detail view
                _StatisticResultListView.Size = new Size(IvSearchCriteriaControl.Width,
                                                         Size.Height -
                                                         IvSearchCriteriaControl.Height -
                                                         _CountControl.Height - 
                                                         _DetailButtonControl.Height -
                                                         3 * Margin.Vertical);
            }
            else
            {
                // With the detail view present there are 5 controls. Its height and a fourth
                // margin are subtracted as well, for example 600 - 120 - 30 - 30 - 150 - 4×6 =
                // 246. The list width always follows the search criteria control.
                _StatisticResultListView.Size = new Size(IvSearchCriteriaControl.Width,
                                                         Size.Height -
                                                         IvSearchCriteriaControl.Height -
                                                         _CountControl.Height -
                                                         _DetailButtonControl.Height -
                                                         _DetailView.Height -
                                                         4 * Margin.Vertical);
            }
        }

        /// <summary>
        /// Keeps the list exactly as wide as the search criteria control.
        /// </summary>
        private void _GbSearchInput_SizeChanged(object sender, EventArgs e)
        {
            _StatisticResultListView.Width = IvSearchCriteriaControl.Width;
        }



        /// <summary>
        /// Builds the five ContentPanel rows top to bottom and attaches every handler that OnClosed
        /// later detaches. Call it once after construction and before the view is shown. Calling it
        /// again would add controls and subscriptions a second time.
        /// </summary>
        public void InitializeControls()
        {
            
                

            // kt control
            _IvSearchCriteriaControl = new IvSearchCriteriaControl(DisplayType.IvDailyStatistic);
            // Left and right anchors stretch the control across the single 100% column of
            // ContentPanel.
            _IvSearchCriteriaControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // Init runs before the control is added to the panel, and before its Handler is
            // subscribed to the KT service.
            _IvSearchCriteriaControl.Init();
            ContentPanel.Controls.Add(_IvSearchCriteriaControl, 0, 0);

            // register search result
            _IvSearchCriteriaControl.Handler = IvSearchCriteriaControl.Service_SearchFlyWindowResultValidated;
            // The handler is stored on the control so that OnClosed can unsubscribe the same
            // delegate from the KT service.
            ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated += _IvSearchCriteriaControl.Handler;

            // count control   
            _CountControl = new StatisticResultCountControl(true, false, string.Empty, DisplayType.All);
            _CountControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // Top and bottom margins are zeroed so the count control sits flush against the rows
            // above and below it.
            _CountControl.Margin = new Padding(_CountControl.Margin.Left, 0, _CountControl.Margin.Right, 0);
            _CountControl.BringToFront();
            ContentPanel.Controls.Add(_CountControl, 0, 1);
            // paging control events listener
            _PagingChangedHandler = new EventHandler<PagingChangedEventArgs>(CountControl_PagingChanged);
            // Attached before the list view exists. CountControl_PagingChanged returns early while
            // _StatisticResultListView is null, so a PagingChanged raised during setup is ignored.
            _CountControl.PagingChanged += _PagingChangedHandler;




            // Must run before MaxRowCount is assigned, otherwise the control would get the field's
            // default of 0 instead of the stored page size.
            LoadPagingMaxRowCount();
            _CountControl.MaxRowCount = _PagingMaxRowCount;

            // listview

            _StatisticResultListView = new IvLeistungsStatisticResultView(DisplayType.IvDailyStatistic);
            _StatisticResultListView.BringToFront();
            // Fill docking puts it in row 2, but the resize handler also sets its size explicitly
            // from the heights of the other rows.
            _StatisticResultListView.Dock = DockStyle.Fill;
            ContentPanel.Controls.Add(_StatisticResultListView, 0, 2);




            // Its caption starts as hide details because the detail view is added visible a few
            // lines below.
            _DetailButtonControl = new StatisticResultCountControl(false, true, SR.HideDetails, DisplayType.All);
            _DetailButtonControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _DetailButtonControl.BringToFront();
            _DetailButtonControl.Margin = new Padding(_DetailButtonControl.Margin.Left, 0, _DetailButtonControl.Margin.Right, 0);
            ContentPanel.Controls.Add(_DetailButtonControl, 0, 3);

            _DetailButtonStateChangedHandler = new EventHandler<ButtonStateChangedClickEventArgs>(DetailButtonControl_ButtonStateChanged);
            // The detail toggle removes or re-adds _DetailView and then recomputes the list
            // height.
            _DetailButtonControl.ButtonStateChanged += _DetailButtonStateChangedHandler;






            // Added visible in row 4, so ContentPanel holds 5 controls and the resize handler
            // starts in its five-control branch.
            _DetailView = new StatisticResultDetailView(DisplayType.IvDailyStatistic);
            _DetailView.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _DetailView.Margin = new Padding(_DetailView.Margin.Left, 0, _DetailView.Margin.Right, _DetailView.Margin.Bottom);
            _DetailView.BringToFront();
            ContentPanel.Controls.Add(_DetailView, 0, 4);

            // Six link events of the detail view are routed to handlers that open the patient, and
            // for some of them the schein management sub view.
            _ScheinDetailLinkClickHandler = new EventHandler<StatisticResultDoubleClickEventArgs>(DetailView_ScheinDetailLinkClicked);
            _DetailView.ScheinDetailsLinkClicked += _ScheinDetailLinkClickHandler;
            _ZifferDetailLinkClickHandler = new EventHandler<StatisticResultDoubleClickEventArgs>(DetailView_ZifferDetailLinkClicked);
            _DetailView.ZifferDetailsLinkClicked += _ZifferDetailLinkClickHandler;
            _DiagnosisDetailLinkClickHandler = new EventHandler<StatisticResultDoubleClickEventArgs>(DetailView_DiagnosisDetailLinkClicked);
            _DetailView.DiagnosisDetailsLinkClicked += _DiagnosisDetailLinkClickHandler;
            _PatientDetailLinkClickHandler = new EventHandler<StatisticResultDoubleClickEventArgs>(DetailView_PatientDetailLinkClicked);
            _DetailView.PatientDetailsLinkClicked += _PatientDetailLinkClickHandler;
            _ScheinCreationDateLinkClickHandler = new EventHandler<StatisticResultDoubleClickEventArgs>(DetailView_ScheinCreationDateLinkClicked);
            _DetailView.ScheinCreationDateLinkClicked += _ScheinCreationDateLinkClickHandler;
            _ApprovalDateLinkClickHandler=new EventHandler<StatisticResultDoubleClickEventArgs>(DetailView_ApprovalDateLinkClicked);
            _DetailView.ApprovalDateLinkClicked += _ApprovalDateLinkClickHandler;
            



            // statistic result view active item changed
            _StatisticResultChangedHandler = new EventHandler<StatisticResultChangedEventArgs>(StatisticResult_StatisticResultChanged);
            // A selection change updates the detail view and re-checks whether the print commands
            // should be enabled.
            _StatisticResultListView.StatisticResultChanged += _StatisticResultChangedHandler;

            // statistic result view item count changed
            _ItemCountChangedHandler = new EventHandler<ItemCountChangedEventArgs>(StatisticResult_ItemCountChanged);
            // Keeps the count shown by the paging control in step with the number of rows in the
            // list.
            _StatisticResultListView.ItemCountChanged += _ItemCountChangedHandler;

            // statistic result double click
            _StatisticResultDoubleClickHandler = new EventHandler<StatisticResultDoubleClickEventArgs>(StatisticResult_StatisticResultDoubleClick);
            _StatisticResultListView.StatisticResultDoubleClick += _StatisticResultDoubleClickHandler;


            _ScheinAddedHandler = new EventHandler<ScheinAddedEventArgs>(ScheinService_ScheinAdded);
            // These three schein events, together with the practice fee and patient updates, only
            // mark the data as changed. RefreshData then decides whether to search again.
            SmService.ScheinAdded += _ScheinAddedHandler;

            _ScheinUpdatedHandler = new EventHandler<ScheinUpdatedEventArgs>(ScheinService_ScheinUpdated);
            SmService.ScheinUpdated += _ScheinUpdatedHandler;

            _ScheinDeletedHandler = new EventHandler<ScheinDeletedEventArgs>(ScheinService_ScheinDeleted);
            SmService.ScheinDeleted += _ScheinDeletedHandler;

            // New delegates are created here, and OnClosed removes new delegates for the same
            // method and target. Delegate equality matches these, so the removal works.
            PracticeFeeService.PracticeFeeUpdated += new EventHandler<PracticeFeeEventArgs>(PracticeFeeService_PracticeFeeUpdated);
            PatientManagementService.PatientUpdated += new EventHandler<PatientUpdatedEventArgs>(PatientManagementService_PatientUpdated);

        }

        /// <summary>
        /// Like the schein and practice fee handlers below, this only sets DataChanged. No reload
        /// happens until RefreshData is called with a search already made.
        /// </summary>
        private void PatientManagementService_PatientUpdated(object sender, PatientUpdatedEventArgs e)
        {
            DataChanged = true;
        }

        private void ScheinService_ScheinDeleted(object sender, ScheinDeletedEventArgs e)
        {
            DataChanged = true;
        }

        private void ScheinService_ScheinAdded(object sender, ScheinAddedEventArgs e)
        {
            DataChanged = true;
        }

        

        private void PracticeFeeService_PracticeFeeUpdated(object sender, PracticeFeeEventArgs e)
        {
            DataChanged = true;
        }

        private void ScheinService_ScheinUpdated(object sender, ScheinUpdatedEventArgs e)
        {
            DataChanged = true;
        }
        
        /// <summary>
        /// Show adds the detail view back into column 0, row 4, and Hide removes it, so the panel
        /// holds 5 or 4 controls. The resize handler is called directly because that count picks
        /// its height formula.
        /// </summary>
        private void DetailButtonControl_ButtonStateChanged(object sender, ButtonStateChangedClickEventArgs e)
        {
            switch (e.DetailButtonState)
            {
                case ButtonStateChangedClickEventArgs.ButtonState.Show:
                    ContentPanel.Controls.Add(_DetailView, 0, 4);
                    break;
                case ButtonStateChangedClickEventArgs.ButtonState.Hide:
                    ContentPanel.Controls.Remove(_DetailView);
                    break;
            }
            IvDailyStatisticView_ClientSizeChanged(null, EventArgs.Empty);
        }
        /// <summary>
        /// Audits the IvSchein through the HausarztPlus service and routes to the handler that
        /// matches the first error field it recognises. If there is no service, no error, or no
        /// known field prefix, the ziffer handler at the end runs.
        /// </summary>
        private void DetailView_ScheinDetailLinkClicked(object sender, StatisticResultDoubleClickEventArgs e)
        {
            DailyStatisticDocument statisticDocument = Document as DailyStatisticDocument;
            if (statisticDocument == null) return;

            // Results whose schein is not an IvSchein are ignored entirely, not even the ziffer
            // handler runs.
            if (!(e.DailyStatisticResult.Schein is IvSchein)) return;

            // processing audits
            IHausarztPlusService hausarztPlusservice = ServiceManager.GetService<IHausarztPlusService>();
            if (hausarztPlusservice != null)
            {
                // Each log may hold several audit results. Only logs with HasErrors are scanned,
                // and the first result that matches a prefix decides the action and ends the
                // method.
                List<AuditResultLog> logs = hausarztPlusservice.ProcessScheinAudit((IvSchein)e.DailyStatisticResult.Schein, AccountingType.Ifl, this);
                foreach (AuditResultLog log in logs)
                {
                    if (log.HasErrors)
                    {
                        // iterating through all audit results
                        foreach (AuditResult result in log.AuditResults)
                        {
                            // Results with no field name or a Leistung prefix are skipped, so they
                            // never decide the action and scanning moves on to the next result.
                            if (string.IsNullOrEmpty(result.FieldName) ||
                                result.FieldName.StartsWith("Leistung"))
                                continue;

                            // These two prefixes and Patient are matched with the current culture
                            // and case sensitivity. The Diagnose, CanBeAssignedToShein and
                            // Praxisgebuehr checks below ignore case.
                            if (result.FieldName.StartsWith("Versicherungsnachweis") ||
                                result.FieldName.StartsWith("schein"))
                            {
                                // quarter changed
                                if (e.DailyStatisticResult.Schein.FK4101 == SmService.GetCurrentQuarter())
                                {
                                    // current quarter
                                    statisticDocument.OpenPatient(StatisticResults, e.DailyStatisticResult, "PatientMainView");
                                    return;
                                }

                                // not the current quarter, no AG code needs to be changed
                                DetailView_ZifferDetailLinkClicked(sender, e);
                                return;
                            }

                            // Patient field errors open the patient main view and stop there.
                            if (result.FieldName.StartsWith("Patient"))
                            {
                                // add, update or delete patient participation
                                statisticDocument.OpenPatient(StatisticResults, e.DailyStatisticResult, "PatientMainView");
                                return;
                            }

                            // Diagnosis related errors reuse the diagnosis link handler, which
                            // opens the patient and marks this schein as the patient's current
                            // one.
                            if (result.FieldName.StartsWith("Diagnose", StringComparison.InvariantCultureIgnoreCase) ||
                                result.FieldName.StartsWith("CanBeAssignedToShein", StringComparison.InvariantCultureIgnoreCase))
                            {
                                DetailView_DiagnosisDetailLinkClicked(sender, e);
                                return;
                            }

                            // A fee dialog is shown only if the patient opened. An existing fee
                            // for the schein gets the update dialog, otherwise a new fee is
                            // created for the patient and schein.
                            if (result.FieldName.StartsWith("Praxisgebuehr", StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (statisticDocument.OpenPatient(StatisticResults, e.DailyStatisticResult, "PatientMainView"))
                                {
                                    IPracticeFeeService practiceFeeService = ServiceManager.GetService<IPracticeFeeService>();

                                    PracticeFee fee = practiceFeeService.GetPracticeFeeForSchein(e.DailyStatisticResult.Schein.ScheinId, this);
                                    if (fee != null)
                                    {
                                        practiceFeeService.GetUpdatePracticeFeeDialog(fee);
                                    }
                                    else
                                    {
                                        practiceFeeService.CreateNewPracticeFee(e.DailyStatisticResult.Patient,
                                            e.DailyStatisticResult.Schein, this);
                                    }
                                }

                                return;
                            }
                        }
                    }
                }
            }
            // Reached when auditing produced no routable error, including when the HausarztPlus
            // service is missing.
            DetailView_ZifferDetailLinkClicked(sender, e);
        }

        /// <summary>
        /// Opens the patient with the KeyPhr target. On success it makes sure the schein management
        /// sub view exists in the active child window, activates it and shows the schein edit form
        /// modally.
        /// </summary>
        private void DetailView_ZifferDetailLinkClicked(object sender, StatisticResultDoubleClickEventArgs e)
        {
            IScheinManagementService service = ServiceManager.GetService<IScheinManagementService>();
            if (service == null) return;

            // klick event is called if the user clicks on 'Bitte ueberpruefen'
            DailyStatisticDocument statisticDocument = Document as DailyStatisticDocument;
            if (statisticDocument != null)
            {
                // Nothing opens if OpenPatient returns false, and nothing happens if the view has
                // no DailyStatisticDocument.
                if (statisticDocument.OpenPatient(StatisticResults, e.DailyStatisticResult, "KeyPhr"))
                {
                    // open *special* schein sub view
                    if (!AppRuntime.LayoutManager.ActiveChildWindow.Views.ContainsKey(service.ScheinManagementSubViewDefaultKey))
                    {
                        // If the service gives no sub view, the method returns before activating
                        // anything or showing the form.
                        SubView subView = service.GetScheinManagementSubView(e.DailyStatisticResult.Patient.PatientID);
                        if (subView == null) return;

                        AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(service.ScheinManagementSubViewDefaultKey, subView, SR.ScheinManagementCaption);
                    }

                    // The using block disposes the edit form after ShowDialog returns.
                    AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(service.ScheinManagementSubViewDefaultKey);
                    using (Form scheinForm = service.GetEditScheinForm(e.DailyStatisticResult.Schein)) scheinForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the patient with the KeyPhr target. On success it stores the result's schein under
        /// its PatientId in SmService's CurrentScheinByPatientID, replacing any earlier entry for
        /// that patient.
        /// </summary>
        private void DetailView_DiagnosisDetailLinkClicked(object sender, StatisticResultDoubleClickEventArgs e)
        {
            DailyStatisticDocument statisticDocument = Document as DailyStatisticDocument;
            if (statisticDocument != null)
            {
                if (statisticDocument.OpenPatient(StatisticResults, e.DailyStatisticResult, "KeyPhr"))
                {
                    SmService.CurrentScheinByPatientID[e.DailyStatisticResult.Schein.PatientId] = e.DailyStatisticResult.Schein;
                }
            }
        }

        /// <summary>
        /// Unlike the other handlers, this passes the document's own StatisticResults instead of
        /// this view's array.
        /// </summary>
        private void DetailView_PatientDetailLinkClicked(object sender, StatisticResultDoubleClickEventArgs e)
        {
            DailyStatisticDocument statisticDocument = Document as DailyStatisticDocument;
            if (statisticDocument != null)
                statisticDocument.OpenPatient(statisticDocument.StatisticResults, e.DailyStatisticResult, "PatientMainView");
        }

        /// <summary>
        /// Follows the same path as the ziffer link: open the patient with KeyPhr, ensure and
        /// activate the schein management sub view, then edit the schein modally.
        /// </summary>
        private void DetailView_ScheinCreationDateLinkClicked(object sender, StatisticResultDoubleClickEventArgs e)
        {
            IScheinManagementService service = ServiceManager.GetService<IScheinManagementService>();
            if (service == null) return;

            DailyStatisticDocument statisticDocument = Document as DailyStatisticDocument;
            if (statisticDocument != null)
            {
                if (statisticDocument.OpenPatient(StatisticResults, e.DailyStatisticResult, "KeyPhr"))
                {
                    // open *special* schein sub view
                    if (!AppRuntime.LayoutManager.ActiveChildWindow.Views.ContainsKey(service.ScheinManagementSubViewDefaultKey))
                    {
                        SubView subView = service.GetScheinManagementSubView(e.DailyStatisticResult.Patient.PatientID);
                        if (subView == null) return;

                        AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(service.ScheinManagementSubViewDefaultKey, subView, SR.ScheinManagementCaption);
                    }

                    AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(service.ScheinManagementSubViewDefaultKey);
                    using (Form scheinForm = service.GetEditScheinForm(e.DailyStatisticResult.Schein)) scheinForm.ShowDialog();
                }
            }
        }
        

        /// <summary>
        /// Opens the patient main view. The schein management sub view and the edit form follow
        /// only when the schein's FK4101 differs from the current quarter from GetCurrentQuarter.
        /// </summary>
        private void DetailView_ApprovalDateLinkClicked(object sender, StatisticResultDoubleClickEventArgs e)
        {
            IScheinManagementService service = ServiceManager.GetService<IScheinManagementService>();
            DailyStatisticDocument statisticDocument = Document as DailyStatisticDocument;
            if (statisticDocument != null)
            {
                if (statisticDocument.OpenPatient(StatisticResults, e.DailyStatisticResult, "PatientMainView"))
                {
                    if (e.DailyStatisticResult.Schein.FK4101 != service.GetCurrentQuarter())
                    {
                        //Open Schein Management
                        if (!AppRuntime.LayoutManager.ActiveChildWindow.Views.ContainsKey(service.ScheinManagementSubViewDefaultKey))
                        {
                            SubView subView = service.GetScheinManagementSubView(e.DailyStatisticResult.Patient.PatientID);
                            if (subView == null) return;

                            AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(service.ScheinManagementSubViewDefaultKey, subView, SR.ScheinManagementCaption);
                        }

                        AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(service.ScheinManagementSubViewDefaultKey);
                        using (Form scheinForm = service.GetEditScheinForm(e.DailyStatisticResult.Schein)) scheinForm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// The detail view always shows the row the list reports as active.
        /// </summary>
        private void StatisticResult_StatisticResultChanged(object sender, StatisticResultChangedEventArgs e)
        {
            _DetailView.StatisticResult = e.DailyStatisticResult;

            SyncronizePrintButtons();
        }

        /// <summary>
        /// Only the displayed count changes. The total row count comes from the StatisticResults
        /// setter.
        /// </summary>
        private void StatisticResult_ItemCountChanged(object sender, ItemCountChangedEventArgs e)
        {
            _CountControl.StatisticResultCount = e.ItemCount;

        }

        /// <summary>
        /// A double-clicked row opens the patient main view, then the schein management sub view
        /// and the schein edit form, the same way as the ziffer link.
        /// </summary>
        private void StatisticResult_StatisticResultDoubleClick(object sender,
            StatisticResultDoubleClickEventArgs e)
        {
            IScheinManagementService service = ServiceManager.GetService<IScheinManagementService>();
            DailyStatisticDocument statisticDocument = Document as DailyStatisticDocument;
            if (statisticDocument != null)
            {
                if (statisticDocument.OpenPatient(StatisticResults, e.DailyStatisticResult, "PatientMainView"))
                {
                    // open schein
                    if (!AppRuntime.LayoutManager.ActiveChildWindow.Views.ContainsKey(service.ScheinManagementSubViewDefaultKey))
                    {
                        SubView subView = service.GetScheinManagementSubView(e.DailyStatisticResult.Patient.PatientID);
                        if (subView == null) return;

                        AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(service.ScheinManagementSubViewDefaultKey, subView, SR.ScheinManagementCaption);
                    }

                    AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(service.ScheinManagementSubViewDefaultKey);
                    using (Form scheinForm = service.GetEditScheinForm(e.DailyStatisticResult.Schein)) scheinForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Passes the new page range to the list. It stores the page size only when it changes, so
        /// moving between pages does not write properties.
        /// </summary>
        private void CountControl_PagingChanged(object sender, PagingChangedEventArgs e)
        {
            if (_StatisticResultListView == null)
            {
                return;
            }

            // The pair holds the start index as key and the end index as value, which is the form
            // the list view's PagingIndex takes.
            KeyValuePair<int, int> pagingIndex = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);
            _StatisticResultListView.PagingIndex = pagingIndex;


            if (_PagingMaxRowCount != e.RowCountPerPage)
            {
                _PagingMaxRowCount = e.RowCountPerPage;
                SavePagingMaxRowCount();
            }
        }

        /// <summary>
        /// Detaches every handler attached in InitializeControls, so services that outlive this
        /// view stop calling into it, then disposes or clears the child controls before the base
        /// close.
        /// </summary>
        protected override void OnClosed(FormClosedEventArgs e)
        {
            // kt event
            ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated -= _IvSearchCriteriaControl.Handler;

            // The stored delegate fields are removed, the same instances that were added in
            // InitializeControls.
            _DetailView.ScheinDetailsLinkClicked -= _ScheinDetailLinkClickHandler;
            _DetailView.ZifferDetailsLinkClicked -= _ZifferDetailLinkClickHandler;
            _DetailView.DiagnosisDetailsLinkClicked -= _DiagnosisDetailLinkClickHandler;
            _DetailView.PatientDetailsLinkClicked -= _PatientDetailLinkClickHandler;
            _DetailView.ScheinCreationDateLinkClicked -= _ScheinCreationDateLinkClickHandler;
            _DetailView.ApprovalDateLinkClicked -= _ApprovalDateLinkClickHandler;

            _StatisticResultListView.StatisticResultChanged -= _StatisticResultChangedHandler;
            _StatisticResultListView.ItemCountChanged -= _ItemCountChangedHandler;
            _StatisticResultListView.StatisticResultDoubleClick -= _StatisticResultDoubleClickHandler;

            _DetailButtonControl.ButtonStateChanged -= _DetailButtonStateChangedHandler;
            _CountControl.PagingChanged -= _PagingChangedHandler;

            SmService.ScheinAdded -= _ScheinAddedHandler;
            SmService.ScheinUpdated -= _ScheinUpdatedHandler;
            SmService.ScheinDeleted -= _ScheinDeletedHandler;

            // Resolving these properties here throws if the services are missing, as in
            // InitializeControls.
            PracticeFeeService.PracticeFeeUpdated -= new EventHandler<PracticeFeeEventArgs>(PracticeFeeService_PracticeFeeUpdated);
            PatientManagementService.PatientUpdated -= new EventHandler<PatientUpdatedEventArgs>(PatientManagementService_PatientUpdated);

            // add controls to free their resources
            if (_IvSearchCriteriaControl != null)
            {
                // The search control and list view are only dereferenced, while the detail view
                // and both count controls are disposed.
                _IvSearchCriteriaControl = null;
            }

            if (_DetailView != null)
            {
                _DetailView.Dispose();
            }

            if (_StatisticResultListView != null)
            {
                _StatisticResultListView = null;
            }

            if (_CountControl != null)
            {
                _CountControl.Dispose();
            }
            if (_DetailButtonControl != null)
            {
                _DetailButtonControl.Dispose();
            }

            base.OnClosed(e);
        }


        #endregion

        #region MethodView overwrite
        /// <summary>
        /// Each time the UI is shown, this enables the cancel command, sets the document title to
        /// the IV statistic caption and registers the three print handlers with the print helper.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            DailyStatisticDocument statisticDocument = Document as DailyStatisticDocument;

            _UIService["Patient.RootData.Cancel"].Enabled = true;

            // The title is set only when the document is a DailyStatisticDocument.
            if (statisticDocument != null) statisticDocument.ForceUpdateTitle(SR.IvStatisticView);

            _PrintHelper.RegisterPrintEventHandler(OnPrintClick, false, true);
            _PrintHelper.RegisterPrintPreviewEventHandler(OnPrintPreviewClick, false, true);
            _PrintHelper.RegisterPrintSettingsEventHandler(OnPrintSettingsClick, false, true);
        }
        #endregion

        #region SubView overwrite

        /// <summary>
        /// Once rendering is finished, the print commands are synced and focus goes to the search
        /// control's start button.
        /// </summary>
        public override void OnRenderComplete(EventArgs e)
        {
            base.OnRenderComplete(e);

            SyncronizePrintButtons();
            _IvSearchCriteriaControl.SelectStartButton();
        }
        #endregion

        /// <summary>
        /// Print, preview and settings are enabled only when there are results, and only when the
        /// active sub view of the active child window is of this view's type.
        /// </summary>
        private void SyncronizePrintButtons()
        {
            if (!Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.GetType().Equals(GetType())) return;

            // For example a null array or 0 results disables all three commands, while 5 results
            // enables them.
            bool enablePrint = _StatisticResults != null && _StatisticResults.Length > 0 ? true : false;
            _PrintHelper.PrintCommand.Enabled = enablePrint;
            _PrintHelper.PrintPreviewCommand.Enabled = enablePrint;
            _PrintHelper.PrintSettingsCommand.Enabled = enablePrint;
        }

        /// <summary>
        /// Reruns the search through the criteria control only after a search has been made and a
        /// service event has set DataChanged since then.
        /// </summary>
        internal void RefreshData()
        {
            if (_IvSearchCriteriaControl != null && SearchClicked && DataChanged)
            {
                _IvSearchCriteriaControl.RefreshData(this);
            }
        }

        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);
        }

        /// <summary>
        /// Activation enables the cancel, print and preview commands and shows preview and
        /// settings. Deactivation disables print and preview again.
        /// </summary>
        protected override void OnActivateView(EventArgs e)
        {
            base.OnActivateView(e);

            _UIService["Patient.RootData.Cancel"].Enabled = true;
            _UIService["CPV.Print"].Enabled = true;
            _UIService["CPV.Preview"].Enabled = true;
            _UIService["CPV.Preview"].Visible = true;
            _UIService["CPV.Settings"].Visible = true;
        }

        protected override void OnDeactivateView(System.ComponentModel.CancelEventArgs e)
        {
            base.OnDeactivateView(e);

            _UIService["CPV.Print"].Enabled = false;
            _UIService["CPV.Preview"].Enabled = false;
        }

        /// <summary>
        /// Builds a central print item keyed by the daily statistic service's id, then asks the
        /// print service to create settings for it.
        /// </summary>
        internal ProfileSettingsResult GetPrintSettings(string documentType, string documentVersion, string documentName, long documentId)
        {
            IPrintService printService = ServiceManager.GetService<IPrintService>();
            IDailyStatisticService dailyStatisticService = ServiceManager.GetService<IDailyStatisticService>();
            CentralPrintItem pitem = new CentralPrintItem(dailyStatisticService.ServiceID.ToString(), documentId, documentName);
            pitem.DocumentType = documentType;
            pitem.DocumentVersion = documentVersion;

            return printService.CreatePrintSettings(pitem);
        }

        // Print Doc
        internal void OnPrintClick(object sender, CommandEventArgs e)
        {
            PrintControlList(PrintType.Print);
        }

        /// <summary>
        /// Builds one table per care provider group. Each table is sorted by the list's current
        /// sort columns, rendered to PDF bytes, and previewed or printed according to printType.
        /// </summary>
        private void PrintControlList(PrintType printType)
        {

            SortedList<string, DataTable> ControlList = FetchStatisticList();
            if (ControlList == null || ControlList.Count == 0) return;
            // Print never asks a question, so it always goes ahead unless there is nothing to
            // print.
            DialogResult result = DialogResult.Yes;


            // Preview and settings ask first when more than one group exists. For example 3 groups
            // show the question with 3, and answering No, the default button, prints nothing.
            if ((printType == PrintType.Preview || printType == PrintType.Settings) && ControlList.Count > 1)
            {

                result = MessageBox.Show(this, string.Format(SR.ControlListPreviewQuestion, ControlList.Count), SR.PrintPreviewQuestionCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }

            if (result == DialogResult.Yes)
            {
                foreach (string key in ControlList.Keys)
                {
                    DataTable dis = ControlList[key];

                    // The sort columns are read again for each group, and the table is sorted only
                    // if at least one column is sorted.
                    SortData[] sortData = _StatisticResultListView.GetSortedColumnNames();
                    if (sortData.Length > 0)
                    {
                        dis = SortData.SortDataTable(dis, sortData);
                    }

                    CostCenterBase costCenter = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();

                    // The selected cost center's text and the group key are passed to the printed
                    // document.
                    ControlListPrintDocument cldoc = new ControlListPrintDocument(dis, costCenter.ToString(), key, true, true);
                    byte[] data = cldoc.Print();
                    // The file name joins the control list caption and the group key, passed
                    // through CorrectFileName.
                    string fileName = PdfTextPrintDocument.CorrectFileName(string.Format("{0}_{1}", SR.ControlList_Caption, key));
                    switch (printType)
                    {
                        case PrintType.Preview:

                            // Preview opens the bytes in a viewer and sends nothing to a printer.
                            PdfService.ShowPDFInAnyViewer(data, fileName, false);

                            break;
                        case PrintType.Print:

                            // Print and Settings call the same Print method and differ only in the
                            // third argument, which is true for Settings.
                            PdfService.Print(data, true, false, fileName);

                            break;
                        case PrintType.Settings:

                            PdfService.Print(data, true, true, fileName);

                            break;
                        default:
                            break;
                    }


                }
            }
        }




        internal void OnPrintSettingsClick(object sender, CommandEventArgs e)
        {
            PrintControlList(PrintType.Settings);
        }

        internal void OnPrintPreviewClick(object sender, CommandEventArgs e)
        {
            PrintControlList(PrintType.Preview);
        }

        /// <summary>
        /// Groups the list's DataSource rows by care provider label into a SortedList, so groups
        /// come out in key order. Returns null when there is no DataSource and an empty list when
        /// it has no rows.
        /// </summary>
        private SortedList<string, DataTable> FetchStatisticList()
        {

            SortedList<string, DataTable> printList = new SortedList<string, DataTable>();
            DataTable printObj = _StatisticResultListView.DataSource;
            if (printObj == null)
            {
                return null;
            }
            foreach (DataRow r in printObj.Rows)
            {
                string careProvOrder = String.Empty;
                // Every row must hold a DailyStatisticResult in its Result column, otherwise the
                // cast throws.
                DailyStatisticResult result = (DailyStatisticResult)r["Result"];
                // Rows whose schein is not an IvSchein keep the initial key, so they all fall into
                // one shared group.
                if (result.Schein is IvSchein)
                {
                    IvSchein ivschein = (IvSchein)result.Schein;

                    long careProvID = ivschein.PatientParticipation.CareProviderId;


                    // The care provider is looked up by the participation's id, and the label's
                    // format depends on its HAEV_IstMitglied flag.
                    CareProvider cp = CareProvider.FindByID(careProvID);
                    if (cp.HAEV_IstMitglied)
                    {
                        careProvOrder = cp.ToString("t F L (H)");
                    }
                    else
                    {
                        careProvOrder = cp.ToString("t F L");
                    }

                }
                DataTable dt;
                // The first row for a provider creates that provider's table with nine columns.
                // Later rows for the same provider reuse it.
                if (!printList.ContainsKey(careProvOrder))
                {
                    dt = new DataTable("Statistics");
                    DataColumn dc = new DataColumn("Attention");
                    dc.DataType = typeof(StatusImage);
                    dc.Caption = SR.CaptionAttention;

                    dt.Columns.Add(dc);
                    DataColumn dc2 = new DataColumn("Number");
                    dc2.Caption = SR.CaptionNumber;

                    dt.Columns.Add(dc2);
                    DataColumn dc3 = new DataColumn("Name");
                    dc3.Caption = SR.CaptionName;

                    dt.Columns.Add(dc3);
                    DataColumn dc4 = new DataColumn("FirstName");
                    dc4.Caption = SR.CaptionFirstName;

                    dt.Columns.Add(dc4);
                    DataColumn dc5 = new DataColumn("BirthDate");
                    dc5.Caption = SR.CaptionBirthDate;

                    dt.Columns.Add(dc5);
                    DataColumn dc6 = new DataColumn("ScheinCreationDate");
                    dc6.Caption = SR.CaptionScheinCreationDate;

                    dt.Columns.Add(dc6);
                    DataColumn dc7 = new DataColumn("Schein");
                    dc7.Caption = SR.CaptionSchein;

                    dt.Columns.Add(dc7);
                    DataColumn dc8 = new DataColumn("Error");
                    dc8.Caption = SR.Errors;
                    dt.Columns.Add(dc8);

                    DataColumn dc9 = new DataColumn("State");
                    dc9.Caption = SR.CaptionState;
                    dt.Columns.Add(dc9);


                    printList.Add(careProvOrder, dt);
                }
                else
                {
                    dt = printList[careProvOrder];
                }

                DataRow row = dt.NewRow();

                string attentionMsg = r["Attention"].ToString();
                // The status is built with true when the row has no attention text.
                StatusImage isOk = new StatusImage((String.IsNullOrEmpty(attentionMsg)), true);

                row["Attention"] = isOk;
                row["Number"] = r["Number"];
                row["Name"] = r["Name"];
                row["FirstName"] = r["FirstName"];
                row["BirthDate"] = r["BirthDate"];
                // The value is converted with Convert.ToDateTime and written as a short date
                // string in the current culture.
                row["ScheinCreationDate"] = Convert.ToDateTime(r["ScheinCreationDate"]).ToShortDateString();
                // SmService's short description of the schein type, not the raw schein, fills the
                // Schein column.
                row["Schein"] = SmService.GetScheinTypeDescriptionShort(result.Schein);
                row["Error"] = r["Error"];
                row["State"] = r["State"];

                dt.Rows.Add(row);
            }
            return printList;
        }

        /// <summary>
        /// Writes the page size into the current user's property container at the path derived from
        /// the view key. It throws when no container is returned.
        /// </summary>
        private void SavePagingMaxRowCount()
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID,
                UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_IvDailyStatisticViewKey)), false);

            if (pc == null) throw new ArgumentNullException("pc");

            pc.SetInt32(_PagingKey, _PagingMaxRowCount);
            AppRuntime.PropertyService.SaveProperties(pc);
        }


        /// <summary>
        /// Sets the same state as the StatisticResults setter, but through the list view's
        /// no-refresh setter, so the list does not reload.
        /// </summary>
        public void SetStatisticResultsNoRefresh(DailyStatisticResult[] statisticResults)
        {
            _StatisticResults = statisticResults;
            _StatisticResultListView.SetStatisticResultsNoRefresh(statisticResults);
            _CountControl.TotalRowCount = _StatisticResults == null ? 0 : _StatisticResults.Length;
        }



        /// <summary>
        /// Called from InitializeControls before the page size is given to the paging control.
        /// </summary>
        private void LoadPagingMaxRowCount()
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID,
                UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_IvDailyStatisticViewKey)), false);

            if (pc == null) throw new ArgumentNullException("pc");

            // Falls back to 10 rows per page when nothing is stored.
            _PagingMaxRowCount = pc.GetInt32(UncPathHelper.ExtractKey(_PagingKey), 10);
        }
    }
}
