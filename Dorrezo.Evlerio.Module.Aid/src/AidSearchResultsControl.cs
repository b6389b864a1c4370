/*
 * Shows aid search results in a tree styled as a flat grid, fed from an in-memory data source, and
 * passes user actions on to the presenter. The presenter calls Set, which clears the rows and
 * rebuilds the column set. Set then stores the array and copies the results into rows through
 * SetDataSource, binds the tree and applies formatting. The data source is created once in the
 * constructor and reused for every Set. Mouse, keyboard and context-menu events go to presenter
 * methods; a mouse press first selects the node under the pointer so the presenter reads the right
 * selection. FormatResults and the column-visibility setters move themselves onto the UI thread
 * when they are called from another thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Aid.View;
using Dorrezo.Evlerio.Module.Aid.Presenter;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Aid
{
    /// <summary>
    /// Hjälp.SðkKontroll
    /// </summary>
    [ToolboxItem(false)]
    public class AidSearchResultsControl : SearchResultsControl, IAidResultsView
    {
        /// <summary>
        /// Created once, with components as its owner, so it is disposed with them. Set clears its
        /// rows rather than replacing it. Its column keys must match the tree column set keys and
        /// the keys passed to SetColumnVisibility.
        /// </summary>
        private UltraDataSource _DataSource;
        /// <summary>
        /// The array from the last Set call. It is null before the first Set and after Set(null),
        /// and SetDataSource iterates it.
        /// </summary>
        private AidResult[] _Results;
        /// <summary>
        /// When true, SetDataSource keeps product rows even while the simple search input is the
        /// active control.
        /// </summary>
        private bool _ShowProducts;
        private IContainer components;

        public bool ShowProducts
        {
            get { return _ShowProducts; }
            set { _ShowProducts = value; }
        }

        internal AidResult[] Results
        {
            get { return _Results; }
        }

        /// <summary>
        /// Constructor for AidSearchResultsControl
        /// </summary>
        public AidSearchResultsControl()
        {
            // InitializeComponent must run first because it creates components, which
            // CreateDataSource passes as the data source's owner.
            InitializeComponent();
            InitializeContextMenuCaptions();
            _DataSource = CreateDataSource();
            // Applies the grid-like tree settings before any data arrives, so the empty control
            // already has its final look.
            FormatResults();
        }

        /// <summary>
        /// Sorts on the ProductNumber column of the first column set. That set exists only after
        /// InitializeResultsPanel has run, which Set does.
        /// </summary>
        public void SortResults(params AidSearchType[] searchTypes)
        {
            // Alltid sortera på löpnr, dvs sorteringsordningen i sök och produkttabellerna
            ultraTreeResults.ColumnSettings.ColumnSets[0].SortedColumns.Add(ultraTreeResults.ColumnSettings.ColumnSets[0].Columns["ProductNumber"]);

            if (searchTypes.Length == 99999)//Avstängd, ska sorteras på inparametrarna
            {
                foreach (AidSearchType t in searchTypes)
                {
                    switch (t)
                    {
                        case AidSearchType.None:
                            ultraTreeResults.ColumnSettings.ColumnSets[0].SortedColumns.Clear();
                            break;

                        case AidSearchType.Product:
                        case AidSearchType.ProductType:
                        case AidSearchType.ProductGroup:
                        case AidSearchType.Location:
                        case AidSearchType.SubGroup:
                            ultraTreeResults.ColumnSettings.ColumnSets[0].SortedColumns.Add(ultraTreeResults.ColumnSettings.ColumnSets[0].Columns["ProductTypeName"]);
                            ultraTreeResults.ColumnSettings.ColumnSets[0].SortedColumns.Add(ultraTreeResults.ColumnSettings.ColumnSets[0].Columns["ProductName"]);
                            break;

                        case AidSearchType.Amount:
                            ultraTreeResults.ColumnSettings.ColumnSets[0].SortedColumns.Add(ultraTreeResults.ColumnSettings.ColumnSets[0].Columns["Amount"]);
                            ultraTreeResults.ColumnSettings.ColumnSets[0].Columns["Amount"].SortType = SortType.Ascending;
                            break;

                        case AidSearchType.Manufacturer:
                            ultraTreeResults.ColumnSettings.ColumnSets[0].SortedColumns.Add(ultraTreeResults.ColumnSettings.ColumnSets[0].Columns["ProductTypeName"]);
                            ultraTreeResults.ColumnSettings.ColumnSets[0].SortedColumns.Add(ultraTreeResults.ColumnSettings.ColumnSets[0].Columns["Manufacturer"]);
                            ultraTreeResults.ColumnSettings.ColumnSets[0].SortedColumns.Add(ultraTreeResults.ColumnSettings.ColumnSets[0].Columns["ProductName"]);
                            break;
                    }
                }
            }
        }
        #region Events and event handlers

        protected override void UltraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The base handler runs first, then the tool key picks the presenter call. The keys
            // must equal the ButtonTool keys created in InitializeComponent, and any other key
            // does nothing here.
            base.UltraToolbarsManager_ToolClick(sender, e);

            AidPresenter presenter = this.GetPresenter();
            switch (e.Tool.Key)
            {
                case "buttonAddToGreenPrescription":
                    presenter.OnAddToGreenPrescriptionFormular();
                    break;

                case "buttonAddToKvPrescription":
                    presenter.OnAddToKvPrescriptionFormular();
                    break;

                case "buttonAddToPrivatePrescription":
                    presenter.OnAddToPrivatePrescriptionFormular();
                    break;
            }
        }

        protected override void UltraTreeResults_DoubleClick(object sender, EventArgs e)
        {
            // Unlike the Return key path, a double-click reaches the presenter without checking
            // that a node is selected.
            this.GetPresenter().OnCreatePrescription();
        }

        protected override void UltraTreeResults_MouseDown(object sender, MouseEventArgs e)
        {
            // Selection is updated before the presenter opens the menu, so GetSelected returns the
            // node that was clicked. This happens for any mouse button.
            SelectAidResultAtSpecifiedLocation(e);
            this.GetPresenter().OnOpenContextMenu();
        }

        protected override void UltraTreeResults_KeyDown(object sender, KeyEventArgs e)
        {
            base.UltraTreeResults_KeyDown(sender, e);

            // Return only creates a prescription when at least one node is selected.
            if (e.KeyCode == Keys.Return
                && ultraTreeResults.SelectedNodes.Count > 0)
            {
                this.GetPresenter().OnCreatePrescription();
            }
        }

        #endregion

        private UltraDataSource CreateDataSource()
        {
            // Adding and deleting are turned off so the bound tree cannot change the rows; rows
            // are added only by code through Rows.Add. The Manufacturer column is later filled
            // from ProducerName.
            UltraDataSource ds = new UltraDataSource(components) { AllowAdd = false, AllowDelete = false };
            ds.Band.Columns.Add("Id", typeof(Guid));
            ds.Band.Columns.Add("AidResult", typeof(AidResult));
            ds.Band.Columns.Add("ProductName", typeof(string));
            ds.Band.Columns.Add("ProductTypeName", typeof(string));
            ds.Band.Columns.Add("Manufacturer", typeof(string));
            ds.Band.Columns.Add("TakingPlan", typeof(string));
            ds.Band.Columns.Add("Amount", typeof(int));
            ds.Band.Columns.Add("ProductNumber", typeof(string));

            // This band key must match the member name used in SetDataBinding and DataMember.
            ds.Band.Key = "Aids";

            return ds;
        }

        private void FormatResults()
        {
            // Off the UI thread, the method re-runs itself through a synchronous Invoke, so the
            // caller waits until formatting is done.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate
                {
                    FormatResults();
                });
                return;
            }

            // Highlight any -- headings
            foreach (UltraTreeNode node in ultraTreeResults.Nodes)
            {
                // Rows whose AidResult has an empty ProductName are treated as headings, and every
                // cell gets bold set from that result's FormattingOptions.Bold. For example, a
                // heading with Bold false is explicitly set to not bold, while product rows are
                // left untouched.
                if (node.Cells["AidResult"].Value is AidResult
                    && String.IsNullOrEmpty(((AidResult)node.Cells["AidResult"].Value).ProductName))
                {
                    foreach (UltraTreeNodeCell cell in node.Cells)
                    {
                        cell.Appearance.FontData.Bold = ((AidResult)node.Cells["AidResult"].Value).FormattingOptions.Bold ? Infragistics.Win.DefaultableBoolean.True : Infragistics.Win.DefaultableBoolean.False;
                    }
                }
            }

            ultraTreeResults.SetProducerNameColumnToDefaultWidth();
            ultraTreeResults.SetProductNameColumnToDefaultWidth();
            ultraTreeResults.SetProductTypeNameColumnToDefaultWidth();

            // Together these settings make the tree show one flat level of rows with full-row
            // highlighting and no indent, connectors or expansion arrows.
            ultraTreeResults.ColumnSettings.ColumnAutoSizeMode = ColumnAutoSizeMode.AllNodes;
            ultraTreeResults.ColumnSettings.AutoFitColumns = AutoFitColumns.ResizeAllColumns;
            ultraTreeResults.FullRowSelect = true;
            ultraTreeResults.Indent = 0;
            ultraTreeResults.NodeConnectorStyle = NodeConnectorStyle.None;
            ultraTreeResults.ViewStyle = ViewStyle.Grid;
            ultraTreeResults.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
            ultraTreeResults.Override.SelectionType = SelectType.None;

            ultraTreeResults.Override.Sort = SortType.Ascending;
            StyleUltraTreeNodes(null, true);
        }

        private void InitializeContextMenuCaptions()
        {
            ultraToolbarsManager.SetAddToGreenPrescriptionButtonCaptionToDefault();
            ultraToolbarsManager.SetAddToKvPrescriptionButtonCaptionToDefault();
            ultraToolbarsManager.SetAddToPrivatePrescriptionButtonCaptionToDefault();
        }

        private void InitializeResultsPanel(bool clearFirst)
        {
            // Reset removes earlier column sets, so the new "Aids" set is the only one and is the
            // index 0 that SortResults uses. Each column key must match a data source column key.
            ReInitUltraTreeResults();

            // Only Set passes true, and it clears the rows before the new results are copied in.
            if (clearFirst)
                _DataSource.Rows.Clear();

            ultraTreeResults.ColumnSettings.Reset();
            ultraTreeResults.ColumnSettings.TipStyleCell = TipStyleCell.Show;

            UltraTreeColumnSet myTreeColumnSet = ultraTreeResults.ColumnSettings.ColumnSets.Add("Aids");
            myTreeColumnSet.AddNewColumn("Id");
            myTreeColumnSet.AddNewColumn("AidResult");
            myTreeColumnSet.AddNewColumn("TakingPlan");
            myTreeColumnSet.AddNewColumnWithSpecialCaption("ProductNumber", SR.ProductNumber);
            myTreeColumnSet.AddNewColumnWithSpecialCaption("ProductName", SR.ProductName);
            myTreeColumnSet.AddNewColumnWithSpecialCaption("ProductTypeName", SR.ProductTypeName);
            myTreeColumnSet.AddNewColumnWithSpecialCaption("Manufacturer", SR.Manufacturer);
            myTreeColumnSet.AddNewColumnWithSpecialCaption("Amount", SR.Amount);

            ultraTreeResults.DataMember = "Aids";
        }

        private void SetColumnVisibility(string keyOfColumnToSetVisibility, bool newVisibilityValue)
        {
            // Marshals to the UI thread in the same way as FormatResults.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate
                {
                    SetColumnVisibility(keyOfColumnToSetVisibility, newVisibilityValue);
                });
                return;
            }

            if (newVisibilityValue)
                ultraTreeResults.ShowColumn(keyOfColumnToSetVisibility);
            else
                ultraTreeResults.HideColumn(keyOfColumnToSetVisibility);

            // Repaints at once so the change in visibility shows without waiting for the next
            // layout pass.
            ultraTreeResults.Refresh();
        }

        private void SelectAidResultAtSpecifiedLocation(MouseEventArgs mouseLocation)
        {
            UltraTreeNode node = ultraTreeResults.GetNodeFromPoint(mouseLocation.X, mouseLocation.Y);

            // Pressing on a node that is already selected keeps the current selection unchanged.
            if (node != null && node.Selected)
                return;

            // Otherwise the selection is cleared and only the node under the pointer is selected.
            // Pressing on empty space leaves nothing selected.
            ultraTreeResults.ClearSelections();

            if (node != null)
                node.Selected = true;
        }

        private void SetDataSource()
        {
            foreach (AidResult result in _Results)
            {
                // When SearchChildWindow is null, no rows are added, but the tree is still bound
                // to the cleared data source.
                if (SearchChildWindow != null)
                {
                    // A row is kept when products are shown, or when the active input is not the
                    // simple one, or when the result is a heading with an empty name. For example,
                    // with the simple input active and _ShowProducts false, a result named "X" is
                    // skipped and a nameless heading is kept.
                    if (_ShowProducts
                        || !(SearchChildWindow.SearchInputControl.ActiveControl is AidSearchSimpleInputControl)
                        || String.IsNullOrEmpty(result.ProductName))
                    {
                        UltraDataRow row = _DataSource.Rows.Add();
                        row["Id"] = result.Id;
                        row["AidResult"] = result;
                        row["ProductName"] = result.ProductName;
                        row["ProductTypeName"] = result.ProductTypeName;
                        row["Manufacturer"] = result.ProducerName;
                        row["TakingPlan"] = result.TakingPlan;
                        row["Amount"] = result.Amount;
                        row["ProductNumber"] = result.ProductNumber;
                        // The result is also stored in Tag, next to the AidResult cell.
                        row.Tag = result;
                    }
                }
            }

            // Binding happens after all rows are added, and formatting runs after binding because
            // it walks the bound nodes.
            ultraTreeResults.SetDataBinding(_DataSource, "Aids");
            FormatResults();
        }

        #region IAidResultsView

        void IAidResultsView.Set(params AidResult[] results)
        {
            // The panel is cleared before the null check, so Set(null) leaves an empty panel and
            // _Results set to null. A call with no arguments passes an empty array and binds no
            // rows.
            InitializeResultsPanel(true);
            _Results = null;

            if (results == null)
                return;

            _Results = results;
            SetDataSource();
        }

        AidResult IAidResultsView.GetSelected()
        {
            return ultraTreeResults.GetSelectedNode().ToAidResult();
        }

        void IAidResultsView.Clear()
        {
            // Only unbinds the tree; the data source rows and _Results are kept.
            ultraTreeResults.DataSource = null;
        }

        bool IAidResultsView.ProductNameVisible
        {
            set { SetColumnVisibility("ProductName", value); }
        }

        bool IAidResultsView.ProductTypeNameVisible
        {
            set { SetColumnVisibility("ProductTypeName", value); }
        }

        bool IAidResultsView.ProducerNameVisible
        {
            set { SetColumnVisibility("Manufacturer", value); }
        }

        bool IAidResultsView.IdVisible
        {
            set { SetColumnVisibility("id", value); }
        }

        bool IAidResultsView.AmountVisible
        {
            set { SetColumnVisibility("Amount", value); }
        }

        bool IAidResultsView.TakingPlanVisible
        {
            set { SetColumnVisibility("TakingPlan", value); }
        }

        bool IAidResultsView.ProductNumberVisible
        {
            set { SetColumnVisibility("ProductNumber", value); }
        }

        bool IAidResultsView.ContextMenuEnabled
        {
            set
            {
                // Turns all three add-to-prescription buttons on or off together.
                if (value)
                {
                    ultraToolbarsManager.EnableAllAddToPrescriptionButtons();
                    return;
                }

                ultraToolbarsManager.DisableAllAddToPrescriptionButtons();
            }
        }

        bool IAidResultsView.SortedByAmount
        {
            // Assigning false does nothing; RemoveSortings is the way to undo a sort.
            set { if (value) ultraTreeResults.SortByAmount(); }
        }

        void IAidResultsView.RemoveSortings()
        {
            ultraTreeResults.RemoveSortings();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes _DataSource, which was created with components as
            // its owner.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the popup menu with three add-to-prescription buttons and attaches it as the
        /// tree's context menu. Each button key also exists as a root tool, and these keys are the
        /// ones ToolClick checks.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            UltraToolbar ultraToolbar1 = new UltraToolbar("ultraToolbar");
            PopupMenuTool popupMenuTool1 = new PopupMenuTool("popupMenuResults");
            ButtonTool buttonTool1 = new ButtonTool("buttonAddToKvPrescription");
            ButtonTool buttonTool2 = new ButtonTool("buttonAddToGreenPrescription");
            ButtonTool buttonTool3 = new ButtonTool("buttonAddToPrivatePrescription");
            ButtonTool buttonTool4 = new ButtonTool("buttonAddToKvPrescription");
            ButtonTool buttonTool5 = new ButtonTool("buttonAddToPrivatePrescription");
            ButtonTool buttonTool6 = new ButtonTool("buttonAddToGreenPrescription");
            ((ISupportInitialize)(ultraTreeResults)).BeginInit();
            ((ISupportInitialize)(ultraToolbarsManager)).BeginInit();
            SuspendLayout();
            //
            // ultraTreeResults
            //
            ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            ultraToolbarsManager.SetContextMenuUltra(ultraTreeResults, "popupMenuResults");
            ultraTreeResults.NodeConnectorStyle = NodeConnectorStyle.None;
            //
            // ultraToolbarsManager
            //
            ultraToolbarsManager.DesignerFlags = 0;
            ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "ultraToolbar";
            ultraToolbarsManager.Toolbars.AddRange(new UltraToolbar[] { ultraToolbar1 });
            ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            popupMenuTool1.SharedPropsInternal.Caption = "popupMenuResults";
            popupMenuTool1.Tools.AddRange(new ToolBase[] { buttonTool1, buttonTool2, buttonTool3 });
            buttonTool4.SharedPropsInternal.Caption = "buttonAddToKvPrescription";
            buttonTool5.SharedPropsInternal.Caption = "buttonAddToPrivatePrescription";
            buttonTool6.SharedPropsInternal.Caption = "buttonAddToGreenPrescription";
            ultraToolbarsManager.Tools.AddRange(new ToolBase[] { popupMenuTool1, buttonTool4, buttonTool5, buttonTool6 });
            //
            // AidSearchResultsControl
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "AidSearchResultsControl";
            ((ISupportInitialize)(ultraTreeResults)).EndInit();
            ((ISupportInitialize)(ultraToolbarsManager)).EndInit();
            ResumeLayout(false);
        }
    }
}
