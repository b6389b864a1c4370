/*
 * Hosts a set of search input controls, each on its own tab of an Infragistics tab control, and
 * routes work to them by string key. AddSearchInput creates the tab, stores the control in
 * searchInputControlDictionary under the same key and hooks the tab-change handlers. Every other
 * method looks controls up in that dictionary and dispatches by type to simple or catalog inputs.
 * When the active tab changes, the newly shown input is initialised, made visible, reported
 * through SearchInputSwitched and OnSearchInputSwitched, and remembered in ActivatedControl. The
 * Subscribe/Unsubscribe pairs attach or detach one handler on all inputs registered at the time of
 * the call, so inputs added afterwards are not covered.
 */
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// Derived classes fill the tabs through AddSearchInput. The key given there is both the tab
    /// key and the dictionary key, which is what lets the tab handlers, ClearInputs and
    /// ProcessSearch map a tab back to its control.
    /// </summary>
    public class SearchInputControl : SearchCustomControl
    {
        // Private
        protected System.Collections.Generic.Dictionary<string, object> searchInputControlDictionary;
        /// <summary>
        /// Key of the tab last handled by the active-tab handler. A repeat of the same key is
        /// ignored, so a tab's content is not initialised twice in a row; cleared on dispose.
        /// </summary>
        private string _LastRefreshedCatalogInput;
        /// <summary>
        /// Exposed through SearchChildWindow and released on dispose; nothing in this class assigns
        /// it.
        /// </summary>
        protected internal SearchChildWindow ParentSearchChildWindow;
        /// <summary>
        /// Lets the sub-control cleanup in Dispose run only once.
        /// </summary>
        private bool _Disposed;
        /// <summary>
        /// Input shown by the most recent handled tab switch, forwarded by
        /// ValidateSplitterDistances(). It is null before the first switch and after dispose.
        /// </summary>
        protected SearchCustomControl ActivatedControl;
        /// <summary>
        /// True from construction until OnLoad finishes; while it is true,
        /// ControlInstance_VisibleChanged does nothing.
        /// </summary>
        private bool _IsFirstLoad;

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        protected Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControlSearchInput;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// Optional area beside the tabs. If it holds no controls at load time,
        /// SearchInputControl_Load collapses it and lets the tab control fill the space.
        /// </summary>
        protected System.Windows.Forms.Panel panelAdditionalInput;
        #endregion

        // Events
        internal event EventHandler<SearchInputSwitchedEventArgs> SearchInputSwitched;

        // Internal Properties
        internal override SearchCustomControl ParentSearchControl
        {
            get
            {
                try
                {
                    // Walks four levels up the parent chain. If any intermediate Parent is null,
                    // the resulting exception is caught and traced, and the getter returns null.
                    return Parent.Parent.Parent.Parent as SearchCustomControl;
                }
                catch (Exception expt)
                {
                    System.Diagnostics.Trace.WriteLine(expt.Message);
                }
                return null;
            }
        }

        // Public Methods/Functions/Properties

        public SearchChildWindow SearchChildWindow
        {
            get { return this.ParentSearchChildWindow; }
        }

        public SearchInputControl()
            : base()
        {
            InitializeComponent();
            // Store special property "isFirstLoad"
            this._IsFirstLoad = true;
            // Created here so AddSearchInput and the lookups below can use it right away.
            this.searchInputControlDictionary = new Dictionary<string, object>();
        }

        // Internal Functions
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                // Runs the tab-change handler once for the tab already active at load, so the
                // first visible input is initialised as if the user had switched to it. With no
                // active tab, the handler returns at its null check.
                this.UltraTabControlSearchInput_ActiveTabChanged(this, new ActiveTabChangedEventArgs(this.ultraTabControlSearchInput.ActiveTab, null));
            }
            catch
            {
                throw;
            }
            finally
            {
                // Cleared even when loading throws, so visibility changes are handled from then
                // on.
                this._IsFirstLoad = false;
            }
        }

        /// <summary>
        /// Asks every registered catalog input to refresh its node selection; inputs of other types
        /// are skipped.
        /// </summary>
        public void RefreshCatalogInput()
        {
            foreach (object o in this.searchInputControlDictionary.Values)
            {
                if (o is SearchCatalogInputControl)
                { ((SearchCatalogInputControl)o).RefreshNodeSelection(); }
            }
        }
        /// <summary>
        /// A null key refreshes all catalog inputs. An unknown key, or a non-catalog control under
        /// the key, does nothing.
        /// </summary>
        internal void RefreshCatalogInput(string catalogInputKey, bool forceRefresh)
        {
            if (catalogInputKey == null)
            {
                this.RefreshCatalogInput();
                return;
            }

            if (this.searchInputControlDictionary == null || !this.searchInputControlDictionary.ContainsKey(catalogInputKey))
            { return; }

            // Get instance type of catalog input
            SearchCatalogInputControl instance = this.searchInputControlDictionary[catalogInputKey] as SearchCatalogInputControl;

            // Cast successful? -> Refresh node selection
            if (instance != null)
            { instance.RefreshNodeSelection(); }
        }
        /// <summary>
        /// Processes a simple or catalog search
        /// </summary>
        protected internal virtual void ProcessSearch(string searchControlKey, object searchObject)
        {
            // Both arguments must be non-null. An unregistered key or a null entry returns without
            // doing anything.
            if (searchControlKey == null)
            { throw new System.ArgumentNullException("searchControlKey"); }
            if (searchObject == null)
            { throw new System.ArgumentNullException("searchObject"); }
            if (!this.searchInputControlDictionary.ContainsKey(searchControlKey))
            { return; }
            // Get search input control by key
            object searchInputControl = this.searchInputControlDictionary[searchControlKey];
            if (searchInputControl == null) return;

            Control instance = searchInputControl as Control;
            // Selects the tab hosting the input so the search runs on the visible page. This
            // applies only when the control sits directly on a tab page, as AddSearchInput places
            // it.
            if (instance != null && instance.Parent != null && instance.Parent is UltraTabPageControl)
            {
                ((UltraTabPageControl)instance.Parent).Tab.Selected = true;
            }

            // Process search depended on SearchInputControl type
            if (searchInputControl is SearchSimpleInputControl)
            { ((SearchSimpleInputControl)searchInputControl).ProcessSimpleSearch(searchObject); }
            // Controls of any other type stay registered but are ignored here.
            if (searchInputControl is SearchCatalogInputControl)
            { ((SearchCatalogInputControl)searchInputControl).ProcessCatalogSearch(searchObject); }
        }

        /// <summary>
        /// Adding a key that already has a tab returns silently, and the control passed in that
        /// call stays with the caller. A new control is docked, linked back to this host, placed on
        /// a new tab, registered under the key and given the key through SetControlKey.
        /// </summary>
        protected void AddSearchInput(string key, string title, SearchCustomControl control)
        {
            // Validate input
            if (key == null)
            { throw new System.ArgumentNullException("key"); }
            if (title == null)
            { throw new System.ArgumentNullException("title"); }
            if (control == null)
            { throw new System.ArgumentNullException("control"); }

            #region Add input if tab page does not exists
            if (this.ultraTabControlSearchInput.Tabs.Exists(key))
            { return; }

            // Fills its tab page and is left out of the tab order.
            control.Dock = DockStyle.Fill;
            control.TabStop = false;

            // Each known input type gets a back-reference to this host.
            if (control is SearchCatalogInputControl)
            { ((SearchCatalogInputControl)control).ParentSearchInputControl = this; }
            if (control is SearchSimpleInputControl)
            { ((SearchSimpleInputControl)control).ParentSearchInputControl = this; }
            if (control is SearchExtendedInputControl)
            { ((SearchExtendedInputControl)control).ParentSearchInputControl = this; }

            // The tab key and the dictionary key are the same string.
            UltraTab ultraTab = this.ultraTabControlSearchInput.Tabs.Add(key, title);
            ultraTab.TabControl.TabStop = false;
            ultraTab.TabPage.Controls.Add(control);

            this.searchInputControlDictionary.Add(key, control);

            // Set control key property
            control.SetControlKey(key);
            #endregion
            // Both handlers are detached again in Dispose before the control is disposed.
            control.VisibleChanged += new EventHandler(ControlInstance_VisibleChanged);
            // Once the control's window handle exists, the control tries to take focus.
            control.HandleCreated += new EventHandler(ControlInstance_HandleCreated);

            // These tab-control handlers are detached before being attached, so each tab change
            // runs them once however many inputs are added.
            this.ultraTabControlSearchInput.ActiveTabChanged -= new ActiveTabChangedEventHandler(UltraTabControlSearchInput_ActiveTabChanged);
            this.ultraTabControlSearchInput.SelectedTabChanged -= new SelectedTabChangedEventHandler(UltraTabControlSearchInput_SelectedTabChanged);
            this.ultraTabControlSearchInput.ActiveTabChanged += new ActiveTabChangedEventHandler(UltraTabControlSearchInput_ActiveTabChanged);
            this.ultraTabControlSearchInput.SelectedTabChanged += new SelectedTabChangedEventHandler(UltraTabControlSearchInput_SelectedTabChanged);
        }

        /// <summary>
        /// Creates the input through SearchWindow.CreateSearchControl and adds it. An existing key
        /// returns before anything is created, and a result that is not a SearchCustomControl is
        /// dropped.
        /// </summary>
        protected void AddSearchInput(string key, string title, Type controlType)
        {
            // Validate input
            if (key == null)
            { throw new System.ArgumentNullException("key"); }
            if (title == null)
            { throw new System.ArgumentNullException("title"); }
            if (controlType == null)
            { throw new System.ArgumentNullException("controlType"); }

            // Check for keys
            if (this.ultraTabControlSearchInput.Tabs.Exists(key))
            { return; }
            // Get search control instance by controlType
            SearchCustomControl searchControl = SearchWindow.CreateSearchControl(controlType) as SearchCustomControl;
            if (searchControl == null)
            { return; }

            this.AddSearchInput(key, title, searchControl);
        }

        /// <summary>
        /// ActivatedControl is released on every call, including repeated ones; the rest runs once.
        /// Registered inputs are owned by this control: their handlers are removed and each is
        /// disposed before the dictionary is cleared. Errors are only traced, and base.Dispose
        /// still runs from finally.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.ActivatedControl = null;
            if (!this._Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // Dispose all sub-objects in SearchInputControlDictionary         
                        if (this.searchInputControlDictionary != null)
                        {
                            foreach (object control in this.searchInputControlDictionary.Values)
                            {
                                if (control is Control)
                                {
                                    (control as Control).VisibleChanged -= new EventHandler(ControlInstance_VisibleChanged);
                                    (control as Control).HandleCreated -= new EventHandler(ControlInstance_HandleCreated);
                                    (control as Control).Dispose();
                                }
                            }
                            this.searchInputControlDictionary.Clear();
                        }
                        this._LastRefreshedCatalogInput = null;
                        this.ParentSearchChildWindow = null;
                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                catch (Exception expt)
                {
                    System.Diagnostics.Trace.WriteLine(expt.Message);
                }
                finally
                {
                    base.Dispose(disposing);
                }
                this._Disposed = true;
            }
        }

        /// <summary>
        /// The sender is the input whose handle was just created. TryFocus is virtual;
        /// SearchSimpleInputControl, for one, focuses its text box.
        /// </summary>
        private void ControlInstance_HandleCreated(object sender, EventArgs e)
        {
            SearchCustomControl instance = sender as SearchCustomControl;
            if (instance == null) return;
            instance.TryFocus();
        }

        /// <summary>
        /// Ignored until the first load has finished.
        /// </summary>
        private void ControlInstance_VisibleChanged(object sender, EventArgs e)
        {
            if (!this._IsFirstLoad)
            {
                // Try to get searchCustomControl instance
                SearchCustomControl instance = sender as SearchCustomControl;
                if (instance != null)
                {
                    _ = instance.CanFocus;
                }
            }
        }

        /// <summary>
        /// Empty hook for derived classes, attached in AddSearchInput alongside the active-tab
        /// handler.
        /// </summary>
        protected virtual void UltraTabControlSearchInput_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
        }
        /// <summary>
        /// Set searchInput control visible and load content if searchInput control is catalog control
        /// </summary>
        private void UltraTabControlSearchInput_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            // Check tab key
            if (e.Tab == null || !this.searchInputControlDictionary.ContainsKey(e.Tab.Key))
            { return; }

            // Check changed
            if (string.Compare(this._LastRefreshedCatalogInput, e.Tab.Key) == 0)
            { return; }

            // Store last tab key
            this._LastRefreshedCatalogInput = e.Tab.Key;

            // Try to cast type to SearchCatalogInputControl
            SearchCatalogInputControl catalogInput = this.searchInputControlDictionary[e.Tab.Key] as SearchCatalogInputControl;
            // Catalog inputs load their content on activation rather than when added. Only an
            // immediate repeat of the same key is filtered, so switching from A to B and back to A
            // loads A again.
            if (catalogInput != null)
            {
                // A tab whose caption equals "ATC-Katalog", ignoring case, loads asynchronously
                // with a null argument; every other catalog input loads synchronously. The test
                // uses the visible caption, not the key.
                if (String.Compare(e.Tab.Text, "ATC-Katalog", true) == 0)
                    catalogInput.InitCustomContentAsync(null);
                else
                    catalogInput.InitCustomContent();
            }

            // Try to cast type to SearchCatalogInputControlWithDetails
            SearchCatalogInputControlWithDetails catalogInputWithDetails = this.searchInputControlDictionary[e.Tab.Key] as SearchCatalogInputControlWithDetails;
            // Checked separately from the catalog case above.
            if (catalogInputWithDetails != null)
            { catalogInputWithDetails.InitCustomContent(); }

            // Get selected SearchControl
            SearchCustomControl searchInput = this.searchInputControlDictionary[e.Tab.Key] as SearchCustomControl;

            // Execute control with visible property
            if (searchInput != null)
            {
                // set updated properties to false -> true
                searchInput.Visible = false;
                // Toggling off and then on raises VisibleChanged on the input even if it was
                // already visible.
                searchInput.Visible = true;

                // Fire searchInputSwitched event
                if (this.SearchInputSwitched != null)
                { this.SearchInputSwitched(this, new SearchInputSwitchedEventArgs(null, null)); }


                // Try to cast type to SearchSimpleInput
                SearchSimpleInputControl simpleInput = this.searchInputControlDictionary[e.Tab.Key] as SearchSimpleInputControl;
                // Process simple search input
                if (simpleInput != null)
                { simpleInput.ClearSearchInput(false); }


                // Order after a switch: SearchInputSwitched fires with both arguments null, and a
                // simple input is cleared with its SearchTermChanged raised, since false means not
                // suspended. Then this hook runs, and only afterwards is ActivatedControl updated,
                // so an override still sees the previous input in ActivatedControl.
                this.OnSearchInputSwitched(searchInput);
                ActivatedControl = searchInput;
            }
        }



        /// <summary>
        /// Empty hook, called with the newly shown input on each handled tab switch.
        /// </summary>
        protected virtual void OnSearchInputSwitched(SearchCustomControl activatedControl)
        {
        }


        /// <summary>
        /// Uses the input from the last tab switch, which is null before any switch.
        /// </summary>
        internal void ValidateSplitterDistances()
        {
            this.ValidateSplitterDistances(this.ActivatedControl);
        }

        /// <summary>
        /// Does nothing by default; derived hosts override it.
        /// </summary>
        protected internal virtual void ValidateSplitterDistances(SearchCustomControl activatedControl) { }

        /// <summary>
        /// Attaches the handler to every simple input registered now. Calling it twice attaches the
        /// handler twice, because delegates stack.
        /// </summary>
        protected internal void SubscribeSearchTermChangedEvents(EventHandler<SearchTermChangedEventArgs> eventHandler)
        {
            if (eventHandler == null)
            { throw new System.ArgumentNullException("eventHandler"); }
            foreach (object control in this.searchInputControlDictionary.Values)
            {
                if (control is SearchSimpleInputControl)
                { ((SearchSimpleInputControl)control).SearchTermChanged += eventHandler; }
            }
        }

        /// <summary>
        /// Detaches one occurrence from each simple input; removing a handler that was never
        /// attached has no effect.
        /// </summary>
        protected internal void UnsubscribeSearchTermChangedEvents(EventHandler<SearchTermChangedEventArgs> eventHandler)
        {
            if (eventHandler == null)
            { throw new System.ArgumentNullException("eventHandler"); }
            foreach (object control in this.searchInputControlDictionary.Values)
            {
                if (control is SearchSimpleInputControl)
                { ((SearchSimpleInputControl)control).SearchTermChanged -= eventHandler; }
            }
        }

        /// <summary>
        /// Returns at once if the dictionary is null. It iterates over a copy of the values, so
        /// changes to the dictionary during SelectFirstItem do not break the loop. On each catalog
        /// input the handler is attached before SelectFirstItem(false) is called.
        /// </summary>
        protected internal void SubscribeSelectedCatalogItemChangedEvents(EventHandler<SelectedCatalogItemChangedEventArgs> eventHandler)
        {
            if (eventHandler == null)
            { throw new System.ArgumentNullException("eventHandler"); }
            if (this.searchInputControlDictionary == null) return;
            SearchCatalogInputControl instance;
            foreach (object control in new List<object>(this.searchInputControlDictionary.Values))
            {
                instance = control as SearchCatalogInputControl;
                if (instance != null)
                {
                    instance.SelectedCatalogItemChanged += eventHandler;
                    instance.SelectFirstItem(false);
                }
            }
        }

        /// <summary>
        /// Counterpart of the subscribe method, without the SelectFirstItem call.
        /// </summary>
        protected internal void UnsubscribeSelectedCatalogItemChangedEvents(EventHandler<SelectedCatalogItemChangedEventArgs> eventHandler)
        {
            if (eventHandler == null)
            { throw new System.ArgumentNullException("eventHandler"); }
            foreach (object control in this.searchInputControlDictionary.Values)
            {
                if (control is SearchCatalogInputControl)
                { ((SearchCatalogInputControl)control).SelectedCatalogItemChanged -= eventHandler; }
            }
        }

        /// <summary>
        /// Only catalog inputs expose SearchResultsEvaluated, so simple inputs are skipped.
        /// </summary>
        protected internal void SubscribeSearchResultsEvaluatedEvents(EventHandler<SearchResultAcceptedEventArgs> eventHandler)
        {
            if (eventHandler == null) { throw new ArgumentNullException("eventHandler"); }
            
            foreach (object searchControl in this.searchInputControlDictionary.Values)
            {
                SearchCatalogInputControl catalogControl = searchControl as SearchCatalogInputControl;
                if (catalogControl != null)
                {
                    catalogControl.SearchResultsEvaluated += eventHandler;
                }
            }
        }

        /// <summary>
        /// Detaches from the same catalog inputs the subscribe method reaches.
        /// </summary>
        protected internal void UnsubscribeSearchResultsEvaluatedEvents(EventHandler<SearchResultAcceptedEventArgs> eventHandler)
        {
            if (eventHandler == null) { throw new ArgumentNullException("eventHandler"); }
            
            foreach (object searchControl in this.searchInputControlDictionary.Values)
            {
                SearchCatalogInputControl catalogControl = searchControl as SearchCatalogInputControl;
                if (catalogControl != null)
                {
                    catalogControl.SearchResultsEvaluated -= eventHandler;
                }
            }
        }

        /// <summary>
        /// Clears the input of all SearchCustomControls
        /// </summary>
        protected internal void ClearInputs(bool onlyActive, bool suspendChangedEvents)
        {
            // With onlyActive set, only the input on the active tab is cleared, and nothing
            // happens when there is no active tab or its key is unregistered. suspendChangedEvents
            // is passed through; with false, simple inputs raise SearchTermChanged with a null
            // term.
            if (onlyActive)
            {
                if (ultraTabControlSearchInput.ActiveTab == null) return;

                // Break, if tabkey is not part of the search control dictionary
                string tabKey = ultraTabControlSearchInput.ActiveTab.Key;
                if (!this.searchInputControlDictionary.ContainsKey(tabKey))
                    return;

                // Try to get instance
                object control = this.searchInputControlDictionary[tabKey];

                // Clear catalog selection
                if (control is SearchCatalogInputControl)
                {
                    ((SearchCatalogInputControl)control).ClearCatalogSelection(suspendChangedEvents);
                }

                // Clear simple search input
                if (control is SearchSimpleInputControl)
                {
                    ((SearchSimpleInputControl)control).ClearSearchInput(suspendChangedEvents);
                }
            }
            else
            {
                // Otherwise every registered input is cleared according to its type.
                foreach (object control in this.searchInputControlDictionary.Values)
                {
                    if (control is SearchCatalogInputControl)
                    {
                        ((SearchCatalogInputControl)control).ClearCatalogSelection(suspendChangedEvents);
                    }

                    if (control is SearchSimpleInputControl)
                    {
                        ((SearchSimpleInputControl)control).ClearSearchInput(suspendChangedEvents);
                    }
                }
            }
        }

        /// <summary>
        /// Attached in InitializeComponent. At run time, when panelAdditionalInput holds no
        /// controls, it is collapsed and hidden and the tab control docks to fill; in the designer
        /// the panel stays as laid out.
        /// </summary>
        private void SearchInputControl_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode && this.panelAdditionalInput.Controls.Count < 1)
            {
                this.panelAdditionalInput.Height = 0;
                this.panelAdditionalInput.Visible = false;
                this.ultraTabControlSearchInput.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Returns the text of the simple input on the active tab. It returns null when there is no
        /// active tab, the page is empty, or the first control is of another type. AddSearchInput
        /// puts the input itself on the tab page.
        /// </summary>
        internal object GetCurrentSearchInput()
        { 
            UltraTab activeTab = this.ultraTabControlSearchInput.ActiveTab;

            if (activeTab == null || activeTab.TabPage.Controls.Count < 1 || 
                activeTab.TabPage.Controls[0] is SearchSimpleInputControl && activeTab.TabPage.Controls[0] is SearchCatalogInputControl)
                    return null;

            SearchSimpleInputControl simpleSearch = activeTab.TabPage.Controls[0] as SearchSimpleInputControl;

            if (simpleSearch != null)
            {
                return simpleSearch.GetSearchInput();
            }
            return null;
        }

        /// <summary>
        /// Same tab lookup as GetCurrentSearchInput, but returns the first control on the page as a
        /// SearchCustomControl, or null.
        /// </summary>
        public SearchCustomControl GetCurrentSearchInputControl()
        {
            UltraTab activeTab = this.ultraTabControlSearchInput.ActiveTab;
            if (activeTab == null || activeTab.TabPage.Controls.Count < 1)
                return null;

            return activeTab.TabPage.Controls[0] as SearchCustomControl;
        }
        /// <summary>
        /// Designer-generated setup. Sizes and docking come from the resource file, and the Load
        /// handler that may collapse panelAdditionalInput is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchInputControl));
            this.ultraTabControlSearchInput = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panelAdditionalInput = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlSearchInput)).BeginInit();
            this.ultraTabControlSearchInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // ultraTabControlSearchInput
            // 
            resources.ApplyResources(this.ultraTabControlSearchInput, "ultraTabControlSearchInput");
            this.ultraTabControlSearchInput.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControlSearchInput.Name = "ultraTabControlSearchInput";
            this.ultraTabControlSearchInput.SharedControlsPage = this.ultraTabSharedControlsPage1;
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // panelAdditionalInput
            // 
            resources.ApplyResources(this.panelAdditionalInput, "panelAdditionalInput");
            this.panelAdditionalInput.Name = "panelAdditionalInput";
            // 
            // SearchInputControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAdditionalInput);
            this.Controls.Add(this.ultraTabControlSearchInput);
            this.Name = "SearchInputControl";
            this.Load += new System.EventHandler(this.SearchInputControl_Load);
            this.Controls.SetChildIndex(this.ultraTabControlSearchInput, 0);
            this.Controls.SetChildIndex(this.panelAdditionalInput, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlSearchInput)).EndInit();
            this.ultraTabControlSearchInput.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

    // Classes
    public class SearchInputSwitchedEventArgs : EventArgs
    {
        // Private Fields
        private SearchCustomControl _InvokingSearchInputControl;
        private object _SearchItem;

        // Public Properties
        public SearchCustomControl InvokingSearchInputControl
        {
            get { return _InvokingSearchInputControl; }
        }
        public object SearchItem
        {
            get{ return _SearchItem; }
        }

        /// <summary>
        /// Carries the input that caused a switch and an item. The tab handler in
        /// SearchInputControl raises it with both values null.
        /// </summary>
        public SearchInputSwitchedEventArgs(SearchCustomControl invokingSearchInputControl, object searchItem)
            : base()
        {
            this._InvokingSearchInputControl = invokingSearchInputControl;
            this._SearchItem = searchItem;
        }
    }

    /// <summary>
    /// Event data for SearchResultsEvaluated on catalog inputs, carrying a single opaque tag.
    /// </summary>
    public class SearchResultAcceptedEventArgs : EventArgs
    {
        private object _ResultTag;

        public object ResultTag
        {
            get { return this._ResultTag; }
        }

        public SearchResultAcceptedEventArgs(object resultTag) : base()
        {
            this._ResultTag = resultTag;
        }
    }
}
