/*
 * Shows fee-catalogue entries in a results tree and turns the selected entries into services. A
 * search term goes through a LeistungContext whose fee schedule picks the GOÄ-family, Weldelor or
 * EBM catalogue search and the matching tree builder, and the base class's GenerateResultsTree
 * then draws the table. Choosing a catalog node fills the same tree from the node's tag instead.
 * Double-click, Return and the context-menu tools lead to three assignment paths, which share
 * CheckAndGetPlacingDate and close the search flyout once something is created. _SearchInfo from
 * the last search, _SelectedCatalogNode and _NodeSelected carry state between these event
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Win.Tools;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    /// <summary>
    /// The attribute keeps this control out of the designer toolbox. It reuses the base control's
    /// results tree and toolbar manager, and only changes how results are loaded and how selected
    /// rows become services.
    /// </summary>
    [ToolboxItem(false)]
    public class LeistungSearchResultsControlCatalog : LeistungSearchResultsControl
    {
        #region Fields and Properties

        /// <summary>
        /// Set by UltraTreeResults_MouseDown on a multi-click left press, and read by
        /// UltraTreeResults_DoubleClick. It records whether that press landed on a node, so
        /// double-clicking empty space assigns nothing.
        /// </summary>
        private bool               _NodeSelected;
        /// <summary>
        /// Holds the options of the last search whose term was not empty, and stays null until one
        /// runs. Its AssignmentDate becomes the placing date for assignments, and its
        /// FachgruppenListe narrows EBM searches.
        /// </summary>
        private ExtendedSearchInfo _SearchInfo;

        /// <summary>
        /// Holds the last non-null node from the catalog browser. It is kept so that VisibleChanged
        /// can rebuild the results for the custom-code chapter.
        /// </summary>
        private UltraTreeNode _SelectedCatalogNode;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because the Tools["..."] lookups below only find
        /// keys that it has registered. Results start sorted by the code column in ascending order.
        /// </summary>
        public LeistungSearchResultsControlCatalog()
        {
            InitializeComponent();
            InitialSortCharacteristic =
                new SortCharacteristic(Leistungsvergabe.SR.ColCode, SortType.Ascending);
            // These tools are hidden by key. Menu entries that share a key also share SharedProps,
            // so the context-menu entries disappear too, and they stay hidden even when MouseDown
            // later enables every tool.
            ultraToolbarsManager.Tools["btLeistungskette"].SharedProps.Visible = false;
            ultraToolbarsManager.Tools["btAddToLeistungskette"].SharedProps.Visible = false;
            ultraToolbarsManager.Tools["btCreateNewLeistungskette"].SharedProps.Visible = false;
            ultraToolbarsManager.Tools["btKennziffer"].SharedProps.Visible = false;
            ultraToolbarsManager.Tools["btEbmBrowser"].SharedProps.Visible = false;
            ultraToolbarsManager.Tools["btShortcuts"].SharedProps.Visible = false;
            ultraToolbarsManager.Tools["btAddToCategory"].SharedProps.Visible = false;
        }

        #endregion

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected internal override void OnSearchTermChanged(object sender, SearchTermChangedEventArgs e)
        {
            // The current case is read before InProgress is set and outside the try block, so a
            // failure here reaches the caller instead of the error dialog.
            var  currentSchein = LeistungsvergabeHelper.GetLeistungSearchWindow(this).Context.
                                                        GetCurrentSelectedSchein();
            // InProgress is cleared in the finally block, which also covers the early returns for
            // a null term and for invalid characters.
            InProgress = true;
            try
            {
                // The base handler runs first. A null term then unbinds the tree, so stale results
                // are not left on screen.
                base.OnSearchTermChanged(sender, e);
                if (e.SearchTerm == null)
                {
                    ultraTreeResults.SetDataBinding(null, null);
                    return;
                }

                var searchTerm = e.SearchTerm;

                // The invalid-character message only appears for a non-empty term. An empty string
                // passes on to the length check and gets the length message there: for "", Length
                // is 0, so the else branch at the end runs.
                if (!LeistungsvergabeHelper.IsSearchtermValid(searchTerm) &&
                    !string.IsNullOrEmpty(searchTerm))
                {
                    MessageDialog.Show(this, Leistungsvergabe.SR.SearchtermContainsInvalidChars);
                    return;
                }

                List<SimpleZiffer> simpleZifferList = null;
                if (searchTerm.Length >= 1)
                {
                    // Stored in the field so that later assignments use this search's date. The
                    // context built from it decides which fee schedule is searched.
                    _SearchInfo = e.Tag as ExtendedSearchInfo;
                    var leistungContext = new LeistungContext(this, _SearchInfo.AssignmentDate,
                                                              currentSchein);
                    switch (leistungContext.GetGebuehrenordnung())
                    {
                        case GebuehrenOrdnung.GOAE:
                        case GebuehrenOrdnung.UvGoae:
                        case GebuehrenOrdnung.GoaeDkgnt:
                            var accessor = new GoaeCatalogueAccess();
                            // With a case selected, the catalogue filters through the context.
                            // Without one, the main GO type and the master-file ID are passed
                            // explicitly.
                            if (leistungContext.GetCurrentSelectedSchein() != null)
                            {
                                simpleZifferList = GoaeCatalogueAccess.ConvertTo(
                                    accessor.SearchCyphers(leistungContext, searchTerm, true));
                            }
                            else
                            {
                                simpleZifferList = GoaeCatalogueAccess.ConvertTo(
                                    accessor.SearchCyphers(this,
                                                           leistungContext.GetGOMainType(),
                                                           leistungContext.StammdateiID,
                                                           searchTerm,
                                                           true));
                            }
                            // Each result is cast to GoaeCypher. Deactivated cyphers are removed,
                            // so they never reach the results tree or the no-match check below.
                            if (simpleZifferList.Exists(p => ((GoaeCypher)p).Deactivated))
                            {
                                simpleZifferList.RemoveAll(p => ((GoaeCypher)p).Deactivated);
                            }

                            break;

                        case GebuehrenOrdnung.WELDELOR:
                            var weldelorAccess = new WeldelorCatalogueAccess();
                            if (leistungContext.GetCurrentSelectedSchein() != null)
                            {
                                simpleZifferList = WeldelorCatalogueAccess.ConvertTo(
                                    weldelorAccess.SearchCyphers(leistungContext, searchTerm, true));
                            }
                            else
                            {
                                // Without a case, the Weldelor catalogue is searched by the
                                // context's identifying name and fee-annex name.
                                simpleZifferList = WeldelorCatalogueAccess.ConvertTo(
                                    weldelorAccess.SearchCyphers(
                                        this,
                                        leistungContext.GetIdentifyingName(),
                                        leistungContext.GetFeeAnnexIdentifyingName(),
                                        searchTerm,
                                        true));
                            }

                            break;
                        default:
                            var accessorGnrs = new EbmCatalogueAccess();
                            if (leistungContext.GetCurrentSelectedSchein() != null)
                            {
                                simpleZifferList = EbmCatalogueAccess.ConvertTo(
                                    accessorGnrs.SearchGnrs(leistungContext,
                                                            _SearchInfo.FachgruppenListe,
                                                            searchTerm,
                                                            true));
                            }
                            else
                            {
                                // Without a case, the EBM search is run with
                                // GebuehrenOrdnung.NONE and filtered only by the master file
                                // and the selected specialist groups.
                                simpleZifferList = EbmCatalogueAccess.ConvertTo(
                                    accessorGnrs.SearchGnrs(this,
                                                            leistungContext.StammdateiID,
                                                            GebuehrenOrdnung.NONE,
                                                            _SearchInfo.FachgruppenListe,
                                                            searchTerm,
                                                            true));
                            }

                            break;
                    }

                    // If nothing is left after searching and filtering, the tree is unbound and a
                    // no-match message is shown, so stale results from an earlier search do not
                    // stay visible.
                    if (simpleZifferList.Count > 0)
                    {
                        ITreeBuilder treeBuilder = null;
                        // The choice of builder mirrors the search switch above. All three GOÄ
                        // variants share GoaeTreeBuilder but pass their own fee schedule, Weldelor
                        // is keyed by identifying name, and anything else falls through to EBM.
                        switch (leistungContext.GetGebuehrenordnung())
                        {
                            case GebuehrenOrdnung.GOAE:
                            case GebuehrenOrdnung.UvGoae:
                            case GebuehrenOrdnung.GoaeDkgnt:
                                treeBuilder =
                                    new GoaeTreeBuilder(
                                        leistungContext.GetGebuehrenordnung());
                                break;
                            case GebuehrenOrdnung.WELDELOR:
                                treeBuilder =
                                    new WELDELORTreeBuilder(leistungContext.GetIdentifyingName());
                                break;
                            default:
                                treeBuilder = new EBMTreeBuilder();
                                break;
                        }

                        Dictionary<string, object> tableDescription;
                        // The builder returns both the flat results table and a column description
                        // through the out parameter. The base GenerateResultsTree needs both to
                        // lay out the tree columns.
                        var dt = treeBuilder.FillSearchResultsTable(simpleZifferList,
                                                                    out tableDescription,
                                                                    true);
                        GenerateResultsTree(dt, tableDescription);
                    }
                    else
                    {
                        ultraTreeResults.SetDataBinding(null, null);
                        MessageDialog.Show(this, Leistungsvergabe.SR.SearchNoMatchFound);
                    }
                }
                else
                {
                    MessageDialog.Show(this, Leistungsvergabe.SR.SearchtermIncorrectLength);
                }
            }
            catch (Exception ex)
            {
                // Any failure in searching or tree building is shown as a stop dialog with the
                // exception text, instead of leaving the control in progress.
                MessageDialog.ShowStop(this, SR.SearchError + "\n" + ex.Message);
            }
            finally
            {
                InProgress = false;
            }
        }

        /// <summary>
        /// This fills the results from a node picked in the catalog browser rather than from a
        /// search. A null node returns before the field is assigned, so _SelectedCatalogNode keeps
        /// the previous node. A node without a tag is stored but clears the tree.
        /// </summary>
        protected internal override void OnSelectedCatalogItemChanged(object                   sender,
                                                             SelectedCatalogItemChangedEventArgs e)
        {
            base.OnSelectedCatalogItemChanged(sender, e);
            if (e.SelectedUltraTreeNode == null)
            {
                ultraTreeResults.SetDataBinding(null, null);
                return;
            }

            _SelectedCatalogNode = e.SelectedUltraTreeNode;
            if (_SelectedCatalogNode.Tag == null)
            {
                ultraTreeResults.SetDataBinding(null, null);
                return;
            }

            FillResultsTree(ConvertTagTo(_SelectedCatalogNode.Tag));
        }

        /// <summary>
        /// Converts a node tag by its list type: EBM fee numbers, GOÄ cyphers or Weldelor cyphers.
        /// Any other tag gives an empty list, which FillResultsTree turns into an unbound tree.
        /// </summary>
        private List<SimpleZiffer> ConvertTagTo(object tag)
        {
            var result = new List<SimpleZiffer>();
            if (tag is List<Gebuehrennummer>)
            {
                result = EbmCatalogueAccess.ConvertTo(tag as List<Gebuehrennummer>);
            }
            else if (tag is List<GoaeCypher>)
            {
                result = GoaeCatalogueAccess.ConvertTo(tag as List<GoaeCypher>);
            }
            else if (tag is List<WeldelorCypher>)
            {
                result = WeldelorCatalogueAccess.ConvertTo(tag as List<WeldelorCypher>);
            }

            return result;
        }

        /// <summary>
        /// VisibleChanged fires on both show and hide. Only the custom-code chapter is rebuilt
        /// here, from the stored node's tag, so its entries are reloaded whenever the control
        /// changes visibility.
        /// </summary>
        private void LeistungSearchResultsControlCatalog_VisibleChanged(object sender,
                                                                        EventArgs e)
        {
            if (_SelectedCatalogNode != null)
            {
                if (_SelectedCatalogNode.Key == Leistungsvergabe.SR.CustomZifferChapter)
                {
                    if (_SelectedCatalogNode.Tag != null)
                    {
                        FillResultsTree(ConvertTagTo(_SelectedCatalogNode.Tag));
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the search path, this takes its fee schedule from the search window's existing
        /// context instead of building a new LeistungContext. An empty list unbinds the tree.
        /// </summary>
        private void FillResultsTree(List<SimpleZiffer> gnrList)
        {
            if (gnrList.Count > 0)
            {
                var currentLeistungContext =
                    LeistungsvergabeHelper.GetLeistungSearchWindow(this).Context;
                ITreeBuilder treeBuilder = null;
                switch (currentLeistungContext.GetGebuehrenordnung())
                {
                    case GebuehrenOrdnung.GOAE:
                    case GebuehrenOrdnung.UvGoae:
                    case GebuehrenOrdnung.GoaeDkgnt:
                        treeBuilder =
                            new GoaeTreeBuilder(
                                currentLeistungContext.GetGebuehrenordnung());
                        break;
                    case GebuehrenOrdnung.WELDELOR:
                        treeBuilder =
                            new WELDELORTreeBuilder(currentLeistungContext.GetIdentifyingName());
                        break;
                    default:
                        treeBuilder = new EBMTreeBuilder();
                        break;
                }

                Dictionary<string, object> tableDescription;
                var dt = treeBuilder.FillSearchResultsTable(gnrList, out tableDescription, true);
                GenerateResultsTree(dt, tableDescription);
                return;
            }

            ultraTreeResults.SetDataBinding(null, null);
        }

        /// <summary>
        /// This relies on MouseDown having set _NodeSelected for the same double-click. The flag
        /// only changes on multi-click left presses, so it reflects the most recent double-click.
        /// </summary>
        protected override void UltraTreeResults_DoubleClick(object sender, EventArgs e)
        {
            base.UltraTreeResults_DoubleClick(sender, e);
            if (_NodeSelected)
            {
                AssignLeistung();
            }
        }

        protected override void UltraTreeResults_KeyDown(object sender, KeyEventArgs e)
        {
            base.UltraTreeResults_KeyDown(sender, e);
            // Return assigns only when at least one node is selected, which avoids an empty
            // assignment run.
            if (e.KeyCode == Keys.Return)
            {
                if (ultraTreeResults.SelectedNodes.Count > 0)
                {
                    AssignLeistung();
                }
            }
        }

        protected override void UltraTreeResults_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks > 1 means this press is part of a double-click. Whether it hit a node decides
            // if the DoubleClick handler assigns anything.
            if (e.Button == MouseButtons.Left && e.Clicks > 1)
            {
                var node = ultraTreeResults.GetNodeFromPoint(e.Location);
                if (node != null)
                {
                    _NodeSelected = true;
                }
                else
                {
                    _NodeSelected = false;
                }
            }

            if (e.Button == MouseButtons.Right)
            {
                var node = ultraTreeResults.GetNodeFromPoint(e.Location);
                if (node != null)
                {
                    // Without Ctrl, a right-click replaces the selection with the clicked node;
                    // with Ctrl, the node is added. A right-click on empty space leaves the
                    // selection unchanged.
                    if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        ultraTreeResults.SelectedNodes.Clear();
                    }

                    node.Selected = true;
                }

                // With nothing selected, every tool is disabled except the EBM browser entry,
                // which the constructor keeps hidden.
                if (ultraTreeResults.SelectedNodes.Count == 0)
                {
                    foreach (var tool in ultraToolbarsManager.Tools)
                    {
                        tool.SharedProps.Enabled = false;
                    }

                    ultraToolbarsManager.Tools["btEbmBrowser"].SharedProps.Enabled = true;
                }
                else
                {
                    foreach (var tool in ultraToolbarsManager.Tools)
                    {
                        tool.SharedProps.Enabled = true;
                    }

                    var currentSchein = LeistungsvergabeHelper.GetLeistungSearchWindow(this).
                                                               Context.GetCurrentSelectedSchein();

                    // Supplements stay enabled unless the case is a Weldelor case and the
                    // user-management service exists. In that case the integrated-care contract is
                    // found by cost center, identifying name and placing date, a missing contract
                    // disables the tool, and having any one of the three listed software functions
                    // enables it.
                    var showZusatzitemsEnabled = true;
                    var userManagementService  =
                        ServiceManager.GetService<IUserManagementService>();
                    if (userManagementService != null &&
                        LeistungsvergabeHelper.GetLeistungSearchWindow(this).Context.IsWeldelorSchein)
                    {
                        var dorrezoContract =
                            Security.World.Instance.IntegratedCareContracts.
                                      getIntegratedCareContract(
                                          userManagementService.GetSelectedCostCenter(),
                                          LeistungsvergabeHelper.GetLeistungSearchWindow(this).
                                                                 Context.IdentifyingName,
                                          LeistungsvergabeHelper.GetLeistungSearchWindow(this).
                                                                 Context.DateOfPlacing);

                        showZusatzitemsEnabled = dorrezoContract != null &&
                                                 (dorrezoContract.hasSoftwareFunction(
                                                      userManagementService.
                                                          GetSelectedCostCenter(),
                                                      "ABRD991") ||
                                                  dorrezoContract.hasSoftwareFunction(
                                                      userManagementService.
                                                          GetSelectedCostCenter(),
                                                      "ABRD994") ||
                                                  dorrezoContract.hasSoftwareFunction(
                                                      userManagementService.
                                                          GetSelectedCostCenter(),
                                                      "ABRD995"));
                    }

                    ultraToolbarsManager.Tools["btZiffernzusaetze"].SharedProps.Enabled =
                        showZusatzitemsEnabled;
                    // Changing date and quantity is disabled for Weldelor cases, matching
                    // AssignWithDateAndQuantity, whose dialog only takes EBM numbers or GOÄ
                    // cyphers.
                    ultraToolbarsManager.Tools["btChangeDateAndCount"].SharedProps.Enabled =
                        !LeistungsvergabeHelper.GetLeistungSearchWindow(this).Context.
                                                IsWeldelorSchein;
                }
            }
        }

        /// <summary>
        /// Dispatches context-menu clicks by tool key. Only btAssign, btChangeDateAndCount and
        /// btZiffernzusaetze start an action; the other listed keys do nothing here.
        /// </summary>
        private void UltraToolbarsManagerToolClicked(object sender, ToolClickEventArgs e)
        {
            var toolKey = e.Tool.Key;
            switch (toolKey)
            {
                case "btAssign":
                    AssignLeistung();
                    break;
                case "btChangeDateAndCount":
                    AssignWithDateAndQuantity();
                    break;

                case "btZiffernzusaetze":
                    AssignWithZusatz();
                    break;

                case "btKennziffer":
                    break;

                case "btAddToLeistungskette":
                    break;

                case "btCreateNewLeistungskette":
                    break;

                case "btAddToCategory":
                    break;

                case "btShortcuts":
                    break;

                case "btEbmBrowser":
                    break;
            }
        }

        /// <summary>
        /// Builds a CatalogGnrInfo for each selected node, chosen by tag type, using a context
        /// whose date comes from CheckAndGetPlacingDate. A placing date in the future throws before
        /// anything is created, and the catch shows that error.
        /// </summary>
        private void AssignWithZusatz()
        {
            try
            {
                var placingDate = CheckAndGetPlacingDate();
                var leistungContext = new LeistungContext(this,
                                                          placingDate,
                                                          LeistungsvergabeHelper.
                                                              GetLeistungSearchWindow(this).
                                                              Context.GetGebuehrenordnung());
                var assignmentManager = new LeistungsvergabeManager(leistungContext);
                var assignments = new List<ICatalogGnrInfo>();
                foreach (UltraTreeNode node in ultraTreeResults.SelectedNodes)
                {
                    ICatalogGnrInfo assignmentInfo = null;
                    if (node.Tag is Gebuehrennummer)
                    {
                        var gnr = node.Tag as Gebuehrennummer;
                        assignmentInfo = new CatalogGnrInfo(leistungContext, gnr);
                    }
                    else if (node.Tag is GoaeCypher)
                    {
                        var goaeCypher = node.Tag as GoaeCypher;
                        assignmentInfo = new CatalogGnrInfo(leistungContext, goaeCypher);
                    }
                    else if (node.Tag is WeldelorCypher)
                    {
                        var weldelorCypher = node.Tag as WeldelorCypher;
                        assignmentInfo = new CatalogGnrInfo(leistungContext, weldelorCypher);
                    }

                    assignments.Add(assignmentInfo);
                }

                IList<Leistung> newLeistungsList = null;
                // The manager call runs inside a PinFlyoutWindow scope. The scope is disposed as
                // soon as the call returns or throws.
                using (new PinFlyoutWindow())
                {
                    newLeistungsList =
                        assignmentManager.CreateNewLeistungFromCatalogWithZusatzLannetor(assignments);
                }

                // The flyout closes only when at least one service was created. A null or empty
                // result leaves it open for another choice.
                if (newLeistungsList != null)
                {
                    if (newLeistungsList.Count > 0)
                    {
                        CloseSearchFlyout();
                    }
                }
            }
            catch (Exception argEx)
            {
                LeistungsvergabeManager.ShowLeistungsexception(this, argEx);
            }
        }

        /// <summary>
        /// EBM numbers take priority: if any are selected, the dialog gets only those. GOÄ cyphers
        /// are used only when no EBM number is selected; for example, two fee numbers plus one
        /// cypher shows a dialog with the two fee numbers. If neither kind is selected, no dialog
        /// is shown and userInputValid stays false.
        /// </summary>
        private void AssignWithDateAndQuantity()
        {
            try
            {
                var placingDate    = CheckAndGetPlacingDate();
                var userInputValid = false;
                var lannetor            = new DateAndQuantityDialog();
                if (GetSelectedGnrs().Count > 0)
                {
                    lannetor.ShowDialog(this, GetSelectedGnrs(), placingDate, out userInputValid);
                }
                else if (GetSelectedCyphers().Count > 0)
                {
                    lannetor.ShowDialog(this, GetSelectedCyphers(), placingDate, out userInputValid);
                }

                // The flyout closes only after the dialog reports valid input.
                if (userInputValid)
                {
                    CloseSearchFlyout();
                }
            }
            catch (Exception argEx)
            {
                LeistungsvergabeManager.ShowLeistungsexception(this, argEx);
            }
        }

        /// <summary>
        /// Each call builds a new list from the current tree selection, so calling it twice, as
        /// AssignWithDateAndQuantity does, gives equal but separate lists.
        /// </summary>
        private List<Gebuehrennummer> GetSelectedGnrs()
        {
            var result = new List<Gebuehrennummer>();
            foreach (UltraTreeNode node in ultraTreeResults.SelectedNodes)
            {
                if (node.Tag is Gebuehrennummer)
                {
                    result.Add(node.Tag as Gebuehrennummer);
                }
            }

            return result;
        }

        /// <summary>
        /// Collects only GoaeCypher tags from the selection; any other tag type is skipped.
        /// </summary>
        private List<GoaeCypher> GetSelectedCyphers()
        {
            var result = new List<GoaeCypher>();
            foreach (UltraTreeNode node in ultraTreeResults.SelectedNodes)
            {
                if (node.Tag is GoaeCypher)
                {
                    result.Add(node.Tag as GoaeCypher);
                }
            }

            return result;
        }

        /// <summary>
        /// Picks the date for new services. Without a stored search, the window context's placing
        /// date is used, and if it falls on today it is replaced by the current time so that it
        /// carries the time of day. After a search, that search's assignment date is used as it is.
        /// </summary>
        private DateTime CheckAndGetPlacingDate()
        {
            var placingDate = DateTime.MinValue;
            if (_SearchInfo == null)
            {
                placingDate = LeistungsvergabeHelper.GetLeistungSearchWindow(this).Context.
                                                     DateOfPlacing;
                if (placingDate.Date.Equals(DateTime.Now.Date))
                {
                    placingDate = DateTime.Now;
                }
            }
            else
            {
                placingDate = _SearchInfo.AssignmentDate;
            }

            // A placing date later than now throws LeistungsvergabeException, which every caller
            // catches and shows. For example, tomorrow's date is rejected, while today's date,
            // swapped for DateTime.Now above, is not later than the second DateTime.Now call.
            if (placingDate > DateTime.Now)
            {
                throw new LeistungsvergabeException(Leistungsvergabe.SR.DateOfPlacingInFuture);
            }

            return placingDate;
        }

        /// <summary>
        /// Turns each selected node into a GnrAssignmentInfo with quantity 1 and the checked
        /// placing date. Nodes whose tag is none of the three catalogue types are skipped, and the
        /// whole list is handed to the manager in one call.
        /// </summary>
        private void AssignLeistung()
        {
            try
            {
                var placingDate = CheckAndGetPlacingDate();
                var leistungContext = new LeistungContext(this,
                                                          placingDate,
                                                          LeistungsvergabeHelper.
                                                              GetLeistungSearchWindow(this).
                                                              Context.GetGebuehrenordnung());
                var assignmentManager = new LeistungsvergabeManager(leistungContext);
                var assignments       = new List<ICatalogGnrInfo>();
                foreach (UltraTreeNode node in ultraTreeResults.SelectedNodes)
                {
                    ICatalogGnrInfo assignmentInfo = null;
                    if (node.Tag is Gebuehrennummer)
                    {
                        var gnr = node.Tag as Gebuehrennummer;
                        assignmentInfo = new GnrAssignmentInfo(leistungContext, gnr, placingDate,
                                                               1);
                    }
                    else if (node.Tag is GoaeCypher)
                    {
                        var cypher   = node.Tag as GoaeCypher;
                        // The GOÄ factor defaults to 1.0. Only GOAE and UvGoae cyphers on a
                        // private case take the cypher's factor for that case's contract type;
                        // GoaeDkgnt, or a case that is not private, keeps 1.0.
                        var factorGO = 1.0;
                        switch (cypher.Type)
                        {
                            case GebuehrenOrdnung.GOAE:
                            case GebuehrenOrdnung.UvGoae:
                                if (leistungContext.GetCurrentSelectedSchein() is PrivatSchein
                                        scheinPrivat)
                                {
                                    factorGO = cypher.GetFactor(scheinPrivat.Vertragsart);
                                }

                                break;
                        }

                        assignmentInfo = new GnrAssignmentInfo(leistungContext,
                                                               cypher,
                                                               placingDate,
                                                               1,
                                                               factorGO,
                                                               string.Empty);
                    }
                    else if (node.Tag is WeldelorCypher)
                    {
                        var cypher = node.Tag as WeldelorCypher;
                        assignmentInfo = new GnrAssignmentInfo(leistungContext, cypher,
                                                               placingDate, 1,
                                                               string.Empty);
                    }

                    if (assignmentInfo != null)
                    {
                        assignments.Add(assignmentInfo);
                    }
                }

                // As in the other assignment paths, the flyout closes only when at least one
                // service was actually created.
                var newLeistungsList = assignmentManager.CreateNewLeistungFromCatalog(assignments);
                if (newLeistungsList != null)
                {
                    if (newLeistungsList.Count > 0)
                    {
                        CloseSearchFlyout();
                    }
                }
            }
            catch (Exception ex)
            {
                LeistungsvergabeManager.ShowLeistungsexception(this, ex);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container before the base control, and only on an explicit
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the pmToolTip context menu, attaches it to the results tree, and also registers
        /// its tools at the root of the toolbar manager so that Tools[key] lookups find them. It
        /// wires the MouseDown, DoubleClick, ToolClick and VisibleChanged handlers used above.
        /// BeginInit and EndInit bracket the setup so both components apply their settings
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            var ultraToolbar = new UltraToolbar("tbToolTip");
            var resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(LeistungSearchResultsControlCatalog));
            var popupMenuTool35 = new PopupMenuTool("pmToolTip");
            var buttonTool42 = new ButtonTool("btAssign");
            var buttonTool43 = new ButtonTool("btChangeDateAndCount");
            var buttonTool44 = new ButtonTool("btZiffernzusaetze");
            var popupMenuTool36 = new PopupMenuTool("btLeistungskette");
            var buttonTool45 = new ButtonTool("btKennziffer");
            var buttonTool46 = new ButtonTool("btAddToCategory");
            var buttonTool47 = new ButtonTool("btShortcuts");
            var buttonTool48 = new ButtonTool("btEbmBrowser");
            var buttonTool53 = new ButtonTool("btAssign");
            var buttonTool54 = new ButtonTool("btZiffernzusaetze");
            var buttonTool55 = new ButtonTool("btKennziffer");
            var buttonTool56 = new ButtonTool("btChangeDateAndCount");
            var popupMenuTool37 = new PopupMenuTool("btLeistungskette");
            var buttonTool57 = new ButtonTool("btAddToLeistungskette");
            var buttonTool58 = new ButtonTool("btCreateNewLeistungskette");
            var buttonTool67 = new ButtonTool("btAddToLeistungskette");
            var buttonTool68 = new ButtonTool("btCreateNewLeistungskette");
            var buttonTool69 = new ButtonTool("btAddToCategory");
            var buttonTool70 = new ButtonTool("btShortcuts");
            var buttonTool71 = new ButtonTool("btEbmBrowser");
            ((System.ComponentModel.ISupportInitialize)(ultraTreeResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraToolbarsManager)).BeginInit();
            SuspendLayout();
            
            // 
            // ultraTreeResults
            // 
            this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.AllowAll;
            this.ultraToolbarsManager.SetContextMenuUltra(this.ultraTreeResults, "pmToolTip");
            this.ultraTreeResults.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UltraTreeResults_MouseDown);
            this.ultraTreeResults.DoubleClick += new System.EventHandler(this.UltraTreeResults_DoubleClick);
            
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            ultraToolbar.DockedColumn = 0;
            ultraToolbar.DockedRow = 0;

            resources.ApplyResources(ultraToolbar, "ultraToolbar1");
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar});
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            
            // popupMenuTool35
            // 
            popupMenuTool35.SharedProps.Caption = resources.GetString("resource.Caption");
            popupMenuTool35.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool42,
            buttonTool43,
            buttonTool44,
            popupMenuTool36,
            buttonTool45,
            buttonTool46,
            buttonTool47,
            buttonTool48});
            buttonTool53.SharedProps.Caption = resources.GetString("resource.Caption1");
            buttonTool54.SharedProps.Caption = resources.GetString("resource.Caption2");
            buttonTool55.SharedProps.Caption = resources.GetString("resource.Caption3");
            buttonTool56.SharedProps.Caption = resources.GetString("resource.Caption4");

            // popupMenuTool37
            // 
            popupMenuTool37.SharedProps.Caption = resources.GetString("resource.Caption5");
            popupMenuTool37.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool57,
            buttonTool58});
            buttonTool67.SharedProps.Caption = resources.GetString("resource.Caption6");
            buttonTool68.SharedProps.Caption = resources.GetString("resource.Caption7");
            buttonTool69.SharedProps.Caption = resources.GetString("resource.Caption8");
            buttonTool70.SharedProps.Caption = resources.GetString("resource.Caption9");
            buttonTool71.SharedProps.Caption = resources.GetString("resource.Caption10");
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool35,
            buttonTool53,
            buttonTool54,
            buttonTool55,
            buttonTool56,
            popupMenuTool37,
            buttonTool67,
            buttonTool68,
            buttonTool69,
            buttonTool70,
            buttonTool71});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManagerToolClicked);
            
            // LeistungSearchResultsControlCatalog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LeistungSearchResultsControlCatalog";
            this.VisibleChanged += new System.EventHandler(this.LeistungSearchResultsControlCatalog_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(ultraTreeResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraToolbarsManager)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
