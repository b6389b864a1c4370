namespace Dorrezo.Evlerio.Module.HausarztPlus.PTV
{
    partial class PatientParticipantCheckList
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox gbCheckList;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        private System.Windows.Forms.Button pbPrint;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label Datum;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblPTVQuarterYear;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblCP;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblContract;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblLegend3;
        private System.Windows.Forms.Label lblLegend2;
        private System.Windows.Forms.Label lblLegend1;

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientParticipantCheckList));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbCheckList = new System.Windows.Forms.GroupBox();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pbPrint = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.Datum = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblPTVQuarterYear = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCP = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblContract = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblLegend3 = new System.Windows.Forms.Label();
            this.lblLegend2 = new System.Windows.Forms.Label();
            this.lblLegend1 = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this.BtnPanel.SuspendLayout();
            this.gbCheckList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this.groupBox2);
            this.ContentPanel.Controls.Add(this.groupBox1);
            this.ContentPanel.Controls.Add(this.gbCheckList);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Controls.Add(this.pbPrint);
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // gbCheckList
            // 
            resources.ApplyResources(this.gbCheckList, "gbCheckList");
            this.gbCheckList.Controls.Add(this.ugData);
            this.gbCheckList.Name = "gbCheckList";
            this.gbCheckList.TabStop = false;
            // 
            // ugData
            // 
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            resources.ApplyResources(this.ugData, "ugData");
            this.ugData.Name = "ugData";
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            // 
            // pbPrint
            // 
            resources.ApplyResources(this.pbPrint, "pbPrint");
            this.pbPrint.Name = "pbPrint";
            this.pbPrint.UseVisualStyleBackColor = true;
            this.pbPrint.Click += new System.EventHandler(this.pbPrint_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblDate);
            this.groupBox1.Controls.Add(this.Datum);
            this.groupBox1.Controls.Add(this.lblUser);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lblPTVQuarterYear);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblCP);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblContract);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // Datum
            // 
            resources.ApplyResources(this.Datum, "Datum");
            this.Datum.Name = "Datum";
            // 
            // lblUser
            // 
            resources.ApplyResources(this.lblUser, "lblUser");
            this.lblUser.Name = "lblUser";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lblPTVQuarterYear
            // 
            resources.ApplyResources(this.lblPTVQuarterYear, "lblPTVQuarterYear");
            this.lblPTVQuarterYear.Name = "lblPTVQuarterYear";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblCP
            // 
            resources.ApplyResources(this.lblCP, "lblCP");
            this.lblCP.Name = "lblCP";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblContract
            // 
            resources.ApplyResources(this.lblContract, "lblContract");
            this.lblContract.Name = "lblContract";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblLegend3);
            this.groupBox2.Controls.Add(this.lblLegend2);
            this.groupBox2.Controls.Add(this.lblLegend1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lblLegend3
            // 
            resources.ApplyResources(this.lblLegend3, "lblLegend3");
            this.lblLegend3.Name = "lblLegend3";
            // 
            // lblLegend2
            // 
            resources.ApplyResources(this.lblLegend2, "lblLegend2");
            this.lblLegend2.Name = "lblLegend2";
            // 
            // lblLegend1
            // 
            resources.ApplyResources(this.lblLegend1, "lblLegend1");
            this.lblLegend1.Name = "lblLegend1";
            // 
            // PatientParticipantCheckList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PatientParticipantCheckList";
            this.ContentPanel.ResumeLayout(false);
            this.BtnPanel.ResumeLayout(false);
            this.gbCheckList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
