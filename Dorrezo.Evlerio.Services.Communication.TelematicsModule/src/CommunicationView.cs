/*
 * Runs the communication screen: a category tree on the left, a message grid and a detail area on
 * the right, and a "last updated" status line, all driven by a CommunicationPresenter that the
 * constructor creates once every control and adapter exists. The presenter fills the view through
 * public methods such as AddTreeNodeBranch, SetGrid, SetDetailControl and the Refresh methods;
 * those that may run off the UI thread pass through Invoke to a matching Core method. User actions
 * flow back the other way: selecting a tree node asks the presenter to load data for that node's
 * key behind a lengthy-operation message, and selecting grid rows marks them read, stores that
 * through the presenter and refreshes the tree counts. The grid can be replaced at run time, so
 * _GridControl and GridElement must always refer to the same control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Common;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
    internal partial class CommunicationView : SubView
    {
        private readonly CommunicationPresenter _Presenter;
        /// <summary>
        /// Current grid control, replaced by InitializeGrid or SetGridCore; every grid handler and
        /// selection helper reads this field, so it must match GridElement.
        /// </summary>
        private UltraGrid _GridControl;
        /// <summary>
        /// Border color built from the RGB components 127, 157, 185 and applied to the tree, the
        /// detail panel and the status panel by the Initialize methods.
        /// </summary>
        private static readonly Color _BorderColor = Color.FromArgb(byte.Parse("127"), byte.Parse("157"), byte.Parse("185"));

        public CommunicationView(IEnumerable<ICommunicationViewPlugin> plugins, IUiEnvironment uiEnvironment, TelematicsContainer telematics)
        {
            Guard.ArgumentNotNull(plugins, "plugins");
            Guard.ArgumentNotNull(uiEnvironment, "uiEnvironment");
            Guard.ArgumentNotNull(telematics, "telematics");

            // The order matters: the designer controls must exist before the Initialize methods
            // wire up adapters, and the presenter created at the end receives this view while
            // TreeElement, GridElement and LastUpdated are null until these calls have run.
            InitializeComponent();
            InitializeTree();
            InitializeGrid();
            InitializeDetail();
            InitializeStatus();

            var ribbon = new CommunicationRibbon(uiEnvironment);
            _Presenter = new CommunicationPresenter(this, plugins, ribbon, telematics);
        }

        public IInfoProvider InfoProvider { get; private set; }
        public Gui.ITreeElement TreeElement { get; private set; }
        public Gui.IGridElement GridElement { get; private set; }
        /// <summary>
        /// Adapter over the status label that shows the last update time.
        /// </summary>
        public IViewElement LastUpdated { get; private set; }

        /// <summary>
        /// Builds one branch, reusing a root or middle node that already exists. With a sub-main
        /// category the leaf goes under it (main &gt; subMain &gt; sub); without one it goes
        /// directly under the root. subCategory is dereferenced in both branches, so it must not be
        /// null.
        /// </summary>
        public void AddTreeNodeBranch(Category mainCategory, Category subMainCategory, Category subCategory)
        {
            AddRootNode(mainCategory.Name, mainCategory.Image);
            if (subMainCategory != null)
            {
                AddSubNode(mainCategory.Name, subMainCategory.Name, subMainCategory.Image);
                AddSubNode(mainCategory.Name, subMainCategory.Name, subCategory.Name, subCategory.Image);
            }
            else
            {
                AddSubNode(mainCategory.Name, subCategory.Name, subCategory.Image);
            }
        }

        /// <summary>
        /// Invoke is synchronous, so a background caller waits until the UI thread has swapped the
        /// control.
        /// </summary>
        public void SetDetailControl(IViewElement detailControl)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Threading.ThreadStart(() => SetDetailControlCore(detailControl))); // Delegate for non void statement lambdas.
                return;
            }
            SetDetailControlCore(detailControl);
        }

        /// <summary>
        /// AutoScroll is switched off while the panel is emptied and refilled and turned back on
        /// afterwards, so scrolling is laid out for the new control. The argument must be a
        /// ControlAdapter, or the cast throws.
        /// </summary>
        private void SetDetailControlCore(IViewElement detailControl)
        {
            _DetailPanel.AutoScroll = false;
            _DetailPanel.Controls.Clear();
            _DetailPanel.Controls.Add((Control)(ControlAdapter)detailControl);
            _DetailPanel.AutoScroll = true;
        }

        public void SetGrid(Gui.IGridElement gridElement)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Threading.ThreadStart(() => SetGridCore(gridElement))); // Delegate for non void statement lambdas.
                return;
            }
            SetGridCore(gridElement);
        }

        /// <summary>
        /// A null argument falls back to a new default grid; otherwise the given grid is adopted.
        /// The handler is removed before it is added, so passing the same grid again does not
        /// attach it twice. In both cases Panel1 is cleared and then shows whatever GridElement now
        /// holds.
        /// </summary>
        private void SetGridCore(Gui.IGridElement gridElement)
        {
            if (gridElement == null)
            {
                InitializeGrid();
            }
            else
            {
                GridElement = gridElement;
                // GridElement must be a ControlAdapter wrapping an UltraGrid, or the cast throws.
                _GridControl = (UltraGrid)((GridElement as ControlAdapter).Control);
                _GridControl.AfterSelectChange -= Grid_AfterSelectChange;
                _GridControl.AfterSelectChange += Grid_AfterSelectChange;
            }
            _InnerSplitContainer.Panel1.Controls.Clear();
            _InnerSplitContainer.Panel1.Controls.Add((Control)(GridElement as ControlAdapter));
        }

        public void Close()
        {
            Dispose();
        }

        /// <summary>
        /// The default button is the second one (No), so pressing Enter does not confirm.
        /// </summary>
        public DialogResult AskYesNo(string message)
        {
            return MessageDialog.YesNo(this, message, MessageBoxDefaultButton.Button2);
        }

        public DialogResult AskYesNoCancel(string message)
        {
            // The default button is the third one (Cancel).
            return MessageDialog.YesNoCancel(this, message, MessageBoxDefaultButton.Button3);
        }

        public void Say(string message)
        {
            MessageDialog.Show(this, message);
        }

        public void SayError(string message)
        {
            MessageDialog.ShowError(this, message);
        }

        public void DoLengthyOperation(Action action, string message)
        {
            // The action runs through LengthyOperation, which shows the given message while it
            // works.
            LengthyOperation.Perform(this, message, () => action.Invoke());
        }

        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            // The presenter runs first so the tree can be filled before a first child node is
            // selected; that selection raises Tree_AfterSelect and loads its data, and the grid
            // then gets focus.
            _Presenter.OnShowUI();
            SelectFirstChildNode();
            SelectGrid();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SelectGrid();
        }

        public void ResetGridSelection()
        {
            // Resets only the appearance of the active row to its default, leaving the selection
            // itself unchanged.
            _GridControl.DisplayLayout.Override.ActiveRowAppearance.Reset();
        }

        public void RefreshSubNode(Category mainCategory, Category subMainCategory, Category subCategory, int newEntryCount)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Threading.ThreadStart(() => RefreshSubNodeCore(mainCategory, subMainCategory, subCategory, newEntryCount)));
                return;
            }
            RefreshSubNodeCore(mainCategory, subMainCategory, subCategory, newEntryCount);
        }

        /// <summary>
        /// Names double as node keys. If the sub-main node is missing, the leaf is looked up
        /// directly under the root, and any missing node makes the call do nothing. For example,
        /// subCategory "Inbox" with a count of 3 reads "Inbox (3)" in bold; with a count of 0 or
        /// less it reads "Inbox" in regular type.
        /// </summary>
        private void RefreshSubNodeCore(Category mainCategory, Category subMainCategory, Category subCategory, int newEntryCount)
        {
            if (_Tree.Nodes.Exists(mainCategory.Name))
            {
                UltraTreeNode mainNode = _Tree.Nodes[mainCategory.Name];
                if (subMainCategory != null && mainNode.Nodes.Exists(subMainCategory.Name))
                {
                    mainNode = mainNode.Nodes[subMainCategory.Name];
                }
                if (mainNode.Nodes.Exists(subCategory.Name))
                {
                    UltraTreeNode subNode = mainNode.Nodes[subCategory.Name];

                    if (newEntryCount > 0)
                    {
                        subNode.Text = string.Format("{0} ({1})", subCategory.Name, newEntryCount);
                        subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    }
                    else
                    {
                        subNode.Text = subCategory.Name;
                        subNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                    }
                }
            }
        }

        public void RefreshRootNode(Category mainCategory, int newEntryCount)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Threading.ThreadStart(() => RefreshRootNodeCore(mainCategory, newEntryCount)));
                return;
            }
            RefreshRootNodeCore(mainCategory, newEntryCount);
        }

        /// <summary>
        /// Same text and bold rule as RefreshSubNodeCore, applied to a root node; an unknown root
        /// name is ignored.
        /// </summary>
        private void RefreshRootNodeCore(Category mainCategory, int newEntryCount)
        {
            if (_Tree.Nodes.Exists(mainCategory.Name))
            {
                UltraTreeNode mainNode = _Tree.Nodes[mainCategory.Name];

                if (newEntryCount > 0)
                {
                    mainNode.Text = string.Format("{0} ({1})", mainCategory.Name, newEntryCount);
                    mainNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                }
                else
                {
                    mainNode.Text = mainCategory.Name;
                    mainNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                }
            }
        }


        #region Initialisation

        private void InitializeTree()
        {
            _Tree.Appearance.BorderColor = _BorderColor;
            // Hooked once here and never removed, because the tree control lives as long as the
            // view.
            _Tree.AfterSelect += Tree_AfterSelect;

            TreeElement = new Gui.TreeAdapter(_Tree);
        }

        private void InitializeGrid()
        {
            // Grid can be assigned to an UltraGrid field, so it derives from UltraGrid. Unlike
            // SetGridCore, this path attaches no AfterSelectChange handler.
            _GridControl = new Grid();

            GridElement = new Gui.GridAdapter<UltraGrid>(_GridControl);
        }

        private void InitializeDetail()
        {
            _DetailPanelProvidingBorderColor.Appearance.BorderColor = _BorderColor;
        }

        private void InitializeStatus()
        {
            _StatusPanel.Appearance.BorderColor = _BorderColor;

            LastUpdated = new GenericAdapter<Label>(_LastUpdated);
        }

        #endregion

        private void AddRootNode(string nodeName, Image image)
        {
            // A root that already exists is kept as it is, so several branches share one root
            // node.
            if (_Tree.Nodes.Exists(nodeName)) { return; }

            var rootNode = CreateNode(nodeName, image);

            AddRootNodeToTree(rootNode);
        }

        private void AddSubNode(string rootNodeName, string subNodeName, Image image)
        {
            // Does nothing if the root is missing or already has a child with this name.
            if (!_Tree.Nodes.Exists(rootNodeName))
            {
                return;
            }
            if (_Tree.Nodes[rootNodeName].Nodes.Exists(subNodeName))
            {
                return;
            }

            var subNode = CreateNode(subNodeName, image);

            AddSubNodeTo(rootNodeName, subNode);
        }

        private void AddSubNode(string rootNodeName, string subRootNodeName, string subNodeName, Image image)
        {
            // Adds a third-level node only when both the root and the middle node already exist.
            if (!_Tree.Nodes.Exists(rootNodeName))
            {
                return;
            }
            if (!_Tree.Nodes[rootNodeName].Nodes.Exists(subRootNodeName))
            {
                return;
            }

            var subNode = CreateNode(subNodeName, image);

            AddSubNodeTo(rootNodeName, subRootNodeName, subNode);
        }

        private UltraTreeNode CreateNode(string nodeName, Image image)
        {
            // Returns null for a null or empty name, and the AddRootNodeToTree and AddSubNodeTo
            // methods then add nothing. The name is passed as the node's key, which the Exists
            // checks and indexers in this class match on.
            if (string.IsNullOrEmpty(nodeName)) { return null; }

            var newNode = new UltraTreeNode(nodeName);
            if (image != null)
            {
                newNode.LeftImages.Add(image);
            }
            return newNode;
        }

        private void AddRootNodeToTree(UltraTreeNode rootNode)
        {
            if (rootNode == null) { return; }

            // Root nodes are styled bold at 10 points with 7 units of spacing before them, while
            // child nodes get 3 units of spacing.
            rootNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            rootNode.Override.NodeAppearance.FontData.SizeInPoints = 10f;
            rootNode.Override.NodeSpacingBefore = 7;

            _Tree.Nodes.Add(rootNode);
        }

        private void AddSubNodeTo(string rootNodeName, UltraTreeNode subNode)
        {
            if (subNode == null) { return; }

            subNode.Override.NodeSpacingBefore = 3;

            _Tree.Nodes[rootNodeName].Nodes.Add(subNode);
        }

        private void AddSubNodeTo(string rootNodeName, string subRootNodeName, UltraTreeNode subNode)
        {
            if (subNode == null) { return; }

            subNode.Override.NodeSpacingBefore = 3;

            _Tree.Nodes[rootNodeName].Nodes[subRootNodeName].Nodes.Add(subNode);
        }

        private void SelectFirstChildNode()
        {
            // Selects the first child of the first root only when nothing is selected yet, so a
            // selection made earlier survives the view being shown again.
            if (_Tree.Nodes.Count > 0 && _Tree.Nodes[0].Nodes.Count > 0 && _Tree.SelectedNodes.Count == 0)
            {
                _Tree.Nodes[0].Nodes[0].Selected = true;
            }
        }

        private void SelectGrid()
        {
            // Select makes the grid the active control and Focus gives it keyboard input, so the
            // user can navigate rows straight away.
            _GridControl.Select();
            _GridControl.Focus();

        }

        private void Tree_AfterSelect(object sender, SelectEventArgs e)
        {
            try
            {
                // Only the first newly selected node's key is used. A failure while loading is
                // shown in an exception dialog instead of escaping the event handler.
                if (e.NewSelections.Count > 0)
                {
                    DoLengthyOperation(() => _Presenter.OnTreeNodeSelected(e.NewSelections[0].Key), SR.LaodDataFromDatabase);
                }
            }
            catch (Exception exception)
            {
                ExceptionDialog.Show(SR.LoadDataFailed, exception);
            }
        }

        // Not ideal, but we need to handle both a "real" grid selection and a checkbox selection done in the column header
        private void Grid_AfterSelectChange(object sender, EventArgs e)
        {
            // Only the first selected row is marked; an empty selection does nothing.
            if ((sender as UltraGrid).Selected.Rows.Count == 0)
            {
                return;
            }
            UltraGridRow row = (sender as UltraGrid).Selected.Rows[0];
            SetIsReadedOfSelectedRow(row);
        }

        private void SetIsReadedOfSelectedRow(UltraGridRow row)
        {
            // Rows not bound to a DataRowView are skipped.
            DataRowView dataRow = row.ListObject as DataRowView;
            if (dataRow == null)
            {
                return;
            }
            _Presenter.OnGridRowActivated(dataRow);

            // The row is written only when its entry's new count differs from the presenter's
            // total, or when its IsReaded cell is false. In that case the row is unbolded, flagged
            // read, stored as a one-element id array and the tree counts are refreshed. The
            // IsReaded cell must hold a bool, or the cast throws.
            int newEntryCount = _Presenter.GetNewEntryCount(dataRow[SR.EntryId].ToString());
            var totalTypeEntryCounts = _Presenter.GetTotalTypeEntryCounts;

            if (newEntryCount != totalTypeEntryCounts || !(bool)(row.Cells[SR.IsReaded].Value))
            {
                row.CellAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                row.Cells[SR.IsReaded].Value = true;

                _Presenter.UpdateRowToRead(new string[]{dataRow[SR.EntryId].ToString()});
                _Presenter.RefreshTreeOnNewCounts();
            }
        }

        protected override void OnHideUI(EventArgs e)
        {
            // The presenter is notified before the base class hides the view.
            _Presenter.OnHideUI();
            base.OnHideUI(e);
        }

        protected override void OnClosed(FormClosedEventArgs e)
        {
            // Disposal runs before the base close handling, so the child controls are already gone
            // when closing continues.
            DisposeMeFirstOtherwiseMyControlsWillResizeSlowingTheClosing();

            base.OnClosed(e);
        }

        private void DisposeMeFirstOtherwiseMyControlsWillResizeSlowingTheClosing()
        {
            base.Dispose();
        }

        /// <summary>
        /// Works on the rows whose IsSelected checkbox is ticked, not on the grid's highlighted
        /// selection, and clears those ticks afterwards.
        /// </summary>
        public void SetIsReadedOfSelected()
        {
            List<UltraGridRow> selectedRows = GetSelectedRows();

            foreach (UltraGridRow row in selectedRows)
            {
                SetIsReadedOfSelectedRow(row);
            }

            DeselectRows(selectedRows);
        }

        private List<UltraGridRow> GetSelectedRows()
        {
            var result = new List<UltraGridRow>();
            // Only the top-level row collection is scanned, and every IsSelected cell must hold a
            // bool.
            foreach (UltraGridRow row in _GridControl.Rows)
            {
                if ((bool)row.Cells[SR.IsSelected].Value)
                {
                    result.Add(row);
                }
            }
            return result;
        }

        private void DeselectRows(List<UltraGridRow> rows)
        {
            UltraGridRow currentRow = null;
            // The highlighted row is remembered before the checkbox cells change, so it can be
            // selected again afterwards.
            if (_GridControl.Selected.Rows.Count > 0)
            {
                currentRow = _GridControl.Selected.Rows[0];
            }
            foreach (var row in rows)
            {
                row.Cells[SR.IsSelected].Value = false;
            }

            // After the cells are unchecked, the header checkbox filter is told to update so it
            // matches the rows.
            var filter = _GridControl.CreationFilter as CheckBoxOnHeaderCreationFilter; // Workaround for the header checkbox
            if (filter != null)
            {
                filter.Update();
            }

            // Deselecting and reselecting the remembered row makes the grid redraw it.
            if (currentRow != null) // Workaround for the row not updated
            {
                currentRow.Selected = false;
                currentRow.Selected = true;
            }
        }
    }
}
