namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.ImportPrinterProfiles
{
    partial class PrinterProfileControl
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _gbPrinterProfile;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.DataGridView _tablePrinterProfile;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ColPrinterCostCenter;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ColPrinterProfile;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ColPrinterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ColPaperBin;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ColMargins;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrinterProfileControl));
            this._gbPrinterProfile = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._tablePrinterProfile = new System.Windows.Forms.DataGridView();
            this._ColPrinterCostCenter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._ColPrinterProfile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._ColPrinterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._ColPaperBin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._ColMargins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gbPrinterProfile)).BeginInit();
            this._gbPrinterProfile.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tablePrinterProfile)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbPrinterProfile
            // 
            this._gbPrinterProfile.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._gbPrinterProfile, "_gbPrinterProfile");
            this._gbPrinterProfile.ExpandedSize = new System.Drawing.Size(588, 150);
            this._gbPrinterProfile.Name = "_gbPrinterProfile";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._tablePrinterProfile);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _tablePrinterProfile
            // 
            this._tablePrinterProfile.AllowUserToAddRows = false;
            this._tablePrinterProfile.AllowUserToDeleteRows = false;
            this._tablePrinterProfile.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._tablePrinterProfile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._ColPrinterCostCenter,
            this._ColPrinterProfile,
            this._ColPrinterName,
            this._ColPaperBin,
            this._ColMargins});
            resources.ApplyResources(this._tablePrinterProfile, "_tablePrinterProfile");
            this._tablePrinterProfile.MultiSelect = false;
            this._tablePrinterProfile.Name = "_tablePrinterProfile";
            this._tablePrinterProfile.ReadOnly = true;
            this._tablePrinterProfile.RowHeadersVisible = false;
            this._tablePrinterProfile.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this._tablePrinterProfile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._tablePrinterProfile.SelectionChanged += new System.EventHandler(this._tablePrinterProfile_SelectionChanged);
            // 
            // _ColPrinterCostCenter
            // 
            resources.ApplyResources(this._ColPrinterCostCenter, "_ColPrinterCostCenter");
            this._ColPrinterCostCenter.Name = "_ColPrinterCostCenter";
            this._ColPrinterCostCenter.ReadOnly = true;
            // 
            // _ColPrinterProfile
            // 
            resources.ApplyResources(this._ColPrinterProfile, "_ColPrinterProfile");
            this._ColPrinterProfile.Name = "_ColPrinterProfile";
            this._ColPrinterProfile.ReadOnly = true;
            // 
            // _ColPrinterName
            // 
            resources.ApplyResources(this._ColPrinterName, "_ColPrinterName");
            this._ColPrinterName.Name = "_ColPrinterName";
            this._ColPrinterName.ReadOnly = true;
            // 
            // _ColPaperBin
            // 
            resources.ApplyResources(this._ColPaperBin, "_ColPaperBin");
            this._ColPaperBin.Name = "_ColPaperBin";
            this._ColPaperBin.ReadOnly = true;
            // 
            // _ColMargins
            // 
            resources.ApplyResources(this._ColMargins, "_ColMargins");
            this._ColMargins.Name = "_ColMargins";
            this._ColMargins.ReadOnly = true;
            // 
            // PrinterProfileControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbPrinterProfile);
            this.Name = "PrinterProfileControl";
            ((System.ComponentModel.ISupportInitialize)(this._gbPrinterProfile)).EndInit();
            this._gbPrinterProfile.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._tablePrinterProfile)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
