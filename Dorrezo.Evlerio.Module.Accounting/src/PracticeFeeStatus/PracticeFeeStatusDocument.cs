/*
 * Hosts a practice fee status list as a document in the client's child-window layout. The
 * constructor looks up the UI and user management services. When the layout builds the window,
 * InitSubViews creates the service facade and the view, registers the view as a sub-view and
 * starts listening for cost center changes, which reach the view as the selected cost center's ID.
 * When this document's window is activated, the shared cancel command is routed to closing the
 * active child window. Closing the document detaches the event handlers and drops the service
 * references.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common;
using AppRuntime = Dorrezo.Evlerio.Client.AppRuntime;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    /// <summary>
    /// 2009-3358
    /// </summary>
    class PracticeFeeStatusDocument : Document
    {
        /// <summary>
        /// Holds the last sub-view title passed to ForceUpdateTitle and is cleared when the
        /// document closes.
        /// </summary>
        private string _SubViewTitle;

        private IUIService _UIService;
        private IUserManagementService _UmService;

        private PracticeFeeStatusView _PracticeFeeStatusView;
        #region Construction
        public PracticeFeeStatusDocument()
            : base()
        {
            // OnClosed sets both references to null, which is why the cost center handler tests
            // _UmService before using it.
            _UIService = ServiceManager.GetService<IUIService>();
            _UmService = ServiceManager.GetService<IUserManagementService>();
        }
        #endregion


        #region Properties
        public static string DefaultDocumentKey
        {
            get { return "Patientensatusinfo"; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Stores the sub-view title and raises the title-changed notification so listeners read
        /// the title properties again.
        /// </summary>
        internal void ForceUpdateTitle(string subViewTitle)
        {
            _SubViewTitle = subViewTitle;
            OnTitleChanged(EventArgs.Empty);
        }
        #endregion

        #region Document Implementation
        public override string Title
        {
            get
            {
                return "Praxisgebührstatus";
            }
        }

        public override string LongTitle
        {
            get { return Title; }
        }

        public override string DocumentId
        {
            get
            {
                // The 2010 print forms license is checked first and wins, so with both licenses
                // the ID is PracticeFeeStatus. Only the view-access license on its own gives the
                // alternative ID, and with neither license the ID falls back to PracticeFeeStatus.
                if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.UsePrintforms2010))
                {
                    return "PracticeFeeStatus";
                }
                else if(AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.PracticeFeeStatusViewAccess))
                {
                    return "WeldelorPracticeFeeStatus";
                }
                else
                {
                    return "PracticeFeeStatus";
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="ApplicationComponent.Closed"/> event.
        /// </summary>
        /// <param name="e">A <see cref="EventArgs"/> that contains the event data.</param>
        protected override void OnClosed(FormClosedEventArgs e)
        {
            // Clear the title.
            _SubViewTitle = null;

            // Unsubscribe from the UM service.
            if (null != _UmService)
            {
                // Removing with a new delegate instance works because delegate removal matches on
                // target and method, not on the instance.
                _UmService.CostCenterSelectionChanged -= new EventHandler(UmService_CostCenterSelectionChanged);
                _UmService = null;
                _UIService = null;
            }

            // Unsubscribe from events.
            AppRuntime.LayoutManager.ChildWindowActivated -= new ChildWindowNotifyEventHandler(OnChildWindowActivated);
            AppRuntime.LayoutManager.ChildWindowDeactivated -= new ChildWindowNotifyEventHandler(OnChildWindowDeactivated);

            base.OnClosed(e);
        }

        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);

            PracticeFeeStatusServiceFacade facade = new PracticeFeeStatusServiceFacade();

            _PracticeFeeStatusView = new PracticeFeeStatusView(facade);
            childWindow.AddSubView(PracticeFeeStatusView.DefaultKey, _PracticeFeeStatusView,
                ListResource.PracticeFeeStatus);

            // Subscribe to external data change events.
            if ((null != _UmService) && (null != _PracticeFeeStatusView))
            {
                // The handler is subscribed only when both the UM service and the view exist, so
                // without the service no automatic patient selection happens.
                _UmService.CostCenterSelectionChanged += new EventHandler(UmService_CostCenterSelectionChanged);
            }
        }

        private void OnChildWindowActivated(object sender, ChildWindowNotifyEventArgs e)
        {
            // The layout manager reports the activation of any child window, so only this
            // document's own window continues past this check.
            if (e.Document != this)
                return;

            // Close-Command enablen
            _UIService["Patient.RootData.Cancel"].CommandHandler =
                new CommandEventHandler(OnCommandClose);
            (_UIService.GetButton("ribbon.cancel")).LinkedCommand = _UIService["Patient.RootData.Cancel"];
            // The handler and the ribbon button link are set before the command is enabled, so
            // pressing the cancel button runs OnCommandClose.
            _UIService["Patient.RootData.Cancel"].Enabled = true;
        }

        private void OnChildWindowDeactivated(object sender, ChildWindowNotifyEventArgs e)
        {
        }

        [ExecuteHandler("Patient.RootData.Cancel")]
        private void OnCommandClose(object sender, CommandEventArgs e)
        {
            // Closes whichever child window is currently active rather than a stored reference to
            // this document's window.
            AppRuntime.LayoutManager.ActiveChildWindow.Close();
        }

        /// <summary>
        /// Called when the cost center selection has changed.
        /// </summary>
        private void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            // Both checks guard against the event arriving after OnClosed has cleared the service,
            // or before InitSubViews has created the view.
            if ((null != _UmService) && (null != _PracticeFeeStatusView))
            {
                _PracticeFeeStatusView.AutoSelectPatientsForCostCenter(
                    _UmService.GetSelectedCostCenter().ID);
            }
        }

        #endregion

    }   // Class PracticeFeeStatusDocument
}   // Namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
