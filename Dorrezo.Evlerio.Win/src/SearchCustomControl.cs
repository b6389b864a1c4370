namespace Dorrezo.Evlerio.Win
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Common;
    using Infragistics.Win.UltraWinToolbars;

    #endregion

    #region Public Classes

    /// <summary>
    ///     Base class for all user controls used within evlerio DMS search dialogs
    /// </summary>
    public class SearchCustomControl : UserControl
    {
        #region Delegates

        /// <summary>
        ///     Sets the focus to a given control. Boolean indicates, if the focus has been set or not.
        /// </summary>
        protected delegate bool FocusDelegate();

        /// <summary>
        ///     Represents an initialization step, which is called within an asynchronous initialization process
        /// </summary>
        protected delegate void InitializationStepDelegate();

        /// <summary>
        ///     Represents a delegate to change the text of an ultraToolbar-item
        /// </summary>
        /// <param name="key"></param>
        /// <param name="text"></param>
        private delegate void SetUltraToolbarManagerToolCaptionDelegate(string key, string text);

        /// <summary>
        ///     Represents a delegate to set the visibility of an ultraToolbar-item
        /// </summary>
        /// <param name="key"></param>
        /// <param name="visible"></param>
        private delegate void SetUltraToolbarManagerToolVisibilityDelegate(string key, bool visible);

        /// <summary>
        ///     Trys to focus a specific control. Returns true on success, if not false
        /// </summary>
        /// <returns></returns>
        protected delegate bool TryFocusDelegate();

        #endregion

        #region Events/Event Raising

        /// <summary>
        ///     Raised, if the this user control has been changed
        /// </summary>
        public event EventHandler<InProgressChangedEventArgs> InProgressChanged;

        /// <summary>
        ///     The SearchResultAccepted event serves to notify the immediate parent
        ///     about a changed search result.
        /// </summary>
        public event EventHandler<SearchResultAcceptedEventArgs> SearchResultAccepted;

        /// <summary>
        /// Raises the <see cref="InProgressChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="System.EventArgs"/> that contains the event data.</param>
        /// <remarks>This method also enables derived classes to override the event without attaching a delegate.</remarks>
        protected virtual void OnInProgressChanged(EventArgs e)
        {
        }

        #endregion

        #region Constructors

        /// <summary>
        ///     Initialize an instance of a SearchCustomControl object
        /// </summary>
        public SearchCustomControl()
        {
            // The designer code must run before the toolbar manager is used; it creates
            // ultraToolbarsManager and wires its BeforeToolDropdown and ToolClick handlers.
            InitializeComponent();

            // This subscribes to a static event, so the control stays referenced from
            // ApplicationAppearance until Dispose(true) unsubscribes it.
            ApplicationAppearance.ViewStyleChanged += ApplicationAppearance_ViewStyleChanged;
        }

        #endregion

        #region Properties - Public

        /// <summary>
        ///     Gets the control key.
        /// </summary>
        /// <value>The control key.</value>
        public string ControlKey
        {
            get { return _ControlKey; }
        }

        /// <summary>
        ///     Set to notify about the search evaluation is in progress
        /// </summary>
        public bool InProgress
        {
            get { return _InProgress; }
            set
            {
                // Setting the same value again raises nothing, so subscribers see only real
                // transitions between busy and idle.
                if (value == _InProgress)
                    return;

                _InProgress = value;

                // The virtual hook runs before the public event, so derived classes update their
                // state before outside listeners react.
                OnInProgressChanged(EventArgs.Empty);

                // The event takes the new value in its args, so handlers need not read InProgress
                // back.
                if (InProgressChanged != null)
                    InProgressChanged(this, new InProgressChangedEventArgs(value));
            }
        }

        #endregion

        #region Methods - Public

        #region Methods - Raize events

        /// <summary>
        ///     Notifies the immediate parent SearchInputControl about a an accepted search result
        /// </summary>
        /// <param name="result">The evaluated search result object</param>
        protected void AcceptChanges(object result)
        {
            // Without a subscriber the result is dropped silently; no error is raised.
            if (SearchResultAccepted != null)
                SearchResultAccepted(this, new SearchResultAcceptedEventArgs(result));
        }

        /// <summary>
        ///     Notifies the immediate parent SearchInputControl about a an accepted search result
        /// </summary>
        /// <param name="result">The evaluated search result object</param>
        protected void AcceptResult(object result)
        {
            // Same behaviour as AcceptChanges: both raise SearchResultAccepted with the given
            // result.
            if (SearchResultAccepted != null)
                SearchResultAccepted(this, new SearchResultAcceptedEventArgs(result));
        }

        #endregion

        /// <summary>
        ///     Closes the search flyout.
        /// </summary>
        protected void CloseSearchFlyout()
        {
            // Any failure in the chain, including a null active child window or sub view, is only
            // traced, so closing the flyout never throws to the caller.
            try
            {
                // there is no way to hide a control with focus...
                AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.Select();

                // Runs after the sub view takes the focus, because a flyout that still holds the
                // focus cannot be hidden.
                AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView.HideAllFlyoutWindows();

            }
            catch (Exception ex)
            {
                // Only the message is written; the stack trace is not kept.
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Toolbar handlers are detached only when the designer container exists, but the static
        /// ViewStyleChanged subscription is always removed on disposing, so the control cannot be
        /// held alive by ApplicationAppearance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Detached before the container is disposed, because components.Dispose() disposes
                // the toolbar manager with it.
                ultraToolbarsManager.BeforeToolDropdown -= UltraToolbarsManager_BeforeToolDropdown;
                ultraToolbarsManager.ToolClick -= UltraToolbarsManager_ToolClick;
                components.Dispose();
            }

            if (disposing)
            {
                ApplicationAppearance.ViewStyleChanged -= ApplicationAppearance_ViewStyleChanged;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     Started on the asynchronous initialization process
        /// </summary>
        /// <param name="state"></param>
        protected virtual void InitializeAsync(object state)
        {
            // this method is meant to be overridden
        }

        /// <summary>
        ///     Starts the asynchronous initialization once the control is loaded (its overrides invoke
        ///     their steps on the control's thread). A task, not a delegate's BeginInvoke: Mono passes
        ///     the logged-in user's principal on to a task's thread only.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
                InitializationState = System.Threading.Tasks.Task.Factory.StartNew(InitializeAsync, null);
        }

        /// <summary>
        ///     Evaluates, if a tooldroptdown is related to this control's ultraToolbarManager
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void UltraToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            var popupMenuTool = e.Tool as PopupMenuTool;
            if (popupMenuTool == null)
                return;

            // A popup menu with no tools is not opened at all, so an empty dropdown never appears;
            // other tool types pass through unchanged.
            e.Cancel = popupMenuTool.Tools.Count < 1;
        }

        /// <summary>
        ///     This is an empty implementation. Just in case it would be really necessary to do something, when a toolitem is clicked
        ///     but - e.g. - is controlled via another routine (e.g. the main_toolbar), you can add here some lines of code.
        /// </summary>
        protected virtual void UltraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
        }

        /// <summary>
        ///     Trys to change the text of a toolitem, referenced in the ultraToolbarManager of this control
        /// </summary>
        /// <param name="key">The key of the toolitem</param>
        /// <param name="text">The text of the toolitem</param>
        protected void SetUltraToolbarManagerToolCaption(string key, string text)
        {
            // A null manager or a null or empty key makes the call a no-op, checked before any
            // thread switch.
            if ((ultraToolbarsManager == null) || String.IsNullOrEmpty(key))
                return;

            //if we are not in the UI-Thread, we have to start an invoking;
            if (InvokeRequired)
            {
                // Invoke is synchronous, so the caption is set by the time a worker thread returns
                // from this call.
                Invoke(new SetUltraToolbarManagerToolCaptionDelegate(SetUltraToolbarManagerToolCaption), new object[] { key, text });
                return;
            }

            // Exists is checked first so an unknown key is ignored rather than failing on the
            // indexer.
            if ((ultraToolbarsManager.Tools != null) && ultraToolbarsManager.Tools.Exists(key))
            {
                var aTool = ultraToolbarsManager.Tools[key];
                if ((aTool != null) && (aTool.SharedProps != null))
                    aTool.SharedProps.Caption = text;
            }
        }

        /// <summary>
        ///     Trys to set the visibility of a toolitem, referenced in the ultraToolbarManager of this control
        /// </summary>
        /// <param name="key">The key of the toolitem</param>
        /// <param name="visible">The visibility state (On/Off)</param>
        protected void SetUltraToolbarManagerToolVisibility(string key, bool visible)
        {
            // A null manager or a null or empty key makes the call a no-op, checked before any
            // thread switch.
            if ((ultraToolbarsManager == null) || String.IsNullOrEmpty(key))
                return;

            //if we are not in the UI-Thread, we have to start an invoking;
            if (InvokeRequired)
            {
                // Invoke is synchronous, so the visibility is applied by the time a worker thread
                // returns from this call.
                Invoke(new SetUltraToolbarManagerToolVisibilityDelegate(SetUltraToolbarManagerToolVisibility), new object[] { key, visible });
                return;
            }

            // Exists is checked first so an unknown key is ignored rather than failing on the
            // indexer.
            if ((ultraToolbarsManager.Tools != null) && ultraToolbarsManager.Tools.Exists(key))
            {
                var aTool = ultraToolbarsManager.Tools[key];
                if ((aTool != null) && (aTool.SharedProps != null))
                    aTool.SharedProps.Visible = visible;
            }
        }

        /// <summary>
        /// By default only the direct parent counts; a derived class can override this when the
        /// parent search control sits further up.
        /// </summary>
        internal virtual SearchCustomControl ParentSearchControl
        {
            // Returns null when the parent is missing or is not a SearchCustomControl.
            get { return Parent as SearchCustomControl; }
        }

        #region Methods - Handle Events

        /// <summary>
        /// Handles the ViewStyleChanged event of the ApplicationAppearance.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="System.EventArgs"/> that contains the event data.</param>
        private void ApplicationAppearance_ViewStyleChanged(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        ///     Sets the control key.
        /// </summary>
        /// <param name="controlKey">The control key.</param>
        protected internal virtual void SetControlKey(string controlKey)
        {
            // No validation: null or an empty string is stored as given.
            _ControlKey = controlKey;
        }

        /// <summary>
        /// Indicates whether the search evaluation is in progress
        /// </summary>
        private bool _InProgress;

        /// <summary>
        /// The control key
        /// </summary>
        private string _ControlKey;

        /// <summary>
        /// Focuses to a new control.
        /// </summary>
        /// <returns><c>true</c> if control is focused, <c>false</c> otherwise.</returns>
        public virtual bool TryFocus()
        {
            //if we are not in the UI-Thread, we have to start an invoking;
            if (InvokeRequired)
                return (bool)Invoke(new TryFocusDelegate(TryFocus));

            // check, if the control is able to get the focus
            if (!CanFocus)
                return false;

            // Returns Focus() directly, so false can still come back when the control can focus
            // but Windows refuses.
            return Focus();
        }

        /// <summary>
        /// Finds the related child window.
        /// </summary>
        /// <returns>SearchChildWindow.</returns>
        public SearchChildWindow FindRelatedChildWindow()
        {
            // The search starts at this control itself, so a SearchChildWindow that derives from
            // this class returns itself.
            return FindRelatedChildWindow(this);
        }

        /// <summary>
        /// Finds the related child window.
        /// </summary>
        /// <param name="controlToCheck">The control to check.</param>
        /// <returns>SearchChildWindow.</returns>
        private SearchChildWindow FindRelatedChildWindow(Control controlToCheck)
        {
            // The top of the parent chain is reached without a SearchChildWindow, so null is
            // returned.
            if (controlToCheck == null)
                return null;

            // The nearest SearchChildWindow up the chain wins; windows further up are not
            // considered.
            if (controlToCheck is SearchChildWindow)
                return controlToCheck as SearchChildWindow;

            // Walks one level up per call; the depth equals the nesting depth of the control.
            return FindRelatedChildWindow(controlToCheck.Parent);
        }

        #endregion

        #region Methods - Framework

        #region Methods - Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchCustomControl));
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._SearchCustomControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SearchCustomControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SearchCustomControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SearchCustomControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager.Visible = false;
            this.ultraToolbarsManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.UltraToolbarsManager_BeforeToolDropdown);
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManager_ToolClick);
            // 
            // _SearchCustomControl_Toolbars_Dock_Area_Left
            // 
            this._SearchCustomControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SearchCustomControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._SearchCustomControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SearchCustomControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SearchCustomControl_Toolbars_Dock_Area_Left, "_SearchCustomControl_Toolbars_Dock_Area_Left");
            this._SearchCustomControl_Toolbars_Dock_Area_Left.Name = "_SearchCustomControl_Toolbars_Dock_Area_Left";
            this._SearchCustomControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _SearchCustomControl_Toolbars_Dock_Area_Right
            // 
            this._SearchCustomControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SearchCustomControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._SearchCustomControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SearchCustomControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SearchCustomControl_Toolbars_Dock_Area_Right, "_SearchCustomControl_Toolbars_Dock_Area_Right");
            this._SearchCustomControl_Toolbars_Dock_Area_Right.Name = "_SearchCustomControl_Toolbars_Dock_Area_Right";
            this._SearchCustomControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _SearchCustomControl_Toolbars_Dock_Area_Top
            // 
            this._SearchCustomControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SearchCustomControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._SearchCustomControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SearchCustomControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SearchCustomControl_Toolbars_Dock_Area_Top, "_SearchCustomControl_Toolbars_Dock_Area_Top");
            this._SearchCustomControl_Toolbars_Dock_Area_Top.Name = "_SearchCustomControl_Toolbars_Dock_Area_Top";
            this._SearchCustomControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _SearchCustomControl_Toolbars_Dock_Area_Bottom
            // 
            this._SearchCustomControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SearchCustomControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._SearchCustomControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SearchCustomControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SearchCustomControl_Toolbars_Dock_Area_Bottom, "_SearchCustomControl_Toolbars_Dock_Area_Bottom");
            this._SearchCustomControl_Toolbars_Dock_Area_Bottom.Name = "_SearchCustomControl_Toolbars_Dock_Area_Bottom";
            this._SearchCustomControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // SearchCustomControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._SearchCustomControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SearchCustomControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SearchCustomControl_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._SearchCustomControl_Toolbars_Dock_Area_Bottom);
            this.Name = "SearchCustomControl";
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        ///     The async initialization state
        /// </summary>
        protected IAsyncResult InitializationState;

        /// <summary>
        ///     The initialization callback
        /// </summary>
        protected VoidHandler InitializationCallback;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        ///     The main toolbar object
        /// </summary>
        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;

        /// <summary>
        ///     The dockarea of the ultraToolbarManager
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SearchCustomControl_Toolbars_Dock_Area_Left;

        /// <summary>
        ///     The dockarea of the ultraToolbarManager
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SearchCustomControl_Toolbars_Dock_Area_Right;

        /// <summary>
        ///     The dockarea of the ultraToolbarManager
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SearchCustomControl_Toolbars_Dock_Area_Top;

        /// <summary>
        ///     The dockarea of the ultraToolbarManager
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SearchCustomControl_Toolbars_Dock_Area_Bottom;

        #endregion

        #endregion
    }

    #endregion
}
