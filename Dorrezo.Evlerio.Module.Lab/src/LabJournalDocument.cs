/*
 * Runs the document behind a lab journal window for the user's selected cost center. It loads that
 * center's labs and orders and hosts one overview sub view plus order detail sub views in the same
 * child window. It also holds the current order or multi-selection those views act on. Ribbon
 * commands from the views call its internal methods, which change that shared state, use the lab,
 * patient and property services, then refresh the active sub view and raise events. Order searches
 * keep their criteria so later saves, deletes and refreshes can rerun the same search.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Lab
{
    public class LabJournalDocument : Document
    {
        private LabService _LabService = new LabService();
        private IPatientManagementService _PatientService = ServiceManager.GetService<IPatientManagementService>();
        private IUserManagementService _UserService = ServiceManager.GetService<IUserManagementService>();
        private IPatientRecordService _PatientRecordService = ServiceManager.GetService<IPatientRecordService>();
        /// <summary>
        /// The helper also creates and looks up the keys under which the journal and order sub
        /// views are registered in the child window.
        /// </summary>
        private LabHelper _LabHelper = LabHelper.GetInstance();

        /// <summary>
        /// Every lab loaded for the cost center; _ActiveLabList is the subset cooperating with it.
        /// Both are built in InitSubViews and sorted there.
        /// </summary>
        private List<Laboratory> _LabList;
        private List<Laboratory> _ActiveLabList;
        /// <summary>
        /// Result of the last order search; PerformOrderSearch replaces it and makes its first
        /// entry the current order.
        /// </summary>
        private List<Order> _OrderList;
        /// <summary>
        /// Current order the commands act on; null when nothing is selected or when a
        /// multi-selection is held in _ToDelete.
        /// </summary>
        private Order _Order;
        private DataSet _PatientSearchResult;
        /// <summary>
        /// Criteria of the last search, kept so Refresh, DeleteOrder and ShowOrderOverview can
        /// repeat it; while still null, PerformOrderSearch substitutes default criteria.
        /// </summary>
        private OrderSearchCriteria _OrderSearchCriteria;
        private LabHelper.DisplayMode _CurrentDisplayMode;
        /// <summary>
        /// Assigned only in the constructor and used to filter labs, stamp new orders and restrict
        /// every search to this cost center.
        /// </summary>
        private CostCenterBase _CostCenterContext;
        /// <summary>
        /// Multi-selection set by SetOrder(List); DeleteOrder consults it only while _Order is
        /// null.
        /// </summary>
        private List<Order> _ToDelete;

        /// <summary>
        /// Raised from TriggerRefresh with null event data when asked, which happens after saves,
        /// deletes, opened order views and SetOrder with a refresh.
        /// </summary>
        public event EventHandler OrderChanged;

        public event EventHandler LabChanged;

        public event EventHandler ScheinChanged;

        /// <summary>
        /// Raised with the caller's sender once PerformPatientSearch has stored a result, not when
        /// it stops on an error entry.
        /// </summary>
        public event EventHandler PatientSearchCompleted;

        public event EventHandler OrderSearchCompleted;

        public event EventHandler OnShowOrderOverview;

        /// <summary>
        /// Relays paging changes from OnPagingChanged with this document as sender.
        /// </summary>
        public event EventHandler<PagingChangedEventArgs> OrderPagingChanged;

        internal List<Laboratory> LabList
        {
            get
            {
                return _LabList;
            }
        }

        internal List<Laboratory> ActiveLabList
        {
            get
            {
                return _ActiveLabList;
            }
        }

        internal Order Order
        {
            get
            {
                return _Order;
            }
        }

        internal List<Order> OrderList
        {
            get
            {
                return _OrderList;
            }
        }

        internal LabHelper.DisplayMode CurrentDisplayMode
        {
            get
            {
                return _CurrentDisplayMode;
            }
        }

        internal DataSet PatientSearchResult
        {
            get
            {
                return _PatientSearchResult;
            }
        }

        public CostCenterBase CostCenterContext
        {
            get
            {
                return _CostCenterContext;
            }
        }

        /// <summary>
        /// The selected cost center is read once here; the field has no other assignment, so later
        /// selection changes do not reach this document.
        /// </summary>
        internal LabJournalDocument()
        {
            _CostCenterContext = _UserService.GetSelectedCostCenter();
        }

        /// <summary>
        /// Appends the cost center name when one is set, giving the title text, a space and the
        /// name; DocumentId reuses this, so the id differs per cost center.
        /// </summary>
        public override string Title
        {
            get
            {
                string title = SR.LabJournalTitle;

                if (_CostCenterContext != null)
                {
                    title += " " + _CostCenterContext.Name;
                }

                return title;
            }
        }

        public override string LongTitle
        {
            get
            {
                return Title;
            }
        }

        public override string DocumentId
        {
            get
            {
                // Cannot use a new value for each incarnation because otherwise my subviews will never
                // be displayed because the subview has already been added
                return Title;
            }
        }

        /// <summary>
        /// Builds the lab lists, then adds and activates the journal sub view in Read mode. It
        /// reads _CostCenterContext.ID directly, so a cost center must be selected by now.
        /// </summary>
        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);

            // Load Laboratories
            _LabList = _LabService.LoadLabListForCostCenter(_CostCenterContext.ID);

            // A missing or empty result becomes an empty list, so the loops below and the views'
            // Count checks need no null handling.
            if (_LabList == null || _LabList.Count == 0)
            {
                _LabList = new List<Laboratory>();
            }

            _ActiveLabList = new List<Laboratory>();

            foreach (Laboratory lab in _LabList)
            {
                // A lab counts as active when one of its cooperation entries names this cost
                // center and is flagged as cooperating.
                foreach (LabCostCenterCooperation coop in lab.LabCostCenterCooperationList)
                {
                    if (coop.CostCenterID == _CostCenterContext.ID && coop.AreCooperating)
                    {
                        _ActiveLabList.Add(lab);
                    }
                }
            }

            if (_OrderList == null)
            {
                _OrderList = new List<Order>();
            }

            _LabList.Sort();
            _ActiveLabList.Sort();

            // Create default window
            _CurrentDisplayMode = LabHelper.DisplayMode.Read;
            LabJournalView labJournalView = new LabJournalView(this);

            // Layout is suspended while the view is registered, activated and filled;
            // InitializeControls runs after AddSubView and ActivateSubView, so the view is already
            // hosted when its control is built.
            labJournalView.SuspendLayout();
            childWindow.TabStyleSingle = Dorrezo.Evlerio.Client.Layouts.SubViewTabStyle.Visible;
            childWindow.AddSubView(_LabHelper.CreateUniqueViewKey(LabHelper.ViewKind.LabJournalView), labJournalView, SR.OrderOverviewTitle);
            childWindow.ActivateSubView(labJournalView.Key);
            labJournalView.InitializeControls();
            labJournalView.ResumeLayout();
        }

        /// <summary>
        /// Closing works in two stages: if an order detail view is active, only that view is
        /// handled and the document stays open; otherwise every open order view is checked for
        /// unsaved changes before the window may close.
        /// </summary>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            bool hasSubviewChanges = false;

            // If the current ActiveSubView is an order view close the sub view
            SubView av = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

            if (av != null && av is LabOrderView)
            {
                LabOrderView Ov = av as LabOrderView;
                // With changes, Cancel keeps everything, Yes saves and lets SaveOrder's overview
                // step remove the view, and No falls through to discard it. Every path here sets
                // e.Cancel, so the document itself stays open.
                if (Ov.Order != null && Ov.Order.HasChanges)
                {
                    DialogResult r = MessageDialog.YesNoCancel(AppRuntime.LayoutManager.MainWindow, SR.QuestionSaveChanges);
                    if (r == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (r == DialogResult.Yes)
                    {
                        SaveOrder(Ov.Order, true);
                        e.Cancel = true;
                        return;
                    }
                }
                AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(av.Key);
                e.Cancel = true;
                return;
            }

            // Check if any sub view does have unsaved changes
            foreach (KeyValuePair<string, SubView> pair in AppRuntime.LayoutManager.ActiveChildWindow.Views)
            {
                SubView view = pair.Value;

                if (view is LabOrderView && ((LabOrderView)view).Order.HasChanges)
                {
                    hasSubviewChanges = true;
                    break;
                }
            }

            if (hasSubviewChanges)
            {
                DialogResult r = MessageDialog.YesNoCancel(AppRuntime.LayoutManager.MainWindow, SR.QuestionSaveChanges);
                if (r == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                if (r == DialogResult.Yes)
                {
                    // Each order view is validated to push pending edits and then checked; the
                    // first order failing the integrity check shows its message and cancels
                    // closing, while orders saved before it stay saved.
                    foreach (KeyValuePair<string, SubView> pair in AppRuntime.LayoutManager.ActiveChildWindow.Views)
                    {
                        if (pair.Value is LabOrderView)
                        {
                            //Make sure to validate pending changes
                            pair.Value.Validate();

                            LabOrderView view = pair.Value as LabOrderView;

                            if (view.Order.HasChanges)
                            {
                                string integrityMessage;
                                if (!_LabService.ValidateOrderBeforeSave(view.Order, out integrityMessage))
                                {
                                    MessageDialog.ShowError(AppRuntime.LayoutManager.MainWindow, integrityMessage);
                                    e.Cancel = true;
                                    return;
                                }
                                // Saved without switching to the overview, since the window is
                                // about to close.
                                SaveOrder(view.Order, false);
                            }
                        }
                    }
                }
            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Starts an empty order in New mode for this cost center, presets its lab and opens a
        /// detail view for it.
        /// </summary>
        internal void CreateNewOrder(object sender, CommandEventArgs e)
        {
            _CurrentDisplayMode = LabHelper.DisplayMode.New;
            _Order = new Order();
            _Order.CostCenterID = _CostCenterContext.ID;
            if (_ActiveLabList.Count > 0)
            {
                // The lab the current user last chose is read from that user's property container
                // under the LabJournal New path; 0 is the default when nothing is stored.
                IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("System/LabJournal/New/")), false);
                if (propertyContainer == null)
                {
                    throw new ArgumentNullException("property container");
                }
                long labId = propertyContainer.GetInt64(UncPathHelper.ExtractKey("LastLab"), 0);
                if (labId > 0)
                {
                    _Order.Lab = _ActiveLabList.Find(p => p.LabID.Equals(labId));
                }
                // Falls back to the first active lab when no lab was stored or the stored one is
                // not among the active labs; with no active labs the order gets no lab.
                if (_Order.Lab == null)
                {
                    _Order.Lab = _ActiveLabList[0];
                }
            }
            // Clears the change flag so the preset cost center and lab do not count as user edits
            // when closing.
            _Order.ResetHasChanges();
            CreateOrderView(SR.LabOrderTitleNew);
        }

        /// <summary>
        /// Switches to Edit mode, then refreshes an active order view, reuses an open view with the
        /// same OrderID, or opens a new detail view titled with the order's ident. With any other
        /// active sub view, or none, nothing more happens.
        /// </summary>
        internal void EditOrder(object sender, CommandEventArgs e)
        {
            _CurrentDisplayMode = LabHelper.DisplayMode.Edit;

            SubView av = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

            // Active SubView is currently order detail ==> Refresh
            if (av != null && av is LabOrderView)
            {
                av.Refresh();
                return;
            }

            if (av != null && av is LabJournalView)
            {
                foreach (KeyValuePair<string, SubView> pair in AppRuntime.LayoutManager.ActiveChildWindow.Views)
                {
                    SubView view = pair.Value;

                    if (view is LabOrderView && ((LabOrderView)view).Order.OrderID == _Order.OrderID)
                    {
                        AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(view.Key);
                        return;
                    }
                }

                // change view
                CreateOrderView(string.Format(SR.LabOrderTitleExisting, _Order.AnforderungsIdent));
            }
        }

        /// <summary>
        /// Deletes the current order, or, when none is set, the multi-selection after a Yes/No
        /// confirmation. Orders that already have findings are left out of a multi-deletion and
        /// reported in a separate notice.
        /// </summary>
        internal void DeleteOrder(object sender, CommandEventArgs e)
        {
            if (_Order == null)
            {
                if (_ToDelete == null || _ToDelete.Count == 0)
                {
                    return;
                }
            }
            string message = string.Empty;
            if (_Order != null)
            {
                message = string.Format(SR.DeleteMessageOrder, _Order.AnforderungsIdent);
            }
            else if (_ToDelete != null && _ToDelete.Count > 0)
            {
                bool hasOrderFindings = false;
                string deleteList = string.Empty;
                foreach (Order o in _ToDelete)
                {
                    if (o.FindingList == null || o.FindingList.Count == 0)
                    {
                        // Builds a comma-separated list of idents, using a fixed label for orders
                        // without one; idents A1 and B2 give "A1, B2".
                        deleteList += (deleteList.Length > 0 ? ", " : string.Empty) + (string.IsNullOrEmpty(o.AnforderungsIdent) ? "Überweisung" : o.AnforderungsIdent);
                    }
                    else
                    {
                        hasOrderFindings = true;
                    }
                }
                if (hasOrderFindings)
                {
                    MessageDialog.ShowInformation(SR.DeleteMessageOrderHasFinding);
                }
                if (deleteList.Length > 0)
                {
                    message = string.Format(SR.DeleteMessageOrderList, deleteList);
                }
            }

            // An empty message means nothing deletable remained, for example every selected order
            // had findings, so no confirmation is shown.
            if (message.Length > 0)
            {
                if (MessageDialog.YesNo(AppRuntime.LayoutManager.MainWindow, message) == DialogResult.Yes)
                {
                    List<Order> deleteOrders = new List<Order>();

                    if (_Order != null)
                    {
                        deleteOrders.Add(_Order);
                    }
                    else
                    {
                        foreach (Order o in _ToDelete)
                        {
                            if (o.FindingList == null || o.FindingList.Count == 0)
                            {
                                deleteOrders.Add(o);
                            }
                        }
                    }

                    foreach (Order o in deleteOrders)
                    {
                        // Orders without an OrderID are skipped; for those with one, any open
                        // detail view is closed before the service deletes the order.
                        if (o.OrderID.HasValue)
                        {
                            foreach (KeyValuePair<string, SubView> pair in AppRuntime.LayoutManager.ActiveChildWindow.Views)
                            {
                                SubView view = pair.Value;

                                if (view is LabOrderView && ((LabOrderView)view).Order.OrderID == o.OrderID)
                                {
                                    AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(view.Key);
                                    break;
                                }
                            }

                            //remove order
                            _LabService.DeleteOrder(o);
                        }
                    }

                    // The last search reruns in the background, which also resets the current
                    // order to the first hit, and the journal view is brought to the front.
                    PerformOrderSearch(_OrderSearchCriteria, true);
                    TriggerRefresh(true);
                    AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(_LabHelper.GetUniqueViewKey(LabHelper.ViewKind.LabJournalView));
                }
            }
        }

        internal void SaveOrder(object sender, CommandEventArgs e)
        {
            SaveOrder(_Order, true);
        }

        /// <summary>
        /// Shared save path for the ribbon command and for OnClosing. Validating the active order
        /// view first commits pending edits into the order before the integrity check.
        /// </summary>
        private void SaveOrder(Order pOrder, bool pShowOverview)
        {
            //Make sure to validate pending changes
            SubView av = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

            if (av != null && av is LabOrderView)
            {
                av.Validate();
            }

            string integrityMessage;

            // On failure only the message is shown, so the order view stays open and no overview
            // follows.
            if (!_LabService.ValidateOrderBeforeSave(pOrder, out integrityMessage))
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.MainWindow, integrityMessage);
                return;
            }

            long? orderID = _LabService.SaveOrder(pOrder);

            // Refresh and OrderChanged follow only when the service returns an id for the saved
            // order.
            if (orderID.HasValue)
            {
                TriggerRefresh(true);
            }

            // ShowOrderOverview closes an active order view and reruns the last search, which
            // replaces the current order.
            if (pShowOverview)
            {
                ShowOrderOverview();
            }
        }

        /// <summary>
        /// Closes the hosting child window as a whole, not only the order view.
        /// </summary>
        internal void CloseOrder(object sender, CommandEventArgs e)
        {
            ChildWindow.Close();
        }

        /// <summary>
        /// Repeats the last order search when the journal view is active.
        /// </summary>
        internal void Refresh(object sender, CommandEventArgs e)
        {
            SubView av = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

            if (av != null && av is LabJournalView)
            {
                // The search runs in the foreground, so any message from it is shown to the user.
                PerformOrderSearch(_OrderSearchCriteria, false);
            }
        }

        internal void LoadOrder(long pOrderId)
        {
            // A loaded order starts with its change flag cleared; when nothing is found, _Order
            // becomes null.
            _Order = _LabService.LoadOrder(pOrderId);
            if (_Order != null)
            {
                _Order.ResetHasChanges();
            }
        }

        internal Laboratory LoadLab(long pLabId)
        {
            return _LabService.LoadLab(pLabId);
        }

        /// <summary>
        /// Makes the given order current and delegates to EditOrder to activate or open its detail
        /// view.
        /// </summary>
        internal void ShowOrder(Order pOrder)
        {
            _CurrentDisplayMode = LabHelper.DisplayMode.Read;
            _Order = pOrder;
            EditOrder(this, null);
        }

        /// <summary>
        /// A null id only clears the patient; otherwise the patient is fetched and the active order
        /// view refreshes once a lab is also set.
        /// </summary>
        internal void SetPatient4Order(long? pPatientID)
        {
            if (!pPatientID.HasValue)
            {
                _Order.Patient = null;
                return;
            }

            _Order.Patient = (Dorrezo.Evlerio.Beo.PatientManagement.Patient)_PatientService.GetPatientByID((long)pPatientID, AppRuntime.MainWindow);

            if (_Order.Lab != null)
            {
                SubView av = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

                if (av != null && av is LabOrderView)
                {
                    av.Refresh();
                }
            }
        }

        /// <summary>
        /// LabChanged fires on every lab change; the active order view refreshes only when a
        /// patient is already chosen, mirroring SetPatient4Order.
        /// </summary>
        internal void SetLab4Order(long pLabId)
        {
            _Order.Lab = LoadLab(pLabId);

            if (LabChanged != null)
            {
                LabChanged(this, EventArgs.Empty);
            }

            if (_Order.Patient != null)
            {
                SubView av = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

                if (av != null && av is LabOrderView)
                {
                    av.Refresh();
                }
            }
        }

        internal void SetCareProvider4Order(long pCareProviderID, string pLANR)
        {
            _Order.CareProviderID = pCareProviderID;
            _Order.LANR = pLANR;
        }

        internal void SetSchein4Order(Schein pSchein)
        {
            _Order.Schein = pSchein;
            // The billing type is the accounting mode matched from the schein type, as text, or
            // empty without a schein. ScheinChanged is raised with the order as sender.
            _Order.AbrechnungsTyp = (pSchein != null) ? _LabHelper.MatchScheinTypeToAccMode(pSchein.ScheinType).ToString() : string.Empty;

            if (ScheinChanged != null)
            {
                ScheinChanged.Invoke(_Order, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Executed when sub view changes current order
        /// </summary>
        internal void SetOrder(Order pOrder, bool pTriggerRefresh)
        {
            // Choosing a single order drops any multi-selection, so DeleteOrder targets this
            // order.
            _ToDelete = null;
            _Order = pOrder;
            if (pTriggerRefresh)
            {
                TriggerRefresh(true);
            }
        }

        internal void SetOrder(List<Order> list)
        {
            // Holding a list clears the single order, which routes DeleteOrder into its
            // multi-selection branch.
            _ToDelete = list;
            _Order = null;
        }

        internal void ShowFormLabUeberweisung()
        {
            IFormFactoryService _formFactoryService = ServiceManager.GetService<IFormFactoryService>();
            // Opens the form identified by this template name and date as a dialog; saving it
            // creates a reference record.
            IFormCreationExpression formCreationExpression = From.TemplateIdentifiedBy("UeberweisungLabor", new DateTime(2006, 9, 13))
                .DisplayedAsDialog()
                .WithDisabledUnsafedDataProtection()
                .WhenSavedCreatesReferenceRecord();

            _formFactoryService.CreateForm(formCreationExpression).ShowView();
        }

        internal void OnShowOverview()
        {
            if (OnShowOrderOverview != null)
            {
                OnShowOrderOverview.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Adds a new order detail view only when the active child window hosts a
        /// LabJournalDocument, then refreshes it and raises OrderChanged.
        /// </summary>
        private void CreateOrderView(string pViewTitle)
        {
            // Create new LabOrder SubView
            IChildWindow childWindow = AppRuntime.LayoutManager.ActiveChildWindow;

            if (childWindow != null && childWindow.Document is LabJournalDocument)
            {
                LabOrderView labOrderView = new LabOrderView(this);

                childWindow.AddSubView(_LabHelper.CreateUniqueViewKey(LabHelper.ViewKind.LabOrderView), labOrderView, pViewTitle);
                childWindow.ActivateSubView(labOrderView.Key);
                labOrderView.InitializeControls();

                TriggerRefresh(true);
            }
        }

        private void ShowOrderOverview()
        {
            SubView av = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

            if (av != null && av is LabOrderView)
            {
                AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(_LabHelper.GetUniqueViewKey(LabHelper.ViewKind.LabOrderView));
            }

            AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(_LabHelper.GetUniqueViewKey(LabHelper.ViewKind.LabJournalView));
            PerformOrderSearch(_OrderSearchCriteria, true);
        }

        /// <summary>
        /// Refreshes the active sub view only if it is the journal or an order view, and raises
        /// OrderChanged only when pFireEvent is true. Without an active child window it does
        /// nothing.
        /// </summary>
        private void TriggerRefresh(bool pFireEvent)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null)
            {
                return;
            }
            SubView av = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

            if (av != null)
            {
                if (av is LabJournalView || av is LabOrderView)
                {
                    av.Refresh();
                }
            }

            if (pFireEvent && OrderChanged != null)
            {
                OrderChanged(this, null);
            }
        }

        internal void PerformPatientSearch(string ToSearchFor, object sender)
        {
            // The service returns data sets keyed by string; a non-empty key with a null data set
            // is an error text that is shown and ends the search. Otherwise the last entry's data
            // set is kept, and an empty result leaves it null.
            IDictionary<string, DataSet> searchResult = _PatientService.FindPatientsForAppointment(ToSearchFor);
            DataSet ds = null;

            foreach (string key in searchResult.Keys)
            {
                ds = searchResult[key];

                if (key != string.Empty && ds == null)
                {
                    MessageDialog.ShowError(AppRuntime.LayoutManager.MainWindow, key);
                    return;
                }
            }

            _PatientSearchResult = ds;

            if (PatientSearchCompleted != null)
            {
                PatientSearchCompleted(sender, null);
            }
        }

        /// <summary>
        /// Searches within this cost center whatever the given criteria held, and stores those
        /// criteria for later repeats; null criteria become the defaults.
        /// </summary>
        internal void PerformOrderSearch(OrderSearchCriteria pCriteria, bool pIsBackgroundSearch)
        {
            if (pCriteria == null)
            {
                pCriteria = new OrderSearchCriteria();
            }

            pCriteria.CostCenterID = _CostCenterContext.ID;

            using (OrderSearch so = new OrderSearch(pCriteria))
            {
                string message;

                _OrderList = so.PerformOrderSearch(out message);
                // The first hit becomes the current order, so a selection exists right after each
                // search; no hits clear it.
                _Order = _OrderList.Count > 0 ? _OrderList[0] : null;
                _OrderSearchCriteria = pCriteria;

                // Background searches, such as after a save or delete, suppress the service
                // message.
                if (message != string.Empty && !pIsBackgroundSearch)
                {
                    MessageDialog.Show(AppRuntime.LayoutManager.MainWindow, message);
                }

                // Loaded orders are marked unchanged so the close-time prompts react only to later
                // edits.
                foreach (Order o in _OrderList)
                {
                    o.ResetHasChanges();
                }
            }

            // OrderChanged is not raised here; listeners use OrderSearchCompleted after a search.
            TriggerRefresh(false);

            if (OrderSearchCompleted != null)
            {
                OrderSearchCompleted(this, EventArgs.Empty);
            }
        }

        internal void OnPagingChanged(object sender, PagingChangedEventArgs pArgs)
        {
            if (OrderPagingChanged != null)
            {
                OrderPagingChanged(this, pArgs);
            }
        }

    }
}
