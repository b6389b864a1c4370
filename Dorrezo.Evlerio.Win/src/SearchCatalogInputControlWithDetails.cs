/*
 * Base control that shows a catalog tree beside a child tree view, both above a web browser.
 * Selection changes in the catalog tree are turned into SelectedCatalogItemChanged events, and
 * AcceptResult raises SearchResultsEvaluated. The tree's event handlers and the content
 * initialisers are empty virtual methods for subclasses to override. ReInitUltraTreeResults swaps
 * in a fresh tree instance and rewires the same handlers, so overrides keep receiving events
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// A search input control using a catalog ultra tree control and details web browser control.
    /// </summary>
    public partial class SearchCatalogInputControlWithDetails : SearchCustomControl
    {
        #region Construction and Finalization

        #region Constructors

        public SearchCatalogInputControlWithDetails()
        {
            this.InitializeComponent();
            // Events start unsuppressed; only the SuspendSelectedCatalogItemChanged setter changes
            // this flag afterwards.
            _SuspendSelectedCatalogItemChanged = false;
        }

        #endregion Constructors

        #endregion Construction and Finalization

        #region Delegates

        /// <summary>
        /// Same signature as InitCustomContent (no parameters, no result), so that method can be
        /// wrapped in it.
        /// </summary>
        protected delegate void InitCustomContentDelegate();

        #endregion Delegates

        #region Events

        /// <summary>
        /// Indicates the selected catalog item was changed
        /// </summary>
        internal event EventHandler<SelectedCatalogItemChangedEventArgs> SelectedCatalogItemChanged;

        /// <summary>
        /// Event fired if results are available
        /// </summary>
        internal event EventHandler<SearchResultAcceptedEventArgs> SearchResultsEvaluated;

        #endregion Events

        #region Fields

        protected ManualResetEvent initCustomContentIsRunning;

        protected DataSet catalogDataSet;

        /// <summary>
        /// Read only by UltraTreeCatalog_AfterSelect. RefreshNodeSelection and
        /// ClearCatalogSelection raise the event without checking it.
        /// </summary>
        private bool _SuspendSelectedCatalogItemChanged;
        #endregion Fields

        #region Properties

        /// <summary>
        /// Set from outside the class and returned unchanged by the SearchInputControl property,
        /// which is null until it is assigned.
        /// </summary>
        protected internal SearchInputControl ParentSearchInputControl;

        internal override SearchCustomControl ParentSearchControl
        {
            get
            {
                try
                {
                    // Walks three container levels up. A missing level throws
                    // NullReferenceException, which is caught and traced, so the getter returns
                    // null. A third ancestor of another type also yields null through the "as"
                    // cast.
                    return this.Parent.Parent.Parent as SearchCustomControl;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }

                return null;
            }
        }

        /// <summary>
        /// If true no SelectedCatalogItemChanged event is triggered in UltraTreeCatalog_AfterSelect
        /// </summary>
        public bool SuspendSelectedCatalogItemChanged
        {
            get => _SuspendSelectedCatalogItemChanged;
            set => _SuspendSelectedCatalogItemChanged = value;
        }

        public SearchInputControl SearchInputControl
        {
            get { return this.ParentSearchInputControl; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Re-raises the change event for the first selected node, even while
        /// SuspendSelectedCatalogItemChanged is true. It then has the search results control two
        /// search levels up restyle its nodes.
        /// </summary>
        public void RefreshNodeSelection()
        {
            // Without a selection, neither the event nor the restyling happens.
            if (this.ultraTreeCatalog.SelectedNodes.Count < 1)
            {
                return;
            }

            if (this.SelectedCatalogItemChanged != null)
            {
                this.SelectedCatalogItemChanged(this,
                    new SelectedCatalogItemChangedEventArgs(this.ultraTreeCatalog.SelectedNodes[0]));
            }

            ((SearchChildWindow)this.ParentSearchControl.ParentSearchControl).SearchResultsControl
                .StyleUltraTreeNodes(null, false);
        }
        #region Event Handing Methods

        /// <summary>
        /// UltraTreeCatalog_AfterSelect
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        protected virtual void UltraTreeCatalog_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            // Raised only when there are subscribers, at least one new selection, and no
            // suspension. Only the first new selection is reported, so clearing the selection here
            // raises nothing. ClearCatalogSelection is the path that reports a null item.
            if (this.SelectedCatalogItemChanged != null && e.NewSelections != null && e.NewSelections.Count > 0 && !_SuspendSelectedCatalogItemChanged)
            {
                this.SelectedCatalogItemChanged(
                    this,
                    new SelectedCatalogItemChangedEventArgs(e.NewSelections[0]));
            }
        }

        /// <summary>
        /// UltraTreeCatalog_DoubleClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected virtual void UltraTreeCatalog_DoubleClick(object sender, EventArgs e)
        {
            //To be implemented by the derived classes
        }

        /// <summary>
        /// UltraTreeCatalog_BeforeExpand
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected virtual void UltraTreeCatalog_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            //To be implemented by the derived classes
        }

        #endregion Event Handing Methods

        /// <summary>
        /// ProcessCatalogSearch
        /// </summary>
        /// <param name="searchObject">Object to process</param>
        protected internal virtual void ProcessCatalogSearch(object searchObject)
        {
            //To be implemented by the derived classes
        }
    
        /// <summary>
        /// Wraps the result in SearchResultAcceptedEventArgs. Nothing is raised if there are no
        /// subscribers.
        /// </summary>
        protected void AcceptResult(object result)
        {
            if (this.SearchResultsEvaluated != null)
            {
                this.SearchResultsEvaluated(
                    this,
                    new SearchResultAcceptedEventArgs(result));
            }

        }


        /// <summary>
        /// Initialises the CustomControl
        /// </summary>
        protected internal virtual void InitCustomContent()
        {
            //To be implemented by inheriting classes
        }

        /// <summary>
        /// Initialises the CustomControl in async way
        /// </summary>
        /// <param name="state">Object state</param>
        protected internal virtual void InitCustomContentAsync(object state)
        {
            //To be implemented by inheriting classes
        }

        /// <summary>
        /// The parameter alone decides whether the null-item event fires; the
        /// SuspendSelectedCatalogItemChanged property is not consulted. The tree is also fully
        /// collapsed, not just deselected.
        /// </summary>
        internal void ClearCatalogSelection(bool suspendItemChangedEvent)
        {
            this.ultraTreeCatalog.SelectedNodes.Clear();
            this.ultraTreeCatalog.CollapseAll();

            if (this.SelectedCatalogItemChanged != null && !suspendItemChangedEvent)
            {
                this.SelectedCatalogItemChanged(this, new SelectedCatalogItemChangedEventArgs(null));
            }
        }
        
        protected virtual void UltraTreeCatalog_MouseDown(object sender, MouseEventArgs e)
        {
            // dummy subroutine to be overridden
        }
        #endregion Methods

        #region Ultra Controls

        /// <summary>
        /// Only Dock and ScrollBounds are set on the replacement tree. Designer settings such as
        /// HideSelection = false, the SingleAutoDrag selection Override and the resource layout are
        /// not reapplied. Anything that holds the old tree instance is left pointing at a disposed
        /// control.
        /// </summary>
        protected void ReInitUltraTreeResults()
        {
            // Read before disposal so the same context menu can be attached to the new tree. A
            // null or empty key means none is attached.
            string toolbarKey = this.ultraToolbarsManager.GetContextMenuUltra(this.ultraTreeCatalog);
            // The tree is removed from splitContainer1.Panel1, where the designer places it, its
            // handlers are detached and it is disposed.
            this.splitContainer1.Panel1.Controls.Remove(ultraTreeCatalog);
            // Detaching before Dispose keeps the disposed tree from holding references to this
            // control.
            this.ultraTreeCatalog.AfterSelect -= UltraTreeCatalog_AfterSelect;
            this.ultraTreeCatalog.BeforeExpand -= UltraTreeCatalog_BeforeExpand;
            this.ultraTreeCatalog.DoubleClick -= UltraTreeCatalog_DoubleClick;
            this.ultraTreeCatalog.MouseDown -= UltraTreeCatalog_MouseDown;
            this.ultraTreeCatalog.KeyDown -= UltraTreeCatalog_KeyDown;
            this.ultraTreeCatalog.Dispose();
            ultraTreeCatalog = new UltraTree();

            if (string.IsNullOrEmpty(toolbarKey) == false)
            {
                this.ultraToolbarsManager.SetContextMenuUltra(this.ultraTreeCatalog, toolbarKey);
            }

            this.ultraTreeCatalog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(ultraTreeCatalog);


            // These delegates bind to virtual methods, so a subclass's overrides stay in effect on
            // the new tree.
            this.ultraTreeCatalog.AfterSelect += UltraTreeCatalog_AfterSelect;
            this.ultraTreeCatalog.BeforeExpand += UltraTreeCatalog_BeforeExpand;
            this.ultraTreeCatalog.DoubleClick += UltraTreeCatalog_DoubleClick;
            this.ultraTreeCatalog.MouseDown += UltraTreeCatalog_MouseDown;
            this.ultraTreeCatalog.KeyDown += UltraTreeCatalog_KeyDown;
            this.ultraTreeCatalog.ScrollBounds = ScrollBounds.ScrollToFill;
        }

        internal void SelectFirstItem(bool ignoreFormerSelection)
        {
            // The && binds tighter than ||, so an existing selection blocks the call only when
            // ignoreFormerSelection is false. For example, with one node selected and false
            // passed, nothing changes; passing true clears that selection and selects the first
            // root node.
            if (ultraTreeCatalog == null || ultraTreeCatalog.Nodes == null || ultraTreeCatalog.Nodes.Count < 1 ||
                ultraTreeCatalog.Nodes[0] == null || ultraTreeCatalog.SelectedNodes == null ||
                (ultraTreeCatalog.SelectedNodes.Count > 0) && !ignoreFormerSelection)
            {
                return;
            }
            
            // Clearing first leaves the first root node as the only selection.
            ultraTreeCatalog.SelectedNodes.Clear();
            ultraTreeCatalog.Nodes[0].Selected = true;
        }
        
        /// <summary>
        /// Wired by the designer and again by ReInitUltraTreeResults; override it to handle keys in
        /// the catalog tree.
        /// </summary>
        protected virtual void UltraTreeCatalog_KeyDown(object sender, KeyEventArgs e)
        {
            // dummy method
        }

        /// <summary>
        /// Wired only by the designer. ReInitUltraTreeResults leaves the child tree view and this
        /// handler untouched.
        /// </summary>
        protected virtual void tvChildren_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // to be implemented in derived class
        }

        #endregion Ultra Controls
    }
}
