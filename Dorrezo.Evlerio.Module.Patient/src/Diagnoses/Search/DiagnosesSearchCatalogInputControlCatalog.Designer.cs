namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
    partial class DiagnosesSearchCatalogInputControlCatalog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosesSearchCatalogInputControlCatalog));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbSearchInHIB = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTreeCatalog
            // 
            resources.ApplyResources(this.ultraTreeCatalog, "ultraTreeCatalog");
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.cbSearchInHIB);
            this.panel1.Name = "panel1";
            // 
            // cbSearchInHIB
            // 
            resources.ApplyResources(this.cbSearchInHIB, "cbSearchInHIB");
            this.cbSearchInHIB.Name = "cbSearchInHIB";
            this.cbSearchInHIB.UseVisualStyleBackColor = true;
            this.cbSearchInHIB.CheckedChanged += new System.EventHandler(this.cbSearchInHIB_CheckedChanged);
            // 
            // DiagnosesSearchCatalogInputControlCatalog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Name = "DiagnosesSearchCatalogInputControlCatalog";
            this.Controls.SetChildIndex(this.ultraTreeCatalog, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbSearchInHIB;
    }
}
