/*
 * Builds a daily overview screen from five controls stacked in the rows of one table layout panel:
 * search criteria (row 0), a count and paging bar (row 1), the result list (row 2), a second
 * button bar (row 3) and a details panel (row 4). After the constructor, InitializeControls must
 * be called; it creates the controls, loads the stored page size, attaches handlers and then
 * starts the search. Schein and patient change events are passed to the search criteria control,
 * which refreshes that patient's statistic. A hard schein delete instead removes the row locally
 * through the StatisticResults setter. The hide and show buttons add or remove panels and then
 * resize the list from the number of controls present. OnClosed detaches the same delegate
 * instances that were attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Accounting.DailyStatistic.Events;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    /// <summary>
    /// The document view to display the DailySatistic
    /// DailyOverview is from the main client, DailyStatistic is for the DailyStatistic Only
    /// </summary>
    [ToolboxItem(false)]
    public class DailyOverviewView : SubView
    {
        #region Definition

        #region Private Variables

        /// <summary>
        /// Row 1 bar. It receives the total and visible row counts, and its PagingChanged and
        /// ButtonStateChanged events drive paging and the showing or hiding of panels.
        /// </summary>
        private StatisticResultCountControl _CountControl;

        /// <summary>
        /// Row 3 bar, used only for its ButtonStateChanged event, which shares one handler with
        /// _CountControl.
        /// </summary>
        private StatisticResultCountControl _DetailButtonControl;

        /// <summary>
        /// Row 4 panel, filled from the list's StatisticResultChanged event.
        /// </summary>
        private DailyOverviewDetailsControl _DailyOverviewDetailsCOntrol;

        /// <summary>
        /// Row 0 panel, removed and re-added by the hide and show buttons.
        /// </summary>
        private SearchCriteriaControl _SearchCriteriaControl;

        /// <summary>
        /// Row 2 list. It is never removed from the panel, and only its height is recomputed when
        /// the layout changes.
        /// </summary>
        private StatisticResultListView _StatisticResultListView;

        /// <summary>
        /// ExtractPath of this key is turned into a DBS UNC path that, together with the current
        /// user's ID, selects the property container for the page size.
        /// </summary>
        private string _DailyOverviewViewKey = "/System/DailyStatistic/DailyOverviewView/";
        /// <summary>
        /// Property name under which the rows-per-page value is stored.
        /// </summary>
        private string _PagingKey = "PagingRowCount";

        /// <summary>
        /// Kept in step with the list view only through the StatisticResults setter, which
        /// ScheinService_ScheinDeleted also uses.
        /// </summary>
        private DailyStatisticResult[] _StatisticResults;

        /// <summary>
        /// _SmService is resolved lazily through SmService, and _PmService in the constructor; both
        /// are cleared in OnClosed.
        /// </summary>
        private IScheinManagementService _SmService;
        private IPatientManagementService _PmService;

        /// <summary>
        /// Rows per page. It is loaded with a default of 10 and saved again whenever the paging bar
        /// reports a different value.
        /// </summary>
        private int _PagingMaxRowCount;

        #endregion

        #region Protected Properties

        /// <summary>
        /// Resolves the service on first use and throws if it is not registered; after OnClosed
        /// clears the field, the next access resolves it again.
        /// </summary>
        protected IScheinManagementService SmService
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

        #endregion

        #region Public Properties

        /// <summary>
        /// Contains the data to be displayed
        /// </summary>
        public DailyStatisticResult[] StatisticResults
        {
            get
            {
                return _StatisticResults;
            }
            set
            {
                // Callers must pass a non-null array, because the total count reads value.Length
                // after the list view has already received it.
                _StatisticResults = value;
                _StatisticResultListView.StatisticResults = _StatisticResults;
                _CountControl.TotalRowCount = value.Length;
            }
        }

        public SearchCriteriaControl SearchCriteriaControl
        {
            get
            {
                return _SearchCriteriaControl;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Each handler is kept in a field so that OnClosed can detach the exact delegate instance
        /// that InitializeControls attached.
        /// </summary>
        private EventHandler<ScheinAddedEventArgs> _ScheinAddedHandler;
        private EventHandler<ScheinDeletedEventArgs> _ScheinDeletedHandler;
        private EventHandler<ScheinUpdatedEventArgs> _ScheinUpdatedHandler;
        private EventHandler<StatisticResultChangedEventArgs> _StatisticResultChangedHandler;
        private EventHandler<ItemCountChangedEventArgs> _ItemCountChangedHandler;
        private EventHandler<ButtonStateChangedClickEventArgs> _DetailButtonStateChangedHandler;
        private EventHandler<StatisticResultDoubleClickEventArgs> _StatisticResultDoubleClickHandler;
        private EventHandler<PatientUpdatedEventArgs> _PatientUpdatedHandler;
        private EventHandler<PagingChangedEventArgs> _PagingChangedHandler;

        #endregion

        #endregion

        #region Initialize / Shutdown

        /// <summary>
        /// Only ContentPanel exists after construction; the child controls, which SizeChanged and
        /// the handlers rely on, are created in InitializeControls.
        /// </summary>
        public DailyOverviewView()
        {
            InitializeComponent();

            _PmService = ServiceManager.GetService<IPatientManagementService>();
        }

        /// <summary>
        /// Create the contents of the view
        /// </summary>
        public void InitializeControls()
        {
            _SearchCriteriaControl = new SearchCriteriaControl(DisplayType.DailyOverview);
            _SearchCriteriaControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _SearchCriteriaControl.Init();
            ContentPanel.Controls.Add(_SearchCriteriaControl, 0, 0);
            // The delegate is stored on the control so that OnClosed can remove the same instance
            // from IKTService.
            _SearchCriteriaControl.Handler = SearchCriteriaControl.Service_SearchFlyWindowResultValidated;
            ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated += this.SearchCriteriaControl.Handler;

            _StatisticResultListView = new StatisticResultListView();
            _StatisticResultListView.SetDisplayType(DisplayType.DailyOverview);
            _StatisticResultListView.BringToFront();

            ContentPanel.Controls.Add(_StatisticResultListView, 0, 2);


            _CountControl = new StatisticResultCountControl(true, true, SR.HideSearchCriteria, DisplayType.DailyOverview);
            _CountControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // Top and bottom margins are set to zero so that the bar sits tight against the list;
            // the left and right margins are kept.
            _CountControl.Margin = new Padding(_CountControl.Margin.Left, 0, _CountControl.Margin.Right, 0);
            _CountControl.BringToFront();
            ContentPanel.Controls.Add(_CountControl, 0, 1);

            _DetailButtonStateChangedHandler = new EventHandler<ButtonStateChangedClickEventArgs>(DetailButtonControl_ButtonStateChanged);
            _CountControl.ButtonStateChanged += _DetailButtonStateChangedHandler;

            _PagingChangedHandler = new EventHandler<PagingChangedEventArgs>(CountControl_PagingChanged);
            _CountControl.PagingChanged += _PagingChangedHandler;

            // The page size is loaded before MaxRowCount is assigned, so the bar starts with the
            // stored value.
            LoadPagingMaxRowCount();
            _CountControl.MaxRowCount = _PagingMaxRowCount;

            _DetailButtonControl = new StatisticResultCountControl(false, true, SR.HideDetails, DisplayType.All);
            _DetailButtonControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _DetailButtonControl.BringToFront();
            _DetailButtonControl.Margin = new Padding(_DetailButtonControl.Margin.Left, 0, _DetailButtonControl.Margin.Right, 0);
            ContentPanel.Controls.Add(_DetailButtonControl, 0, 3);
            // Both bars share one handler, which tells them apart by ButtonText rather than by
            // sender.
            _DetailButtonControl.ButtonStateChanged += _DetailButtonStateChangedHandler;

            _DailyOverviewDetailsCOntrol = new DailyOverviewDetailsControl();
            _DailyOverviewDetailsCOntrol.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _DailyOverviewDetailsCOntrol.BringToFront();
            _DailyOverviewDetailsCOntrol.Margin = new Padding(_DailyOverviewDetailsCOntrol.Margin.Left, 0, _DailyOverviewDetailsCOntrol.Margin.Right, 0);
            ContentPanel.Controls.Add(_DailyOverviewDetailsCOntrol, 0, 4);

            _StatisticResultChangedHandler = StatisticResult_StatisticResultChanged;
            _StatisticResultListView.StatisticResultChanged += _StatisticResultChangedHandler;

            _ItemCountChangedHandler = StatisticResult_ItemCountChanged;
            _StatisticResultListView.ItemCountChanged += _ItemCountChangedHandler;

            _StatisticResultDoubleClickHandler = StatisticResult_StatisticResultDoubleClick;
            _StatisticResultListView.StatisticResultDoubleClick += _StatisticResultDoubleClickHandler;

            //register scheinservice 
            _ScheinAddedHandler = ScheinService_ScheinAdded;
            // If the schein service is missing, the SmService getter throws here, after the
            // controls have already been added to the panel.
            SmService.ScheinAdded += _ScheinAddedHandler;

            _ScheinUpdatedHandler = ScheinService_ScheinUpdated;
            SmService.ScheinUpdated += _ScheinUpdatedHandler;

            _ScheinDeletedHandler = ScheinService_ScheinDeleted;
            SmService.ScheinDeleted += _ScheinDeletedHandler;

            //register patientservice
            _PatientUpdatedHandler = PmService_PatientUpdated;
            _PmService.PatientUpdated += _PatientUpdatedHandler;

            // The search is started only after every handler is attached, so list events raised
            // from its results find a handler.
            _SearchCriteriaControl.StartSearch(this);
        }

        /// <summary>
        /// A soft-deleted schein can still be fetched by ID, so its patient's statistic is
        /// refreshed. For a hard delete, the first matching row found from the end is removed and
        /// the array is reassigned; for example, 5 rows with a match at index 3 become 4 rows with
        /// TotalRowCount 4. With no match, the same rows are assigned again.
        /// </summary>
        private void ScheinService_ScheinDeleted(object sender, ScheinDeletedEventArgs e)
        {
            if (e.SoftDeleted)
                _SearchCriteriaControl.UpdatePatientStatistic(SmService.GetScheinByID(e.ScheinID).PatientId);
            else
            {
                // Rows are copied into a list because an array cannot shrink. _StatisticResults
                // must already be set here, or the list constructor fails.
                var statResults = new List<DailyStatisticResult>(_StatisticResults);
                // The loop breaks after the first removal, so when several rows share the schein
                // ID, only the last of them is removed.
                for (var i = statResults.Count - 1; i >= 0; i--)
                {
                    if (statResults[i].Schein.ScheinId == e.ScheinID)
                    {
                        statResults.RemoveAt(i);
                        break;
                    }
                }

                StatisticResults = statResults.ToArray();
            }
        }

        private void ScheinService_ScheinAdded(object sender, ScheinAddedEventArgs e)
        {
            _SearchCriteriaControl.UpdatePatientStatistic(e.AddedSchein.PatientId);
        }

        private void ScheinService_ScheinUpdated(object sender, ScheinUpdatedEventArgs e)
        {
            _SearchCriteriaControl.UpdatePatientStatistic(e.Schein.PatientId);
        }

        /// <summary>
        /// update the DailyStatisticDetailsControl after clicking on a cell of the DailyStatisticResultListView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatisticResult_StatisticResultChanged(object sender, StatisticResultChangedEventArgs e)
        {
            // Shows the row that the list reports as the current one in the details panel.
            _DailyOverviewDetailsCOntrol.SetDailyOverviewDetails(e.DailyStatisticResult);
        }

        private void StatisticResult_ItemCountChanged(object sender, ItemCountChangedEventArgs e)
        {
            // The list's item count becomes the bar's visible count, while TotalRowCount comes
            // from the StatisticResults setter.
            _CountControl.StatisticResultCount = e.ItemCount;

            //update SubViewCaption. after Search
            Document.ChildWindow.ChangeSubViewCaption(Key, ContainerTools.GetDisplayText(DisplayType.DailyOverview));
        }

        /// <summary>
        /// The error threshold depends on approval: an unapproved card needs more than 1 error and
        /// an approved one more than 0. For example, unapproved with 1 error goes to the else
        /// branch and opens PatientMainView. When the first branch succeeds, the schein management
        /// subview is activated. An approved card with no errors opens KeyPhr only for rule errors
        /// or one of three entry-type errors; otherwise nothing happens.
        /// </summary>
        private void StatisticResult_StatisticResultDoubleClick(object sender, StatisticResultDoubleClickEventArgs e)
        {
            var service = ServiceManager.GetService<IScheinManagementService>();
            var dailyStatisticDocument = Document as DailyStatisticDocument;
            // Without a DailyStatisticDocument there is nowhere to open the patient, so nothing
            // happens.
            if (dailyStatisticDocument == null) return;

            if (e.DailyStatisticResult.KvkOfSchein.IsApproved == false && e.DailyStatisticResult.ErrorDescription.Count > 1 ||
                e.DailyStatisticResult.KvkOfSchein.IsApproved == true && e.DailyStatisticResult.ErrorDescription.Count > 0)
            {
                // The document's own results are preferred, and this view's array is used when the
                // document has none.
                if (dailyStatisticDocument.OpenPatient(
                    (dailyStatisticDocument.StatisticResults == null ? _StatisticResults : dailyStatisticDocument.StatisticResults),
                    e.DailyStatisticResult, "KeyPhr"))
                {
                    // The subview is added under the service's default key only once, and later
                    // double-clicks reuse it.
                    if (AppRuntime.LayoutManager.ActiveChildWindow.Views.ContainsKey(service.ScheinManagementSubViewDefaultKey) == false)
                    {
                        SubView subView;
                        subView = service.GetScheinManagementSubView(e.DailyStatisticResult.Patient.PatientID);

                        // When no subview is returned, the method stops before anything is added
                        // or activated.
                        if (subView == null) return;

                        AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(service.ScheinManagementSubViewDefaultKey, subView, SR.ScheinManagementCaption);
                    }
                    AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(service.ScheinManagementSubViewDefaultKey);
                }
            }
            else
            {
                if (e.DailyStatisticResult.KvkOfSchein.IsApproved == false)
                {
                    dailyStatisticDocument.OpenPatient(
                        (dailyStatisticDocument.StatisticResults == null ? _StatisticResults : dailyStatisticDocument.StatisticResults),
                        e.DailyStatisticResult, "PatientMainView");
                }
                else
                {
                    // Reached only for approved cards with no error descriptions; RuleErrors or
                    // any of these three entry-type errors opens KeyPhr.
                    if ((e.DailyStatisticResult.RuleErrors == true || e.DailyStatisticResult.GetErrorOfEntryType(SystemEntryType.CommissionerForProvisionOfNursingAidsDescription) != null ||
                        e.DailyStatisticResult.GetErrorOfEntryType(SystemEntryType.CommissionerForProvisionOfAssistiveDevicesDescription) != null) ||
                        e.DailyStatisticResult.GetErrorOfEntryType(SystemEntryType.IsSystemKnown) != null)
                    {
                        dailyStatisticDocument.OpenPatient(
                            (dailyStatisticDocument.StatisticResults == null ? _StatisticResults : dailyStatisticDocument.StatisticResults),
                            e.DailyStatisticResult, "KeyPhr");
                    }
                }
            }
        }

        /// <summary>
        /// handle the hide/show buttons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DetailButtonControl_ButtonStateChanged(object sender, ButtonStateChangedClickEventArgs e)
        {
            // Show puts a control back into its fixed cell (Details in row 4, SearchCriteria in
            // row 0), and Hide removes it. Other combinations change nothing but still trigger the
            // resize below.
            switch (e.DetailButtonState)
            {
                case ButtonStateChangedClickEventArgs.ButtonState.Show:
                    switch (e.DetailButtonText)
                    {
                        case ButtonStateChangedClickEventArgs.ButtonText.Details:
                            ContentPanel.Controls.Add(_DailyOverviewDetailsCOntrol, 0, 4);
                            break;
                        case ButtonStateChangedClickEventArgs.ButtonText.SearchCriteria:
                            ContentPanel.Controls.Add(_SearchCriteriaControl, 0, 0);
                            break;
                    }
                    break;
                case ButtonStateChangedClickEventArgs.ButtonState.Hide:
                    switch (e.DetailButtonText)
                    {
                        case ButtonStateChangedClickEventArgs.ButtonText.Details:
                            ContentPanel.Controls.Remove(_DailyOverviewDetailsCOntrol);
                            break;
                        case ButtonStateChangedClickEventArgs.ButtonText.SearchCriteria:
                            ContentPanel.Controls.Remove(_SearchCriteriaControl);
                            break;
                    }
                    break;
            }
            // Changing the panel's controls does not raise this view's SizeChanged, so the list
            // height is recomputed directly.
            DailyOverviewView_SizeChanged(null, EventArgs.Empty);

        }

        /// <summary>
        /// handle the patter client update
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PmService_PatientUpdated(object sender, PatientUpdatedEventArgs e)
        {
            // Patient IDs of zero or below are ignored.
            if (e.PatientID > 0)
            {
                SearchCriteriaControl.UpdatePatientStatistic(e.PatientID);
            }
        }

        /// <summary>
        /// set the start and end indexes for paging
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CountControl_PagingChanged(object sender, PagingChangedEventArgs e)
        {
            // The page's start and end indexes are passed to the list as one key/value pair.
            var list = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);
            _StatisticResultListView.PagingIndex = list;

            // The value is written only when rows per page changes, so turning pages does not
            // write properties.
            if (_PagingMaxRowCount != e.RowCountPerPage)
            {
                _PagingMaxRowCount = e.RowCountPerPage;
                SavePagingMaxRowCount();
            }
        }

        /// <summary>
        /// List height is the view height minus the visible fixed controls minus Margin.Vertical
        /// times (control count − 1). For example, with 3 controls, a height of 600, two bars of 30
        /// each and a vertical margin of 6, the height is 600 − 30 − 30 − 12 = 528. The width
        /// always follows _SearchCriteriaControl, even while it is hidden.
        /// </summary>
        private void DailyOverviewView_SizeChanged(object sender, EventArgs e)
        {
            if (ContentPanel == null) return;

            // SizeChanged is wired in InitializeComponent, so it can fire before
            // InitializeControls; with no child controls yet, the fields are still null.
            if (ContentPanel.Controls.Count == 0) return;

            if (ContentPanel.Controls.Count == 3)
            {
                _StatisticResultListView.Size = new Size(_SearchCriteriaControl.Width,
                    Size.Height - _CountControl.Height - _DetailButtonControl.Height - (2 * Margin.Vertical));
            }
            else if (ContentPanel.Controls.Count == 4)
            {
                // With 4 controls, exactly one of the two optional panels is present, and that
                // decides which height is subtracted.
                if (ContentPanel.Controls.Contains(_SearchCriteriaControl))
                {
                    _StatisticResultListView.Size = new Size(_SearchCriteriaControl.Width,
                       Size.Height - _SearchCriteriaControl.Height - _CountControl.Height - _DetailButtonControl.Height - (3 * Margin.Vertical));
                }
                else
                {
                    _StatisticResultListView.Size = new Size(_SearchCriteriaControl.Width,
                            Size.Height - _CountControl.Height - _DetailButtonControl.Height - _DailyOverviewDetailsCOntrol.Height - (3 * Margin.Vertical));
                }
            }
            else
            {
                _StatisticResultListView.Size = new Size(_SearchCriteriaControl.Width,
                        Size.Height - _SearchCriteriaControl.Height - _CountControl.Height - _DetailButtonControl.Height - _DailyOverviewDetailsCOntrol.Height - (4 * Margin.Vertical));
            }
        }

        /// <summary>
        /// unregister the client
        /// </summary>
        protected override void OnClosed(FormClosedEventArgs e)
        {
            // Each delegate attached in InitializeControls is detached here, using the stored
            // instances.
            ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated -= this.SearchCriteriaControl.Handler;
            _StatisticResultListView.StatisticResultChanged -= _StatisticResultChangedHandler;
            _CountControl.ButtonStateChanged -= _DetailButtonStateChangedHandler;
            _CountControl.PagingChanged -= _PagingChangedHandler;
            _DetailButtonControl.ButtonStateChanged -= _DetailButtonStateChangedHandler;
            _StatisticResultListView.ItemCountChanged -= _ItemCountChangedHandler;
            _StatisticResultListView.StatisticResultDoubleClick -= _StatisticResultDoubleClickHandler;

            // If _SmService was cleared, the getter resolves the service again, which is required
            // for the delegates to be removed.
            SmService.ScheinAdded -= _ScheinAddedHandler;
            SmService.ScheinUpdated -= _ScheinUpdatedHandler;
            SmService.ScheinDeleted -= _ScheinDeletedHandler;

            _PmService.PatientUpdated -= _PatientUpdatedHandler;

            // The services are dropped only after all their handlers are detached.
            _SmService = null;
            _PmService = null;

            base.OnClosed(e);
        }

        /// <summary>
        /// Set Caption.Text
        /// We need this, because the subview in our Document inherited form TextBoxSubView 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
            var document = Document as DailyStatisticDocument;
            // The title is forced only when the view is hosted in a DailyStatisticDocument.
            if (document != null) document.ForceUpdateTitle(SR.DailyOverview);
        }

        #region PropertyService

        private void SavePagingMaxRowCount()
        {
            // The container is keyed by the current user's ID and by the DBS UNC path built from
            // _DailyOverviewViewKey.
            var propertyContaier = AppRuntime.PropertyService.GetPropertyContainer(
                ((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath(
                UncPathHelper.ExtractPath(_DailyOverviewViewKey))
                , false);

            if (propertyContaier == null)
            {
                // A missing container throws here; save runs from the paging handler, so the
                // exception surfaces during a paging change.
                throw new ArgumentNullException("pc");
            }

            // The container is written back to the property service right after the value is set.
            propertyContaier.SetInt32(_PagingKey, _PagingMaxRowCount);

            AppRuntime.PropertyService.SaveProperties(propertyContaier);
        }

        private void LoadPagingMaxRowCount()
        {
            var propertyContaier = AppRuntime.PropertyService.GetPropertyContainer(
                ((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath(
                UncPathHelper.ExtractPath(_DailyOverviewViewKey))
                , false);

            if (propertyContaier == null)
            {
                // A missing container throws here, which aborts InitializeControls before any
                // handler is attached.
                throw new ArgumentNullException("pc");
            }

            // If the property is absent, rows per page defaults to 10.
            _PagingMaxRowCount = propertyContaier.GetInt32(UncPathHelper.ExtractKey(_PagingKey), 10);
        }

        #endregion

        #region Invisible Container

        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel ContentPanel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; child controls are left to
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates ContentPanel, applies the resource layout to it and to the view, and attaches
        /// the SizeChanged handler that keeps the list height in step.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(DailyOverviewView));
            ContentPanel = new TableLayoutPanel();
            SuspendLayout();
            resources.ApplyResources(ContentPanel, "ContentPanel");
            ContentPanel.Name = "ContentPanel";
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(ContentPanel);
            Name = "DailyOverviewView";
            SizeChanged += new EventHandler(DailyOverviewView_SizeChanged);
            ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}
