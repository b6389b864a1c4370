namespace Dorrezo.Evlerio.Module.HausarztPlus.LeistungSearch
{
    partial class LeistungSearchSimpleInputControl
    {
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _Date;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeistungSearchSimpleInputControl));
            this._Date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._Date)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxSimpleSearchInput
            // 
            resources.ApplyResources(this.textBoxSimpleSearchInput, "textBoxSimpleSearchInput");
            // 
            // buttonStartSimpleSearch
            // 
            resources.ApplyResources(this.buttonStartSimpleSearch, "buttonStartSimpleSearch");
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // _Date
            // 
            resources.ApplyResources(this._Date, "_Date");
            this._Date.Name = "_Date";
            this._Date.Value = null;
            this._Date.AfterCloseUp += new System.EventHandler(this.DateAfterCloseUp);
            this._Date.Leave += new System.EventHandler(this.DateAfterCloseUp);
            // 
            // LeistungSearchSimpleInputControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._Date);
            this.Name = "LeistungSearchSimpleInputControl";
            this.Controls.SetChildIndex(this.buttonStartSimpleSearch, 0);
            this.Controls.SetChildIndex(this.textBoxSimpleSearchInput, 0);
            this.Controls.SetChildIndex(this._Date, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._Date)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
