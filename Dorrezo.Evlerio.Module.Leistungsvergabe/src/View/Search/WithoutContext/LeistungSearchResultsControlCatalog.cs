/*
 * Shows catalogue search results for the fee schedule (GebuehrenOrdnung) taken from the enclosing
 * catalogue search window, and lets the user send chosen codes back to that window. On load the
 * control finds that window among its ancestors and copies its fee schedule and return mode. The
 * search-term handler and the catalogue-node handler both build a DataTable through a
 * schedule-specific tree builder and pass it to GenerateResultsTree. The selected catalogue node
 * is kept in a field so a visibility change can rebuild the tree. Accepting, by double-click or
 * the context menu, collects the code of every selected node and raises ThrowGnrChosen on the
 * window.
 */
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search.WithoutContext
{
    [ToolboxItem(false)]
    public class LeistungSearchResultsControlCatalog : LeistungSearchResultsControl
    {
        /// <summary>
        /// Nearest ancestor of this type, found in OnLoad; null when the control is not hosted in
        /// one, which turns off returning codes and leaves _GO at its default.
        /// </summary>
        private LeistungSearchChildWindowCatalog _SearchChildWindow;
        /// <summary>
        /// Last non-null node passed to OnSelectedCatalogItemChanged; its Tag holds the list of
        /// catalogue entries that FillResultsTree shows.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTreeNode _SelectedCatalogNode;
        /// <summary>
        /// Fee schedule that picks the catalogue, search call, tree builder and Tag type in every
        /// switch below; copied from the window in OnLoad.
        /// </summary>
        private GebuehrenOrdnung _GO;
        private System.ComponentModel.IContainer components = null;

        public LeistungSearchResultsControlCatalog()
        {
            InitializeComponent();
            // Results start sorted ascending by the code column.
            this.InitialSortCharacteristic = new SortCharacteristic(Leistungsvergabe.SR.ColCode, Infragistics.Win.UltraWinTree.SortType.Ascending);
            // The EBM browser button is hidden from the start; OnLoad hides it again in return
            // mode.
            this.ultraToolbarsManager.Tools["btEbmBrowser"].SharedProps.Visible = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Looked up here rather than in the constructor, because the parent chain exists only
            // once the control sits in its window.
            _SearchChildWindow = GetLeistungSearchChildWindowCatalog(this);
            if (_SearchChildWindow != null && _SearchChildWindow.ReturnGebuehrenziffer)
            {
                // In return mode the tools of the hidden toolbar become reachable through the
                // pmToolTip context menu, with the accept entry shown.
                base.ultraToolbarsManager.SetContextMenuUltra(this, "pmToolTip");
                this.ultraToolbarsManager.Tools["btAccept"].SharedProps.Visible = true;
                this.ultraToolbarsManager.Tools["btEbmBrowser"].SharedProps.Visible = false;
            }
            if (_SearchChildWindow != null)
            {
                this._GO = _SearchChildWindow.GO;
            }
        }

        /// <summary>
        /// Walks up Parent recursively and returns the first ancestor of this type, or null once a
        /// control without a parent is reached.
        /// </summary>
        private LeistungSearchChildWindowCatalog GetLeistungSearchChildWindowCatalog(Control ctrl)
        {
            if (ctrl.Parent == null)
            {
                return null;
            }
            if (ctrl.Parent is LeistungSearchChildWindowCatalog)
            {
                return (LeistungSearchChildWindowCatalog)ctrl.Parent;
            }
            return GetLeistungSearchChildWindowCatalog(ctrl.Parent);
        }

        protected internal override void OnSearchTermChanged(object sender, Dorrezo.Evlerio.Win.SearchTermChangedEventArgs e)
        {
            EbmCatalogueAccess eBMCat = new EbmCatalogueAccess();
            GoaeCatalogueAccess gOAECat = new GoaeCatalogueAccess();
            WeldelorCatalogueAccess weldeLorCat = new WeldelorCatalogueAccess();
            // InProgress is reset in the finally block, so it ends false even when a search
            // throws; any exception is shown as a stop dialog with its message instead of
            // propagating.
            base.InProgress = true;
            try
            {
                base.OnSearchTermChanged(sender, e);
                if (e.SearchTerm == null)
                {
                    // A null term clears the results tree without a message.
                    base.ultraTreeResults.SetDataBinding(null, null);
                }
                else
                {
                    string searchterm = e.SearchTerm;
                    // An empty term passes this check and reaches the length test below, which
                    // reports an incorrect length; a non-empty term with invalid characters only
                    // shows a message.
                    if (!LeistungsvergabeHelper.IsSearchtermValid(searchterm) && !string.IsNullOrEmpty(searchterm))
                    {
                        MessageDialog.Show(this, Leistungsvergabe.SR.SearchtermContainsInvalidChars);
                    }
                    else
                    {
                        List<SimpleZiffer> GNRs = null;
                        if (searchterm.Length >= 1)
                        {
                            long stammdateiId = -1L;
                            // A master file id from the window takes precedence when positive.
                            // Otherwise the current one is used: the GOÄ catalogue's for the three
                            // GOÄ variants, and the EBM catalogue's for everything else, including
                            // Weldelor.
                            if (_SearchChildWindow != null && _SearchChildWindow.StammdateiId > 0L)
                            {
                                stammdateiId = _SearchChildWindow.StammdateiId;
                            }
                            else
                            {
                                switch (_GO)
                                {
                                    case GebuehrenOrdnung.GOAE:
                                    case GebuehrenOrdnung.UvGoae:
                                    case GebuehrenOrdnung.GoaeDkgnt:
                                        stammdateiId = gOAECat.GetStammdateiID(DateTime.Now, null);
                                        break;
                                    default:
                                        stammdateiId = eBMCat.GetStammdateiID(DateTime.Now, null);
                                        break;
                                }
                            }
                            // The GOÄ variants search with all: true; Weldelor and EBM use fuzzy
                            // matching.
                            switch (_GO)
                            {
                                case GebuehrenOrdnung.GOAE:
                                case GebuehrenOrdnung.GoaeDkgnt:
                                    // Plain GOÄ and GoaeDkgnt both search GOTyp.GOAE. Only
                                    // UvGoae searches the BG type.
                                    GNRs = GoaeCatalogueAccess.ConvertTo(gOAECat.SearchCyphers(this, GOTyp.GOAE, stammdateiId, searchterm, all: true));
                                    break;
                                case GebuehrenOrdnung.UvGoae:
                                    GNRs = GoaeCatalogueAccess.ConvertTo(gOAECat.SearchCyphers(this, GOTyp.BG, stammdateiId, searchterm, all: true));
                                    break;
                                case GebuehrenOrdnung.WELDELOR:
                                    // The Weldelor search does not use stammdateiId.
                                    GNRs = WeldelorCatalogueAccess.ConvertTo(weldeLorCat.SearchCyphers(this, string.Empty, string.Empty, searchterm, fuzzy: true));
                                    break;
                                default:
                                    // Every schedule not listed, EBM included, searches the EBM
                                    // catalogue with GebuehrenOrdnung.EBM.
                                    GNRs = EbmCatalogueAccess.ConvertTo(eBMCat.SearchGnrs(this, stammdateiId, GebuehrenOrdnung.EBM, null, searchterm, fuzzy: true));
                                    break;
                            }
                            if (GNRs.Count > 0)
                            {
                                Dictionary<string, object> keys = null;
                                DataTable table = null;
                                switch (_GO)
                                {
                                    case GebuehrenOrdnung.GOAE:
                                    case GebuehrenOrdnung.UvGoae:
                                    case GebuehrenOrdnung.GoaeDkgnt:
                                        // Only the EBM builder shows the locked column. The keys
                                        // dictionary returned with the table goes with it to
                                        // GenerateResultsTree.
                                        table = new GoaeTreeBuilder(_GO).FillSearchResultsTable(GNRs, out keys, showLockedColumn: false);
                                        break;
                                    case GebuehrenOrdnung.WELDELOR:
                                        table = new WELDELORTreeBuilder(string.Empty).FillSearchResultsTable(GNRs, out keys, showLockedColumn: false);
                                        break;
                                    default:
                                        table = new EBMTreeBuilder().FillSearchResultsTable(GNRs, out keys, showLockedColumn: true);
                                        break;
                                }
                                GenerateResultsTree(table, keys);
                            }
                            else
                            {
                                // With no hits the previous results are cleared before the
                                // message, so they are not left on screen.
                                base.ultraTreeResults.SetDataBinding(null, null);
                                MessageDialog.Show(this, Leistungsvergabe.SR.SearchNoMatchFound);
                            }
                        }
                        else
                        {
                            MessageDialog.Show(this, Leistungsvergabe.SR.SearchtermIncorrectLength);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowStop(this, SR.SearchError + "\n" + ex.Message);
            }
            finally
            {
                base.InProgress = false;
            }
        }

        protected internal override void OnSelectedCatalogItemChanged(object sender, Dorrezo.Evlerio.Win.SelectedCatalogItemChangedEventArgs e)
        {
            base.OnSelectedCatalogItemChanged(sender, e);
            // Deselecting clears the tree but keeps the earlier node in _SelectedCatalogNode.
            if (e.SelectedUltraTreeNode == null)
            {
                ultraTreeResults.SetDataBinding(null, null);
                return;
            }
            _SelectedCatalogNode = e.SelectedUltraTreeNode;
            if (_SelectedCatalogNode.Tag == null)
            {
                ultraTreeResults.SetDataBinding(null, null);
            }
            else
            {
                // The Tag is counted through ICollection so a node of any schedule can be tested
                // for emptiness before FillResultsTree casts it to its concrete list type.
                FillResultsTree(((System.Collections.ICollection)_SelectedCatalogNode.Tag).Count);
            }
        }

        private void LeistungSearchResultsControlCatalog_VisibleChanged(object sender, EventArgs e)
        {
            // Only the node keyed Leistungsvergabe.SR.CustomZifferChapter is rebuilt on a visibility change. Other
            // chapters keep whatever tree is shown.
            if (_SelectedCatalogNode != null && _SelectedCatalogNode.Key == Leistungsvergabe.SR.CustomZifferChapter && _SelectedCatalogNode.Tag != null)
            {
                FillResultsTree(((System.Collections.ICollection)_SelectedCatalogNode.Tag).Count);
            }
        }

        /// <summary>
        /// Builds the tree from the stored node's Tag when counter is positive; zero clears it. The
        /// Tag must be the list type matching _GO, for example List&lt;GoaeCypher&gt; for any GOÄ
        /// variant, or the cast throws InvalidCastException.
        /// </summary>
        private void FillResultsTree(int counter)
        {
            if (counter > 0)
            {
                Dictionary<string, object> keys = null;
                DataTable table = null;
                switch (_GO)
                {
                    case GebuehrenOrdnung.GOAE:
                    case GebuehrenOrdnung.UvGoae:
                    case GebuehrenOrdnung.GoaeDkgnt:
                        table = new GoaeTreeBuilder(_GO).FillSearchResultsTable(GoaeCatalogueAccess.ConvertTo((List<GoaeCypher>)_SelectedCatalogNode.Tag), out keys, showLockedColumn: false);
                        break;
                    case GebuehrenOrdnung.WELDELOR:
                        table = new WELDELORTreeBuilder(string.Empty).FillSearchResultsTable(WeldelorCatalogueAccess.ConvertTo((List<Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor.WeldelorCypher>)_SelectedCatalogNode.Tag), out keys, showLockedColumn: false);
                        break;
                    default:
                        table = new EBMTreeBuilder().FillSearchResultsTable(EbmCatalogueAccess.ConvertTo((List<Gebuehrennummer>)_SelectedCatalogNode.Tag), out keys, showLockedColumn: true);
                        break;
                }
                GenerateResultsTree(table, keys);
            }
            else
            {
                ultraTreeResults.SetDataBinding(null, null);
            }
        }

        /// <summary>
        /// A right-click first moves the selection to the node under the pointer: without Ctrl the
        /// selection is replaced, with Ctrl the node is added. Clicking empty space keeps the
        /// current selection.
        /// </summary>
        protected override void UltraTreeResults_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (ultraTreeResults.GetNodeFromPoint(e.Location) != null)
                {
                    if ((ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        ultraTreeResults.SelectedNodes.Clear();
                    }
                    ultraTreeResults.GetNodeFromPoint(e.Location).Selected = true;
                }
                // Enabled on every right-click; whether it is visible is set separately in the
                // constructor and OnLoad.
                this.ultraToolbarsManager.Tools["btEbmBrowser"].SharedProps.Enabled = true;
                // Accept is enabled only while at least one node is selected, matching the count
                // check in UltraTreeResults_DoubleClick.
                if (ultraTreeResults.SelectedNodes.Count > 0)
                {
                    this.ultraToolbarsManager.Tools["btAccept"].SharedProps.Enabled = true;
                }
                else
                {
                    this.ultraToolbarsManager.Tools["btAccept"].SharedProps.Enabled = false;
                }
            }
        }

        private void UltraToolbarsManagerToolClicked(object sender, ToolClickEventArgs e)
        {
            string key = e.Tool.Key;
            // Only btAccept acts, by reusing the double-click path; btEbmBrowser and any other key
            // do nothing here.
            if (!(key == "btEbmBrowser") && key == "btAccept")
            {
                UltraTreeResults_DoubleClick(this, new EventArgs());
            }
        }

        /// <summary>
        /// The base handler runs first. Codes are returned only in return mode with a window
        /// present and at least one selected node; each Tag is cast by _GO, so a GOÄ node yields
        /// GoaeCypher.Cypher and an EBM node Gebuehrennummer.Gebuehrenziffer.
        /// </summary>
        protected override void UltraTreeResults_DoubleClick(object sender, EventArgs e)
        {
            base.UltraTreeResults_DoubleClick(sender, e);
            if (ultraTreeResults.SelectedNodes.Count > 0 && _SearchChildWindow != null && _SearchChildWindow.ReturnGebuehrenziffer)
            {
                List<string> list = new List<string>();
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNode selectedNode in ultraTreeResults.SelectedNodes)
                {
                    switch (_GO)
                    {
                        case GebuehrenOrdnung.GOAE:
                        case GebuehrenOrdnung.UvGoae:
                        case GebuehrenOrdnung.GoaeDkgnt:
                            list.Add(((GoaeCypher)selectedNode.Tag).Cypher);
                            break;
                        case GebuehrenOrdnung.WELDELOR:
                            list.Add(((Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor.WeldelorCypher)selectedNode.Tag).Cypher);
                            break;
                        default:
                            list.Add(((Gebuehrennummer)selectedNode.Tag).Gebuehrenziffer);
                            break;
                    }
                }
                // One event carries all selected codes together.
                _SearchChildWindow.ThrowGnrChosen(this, new GnrChosenEventArgs(list));
            }
        }

        /// <summary>
        /// The designer container is disposed only when disposing is true, then the base releases
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toolbar is hidden (HideToolbars), so its buttons are reached through the pmToolTip
        /// popup, whose entries share keys and settings with the root tools of the same key. The
        /// tree, toolbar and visibility handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbToolTip");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeistungSearchResultsControlCatalog));
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("pmToolTip");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btEbmBrowser");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAccept");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btEbmBrowser");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btAccept");
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeResults
            // 
            this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this.ultraTreeResults.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UltraTreeResults_MouseDown);
            this.ultraTreeResults.DoubleClick += new System.EventHandler(this.UltraTreeResults_DoubleClick);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.HideToolbars = true;
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            popupMenuTool1.SharedProps.Caption = resources.GetString("resource.Caption");
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            buttonTool3.SharedProps.Caption = resources.GetString("resource.Caption1");
            buttonTool4.SharedProps.Caption = resources.GetString("resource.Caption2");
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool3,
            buttonTool4});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManagerToolClicked);
            // 
            // LeistungSearchResultsControlCatalog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LeistungSearchResultsControlCatalog";
            this.VisibleChanged += new System.EventHandler(this.LeistungSearchResultsControlCatalog_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
