using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;

using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;


namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// A control that shows search results
    /// </summary>
    public partial class SearchResultsControl : SearchCustomControl
    {
        internal event EventHandler<SelectedSearchResultChangedEventArgs> SelectedSearchResultChanged;
        internal event EventHandler<CatalogInputRefreshRequestedEventArgs> CatalogInputRefreshRequested;

        protected string lastTakenSearchTerm;
        protected UltraTreeNode lastTakenCatalogUltraTreeNode;
        protected DataSet searchDataSet;

        private SearchUltraTreeStyle _UltraTreeStyle;

        protected internal SearchChildWindow ParentSearchChildWindow = null;

        /// <summary>
        /// The search custom control that created/owns this one
        /// </summary>
        internal override SearchCustomControl ParentSearchControl
        {
            get
            {
                try
                {
                    // Only the first five parents are checked for null; the sixth may be null and
                    // the 'as' cast then yields null.
                    if (this.Parent != null &&
                        this.Parent.Parent != null &&
                        this.Parent.Parent.Parent != null &&
                        this.Parent.Parent.Parent.Parent != null &&
                        this.Parent.Parent.Parent.Parent.Parent != null)
                    {
                        // The owner is taken as exactly six levels up the Parent chain, so this
                        // depends on how deeply the control is nested. Any other depth, or a
                        // non-SearchCustomControl at that level, gives null.
                        return this.Parent.Parent.Parent.Parent.Parent.Parent as SearchCustomControl;
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }

                return null;
            }
        }
        private bool _DisableResultsContextMenu;
        /// <summary>
        /// Used by child classes to disable the context menu for the results
        /// </summary>
        public bool DisableResultsContextMenu
        {
            get { return _DisableResultsContextMenu; }
            set { _DisableResultsContextMenu = value; }
        }

        public SearchChildWindow SearchChildWindow
        {
            get
            {
                return ParentSearchChildWindow;
            }
        }

        public Color ResultOddRowBackColor { get; set; }

        public SearchResultsControl()
        {
            // Default the result row backcolor
            this.ResetResultOddRowBackColor();

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            _DisableResultsContextMenu = false;
            ultraTreeResults.HideSelection = false;
            // Double-click only toggles expansion when an indicator is shown, leaving the
            // DoubleClick handler to accept results.
            ultraTreeResults.Override.NodeDoubleClickAction = Infragistics.Win.UltraWinTree.NodeDoubleClickAction.ToggleExpansionWhenExpansionIndicatorVisible;
            // Single selection keeps NewSelections[0] and SelectedNodes[0] meaning the one chosen
            // result.
            ultraTreeResults.Override.SelectionType = SelectType.Single;

            // Undefined stays until StyleUltraTreeResults is called, and it changes how the sort
            // handler restyles rows.
            _UltraTreeStyle = SearchUltraTreeStyle.Undefined;


            InProgressChanged += new EventHandler<InProgressChangedEventArgs>(SearchResultsControl_InProgressChanged);
        }

        #region Search Handlers

        protected internal virtual void OnSearchTermChanged(object sender, SearchTermChangedEventArgs e)
        {
            if (e == null)
                return;

            // Remember the search term
            lastTakenSearchTerm = e.SearchTerm;

            // clear out any result detail on the parent control
            if (this.ParentSearchControl is SearchChildWindow searchChildWindow)
                searchChildWindow.ClearResultDetails();
        }

        /// <summary>
        ///     If the selected catalog node has changed then we need to remember this and clear out any
        ///     existing result details currently being shown
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments</param>
        protected internal virtual void OnSelectedCatalogItemChanged(object sender, SelectedCatalogItemChangedEventArgs e)
        {
            if (e == null)
                return;

            // Remember the catalog ultra tree node that was chosen
            lastTakenCatalogUltraTreeNode = e.SelectedUltraTreeNode;

            // clear out any result detail on the parent control
            if (this.ParentSearchControl is SearchChildWindow searchChildWindow)
                searchChildWindow.ClearResultDetails();
        }

        protected internal virtual void OnSearchResultsEvaluated(object sender, SearchResultAcceptedEventArgs e)
        {
            if (e == null)
                return;

            // Accepts the result tag carried by the event. A null event is ignored.
            this.AcceptResult(e.ResultTag);
        }

        #endregion

        #region Results handlers

        protected virtual void UltraTreeResults_BeforeSelect(object sender, BeforeSelectEventArgs e)
        {
        }

        protected virtual void UltraTreeResults_AfterSelect(object sender, SelectEventArgs e)
        {
            // Fire off an event if there is a currently selected Results row that
            // other may be interested in
            if (this.SelectedSearchResultChanged != null &&
                e.NewSelections.Count >= 1)
                this.SelectedSearchResultChanged(this, new SelectedSearchResultChangedEventArgs(e.NewSelections[0]));
        }

        protected virtual void UltraTreeResults_DoubleClick(object sender, System.EventArgs e)
        {
            // Setting DisableResultsContextMenu also stops double-click from accepting a result.
            if (_DisableResultsContextMenu)
                return;

            // A double-click with no selected node does nothing.
            if (ultraTreeResults.SelectedNodes.Count < 1)
                return;

            // The Tag of the first selected node is what gets accepted, so nodes must carry their
            // result in Tag.
            this.AcceptResult(ultraTreeResults.SelectedNodes[0].Tag);
        }

        protected void StyleUltraTreeResults(SearchUltraTreeStyle ultraTreeStyle)
        {
            if (ultraTreeResults == null)
                return;

            _UltraTreeStyle = ultraTreeStyle;
            // HideSelection is reset here so the selection stays visible while the tree lacks
            // focus, whatever style is applied.
            ultraTreeResults.HideSelection = false;

            // Undefined, or any other value, leaves the tree's visual settings as they were but
            // still records the style.
            switch (ultraTreeStyle)
            {
                case SearchUltraTreeStyle.Table: // Looks like a table but can have children.
                    ultraTreeResults.ShowRootLines = false;
                    ultraTreeResults.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
                    ultraTreeResults.ViewStyle = ViewStyle.Grid;
                    break;
                case SearchUltraTreeStyle.Tree:
                    ultraTreeResults.ShowRootLines = true;
                    ultraTreeResults.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
                    ultraTreeResults.ViewStyle = ViewStyle.Default;
                    break;
                case SearchUltraTreeStyle.List: // No hierarchical ability; just a flat list.
                    ultraTreeResults.ShowRootLines = false;
                    ultraTreeResults.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
                    ultraTreeResults.ViewStyle = ViewStyle.Standard;
                    break;
            }
        }

        /// <summary>
        /// Sets the node's back colour on its own appearance, as the styling pass does for each
        /// node while updates are suspended.
        /// </summary>
        private static void SetUltraTreeNodeBackColorDirect(UltraTreeNode node, Color color)
        {
            node.Override.NodeAppearance.BackColor = color;
        }

        protected internal void StyleUltraTreeNodes(UltraTreeNode node)
        {
            StyleUltraTreeNodes(node, true);
        }
        protected internal void StyleUltraTreeNodes(UltraTreeNode node, bool suspendUpdate)
        {
            try
            {
                // are we styling the descendents of the base or adding a new node to collection?
                NodesCollection nodesCollection = (node == null) ? ultraTreeResults.Nodes : node.Nodes;

                // Set background colour of columns and nodes
                foreach (UltraTreeNode n in nodesCollection)
                {
                    if (n == null) continue;
                    // style:
                    Color clr = ((n.Index % 2) != 0) ? this.ResultOddRowBackColor : Color.White;
                    // When true, the colour goes through SetUltraTreeNodeBackColorDirect. When
                    // false, it is written to the node's override appearance.
                    if (suspendUpdate)
                    {
                        SetUltraTreeNodeBackColorDirect(n, clr);
                    }
                    else
                    {
                        n.Override.NodeAppearance.BackColor = clr;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.TraceWarning(e.Message);
            }

        }

        protected void SetUltraTreeNodeTextDirect(UltraTreeNode node, string text, bool applySort)
        {
            if (node == null)
                throw new ArgumentNullException("node");

            try
            {
                if (applySort)
                {
                    // Standard call to apply new text and apply sorting as required
                    node.Text = text;
                    return;
                }

                // Setting a private field on the class to bypass the sorting of node text on change
                FieldInfo fi = node.GetType().GetField("text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (fi == null)
                    return;

                fi.SetValue(node, text);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            // This runs after the field write, and also after a caught exception, so the tree
            // repaints the text. The applySort branch returns earlier and never reaches this call.
            node.NotifyPropChange(PropertyIds.Text);
        }

        protected void RefreshParentChildWindow(bool allAvailableChildWindows)
        {
            try
            {
                // Nothing is raised when there are no subscribers.
                if (this.CatalogInputRefreshRequested == null)
                    return;

                // A null key asks for every child window to refresh. Otherwise only the owning
                // control's key is sent, which is also null when there is no owner.
                this.CatalogInputRefreshRequested(this, new CatalogInputRefreshRequestedEventArgs(allAvailableChildWindows ? null : this.ParentSearchControl?.ControlKey));
            }
            catch (Exception e)
            {
                Trace.TraceWarning(e.Message);
            }

        }

        protected internal virtual void OnInputIndependentSearchRequested(object sender, InputIndependentSearchRequestedEventArgs e)
        {
        }


        protected virtual void UltraTreeResults_AfterSortChange(object sender, AfterSortChangeEventArgs e)
        {
            try
            {
                // Get all the nodes to resort (we'll only need to do this for a single band, subsequent bands will result in a re-sort of the previous)
                List<UltraTreeNode> nodes = GetNodesFromBandName(e.OriginalSortedColumns.ColumnSet.Key, null);

                switch (_UltraTreeStyle)
                {
                    case SearchUltraTreeStyle.Undefined:
                        {
                            // We want to restyle the top level nodes only, not the children as they don't actually moving during the sort
                            if (nodes.Count > 0)
                                StyleUltraTreeNodes(null);
                            break;
                        }
                    case SearchUltraTreeStyle.Table:
                    case SearchUltraTreeStyle.Tree:
                    case SearchUltraTreeStyle.List:
                        {
                            // A single match restyles that node's children. With several matches,
                            // each match's parent has its children restyled, so sibling stripes
                            // follow the new sort order.
                            switch (nodes.Count)
                            {
                                case 0:
                                    break;
                                case 1:
                                    StyleUltraTreeNodes(nodes[0]);
                                    break;
                                default:
                                    foreach (UltraTreeNode node in nodes)
                                    {
                                        StyleUltraTreeNodes(node.Parent);
                                        // A null parent means the matches are root nodes. The root
                                        // collection has just been restyled once, so the loop
                                        // stops.
                                        if (node.Parent == null)
                                            break;
                                    }
                                    break;
                            }
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.Message);
            }
        }

        protected List<UltraTreeNode> GetNodesFromBandName(string bandName, UltraTreeNode parentNode)
        {
            List<UltraTreeNode> bandNodes = new List<UltraTreeNode>();

            foreach (UltraTreeNode node in (parentNode == null) ? ultraTreeResults.Nodes : parentNode.Nodes)
            {
                // A node whose band matches is added without searching its children. Only
                // non-matching nodes are searched recursively. The Contains checks stop
                // duplicates, at the cost of a linear scan for each add.
                if (String.Compare(node.BandName, bandName) == 0 && bandNodes.Contains(node) == false)
                {
                    bandNodes.Add(node);
                }
                else
                {
                    foreach (UltraTreeNode childNode in GetNodesFromBandName(bandName, node))
                    {
                        if (bandNodes.Contains(childNode) == false)
                            bandNodes.Add(childNode);
                    }
                }
            }

            return bandNodes;
        }

        protected internal virtual void OnSearchInputSwitched(object sender, SearchInputSwitchedEventArgs e)
        {
        }

        #endregion

        #region Background search event handlers

        private void SearchResultsControl_InProgressChanged(object sender, InProgressChangedEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Sometimes the ultra tree results can become very slow due to the number or result columns
        /// being displayed (too many columns can cause this). In these instances it's best to
        /// reinitialise the ultra tree results by removing the old one and then creating a new one with the same options
        /// and adding it back to the controls collection
        /// </summary>
        protected virtual void ReInitUltraTreeResults()
        {
            // Controls must be replaced on the UI thread. A call from any other thread is
            // marshalled back and then returns, so the rest runs only once, on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ReInitUltraTreeResults()));
                return;
            }

            // save some vital results
            string contextMenu = this.ultraToolbarsManager.GetContextMenuUltra(this.ultraTreeResults);

            // dispose of the existing results and remove it from the controls collection
            Control resultsParent = this.ultraTreeResults.Parent;
            if (resultsParent != null)
                resultsParent.Controls.Remove(this.ultraTreeResults);

            // Handlers are detached before Dispose so the disposed tree keeps no references to
            // this control. DoubleClick is attached to the new tree below but is not detached
            // here.
            this.ultraTreeResults.AfterSortChange -= new AfterSortChangeEventHandler(this.UltraTreeResults_AfterSortChange);
            this.ultraTreeResults.AfterSelect -= new AfterNodeSelectEventHandler(this.UltraTreeResults_AfterSelect);
            this.ultraTreeResults.BeforeSelect -= new BeforeNodeSelectEventHandler(this.UltraTreeResults_BeforeSelect);
            this.ultraTreeResults.MouseDown -= new MouseEventHandler(this.UltraTreeResults_MouseDown);
            this.ultraTreeResults.KeyDown -= new KeyEventHandler(this.UltraTreeResults_KeyDown);
            this.ultraTreeResults.BeforeExpand -= new BeforeNodeChangedEventHandler(this.UltraTreeResults_BeforeExpand);
            this.ultraTreeResults.AfterExpand -= new AfterNodeChangedEventHandler(this.UltraTreeResults_AfterExpand);
            this.ultraTreeResults.Dispose();

            // The new tree gets the settings set below, including the recorded style from
            // StyleUltraTreeResults and the constructor's selection and double-click settings.
            this.ultraTreeResults = new UltraTree();

            // keep the same context menu
            if (!string.IsNullOrEmpty(contextMenu))
            {
                this.ultraToolbarsManager.SetContextMenuUltra(this.ultraTreeResults, contextMenu);
            }
            // == Create the results tree view ==
            this.ultraTreeResults.Dock = System.Windows.Forms.DockStyle.Fill;
            // With no previous parent, the new tree is created but never added to any control.
            if (resultsParent != null)
                resultsParent.Controls.Add(this.ultraTreeResults);
            this.ultraTreeResults.BeforeSelect += new BeforeNodeSelectEventHandler(this.UltraTreeResults_BeforeSelect);
            this.ultraTreeResults.AfterSelect += new AfterNodeSelectEventHandler(this.UltraTreeResults_AfterSelect);
            this.ultraTreeResults.BeforeExpand += new BeforeNodeChangedEventHandler(this.UltraTreeResults_BeforeExpand);
            this.ultraTreeResults.AfterExpand += new AfterNodeChangedEventHandler(this.UltraTreeResults_AfterExpand);
            this.ultraTreeResults.AfterSortChange += this.UltraTreeResults_AfterSortChange;
            this.ultraTreeResults.DoubleClick += new System.EventHandler(this.UltraTreeResults_DoubleClick);
            this.ultraTreeResults.MouseDown += new MouseEventHandler(this.UltraTreeResults_MouseDown);
            this.ultraTreeResults.KeyDown += new KeyEventHandler(this.UltraTreeResults_KeyDown);
            this.ultraTreeResults.ScrollBounds = ScrollBounds.ScrollToFill;
            this.ultraTreeResults.ColumnSettings.AllowColMoving = GridBagLayoutAllowMoving.None;
            this.ultraTreeResults.Override.NodeDoubleClickAction = Infragistics.Win.UltraWinTree.NodeDoubleClickAction.ToggleExpansionWhenExpansionIndicatorVisible;
            this.ultraTreeResults.Override.SelectionType = SelectType.Single;
            StyleUltraTreeResults(_UltraTreeStyle);
        }

        protected virtual void UltraTreeResults_KeyDown(object sender, KeyEventArgs e)
        {
        }

        protected virtual void UltraTreeResults_AfterExpand(object sender, NodeEventArgs e)
        {
        }

        protected virtual void UltraTreeResults_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
        }

        protected virtual void UltraTreeResults_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Show a progress message on the parent window
        /// </summary>
        /// <param name="message">the message string</param>
        /// <param name="bold">bold in nature or not</param>
        protected void ShowStatusMessage(string message, bool bold)
        {
            if (this.ParentSearchControl is SearchChildWindow window)
            {
                // A null message is shown as empty. Without a SearchChildWindow owner the call
                // does nothing.
                window.StatusMessage = message ?? string.Empty;
                window.StatusMessageBold = bold;
            }
        }

        protected void ClearResultDetails()
        {
            // clear out any result detail on the parent control
            if (this.ParentSearchControl is SearchChildWindow window)
                window.ClearResultDetails();
        }

        public void ResetResultOddRowBackColor()
        {
            // Alpha 255 keeps the stripe fully opaque. Callers can restore this default after
            // changing ResultOddRowBackColor.
            this.ResultOddRowBackColor = Color.FromArgb(255, 217, 241, 250);
        }

        protected UltraTreeNode GetNodeToProcessAfterDoubleClick(EventArgs e)
        {
            MouseEventArgs eventArgs = e as MouseEventArgs;
            // Returns null for events that carry no mouse position, such as a keyboard-driven
            // double-click.
            if (eventArgs == null)
                return null;

            UltraTreeNode node = ultraTreeResults.GetNodeFromPoint(eventArgs.Location);
            if (node == null)
                return null;

            // The hit test only checks that the click landed on some node. The active node is
            // preferred over the node under the pointer whenever there is one.
            if (ultraTreeResults.ActiveNode != null)
                node = ultraTreeResults.ActiveNode;

            return node;
        }

        #region Dispose & InitializeComponent
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Handlers are detached only when components exists. If it is null, they stay attached
            // during base disposal.
            if (disposing && components != null)
            {
                this.ultraTreeResults.AfterSortChange -= new AfterSortChangeEventHandler(this.UltraTreeResults_AfterSortChange);
                this.ultraTreeResults.AfterSelect -= new AfterNodeSelectEventHandler(this.UltraTreeResults_AfterSelect);
                this.ultraTreeResults.BeforeSelect -= new BeforeNodeSelectEventHandler(this.UltraTreeResults_BeforeSelect);
                this.ultraTreeResults.MouseDown -= new MouseEventHandler(this.UltraTreeResults_MouseDown);
                this.ultraTreeResults.KeyDown -= new KeyEventHandler(this.UltraTreeResults_KeyDown);
                this.ultraTreeResults.BeforeExpand -= new BeforeNodeChangedEventHandler(this.UltraTreeResults_BeforeExpand);
                this.ultraTreeResults.AfterExpand -= new AfterNodeChangedEventHandler(this.UltraTreeResults_AfterExpand);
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
            UltraTreeColumnSet ultraTreeColumnSet5 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchResultsControl));
            this.ultraTreeResults = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // ultraTreeResults
            // 
            this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this.ultraTreeResults.ColumnSettings.RootColumnSet = ultraTreeColumnSet5;
            resources.ApplyResources(this.ultraTreeResults, "ultraTreeResults");
            this.ultraTreeResults.Name = "ultraTreeResults";
            this.ultraTreeResults.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.ultraTreeResults.AfterSortChange += new Infragistics.Win.UltraWinTree.AfterSortChangeEventHandler(this.UltraTreeResults_AfterSortChange);
            this.ultraTreeResults.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.UltraTreeResults_AfterSelect);
            this.ultraTreeResults.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.UltraTreeResults_BeforeSelect);
            this.ultraTreeResults.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UltraTreeResults_MouseDown);
            this.ultraTreeResults.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UltraTreeResults_KeyDown);
            this.ultraTreeResults.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.UltraTreeResults_BeforeExpand);
            this.ultraTreeResults.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.UltraTreeResults_AfterExpand);
            // 
            // SearchResultsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraTreeResults);
            this.Name = "SearchResultsControl";
            this.Controls.SetChildIndex(this.ultraTreeResults, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
            this.ResumeLayout(false);
        }
        protected Infragistics.Win.UltraWinTree.UltraTree ultraTreeResults;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }

    /// <summary>
    /// Event argument class for notifying that the search term has changed
    /// </summary>
    public class SearchTermChangedEventArgs : EventArgs
    {
        private string _SearchTerm;
        private object _Tag;

        /// <summary>
        /// The string that will be used for searching
        /// </summary>
        public string SearchTerm { get { return _SearchTerm; } }
        /// <summary>
        /// Tag to include with the change
        /// </summary>
        public object Tag { get { return _Tag; } }

        /// <summary>
        /// Constructor for our search term changed eventargs
        /// </summary>
        /// <param name="searchTerm">The new search term</param>
        public SearchTermChangedEventArgs(string searchTerm)
        {
            _SearchTerm = searchTerm;
        }

        /// <summary>
        /// Constructor for our search term changed eventargs
        /// </summary>
        /// <param name="searchTerm">The new search term</param>
        /// <param name="tag">Tag to include with the change</param>
        public SearchTermChangedEventArgs(string searchTerm, object tag)
            : this(searchTerm)
        {
            _Tag = tag;
        }
    }

}
