namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    partial class StatisticResultDetailView
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticResultDetailView));
            this.gb_Details = new System.Windows.Forms.GroupBox();
            this.tlp_Details = new System.Windows.Forms.TableLayoutPanel();
            this.ll_Diagnosis = new System.Windows.Forms.LinkLabel();
            this.ll_Leistung = new System.Windows.Forms.LinkLabel();
            this.ll_Errors = new System.Windows.Forms.LinkLabel();
            this.lv_Errors = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lv_Leistung = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lv_Diagnosis = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.l_PracticeFeeValue = new System.Windows.Forms.Label();
            this.l_PracticeFee = new System.Windows.Forms.LinkLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.l_ApprovalDateValue = new System.Windows.Forms.Label();
            this.l_ApprovalDate = new System.Windows.Forms.LinkLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.l_ScheinCreationDateValue = new System.Windows.Forms.Label();
            this.l_CreationDate = new System.Windows.Forms.LinkLabel();
            this.gb_Details.SuspendLayout();
            this.tlp_Details.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Details
            // 
            this.gb_Details.Controls.Add(this.tlp_Details);
            resources.ApplyResources(this.gb_Details, "gb_Details");
            this.gb_Details.Name = "gb_Details";
            this.gb_Details.TabStop = false;
            // 
            // tlp_Details
            // 
            resources.ApplyResources(this.tlp_Details, "tlp_Details");
            this.tlp_Details.Controls.Add(this.ll_Diagnosis, 0, 0);
            this.tlp_Details.Controls.Add(this.ll_Leistung, 1, 0);
            this.tlp_Details.Controls.Add(this.ll_Errors, 2, 0);
            this.tlp_Details.Controls.Add(this.lv_Errors, 2, 1);
            this.tlp_Details.Controls.Add(this.lv_Leistung, 1, 1);
            this.tlp_Details.Controls.Add(this.lv_Diagnosis, 0, 1);
            this.tlp_Details.Controls.Add(this.panel1, 0, 2);
            this.tlp_Details.Controls.Add(this.panel2, 1, 2);
            this.tlp_Details.Controls.Add(this.panel3, 2, 2);
            this.tlp_Details.Name = "tlp_Details";
            // 
            // ll_Diagnosis
            // 
            resources.ApplyResources(this.ll_Diagnosis, "ll_Diagnosis");
            this.ll_Diagnosis.Name = "ll_Diagnosis";
            this.ll_Diagnosis.TabStop = true;
            this.ll_Diagnosis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DiagnosisDetails_LinkClick);
            // 
            // ll_Leistung
            // 
            resources.ApplyResources(this.ll_Leistung, "ll_Leistung");
            this.ll_Leistung.Name = "ll_Leistung";
            this.ll_Leistung.TabStop = true;
            this.ll_Leistung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ZifferDetails_LinkClick);
            // 
            // ll_Errors
            // 
            resources.ApplyResources(this.ll_Errors, "ll_Errors");
            this.ll_Errors.Name = "ll_Errors";
            this.ll_Errors.TabStop = true;
            this.ll_Errors.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ScheinDetails_LinkClick);
            // 
            // lv_Errors
            // 
            this.lv_Errors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_Errors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            resources.ApplyResources(this.lv_Errors, "lv_Errors");
            this.lv_Errors.Name = "lv_Errors";
            this.lv_Errors.ShowItemToolTips = true;
            this.lv_Errors.TabStop = false;
            this.lv_Errors.UseCompatibleStateImageBehavior = false;
            this.lv_Errors.View = System.Windows.Forms.View.List;
            // 
            // lv_Leistung
            // 
            this.lv_Leistung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_Leistung.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            resources.ApplyResources(this.lv_Leistung, "lv_Leistung");
            this.lv_Leistung.Name = "lv_Leistung";
            this.lv_Leistung.ShowItemToolTips = true;
            this.lv_Leistung.TabStop = false;
            this.lv_Leistung.UseCompatibleStateImageBehavior = false;
            this.lv_Leistung.View = System.Windows.Forms.View.List;
            // 
            // lv_Diagnosis
            // 
            this.lv_Diagnosis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_Diagnosis.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            resources.ApplyResources(this.lv_Diagnosis, "lv_Diagnosis");
            this.lv_Diagnosis.Name = "lv_Diagnosis";
            this.lv_Diagnosis.ShowItemToolTips = true;
            this.lv_Diagnosis.TabStop = false;
            this.lv_Diagnosis.UseCompatibleStateImageBehavior = false;
            this.lv_Diagnosis.View = System.Windows.Forms.View.List;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.l_PracticeFeeValue);
            this.panel1.Controls.Add(this.l_PracticeFee);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // l_PracticeFeeValue
            // 
            resources.ApplyResources(this.l_PracticeFeeValue, "l_PracticeFeeValue");
            this.l_PracticeFeeValue.Name = "l_PracticeFeeValue";
            // 
            // l_PracticeFee
            // 
            resources.ApplyResources(this.l_PracticeFee, "l_PracticeFee");
            this.l_PracticeFee.Name = "l_PracticeFee";
            this.l_PracticeFee.TabStop = true;
            this.l_PracticeFee.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.PatientDetails_LinkClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.l_ApprovalDateValue);
            this.panel2.Controls.Add(this.l_ApprovalDate);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // l_ApprovalDateValue
            // 
            resources.ApplyResources(this.l_ApprovalDateValue, "l_ApprovalDateValue");
            this.l_ApprovalDateValue.Name = "l_ApprovalDateValue";
            // 
            // l_ApprovalDate
            // 
            resources.ApplyResources(this.l_ApprovalDate, "l_ApprovalDate");
            this.l_ApprovalDate.Name = "l_ApprovalDate";
            this.l_ApprovalDate.TabStop = true;
            this.l_ApprovalDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ApprovalDate_LinkClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.l_ScheinCreationDateValue);
            this.panel3.Controls.Add(this.l_CreationDate);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // l_ScheinCreationDateValue
            // 
            resources.ApplyResources(this.l_ScheinCreationDateValue, "l_ScheinCreationDateValue");
            this.l_ScheinCreationDateValue.Name = "l_ScheinCreationDateValue";
            // 
            // l_CreationDate
            // 
            resources.ApplyResources(this.l_CreationDate, "l_CreationDate");
            this.l_CreationDate.Name = "l_CreationDate";
            this.l_CreationDate.TabStop = true;
            this.l_CreationDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ScheinCreationDate_LinkClick);
            // 
            // StatisticResultDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_Details);
            this.Name = "StatisticResultDetailView";
            this.gb_Details.ResumeLayout(false);
            this.tlp_Details.ResumeLayout(false);
            this.tlp_Details.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gb_Details;
        private System.Windows.Forms.TableLayoutPanel tlp_Details;
        private System.Windows.Forms.LinkLabel ll_Diagnosis;
        private System.Windows.Forms.LinkLabel ll_Leistung;
        private System.Windows.Forms.LinkLabel ll_Errors;
        private System.Windows.Forms.ListView lv_Errors;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ListView lv_Leistung;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView lv_Diagnosis;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label l_PracticeFeeValue;
        private System.Windows.Forms.LinkLabel l_PracticeFee;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label l_ApprovalDateValue;
        private System.Windows.Forms.LinkLabel l_ApprovalDate;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label l_ScheinCreationDateValue;
        private System.Windows.Forms.LinkLabel l_CreationDate;
    }
}
