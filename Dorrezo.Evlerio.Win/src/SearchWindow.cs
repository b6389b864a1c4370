/*
 * Hosts a set of search child windows as tabs inside a dockable flyout, and keeps a static
 * registry of every live search window together with its current control key. Static factory
 * methods build a window or take an existing one, give it a distinct key, attach it to a SubView
 * as a flyout and can fly it out at once; static lookups then find windows by key and by sub view.
 * Child windows are added as tabs and wired so that their accepted results and catalog refresh
 * requests come back through this window. A search aimed at a tab that does not yet hold a child
 * window is parked in three fields rather than run. Flyout events from the dock parent captured at
 * load move keyboard focus to the selected child's current input control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;

#pragma warning disable AG0002

namespace Dorrezo.Evlerio.Win
{
  /// <summary>
  /// A search control whose tabs each hold one child search control, registered in a static table
  /// so other code can find it by control key.
  /// </summary>
  public class SearchWindow : SearchCustomControl
  {
    /// <summary>
    /// Registry of live windows mapped to their control keys. It is filled by the constructor, kept
    /// current by SetControlKey and emptied entry by entry in Dispose. It is not locked, so callers
    /// are expected to use it from a single thread.
    /// </summary>
    private static Dictionary<SearchWindow, string> _AvailableSearchWindows;
    /// <summary>
    /// Tick value behind the last generated window key. It only moves forward, through a
    /// compare-exchange in NewWindowKey.
    /// </summary>
    private static long _LastWindowKeyTicks;
    /// <summary>
    /// Key of the tab to select. It may name a tab that does not exist yet; AddSearchChildWindow
    /// selects the tab once a tab with this key is added.
    /// </summary>
    private string _DefaultChildWindow;
    /// <summary>
    /// DockableWindow that was the parent at load time, or null. It records which dock manager
    /// events are hooked, so OnParentChanged can unhook them.
    /// </summary>
    private DockableWindow _FlyoutParent;
    /// <summary>
    /// Set only by the AddNewSearchWindowToSubView overloads. GetSearchWindowByKey compares against
    /// it by reference.
    /// </summary>
    private SubView _ParentSubView;
    /// <summary>
    /// Together with the next two fields, holds one search parked by ProcessSearch. A later parked
    /// search overwrites the earlier one.
    /// </summary>
    private string _PendingSimpleSearchChildWindowKey;
    private string _PendingSimpleSearchControlKey;
    private object _PendingSimpleSearchObject;
    private SearchWindowFilter _SearchFilter;
    /// <summary>
    /// Child windows keyed by tab key. Only SearchChildWindow instances are entered here; other
    /// controls placed on tabs are not.
    /// </summary>
    protected internal Dictionary<string, SearchChildWindow> ChildWindows;
    private IContainer components;
    protected UltraTabControl ultraTabControlMain;
    private UltraTabSharedControlsPage ultraTabSharedControlsPage1;

    public SearchWindow()
    {
      this.InitializeComponent();
      this._FlyoutParent = null;
      // On the first window the registry is still null here, so this call skips the registry. On
      // later windows it inserts the entry itself, and the ContainsKey check below then returns
      // early.
      this.SetControlKey(string.Empty);
      this.ChildWindows = new Dictionary<string, SearchChildWindow>();
      if (SearchWindow._AvailableSearchWindows == null)
        SearchWindow._AvailableSearchWindows = new Dictionary<SearchWindow, string>();
      if (SearchWindow._AvailableSearchWindows.ContainsKey(this))
        return;
      SearchWindow._AvailableSearchWindows.Add(this, this.ControlKey);
    }

    public string DefaultChildWindow
    {
      get => this._DefaultChildWindow;
      set
      {
        if (this.ultraTabControlMain.InvokeRequired)
        {
          // Called off the UI thread, the setter re-enters itself on the tab control's thread via
          // Invoke, so the field write and the tab selection always happen on that thread.
          this.ultraTabControlMain.Invoke((Delegate) new SearchWindow.SetDefaultChildWindowDelegate(tabToSelect => this.DefaultChildWindow = tabToSelect), (object) value);
        }
        else
        {
          try
          {
            // The key is stored even when no such tab exists. Selection failures are swallowed, so
            // the setter never throws on the UI path.
            this._DefaultChildWindow = value;
            if (!string.IsNullOrEmpty(value) && this.ultraTabControlMain != null && (this.ultraTabControlMain.Tabs != null && this.ultraTabControlMain.Tabs.Exists(value)) && this.ultraTabControlMain.Tabs[value] != null)
              this.ultraTabControlMain.Tabs[value].Selected = true;
          }
          catch (Exception)
          {
          }
        }
      }
    }

    public bool DisableResultsContextMenu
    {
      get
      {
        // The getter reports the first child in dictionary order, and false when there are no
        // children. The setter pushes the value to every child.
        if (this.ChildWindows == null)
          return false;
        foreach (SearchChildWindow searchChildWindow in this.ChildWindows.Values)
          return searchChildWindow.DisableResultsContextMenu;
        return false;
      }
      set
      {
        if (this.ChildWindows == null)
          return;
        foreach (SearchChildWindow searchChildWindow in this.ChildWindows.Values)
          searchChildWindow.DisableResultsContextMenu = value;
      }
    }

    public SubView ParentSubView => this._ParentSubView;

    public SearchWindowFilter SearchFilter
    {
      get => this._SearchFilter;
      set => this._SearchFilter = value;
    }

    public void ActivateChildWindow(string key)
    {
      // Only switches when the key differs from the selected tab's key and the tab exists.
      // ActiveTab and SelectedTab are both set so focus and selection agree.
      Guard.ArgumentNotNull<string>(key, nameof (key));
      UltraTab ultraTab1;
      if (this.ultraTabControlMain != null && (this.ultraTabControlMain.SelectedTab == null || string.Compare(this.ultraTabControlMain.SelectedTab.Key, key) != 0) && (this.ultraTabControlMain.Tabs != null && this.ultraTabControlMain.Tabs.Exists(key)) && (ultraTab1 = this.ultraTabControlMain.Tabs[key]) != null)
      {
        this.ultraTabControlMain.SelectedTab = this.ultraTabControlMain.ActiveTab = ultraTab1;
      }
    }

    public static SearchWindow AddNewSearchWindowToSubView(
      Type searchWindowType,
      SubView subView,
      string windowKey,
      string windowCaption,
      string windowCaptionToolTip,
      string windowTab,
      string windowTabToolTip,
      bool flySearchWindowOut)
    {
      if (searchWindowType == (Type) null)
        throw new ArgumentNullException(nameof (searchWindowType));
      if (subView == null)
        throw new ArgumentNullException(nameof (subView));
      // An empty key becomes the current tick count, raised past the last key handed out, a string
      // of digits, so each added window still gets a distinct flyout key.
      if (string.IsNullOrEmpty(windowKey))
        windowKey = SearchWindow.NewWindowKey();
      // Any failure, including an exception thrown by the window's constructor, is traced and
      // turned into a null return.
      try
      {
        // Only a public parameterless constructor is accepted. A type without one, or one that
        // does not derive from SearchWindow, yields null without an exception.
        ConstructorInfo constructor = searchWindowType.GetConstructor(new Type[0]);
        if (constructor == (ConstructorInfo) null)
          return (SearchWindow) null;
        if (!(constructor.Invoke(new object[0]) is SearchWindow searchWindow))
        {
          return (SearchWindow) null;
        }
        // Setting the key also rewrites this window's registry entry, so lookups by windowKey find
        // it from here on.
        searchWindow.SetControlKey(windowKey);
        searchWindow._ParentSubView = subView;
        subView.FlyoutLocation = DockLocation.TabGroup;
        try
        {
          try
          {
            // An existing flyout is detected by a successful lookup. InvalidOperationException or
            // ArgumentOutOfRangeException means none exists, so a new flyout of width 400 is
            // added. Any other exception type from the lookup is swallowed and no flyout is added.
            subView.FlyoutControlFromKey(searchWindow.ControlKey);
          }
          catch (Exception ex)
          {
            if (ex is InvalidOperationException || ex is ArgumentOutOfRangeException)
              subView.AddFlyoutWindow(searchWindow.ControlKey, (Control) searchWindow, windowCaption ?? string.Empty, windowCaptionToolTip ?? string.Empty, windowTab ?? string.Empty, windowTabToolTip ?? string.Empty, 400, true);
          }
        }
        catch (Exception ex)
        {
          Trace.TraceWarning(ex.Message);
        }
        if (flySearchWindowOut)
          subView.ActivateFlyoutWindow(searchWindow.ControlKey);
        // The window is returned even when adding the flyout failed, because that failure was only
        // traced.
        return searchWindow;
      }
      catch (Exception ex)
      {
        Trace.TraceWarning(ex.Message);
      }
      return (SearchWindow) null;
    }

    public static void AddNewSearchWindowToSubView(
      SearchWindow searchWindowInstance,
      SubView subView,
      string windowKey,
      string windowCaption,
      string windowCaptionToolTip,
      string windowTab,
      string windowTabToolTip,
      bool flySearchWindowOut)
    {
      // Forwards with pinned set to false.
      SearchWindow.AddNewSearchWindowToSubView(searchWindowInstance, subView, windowKey, windowCaption, windowCaptionToolTip, windowTab, windowTabToolTip, flySearchWindowOut, false);
    }

    public static void AddNewSearchWindowToSubView(
      SearchWindow searchWindowInstance,
      SubView subView,
      string windowKey,
      string windowCaption,
      string windowCaptionToolTip,
      string windowTab,
      string windowTabToolTip,
      bool flySearchWindowOut,
      bool pinned)
    {
      if (searchWindowInstance == null)
      {
        throw new ArgumentNullException(nameof (searchWindowInstance));
      }
      if (subView == null)
      {
        throw new ArgumentNullException(nameof (subView));
      }
      // Same key generation as the type-based overload, so an empty key yields a fresh numeric
      // string.
      if (string.IsNullOrEmpty(windowKey))
      {
        windowKey = SearchWindow.NewWindowKey();
      }
      try
      {
        // The caller's instance is re-keyed, and its registry entry follows the new key.
        searchWindowInstance.SetControlKey(windowKey);
        searchWindowInstance._ParentSubView = subView;
        subView.FlyoutLocation = DockLocation.TabGroup;
        try
        {
          try
          {
            subView.FlyoutControlFromKey(searchWindowInstance.ControlKey);
          }
          catch (Exception ex)
          {
            if (ex is InvalidOperationException || ex is ArgumentOutOfRangeException)
            {
              // For this overload a new flyout gets width 600, and the control is sized to 600 by
              // 600 to match. The pinned flag is passed on only here.
              subView.AddFlyoutWindow(searchWindowInstance.ControlKey, (Control) searchWindowInstance, windowCaption ?? string.Empty, windowCaptionToolTip ?? string.Empty, windowTab ?? string.Empty, windowTabToolTip ?? string.Empty, 600, true, pinned);
              searchWindowInstance.Size = new Size(600, 600);
            }
          }
        }
        catch (Exception ex)
        {
          Trace.TraceWarning(ex.Message);
        }
        if (flySearchWindowOut)
        {
          subView.ActivateFlyoutWindow(searchWindowInstance.ControlKey);
          // Auto-hide is turned off on the whole SubView after flying out, so the flyout stays
          // open instead of retracting.
          subView.FlyoutAutoHideEnabled = false;
        }
      }
      catch (Exception ex)
      {
        Trace.TraceWarning(ex.Message);
      }
    }

    public static void AddNewSearchWindowToSubViewAsync(
      Type searchWindowType,
      SubView subView,
      string windowKey,
      string windowCaption,
      string windowCaptionToolTip,
      string windowTab,
      string windowTabToolTip,
      bool flySearchWindowOut)
    {
      // Despite the name, the work runs on the calling thread. The private object overload unpacks
      // this array by position, so the element order here must match indices 0 to 7 there.
      SearchWindow.AddNewSearchWindowToSubView((object) new object[8]
      {
        (object) searchWindowType,
        (object) subView,
        (object) windowKey,
        (object) windowCaption,
        (object) windowCaptionToolTip,
        (object) windowTab,
        (object) windowTabToolTip,
        (object) flySearchWindowOut
      });
    }

    public SearchChildWindow GetChildWindowByKey(string key)
    {
      Guard.ArgumentNotNull<string>(key, nameof (key));
      if (this.ChildWindows == null || !this.ChildWindows.ContainsKey(key))
        return (SearchChildWindow) null;
      return this.ChildWindows[key];
    }

    /// <summary>
    /// Gets the current search input, that was entered by the user for the selected child window.
    /// </summary>
    public object GetCurrentSearchInput()
    {
      // Each link from the tab control down to the page's control collection is checked, so an
      // unbuilt or empty tab returns null.
      if (this.ultraTabControlMain == null || this.ultraTabControlMain.SelectedTab == null || (this.ultraTabControlMain.SelectedTab.TabPage == null || this.ultraTabControlMain.SelectedTab.TabPage.Controls == null) || this.ultraTabControlMain.SelectedTab.TabPage.Controls.Count < 1)
        return (object) null;
      // The first control on the selected page is expected to be a SearchChildWindow. A tab built
      // from another control type yields null.
      SearchChildWindow searchChildWindow = this.ultraTabControlMain.SelectedTab.TabPage.Controls[0] as SearchChildWindow;
      return searchChildWindow?.GetCurrentSearchInput();
    }

    public static SearchWindow GetSearchWindowByKey(string controlKey, SubView parentSubView)
    {
      // Returns the first window, in registry order, whose parent SubView is the same instance.
      // Null means no window has that key, or none of them belongs to that sub view.
      List<SearchWindow> searchWindowsByKey = SearchWindow.GetSearchWindowsByKey(controlKey);
      if (searchWindowsByKey == null)
      {
        return (SearchWindow) null;
      }
      foreach (SearchWindow searchWindow in searchWindowsByKey)
      {
        if (searchWindow._ParentSubView == parentSubView)
        {
          return searchWindow;
        }
      }
      return (SearchWindow) null;
    }

    public static List<SearchWindow> GetSearchWindowsByKey(string controlKey)
    {
      if (controlKey == null)
        throw new ArgumentNullException(nameof (controlKey));
      // Returns null, not an empty list, when no window carries the key. The ContainsValue check
      // scans the registry once before the collecting pass.
      if (SearchWindow._AvailableSearchWindows == null || !SearchWindow._AvailableSearchWindows.ContainsValue(controlKey))
      {
        return (List<SearchWindow>) null;
      }
      List<SearchWindow> searchWindowList = new List<SearchWindow>();
      foreach (KeyValuePair<SearchWindow, string> availableSearchWindow in SearchWindow._AvailableSearchWindows)
      {
        // string.Compare here is culture-sensitive and case-sensitive. For example, "Find" and
        // "find" are different keys.
        if (string.Compare(availableSearchWindow.Value, controlKey) == 0)
          searchWindowList.Add(availableSearchWindow.Key);
      }
      return searchWindowList;
    }

    public void ProcessSearch(
      string searchChildWindowKey,
      string searchInputControlKey,
      object searchObject)
    {
      if (searchChildWindowKey == null)
        throw new ArgumentNullException(nameof (searchChildWindowKey));
      if (searchInputControlKey == null)
        throw new ArgumentNullException(nameof (searchInputControlKey));
      if (searchObject == null)
        throw new ArgumentNullException(nameof (searchObject));
      // If the tab is missing, empty, or its first control is not a SearchChildWindow, the search
      // is parked instead of run. Exists is checked first so the indexer is never reached for an
      // unknown key.
      if (!this.ultraTabControlMain.Tabs.Exists(searchChildWindowKey) || this.ultraTabControlMain.Tabs[searchChildWindowKey].TabPage.Controls.Count < 1 || !(this.ultraTabControlMain.Tabs[searchChildWindowKey].TabPage.Controls[0] is SearchChildWindow))
      {
        this._PendingSimpleSearchChildWindowKey = searchChildWindowKey;
        this._PendingSimpleSearchControlKey = searchInputControlKey;
        this._PendingSimpleSearchObject = searchObject;
        return;
      }
      SearchChildWindow searchChildWindow = (SearchChildWindow) this.ultraTabControlMain.Tabs[searchChildWindowKey].TabPage.Controls[0];
      // Setting DefaultChildWindow selects the target tab before the search runs in it.
      this.DefaultChildWindow = searchChildWindowKey;
      searchChildWindow.ProcessSearch(searchInputControlKey, searchObject);
    }

    public static void RefreshCatalogInputs(Type searchWindowType)
    {
      try
      {
        // Before any window has been constructed the registry is null. The resulting exception is
        // caught and traced, so the call then does nothing.
        foreach (SearchWindow key in SearchWindow._AvailableSearchWindows.Keys)
        {
          // A null type or the SearchWindow type itself refreshes every window. Any other type
          // matches exactly, so subclasses of that type are not included. A null child key in the
          // event args makes each window refresh all its children.
          if (searchWindowType == (Type) null || searchWindowType == typeof (SearchWindow) || key.GetType() == searchWindowType)
            key.OnCatalogInputRefreshRequested((object) null, new CatalogInputRefreshRequestedEventArgs((string) null));
        }
      }
      catch (Exception ex)
      {
        Trace.TraceWarning(ex.Message);
      }
    }

    /// <summary>
    /// Raised from the dock manager's BeforeShowFlyout, and only when the pane being shown hosts
    /// this window.
    /// </summary>
    public event EventHandler BeforeSearchWindowFlyOut;

    protected void AddSearchChildWindow(
      string key,
      string title,
      SearchChildWindow childWindow)
    {
      Guard.ArgumentNotNull<string>(key, nameof (key));
      Guard.ArgumentNotNull<string>(title, nameof (title));
      Guard.ArgumentNotNull<SearchChildWindow>(childWindow, nameof (childWindow));
      // A key that already has a tab is ignored, so the first child added under a key is kept and
      // is never replaced.
      if (this.ultraTabControlMain.Tabs.Exists(key))
      {
        return;
      }
      try
      {
        UltraTab ultraTab = this.ultraTabControlMain.Tabs.Add(key, title);
        // If the new tab has no page or controls, the tab stays but holds no child, and the child
        // is not registered.
        if (ultraTab.TabPage != null && ultraTab.TabPage.Controls != null)
        {
          // Parent link, docking, event wiring, key and registration are all set up before the
          // default-tab check, so a selected tab always has a registered child.
          childWindow.ParentSearchWindow = this;
          childWindow.Dock = DockStyle.Fill;
          ultraTab.TabPage.Controls.Add((Control) childWindow);
          childWindow.SearchResultAccepted += new EventHandler<SearchResultAcceptedEventArgs>(this.OnSearchResultAccepted);
          childWindow.CatalogInputRefreshRequested += new EventHandler<CatalogInputRefreshRequestedEventArgs>(this.OnCatalogInputRefreshRequested);
          childWindow.SetControlKey(key);
          if (!this.ChildWindows.ContainsKey(key))
            this.ChildWindows.Add(key, childWindow);
          // This selects the tab when DefaultChildWindow was set earlier to this key. A null
          // DefaultChildWindow never compares equal to a non-null key.
          if (string.Compare(key, this.DefaultChildWindow) == 0)
            ultraTab.Selected = true;
        }
      }
      catch (Exception ex)
      {
        Trace.TraceWarning(ex.Message);
      }
    }

    protected void AddSearchChildWindow(string key, string title, Type controlType)
    {
      if (key == null)
        throw new ArgumentNullException(nameof (key));
      if (title == null)
      {
        throw new ArgumentNullException(nameof (title));
      }
      if (controlType == (Type) null)
      {
        throw new ArgumentNullException(nameof (controlType));
      }
      if (this.ultraTabControlMain.Tabs.Exists(key))
      {
        return;
      }
      try
      {
        // The tab is added before the control is built. When construction returns null or throws,
        // the empty tab remains.
        this.ultraTabControlMain.Tabs.Add(key, title);
        // This returns null for a type without a public parameterless constructor. A constructor
        // exception surfaces here unwrapped and is traced by the outer catch.
        Control control = SearchWindow.CreateSearchControl(controlType);
        if (control == null)
        {
          return;
        }
        SearchChildWindow searchChildWindow = control as SearchChildWindow;
        if (searchChildWindow != null)
          searchChildWindow.ParentSearchWindow = this;
        control.Dock = DockStyle.Fill;
        // The page is cleared so the new control is its only child and sits at index 0, where
        // GetCurrentSearchInput and ProcessSearch look for it.
        this.ultraTabControlMain.Tabs[key].TabPage.Controls.Clear();
        this.ultraTabControlMain.Tabs[key].TabPage.Controls.Add(control);
        if (searchChildWindow != null)
        {
          searchChildWindow.SearchResultAccepted += new EventHandler<SearchResultAcceptedEventArgs>(this.OnSearchResultAccepted);
          searchChildWindow.CatalogInputRefreshRequested += new EventHandler<CatalogInputRefreshRequestedEventArgs>(this.OnCatalogInputRefreshRequested);
          searchChildWindow.SetControlKey(key);
          if (!this.ChildWindows.ContainsKey(key))
            this.ChildWindows.Add(key, searchChildWindow);
        }
        else if (control is SearchCustomControl)
        {
          // A plain SearchCustomControl only forwards accepted results. It is not put in
          // ChildWindows, so focus handling, refresh and GetSelectedChildWindow skip its tab.
          SearchCustomControl searchCustomControl = (SearchCustomControl) control;
          if (searchCustomControl != null)
          {
            try
            {
              searchCustomControl.SearchResultAccepted += new EventHandler<SearchResultAcceptedEventArgs>(this.OnSearchResultAccepted);
            }
            catch (Exception ex)
            {
              Trace.TraceWarning(ex.Message);
            }
          }
        }
        if (string.Compare(key, this.DefaultChildWindow) == 0)
          this.ultraTabControlMain.Tabs[key].Selected = true;
      }
      catch (Exception ex)
      {
        Trace.TraceWarning(ex.Message);
      }
    }

    protected override void Dispose(bool disposing)
    {
      // Handlers are detached from every child before the children are disposed, so a child event
      // raised during teardown does not reach this window.
      foreach (SearchChildWindow searchChildWindow in this.ChildWindows.Values)
      {
        searchChildWindow.SearchResultAccepted -= new EventHandler<SearchResultAcceptedEventArgs>(this.OnSearchResultAccepted);
        searchChildWindow.CatalogInputRefreshRequested -= new EventHandler<CatalogInputRefreshRequestedEventArgs>(this.OnCatalogInputRefreshRequested);
      }
      // Removing the registry entry stops static lookups and RefreshCatalogInputs from reaching a
      // disposed window.
      if (SearchWindow._AvailableSearchWindows != null)
      {
        if (SearchWindow._AvailableSearchWindows.ContainsKey(this))
        {
          SearchWindow._AvailableSearchWindows.Remove(this);
        }
      }
      if (this._FlyoutParent != null)
      {
        // This runs the parent-change path, which detaches the dock handlers when the recorded
        // flyout parent differs from the current parent.
        this.OnParentChanged(EventArgs.Empty);
      }
      foreach (SearchChildWindow searchChildWindow in this.ChildWindows.Values)
      {
        searchChildWindow.Dispose();
      }
      this.ChildWindows.Clear();
      this._PendingSimpleSearchObject = (object) null;
      this._PendingSimpleSearchChildWindowKey = (string) null;
      this._PendingSimpleSearchControlKey = (string) null;
      this._DefaultChildWindow = (string) null;
      this._ParentSubView = (SubView) null;
      this._SearchFilter = (SearchWindowFilter) null;
      if (this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The tab key is looked up in ChildWindows, so a tab holding a control that was not registered
    /// yields null.
    /// </summary>
    protected SearchChildWindow GetSelectedChildWindow()
    {
      if (this.ultraTabControlMain == null || this.ChildWindows == null)
      {
        return (SearchChildWindow) null;
      }
      UltraTab selectedTab;
      SearchChildWindow searchChildWindow;
      if ((selectedTab = this.ultraTabControlMain.SelectedTab) != null && selectedTab.Key != null && this.ChildWindows.TryGetValue(selectedTab.Key, out searchChildWindow))
        return searchChildWindow;
      return (SearchChildWindow) null;
    }

    /// <summary>
    /// Called when the flyout becomes visible, is displayed, or is maximized or restored.
    /// Subclasses can override it to change what happens after a flyout.
    /// </summary>
    protected virtual void OnAfterSearchWindowFlyout() => this.SetInputControlFocus();

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      try
      {
        // Only a DockableWindow parent is recorded. With any other parent no flyout events are
        // hooked and focus is not moved on flyout.
        if ((this._FlyoutParent = this.Parent as DockableWindow) == null)
          return;
        this._FlyoutParent.SizeChanged += new EventHandler(this.DockWindow_SizeChanged);
        this._FlyoutParent.VisibleChanged += new EventHandler(this.DockWindow_VisibleChanged);
        if (this._FlyoutParent.Pane == null || this._FlyoutParent.Pane.Manager == null)
          return;
        // The dock manager raises these events for all of its panes, so each handler below first
        // checks that the pane hosts this window.
        this._FlyoutParent.Pane.Manager.BeforeShowFlyout += new CancelableControlPaneEventHandler(this.FlyoutManager_BeforeShowFlyout);
        this._FlyoutParent.Pane.Manager.PaneDisplayed += new PaneDisplayedEventHandler(this.FlyoutManager_PaneDisplayed);
        this._FlyoutParent.Pane.Manager.PaneActivate += new ControlPaneEventHandler(this.FlyoutManager_PaneActivate);
        this._FlyoutParent.Pane.Manager.AfterDockChange += new PaneEventHandler(this.FlyoutManager_AfterDockChange);
        this._FlyoutParent.Pane.Manager.AfterPaneButtonClick += new PaneButtonEventHandler(this.FlyoutManager_AfterPaneButtonClick);
      }
      catch (Exception ex)
      {
        Trace.WriteLine(ex.Message);
      }
    }

    protected override void OnParentChanged(EventArgs e)
    {
      // Handlers are detached only when the parent actually moved away from the recorded dock
      // window. Removal with new delegates works because delegates with the same target and method
      // compare equal.
      if (this._FlyoutParent != this.Parent && this._FlyoutParent != null)
      {
        this._FlyoutParent.SizeChanged -= new EventHandler(this.DockWindow_SizeChanged);
        this._FlyoutParent.VisibleChanged -= new EventHandler(this.DockWindow_VisibleChanged);
        if (this._FlyoutParent.Pane != null)
        {
          if (this._FlyoutParent.Pane.Manager != null)
          {
            this._FlyoutParent.Pane.Manager.BeforeShowFlyout -= new CancelableControlPaneEventHandler(this.FlyoutManager_BeforeShowFlyout);
            this._FlyoutParent.Pane.Manager.PaneDisplayed -= new PaneDisplayedEventHandler(this.FlyoutManager_PaneDisplayed);
            this._FlyoutParent.Pane.Manager.PaneActivate -= new ControlPaneEventHandler(this.FlyoutManager_PaneActivate);
            this._FlyoutParent.Pane.Manager.AfterDockChange -= new PaneEventHandler(this.FlyoutManager_AfterDockChange);
            this._FlyoutParent.Pane.Manager.AfterPaneButtonClick -= new PaneButtonEventHandler(this.FlyoutManager_AfterPaneButtonClick);
          }
        }
        this._FlyoutParent = (DockableWindow) null;
      }
      base.OnParentChanged(e);
    }

    /// <summary>
    /// Runs after a registered child's tab becomes selected, moving focus to that child's current
    /// input.
    /// </summary>
    protected virtual void OnSelectedChildWindowChanged() => this.SetInputControlFocus();

    protected internal override void SetControlKey(string controlKey)
    {
      base.SetControlKey(controlKey);
      if (SearchWindow._AvailableSearchWindows == null)
        return;
      try
      {
        // The indexer adds or overwrites the entry, so the registry always holds the latest key
        // for this window.
        SearchWindow._AvailableSearchWindows[this] = controlKey;
      }
      catch (Exception ex)
      {
        Trace.TraceWarning(ex.Message);
      }
    }

    internal static Control CreateSearchControl(Type searchControlType)
    {
      if (searchControlType == (Type) null)
      {
        return (Control) null;
      }
      // GetConstructor with an empty type array finds only a public parameterless instance
      // constructor.
      ConstructorInfo constructor = searchControlType.GetConstructor(new Type[0]);
      if (constructor == (ConstructorInfo) null)
      {
        return (Control) null;
      }
      try
      {
        // A type that is not a Control fails this cast with InvalidCastException. That exception
        // has no inner exception and is rethrown as is.
        return (Control) constructor.Invoke(new object[0]);
      }
      catch (Exception ex)
      {
        // Invoke wraps constructor exceptions in TargetInvocationException. Rethrowing the inner
        // exception shows callers the constructor's own exception.
        throw ex.InnerException ?? ex;
      }
    }

    private static void AddNewSearchWindowToSubView(object parameters)
    {
      try
      {
        object[] objArray = (object[]) parameters;
        Type type = (Type) objArray[0];
        SubView view = (SubView) objArray[1];
        string key1 = (string) objArray[2];
        string caption = (string) objArray[3];
        string captionTooltip = (string) objArray[4];
        string tabTitle = (string) objArray[5];
        string tabTooltip = (string) objArray[6];
        bool flySearchWindowOut = (bool) objArray[7];
        // The window is created and keyed on the calling thread. Only the flyout lookup, add and
        // activation are passed to SyncContext.Current.Send.
        Guard.ArgumentNotNull<Type>(type, "searchWindowType");
        Guard.ArgumentNotNull<SubView>(view, "subView");
        if (string.IsNullOrEmpty(key1))
          key1 = SearchWindow.NewWindowKey();
        // A type that is not a SearchWindow fails this cast. The failure is logged through
        // Log.Error, and no window is added.
        SearchWindow searchWindow = (SearchWindow) Activator.CreateInstance(type);
        searchWindow.SetControlKey(key1);
        searchWindow._ParentSubView = view;
        view.FlyoutLocation = DockLocation.TabGroup;
        SyncContext.Current.Send((SendOrPostCallback) (x =>
        {
          try
          {
            // Here a null lookup result means no flyout exists yet, and a new one is added with
            // width 400.
            if (view.FlyoutControlFromKey(searchWindow.ControlKey, false) == null)
              view.AddFlyoutWindow(searchWindow.ControlKey, (Control) searchWindow, caption ?? string.Empty, captionTooltip ?? string.Empty, tabTitle ?? string.Empty, tabTooltip ?? string.Empty, 400, true);
          }
          catch (Exception ex)
          {
            Trace.TraceWarning(ex.Message);
          }
          if (flySearchWindowOut)
            view.ActivateFlyoutWindow(searchWindow.ControlKey);
        }), (object) null);
      }
      catch (Exception ex)
      {
        Log.Error("error while adding search window to subview: " + ex.Message);
      }
    }

    private static string NewWindowKey()
    {
      long last;
      long next;
      // The key is the larger of the current ticks and last plus one, committed with a
      // compare-exchange. It is retried if another thread moved the value in between. For example,
      // with last at 1000 and a clock reading of 900, the key is 1001.
      do
      {
        last = Interlocked.Read(ref SearchWindow._LastWindowKeyTicks);
        next = Math.Max(DateTime.Now.Ticks, last + 1L);
      }
      while (Interlocked.CompareExchange(ref SearchWindow._LastWindowKeyTicks, next, last) != last);
      return next.ToString();
    }

    private void DockWindow_SizeChanged(object sender, EventArgs e)
    {
      Control control;
      if ((control = sender as Control) != null && control.Parent != null)
      {
        _ = control.Parent.Width;
      }
    }

    private void DockWindow_VisibleChanged(object sender, EventArgs e)
    {
      // Only the recorded flyout parent becoming visible counts. Hiding it, or visibility changes
      // of other senders, do nothing.
      if (sender == null)
      {
        return;
      }
      if (sender != this._FlyoutParent)
      {
        return;
      }
      if (!this._FlyoutParent.Visible)
      {
        return;
      }
      this.OnAfterSearchWindowFlyout();
    }

    private void FlyoutManager_AfterDockChange(object sender, PaneEventArgs e)
    {
    }

    private void FlyoutManager_AfterPaneButtonClick(object sender, PaneButtonEventArgs e)
    {
      // Only the maximize/restore button on the pane that hosts this window triggers the
      // after-flyout focus step.
      if (e == null || e.Button != PaneButton.MaximizeOrRestore)
        return;
      DockableControlPane pane;
      if ((pane = e.Pane as DockableControlPane) == null || pane.Control != this)
        return;
      this.OnAfterSearchWindowFlyout();
    }

    private void FlyoutManager_BeforeShowFlyout(
      object sender,
      CancelableControlPaneEventArgs e)
    {
      // The event is raised only for this window's own pane. With no subscribers nothing happens.
      if (e.Pane.Control != this)
      {
        return;
      }
      if (this.BeforeSearchWindowFlyOut == null)
      {
        return;
      }
      this.BeforeSearchWindowFlyOut((object) this, EventArgs.Empty);
    }

    private void FlyoutManager_PaneActivate(object sender, ControlPaneEventArgs e)
    {
    }

    private void FlyoutManager_PaneDisplayed(object sender, PaneDisplayedEventArgs e)
    {
      // Panes that do not host this window are ignored, because the manager reports every pane it
      // displays.
      if (e == null || ((ControlPaneEventArgs) e).Pane == null)
        return;
      if (((ControlPaneEventArgs) e).Pane.Control != this)
        return;
      this.OnAfterSearchWindowFlyout();
    }

    private void OnCatalogInputRefreshRequested(
      object sender,
      CatalogInputRefreshRequestedEventArgs e)
    {
      // A null key refreshes every child window. A key that is not registered is ignored without
      // an error.
      if (e.ChildWindowToRefresh == null)
      {
        foreach (SearchChildWindow searchChildWindow in this.ChildWindows.Values)
        {
          searchChildWindow.RefreshCatalogInput();
        }
        return;
      }
      if (!this.ChildWindows.ContainsKey(e.ChildWindowToRefresh))
      {
        return;
      }
      this.ChildWindows[e.ChildWindowToRefresh].RefreshCatalogInput();
    }

    private void OnSearchResultAccepted(object sender, SearchResultAcceptedEventArgs e)
    {
      // The result tag of any child's accepted result is handed to AcceptResult, so this window
      // reports it as its own result.
      this.AcceptResult(e.ResultTag);
    }

    private void OnTabAdded(UltraTab tab)
    {
      // When the tab is not the target of a parked search, or its page is still empty, an empty
      // page is watched for its first control so a parked search can still reach it.
      if (tab == null || string.IsNullOrEmpty(this._PendingSimpleSearchChildWindowKey) || !tab.Key.Equals(this._PendingSimpleSearchChildWindowKey) || tab.TabPage == null || tab.TabPage.Controls == null || tab.TabPage.Controls.Count < 1)
      {
        if (tab != null && tab.TabPage != null && tab.TabPage.Controls != null)
        {
          if (tab.TabPage.Controls.Count < 1)
            tab.TabPage.ControlAdded += new ControlEventHandler(this.TabPage_ControlAdded);
        }
        return;
      }
      SearchChildWindow searchChildWindow = tab.TabPage.Controls[0] as SearchChildWindow;
      if (searchChildWindow == null)
        return;
      searchChildWindow.ProcessSearch(this._PendingSimpleSearchControlKey, this._PendingSimpleSearchObject);
      this._PendingSimpleSearchChildWindowKey = (string) null;
      this._PendingSimpleSearchControlKey = (string) null;
      this._PendingSimpleSearchObject = (object) null;
    }

    private void SetInputControlFocus()
    {
      // The chain stops quietly at the first missing link: no selected registered child, no input
      // control, or no current input to focus.
      SearchChildWindow selectedChildWindow1 = this.GetSelectedChildWindow();
      if (selectedChildWindow1 == null)
        return;
      SearchInputControl searchInputControl;
      if ((searchInputControl = selectedChildWindow1.SearchInputControl) == null)
        return;
      SearchCustomControl inputControlToFocus = searchInputControl.GetCurrentSearchInputControl();
      if (inputControlToFocus == null)
        return;
      inputControlToFocus.TryFocus();
    }

    private void TabPage_ControlAdded(object sender, ControlEventArgs e)
    {
      SearchChildWindow searchChildWindow;
      UltraTabPageControl tabPage;
      // The first SearchChildWindow added to a watched page of the parked search's tab receives
      // the parked search.
      if (string.IsNullOrEmpty(this._PendingSimpleSearchChildWindowKey) || (tabPage = sender as UltraTabPageControl) == null || tabPage.Tab == null || !this._PendingSimpleSearchChildWindowKey.Equals(tabPage.Tab.Key) || (searchChildWindow = e.Control as SearchChildWindow) == null)
        return;
      searchChildWindow.ProcessSearch(this._PendingSimpleSearchControlKey, this._PendingSimpleSearchObject);
      this._PendingSimpleSearchChildWindowKey = (string) null;
      this._PendingSimpleSearchControlKey = (string) null;
      this._PendingSimpleSearchObject = (object) null;
    }

    private void UltraTabControlMain_SelectedTabChanged(
      object sender,
      SelectedTabChangedEventArgs e)
    {
      // Tabs without a registered child are ignored. For a registered child, OnActivated runs
      // before focus moves to its input.
      if (this.ChildWindows == null || e == null || ((TabEventArgs) e).Tab == null)
        return;
      string key = ((TabEventArgs) e).Tab.Key;
      SearchChildWindow searchChildWindow;
      if (string.IsNullOrEmpty(key) || !this.ChildWindows.TryGetValue(key, out searchChildWindow) || searchChildWindow == null)
        return;
      searchChildWindow.OnActivated();
      this.OnSelectedChildWindowChanged();
    }

    /// <summary>
    /// The toolbar manager initialized here is a member of the base class. SetChildIndex 0 places
    /// the tab control first in the control order.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (SearchWindow));
      this.ultraTabControlMain = new UltraTabControl();
      this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
      ((ISupportInitialize) this.ultraToolbarsManager).BeginInit();
      ((ISupportInitialize) this.ultraTabControlMain).BeginInit();
      this.SuspendLayout();
      this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
      this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
      componentResourceManager.ApplyResources((object) this.ultraTabControlMain, "ultraTabControlMain");
      this.ultraTabControlMain.Name = "ultraTabControlMain";
      this.ultraTabControlMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
      this.ultraTabControlMain.SelectedTabChanged += new SelectedTabChangedEventHandler(this.UltraTabControlMain_SelectedTabChanged);
      componentResourceManager.ApplyResources((object) this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
      this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
      componentResourceManager.ApplyResources((object) this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.ultraTabControlMain);
      this.Name = "SearchWindow";
      this.Controls.SetChildIndex((Control) this.ultraTabControlMain, 0);
      ((ISupportInitialize) this.ultraToolbarsManager).EndInit();
      ((ISupportInitialize) this.ultraTabControlMain).EndInit();
      this.ResumeLayout(false);
    }

    private delegate void AddNewSearchWindowToSubViewDelegate(object parameters);

    /// <summary>
    /// This is the signature used by DefaultChildWindow to marshal its setter onto the tab
    /// control's thread.
    /// </summary>
    private delegate void SetDefaultChildWindowDelegate(string childWindowToSelect);
  }
}
