namespace Dorrezo.Evlerio.Win
{
    #region Using Directives

    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Threading;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinTree;

    #endregion

    #region Public Classes

    /// <summary>
    ///     Provides a basic implementation for a search catalog control. A search catalog lists search options, that are
    ///     displayed as a tree view (a good example for this user control is the "Search by Catalog" within SaraPlus's
    ///     "Search"-dialog)
    /// </summary>
    public class SearchCatalogInputControl : SearchCustomControl
    {
        #region Events/Event Raising

        /// <summary>
        ///     Notifies the immediate parent SearchInputControl about a changed selection
        /// </summary>
        internal event EventHandler<SelectedCatalogItemChangedEventArgs> SelectedCatalogItemChanged;

        /// <summary>
        ///     Notifies the immediate parent SearchInputControl about a an accepted search result
        /// </summary>
        internal event EventHandler<SearchResultAcceptedEventArgs> SearchResultsEvaluated;

        #endregion

        #region Properties - Public

        /// <summary>
        ///     Gets the immediate parent SearchCustomControl
        /// </summary>
        /// <value></value>
        internal override SearchCustomControl ParentSearchControl
        {
            get
            {
                try
                {
                    // The catalog control sits three levels below its parent search control; a
                    // null link anywhere in that chain throws and ends in null below.
                    return Parent.Parent.Parent as SearchCustomControl;
                }
                catch (Exception ex)
                {
                    // A broken parent chain is only traced, never rethrown.
                    Trace.WriteLine(ex.Message);
                }

                // Also reached when the third ancestor is not a SearchCustomControl.
                return null;
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether [suspend selected catalog item changed].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [suspend selected catalog item changed]; otherwise, <c>false</c>.
        /// </value>
        public bool SuspendSelectedCatalogItemChanged
        {
            // While true, only AfterSelect on the tree stops raising SelectedCatalogItemChanged;
            // RefreshNodeSelection and ClearCatalogSelection ignore this flag.
            get { return _SuspendSelectedCatalogItemChanged; }
            set { _SuspendSelectedCatalogItemChanged = value; }
        }

        /// <summary>
        ///     Gets a reference to the immediate parent SearchInputControl
        /// </summary>
        public SearchInputControl SearchInputControl
        {
            // Returns the field the owner assigned; it is null until set.
            get { return ParentSearchInputControl; }
        }
        #endregion

        #region Constructors


        /// <summary>
        /// Initialize an instance of a SearchCatalogInputControl object
        /// </summary>
        public SearchCatalogInputControl()
        {
            // initialise the wizard control structure
            InitializeComponent();
            // The catalog starts with notifications enabled.
            _SuspendSelectedCatalogItemChanged = false;
        }
        #endregion

        #region Methods - Helper

        /// <summary>
        /// Refreshes the node selection.
        /// </summary>
        public void RefreshNodeSelection()
        {
            // make sure that a node is selected
            if (ultraTreeCatalog.SelectedNodes.Count < 1)
                return;

            // fire 'SelectedCatalogItemChanged' ->
            // all related custom result controls are refreshed
            if (SelectedCatalogItemChanged != null)
                SelectedCatalogItemChanged(this, new SelectedCatalogItemChangedEventArgs(ultraTreeCatalog.SelectedNodes[0]));

            // style affected results nodes
            ((SearchChildWindow) ParentSearchControl.ParentSearchControl).SearchResultsControl.StyleUltraTreeNodes(null, false);
        }
        #endregion
        #region Methods - Handle Events

        /// <summary>
        /// Handles the AfterSelect event of the ultraTreeCatalog control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An <see cref="SelectEventArgs"/> instance containing the event data.</param>
        protected virtual void UltraTreeCatalog_AfterSelect(object sender, SelectEventArgs e)
        {
            // Only the first new selection is reported; the tree uses single selection, so there
            // is at most one.
            if (SelectedCatalogItemChanged != null && (e.NewSelections != null) && (e.NewSelections.Count > 0) &&
                !_SuspendSelectedCatalogItemChanged)
                SelectedCatalogItemChanged(this, new SelectedCatalogItemChangedEventArgs(e.NewSelections[0]));
        }

        /// <summary>
        ///     Is raised, when a node is double-clicked
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The parameterized eventdata</param>
        protected virtual void UltraTreeCatalog_DoubleClick(object sender, EventArgs e)
        {
            // empty implementation due to validity of pattern
        }

        /// <summary>
        ///     Is raised, before a node is expanded
        /// </summary>
        /// <param name="sender">The parameterized sender argument</param>
        /// <param name="e">The parameterized  cancelable nodeeventargs</param>
        protected virtual void UltraTreeCatalog_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            // empty implementation due to validity of pattern
        }

        /// <summary>
        ///     Processes the catalog search. Must be overridden, as soon as the user click on a previously selected catalog item.
        /// </summary>
        /// <param name="searchObject">The object, that holds all data, that is required to process the search</param>
        protected internal virtual void ProcessCatalogSearch(object searchObject)
        {
        }

        /// <summary>
        ///     Accepts the result.
        /// </summary>
        /// <param name="result">The result.</param>
        protected new void AcceptResult(object result)
        {
            // This hides the base AcceptResult and raises SearchResultsEvaluated instead of
            // SearchResultAccepted; a call made through a SearchCustomControl reference still
            // reaches the base version.
            if (SearchResultsEvaluated != null)
                SearchResultsEvaluated(this, new SearchResultAcceptedEventArgs(result));
        }

        #endregion

        #region Methods - Public

        #region Methods - Initialization

        /// <summary>
        ///     Initializes the custom content of the control.
        /// </summary>
        protected internal virtual void InitCustomContent()
        {
            // empty implementation due to validity of pattern
        }

        /// <summary>
        ///     Initializes the custom content of the content controls within an asynchronous process.
        /// </summary>
        /// <param name="state">The state.</param>
        protected internal virtual void InitCustomContentAsync(object state)
        {
            // empty implementation due to validity of pattern
        }

        #endregion

        /// <summary>
        ///     Clears the catalog selection.
        /// </summary>
        /// <param name="suspendItemChangedEvent">if set to <c>true</c> [suspend item changed event].</param>
        internal void ClearCatalogSelection(bool suspendItemChangedEvent)
        {
            // The selection is cleared before the collapse, so no selected node is left hidden
            // inside a collapsed branch.
            ultraTreeCatalog.SelectedNodes.Clear();
            ultraTreeCatalog.CollapseAll();

            // Passing null as the item tells listeners that nothing is selected anymore.
            if (SelectedCatalogItemChanged != null && !suspendItemChangedEvent)
                SelectedCatalogItemChanged(this, new SelectedCatalogItemChangedEventArgs(null));
        }

        /// <summary>
        ///     Is raised, when a mousedown-action takes place
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The parameterized eventdata</param>
        protected virtual void UltraTreeCatalog_MouseDown(object sender, MouseEventArgs e)
        {
            // empty implementation due to validity of pattern
        }

        /// <summary>
        ///     Re-creates the catalog tree, keeping its context menu and rewiring its events.
        /// </summary>
        protected void ReInitUltraTreeResults()
        {
            // The context menu key is read before the old tree is removed, because it is bound to
            // that tree instance.
            var menuKey = ultraToolbarsManager.GetContextMenuUltra(ultraTreeCatalog);
            // The old tree is removed from Controls, its handlers are detached and it is disposed.
            var oldTree = ultraTreeCatalog;
            Controls.Remove(oldTree);
            oldTree.AfterSelect -= UltraTreeCatalog_AfterSelect;
            oldTree.BeforeExpand -= UltraTreeCatalog_BeforeExpand;
            oldTree.DoubleClick -= UltraTreeCatalog_DoubleClick;
            oldTree.MouseDown -= UltraTreeCatalog_MouseDown;
            oldTree.KeyDown -= UltraTreeCatalog_KeyDown;
            oldTree.Dispose();
            // The new tree gets none of the designer settings, such as single selection,
            // HideSelection or resources; only the settings below are applied.
            ultraTreeCatalog = new UltraTree();
            // A tree that had no context menu gets none.
            if (!String.IsNullOrEmpty(menuKey))
                ultraToolbarsManager.SetContextMenuUltra(ultraTreeCatalog, menuKey);
            ultraTreeCatalog.Dock = DockStyle.Fill;
            Controls.Add(ultraTreeCatalog);

            // Handlers are attached to the new instance, since the designer wiring belonged to the
            // removed tree.
            ultraTreeCatalog.AfterSelect += UltraTreeCatalog_AfterSelect;
            ultraTreeCatalog.BeforeExpand += UltraTreeCatalog_BeforeExpand;
            ultraTreeCatalog.DoubleClick += UltraTreeCatalog_DoubleClick;
            ultraTreeCatalog.MouseDown += UltraTreeCatalog_MouseDown;
            ultraTreeCatalog.KeyDown += UltraTreeCatalog_KeyDown;
            ultraTreeCatalog.ScrollBounds = ScrollBounds.ScrollToFill;
        }
        #region Methods - Selection

        /// <summary>
        ///     Sets the initial selection on the catalog tree
        /// </summary>
        /// <param name="ignoreFormerSelection">
        ///     Indicates if the first catalog entry would been set as selected, independent of
        ///     any formerly made selections.
        /// </param>
        internal void SelectFirstItem(bool ignoreFormerSelection)
        {
            // null, null, null,...
            if ((ultraTreeCatalog == null) || (ultraTreeCatalog.Nodes == null) || (ultraTreeCatalog.Nodes.Count < 1) ||
                (ultraTreeCatalog.Nodes[0] == null) || (ultraTreeCatalog.SelectedNodes == null))
                return;

            // if the flag 'ignoreFormerSelection' is not set, but there is an existing selection,
            // we will do nothing and return immediately
            if (ultraTreeCatalog.SelectedNodes.Count > 0 && !ignoreFormerSelection)
                return;

            // The old selection is cleared before the first node is selected, which raises
            // AfterSelect for that node unless suspended.
            ultraTreeCatalog.SelectedNodes.Clear();
            ultraTreeCatalog.Nodes[0].Selected = true;
        }

        #endregion
        #region Methods - Handle Events

        /// <summary>
        ///     Is raised, when a keydown-action takes place
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The parameterized eventdata</param>
        protected virtual void UltraTreeCatalog_KeyDown(object sender, KeyEventArgs e)
        {
            // empty implementation due to validity of pattern
        }
        #endregion
        #region Methods - Framework

        /// <summary>
        /// Releases the unmanaged resources used by SearchCatalogInputControl and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Only this class's own container is disposed here; the base call then cleans up the
            // toolbar and the static subscription.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchCatalogInputControl));
            this.ultraTreeCatalog = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // ultraTreeCatalog
            // 
            resources.ApplyResources(this.ultraTreeCatalog, "ultraTreeCatalog");
            this.ultraTreeCatalog.HideSelection = false;
            this.ultraTreeCatalog.Name = "ultraTreeCatalog";
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            this.ultraTreeCatalog.Override = _override1;
            this.ultraTreeCatalog.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.ultraTreeCatalog.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.UltraTreeCatalog_AfterSelect);
            this.ultraTreeCatalog.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.UltraTreeCatalog_BeforeExpand);
            this.ultraTreeCatalog.DoubleClick += new System.EventHandler(this.UltraTreeCatalog_DoubleClick);
            this.ultraTreeCatalog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UltraTreeCatalog_KeyDown);
            this.ultraTreeCatalog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UltraTreeCatalog_MouseDown);
            // 
            // SearchCatalogInputControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraTreeCatalog);
            this.Name = "SearchCatalogInputControl";
            this.Controls.SetChildIndex(this.ultraTreeCatalog, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The manual reset event
        /// </summary>
        protected ManualResetEvent initCustomContentIsRunning;

        /// <summary>
        /// The catalog data set
        /// </summary>
        protected DataSet catalogDataSet;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The ultra tree catalog
        /// </summary>
        protected UltraTree ultraTreeCatalog;

        /// <summary>
        /// The suspend selected catalog item changed
        /// </summary>
        private bool _SuspendSelectedCatalogItemChanged;

        /// <summary>
        /// Reference to the parent search input control.
        /// </summary>
        protected internal SearchInputControl ParentSearchInputControl;
        #endregion
        #region Delegates

        /// <summary>
        ///     Represents an asynchronous initialization step used to initialize the input control content
        /// </summary>
        protected delegate void InitCustomContentDelegate();
        #endregion

        #endregion
    }

    #endregion
}
