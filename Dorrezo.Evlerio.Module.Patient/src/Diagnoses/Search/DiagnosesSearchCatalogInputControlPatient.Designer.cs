namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
    partial class DiagnosesSearchCatalogInputControlPatient
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosesSearchCatalogInputControlPatient));
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeCatalog
            // 
            this.ultraTreeCatalog.AllowDrop = true;
            this.ultraTreeCatalog.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.ultraTreeCatalog.DragOver += new System.Windows.Forms.DragEventHandler(this.UltraTreeCatalog_DragOver);
            this.ultraTreeCatalog.DragDrop += new System.Windows.Forms.DragEventHandler(this.UltraTreeCatalog_DragDrop);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // DiagnosesSearchCatalogInputControlPatient
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DiagnosesSearchCatalogInputControlPatient";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
