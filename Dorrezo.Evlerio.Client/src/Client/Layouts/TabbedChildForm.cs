using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Configuration;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Diagnostics;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using RibbonConditions = Dorrezo.Evlerio.Client.Configuration.RibbonConditions;

namespace Dorrezo.Evlerio.Client.Layouts
{
    /// <summary>
    /// A Child Form containing a UltraTabControl as control den cotnrols a Views collection
    /// </summary>
    internal class TabbedChildForm : Form, IChildWindow
    {
        #region Declarations

        /// <summary>
        /// A reference to the document attached to this Form
        /// </summary>
        protected Client.DocumentView.Document _Document;

        /// <summary>
        /// A reference to the current FixedView instance
        /// </summary>
        private Client.DocumentView.FixedView _FixedView;

        /// <summary>
        /// A reference to the current TaskPaneView instance
        /// </summary>
        private Client.DocumentView.TaskPaneView _TaskPaneView;

        /// <summary>
        /// The _key of the current TaskPaneView in the AppMainForm
        /// </summary>
        private string _TaskPaneViewKey;

        /// <summary>
        /// A flag whether change is internal
        /// </summary>
        private bool _InternalChange;

        private string _ContextGroup;
        public event EventHandler SubViewLoaded;

        private SubViewTabStyle _TabStyleMultiple = SubViewTabStyle.Visible;
        private SubViewTabStyle _TabStyleSingle;

        private bool _Disposed;


        #endregion

        #region construction

        /// <summary>
        /// Instantiates a new tabbed Childform
        /// </summary>
        public TabbedChildForm()
        {
            InitializeComponent();

            // Opaque tells WinForms not to paint the background, because the filled child controls
            // cover the form.
            SetStyle(ControlStyles.Opaque, true);

            ChildTabControl.SelectedTabChanged +=new SelectedTabChangedEventHandler(ChildTabControl_SelectedTabChanged);
            // Any failure while reading the workstation setting falls back to tabs at the bottom,
            // which is also the designer default.
            try
            {
                // The property path is per workstation, so each workstation chooses its own tab
                // position.
                IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(0, "//dbs/Appearance/MainWindow/PatientDocument/" + AppRuntime.GetWorkStationName() + "/", false);
                if (container.GetBoolean("ShowPatientTabsOnTopMargin",false))
                {
                    ChildTabControl.TabOrientation = TabOrientation.TopLeft;
                }
                else
                {
                    ChildTabControl.TabOrientation = TabOrientation.BottomLeft;
                }
            }
            catch (Exception e)
            {
                ChildTabControl.TabOrientation = TabOrientation.BottomLeft;
            }
        }

        internal void ChildTabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // Fires only on a real switch from one tab to another. The first selection, which has
            // no previous tab, is skipped.
            if (e.PreviousSelectedTab == null)
            {
                return;
            }

            // Reads the active view of this form.
            SubView subview = ActiveSubView;
            if (subview != null)
            {
                subview.OnRenderComplete(e);
            }
            if (SubViewLoaded != null)
            {
                SubViewLoaded(sender, EventArgs.Empty);
            }
        }

        #endregion

        #region Methods

        #region public methods - IChildWindow compliant

        /// <summary>
        /// Sets the small image list of the toolbar manager
        /// </summary>
        /// <param name="il"></param>
        public void SetStockImageListSmall(ImageList il)
        {
            ToolbarManager.ImageListSmall = il;
        }

        /// <summary>
        /// Sets the large image list of the toolbar manager
        /// </summary>
        /// <param name="il"></param>
        public void SetStockImageListLarge(ImageList il)
        {
            ToolbarManager.ImageListLarge = il;
        }

        /// <summary>
        /// Sets the focus on the tab control
        /// </summary>
        public void FocusSubViewTab()
        {
            ChildTabControl.Focus();
            ActiveControl = ChildTabControl;
        }

        #endregion

        #region internal methods

        /// <summary>
        /// Returns a reference to the <see cref="SubView"></see> in a tab or null if there is no SubView
        /// </summary>
        /// <param name="tab"></param>
        /// <returns></returns>
        private static SubView GetSubViewFromTab(UltraTab tab)
        {
            // if no tab, no view
            if (tab == null)
            {
                return null;
            }

            // if no control in tab page, no view
            if (tab.TabPage.Controls.Count == 0)
            {
                return null;
            }

            // if no control in tab page view container, no view
            if (tab.TabPage.Controls[0].Controls.Count == 0)
            {
                return null;
            }

            // get first control in tab page view container
            foreach (Control viewContainer in tab.TabPage.Controls[0].Controls)
            {
                // if its a SubView, get it
                var subView = viewContainer as SubView;
                if (subView != null)
                {
                    return subView;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds a SubView to an existing Tab
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="view"></param>
        private void AddSubViewToTab(Infragistics.Win.UltraWinTabControl.UltraTab tab, Client.DocumentView.SubView view)
        {
            // Each view is wrapped in its own ContainerControl. The remove and replace paths rely
            // on this when they dispose Controls[0] of the page.
            var container = new ContainerControl();
            container.Dock = DockStyle.Fill;
            // The view takes the tab's key. ReplaceSubView later finds the tab again through
            // view.Key.
            view.Key = tab.Key;
            view.Document = Document;
            UI.ApplicationAppearance.ApplyStyle(view);
            view.Dock = DockStyle.Fill;
            container.Controls.Add(view);
            tab.TabPage.Controls.Add(container);

            // view has already been dereferenced above, so this check never fails here.
            if (view != null)
            {
                AppRuntime.LayoutManager.OnSubViewCreated(new SubViewNotifyEventArgs(view));
            }
        }

        /// <summary>
        /// Creates a SubView for a tab using the Document
        /// </summary>
        /// <param name="tab"></param>
        private void CreateSubViewForTab(Infragistics.Win.UltraWinTabControl.UltraTab tab)
        {
            if (tab == null)
            {
                throw new ArgumentNullException("tab");
            }

            // Throws when the document cannot build a view for the key. The tab is left empty and
            // no view is registered.
            Client.DocumentView.SubView newView = Document.CreateSubViewInternal(tab.Key);
            if (newView == null)
            {
                throw new InvalidOperationException(SR.ExcCreateSUbViewReturnedNull);
            }

            AddSubViewToTab(tab, newView);
            Document.RegisterSubView(tab.Key, newView);
        }

        /// <summary>
        /// Adds a new SubView
        /// </summary>
        /// <param name="key"></param>
        /// <param name="view"></param>
        /// <param name="captionText"></param>
        /// <param name="existingTab"></param>
        /// <param name="followerKey">The SubView in followerView should be activate after this view (Used by the fake childwindow to avoid a flashing fake childwindow)</param>
        private void AddSubViewInternal(string key, SubView view, string captionText, UltraTab existingTab, string followerKey)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            if (string.IsNullOrEmpty(captionText))
            {
                throw new ArgumentNullException("captionText");
            }

            UltraTab tab;

            if (existingTab == null)
            {
                // The flag is set around Tabs.Add and Insert because adding a tab can raise
                // ActiveTabChanging. The finally block resets it even if the insert throws.
                _InternalChange = true;
                try
                {
                    // When followerKey names an existing tab, the new tab is inserted at that
                    // tab's index, so the follower moves one place right. For example, with tabs
                    // A,B,C and followerKey B, the result is A,new,B,C. An unknown or empty
                    // followerKey appends instead.
                    if (!String.IsNullOrEmpty(followerKey) && ChildTabControl.Tabs.Exists(followerKey))
                    {
                        int followerIndex = ChildTabControl.Tabs[followerKey].Index;
                        tab = ChildTabControl.Tabs.Insert(followerIndex, key, captionText);
                    }
                    else
                        tab = ChildTabControl.Tabs.Add(key, captionText);
                }
                finally
                {
                    _InternalChange = false;
                }
            }
            else
            {
                tab = existingTab;
            }

            if (view != null)
            {
                AddSubViewToTab(tab, view);
            }

            tab.Visible = true;
            tab.EnsureTabInView();

            UpdateTabControlVisualization();
            // For a tab created without a view, a null view is still registered under the key. The
            // view is created later on first activation.
            Document.RegisterSubView(key, view);
        }

        /// <summary>
        /// Activates a tab
        /// </summary>
        /// <param name="tab"></param>
        private void ActivateSubViewInternal(UltraTab tab)
        {
            if (tab == null)
            {
                throw new ArgumentNullException("tab");
            }
            ChildTabControl.SelectedTab = tab;

            // A tab added without a view gets one created on first activation. The tab is read
            // again afterwards because CreateSubViewForTab puts the new view into the page.
            SubView subView = GetSubViewFromTab(tab);
            if (subView == null)
            {
                CreateSubViewForTab(tab);
            }
            subView = GetSubViewFromTab(tab);

            if (subView != null)
            {

                // A ReplacementSubView stands in for the real view. Activating it builds the real
                // view from the tab key and swaps it in, and the swap also activates and shows the
                // new view. For that reason OnActivateViewInternal is only called on the else
                // branch.
                if (subView is ReplacementSubView)
                {
                    subView = Document.CreateSubViewInternal(tab.Key);
                    if (subView == null)
                    {
                        throw new InvalidOperationException(SR.ExcCreateSUbViewReturnedNull);
                    }
                    ReplaceSubView(tab.Key, tab.Key, subView, tab.Text);
                }
                else
                {
                    subView.OnActivateViewInternal(EventArgs.Empty);
                }             
            }
        }

        /// <summary>
        /// Adds a FixedView
        /// </summary>
        /// <param name="fixedView"></param>
        /// <param name="aboveToolbar"></param>
        private void AddFixedViewInternal(Client.DocumentView.FixedView fixedView, bool aboveToolbar)
        {
            if (fixedView == null)
            {
                throw new ArgumentNullException("fixedView");
            }

            // AddFixedView checks the same conditions. The check is kept here for any other
            // caller.
            if (_FixedView != null)
            {
                throw new InvalidOperationException(SR.ExcFixedViewAlreadySet);
            }

            // Above the toolbar, the fixed view goes in an auto-sized panel docked to the top of
            // the form. Otherwise it docks at the top of the fill panel.
            Panel containerPanel = null;
            if (aboveToolbar)
            {
                containerPanel = new Panel();
                containerPanel.Height = fixedView.Height;
                containerPanel.Dock = DockStyle.Top;
                containerPanel.AutoSize = true;
                Controls.Add(containerPanel);
            }

            fixedView.Dock = DockStyle.Top;
            if (aboveToolbar)
            {
                // Adding a control that is already in the collection does not add it a second
                // time.
                Controls.Add(containerPanel);
                containerPanel.Controls.Add(fixedView);
            }
            else
            {
                TabbedChildForm_Fill_Panel.Controls.Add(fixedView);
            }

            _FixedView = fixedView;
        }

        /// <summary>
        /// Shows the TaskPaneView
        /// </summary>
        public void ShowTaskPane()
        {
            (AppRuntime.MainWindow as TabbedMainForm).ShowTaskPane(_TaskPaneViewKey);
        }

        /// <summary>
        /// Updates the Tab Control visualization
        /// </summary>
        private void UpdateTabControlVisualization()
        {
            // check for single tab
            if (ChildTabControl.Tabs.Count == 1)
            {
                // switch by single tab tyle
                switch (_TabStyleSingle)
                {
                    case SubViewTabStyle.Invisible:
                        ChildTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
                        break;

                    case SubViewTabStyle.Visible:
                        ChildTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
                        break;

                    default:
                        ChildTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
                        break;
                }
            }
            else
            {
                // switch by multiple tab style
                switch (_TabStyleMultiple)
                {
                    case SubViewTabStyle.Invisible:
                        ChildTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
                        break;

                    default:
                        ChildTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
                        break;
                }
            }
        }

        #endregion

        #region private methods - events

        /// <summary>
        /// Handles the ChildForms closing event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabbedChildForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Order of checks: a modal dialog first, then the layout manager, then the document.
            // Each later check runs only if nothing earlier cancelled.
            e.Cancel = false;
            if (_Document == null)
            {
                return;
            }

            // if there is a dialog active, the user has clicked close on a hidden form
            if (AppRuntime.ModalDialogActive)
            {
                e.Cancel = true;
                return;
            }

            // The document always receives MdiFormClosing as the close reason, whatever
            // e.CloseReason was.
            var documentArgs =
                new FormClosingEventArgs(CloseReason.MdiFormClosing, false);

            // first check with layout manager
            if (!e.Cancel)
            {
                var args = new ChildWindowClosingEventArgs(_Document.ChildWindow);
                AppRuntime.LayoutManager.OnChildWindowClosing(args);
                e.Cancel = args.Cancel;
            }

            // then check with document
            if (!e.Cancel)
            {
                // Document.Closing is true only during OnClosingInternal. If that call throws,
                // Closing stays true.
                _Document.Closing = true;
                _Document.OnClosingInternal(documentArgs);
                _Document.Closing = false;
                e.Cancel = documentArgs.Cancel;
            }

            // if not canceled - hide ui
            if (e.Cancel == false)
            {
                // Only the active child window hides its active view's UI. This assumes the
                // document has an active view.
                if (AppRuntime.LayoutManager.ActiveChildWindow == this)
                {
                    _Document.ActiveSubView.OnHideUiInternal(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Handles the ChildForms closure event (Closed: Mono disposes an MDI child while it
        /// raises Closed, before FormClosed)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabbedChildForm_FormClosed(object sender, EventArgs e)
        {
            // The layout manager is told before the document gets OnClosedInternal.
            if (_Document != null)
            {
                // notify document
                var formClosedArgs =
                    new FormClosedEventArgs(CloseReason.MdiFormClosing);
                if (_Document.ChildWindow != null)
                {
                    var args = new ChildWindowNotifyEventArgs(_Document.ChildWindow);
                    AppRuntime.LayoutManager.OnChildWindowClosed(args);
                }
                _Document.OnClosedInternal(formClosedArgs);
            }

            // destruct TaskPaneView
            if (_TaskPaneViewKey != null)
            {
                if (_TaskPaneView != null)
                {
                    (AppRuntime.MainWindow as TabbedMainForm).DestroyTaskPaneTool(_TaskPaneViewKey);

                    // null the reference but dont dispose as the reference is held in the ultra tool instead
                    _TaskPaneView = null;
                }

            }

            // if this was the last window to render the patient context the hide the patient tab group
            ToolbarManager.Tools.Clear();
            // Forms without a context group return here. The patient context group is left as it
            // is.
            if (String.IsNullOrEmpty(((IChildWindow)this).ContextGroup))
                return;
            // Hides the patient context group when this form is the active MDI child with context
            // "context.patient", or when the active child has no context group or a different one.
            // Only a form whose own ContextGroup is set gets this far.
            var activeChild = AppRuntime.MainWindow.ActiveMdiChild as TabbedChildForm;
            if (activeChild == this && activeChild.ContextGroup.Equals("context.patient") ||
                 (activeChild == null || String.IsNullOrEmpty(activeChild.ContextGroup) || !activeChild.ContextGroup.Equals("context.patient")))
            {
                UITab.SetContextGroupVisible("context.patient", false);
            }
        }

        /// <summary>
        /// Handles the ActiveTabChanging event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChildTabControl_ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
        {
            using (new CursorControl())
            {
                SubView subView = null;
                UltraTab tab = ChildTabControl.SelectedTab;
                if (tab != null)
                {
                    subView = GetSubViewFromTab(tab);
                }

                // A view that cancels deactivation blocks the tab switch. Its UI is hidden only
                // once it has agreed to deactivate.
                if (subView != null)
                {
                    var tabDeactivate = new CancelEventArgs();
                    subView.OnDeactivateViewInternal(tabDeactivate);
                    if (tabDeactivate.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                    subView.OnHideUiInternal(EventArgs.Empty);
                }

                // if there are no controls in page and this isnt an internal change
                // (internal change means change initiated by one of the AddSubView overloads)
                if (e.Tab.TabPage.Controls.Count == 0 && _InternalChange == false)
                {
                    subView = Document.CreateSubViewInternal(e.Tab.Key);
                    if (subView == null)
                    {
                        throw new InvalidOperationException(SR.ExcCreateSUbViewReturnedNull);
                    }

                    AddSubViewInternal(e.Tab.Key, subView, e.Tab.Text, e.Tab, null);
                }
            }
        }

        /// <summary>
        /// Handles the ActiveTabChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChildTabControl_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            using (new CursorControl())
            {
                RibbonConditions.NoChildWindows();
                // Layout is suspended while the new view activates or is swapped in, so everything
                // is laid out once at ResumeLayout. If an exception is thrown, ResumeLayout is
                // skipped.
                SuspendLayout();
                SubView subView = GetSubViewFromTab(e.Tab);
                if (subView != null)                
                {
                    if (subView is ReplacementSubView)
                    {
                        subView = Document.CreateSubViewInternal(e.Tab.Key);
                        if (subView == null)
                        {
                            throw new InvalidOperationException(SR.ExcCreateSUbViewReturnedNull);
                        }

                        ReplaceSubView(e.Tab.Key, e.Tab.Key, subView, e.Tab.Text);
                    }
                    else
                    {
                        subView.OnActivateViewInternal(EventArgs.Empty);
                        subView.OnShowUiInternal(EventArgs.Empty);
                    }
                }
                ResumeLayout();
            }
        }

        #endregion

        #region public methods

        #region explicit interface implementation

        void IChildWindow.Close()
        {
            base.Close();
        }

        void IChildWindow.BringToFront()
        {
            // Returns early when this form is already active, and also while the main form reports
            // a fake child window.
            if (AppRuntime.LayoutManager.ActiveChildWindow == this)
            {
                return;
            }

            if ((AppRuntime.LayoutManager.MainWindow as TabbedMainForm).NewChildWindowFake())
            {
                return;
            }

            // only show the child window when the current worker threads are executing in the latch,
            // otherwise as soon as the remaining worker threads are done
            (AppRuntime.LayoutManager as TabbedLayoutManager)._NewChildWindowLatch.RunInsideLatch(BringToFront);
        }

        #endregion

        #region FixedView

        /// <summary>
        /// Adds a <see cref="FixedView"></see> to the ChildForm. Assumes that the FixedView is positioned above the toolbar.
        /// </summary>
        /// <param name="fixedView"></param>
        public void AddFixedView(Client.DocumentView.FixedView fixedView)
        {
            if (fixedView == null)
            {
                throw new ArgumentNullException("fixedView");
            }

            // Only one fixed view is allowed per form.
            if (_FixedView != null)
            {
                throw new InvalidOperationException(SR.ExcFixedViewAlreadySet);
            }

            AddFixedViewInternal(fixedView, true);
        }

        /// <summary>
        /// Called by the document to Set the TaskpaneView instance in the MainForm. Invoked once at Document.Create()
        /// </summary>
        public void AddTaskPaneView(Client.DocumentView.TaskPaneView taskPaneView, string captionText)
        {
            if (taskPaneView == null)
            {
                throw new ArgumentNullException("taskPaneView");
            }

            // Only one task pane view is allowed per form. A second call throws.
            if (_TaskPaneView != null)
            {
                throw new InvalidOperationException(SR.ExcTaskPaneViewAlreadySet);
            }

            // A fresh GUID key links this form to its pane in the main form. The same key is used
            // to show the pane and to destroy it on close.
            _TaskPaneViewKey = Guid.NewGuid().ToString();

            (AppRuntime.MainWindow as TabbedMainForm).AddTaskPaneView(_TaskPaneViewKey, taskPaneView, captionText);
            _TaskPaneView = taskPaneView;
        }

        #endregion

        #region SubView

        /// <summary>
        /// Adds a <see cref="SubView"></see> to the ChildForm, creating a new tab containing the SubView and the collection of SubViews
        /// </summary>
        /// <param name="key"></param>
        /// <param name="view"></param>
        /// <param name="captionText"></param>
        public void AddSubView(Client.DocumentView.SubView view, string key, string captionText)
        {
            AddSubView(key, view, captionText);
        }

        /// <summary>
        /// Adds a <see cref="SubView"></see> to the ChildForm, creating a new tab containing the SubView and the collection of SubViews
        /// </summary>
        /// <param name="key"></param>
        /// <param name="view"></param>
        /// <param name="captionText"></param>
        public void AddSubView(string key, Client.DocumentView.SubView view, string captionText)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            if (view == null)
            {
                throw new ArgumentNullException("view");
            }

            if (string.IsNullOrEmpty(captionText))
            {
                throw new ArgumentNullException("captionText");
            }

            AddSubViewInternal(key, view, captionText, null, null);
        }

        /// <summary>
        /// Adds a <see cref="SubView"></see> to the ChildForm, creating a new tab containing the SubView and the collection of SubViews
        /// </summary>
        /// <param name="key"></param>
        /// <param name="view"></param>
        /// <param name="captionText"></param>
        /// <param name="followerKey">The SubView in followerView should be activate after this view (Used by the fake childwindow to avoid a flashing fake childwindow)</param>
        public void AddSubView(string key, Client.DocumentView.SubView view, string captionText, string followerKey)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            if (view == null)
            {
                throw new ArgumentNullException("view");
            }

            if (string.IsNullOrEmpty(captionText))
            {
                throw new ArgumentNullException("captionText");
            }

            AddSubViewInternal(key, view, captionText, null, followerKey);
        }

        /// <summary>
        /// Replaces one SubView with another without changing positions of tabs and children
        /// </summary>
        /// <param name="key"></param>
        /// <param name="newKey"></param>
        /// <param name="newView"></param>
        /// <param name="newCaptionText"></param>
        public bool ReplaceSubView(string key, string newKey, Client.DocumentView.SubView newView, string newCaptionText)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            DocumentView.SubView subView = GetSubViewFromTab(ChildTabControl.Tabs[key]);
            return ReplaceSubView(subView, newKey, newView, newCaptionText);
        }

        /// <summary>
        /// Replaces one SubView with another without changing positions of tabs and children
        /// </summary>
        /// <param name="view"></param>
        /// <param name="newKey"></param>
        /// <param name="newView"></param>
        /// <param name="newCaptionText"></param>
        public bool ReplaceSubView(Client.DocumentView.SubView view, string newKey, Client.DocumentView.SubView newView, string newCaptionText)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }

            if (string.IsNullOrEmpty(newKey))
            {
                throw new ArgumentNullException("newKey");
            }

            if (newView == null)
            {
                throw new ArgumentNullException("newView");
            }

            if (string.IsNullOrEmpty(newCaptionText))
            {
                throw new ArgumentNullException("newCaptionText");
            }

            var tab = ChildTabControl.Tabs[view.Key];
            if (tab == null)
            {
                throw new ArgumentException(SR.ArgumentExceptionViewNotFound, "view");
            }

            // cancel closing logic
            FormClosingEventArgs closingArgs =
                new FormClosingEventArgs(CloseReason.UserClosing, false);
            view.OnClosingInternal(closingArgs);
            if (closingArgs.Cancel)
            {
                return false;
            }

            // cancel deactivate logic
            var deactivateArgs = new CancelEventArgs();
            view.OnDeactivateViewInternal(deactivateArgs);
            if (deactivateArgs.Cancel)
            {
                return false;
            }

            // hide ui
            view.OnHideUiInternal(EventArgs.Empty);

            // unregister old view
            Document.UnregisterSubView(view.Key);

            // BeginUpdate and EndUpdate wrap the swap so the tab is redrawn once. EndUpdate runs
            // in finally even if building the new view throws.
            ChildTabControl.BeginUpdate();
            try
            {
                // hide and remove
                view.Visible = false;
                // Removing the view from the page only matters if the view is a direct child of
                // the page. Views added through AddSubViewToTab sit inside a container. In that
                // case the container is disposed through Controls[0], which also disposes the view
                // inside it.
                tab.TabPage.Controls.Remove(view);
                view.Dispose();
                if (tab.TabPage.Controls.Count > 0)
                {
                    tab.TabPage.Controls[0].Dispose();
                }

                // change key and title
                tab.Key = newKey;
                tab.Text = newCaptionText;

                // add and show
                AddSubViewToTab(tab, newView);
                tab.Visible = true;
                tab.EnsureTabInView();
            }
            finally
            {
                ChildTabControl.EndUpdate();
            }

            // tab visualization
            UpdateTabControlVisualization();

            // register view
            Document.RegisterSubView(newKey, newView);

            // activate new view
            newView.OnActivateViewInternal(EventArgs.Empty);
            newView.OnShowUiInternal(EventArgs.Empty);

            return true;
        }

        /// <summary>
        /// Adds a new SubView Tab without a SubView
        /// </summary>
        /// <param name="key"></param>
        /// <param name="captionText"></param>
        public void AddSubView(string key, string captionText)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            if (string.IsNullOrEmpty(captionText))
            {
                throw new ArgumentNullException("captionText");
            }

            AddSubViewInternal(key, null, captionText, null, null);
        }

        /// <summary>
        /// Called by the document to remove a SubView from the tab control. Invokes OnClosing() and OnDeactivate().
        /// </summary>
        /// <param name="key"></param>
        public bool RemoveSubView(string key)
        {
            UltraTab tab = ChildTabControl.Tabs[key];

            SubView subView = null;
            if (tab != null)
            {
                subView = GetSubViewFromTab(tab);
            }

            if (subView != null)
            {
                // cancel closing logic
                FormClosingEventArgs closingArgs =
                    new FormClosingEventArgs(CloseReason.UserClosing, false);
                subView.OnClosingInternal(closingArgs);
                if (closingArgs.Cancel)
                {
                    return false;
                }

                // cancel deactivate logic
                var deactivateArgs = new CancelEventArgs();
                subView.OnDeactivateViewInternal(deactivateArgs);
                if (deactivateArgs.Cancel)
                {
                    return false;
                }

                // hide ui
                subView.OnHideUiInternal(EventArgs.Empty);

                // unregister
                Document.UnregisterSubView(subView.Key);

                // suppress probable Infragistics exceptions by removing with updating and hiding
                ChildTabControl.BeginUpdate();
                try
                {
                    subView.Visible = false;
                    tab.TabPage.Controls.Remove(subView);
                    subView.Dispose();
                    if (tab.TabPage.Controls.Count > 0)
                    {
                        tab.TabPage.Controls[0].Dispose();
                    }
                }
                finally
                {
                    ChildTabControl.EndUpdate();
                }
            }
            else if (tab != null)
            {
                // a tab without a view still has its key registered
                Views.Remove(key);
            }
            // Tabs.Remove runs even when the tab lookup returned null.
            ChildTabControl.Tabs.Remove(tab);
            UpdateTabControlVisualization();
            return true;
        }

        #endregion

        #region SubViewCount, ActiveSubView

        /// <summary>
        /// Gets the number of SubViews
        /// </summary>
        public int SubViewCount
        {
            // Counts tabs, including tabs whose view has not been created yet.
            get { return ChildTabControl.Tabs.Count; }
        }

        /// <summary>
        /// Activates a SubView by its index in the tab collection
        /// </summary>
        /// <param name="index"></param>
        public void ActivateSubView(int index)
        {
            // Valid indexes are 0 to Tabs.Count-1. With no tabs, every index throws.
            if (index < 0 || index >= ChildTabControl.Tabs.Count)
            {
                throw new IndexOutOfRangeException(SR.ExcIndexOutOfRange);
            }

            ActivateSubViewInternal(ChildTabControl.Tabs[index]);
        }

        /// <summary>
        /// Activates a SubView by its key
        /// </summary>
        /// <param name="key"></param>
        public void ActivateSubView(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            // An unknown key is logged as a warning and not thrown, unlike the other key-based
            // members.
            if (ChildTabControl.Tabs.Exists(key))
            {
                UltraTab tab = ChildTabControl.Tabs[key];
                ActivateSubViewInternal(tab);
            }
            else
            {
                Log.Warn("TabbedChildForm: A Tab with the Key '" + key + "' could not be found.");
            }
        }

        /// <summary>
        /// Changes the caption of a tab page
        /// </summary>
        /// <param name="key"></param>
        /// <param name="captionText"></param>
        /// <returns></returns>
        public string ChangeSubViewCaption(string key, string captionText)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            if (string.IsNullOrEmpty(captionText))
            {
                throw new ArgumentNullException("captionText");
            }

            // Unlike ActivateSubView, an unknown key throws here.
            UltraTab tab = ChildTabControl.Tabs[key];
            if (tab == null)
            {
                throw new ArgumentException(SR.ExcKeyNotFound);
            }

            // Returns the previous caption so the caller can restore it.
            string oldCaption = tab.Text;
            tab.Text = captionText;
            return oldCaption;
        }

        #endregion

        #endregion

        #region properties

        /// <summary>
        /// Gets a reference to the current <see cref="FixedView"></see> instance
        /// </summary>
        public DocumentView.FixedView FixedView
        {
            get { return _FixedView; }
        }

        /// <summary>
        /// Gets a reference to the current <see cref="TaskPaneView"></see> instance
        /// </summary>
        public DocumentView.TaskPaneView TaskPaneView
        {
            get { return _TaskPaneView; }
        }

        /// <summary>
        /// Gets or sets the <see cref="SubViewTabStyle"></see> for a single tab
        /// </summary>
        public SubViewTabStyle TabStyleSingle
        {
            get { return _TabStyleSingle; }
            set
            {
                _TabStyleSingle = value;
                UpdateTabControlVisualization();
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="SubViewTabStyle"></see> for multiple tabs
        /// </summary>
        public SubViewTabStyle TabStyleMultiple
        {
            get { return _TabStyleMultiple; }
            set
            {
                _TabStyleMultiple = value;
                UpdateTabControlVisualization();
            }
        }

        /// <summary>
        /// Sets the Document object. This property is NOT protected since Client.Document instances need to be able to set it
        /// It can only be set once, but cannot be set to null.
        /// </summary>
        public DocumentView.Document Document
        {
            get { return _Document; }
            set
            {
                // The document can be set only once and never to null. Dispose clears it without
                // going through this setter.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                if (_Document != null)
                {
                    throw new InvalidOperationException(SR.ExcDocumentAlreadySet);
                }
                _Document = value;
            }
        }

        /// <summary>
        /// Gets the view collection
        /// </summary>
        public IDictionary<string, SubView> Views
        {
            // Throws if Document has not been set yet.
            get { return Document.Views; }
        }

        /// <summary>
        /// Gets the active <see cref="SubView"></see>
        /// </summary>
        public DocumentView.SubView ActiveSubView
        {
            get
            {
                if (ChildTabControl.Tabs.Count == 0)
                {
                    return null;
                }
                // Can still return null when the selected tab has no view yet, or when nothing is
                // selected.
                return GetSubViewFromTab(ChildTabControl.SelectedTab);
            }
        }

        /// <summary>
        /// Gets or sets the context mode of this childwindow
        /// </summary>
        public string ContextGroup
        {
            get { return _ContextGroup; }
            set { _ContextGroup = value; }
        }

        /// <summary>
        /// Changes the first control container key
        /// </summary>
        /// <param name="oldKey"></param>
        /// <param name="newKey"></param>
        public void ChangeSubViewKeyInternal(string oldKey, string newKey)
        {
            // Adds the entry under newKey before removing oldKey, so the view is never missing
            // from Views. If newKey is already present, Add throws and the old entry is kept.
            if (Views.ContainsKey(oldKey))
            {
                var subview = Views[oldKey];
                Views.Add(newKey, subview);
                Views.Remove(oldKey);
            }
            // The tab key is renamed separately from the Views entry. If either one is missing,
            // only the other changes.
            if (ChildTabControl.Tabs.Exists(oldKey))
            {
                ChildTabControl.Tabs[oldKey].Key = newKey;
            }
        }
        #endregion

        #region protected methods

        /// <summary>
        /// Closing validates the focused control only, as Windows Forms does on .NET; Mono's close
        /// validated every control, and 030's masked date pickers, which clear and set their date
        /// when validated, marked a patient just opened as changed and lost its card dates.
        /// </summary>
        public override bool ValidateChildren()
        {
            return Validate();
        }

        /// <summary>
        /// Disposes managed objects
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // _Disposed guards against disposing twice. It is set only after base.Dispose returns.
            if (!_Disposed)
            {
                try
                {
                    // if this disposal was invoked by IDisposable.Dispose()
                    if (disposing)
                    {
                        // dispose and nullify TaskPaneView
                        if (_TaskPaneView != null)
                        {
                            // The task pane view is disposed here even though FormClosed leaves it
                            // to the main form's tool. On that path FormClosed has already set the
                            // reference to null.
                            _TaskPaneView.Dispose();
                        }

                        // dispose and nullify FixedView
                        if (_FixedView != null)
                        {
                            _FixedView.Dispose();
                        }

                        // decouple document
                        _Document = null;
                        _ContextGroup = null;

                        // purge visual components
                        ChildTabControl = null;
                        ultraTabSharedControlsPage1 = null;
                        _TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Left = null;
                        _TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Right = null;
                        _TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Top = null;
                        _TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Bottom = null;
                        ToolbarManager = null;

                        // call customized components disposal if still there
                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                finally
                {
                    // call base disposal
                    base.Dispose(disposing);
                }
                _Disposed = true;
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel TabbedChildForm_Fill_Panel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ChildTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Bottom;
        internal UnvisibleToolBarManager ToolbarManager;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabbedChildForm));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            this.TabbedChildForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.ChildTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ToolbarManager = new UnvisibleToolBarManager(this.components);
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.TabbedChildForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChildTabControl)).BeginInit();
            this.ChildTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // TabbedChildForm_Fill_Panel
            // 
            this.TabbedChildForm_Fill_Panel.Controls.Add(this.ChildTabControl);
            this.TabbedChildForm_Fill_Panel.Controls.Add(this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Left);
            this.TabbedChildForm_Fill_Panel.Controls.Add(this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Right);
            this.TabbedChildForm_Fill_Panel.Controls.Add(this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Bottom);
            this.TabbedChildForm_Fill_Panel.Controls.Add(this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Top);
            this.TabbedChildForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.TabbedChildForm_Fill_Panel, "TabbedChildForm_Fill_Panel");
            this.TabbedChildForm_Fill_Panel.Name = "TabbedChildForm_Fill_Panel";
            // 
            // ChildTabControl
            // 
            this.ChildTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            resources.ApplyResources(this.ChildTabControl, "ChildTabControl");
            this.ChildTabControl.Name = "ChildTabControl";
            this.ChildTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ChildTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
            this.ChildTabControl.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            this.ChildTabControl.ActiveTabChanging += new Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventHandler(this.ChildTabControl_ActiveTabChanging);
            this.ChildTabControl.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.ChildTabControl_ActiveTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // _TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Left
            // 
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Left, "_TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Left");
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Left.Name = "_TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Left";
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarManager;
            // 
            // ToolbarManager
            // 
            this.ToolbarManager.DesignerFlags = 1;
            this.ToolbarManager.DockWithinContainer = this.TabbedChildForm_Fill_Panel;
            this.ToolbarManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar1.Visible = false;
            this.ToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            // 
            // _TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Right
            // 
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Right, "_TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Right");
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Right.Name = "_TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Right";
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarManager;
            // 
            // _TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Top
            // 
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Top, "_TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Top");
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Top.Name = "_TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Top";
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarManager;
            // 
            // _TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Bottom
            // 
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Bottom, "_TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Bottom");
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Bottom.Name = "_TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Bottom";
            this._TabbedChildForm_Fill_Panel_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarManager;
            // 
            // TabbedChildForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabbedChildForm_Fill_Panel);
            this.Name = "TabbedChildForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TabbedChildForm_FormClosing);
            this.Closed += new System.EventHandler(this.TabbedChildForm_FormClosed);
            this.TabbedChildForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChildTabControl)).EndInit();
            this.ChildTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region IChildWindow Members


        int IChildWindow.Width
        {
            get { return this.Width; }
        }

        #endregion

        #endregion

        #endregion
    }
}
