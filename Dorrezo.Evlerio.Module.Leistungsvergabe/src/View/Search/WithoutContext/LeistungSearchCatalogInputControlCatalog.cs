/*
 * Lets the user browse the fee-schedule (GebuehrenOrdnung) catalogue as a tree of chapters and
 * fills each chapter's contents only when it is needed. The constructor picks a tree builder from
 * the current Schein's fee schedule. InitCustomContent then checks that schedule against the
 * hosting LeistungSearchDialog's GO, loads the matching chapter list and hands it to the builder
 * to create the root structure. Selecting or expanding a node, and a visibility change while the
 * custom-Ziffer chapter is selected, make the same builder fill that chapter using the search
 * context.
 */
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search.WithoutContext
{
    [ToolboxItem(false)]
    public class LeistungSearchCatalogInputControlCatalog : SearchCatalogInputControl
    {
        /// <summary>
        /// Builds the root tree and fills chapter nodes on demand, so it must stay matched to _GO.
        /// </summary>
        ITreeBuilder _TreeBuilder;
        /// <summary>
        /// Fee schedule the current _TreeBuilder was made for; InitCustomContent compares it with
        /// the dialog's GO to decide whether to replace the builder.
        /// </summary>
        GebuehrenOrdnung _GO;
        private IContainer components = null;

        public LeistungSearchCatalogInputControlCatalog()
        {
            InitializeComponent();

            Schein schein = ServiceManager.GetService<IScheinManagementService>().CurrentSchein;

            if (schein != null)
            {
                _GO = schein.FK4121;
            }

            // With no current Schein, _GO keeps the enum's default value and the switch picks by
            // that; the WELDELOR case casts the Schein to IvSchein to read the contract name.
            switch (_GO)
            {
                case GebuehrenOrdnung.GOAE: 
                case GebuehrenOrdnung.UvGoae: 
                case GebuehrenOrdnung.GoaeDkgnt: _TreeBuilder = new GoaeTreeBuilder(_GO); break;
                case GebuehrenOrdnung.WELDELOR: _TreeBuilder = new WELDELORTreeBuilder(((IvSchein)schein).PatientParticipation.IdentifyingContractName); break;
                default: _TreeBuilder = new EBMTreeBuilder(); break;
            }
        }
        
        /// <summary>
        /// Prefers the context of the enclosing LeistungSearchWindow and falls back to the
        /// LeistungSearchDialog's context when no window is found or its context is null.
        /// </summary>
        private LeistungContext getContext()
        {
            LeistungContext context = null;

            LeistungSearchWindow window = LeistungsvergabeHelper.GetLeistungSearchWindow(this);
            if (window != null)
            {
                context = window.Context;
            }

            if (context == null)
            {
                context = LeistungsvergabeHelper.GetLeistungSearchDialog(this).Context;
            }
            return context;
        }

        protected internal override void InitCustomContent()
        {
          base.InitCustomContent();

            // Baum ist nur einmal zu fuellen
            if (this.ultraTreeCatalog.Nodes.Count != 0)
                return;

            try
            {
                // Cleared in the finally block, so it is reset even when loading throws.
                this.InProgress = true;

                LeistungSearchDialog dialog = (LeistungSearchDialog)FindForm();

                // The dialog's GO overrides the one taken from the Schein, and the builder is
                // recreated only when the two differ; for WELDELOR without a current Schein the
                // previous builder is kept.
                if (dialog.GO != _GO)
                {
                    _GO = dialog.GO;

                    switch (_GO)
                    {
                        case GebuehrenOrdnung.GOAE: 
                        case GebuehrenOrdnung.UvGoae: 
                        case GebuehrenOrdnung.GoaeDkgnt: _TreeBuilder = new GoaeTreeBuilder(_GO); break;
                        case GebuehrenOrdnung.WELDELOR:
                              Schein schein = ServiceManager.GetService<IScheinManagementService>().CurrentSchein;
                              if (schein != null)
                              {
                                  _TreeBuilder = new WELDELORTreeBuilder(((IvSchein)schein).PatientParticipation.IdentifyingContractName);
                              }
                              break;
                        default: _TreeBuilder = new EBMTreeBuilder(); break;
                    }
                }

                // Katalog laden
                List<Kapitel> catalogs = new List<Kapitel>();
                switch (_GO)
                {
                    case GebuehrenOrdnung.GOAE: 
                    case GebuehrenOrdnung.UvGoae: 
                    case GebuehrenOrdnung.GoaeDkgnt:
                        GoaeCatalogueAccess access = new GoaeCatalogueAccess();
						   		  // All three GOÄ variants load the same catalogue, using the
						   		  // Stammdatei ID that GetStammdateiID returns for the current
						   		  // time.
						   		  catalogs = access.LoadCatalogue(access.GetStammdateiID(DateTime.Now));
                        break;
                    case GebuehrenOrdnung.WELDELOR:
                        WeldelorCatalogueAccess haaccess = new WeldelorCatalogueAccess();
                        LeistungContext context = getContext();
                        // Without a context the WELDELOR catalogue is not loaded and the builder
                        // receives the empty list.
                        if (haaccess != null && context != null)
                        {
                            catalogs = haaccess.LoadCatalogue(context);
                        }
                        break;
                    default:
                        EbmCatalogueAccess commonAccess = new EbmCatalogueAccess();
						   		  catalogs = commonAccess.LoadCatalogue(commonAccess.GetStammdateiID(DateTime.Now));
                        break;
                }

                // Creates only the top-level chapter structure; chapter contents are filled by the
                // select and expand handlers.
                _TreeBuilder.BuildCatalogTreeStructure(catalogs, this.ultraTreeCatalog);
            }
            catch (Exception ex1)
            {
                // Errors are only traced; if the tree stays empty, the node-count check lets the
                // next call try again.
                Trace.TraceError(ex1.Message);
            }
            finally
            {
                InProgress = false;
            }
        }

        private void ultraTreeCatalog_BeforeSelect(object sender, BeforeSelectEventArgs e)
        {
            LeistungSearchDialog dialog = (LeistungSearchDialog)FindForm();
            // Fills the first newly selected node before the selection takes effect, using the
            // dialog's context.
            _TreeBuilder.FillChapterNode(e.NewSelections[0], dialog.Context);
        }

        private void ultraTreeCatalog_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            LeistungSearchDialog dialog = (LeistungSearchDialog)FindForm();
            // Fills a chapter's children just before the node expands.
            _TreeBuilder.FillChapterNode(e.TreeNode, dialog.Context);
        }

        private void LeistungSearchCatalogInputControlCatalog_VisibleChanged(object sender, EventArgs e)
        {
            // Only the custom-Ziffer chapter is refilled, on both showing and hiding, so its
            // entries follow the current context.
            if (this.ultraTreeCatalog.SelectedNodes.Count > 0
                  && this.ultraTreeCatalog.SelectedNodes[0] != null
                  && this.ultraTreeCatalog.SelectedNodes[0].Key == Leistungsvergabe.SR.CustomZifferChapter)
            {
                LeistungContext context = getContext();
                if (context != null)
                {
                    _TreeBuilder.FillChapterNode(this.ultraTreeCatalog.SelectedNodes[0], context);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LeistungSearchCatalogInputControlCatalog));
            ((ISupportInitialize)(this.ultraTreeCatalog)).BeginInit();
            ((ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            this.ultraTreeCatalog.BeforeExpand += new BeforeNodeChangedEventHandler(this.ultraTreeCatalog_BeforeExpand);
            this.ultraTreeCatalog.BeforeSelect += new BeforeNodeSelectEventHandler(this.ultraTreeCatalog_BeforeSelect);
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "LeistungSearchCatalogInputControlCatalog";
            this.VisibleChanged += new EventHandler(this.LeistungSearchCatalogInputControlCatalog_VisibleChanged);
            ((ISupportInitialize)(this.ultraTreeCatalog)).EndInit();
            ((ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
