/*
 * Shows a fee-catalogue chapter tree as one search input of the search window and fills chapters
 * lazily. On Load it subscribes to the window's ContextRefreshed event and runs LoadContextData.
 * That method takes the fee schedule from the current Schein, picks a matching tree builder,
 * clears the tree and calls InitCustomContent. InitCustomContent loads the chapter list from the
 * GOAE, WELDELOR or EBM catalogue access and hands it to the builder. Expanding or selecting a
 * node asks the same builder to fill that chapter. SortCharacteristic pairs a column name with a
 * sort type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Win;

using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    [ToolboxItem(false)]
    public class LeistungSearchCatalogInputControlCatalog : SearchCatalogInputControl
    {
        #region Private

        /// <summary>
        /// Chosen in LoadContextData from the Schein's fee schedule. InitCustomContent and the node
        /// handlers all call through it, so it must be set before the tree is built or expanded.
        /// </summary>
        private ITreeBuilder _TreeBuilder;
        /// <summary>
        /// Fee schedule of the last current Schein. It keeps its previous value when no Schein is
        /// current, starting from the enum default.
        /// </summary>
        private GebuehrenOrdnung _GO;
        private System.ComponentModel.IContainer components;

        #region Constructor and Initialization

        public LeistungSearchCatalogInputControlCatalog()
        {
            InitializeComponent();
        }

        protected internal override void InitCustomContent()
        {
            base.InitCustomContent();

            // if a second control added, no init is necesarry.
            if (ultraTreeCatalog.Nodes.Count != 0)
            {
                // The tree is already built, so a repeated call does nothing; LoadContextData
                // clears the nodes first to force a rebuild.
                return;
            }

            try
            {
                // InProgress covers the whole load and is reset in finally, even when loading
                // throws.
                InProgress = true;
                var currentContext = LeistungsvergabeHelper.GetLeistungSearchWindow(this).Context;
                List<Dorrezo.Evlerio.Beo.Leistungsvergabe.Kapitel> chaptersList = new List<Dorrezo.Evlerio.Beo.Leistungsvergabe.Kapitel>();

                // The catalogue source follows the context's fee schedule, while the tree builder
                // was picked from the Schein's FK4121. GOAE, UvGoae and GoaeDkgnt share the GOAE
                // catalogue, and any other value, NONE included, falls to EBM.
                switch (currentContext.GetGebuehrenordnung())
                {
                    case GebuehrenOrdnung.GOAE:
                    case GebuehrenOrdnung.UvGoae:
                    case GebuehrenOrdnung.GoaeDkgnt:
                        {
                            GoaeCatalogueAccess goaeCatalogueAccess = new GoaeCatalogueAccess();
                            chaptersList = goaeCatalogueAccess.LoadCatalogue(currentContext);
                            break;
                        }
                    case GebuehrenOrdnung.WELDELOR:
                        {
                            WeldelorCatalogueAccess weldelorCatalogueAccess = new WeldelorCatalogueAccess();
                            chaptersList = weldelorCatalogueAccess.LoadCatalogue(currentContext);
                            break;
                        }
                    default:
                        {
                            EbmCatalogueAccess ebmCatalogueAccess = new EbmCatalogueAccess();
                            chaptersList = ebmCatalogueAccess.LoadCatalogue(currentContext);
                            break;
                        }
                }

                _TreeBuilder.BuildCatalogTreeStructure(chaptersList, ultraTreeCatalog);
            }
            catch (Exception ex)
            {
                // Failures are only traced and not rethrown, so the control still appears.
                Trace.TraceError(ex.Message);
            }
            finally
            {
                InProgress = false;
            }
        }

        private void LoadContextData()
        {
            var sChein = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IScheinManagementService>().CurrentSchein;
            if (sChein != null)
            {
                _GO = sChein.FK4121;
            }

            // For WELDELOR the builder needs the contract name from the Schein's patient
            // participation, so it is replaced only when a Schein exists; otherwise the previous
            // builder is kept.
            switch (_GO)
            {
                case GebuehrenOrdnung.GOAE:
                case GebuehrenOrdnung.UvGoae:
                case GebuehrenOrdnung.GoaeDkgnt:
                    {
                        _TreeBuilder = new GoaeTreeBuilder(_GO);
                        break;
                    }
                case GebuehrenOrdnung.WELDELOR:
                    {
                        if (sChein != null)
                        {
                            var schein = (IvSchein)sChein;
                            _TreeBuilder = new WELDELORTreeBuilder(schein.PatientParticipation.IdentifyingContractName);
                        }
                        break;
                    }
                default:
                    {
                        _TreeBuilder = new EBMTreeBuilder();
                        break;
                    }
            }

            // Clearing first defeats the early return in InitCustomContent, so a context refresh
            // rebuilds the tree with the new builder.
            ultraTreeCatalog.Nodes.Clear();
            InitCustomContent();
        }

        #endregion

        private void ultraTreeCatalog_BeforeSelect(object sender, BeforeSelectEventArgs e)
        {
            // do not check for GO Schein!
            var currentContext =
                LeistungsvergabeHelper.GetLeistungSearchWindow(this).Context;

            // Only the first newly selected node is filled; an empty selection does nothing.
            if (e.NewSelections != null && e.NewSelections.Count > 0)
            {
                _TreeBuilder.FillChapterNode(e.NewSelections[0], currentContext);
            }
        }

        private void ultraTreeCatalog_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            // do not check for GO Schein!
            var currentContext =
                LeistungsvergabeHelper.GetLeistungSearchWindow(this).Context;

            // Filling right before expansion loads a chapter's children on demand instead of when
            // the tree is built.
            _TreeBuilder.FillChapterNode(e.TreeNode, currentContext);
        }

        /// <summary>
        /// When switching between the search inputs, select the own set catalog node to make this SearchInputControl the active one
        /// </summary>
        private void LeistungSearchCatalogInputControlCatalog_VisibleChanged(object sender, EventArgs e)
        {
            // The control may not sit inside a search window yet, and then there is nothing to
            // refresh.
            if (LeistungsvergabeHelper.GetLeistungSearchWindow(this) == null)
            {
                return;
            }
            if (this.ultraTreeCatalog.Nodes.Count != 0 && this.ultraTreeCatalog.SelectedNodes.Count > 0)
            {
                // The chapter keyed SR.CustomZifferChapter is refilled directly whenever
                // visibility changes.
                if (ultraTreeCatalog.SelectedNodes[0]!=null && ultraTreeCatalog.SelectedNodes[0].Key == Leistungsvergabe.SR.CustomZifferChapter)
                {
                    var currentContext =
                              LeistungsvergabeHelper.GetLeistungSearchWindow(this).Context;

                    _TreeBuilder.FillChapterNode(ultraTreeCatalog.SelectedNodes[0], currentContext);
                }
                else if (ultraTreeCatalog.SelectedNodes[0] != null)
                {
                    UltraTreeNode node = ultraTreeCatalog.SelectedNodes[0];
                    // Deselecting and reselecting the same node raises BeforeSelect again, which
                    // refills the chapter through the tree builder and makes this control's
                    // selection current again.
                    ultraTreeCatalog.SelectedNodes[0].Selected = false;
                    node.Selected = true;
                }
            }
        }

        private void LeistungSearchCatalogInputControlCatalog_Load(object sender, EventArgs e)
        {
            // After this subscription, every later context refresh reruns LoadContextData.
            LeistungsvergabeHelper.GetLeistungSearchWindow(this).ContextRefreshed += SearchWindowContextRefreshed;
            LoadContextData();
        }

        private void SearchWindowContextRefreshed(object sender, EventArgs e)
        {
            LoadContextData();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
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
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeistungSearchCatalogInputControlCatalog));
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeCatalog
            // 
            this.ultraTreeCatalog.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.ultraTreeCatalog_BeforeExpand);
            this.ultraTreeCatalog.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.ultraTreeCatalog_BeforeSelect);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LeistungSearchCatalogInputControlCatalog";
            this.Load += new System.EventHandler(this.LeistungSearchCatalogInputControlCatalog_Load);
            this.VisibleChanged += new System.EventHandler(this.LeistungSearchCatalogInputControlCatalog_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// Holds a column name with its sort type; both stay settable after construction.
    /// </summary>
    public class SortCharacteristic
    {
        public string SortColumnName { get; set; }

        public SortType SortType { get; set; }

        public SortCharacteristic(string sortColumnName, SortType sortType)
        {
            this.SortColumnName = sortColumnName;
            this.SortType = sortType;
        }
    }
}
