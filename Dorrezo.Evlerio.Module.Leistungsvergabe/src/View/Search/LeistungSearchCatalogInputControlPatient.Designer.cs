using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Win;

using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    [ToolboxItem(false)]
    public class LeistungSearchCatalogInputControlPatient : SearchCatalogInputControl
    {
        private LeistungSearchWindow _ParentSearchWindow;
        private System.ComponentModel.IContainer components;

        #region Constructor and Initialization

        public LeistungSearchCatalogInputControlPatient()
        {
            InitializeComponent();
        }

        protected internal override void InitCustomContent()
        {
            base.InitCustomContent();

            // if a second control added, no init is necesarry.
            if (ultraTreeCatalog.Nodes.Count != 0)
            {
                return;
            }

            try
            {
                InProgress = true;

                this.AddInitialNodes();
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }
            finally
            {
                InProgress = false;
            }
        }

        private void AddInitialNodes()
        {
            this.ultraTreeCatalog.Nodes.Add(SR.NodeKeyCurrentSchein, SR.CurrentSchein);
            var allNode = this.ultraTreeCatalog.Nodes.Add(SR.NodeKeyAll, SR.All);
            
            switch (_ParentSearchWindow.Context.GO)
            {
                case Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung.GOAE:
                case Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung.UvGoae:
                case Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung.GoaeDkgnt:
                    allNode.Nodes.Add(SR.NodeKeyAllGoae, SR.AllGoae);
                    break;
                case Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung.WELDELOR:
                    allNode.Nodes.Add(SR.NodeKeyAllWeldelor, SR.AllWeldelor);
                    break;
                default:
                    allNode.Nodes.Add(SR.NodeKeyAllEbm, SR.AllEbm);
                    break;
            }
            
        }

        public void SelectNodeByName(string nodeName)
        {
            if (this.ultraTreeCatalog.Nodes.Exists(nodeName))
            {
                this.ultraTreeCatalog.Nodes[nodeName].Selected = true;
            }
        }
        #endregion

        #region Events
        public event EventHandler<SelectEventArgs> NodeChanged;

        private void UltraTreeCatalogAfterSelect(object sender, SelectEventArgs e)
        {
            if (e.NewSelections[0] != null)
            {
                if (NodeChanged != null)
                {
                    NodeChanged(sender, e);
                }
            }
        }
        #endregion

        private void LeistungSearchCatalogInputControlPatient_Load(object sender, EventArgs e)
        {
            this._ParentSearchWindow = LeistungsvergabeHelper.GetLeistungSearchWindow(this);

            if (this._ParentSearchWindow.Context == null)
            {
                // Load dummy view of current schein
                var activeSchein = ServiceManager.GetService<IScheinManagementService>().CurrentSchein;
                _ParentSearchWindow.Context = new LeistungContext(this, DateTime.Today, activeSchein);
            }
        }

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeistungSearchCatalogInputControlPatient));
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeCatalog
            // 
            this.ultraTreeCatalog.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.UltraTreeCatalogAfterSelect);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "LeistungSearchCatalogInputControlPatient";
            this.Load += new System.EventHandler(this.LeistungSearchCatalogInputControlPatient_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
