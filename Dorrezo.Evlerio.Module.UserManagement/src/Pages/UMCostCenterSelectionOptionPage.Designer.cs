namespace Dorrezo.Evlerio.Module.UserManagement.Pages
{
    partial class UMCostCenterSelectionOptionPage
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox gbBS;

        private System.Windows.Forms.RadioButton rbSpecificBS;

        private System.Windows.Forms.RadioButton rbSelectLast;

        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboCostCenterList;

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
            this.gbBS = new System.Windows.Forms.GroupBox();
            this.rbSpecificBS = new System.Windows.Forms.RadioButton();
            this.rbSelectLast = new System.Windows.Forms.RadioButton();
            this.cboCostCenterList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.gbBS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCostCenterList)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBS
            // 
            this.gbBS.Controls.Add(this.cboCostCenterList);
            this.gbBS.Controls.Add(this.rbSpecificBS);
            this.gbBS.Controls.Add(this.rbSelectLast);
            this.gbBS.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbBS.Location = new System.Drawing.Point(0, 0);
            this.gbBS.Name = "gbBS";
            this.gbBS.Size = new System.Drawing.Size(423, 134);
            this.gbBS.TabIndex = 0;
            this.gbBS.TabStop = false;
            this.gbBS.Text = "Vorauswahl von (Neben-)Betriebsstätten";
            // 
            // rbSpecificBS
            // 
            this.rbSpecificBS.AutoSize = true;
            this.rbSpecificBS.Location = new System.Drawing.Point(19, 56);
            this.rbSpecificBS.Name = "rbSpecificBS";
            this.rbSpecificBS.Size = new System.Drawing.Size(248, 17);
            this.rbSpecificBS.TabIndex = 1;
            this.rbSpecificBS.TabStop = true;
            this.rbSpecificBS.Text = "Immer diese (Neben-)Betriebsstätte verwenden:";
            this.rbSpecificBS.UseVisualStyleBackColor = true;
            // 
            // rbSelectLast
            // 
            this.rbSelectLast.AutoSize = true;
            this.rbSelectLast.Location = new System.Drawing.Point(19, 33);
            this.rbSelectLast.Name = "rbSelectLast";
            this.rbSelectLast.Size = new System.Drawing.Size(224, 17);
            this.rbSelectLast.TabIndex = 0;
            this.rbSelectLast.TabStop = true;
            this.rbSelectLast.Text = "Zuletzt verwendete (Neben-)Betriebsstätte";
            this.rbSelectLast.UseVisualStyleBackColor = true;
            // 
            // cboCostCenterList
            // 
            this.cboCostCenterList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCostCenterList.Location = new System.Drawing.Point(38, 79);
            this.cboCostCenterList.Name = "cboCostCenterList";
            this.cboCostCenterList.Size = new System.Drawing.Size(365, 21);
            this.cboCostCenterList.TabIndex = 2;
            // 
            // UMCostCenterSelectionOptionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbBS);
            this.Name = "UMCostCenterSelectionOptionPage";
            this.gbBS.ResumeLayout(false);
            this.gbBS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboCostCenterList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
