namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    partial class DiagnosesOptionPage
    {
        private System.Windows.Forms.GroupBox gb_header;
        private System.Windows.Forms.CheckBox cb_Emergency;
        private System.Windows.Forms.CheckBox cb_VoucherMedicalTreatment;
        private System.Windows.Forms.CheckBox cb_Transfer;
        private System.Windows.Forms.CheckBox cb_AmbulatoryTreatment;
        private System.Windows.Forms.GroupBox groupBoxMorbi;
        private System.Windows.Forms.CheckBox checkBoxMorbi;
        private System.Windows.Forms.CheckBox cb_BG;
        private System.Windows.Forms.CheckBox cb_Private;
        private System.Windows.Forms.GroupBox gbDiagtexte;
        private System.Windows.Forms.CheckBox cb_ShowDiagnosisTextsOnForms;
        private System.Windows.Forms.CheckBox cb_PreferOwnTexts;

        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosesOptionPage));
            this.gb_header = new System.Windows.Forms.GroupBox();
            this.cb_BG = new System.Windows.Forms.CheckBox();
            this.cb_Private = new System.Windows.Forms.CheckBox();
            this.cb_Emergency = new System.Windows.Forms.CheckBox();
            this.cb_VoucherMedicalTreatment = new System.Windows.Forms.CheckBox();
            this.cb_Transfer = new System.Windows.Forms.CheckBox();
            this.cb_AmbulatoryTreatment = new System.Windows.Forms.CheckBox();
            this.groupBoxMorbi = new System.Windows.Forms.GroupBox();
            this.checkBoxMorbi = new System.Windows.Forms.CheckBox();
            this.gbDiagtexte = new System.Windows.Forms.GroupBox();
            this.cb_ShowDiagnosisTextsOnForms = new System.Windows.Forms.CheckBox();
            this.cb_PreferOwnTexts = new System.Windows.Forms.CheckBox();
            this.gb_header.SuspendLayout();
            this.groupBoxMorbi.SuspendLayout();
            this.gbDiagtexte.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_header
            // 
            this.gb_header.Controls.Add(this.cb_BG);
            this.gb_header.Controls.Add(this.cb_Private);
            this.gb_header.Controls.Add(this.cb_Emergency);
            this.gb_header.Controls.Add(this.cb_VoucherMedicalTreatment);
            this.gb_header.Controls.Add(this.cb_Transfer);
            this.gb_header.Controls.Add(this.cb_AmbulatoryTreatment);
            resources.ApplyResources(this.gb_header, "gb_header");
            this.gb_header.Name = "gb_header";
            this.gb_header.TabStop = false;
            // 
            // cb_BG
            // 
            resources.ApplyResources(this.cb_BG, "cb_BG");
            this.cb_BG.Name = "cb_BG";
            this.cb_BG.UseVisualStyleBackColor = true;
            // 
            // cb_Private
            // 
            resources.ApplyResources(this.cb_Private, "cb_Private");
            this.cb_Private.Name = "cb_Private";
            this.cb_Private.UseVisualStyleBackColor = true;
            // 
            // cb_Emergency
            // 
            resources.ApplyResources(this.cb_Emergency, "cb_Emergency");
            this.cb_Emergency.Name = "cb_Emergency";
            this.cb_Emergency.UseVisualStyleBackColor = true;
            // 
            // cb_VoucherMedicalTreatment
            // 
            resources.ApplyResources(this.cb_VoucherMedicalTreatment, "cb_VoucherMedicalTreatment");
            this.cb_VoucherMedicalTreatment.Name = "cb_VoucherMedicalTreatment";
            this.cb_VoucherMedicalTreatment.UseVisualStyleBackColor = true;
            // 
            // cb_Transfer
            // 
            resources.ApplyResources(this.cb_Transfer, "cb_Transfer");
            this.cb_Transfer.Name = "cb_Transfer";
            this.cb_Transfer.UseVisualStyleBackColor = true;
            // 
            // cb_AmbulatoryTreatment
            // 
            resources.ApplyResources(this.cb_AmbulatoryTreatment, "cb_AmbulatoryTreatment");
            this.cb_AmbulatoryTreatment.Name = "cb_AmbulatoryTreatment";
            this.cb_AmbulatoryTreatment.UseVisualStyleBackColor = true;
            // 
            // groupBoxMorbi
            // 
            this.groupBoxMorbi.Controls.Add(this.checkBoxMorbi);
            resources.ApplyResources(this.groupBoxMorbi, "groupBoxMorbi");
            this.groupBoxMorbi.Name = "groupBoxMorbi";
            this.groupBoxMorbi.TabStop = false;
            // 
            // checkBoxMorbi
            // 
            resources.ApplyResources(this.checkBoxMorbi, "checkBoxMorbi");
            this.checkBoxMorbi.Name = "checkBoxMorbi";
            this.checkBoxMorbi.UseVisualStyleBackColor = true;
            // 
            // gbDiagtexte
            // 
            this.gbDiagtexte.Controls.Add(this.cb_PreferOwnTexts);
            this.gbDiagtexte.Controls.Add(this.cb_ShowDiagnosisTextsOnForms);
            resources.ApplyResources(this.gbDiagtexte, "gbDiagtexte");
            this.gbDiagtexte.Name = "gbDiagtexte";
            this.gbDiagtexte.TabStop = false;
            // 
            // cb_ShowDiagnosisTextsOnForms
            // 
            resources.ApplyResources(this.cb_ShowDiagnosisTextsOnForms, "cb_ShowDiagnosisTextsOnForms");
            this.cb_ShowDiagnosisTextsOnForms.Name = "cb_ShowDiagnosisTextsOnForms";
            this.cb_ShowDiagnosisTextsOnForms.UseVisualStyleBackColor = true;
            // 
            // cb_PreferOwnTexts
            // 
            resources.ApplyResources(this.cb_PreferOwnTexts, "cb_PreferOwnTexts");
            this.cb_PreferOwnTexts.Name = "cb_PreferOwnTexts";
            this.cb_PreferOwnTexts.UseVisualStyleBackColor = true;
            // 
            // DiagnosesOptionPage
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gbDiagtexte);
            this.Controls.Add(this.gb_header);
            this.Controls.Add(this.groupBoxMorbi);
            this.Name = "DiagnosesOptionPage";
            this.gb_header.ResumeLayout(false);
            this.gb_header.PerformLayout();
            this.groupBoxMorbi.ResumeLayout(false);
            this.groupBoxMorbi.PerformLayout();
            this.gbDiagtexte.ResumeLayout(false);
            this.gbDiagtexte.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
