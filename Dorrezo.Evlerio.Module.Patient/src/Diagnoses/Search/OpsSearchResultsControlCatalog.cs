/*
 * Shows OPS catalog search results in the inherited tree, with the categories popup from the
 * toolbar manager as its context menu. A double-click first runs the inherited handling. If a node
 * is selected, it then reports that node's OPS key through OpsSearchChildWindowCatalog's static
 * OpsChosen event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
    [System.ComponentModel.ToolboxItem(false)]
    public class OpsSearchResultsControlCatalog : DiagnosesSearchResultsControlCatalog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public OpsSearchResultsControlCatalog()
        {
            InitializeComponent();
        }

        protected override void UltraTreeResults_DoubleClick(object sender, System.EventArgs e)
        {
            base.UltraTreeResults_DoubleClick(sender, e);

            // Only the first selected node is reported, and its Tag must hold an Ops; any other
            // Tag makes the cast fail.
            if (ultraTreeResults.SelectedNodes.Count > 0) // try add to MedicalRecord
                OpsSearchChildWindowCatalog.ThrowOpsChosen(this, new OpsChosenEventArgs(((Dorrezo.Evlerio.Beo.Ops.Ops)ultraTreeResults.SelectedNodes[0].Tag).Key));
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
		
        /// <summary> 
        /// Required method for designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpsSearchResultsControlCatalog));
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTreeResults
			// 
			this.ultraTreeResults.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
			this.ultraTreeResults.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
			this.ultraTreeResults.ContextMenu = null;
			this.ultraToolbarsManager.SetContextMenuUltra(this.ultraTreeResults, "popupMenu_Categories");
			this.ultraTreeResults.DoubleClick += new System.EventHandler(this.UltraTreeResults_DoubleClick);
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
			this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
			// 
			// OpsSearchResultsControlCatalog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "OpsSearchResultsControlCatalog";
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeResults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			this.ResumeLayout(false);

        }
		#endregion
        #endregion
    }
}
