/*
 * Hosts the daily statistic subviews of one document and picks them by client type. An Ambulant
 * client gets the IV statistic view, plus the IV Leistung overview when the selected cost center
 * has AbrechnungsArtIV set. Any other client gets five views (all, diagnosis errors, Leistung
 * errors, Schein errors, daily overview) and one SearchCriteriaControl that listens to the KT
 * service. The constructor subscribes to cost center changes and to child window activation, and
 * OnClosed removes those subscriptions again. A cost center change reruns the search of every view
 * that exists and, for Ambulant, adds or removes the IV Leistung overview so it matches the new
 * cost center.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
    {
    /// <summary>
    /// Document hosting the daily statistic views.
    /// </summary>
    internal class DailyStatisticDocument : Dorrezo.Evlerio.Client.DocumentView.Document
        {
        #region Members

        /// <summary>
        /// event to inform about statistic changes
        /// </summary>
        public event EventHandler StatisticChanged;

        /// <summary>
        /// the store the statistic values
        /// </summary>
        DailyStatisticResult[] _StatisticResults;

        /// <summary>
        /// the statistics (all) view
        /// </summary>
        DailyStatisticView _StatisticMainView;

        /// <summary>
        /// the missing diagnoses view
        /// </summary>
        MissingDiagnosesView _MissingDiagnosesView;

        /// <summary>
        /// the missing leistungen (GKV) view
        /// </summary>
        MissingLeistungView _MissingLeistungView;

        /// <summary>
        /// the missing schein data (scheinart, quartal und gebuehrenordnung) view
        /// </summary>
        MissingScheinDataView _MissingScheinDataView;

        /// <summary>
        /// the daily overview
        /// </summary>
        DailyOverviewView _DailyOverviewView;

        /// <summary>
        /// the ambulant statistic view
        /// </summary>
        IvDailyStatisticView _IvDailyStatisticView;

        /// <summary>
        /// the search criteria for the patient statistic (which patients should be listed).
        /// </summary>
        SearchCriteriaControl _SearchCriteriaControl;

        /// <summary>
        /// the Leistungsvergabe view
        /// </summary>
        IvLeistungsOverviewView _IvLeistungOverviewView;

        /// <summary>
        /// the title of the subview
        /// </summary>
        string _SubViewTitle;

        /// <summary>
        /// Lazily resolved service references, cached by the UmService and UiService properties and
        /// set back to null in OnClosed.
        /// </summary>
        private IUserManagementService _UmService;
        private IUIService _UIService;
        /// <summary>
        /// Fixed in the constructor; it decides which subviews are built and which titles and
        /// document id are returned.
        /// </summary>
        private AppClientType _ClientType;

        #endregion

        #region Ereignisse

        /// <summary>
        /// Raised by the StatisticResults setter so that listeners can reload the shown values.
        /// </summary>
        protected virtual void OnStatisticChanged(EventArgs e)
            {
            if (StatisticChanged != null)
                StatisticChanged(this, e);
            }

        #endregion

        #region Eigenschaften

        internal DailyStatisticResult[] StatisticResults
            {
            get
                {
                return _StatisticResults;
                }
            set
                {
                // Every assignment raises StatisticChanged, including assigning null or the same
                // array again.
                _StatisticResults = value;
                OnStatisticChanged(EventArgs.Empty);
                }
            }

        internal SearchCriteriaControl SearchCriteriaControl
            {
            get
                {
                return _SearchCriteriaControl;
                }
            }

        #endregion

        #region Methods

        /// <summary>
        /// InitSubViews creates the main view only for non-Ambulant clients and the IV view only
        /// for Ambulant ones, so at most one of the two branches can apply; if InitSubViews has not
        /// run yet, nothing happens.
        /// </summary>
        internal void UpdatePatient(long patientId, IWin32Window winContext)
            {
            if (_StatisticMainView != null)
                {
                _StatisticMainView.UpdatePatientStatistic(patientId);
                }
            else if (_IvDailyStatisticView != null)
                {
                _IvDailyStatisticView.IvSearchCriteriaControl.UpdatePatientStatistic(patientId);
                }
            }

        /// <summary>
        /// Looks the service up on first use and throws if it is not registered, so every caller,
        /// the constructor included, fails rather than getting null.
        /// </summary>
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

        private IUIService UiService
            {
            get
                {
                if (_UIService == null)
                    {
                    _UIService = ServiceManager.GetService<IUIService>();
                    if (_UIService == null)
                        {
                        throw new Exception("ui service not found.");
                        }
                    }
                return _UIService;
                }
            }
                #endregion

        #region Constructors

        /// <summary>
        /// For non-Ambulant clients the search control is initialised before its Handler is set,
        /// and the same Handler delegate is subscribed here so that OnClosed can remove exactly
        /// that delegate. Reading UmService throws when the service is missing, so the document
        /// cannot be built without it.
        /// </summary>
        public DailyStatisticDocument(AppClientType appType)
            {
            _ClientType = appType;
            if (_ClientType != AppClientType.Ambulant)
                {
                _SearchCriteriaControl = new SearchCriteriaControl(DisplayType.All);
                SearchCriteriaControl.Init();
                SearchCriteriaControl.Handler = SearchCriteriaControl.Service_SearchFlyWindowResultValidated;
                ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated += SearchCriteriaControl.Handler;
                }
            UmService.CostCenterSelectionChanged += UmService_CostCenterSelectionChanged;

            AppRuntime.LayoutManager.ChildWindowActivated += OnChildWindowActivated;
            AppRuntime.LayoutManager.ChildWindowDeactivated -= OnChildWindowDeactivated;
            }
        #endregion

        #region Document title

        public override string Title
            {
            get
                {
                // Ambulant clients see the generic daily statistic title; all other client types
                // see the GKV title.
                return _ClientType == AppClientType.Ambulant ? SR.DailyStatisticView : SR.GkvDailyStatisticView;
                }
            }

        public override string LongTitle
            {
            get
                {
                // When a subview title was set through ForceUpdateTitle it is appended in
                // parentheses, e.g. base title "A" with subview title "B" gives "A (B)"; with null
                // only the base title is returned.
                if (_SubViewTitle != null)
                    {
                    return string.Format("{0} ({1})", _ClientType == AppClientType.Ambulant ? SR.DailyStatisticView : SR.GkvDailyStatisticView, _SubViewTitle);
                    }
                return _ClientType == AppClientType.Ambulant ? SR.DailyStatisticView : SR.GkvDailyStatisticView;
                }
            }
        public override string DocumentId
            {
            get
                {
                // The document id is chosen by client type in the same way as the title.
                return _ClientType == AppClientType.Ambulant ? SR.WeldelorDocumentId : SR.DocumentId;
                }
            }
        /// <summary>
        /// Undoes what the constructor and OnChildWindowActivated set up: the shared cancel command
        /// is disabled, the cached services and results are dropped, and the KT, cost center and
        /// layout handlers are removed before the base class finishes closing.
        /// </summary>
        protected override void OnClosed(FormClosedEventArgs e)
            {
            if (UiService != null)
                {
                UiService["Patient.RootData.Cancel"].Enabled = false;
                _UIService = null;
                }

            _StatisticResults = null;
            _SubViewTitle = null;
            if (SearchCriteriaControl != null && SearchCriteriaControl.Handler != null)
                {
                ServiceManager.GetService<IKTService>().SearchFlyWindowResultValidated -= SearchCriteriaControl.Handler;
                }
            // The field is checked instead of the property, so closing never looks up the service
            // just to unsubscribe from it.
            if (_UmService != null)
                {
                UmService.CostCenterSelectionChanged -= UmService_CostCenterSelectionChanged;
                _UmService = null;
                }

            AppRuntime.LayoutManager.ChildWindowActivated -= OnChildWindowActivated;
            AppRuntime.LayoutManager.ChildWindowDeactivated -= OnChildWindowDeactivated;

            base.OnClosed(e);
            }

        /// <summary>
        /// The layout manager reports activation for every child window, so the method returns
        /// early unless the activated window belongs to this document.
        /// </summary>
        void OnChildWindowActivated(object sender, ChildWindowNotifyEventArgs e)
            {
            if (e.Document != this)
                {
                return;
                }
            // Routes the shared Patient.RootData.Cancel command to OnCommandClose and links the
            // ribbon cancel button to it; OnClosed disables the command again.
            UiService["Patient.RootData.Cancel"].CommandHandler = OnCommandClose;
            UiService.GetButton("ribbon.cancel").LinkedCommand = UiService["Patient.RootData.Cancel"];
            UiService["Patient.RootData.Cancel"].Enabled = true;
            }

        void OnChildWindowDeactivated(object sender, ChildWindowNotifyEventArgs e)
            {
            }

        #endregion

        protected override void InitSubViews(IChildWindow childWindow)
            {
            // Each view is added to the child window before InitializeControls runs, and its key
            // and title are the same resource string, which is how SelectStartButton and the cost
            // center handler find it again.
            base.InitSubViews(childWindow);
            if (_ClientType == AppClientType.Ambulant)
                {
                _IvDailyStatisticView = new IvDailyStatisticView();
                childWindow.AddSubView(SR.IvStatisticView, _IvDailyStatisticView, SR.IvStatisticView);
                _IvDailyStatisticView.InitializeControls();
                // The IV Leistung overview is only created when the selected cost center uses the
                // IV billing type; UmService_CostCenterSelectionChanged adds or removes it later
                // when that changes.
                if (UmService.GetSelectedCostCenter().AbrechnungsArtIV)
                    {
                    _IvLeistungOverviewView = new IvLeistungsOverviewView();
                    childWindow.AddSubView(SR.IvLeistungOverviewView, _IvLeistungOverviewView, SR.IvLeistungOverviewView);
                    _IvLeistungOverviewView.InitializeControls();
                    }
                }
            else
                {
                _StatisticMainView = new DailyStatisticView();
                childWindow.AddSubView(SR.ViewAll, _StatisticMainView, SR.ViewAll);
                _StatisticMainView.InitializeControls();

                _MissingDiagnosesView = new MissingDiagnosesView();
                childWindow.AddSubView(SR.DiagnosisErrors, _MissingDiagnosesView, SR.DiagnosisErrors);
                _MissingDiagnosesView.InitializeControls();

                _MissingLeistungView = new MissingLeistungView();
                childWindow.AddSubView(SR.LeistungErrors, _MissingLeistungView, SR.LeistungErrors);
                _MissingLeistungView.InitializeControls();

                _MissingScheinDataView = new MissingScheinDataView();
                childWindow.AddSubView(SR.ScheinErrors, _MissingScheinDataView, SR.ScheinErrors);
                _MissingScheinDataView.InitializeControls();

                _DailyOverviewView = new DailyOverviewView();
                childWindow.AddSubView(SR.DailyOverview, _DailyOverviewView, SR.DailyOverview);
                _DailyOverviewView.InitializeControls();
                }
            }
        /// <summary>
        /// Returns false when the patient record service is missing or no results are given. When
        /// the patient document opens, the selected result's Schein is recorded as the current
        /// Schein for that patient ID, so selectedResult must not be null in that case.
        /// </summary>
        internal bool OpenPatient(DailyStatisticResult[] DailyStatisticResults, DailyStatisticResult selectedResult, string subViewKey)
            {
            bool result = false;
            IPatientRecordService service = ServiceManager.GetService<IPatientRecordService>();
            if (service != null && DailyStatisticResults != null)
                {
                result = service.OpenPatientDocument(DailyStatisticResults, selectedResult, subViewKey);
                if (result)
                    {
                    IScheinManagementService scheinService = ServiceManager.GetService<IScheinManagementService>();
                    if (scheinService != null)
                        scheinService.CurrentScheinByPatientID[selectedResult.Patient.PatientID] = selectedResult.Schein;
                    }
                }
            return result;
            }

        /// <summary>
        /// Stores the subview title read by LongTitle and raises the title change so the host can
        /// refresh; passing null goes back to the plain title.
        /// </summary>
        internal void ForceUpdateTitle(string subViewTitle)
            {
            _SubViewTitle = subViewTitle;
            OnTitleChanged(EventArgs.Empty);
            }

        internal void UpdateDailyOverview(long patientId)
            {
            // Only non-Ambulant clients create the daily overview, so for Ambulant clients this
            // does nothing.
            if (_DailyOverviewView == null)
                return;
            _DailyOverviewView.SearchCriteriaControl.UpdatePatientStatistic(patientId);
            }

        /// <summary>
        /// Reruns the search of each view that exists for the newly selected cost center. The IV
        /// search controls reload their care providers first, because the choices depend on the
        /// cost center, and then focus their start button if their view is active.
        /// </summary>
        void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
            {
            if (_SearchCriteriaControl != null)
                {
                _SearchCriteriaControl.StartSearch(_StatisticMainView);
                }
            if (_DailyOverviewView != null)
                {
                _DailyOverviewView.SearchCriteriaControl.StartSearch(_DailyOverviewView);
                }
            if (_IvDailyStatisticView != null)
                {
                _IvDailyStatisticView.IvSearchCriteriaControl.InitCareProvider();
                _IvDailyStatisticView.IvSearchCriteriaControl.StartSearch(_IvDailyStatisticView);
                SelectStartButton(_IvDailyStatisticView, _IvDailyStatisticView.IvSearchCriteriaControl);
                }
            if (_IvLeistungOverviewView != null)
                {
                _IvLeistungOverviewView.IvSearchCriteriaControl.InitCareProvider();
                _IvLeistungOverviewView.IvSearchCriteriaControl.StartSearch(_IvLeistungOverviewView);
                SelectStartButton(_IvLeistungOverviewView, _IvLeistungOverviewView.IvSearchCriteriaControl);
                }
            // For Ambulant clients the IV Leistung overview is kept in line with the new cost
            // center: it is added when AbrechnungsArtIV is set and missing, and removed when the
            // flag is not set and it is present.
            if (_ClientType == AppClientType.Ambulant)
                {
                if (UmService.GetSelectedCostCenter().AbrechnungsArtIV)
                    {
                    if (!ChildWindow.Views.ContainsKey(SR.IvLeistungOverviewView))
                        {
                        _IvLeistungOverviewView = new IvLeistungsOverviewView();
                        _IvLeistungOverviewView.InitializeControls();
                        ChildWindow.AddSubView(SR.IvLeistungOverviewView, _IvLeistungOverviewView, SR.IvLeistungOverviewView);
                        }
                    }
                else
                    {
                    if (ChildWindow.Views.ContainsKey(SR.IvLeistungOverviewView))
                        {
                        ChildWindow.RemoveSubView(SR.IvLeistungOverviewView);
                        }
                    }
                }
            }

        void SelectStartButton(SubView view, IvSearchCriteriaControl control)
            {
            // Does nothing unless there is an active child window with an active subview.
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
                return;
            // Views are matched by Key, so the start button is only focused in the view the user
            // is actually looking at.
            if (AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.Key.Equals(view.Key))
            {
                control.SelectStartButton();
            }
        }
        /// <summary>
        /// Bound to the cancel command through the attribute and through the handler set in
        /// OnChildWindowActivated. It closes whichever child window is active, which is this
        /// document's window after that activation.
        /// </summary>
        [ExecuteHandler("Patient.RootData.Cancel")]
        void OnCommandClose(object sender, CommandEventArgs e)
            {
            AppRuntime.LayoutManager.ActiveChildWindow.Close();
            }


        }
    }
