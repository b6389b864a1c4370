/*
 * Searches text chains for a term and shows them in a results tree; a chosen chain is then handed
 * to the service-assignment service. OnSearchTermChanged drives the flow: FillResultsTree queries
 * the HausarztPlus service for the selected cost center, FillSearchResultsTable turns the chains
 * into a DataTable, and GenerateResultsTree binds, styles and sorts the tree. The billing schedule
 * (_GO) is read from the current Schein in the constructor and read again on every fill, because
 * it decides which chain entry fills the third column. _List holds the last query result, so a
 * fill with isUpdate true rebuilds the tree from it without a new query. Double click and Return
 * both pass the selected row's short code to AssignTextChain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus;
using Dorrezo.Evlerio.Win;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Module.Leistungsvergabe;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Services.PropertyService.Common;
namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    /// <summary>
    /// This class represents the search result control retrieved from the host add in container.
    /// </summary>
    [ToolboxItem(false)]
    public class LeistungSearchResultsControlLeistungskette : SearchResultsControl
    {
        /// <summary>
        /// Both services are resolved once, when the control is created, and are used by every
        /// later search.
        /// </summary>
        private IUserManagementService _UMService = ServiceManager.GetService<IUserManagementService>();
        private Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService _HaService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>();
        // RIS 1-32184
        private GebuehrenOrdnung _GO;
        private ScheinType _ScheinType;
        /// <summary>
        /// Null until the first search with isUpdate false. Later fills with isUpdate true reuse it
        /// as it stands.
        /// </summary>
        private List<TextChain> _List;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holt bzw. setzt die sortierspalte im search control auf den entsprechenden wert.
        /// </summary>
        public SortCharacteristic InitialSortCharacteristic { get; set; }

        #region Constructor and Destructor

        /// <summary>
        /// Standard constructor
        /// </summary>
        public LeistungSearchResultsControlLeistungskette()
        {
            InitializeComponent();
            // Default sort is the short column, ascending. GenerateResultsTree applies it after
            // each bind.
            InitialSortCharacteristic = new SortCharacteristic(Leistungsvergabe.SR.ColShort, SortType.Ascending);

            // RIS 1-32184
            var schein = ServiceManager.GetService<IScheinManagementService>().CurrentSchein;
            // Without a current Schein, _GO keeps its default enum value. That value may match
            // none of the switch cases in FillSearchResultsTable, which leaves the third column
            // empty.
            if (schein != null)
            {
                _GO = schein.FK4121;
                _ScheinType = schein.ScheinType;
            }
        }
        #endregion

        #region Private Methods



        /// <summary>
        /// The service is looked up on each call. If none is registered, nothing is selected and
        /// the flyout stays open. DateTime.Now is passed as the date for the selection.
        /// </summary>
        private void AssignTextChain(string chain)
        {
            ILeistungsvergabeService leistungService = ServiceManager.GetService<ILeistungsvergabeService>();

            if (leistungService != null)
            {
                leistungService.SelectLeistungenFromTextChain(this, chain, DateTime.Now);
                base.CloseSearchFlyout();
            }
        }

        /// <summary>
        /// Füllt die Ergebnisliste.
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <param name="isUpdate"></param>
        private void FillResultsTree(string searchTerm, bool isUpdate)
        {
            // Unbinds first so the previous results are not shown while the new query runs.
            ultraTreeResults.SetDataBinding(null, null);

            Dictionary<string, object> objectToRowMapping = null;

            // RIS 1-32184
            var schein = ServiceManager.GetService<IScheinManagementService>().CurrentSchein;
            // Read again because the current Schein can change between searches, and _GO must
            // match the Schein active at this search.
            if (schein != null)
            {
                _GO = schein.FK4121;
                _ScheinType = schein.ScheinType;
            }

            this.InProgress = true;

            // With isUpdate true this block is skipped, and the tree is rebuilt from the cached
            // _List.
            if (!isUpdate)
            {
                // The request is scoped to the ID of the selected cost center. WithEntries is set
                // because FillSearchResultsTable reads each chain's TextChainEntries.
                TextChainRequest request = new TextChainRequest(_UMService.GetSelectedCostCenter().ID);
                request.TextType = TextType.TextChain;
                request.SearchFor = searchTerm;
                request.WithEntries = true;
                // The service result is copied into a new List. If the call throws, the exception
                // passes up to OnSearchTermChanged, which shows its message.
                _List = new List<TextChain>(_HaService.GetTextChainList(request));
            }

            // A null or empty list clears the tree and shows the no-match dialog instead of
            // building an empty table.
            if (_List != null && _List.Count > 0)
            {
                DataTable resultsTable = FillSearchResultsTable(_List, out objectToRowMapping);
                GenerateResultsTree(resultsTable, objectToRowMapping);
            }
            else
            {
                ultraTreeResults.SetDataBinding(null, null);
                MessageDialog.Show(this, Leistungsvergabe.SR.SearchNoMatchFound);
            }
            // Reached only on normal return. If an exception escapes, the finally in
            // OnSearchTermChanged resets InProgress.
            this.InProgress = false;
        }

        /// <summary>
        /// Fills up the datatable that holds the results
        /// </summary>
        /// <param name="list"></param>
        /// <param name="toRowMapping">The mapping of Text Chains and the associated tree rows</param>
        /// <returns></returns>
        public DataTable FillSearchResultsTable(List<TextChain> list, out Dictionary<string, object> toRowMapping)
        {
            // Column names come from resource strings. ColShort is also the column the
            // double-click and Return handlers read back, and Short is the key of toRowMapping.
            DataTable resultsTable = new DataTable();
            toRowMapping = new Dictionary<string, object>();

            resultsTable.Columns.Add(Leistungsvergabe.SR.ColShort);
            resultsTable.Columns.Add(Leistungsvergabe.SR.ColDescriptionTextChain);
            resultsTable.Columns.Add(Leistungsvergabe.SR.ColTextChain);

            foreach (TextChain item in list)
            {
                DataRow resultsRow = resultsTable.NewRow();
                resultsRow[Leistungsvergabe.SR.ColShort] = item.Short;
                resultsRow[Leistungsvergabe.SR.ColDescriptionTextChain] = item.Description;
                // RIS 1-32184
                TextChainEntry resultText = null;
                // Selects which entry's AdditionalText fills the chain column. Find returns the
                // first matching entry or null. For example, with _GO = GOAE the first GOAE entry
                // is used; EBM, BMAE, EGO and EBMOst all use the EBM entry; UvGoae uses the BG
                // entry. GoaeDkgnt and any unlisted value leave resultText null.
                switch(_GO)
                {
                    case GebuehrenOrdnung.EBM:
                    case GebuehrenOrdnung.BMAE:
                    case GebuehrenOrdnung.EGO:
                    case GebuehrenOrdnung.EBMOst:
                        resultText = item.TextChainEntries.Find(p => p.TextChainEntryType.Equals(TextChainEntryType.EBM));
                        break;
                    case GebuehrenOrdnung.GOAE:
                        resultText = item.TextChainEntries.Find(p => p.TextChainEntryType.Equals(TextChainEntryType.GOAE));
                        break;
                    case GebuehrenOrdnung.UvGoae:
                        resultText = item.TextChainEntries.Find(p => p.TextChainEntryType.Equals(TextChainEntryType.BG));
                        break;
                    case GebuehrenOrdnung.WELDELOR:
                        resultText = item.TextChainEntries.Find(p => p.TextChainEntryType.Equals(TextChainEntryType.WELDELOR));
                        break;
                    case GebuehrenOrdnung.GoaeDkgnt:
                        break;
                }

                // If no entry matched, the chain column stays DBNull for this row.
                if (resultText != null)
                {
                    resultsRow[Leistungsvergabe.SR.ColTextChain] = resultText.AdditionalText;
                }


                // If adding the row throws, the exception is swallowed and the chain is simply
                // missing from the table.
                try
                {
                    resultsTable.Rows.Add(resultsRow);
                }
                catch (Exception) { }

                // Dictionary.Add throws on a duplicate or null Short, and that exception is
                // swallowed. With two chains both short "AB", only the first is mapped.
                try
                {
                    toRowMapping.Add(item.Short, item);
                }
                catch (Exception) { }
            }

            return resultsTable;
        }

        /// <summary>
        /// Generates the tree for the results
        /// </summary>
        /// <param name="table">the data of the result</param>
        /// <param name="objectToRowMapping">The mapping of Text Chains and the associated tree rows</param>
        protected void GenerateResultsTree(DataTable table, Dictionary<string, object> objectToRowMapping)
        {
            // Taken before binding, for choosing between the singular and plural status message at
            // the end.
            int count = table.Rows.Count;

            ultraTreeResults.SetDataBinding(null, null);
            // Column sets are cleared so the tree builds its columns from the new table rather
            // than keeping the previous layout.
            ultraTreeResults.ColumnSettings.ColumnSets.Clear();

            // The new table goes into a fresh DataSet on each call, and the tree is bound to it by
            // table name.
            searchDataSet = new DataSet();
            searchDataSet.Tables.Add(table);

            ultraTreeResults.SetDataBinding(searchDataSet, table.TableName);

            ultraTreeResults.Override.SelectionType = SelectType.Single;

            // If binding produced no nodes, the resizing, tagging, styling and sorting below are
            // skipped, but the status message is still shown.
            if (ultraTreeResults.Nodes.Count > 0)
            {
                foreach (UltraTreeNodeColumn column in ultraTreeResults.Nodes.ColumnSetResolved.Columns)
                {
                    column.PerformAutoResize();
                    column.HeaderAppearance.TextHAlign = HAlign.Left;
                }

                Dictionary<string, object> treeObjectMapping = new Dictionary<string, object>();

                if (objectToRowMapping != null)
                {
                    // A node whose Text equals a chain's short code gets that chain as Tag and a
                    // new GUID as Key. Nodes with no matching code keep their defaults.
                    foreach (UltraTreeNode node in ultraTreeResults.Nodes)
                    {
                        if (objectToRowMapping.ContainsKey(node.Text))
                        {
                            node.Tag = objectToRowMapping[node.Text];
                            // The results are one flat level, so no expander is shown.
                            node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;

                            //give the node a guid
                            node.Key = Guid.NewGuid().ToString();
                            //add the node guid to the object mapping dictionary
                            treeObjectMapping.Add(node.Key, objectToRowMapping[node.Text]);
                        }
                    }
                }

                // The tree is re-sorted and styled as a table before the initial sort is applied.
                ultraTreeResults.RefreshSort();
                StyleUltraTreeResults(SearchUltraTreeStyle.Table);
                StyleUltraTreeNodes(null);

                // Restlichen InitialSortCharacteristic setzen. 
                if (InitialSortCharacteristic != null)
                {
                    // The opposite direction is set first, so the final assignment always differs
                    // from the value before it. For Ascending, the column is set to Descending and
                    // then to Ascending.
                    if (InitialSortCharacteristic.SortType == SortType.Ascending)
                    {
                        ultraTreeResults.Nodes[0].Cells[InitialSortCharacteristic.SortColumnName].Column.SortType = SortType.Descending;
                    }
                    else
                    {
                        ultraTreeResults.Nodes[0].Cells[InitialSortCharacteristic.SortColumnName].Column.SortType = SortType.Ascending;
                    }

                    ultraTreeResults.Nodes[0].Cells[InitialSortCharacteristic.SortColumnName].Column.SortType = InitialSortCharacteristic.SortType;
                }
            }

            // One row gives the singular text, for example "1 " plus SearchResultFound. Any other
            // count, including 0, uses the plural text.
            if (count == 1)
            {
                ShowStatusMessage(table.Rows.Count + " " + Leistungsvergabe.SR.SearchResultFound, true);
            }
            else
            {
                ShowStatusMessage(table.Rows.Count + " " + Leistungsvergabe.SR.SearchResultsFound, true);
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Is called when the search term changes
        /// </summary>
        protected internal override void OnSearchTermChanged(object sender, SearchTermChangedEventArgs e)
        {
            // Set before the base handler runs so the busy state covers the whole search.
            this.InProgress = true;

            try
            {
                // The base handler runs first, then the list is fetched anew. Any exception is
                // reported in a message and InProgress is always reset in finally, including after
                // FillResultsTree has already set and cleared it itself.
                base.OnSearchTermChanged(sender, e);

                FillResultsTree(e.SearchTerm, false);
            }
            catch (Exception ex)
            {
                // A failure in the base handler, the service query or the tree build ends up here
                // and is shown in a stop dialog with the exception message.
                MessageDialog.ShowStop(this, SR.SearchError + "\n" + ex.Message);
            }
            finally
            {
                this.InProgress = false;
            }
        }

        /// <summary>
        /// Is called on mousedown on the treeview
        /// </summary>
        protected override void UltraTreeResults_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click on a node selects it. Without Ctrl held, the previous selection is
            // cleared first; with Ctrl held, the node is added to it.
            if (e.Button == MouseButtons.Right && ultraTreeResults.GetNodeFromPoint(e.Location) != null)
            {
                if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                {
                    ultraTreeResults.SelectedNodes.Clear();
                }

                ultraTreeResults.GetNodeFromPoint(e.Location).Selected = true;
            }
        }

        /// <summary>
        /// Is called on double click on the treeview
        /// </summary>
        protected override void UltraTreeResults_DoubleClick(object sender, EventArgs e)
        {
            // The base handler runs first, and then only the first selected node is used.
            base.UltraTreeResults_DoubleClick(sender, e);

            if (ultraTreeResults.SelectedNodes.Count > 0)
            {
                // The short code is read from the cell, not from the node's Tag, and
                // AssignTextChain looks the chain up by that code.
                string chainText = (string)ultraTreeResults.SelectedNodes[0].Cells[Leistungsvergabe.SR.ColShort].Value;
                AssignTextChain(chainText);
            }
        }

        /// <summary>
        /// Is called when a key is pressed on the treeview
        /// </summary>
        protected override void UltraTreeResults_KeyDown(object sender, KeyEventArgs e)
        {
            base.UltraTreeResults_KeyDown(sender, e);

            // Return acts like a double click on the first selected node.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (ultraTreeResults.SelectedNodes.Count > 0)
                {
                    string chainText = (string)ultraTreeResults.SelectedNodes[0].Cells[Leistungsvergabe.SR.ColShort].Value;
                    AssignTextChain(chainText);
                }
            }
        }
        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not when called from
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class releases the tree, the toolbars manager and its own resources.
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeistungSearchResultsControlLeistungskette));
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeResults
            // 
            this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.WithinGroup;
            this.ultraTreeResults.DoubleClick += new System.EventHandler(this.UltraTreeResults_DoubleClick);
            this.ultraTreeResults.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UltraTreeResults_MouseDown);
            // 
            // ultraToolbarsManager.MenuSettings
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            // 
            // ultraToolbarsManager.ToolbarSettings
            // 
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            resources.ApplyResources(this, "$this");
            this.Name = "LeistungSearchResultsControlLeistungskette";
            this.DoubleClick += new System.EventHandler(this.UltraTreeResults_DoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

    }
}
