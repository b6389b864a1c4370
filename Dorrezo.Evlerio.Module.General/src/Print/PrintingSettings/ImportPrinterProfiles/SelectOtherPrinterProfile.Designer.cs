namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.ImportPrinterProfiles
{
    partial class SelectOtherPrinterProfile
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel _tblLayoutPanel;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectOtherPrinterProfile));
            this._tblLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // _tblLayoutPanel
            // 
            resources.ApplyResources(this._tblLayoutPanel, "_tblLayoutPanel");
            this._tblLayoutPanel.BackColor = System.Drawing.SystemColors.Window;
            this._tblLayoutPanel.Name = "_tblLayoutPanel";
            // 
            // SelectOtherPrinterProfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tblLayoutPanel);
            this.Name = "SelectOtherPrinterProfile";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
