/*
 * Runs KT record searches and shows the hits in a tree bound to one in-memory DataSet that holds
 * one table per search kind. OnSearchTermChanged normalizes the term with wildcards and picks a
 * service query from the selected search type. It hands the list to one FillResultListBy method,
 * which refills that table, rebinds the tree, hides and sorts columns, and calls
 * StyleUltraTreeNodesForKT to color marked and temporary rows. Double-click or Enter returns the
 * selected record through AcceptResult. Right-click menus open the temporary KT dialog or the
 * private KT new/edit/delete flow, and each change re-runs the search through
 * RefreshResultByPrivatKT.
 */
#region USING DIRECTIVES
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win;

using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Beo.Common;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Win.Tools;
#endregion USING DIRECTIVES

namespace Dorrezo.Evlerio.Module.KT.Search
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class KTSearchResultsControl : SearchResultsControl
    {
        #region Privates and Constants
        /// <summary>
        /// Column that holds the record's StammsatzId in every table. Styling compares it with the
        /// EKK cell, and it supplies the result ID on double-click for every band except the IK
        /// band.
        /// </summary>
        private const string _StammsatzId = "ID";
        /// <summary>
        /// Holds the Temporaer flag. StyleUltraTreeNodesForKT grays a node only when this cell's
        /// text equals bool.TrueString.
        /// </summary>
        private const string _Temporary = "temporaer";
        /// <summary>
        /// Exists only in the Kassensuchname table. The marked row holds MarkedEKK and every other
        /// row holds Guid.Empty.
        /// </summary>
        private const string _EKK = "EKK";
        
        /// <summary>
        /// These resource strings name both tables and columns, and the same keys look up the
        /// tree's ColumnSets after binding. A DataSet rejects two tables with the same name, and a
        /// DataTable rejects two columns with the same name, so these values must stay distinct.
        /// </summary>
        private string _Kassensuchname = SR.KTSearchInsuranceSearchName;
        private string _Vknr = SR.KTSearchInsuranceVKNR;
        private string _Ik = SR.KTSearchInsuranceIK;
        private string _Ortssuchname = SR.KTSearchInsuranceCitySearchName;
        private string _Kurzbezeichnung = "Kurzbezeichnung";
        private string _KatasterNr = SR.KTSearchInsuranceKatasterNr;
        private string _UnternehmensNr = SR.KTSearchInsuranceUnternehmensNr;
        private string _RegulierungsNr = SR.KTSearchInsuranceRegulierungsNr;
        /// <summary>
        /// Table name for private records. It is a literal, while most other names come from
        /// resources.
        /// </summary>
        private const string _KTPrivat = "KTPrivat";
        /// <summary>
        /// Tool keys shared by the designer's tool constructors, ShowPopup, the Tools[...] lookups
        /// in MouseUp and the switch in ToolClick. All of them must use the same strings.
        /// </summary>
        private const string _PopupMenuTool_KTEdit = "PopupMenuTool_KTEdit";
        private const string _PopupMenuTool_KTPriv = "PopupMenuTool_KTPriv";
        private const string _ButtonToolKTPrivNew = "ButtonToolKTPrivNew";
        private const string _ButtonToolKTPrivEdit = "ButtonToolKTPrivEdit";
        private const string _ButtonToolKTPrivDelete = "ButtonToolKTPrivDelete";
        /// <summary>
        /// One DataSet reused by all searches. Each fill method clears and refills only its own
        /// table.
        /// </summary>
        private DataSet _DataSetResults;
        /// <summary>
        /// Copied to the Visible flag of the ID column by every fill method.
        /// </summary>
        private readonly bool _IsStammsatzIdColumnVisible;
        #endregion Privates and Constants

        #region Constructors
        /// <summary>
        /// InitializeComponent runs first so the toolbar tools and the tree's KeyPress/MouseUp
        /// handlers are wired before InitializeControl builds the tables and adds the DoubleClick
        /// handler.
        /// </summary>
        public KTSearchResultsControl()
        {
            InitializeComponent();
            InitializeControl();
        }
        #endregion Constructors

        #region Methods

        // Private methods.
        internal void PrivateKVChanged()
        {
            // Clear search results.
            ClearResultList();
        }
        /// <summary>
        /// Used when the KV setting changes and when the term is "*". It leaves the tree unbound
        /// and with no nodes.
        /// </summary>
        private void ClearResultList()
        {
            // Any exception from unbinding is swallowed so that Nodes.Clear below still runs.
            try
            {
                ultraTreeResults.SetDataBinding(null, null);
            }
            catch
            {
            }
            ultraTreeResults.Nodes.Clear();
        }
        #endregion Private methods.

        #region Protected methods.
        /// <summary>
        /// Standard initialisation.
        /// </summary>
        private void InitializeControl()
        {
            // Builds five tables, one for each fill method: Kassensuchname, Vknr, Ortssuchname, Ik
            // and KTPrivat. Each has the ID and Temporary columns plus its own search column.
            _DataSetResults = new DataSet();

            // DataTable.
            DataTable dataTable = new DataTable(_Kassensuchname);
            // Only this table gets an EKK column, so StyleUltraTreeNodesForKT checks
            // Cells.Exists(_EKK) before comparing.
            dataTable.Columns.Add(_StammsatzId);
            dataTable.Columns.Add(_Kassensuchname);
            dataTable.Columns.Add(_Ik);
            dataTable.Columns.Add(_Temporary);
            dataTable.Columns.Add(_EKK);
            _DataSetResults.Tables.Add(dataTable);

            // DataTable.
            dataTable = new DataTable(_Vknr);
            // Ik is stored here but hidden after binding.
            dataTable.Columns.Add(_StammsatzId);
            dataTable.Columns.Add(_Vknr);
            dataTable.Columns.Add(_Kassensuchname);
            dataTable.Columns.Add(_Temporary);
            dataTable.Columns.Add(_Ik);
            _DataSetResults.Tables.Add(dataTable);

            // DataTable.
            dataTable = new DataTable(_Ortssuchname);
            dataTable.Columns.Add(_StammsatzId);
            dataTable.Columns.Add(_Kassensuchname);
            dataTable.Columns.Add(_Ortssuchname);
            dataTable.Columns.Add(_Temporary);
            dataTable.Columns.Add(_Ik);
            _DataSetResults.Tables.Add(dataTable);

            // DataTable
            dataTable = new DataTable(_Ik);
            // In the IK table the Ik column stays visible. Double-click on this band returns the
            // Ik value instead of the ID.
            dataTable.Columns.Add(_StammsatzId);
            dataTable.Columns.Add(_Ik);
            dataTable.Columns.Add(_Kassensuchname);
            dataTable.Columns.Add(_Temporary);
            _DataSetResults.Tables.Add(dataTable);

            // DataTable
            dataTable = new DataTable(_KTPrivat);
            // The private table has no Ik column. Its Temporary column is always filled with -2.
            dataTable.Columns.Add(_StammsatzId);
            dataTable.Columns.Add(_Kassensuchname);
            dataTable.Columns.Add(_Kurzbezeichnung);
            dataTable.Columns.Add(_KatasterNr);
            dataTable.Columns.Add(_RegulierungsNr);
            dataTable.Columns.Add(_UnternehmensNr);
            dataTable.Columns.Add(_Temporary);
            _DataSetResults.Tables.Add(dataTable);


            // Bind to UI.
            ultraTreeResults.DoubleClick += new EventHandler(UltraTreeResults_DoubleClick);
        }
        #endregion Protected methods.

        #region Fill ResultLists
        //--- Fill ResultList ---
        private void StyleUltraTreeNodesForKT()
        {
            // Format rows.
            base.StyleUltraTreeNodes(null);
            // A failure outside the EKK block, for example a missing Temporary cell, is logged as
            // a warning and stops styling the remaining nodes.
            try
            {
                // Walks only the top-level nodes, which are the bound rows.
                foreach (UltraTreeNode node in ultraTreeResults.Nodes)
                {
                    // Errors in the EKK comparison are swallowed per node so the temporary check
                    // below still runs for that node.
                    try
                    {
                        // Color EKK.
                        if (node.Cells.Exists(_EKK) && node.Cells[_EKK].Text == node.Cells[_StammsatzId].Text)
                        {
                            // Non-marked rows hold Guid.Empty in EKK, so only the row whose ID
                            // equals MarkedEKK matches. If ID and EKK are both "abc…", that node
                            // turns YellowGreen and becomes active. If several nodes match, the
                            // last one stays active.
                            node.Override.NodeAppearance.BackColor = Color.YellowGreen;
                            ultraTreeResults.ActiveNode = node;
                        }
                    }
                    catch
                    {
                    }
                    // Color temporary.
                    if (node.Cells[_Temporary].Text == bool.TrueString)
                    {
                        // MouseUp reads this gray ForeColor as the sign that a node is temporary
                        // and offers the edit popup. Private rows hold -2 and are never grayed.
                        node.Override.NodeAppearance.ForeColor = Color.Gray;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(ex.Message);
            }
        }

        /// <summary>
        /// All five fill methods follow the same steps. Unbind, clear the table, add one row per
        /// record, then rebind and configure columns only if there is at least one record. Styling
        /// runs afterwards and the method returns the input count, which OnSearchTermChanged treats
        /// as the hit count.
        /// </summary>
        private int FillResultListByKassensuchname(KTStammsaetzeWithEKK ktStammsatzList)
        {
            // Pairs with EndUpdate at the end so the tree redraws once after all changes.
            ultraTreeResults.BeginUpdate();
            // Unbinding before dataTable.Clear keeps the tree from reacting to each removed row.
            ultraTreeResults.SetDataBinding(null, null);
            _DataSetResults.BeginInit();
            DataTable dataTable = _DataSetResults.Tables[_Kassensuchname];
            dataTable.Clear();

            // With an empty list the binding removed above is not restored, so the tree shows
            // nothing. Styling and EndUpdate still run.
            if (ktStammsatzList.KTStammsaetze.Count > 0)
            {
                foreach (KTStammsatz ktStammsatz in ktStammsatzList.KTStammsaetze)
                {
                    DataRow dataRow = dataTable.NewRow();
                    dataRow[_StammsatzId] = ktStammsatz.StammsatzId;
                    dataRow[_Kassensuchname] = ktStammsatz.Kassensuchname;
                    dataRow[_Ik] = ktStammsatz.Ik;
                    dataRow[_Temporary] = ktStammsatz.Temporaer;
                    // Only the marked record carries its own ID here. With MarkedEKK equal to
                    // record B's ID, B's EKK cell is B's ID and every other row gets Guid.Empty.
                    dataRow[_EKK] = (ktStammsatzList.MarkedEKK == ktStammsatz.StammsatzId ? ktStammsatzList.MarkedEKK : Guid.Empty);
                    dataTable.Rows.Add(dataRow);
                }
                // Activate data binding.
                ultraTreeResults.SetDataBinding(_DataSetResults, dataTable.TableName);
                // Hide columns.
                ultraTreeResults.ColumnSettings.ColumnSets[_Kassensuchname].Columns[_StammsatzId].Visible = _IsStammsatzIdColumnVisible;
                // Hidden columns stay in the column set, so styling and double-click can still
                // read their values.
                ultraTreeResults.ColumnSettings.ColumnSets[_Kassensuchname].Columns[_Temporary].Visible = false;
                ultraTreeResults.ColumnSettings.ColumnSets[_Kassensuchname].Columns[_EKK].Visible = false;
                ultraTreeResults.ColumnSettings.ColumnSets[_Kassensuchname].Columns[_Ik].Visible = false;
                // Apply column set for sorting. 
                ultraTreeResults.ColumnSettings.ColumnSets[_Kassensuchname].Columns[_Kassensuchname].SortType = SortType.Ascending;
                // Enables sorting on the tree, while each column's SortType sets the direction.
                ultraTreeResults.Override.Sort = SortType.Ascending;
                // Style rows.
                base.StyleUltraTreeResults(SearchUltraTreeStyle.UseSingleWidthForAllColumns);
                // Style columns.
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNodeColumn col in ultraTreeResults.Nodes.ColumnSetResolved.Columns)
                {
                    // Resizes to fit every node after StyleUltraTreeResults has applied a single
                    // width to all columns.
                    col.PerformAutoResize(ColumnAutoSizeMode.AllNodes);
                }
            }
            _DataSetResults.EndInit();
            // Styling runs after EndInit so it sees the rows just bound. It also runs when nothing
            // was bound.
            StyleUltraTreeNodesForKT();
            ultraTreeResults.EndUpdate();

            // Returns the number of records received, not the number of visible nodes.
            return ktStammsatzList.KTStammsaetze.Count;
        }

        /// <summary>
        /// City search, sorted ascending on Ortssuchname and on Kassensuchname.
        /// </summary>
        private int FillResultListByOrtssuchname(List<KTStammsatzByOrtssuchname> ktStammsatzList)
        {
            ultraTreeResults.BeginUpdate();
            ultraTreeResults.SetDataBinding(null, null);
            _DataSetResults.BeginInit();
            DataTable dataTable = _DataSetResults.Tables[_Ortssuchname];
            dataTable.Clear();

            if (ktStammsatzList.Count > 0)
            {
                foreach (KTStammsatzByOrtssuchname ktStammsatz in ktStammsatzList)
                {
                    DataRow dataRow = dataTable.NewRow();
                    dataRow[_StammsatzId] = ktStammsatz.StammsatzId;
                    dataRow[_Kassensuchname] = ktStammsatz.Kassensuchname;
                    dataRow[_Ortssuchname] = ktStammsatz.Ortssuchname;
                    dataRow[_Temporary] = ktStammsatz.Temporaer;
                    dataRow[_Ik] = ktStammsatz.Ik;
                    dataTable.Rows.Add(dataRow);
                }
                // Activate data binding.
                ultraTreeResults.SetDataBinding(_DataSetResults, dataTable.TableName);
                // Hide columns.
                ultraTreeResults.ColumnSettings.ColumnSets[_Ortssuchname].Columns[_StammsatzId].Visible = _IsStammsatzIdColumnVisible;
                ultraTreeResults.ColumnSettings.ColumnSets[_Ortssuchname].Columns[_Temporary].Visible = false;
                ultraTreeResults.ColumnSettings.ColumnSets[_Ortssuchname].Columns[_Ik].Visible = false;
                // Apply column set for sorting. 
                ultraTreeResults.ColumnSettings.ColumnSets[_Ortssuchname].Columns[_Ortssuchname].SortType = SortType.Ascending;
                // A second ascending sort column.
                ultraTreeResults.ColumnSettings.ColumnSets[_Ortssuchname].Columns[_Kassensuchname].SortType = SortType.Ascending;
                ultraTreeResults.Override.Sort = SortType.Ascending;
                // Style rows. 
                base.StyleUltraTreeResults(SearchUltraTreeStyle.UseSingleWidthForAllColumns);
                // Style columns.
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNodeColumn col in ultraTreeResults.Nodes.ColumnSetResolved.Columns)
                {
                    col.PerformAutoResize(ColumnAutoSizeMode.AllNodes);
                }
            }
            _DataSetResults.EndInit();
            StyleUltraTreeNodesForKT();
            ultraTreeResults.EndUpdate();
            return ktStammsatzList.Count;
        }

        /// <summary>
        /// IK search. The Ik column stays visible and is sorted together with Kassensuchname.
        /// </summary>
        private int FillResultListByIk(List<KTStammsatzByIk> ktStammsatzList)
        {
            ultraTreeResults.BeginUpdate();
            ultraTreeResults.SetDataBinding(null, null);
            _DataSetResults.BeginInit();
            DataTable dataTable = _DataSetResults.Tables[_Ik];
            dataTable.Clear();

            if (ktStammsatzList.Count > 0)
            {
                foreach (KTStammsatzByIk ktStammsatz in ktStammsatzList)
                {
                    DataRow dataRow = dataTable.NewRow();
                    dataRow[_StammsatzId] = ktStammsatz.StammsatzId;
                    dataRow[_Kassensuchname] = ktStammsatz.Kassensuchname;
                    dataRow[_Ik] = ktStammsatz.Ik;
                    dataRow[_Temporary] = ktStammsatz.Temporaer;
                    dataTable.Rows.Add(dataRow);
                }
                // Activate data binding.
                ultraTreeResults.SetDataBinding(_DataSetResults, dataTable.TableName);
                // Hide columns.
                ultraTreeResults.ColumnSettings.ColumnSets[_Ik].Columns[_StammsatzId].Visible = _IsStammsatzIdColumnVisible;
                ultraTreeResults.ColumnSettings.ColumnSets[_Ik].Columns[_Temporary].Visible = false;
                // Apply column set for sorting. 
                ultraTreeResults.ColumnSettings.ColumnSets[_Ik].Columns[_Ik].SortType = SortType.Ascending;
                ultraTreeResults.ColumnSettings.ColumnSets[_Ik].Columns[_Kassensuchname].SortType = SortType.Ascending;
                ultraTreeResults.Override.Sort = SortType.Ascending;
                // Style rows. 
                base.StyleUltraTreeResults(SearchUltraTreeStyle.UseSingleWidthForAllColumns);
                // Style columns.
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNodeColumn col in ultraTreeResults.Nodes.ColumnSetResolved.Columns)
                {
                    col.PerformAutoResize(ColumnAutoSizeMode.AllNodes);
                }
            }
            _DataSetResults.EndInit();
            StyleUltraTreeNodesForKT();
            ultraTreeResults.EndUpdate();
            return ktStammsatzList.Count;
        }

        /// <summary>
        /// The Vknr column is filled from AbrechnungsVknr, not from a plain Vknr property.
        /// </summary>
        private int FillResultListByVknr(List<KTStammsatz> ktStammsatzList)
        {
            ultraTreeResults.BeginUpdate();
            ultraTreeResults.SetDataBinding(null, null);
            _DataSetResults.BeginInit();
            DataTable dataTable = _DataSetResults.Tables[_Vknr];
            dataTable.Clear();

            if (ktStammsatzList.Count > 0)
            {
                foreach (KTStammsatz ktStammsatz in ktStammsatzList)
                {
                    DataRow dataRow = dataTable.NewRow();
                    dataRow[_StammsatzId] = ktStammsatz.StammsatzId;
                    dataRow[_Kassensuchname] = ktStammsatz.Kassensuchname;
                    dataRow[_Vknr] = ktStammsatz.AbrechnungsVknr;
                    dataRow[_Temporary] = ktStammsatz.Temporaer;
                    dataRow[_Ik] = ktStammsatz.Ik;
                    dataTable.Rows.Add(dataRow);
                }
                // Activate data binding.
                ultraTreeResults.SetDataBinding(_DataSetResults, dataTable.TableName);
                // Hide columns.
                ultraTreeResults.ColumnSettings.ColumnSets[_Vknr].Columns[_StammsatzId].Visible = _IsStammsatzIdColumnVisible;
                ultraTreeResults.ColumnSettings.ColumnSets[_Vknr].Columns[_Temporary].Visible = false;
                ultraTreeResults.ColumnSettings.ColumnSets[_Vknr].Columns[_Ik].Visible = false;
                // Apply column set for sorting. 
                ultraTreeResults.ColumnSettings.ColumnSets[_Vknr].Columns[_Vknr].SortType = SortType.Ascending;
                ultraTreeResults.ColumnSettings.ColumnSets[_Vknr].Columns[_Kassensuchname].SortType = SortType.Ascending;
                ultraTreeResults.Override.Sort = SortType.Ascending;
                // Style rows.
                base.StyleUltraTreeResults(SearchUltraTreeStyle.UseSingleWidthForAllColumns);
                // Style columns.
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNodeColumn col in ultraTreeResults.Nodes.ColumnSetResolved.Columns)
                {
                    col.PerformAutoResize(ColumnAutoSizeMode.AllNodes);
                }
            }
            _DataSetResults.EndInit();
            StyleUltraTreeNodesForKT();
            ultraTreeResults.EndUpdate();
            return ktStammsatzList.Count;
        }

        /// <summary>
        /// Private records. No column gets its own SortType here, only the tree-wide Override.Sort.
        /// </summary>
        private int FillResultListByPrivateKT(List<KTStammsatzPrivat> ktStammsatzList)
        {
            ultraTreeResults.BeginUpdate();
            ultraTreeResults.SetDataBinding(null, null);
            _DataSetResults.BeginInit();
            DataTable dataTable = _DataSetResults.Tables[_KTPrivat];
            dataTable.Clear();

            if (ktStammsatzList.Count > 0)
            {
                foreach (KTStammsatzPrivat ktStammsatz in ktStammsatzList)
                {
                    DataRow dataRow = dataTable.NewRow();
                    dataRow[_StammsatzId] = ktStammsatz.StammsatzId;
                    dataRow[_Kassensuchname] = ktStammsatz.Kassensuchname;
                    dataRow[_Kurzbezeichnung] = ktStammsatz.Kurzbezeichnung;
                    dataRow[_KatasterNr] = ktStammsatz.KatasterNr;
                    dataRow[_RegulierungsNr] = ktStammsatz.RegulierungsNr;
                    dataRow[_UnternehmensNr] = ktStammsatz.UnternehmensNr;
                    // The text "-2" never equals bool.TrueString, so private rows are never grayed
                    // and never get the temporary edit popup.
                    dataRow[_Temporary] = -2;//bei private kt ist temporaer immer -2
                    dataTable.Rows.Add(dataRow);
                }
                // Activate data binding.
                ultraTreeResults.SetDataBinding(_DataSetResults, dataTable.TableName);
                // Hide columns.
                ultraTreeResults.ColumnSettings.ColumnSets[_KTPrivat].Columns[_StammsatzId].Visible = _IsStammsatzIdColumnVisible;
                ultraTreeResults.ColumnSettings.ColumnSets[_KTPrivat].Columns[_Temporary].Visible = false;
                ultraTreeResults.Override.Sort = SortType.Ascending;
                // Style rows.
                base.StyleUltraTreeResults(SearchUltraTreeStyle.UseSingleWidthForAllColumns);
                // Style columns.
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNodeColumn col in ultraTreeResults.Nodes.ColumnSetResolved.Columns)
                {
                    col.PerformAutoResize(ColumnAutoSizeMode.AllNodes);
                }
            }
            _DataSetResults.EndInit();
            StyleUltraTreeNodesForKT();
            ultraTreeResults.EndUpdate();
            return ktStammsatzList.Count;
        }
        #endregion Fill ResultLists

        #region Event Handler
        //--- Search Term Changed ---
        protected internal override void OnSearchTermChanged(
            object sender,
            SearchTermChangedEventArgs e)
        {
            // Reset in finally, so it clears on success, on exception and on the early return
            // below.
            InProgress = true;
            // The trimmed term is what gets searched. The raw e.SearchTerm is still used in the
            // blank-input check.
            string searchTerm = e.SearchTerm.Trim();
            KTSearchAttributes searchAttributes = e.Tag as KTSearchAttributes;

            IInternalKTService ktService = ServiceManager.GetService<IInternalKTService>();

            int resultCount = 0;
            try
            {
                // The base handler runs before any search work, inside the try so that the finally
                // still applies.
                base.OnSearchTermChanged(sender, e);

                //Leere Eingabe unterbinden
                if (searchTerm == null || (e.SearchTerm != string.Empty && searchTerm == string.Empty))
                {
                    // Reached for a term of only blanks: "   " trims to "" while the raw term is
                    // not empty. A raw empty term skips this block and is searched as "*" below.
                    // For Insurance the IK list is filled with the blank term before the message
                    // appears.
                    if (base.SearchChildWindow.SearchWindow.SearchFilter.SearchType == SearchWindowFilter.KTSearchType.Insurance)
                    {
                        resultCount = FillResultListByIk(ktService.KTGetStammsaetzeByIk(searchTerm, base.SearchChildWindow.SearchWindow.SearchFilter));
                    }
                    MessageDialog.Show(this, SR.KTSearch_EmptyQuery);
                    // Returning here still runs the finally, but the empty-result handling after
                    // the try is skipped.
                    resultCount = -1;
                    return;
                }

                // A term of "*" alone is replaced by a string no carrier can match, so the service
                // returns nothing and the list ends up empty. Every other term gets a trailing
                // wildcard, so "VALRODEX" becomes "VALRODEX*" and works as a prefix search.
                if (searchTerm != "*")
                {
                    searchTerm += "*";
                }
                else
                {
                    //überschreibe "*" mit ungültigem Suchergebnis, dadurch wird die Liste geleert.
                    searchTerm = "~!?~";
                    // The list is cleared at once. The search below then runs with the unmatchable
                    // term.
                    ClearResultList();
                }

                // Used only by the Name search.
                string kvBereich = KTService.KTGetCurrentKvBereich();

                // The sender's child at index 2 is treated as the search button and index 1 as the
                // input field. The button stays disabled during the search and the finally
                // re-enables it.
                if (((Control)sender).Controls[2] is Button)
                {
                    //Fokus auf Eingabefeld
                    ((Control)sender).Controls[1].Focus();
                    //search button disabled
                    ((Control)sender).Controls[2].Enabled = false;
                }

                // Search depending on search term.
                switch (searchAttributes.SelectedSearch)
                {
                    // Each case passes the service list straight to the matching fill method, and
                    // its return value becomes resultCount.
                    case KTSearchAttributes.SearchType.CitySearchName:
                        resultCount = FillResultListByOrtssuchname(ktService.KTGetStammsaetzeByOrtssuchname(searchTerm, base.SearchChildWindow.SearchWindow.SearchFilter));
                        break;

                    case KTSearchAttributes.SearchType.IK:
                        resultCount = FillResultListByIk(ktService.KTGetStammsaetzeByIk(searchTerm, base.SearchChildWindow.SearchWindow.SearchFilter));
                        break;

                    case KTSearchAttributes.SearchType.Name:
                        // The name searches get a leading wildcard too, so "VALRODEX" turns into
                        // "*VALRODEX*" and matches the term anywhere in the name.
                        searchTerm = "*" + searchTerm; // Suche erfolgt auch in Namen die den Suchbegriff enthalten. 
                        // Name search is the only one that also passes kvBereich.
                        resultCount = FillResultListByKassensuchname(ktService.KTGetStammsaetzeByKassensuchname(searchTerm, kvBereich, base.SearchChildWindow.SearchWindow.SearchFilter));
                        break;

                    case KTSearchAttributes.SearchType.VKNR:
                        resultCount = FillResultListByVknr(ktService.KTGetStammsaetzeByVknr(searchTerm, base.SearchChildWindow.SearchWindow.SearchFilter));
                        break;

                    case KTSearchAttributes.SearchType.KatasterNr:
                        // All private searches call KTGetPrivatStammsaetze and pass the search
                        // type cast to int as the first argument. GetKTPrivateByID passes 0 with
                        // an ID instead.
                        resultCount = FillResultListByPrivateKT(ktService.KTGetPrivatStammsaetze((int)searchAttributes.SelectedSearch, searchTerm));
                        break;

                    case KTSearchAttributes.SearchType.RegulierungsNr:
                        resultCount = FillResultListByPrivateKT(ktService.KTGetPrivatStammsaetze((int)searchAttributes.SelectedSearch, searchTerm));
                        break;

                    case KTSearchAttributes.SearchType.NamePrivat:
                        // Same leading wildcard as the Name case, so "Foo" becomes "*Foo*".
                        searchTerm = "*" + searchTerm; // Suche erfolgt auch in Namen die den Suchbegriff enthalten.
                        resultCount = FillResultListByPrivateKT(ktService.KTGetPrivatStammsaetze((int)searchAttributes.SelectedSearch, searchTerm));
                        break;

                    case KTSearchAttributes.SearchType.UnternehmensNr:
                        resultCount = FillResultListByPrivateKT(ktService.KTGetPrivatStammsaetze((int)searchAttributes.SelectedSearch, searchTerm));
                        break;

                    // Any other type runs no search, so resultCount stays 0 and leads to the
                    // empty-result handling below.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on every exit path, including the early return for blank input.
                InProgress = false;
                // Processes pending UI messages before the search button is re-enabled.
                Application.DoEvents();
                if (((Control)sender).Controls.Count > 2 && ((Control)sender).Controls[2] is Button)
                {
                    ((Control)sender).Controls[2].Enabled = true;
                }
            }

            //result empty?
            if (resultCount == 0)
            {
                // With no hits, the code checks whether the term looks like a new IK or VKNR that
                // could be created as a temporary KT.
                bool couldBeKT = false;
                //check if child Kt av or kv
                searchTerm = searchTerm.Trim('*');
                if (searchAttributes.SelectedSearch == KTSearchAttributes.SearchType.IK
                    && searchTerm.Length == 7
                    && IsDecimal(searchTerm))
                {
                    couldBeKT = true;
                }
                // VKNR case: exactly 5 numeric characters whose first two are accepted by
                // IsOkvOrUkvValid for the filter's ForDate. For "12345" the service checks "12".
                if (
                     searchAttributes.SelectedSearch == KTSearchAttributes.SearchType.VKNR
                     && searchTerm.Length == 5
                     && IsDecimal(searchTerm)
                     && ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.ISdkvService>()
                            .IsOkvOrUkvValid(
                                        searchTerm.Substring(0, 2),
                                        base.SearchChildWindow.SearchWindow.SearchFilter.ForDate,
                                        this)
                     )
                {
                    couldBeKT = true;
                }
                //if yes, then call edit dialog
                if (couldBeKT && base.SearchChildWindow.SearchWindow.SearchFilter.EditMode)
                {
                    // Asked only in EditMode, and only after the user confirms.
                    if (DialogResult.Yes == MessageDialog.YesNo(Dorrezo.Evlerio.Client.AppRuntime.MainWindow, SR.KTSearch_UnknownKT))
                    {
                        
                        // The sub-results are already created, so one number can be written into
                        // them directly below.
                        KTValidationResult teptyValidationResult = GetNewInitInstanceFromKTValidationResult();
                        if (KTSearchAttributes.SearchType.IK == searchAttributes.SelectedSearch)
                        {
                            // The IK search fills the IK field. Every other case (VKNR here) fills
                            // AbrechnungsVknr.
                            teptyValidationResult.KTIkValidationResult.AbrechnungsIk = searchTerm;
                        }
                        else
                        {
                            teptyValidationResult.KTKostentraegerValidationResult.AbrechnungsVknr = searchTerm;
                        }

                        // The PinFlyoutWindow object lives exactly as long as the modal dialog and
                        // is disposed by the using block.
                        using (PinFlyoutWindow flyoutPinningBlocker = new PinFlyoutWindow())
                        {
                            Form lannetor = new TemporaryKTDialog(teptyValidationResult);
                            lannetor.StartPosition = FormStartPosition.CenterParent;
                            // The result is read before Dispose on the next line.
                            DialogResult lDialogResult = lannetor.ShowDialog();
                            lannetor.Dispose();
                            if (lDialogResult == DialogResult.OK)
                            {
                                // Re-runs the same search so the list includes the new record.
                                // Then ResultID is taken from KTIkValidationResult.AbrechnungsIk
                                // and passed to AcceptResult.
                                this.OnSearchTermChanged(sender, e);
                                var resultValue = new Dorrezo.Evlerio.Beo.KT.KTSearchResultObjects();
                                resultValue.KTSearchWindowFilter = base.SearchChildWindow.SearchWindow.SearchFilter;
                                resultValue.ResultID = teptyValidationResult.KTIkValidationResult.AbrechnungsIk;
                                this.AcceptResult(resultValue);
                                // Leaving here skips the empty-result message.
                                return;
                            }
                        }
                    }
                }
                // Shown when no record was created: the term does not look like a KT number,
                // EditMode is off, the user declined, or the dialog did not return OK.
                MessageDialog.Show(this, SR.KTSearch_EmptyResult);
            }
        }

        /// <summary>
        /// Callers set fields on KTIkValidationResult and KTKostentraegerValidationResult directly,
        /// so every sub-result and the list are created up front.
        /// </summary>
        private KTValidationResult GetNewInitInstanceFromKTValidationResult()
        {
            KTValidationResult validationResult = new KTValidationResult();
            //init properties to act on later
            validationResult.KTIkValidationResult = new KTIkValidationResult();
            validationResult.KTKostentraegerValidationResult = new KTKostentraegerValidationResult();
            validationResult.KTAbrechnungsbereichValidationResult = new KTAbrechnungsbereichValidationResult();
            validationResult.KTAbrechnungsbereichValidationResult.KtAbrechnungsbereichValidList = new List<KTAbrechnungsbereich>();
            return validationResult;
        }

        private bool IsDecimal(string StringValue)
        {
            try
            {
                Convert.ToDouble(StringValue);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the first selected record by the Guid in its ID cell. It returns true when that
        /// record's AbrechnungsVknr is "99999".
        /// </summary>
        private bool IsKTaDummy()
        {
            // With no selection it returns false, and the double-click handler then stops at its
            // own empty-selection check.
            if (ultraTreeResults.SelectedNodes.Count == 0)
            {
                return false;
            }
            if (ServiceManager.GetService<IInternalKTService>().KTGetStammsatz(new Guid(ultraTreeResults.SelectedNodes[0].Cells[_StammsatzId].Text)).AbrechnungsVknr == "99999")
            {
                return true;
            }
            return false;
        }

        protected override void UltraTreeResults_DoubleClick(
            object sender,
            EventArgs e)
        {
            // Only left-button MouseEventArgs get through. UltraTreeResults_KeyPress builds such
            // an event so that Enter follows the same path.
            MouseEventArgs mouseEvent = e as MouseEventArgs;
            if (mouseEvent == null) return;
            if (mouseEvent.Button != MouseButtons.Left) return;
            // The dummy check applies only to the Insurance search type and shows a message
            // instead of returning a result.
            if (base.SearchChildWindow.SearchWindow.SearchFilter.SearchType == SearchWindowFilter.KTSearchType.Insurance && IsKTaDummy())
            {
                MessageDialog.Show(this, SR.KTValidation_DummyKT);
                return;
            }
            // Get the selected node to get id.
            UltraTreeNode selectedNode = null;
            if (ultraTreeResults.SelectedNodes.Count > 0)
            {
                selectedNode = ultraTreeResults.SelectedNodes[0];
            }
            if (selectedNode == null) return;
            // Disabled nodes cannot be returned.
            if (!selectedNode.Enabled) return;

            KTSearchResultObjects resultValue = new KTSearchResultObjects();
            resultValue.KTSearchWindowFilter = base.SearchChildWindow.SearchWindow.SearchFilter;
            // Nodes of the band named _Ik return their Ik value. Every other band returns the ID
            // converted to a string.
            if (selectedNode.BandName.Equals(_Ik))
            {
                resultValue.ResultID = (string)selectedNode.GetCellValue(ultraTreeResults.Nodes.ColumnSetResolved.Columns[_Ik]);
            }
            else
            {
                resultValue.ResultID = Convert.ToString(selectedNode.GetCellValue(ultraTreeResults.Nodes.ColumnSetResolved.Columns[_StammsatzId]));
            }
            // The result is handed over first, then the flyout closes.
            base.AcceptResult(resultValue);
            base.CloseSearchFlyout();
        }

        /// <summary>
        /// For Insurance, any tool click opens TemporaryKTDialog for the first selected node, and
        /// the dialog result is not used. For KTPrivat, the tool key picks new, edit or delete.
        /// </summary>
        private void UltraToolbarsManager_ToolClick_1(object sender, ToolClickEventArgs e)
        {
            //show validation popup if selected item is KT
            if (base.SearchChildWindow.SearchWindow.SearchFilter.SearchType == SearchWindowFilter.KTSearchType.Insurance)
            {
                KTValidationResult valRes = GetNewInitInstanceFromKTValidationResult();
                // Needs a selected node whose Text parses as a Guid.
                valRes.KTIkValidationResult.ValidatedStammsatzId = new Guid(ultraTreeResults.SelectedNodes[0].Text);
                //Temporäre KT
                using (PinFlyoutWindow flyoutPinningBlocker = new PinFlyoutWindow())
                {
                    Form lannetor = new TemporaryKTDialog(valRes);
                    lannetor.StartPosition = FormStartPosition.CenterParent;
                    lannetor.ShowDialog();
                    lannetor.Dispose();
                }
            }
            else if (base.SearchChildWindow.SearchWindow.SearchFilter.SearchType == SearchWindowFilter.KTSearchType.KTPrivat)
            {
                // Stays empty when nothing is selected. MouseUp disables Edit and Delete in that
                // case.
                string selectedID = string.Empty;

                if (ultraTreeResults.SelectedNodes.Count > 0)
                {
                    selectedID = ultraTreeResults.SelectedNodes[0].Text;
                }

                switch (e.Tool.Key)
                {
                    case _ButtonToolKTPrivNew://Neu
                        AddNewPrivateKT();
                        break;
                    case _ButtonToolKTPrivEdit://Edit
                        EditPrivateKT(selectedID);
                        break;
                    case _ButtonToolKTPrivDelete://Delete
                        if (
                            MessageDialog.YesNo(
                                AppRuntime.MainWindow,
                                SR.KTDeleteConfirmText,
                                MessageBoxDefaultButton.Button2)
                            == DialogResult.Yes)
                        {
                            // Button2 is the default, so pressing Enter answers No.
                            DeletePrivateKTByID(new Guid(selectedID));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Starts from an empty record. After OK it searches by the new record's Kassensuchname so
        /// the list shows it.
        /// </summary>
        private void AddNewPrivateKT()
        {
            KTStammsatzPrivat ktPrivStammsatz = new KTStammsatzPrivat();
            Form lannetor = new PrivateKTDialog(ktPrivStammsatz);
            lannetor.StartPosition = FormStartPosition.CenterParent;

            if (lannetor.ShowDialog() == DialogResult.OK)
            {
                RefreshResultByPrivatKT(ktPrivStammsatz.Kassensuchname);
            }
        }

        /// <summary>
        /// Builds SearchTermChangedEventArgs with NamePrivat and runs the normal search handler
        /// with this control as sender. "Foo" is searched as "*Foo*".
        /// </summary>
        private void RefreshResultByPrivatKT(string searchTxt)
        {
            KTSearchAttributes searchAttributes = new KTSearchAttributes();
            searchAttributes.SelectedSearch = KTSearchAttributes.SearchType.NamePrivat;
            Dorrezo.Evlerio.Win.SearchTermChangedEventArgs refreshArgs = new Dorrezo.Evlerio.Win.SearchTermChangedEventArgs(searchTxt, searchAttributes);
            this.OnSearchTermChanged(this, refreshArgs);
        }

        private void EditPrivateKT(string sammsatzID)
        {
            // The record comes from the service by ID, and the dialog edits that object.
            KTStammsatzPrivat ktPrivStammsatz = GetKTPrivateByID(sammsatzID);
            Form lannetor = new PrivateKTDialog(ktPrivStammsatz);
            lannetor.StartPosition = FormStartPosition.CenterParent;
            if (lannetor.ShowDialog() == DialogResult.OK)
            {
                RefreshResultByPrivatKT(ktPrivStammsatz.Kassensuchname);
            }
        }

        /// <summary>
        /// After deletion the list refreshes with an empty term. "" becomes "*" and then "**" for
        /// NamePrivat.
        /// </summary>
        private void DeletePrivateKTByID(Guid stammsatzID)
        {
            IInternalKTService ktService = ServiceManager.GetService<IInternalKTService>();
            ktService.KTDeletePrivatStammsatzByID(stammsatzID);

            RefreshResultByPrivatKT(string.Empty);
        }

        /// <summary>
        /// Uses selector 0 with the ID as the term and takes the first item. An empty list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private KTStammsatzPrivat GetKTPrivateByID(string stammsatzID)
        {
            IInternalKTService ktService = ServiceManager.GetService<IInternalKTService>();
            return ktService.KTGetPrivatStammsaetze(0, stammsatzID)[0];
        }

        /// <summary>
        /// Reacts only to the right button. Two popups may open in turn: the edit popup for gray
        /// (temporary) nodes and the private menu for the KTPrivat type.
        /// </summary>
        private void UltraTreeResults_MouseUp(object sender, MouseEventArgs e)
        {
            long countNodes = ultraTreeResults.Nodes.Count;
            int countSelectedNodes = ultraTreeResults.SelectedNodes.Count;

            if (e.Button == MouseButtons.Right)
            {
                //existiert das element und ist es temporär
                if (countNodes > 0
                    && countSelectedNodes > 0
                    && base.SearchChildWindow.SearchWindow.SearchFilter.EditMode
                    && ultraTreeResults.SelectedNodes[0].Override.NodeAppearance.ForeColor == System.Drawing.Color.Gray
                    )
                {
                    //show edit  popup
                    ultraToolbarsManager.ShowPopup(_PopupMenuTool_KTEdit);
                }

                // New is always enabled. Edit and Delete are enabled only when a node is selected.
                if (base.SearchChildWindow.SearchWindow.SearchFilter.SearchType == SearchWindowFilter.KTSearchType.KTPrivat)
                {
                    //schaltet Menüpunkte für private KT
                    if (countNodes > 0 && countSelectedNodes > 0)
                    {
                        ultraToolbarsManager.Tools[_ButtonToolKTPrivNew].SharedProps.Enabled = true;
                        ultraToolbarsManager.Tools[_ButtonToolKTPrivEdit].SharedProps.Enabled = true;
                        ultraToolbarsManager.Tools[_ButtonToolKTPrivDelete].SharedProps.Enabled = true;
                    }
                    if (countSelectedNodes == 0)
                    {
                        ultraToolbarsManager.Tools[_ButtonToolKTPrivNew].SharedProps.Enabled = true;
                        ultraToolbarsManager.Tools[_ButtonToolKTPrivEdit].SharedProps.Enabled = false;
                        ultraToolbarsManager.Tools[_ButtonToolKTPrivDelete].SharedProps.Enabled = false;
                    }

                    ultraToolbarsManager.ShowPopup(_PopupMenuTool_KTPriv);
                }
            }
        }

        /// <summary>
        /// Enter (char 13) with a selected node is routed to the double-click handler with a
        /// synthetic left-button event at the cursor. The dummy check, enabled check and accept
        /// path therefore apply to the keyboard as well.
        /// </summary>
        private void UltraTreeResults_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13
                && ultraTreeResults.Nodes.Count > 0
                && ultraTreeResults.SelectedNodes.Count > 0)
            {
                UltraTreeResults_DoubleClick(
                    sender,
                    new MouseEventArgs(MouseButtons.Left, 2, Cursor.Position.X, Cursor.Position.Y, 0));
            }
        }
        #endregion Event Handler
    }
}
