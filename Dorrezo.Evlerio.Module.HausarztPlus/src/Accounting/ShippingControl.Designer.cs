namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    partial class ShippingControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShippingControl));
            this.labelAuditDate = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ultraGridShippingInfo = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.labelAuditTime = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxCloseFullyAccountedScheine = new System.Windows.Forms.CheckBox();
            this.labelAuditorName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelAuditTimePostfix = new System.Windows.Forms.Label();
            this.labelAuditorMemberID = new System.Windows.Forms.Label();
            this.labelAuditedFor = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbMaxNumberOfLeistungen = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridShippingInfo)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAuditDate
            // 
            resources.ApplyResources(this.labelAuditDate, "labelAuditDate");
            this.labelAuditDate.Name = "labelAuditDate";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // ultraGridShippingInfo
            // 
            resources.ApplyResources(this.ultraGridShippingInfo, "ultraGridShippingInfo");
            this.ultraGridShippingInfo.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridShippingInfo.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridShippingInfo.Name = "ultraGridShippingInfo";
            this.ultraGridShippingInfo.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ShippingInfoGridInitializeLayout);
            this.ultraGridShippingInfo.Resize += new System.EventHandler(this.ShippingInfoGridResize);
            // 
            // labelAuditTime
            // 
            resources.ApplyResources(this.labelAuditTime, "labelAuditTime");
            this.labelAuditTime.Name = "labelAuditTime";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbMaxNumberOfLeistungen);
            this.groupBox1.Controls.Add(this.checkBoxCloseFullyAccountedScheine);
            this.groupBox1.Controls.Add(this.labelAuditorName);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.labelAuditTimePostfix);
            this.groupBox1.Controls.Add(this.labelAuditTime);
            this.groupBox1.Controls.Add(this.labelAuditDate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.labelAuditorMemberID);
            this.groupBox1.Controls.Add(this.labelAuditedFor);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBoxCloseFullyAccountedScheine
            // 
            resources.ApplyResources(this.checkBoxCloseFullyAccountedScheine, "checkBoxCloseFullyAccountedScheine");
            this.checkBoxCloseFullyAccountedScheine.Name = "checkBoxCloseFullyAccountedScheine";
            this.checkBoxCloseFullyAccountedScheine.UseVisualStyleBackColor = true;
            // 
            // labelAuditorName
            // 
            resources.ApplyResources(this.labelAuditorName, "labelAuditorName");
            this.labelAuditorName.Name = "labelAuditorName";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // labelAuditTimePostfix
            // 
            resources.ApplyResources(this.labelAuditTimePostfix, "labelAuditTimePostfix");
            this.labelAuditTimePostfix.Name = "labelAuditTimePostfix";
            // 
            // labelAuditorMemberID
            // 
            resources.ApplyResources(this.labelAuditorMemberID, "labelAuditorMemberID");
            this.labelAuditorMemberID.Name = "labelAuditorMemberID";
            // 
            // labelAuditedFor
            // 
            resources.ApplyResources(this.labelAuditedFor, "labelAuditedFor");
            this.labelAuditedFor.Name = "labelAuditedFor";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbMaxNumberOfLeistungen
            // 
            resources.ApplyResources(this.cmbMaxNumberOfLeistungen, "cmbMaxNumberOfLeistungen");
            this.cmbMaxNumberOfLeistungen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaxNumberOfLeistungen.FormattingEnabled = true;
            this.cmbMaxNumberOfLeistungen.Items.AddRange(new object[] {
            resources.GetString("cmbMaxNumberOfLeistungen.Items"),
            resources.GetString("cmbMaxNumberOfLeistungen.Items1"),
            resources.GetString("cmbMaxNumberOfLeistungen.Items2"),
            resources.GetString("cmbMaxNumberOfLeistungen.Items3"),
            resources.GetString("cmbMaxNumberOfLeistungen.Items4")});
            this.cmbMaxNumberOfLeistungen.Name = "cmbMaxNumberOfLeistungen";
            this.cmbMaxNumberOfLeistungen.SelectedIndexChanged += new System.EventHandler(this.cmbMaxNumberOfLeistungen_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // ShippingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGridShippingInfo);
            this.Controls.Add(this.groupBox1);
            this.Name = "ShippingControl";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridShippingInfo)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelAuditDate;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridShippingInfo;
        private System.Windows.Forms.Label labelAuditTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelAuditorMemberID;
        private System.Windows.Forms.Label labelAuditedFor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelAuditTimePostfix;
        private System.Windows.Forms.Label labelAuditorName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBoxCloseFullyAccountedScheine;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbMaxNumberOfLeistungen;



    }
}
