/*
 * Hosts the invoicing document for private liquidation, which carries three sub views for
 * payments, open invoices and dunnings, all built in InitSubViews. The constructor subscribes to
 * cost center selection changes and to the layout manager's child-window activation, and OnClosed
 * removes those subscriptions. When its own window is activated, the document binds the shared
 * cancel command to closing the active child window. If the user selects a cost center that is not
 * private, it calls the clear method on each sub view and then closes its window.
 */
using System;
using System.Windows.Forms;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Services.Legacy.Contract;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    internal class PLInvoicingDocument : Document
    {
        #region private members

        /// <summary>
        /// These sub views are created only in InitSubViews, and the cost center handler
        /// dereferences all three of them, so that handler relies on InitSubViews having run first.
        /// </summary>
        private PLPaymentsView _PLPaymentsView;
        private PLOpenInvoicesView _PLOpenInvoicesView;
        private PLDunningsView _PLDunningsView;

        /// <summary>
        /// Set by ForceUpdateTitle and cleared in OnClosed; LongTitle adds it to the title when it
        /// is present.
        /// </summary>
        private string _SubViewTitle;
        private IUserManagementService _UmService;
        private IUIService _UIService;
        /// <summary>
        /// Passed in by the constructor; Title reads its Name, so it must be non-null while the
        /// title is shown.
        /// </summary>
        private CostCenterBase _CostCenter;
        #endregion

        #region events
        public event System.EventHandler StatisticChanged;

        /// <summary>
        /// The null check means nothing is invoked when no handler is subscribed.
        /// </summary>
        protected virtual void OnStatisticChanged(EventArgs e)
        {
            if (StatisticChanged != null)
                StatisticChanged(this, e);
        }
        #endregion

        #region constructor
        public static string DocumentKey
        {
            get
            {
                return "PLInvoicingDocument";
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Fetches the service on first use and caches it in the field; it throws rather than
        /// return null, so callers always get an instance.
        /// </summary>
        private IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                        throw new Exception("um service not found.");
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
                        throw new Exception("ui service not found.");
                }
                return _UIService;
            }
        }

        /// <summary>
        /// Every subscription made here is removed again in OnClosed, so a closed document gets no
        /// further events.
        /// </summary>
        public PLInvoicingDocument(CostCenterBase selectedCostcenter)
        {
            _CostCenter = selectedCostcenter;

            // If the user selects another costcenter, receive this event and change this 
            // document (Title). This click on the treeview handling is done in the UI service.
            UmService.CostCenterSelectionChanged += UmService_CostCenterSelectionChanged;
            // The layout manager raises this event for every child window, which is why
            // OnChildWindowActivated checks which document it belongs to.
            Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ChildWindowActivated += OnChildWindowActivated;
            Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ChildWindowDeactivated -= OnChildWindowDeactivated;
        }

        #endregion

        #region overridden Document - properties and functions

        /// <summary>
        /// Joins the invoicing caption and the cost center name with a space; for example,
        /// "Invoicing" and "Main" give "Invoicing Main".
        /// </summary>
        public override string Title
        {
            get
            {
                return
                        string.Format("{0} {1}",
                                        SR.Invoicing,
                                         _CostCenter.Name);
            }
        }

        public override string LongTitle
        {
            get
            {
                // Adds the sub view title in parentheses only when it is set and differs from
                // Title; for example, "Invoicing Main (Dunnings)". Otherwise it returns Title
                // alone.
                if (!string.IsNullOrEmpty(_SubViewTitle) && !_SubViewTitle.Equals(Title))
                {
                    return
                        string.Format(@"{0} ({1})",
                                      Title,
                                      _SubViewTitle);
                }
                return Title;
            }
        }

        public override string DocumentId
        {
            get
            { return ""; }
        }

        /// <summary>
        /// Disables the shared cancel command, drops the cached services and removes all event
        /// subscriptions before the base close logic runs.
        /// </summary>
        protected override void OnClosed(FormClosedEventArgs e)
        {
            if (UiService != null)
            {
                UiService["Patient.RootData.Cancel"].Enabled = false;
                _UIService = null;
            }

            _SubViewTitle = null;

            // Checks the backing field rather than the property, so the service is not fetched
            // just to unsubscribe from it.
            if (_UmService != null)
            {
                UmService.CostCenterSelectionChanged -= UmService_CostCenterSelectionChanged;
                _UmService = null;
            }
			
            Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ChildWindowActivated -= OnChildWindowActivated;
            Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ChildWindowDeactivated -= OnChildWindowDeactivated;

            base.OnClosed(e);
        }

        #endregion

        #region event handlers
        private void OnChildWindowActivated(object sender, ChildWindowNotifyEventArgs e)
        {
            // Ignores activations of other documents' windows.
            if (!ReferenceEquals(e.Document, this))
                return;
            // The cancel command is shared, so each activation binds it again to this document's
            // handler and links the ribbon button to it.
            UiService["Patient.RootData.Cancel"].CommandHandler = OnCommandClose;
            ((UIBase)UiService.GetButton("ribbon.cancel")).LinkedCommand = UiService["Patient.RootData.Cancel"];
            UiService["Patient.RootData.Cancel"].Enabled = true;
        }

        private void OnChildWindowDeactivated(object sender, ChildWindowNotifyEventArgs e)
        {
        }

        #endregion

        protected override void InitSubViews(IChildWindow childWindow)
        {
            // Each sub view is added to the child window before its InitializeControls call.
            base.InitSubViews(childWindow);

            _PLPaymentsView = new PLPaymentsView();
            childWindow.AddSubView(PLPaymentsView.DefaultSubViewKey, _PLPaymentsView, SR.PLPayments);
            _PLPaymentsView.InitializeControls();

            _PLOpenInvoicesView = new PLOpenInvoicesView();
            childWindow.AddSubView(PLOpenInvoicesView.DefaultSubViewKey, _PLOpenInvoicesView, SR.PLOpenInvoices);
            _PLOpenInvoicesView.InitializeControls();

            _PLDunningsView = new PLDunningsView();
            childWindow.AddSubView(PLDunningsView.DefaultSubViewKey, _PLDunningsView, SR.PLDunnings);
            _PLDunningsView.InitializeControls();
        }
        #region internal methods
        // if the window title is stored in the document
        internal void ForceUpdateTitle(string subViewTitle)
        {
            _SubViewTitle = subViewTitle;
            // Raising the title-changed notification makes the host read LongTitle again, which
            // now includes the new sub view title.
            OnTitleChanged(EventArgs.Empty);
        }

        // this function is called if the user changes the costcenter via treeview
        // we will cancel this pl document, if we are not in private costcenter
        private void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            if (UmService != null)
            {
                // The result of GetSelectedCostCenter is dereferenced without a check. Any value
                // other than true for the private flag leads to cleanup and closing.
                if (UmService.GetSelectedCostCenter().AbrechnungsArtPrivat != true)
                {
                    // All three sub views are cleared before the window closes.
                    _PLOpenInvoicesView.ClearCostCenterChangedÊvent();
                    _PLDunningsView.ClearCostCenterChangedÊvent();
                    _PLPaymentsView.ClearCostCenterChangedÊvent();
                    
                    // Closes the child window hosting this document.
                    ChildWindow.Close();
                }
            }
        }
        #endregion

        #region Command handlers
        [ExecuteHandler("Patient.RootData.Cancel")]
        private void OnCommandClose(object sender, CommandEventArgs e)
        {
            // Closes the active child window; because the handler is bound only when this document
            // is activated, that window is the one hosting it.
            LayoutManager.ActiveChildWindow.Close();
        }

        #endregion
    }
}
