namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications
{
    partial class MedicationDiabetesControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicationDiabetesControl));
            this._gbxMedicationDiabetes = new System.Windows.Forms.GroupBox();
            this.pnlDM1DM2 = new System.Windows.Forms.Panel();
            this.pnlAdditionalOldMedication = new System.Windows.Forms.Panel();
            this._ucThiaziddiuretika = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications.DmpMedicationUC ();
            this._ucHmgCoaReductaseInhibitor = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications.DmpMedicationUC ();
            this._ucAceInhibitor = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications.DmpMedicationUC ();
            this._lblBetaBlocker = new System.Windows.Forms.Label();
            this._ucBetaBlocker = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications.DmpMedicationUC ();
            this._lblThiaziddiuretika = new System.Windows.Forms.Label();
            this._lblAceInhibitor = new System.Windows.Forms.Label();
            this._lblHmgCoaReductaseInhibitor = new System.Windows.Forms.Label();
            this._ucPlateletAggregationInhibitor = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications.DmpMedicationUC ();
            this._lblPlateletAggregationInhibitor = new System.Windows.Forms.Label();
            this.pnlDM2Only = new System.Windows.Forms.Panel();
            this._lblGLP_1_Rezeptoragonist = new System.Windows.Forms.Label();
            this._lblSGLT2_Inhibitor = new System.Windows.Forms.Label();
            this._ucSGLT2_Inhibitor = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications.DmpMedicationUC ();
            this._ucGLP_1_Rezeptoragonist = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications.DmpMedicationUC ();
            this._lblMetformin = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this._lblInsulinTreatment = new System.Windows.Forms.Label();
            this._lblOtherOralAntiDiabeticMedication = new System.Windows.Forms.Label();
            this._lblOtherAntihypertensiveMedication = new System.Windows.Forms.Label();
            this._pnlOtherAntihypertensiveMedication = new System.Windows.Forms.Panel();
            this._optOtherAntihypertensiveMedicationNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optOtherAntihypertensiveMedicationYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._lblGlibenclamid = new System.Windows.Forms.Label();
            this._pnlOtherOralAntiDiabeticMedication = new System.Windows.Forms.Panel();
            this._optOtherOralAntiDiabeticMedicationNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optOtherOralAntiDiabeticMedicationYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._ucGlibenclamid = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications.DmpMedicationUC ();
            this._pnlInsulinTreatment = new System.Windows.Forms.Panel();
            this._optInsulinTreatmentNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optInsulinTreatmentYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._ucMetformin = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications.DmpMedicationUC ();
            this.dmpDocumentationDiabetesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceDmpDocument = new System.Windows.Forms.BindingSource(this.components);
            this._gbxMedicationDiabetes.SuspendLayout();
            this.pnlDM1DM2.SuspendLayout();
            this.pnlAdditionalOldMedication.SuspendLayout();
            this.pnlDM2Only.SuspendLayout();
            this._pnlOtherAntihypertensiveMedication.SuspendLayout();
            this._pnlOtherOralAntiDiabeticMedication.SuspendLayout();
            this._pnlInsulinTreatment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dmpDocumentationDiabetesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDmpDocument)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbxMedicationDiabetes
            // 
            resources.ApplyResources(this._gbxMedicationDiabetes, "_gbxMedicationDiabetes");
            this._gbxMedicationDiabetes.Controls.Add(this.pnlDM1DM2);
            this._gbxMedicationDiabetes.Controls.Add(this.pnlDM2Only);
            this._gbxMedicationDiabetes.Name = "_gbxMedicationDiabetes";
            this._gbxMedicationDiabetes.TabStop = false;
            // 
            // pnlDM1DM2
            // 
            resources.ApplyResources(this.pnlDM1DM2, "pnlDM1DM2");
            this.pnlDM1DM2.Controls.Add(this.pnlAdditionalOldMedication);
            this.pnlDM1DM2.Controls.Add(this._ucPlateletAggregationInhibitor);
            this.pnlDM1DM2.Controls.Add(this._lblPlateletAggregationInhibitor);
            this.pnlDM1DM2.Name = "pnlDM1DM2";
            // 
            // pnlAdditionalOldMedication
            // 
            this.pnlAdditionalOldMedication.Controls.Add(this._ucThiaziddiuretika);
            this.pnlAdditionalOldMedication.Controls.Add(this._ucHmgCoaReductaseInhibitor);
            this.pnlAdditionalOldMedication.Controls.Add(this._ucAceInhibitor);
            this.pnlAdditionalOldMedication.Controls.Add(this._lblBetaBlocker);
            this.pnlAdditionalOldMedication.Controls.Add(this._ucBetaBlocker);
            this.pnlAdditionalOldMedication.Controls.Add(this._lblThiaziddiuretika);
            this.pnlAdditionalOldMedication.Controls.Add(this._lblAceInhibitor);
            this.pnlAdditionalOldMedication.Controls.Add(this._lblHmgCoaReductaseInhibitor);
            resources.ApplyResources(this.pnlAdditionalOldMedication, "pnlAdditionalOldMedication");
            this.pnlAdditionalOldMedication.Name = "pnlAdditionalOldMedication";
            // 
            // _ucThiaziddiuretika
            // 
            this._ucThiaziddiuretika.ContraIndicationVisible = true;
            resources.ApplyResources(this._ucThiaziddiuretika, "_ucThiaziddiuretika");
            this._ucThiaziddiuretika.MedicationStatus = null;
            this._ucThiaziddiuretika.Name = "_ucThiaziddiuretika";
            this._ucThiaziddiuretika.CheckStateChanged += new System.EventHandler(this._ucThiaziddiuretika_CheckStateChanged);
            this._ucThiaziddiuretika.MandatoryFieldStatusChanged += new System.EventHandler(this._ucMedicationStatus_MandatoryFieldStatusChanged);
            // 
            // _ucHmgCoaReductaseInhibitor
            // 
            this._ucHmgCoaReductaseInhibitor.ContraIndicationVisible = true;
            resources.ApplyResources(this._ucHmgCoaReductaseInhibitor, "_ucHmgCoaReductaseInhibitor");
            this._ucHmgCoaReductaseInhibitor.MedicationStatus = null;
            this._ucHmgCoaReductaseInhibitor.Name = "_ucHmgCoaReductaseInhibitor";
            this._ucHmgCoaReductaseInhibitor.CheckStateChanged += new System.EventHandler(this._ucHmgCoaReductaseInhibitor_CheckStateChanged);
            this._ucHmgCoaReductaseInhibitor.MandatoryFieldStatusChanged += new System.EventHandler(this._ucMedicationStatus_MandatoryFieldStatusChanged);
            // 
            // _ucAceInhibitor
            // 
            this._ucAceInhibitor.ContraIndicationVisible = true;
            resources.ApplyResources(this._ucAceInhibitor, "_ucAceInhibitor");
            this._ucAceInhibitor.MedicationStatus = null;
            this._ucAceInhibitor.Name = "_ucAceInhibitor";
            this._ucAceInhibitor.CheckStateChanged += new System.EventHandler(this._ucAceInhibitor_CheckStateChanged);
            // 
            // _lblBetaBlocker
            // 
            resources.ApplyResources(this._lblBetaBlocker, "_lblBetaBlocker");
            this._lblBetaBlocker.Name = "_lblBetaBlocker";
            // 
            // _ucBetaBlocker
            // 
            this._ucBetaBlocker.ContraIndicationVisible = true;
            resources.ApplyResources(this._ucBetaBlocker, "_ucBetaBlocker");
            this._ucBetaBlocker.MedicationStatus = null;
            this._ucBetaBlocker.Name = "_ucBetaBlocker";
            this._ucBetaBlocker.CheckStateChanged += new System.EventHandler(this._ucBetaBlocker_CheckStateChanged);
            this._ucBetaBlocker.MandatoryFieldStatusChanged += new System.EventHandler(this._ucMedicationStatus_MandatoryFieldStatusChanged);
            // 
            // _lblThiaziddiuretika
            // 
            resources.ApplyResources(this._lblThiaziddiuretika, "_lblThiaziddiuretika");
            this._lblThiaziddiuretika.Name = "_lblThiaziddiuretika";
            // 
            // _lblAceInhibitor
            // 
            resources.ApplyResources(this._lblAceInhibitor, "_lblAceInhibitor");
            this._lblAceInhibitor.Name = "_lblAceInhibitor";
            // 
            // _lblHmgCoaReductaseInhibitor
            // 
            resources.ApplyResources(this._lblHmgCoaReductaseInhibitor, "_lblHmgCoaReductaseInhibitor");
            this._lblHmgCoaReductaseInhibitor.Name = "_lblHmgCoaReductaseInhibitor";
            // 
            // _ucPlateletAggregationInhibitor
            // 
            this._ucPlateletAggregationInhibitor.ContraIndicationVisible = true;
            resources.ApplyResources(this._ucPlateletAggregationInhibitor, "_ucPlateletAggregationInhibitor");
            this._ucPlateletAggregationInhibitor.MedicationStatus = null;
            this._ucPlateletAggregationInhibitor.Name = "_ucPlateletAggregationInhibitor";
            this._ucPlateletAggregationInhibitor.CheckStateChanged += new System.EventHandler(this._ucPlateletAggregationInhibitor_CheckStateChanged);
            // 
            // _lblPlateletAggregationInhibitor
            // 
            resources.ApplyResources(this._lblPlateletAggregationInhibitor, "_lblPlateletAggregationInhibitor");
            this._lblPlateletAggregationInhibitor.Name = "_lblPlateletAggregationInhibitor";
            // 
            // pnlDM2Only
            // 
            resources.ApplyResources(this.pnlDM2Only, "pnlDM2Only");
            this.pnlDM2Only.Controls.Add(this._lblGLP_1_Rezeptoragonist);
            this.pnlDM2Only.Controls.Add(this._lblSGLT2_Inhibitor);
            this.pnlDM2Only.Controls.Add(this._ucSGLT2_Inhibitor);
            this.pnlDM2Only.Controls.Add(this._ucGLP_1_Rezeptoragonist);
            this.pnlDM2Only.Controls.Add(this._lblMetformin);
            this.pnlDM2Only.Controls.Add(this.radioButton1);
            this.pnlDM2Only.Controls.Add(this._lblInsulinTreatment);
            this.pnlDM2Only.Controls.Add(this._lblOtherOralAntiDiabeticMedication);
            this.pnlDM2Only.Controls.Add(this._lblOtherAntihypertensiveMedication);
            this.pnlDM2Only.Controls.Add(this._pnlOtherAntihypertensiveMedication);
            this.pnlDM2Only.Controls.Add(this._lblGlibenclamid);
            this.pnlDM2Only.Controls.Add(this._pnlOtherOralAntiDiabeticMedication);
            this.pnlDM2Only.Controls.Add(this._ucGlibenclamid);
            this.pnlDM2Only.Controls.Add(this._pnlInsulinTreatment);
            this.pnlDM2Only.Controls.Add(this._ucMetformin);
            this.pnlDM2Only.Name = "pnlDM2Only";
            // 
            // _lblGLP_1_Rezeptoragonist
            // 
            resources.ApplyResources(this._lblGLP_1_Rezeptoragonist, "_lblGLP_1_Rezeptoragonist");
            this._lblGLP_1_Rezeptoragonist.Name = "_lblGLP_1_Rezeptoragonist";
            // 
            // _lblSGLT2_Inhibitor
            // 
            resources.ApplyResources(this._lblSGLT2_Inhibitor, "_lblSGLT2_Inhibitor");
            this._lblSGLT2_Inhibitor.Name = "_lblSGLT2_Inhibitor";
            // 
            // _ucSGLT2_Inhibitor
            // 
            this._ucSGLT2_Inhibitor.ContraIndicationVisible = true;
            resources.ApplyResources(this._ucSGLT2_Inhibitor, "_ucSGLT2_Inhibitor");
            this._ucSGLT2_Inhibitor.MedicationStatus = null;
            this._ucSGLT2_Inhibitor.Name = "_ucSGLT2_Inhibitor";
            this._ucSGLT2_Inhibitor.MandatoryFieldStatusChanged += new System.EventHandler(this._ucMedicationStatus_MandatoryFieldStatusChanged);
            // 
            // _ucGLP_1_Rezeptoragonist
            // 
            this._ucGLP_1_Rezeptoragonist.ContraIndicationVisible = true;
            resources.ApplyResources(this._ucGLP_1_Rezeptoragonist, "_ucGLP_1_Rezeptoragonist");
            this._ucGLP_1_Rezeptoragonist.MedicationStatus = null;
            this._ucGLP_1_Rezeptoragonist.Name = "_ucGLP_1_Rezeptoragonist";
            this._ucGLP_1_Rezeptoragonist.MandatoryFieldStatusChanged += new System.EventHandler(this._ucMedicationStatus_MandatoryFieldStatusChanged);
            // 
            // _lblMetformin
            // 
            resources.ApplyResources(this._lblMetformin, "_lblMetformin");
            this._lblMetformin.Name = "_lblMetformin";
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // _lblInsulinTreatment
            // 
            resources.ApplyResources(this._lblInsulinTreatment, "_lblInsulinTreatment");
            this._lblInsulinTreatment.Name = "_lblInsulinTreatment";
            // 
            // _lblOtherOralAntiDiabeticMedication
            // 
            resources.ApplyResources(this._lblOtherOralAntiDiabeticMedication, "_lblOtherOralAntiDiabeticMedication");
            this._lblOtherOralAntiDiabeticMedication.Name = "_lblOtherOralAntiDiabeticMedication";
            // 
            // _lblOtherAntihypertensiveMedication
            // 
            resources.ApplyResources(this._lblOtherAntihypertensiveMedication, "_lblOtherAntihypertensiveMedication");
            this._lblOtherAntihypertensiveMedication.Name = "_lblOtherAntihypertensiveMedication";
            // 
            // _pnlOtherAntihypertensiveMedication
            // 
            this._pnlOtherAntihypertensiveMedication.Controls.Add(this._optOtherAntihypertensiveMedicationNo);
            this._pnlOtherAntihypertensiveMedication.Controls.Add(this._optOtherAntihypertensiveMedicationYes);
            resources.ApplyResources(this._pnlOtherAntihypertensiveMedication, "_pnlOtherAntihypertensiveMedication");
            this._pnlOtherAntihypertensiveMedication.Name = "_pnlOtherAntihypertensiveMedication";
            // 
            // _optOtherAntihypertensiveMedicationNo
            // 
            resources.ApplyResources(this._optOtherAntihypertensiveMedicationNo, "_optOtherAntihypertensiveMedicationNo");
            this._optOtherAntihypertensiveMedicationNo.Name = "_optOtherAntihypertensiveMedicationNo";
            this._optOtherAntihypertensiveMedicationNo.TabStop = true;
            this._optOtherAntihypertensiveMedicationNo.UseVisualStyleBackColor = true;
            this._optOtherAntihypertensiveMedicationNo.CheckedChanged += new System.EventHandler(this._optOtherAntihypertensiveMedication_CheckedChanged);
            // 
            // _optOtherAntihypertensiveMedicationYes
            // 
            resources.ApplyResources(this._optOtherAntihypertensiveMedicationYes, "_optOtherAntihypertensiveMedicationYes");
            this._optOtherAntihypertensiveMedicationYes.Name = "_optOtherAntihypertensiveMedicationYes";
            this._optOtherAntihypertensiveMedicationYes.TabStop = true;
            this._optOtherAntihypertensiveMedicationYes.UseVisualStyleBackColor = true;
            this._optOtherAntihypertensiveMedicationYes.CheckedChanged += new System.EventHandler(this._optOtherAntihypertensiveMedication_CheckedChanged);
            // 
            // _lblGlibenclamid
            // 
            resources.ApplyResources(this._lblGlibenclamid, "_lblGlibenclamid");
            this._lblGlibenclamid.Name = "_lblGlibenclamid";
            // 
            // _pnlOtherOralAntiDiabeticMedication
            // 
            this._pnlOtherOralAntiDiabeticMedication.Controls.Add(this._optOtherOralAntiDiabeticMedicationNo);
            this._pnlOtherOralAntiDiabeticMedication.Controls.Add(this._optOtherOralAntiDiabeticMedicationYes);
            resources.ApplyResources(this._pnlOtherOralAntiDiabeticMedication, "_pnlOtherOralAntiDiabeticMedication");
            this._pnlOtherOralAntiDiabeticMedication.Name = "_pnlOtherOralAntiDiabeticMedication";
            // 
            // _optOtherOralAntiDiabeticMedicationNo
            // 
            resources.ApplyResources(this._optOtherOralAntiDiabeticMedicationNo, "_optOtherOralAntiDiabeticMedicationNo");
            this._optOtherOralAntiDiabeticMedicationNo.Name = "_optOtherOralAntiDiabeticMedicationNo";
            this._optOtherOralAntiDiabeticMedicationNo.TabStop = true;
            this._optOtherOralAntiDiabeticMedicationNo.UseVisualStyleBackColor = true;
            this._optOtherOralAntiDiabeticMedicationNo.CheckedChanged += new System.EventHandler(this._optOtherOralAntiDiabeticMedication_CheckedChanged);
            // 
            // _optOtherOralAntiDiabeticMedicationYes
            // 
            resources.ApplyResources(this._optOtherOralAntiDiabeticMedicationYes, "_optOtherOralAntiDiabeticMedicationYes");
            this._optOtherOralAntiDiabeticMedicationYes.Name = "_optOtherOralAntiDiabeticMedicationYes";
            this._optOtherOralAntiDiabeticMedicationYes.TabStop = true;
            this._optOtherOralAntiDiabeticMedicationYes.UseVisualStyleBackColor = true;
            this._optOtherOralAntiDiabeticMedicationYes.CheckedChanged += new System.EventHandler(this._optOtherOralAntiDiabeticMedication_CheckedChanged);
            // 
            // _ucGlibenclamid
            // 
            this._ucGlibenclamid.ContraIndicationVisible = true;
            resources.ApplyResources(this._ucGlibenclamid, "_ucGlibenclamid");
            this._ucGlibenclamid.MedicationStatus = null;
            this._ucGlibenclamid.Name = "_ucGlibenclamid";
            this._ucGlibenclamid.CheckStateChanged += new System.EventHandler(this._ucGlibenclamid_CheckStateChanged);
            this._ucGlibenclamid.MandatoryFieldStatusChanged += new System.EventHandler(this._ucMedicationStatus_MandatoryFieldStatusChanged);
            // 
            // _pnlInsulinTreatment
            // 
            this._pnlInsulinTreatment.Controls.Add(this._optInsulinTreatmentNo);
            this._pnlInsulinTreatment.Controls.Add(this._optInsulinTreatmentYes);
            resources.ApplyResources(this._pnlInsulinTreatment, "_pnlInsulinTreatment");
            this._pnlInsulinTreatment.Name = "_pnlInsulinTreatment";
            // 
            // _optInsulinTreatmentNo
            // 
            resources.ApplyResources(this._optInsulinTreatmentNo, "_optInsulinTreatmentNo");
            this._optInsulinTreatmentNo.Name = "_optInsulinTreatmentNo";
            this._optInsulinTreatmentNo.TabStop = true;
            this._optInsulinTreatmentNo.UseVisualStyleBackColor = true;
            this._optInsulinTreatmentNo.CheckedChanged += new System.EventHandler(this._optInsulinTreatment_CheckedChanged);
            // 
            // _optInsulinTreatmentYes
            // 
            resources.ApplyResources(this._optInsulinTreatmentYes, "_optInsulinTreatmentYes");
            this._optInsulinTreatmentYes.Name = "_optInsulinTreatmentYes";
            this._optInsulinTreatmentYes.TabStop = true;
            this._optInsulinTreatmentYes.UseVisualStyleBackColor = true;
            this._optInsulinTreatmentYes.CheckedChanged += new System.EventHandler(this._optInsulinTreatment_CheckedChanged);
            // 
            // _ucMetformin
            // 
            this._ucMetformin.ContraIndicationVisible = true;
            resources.ApplyResources(this._ucMetformin, "_ucMetformin");
            this._ucMetformin.MedicationStatus = null;
            this._ucMetformin.Name = "_ucMetformin";
            this._ucMetformin.CheckStateChanged += new System.EventHandler(this._ucMetformin_CheckStateChanged);
            this._ucMetformin.MandatoryFieldStatusChanged += new System.EventHandler(this._ucMedicationStatus_MandatoryFieldStatusChanged);
            // 
            // dmpDocumentationDiabetesBindingSource
            // 
            this.dmpDocumentationDiabetesBindingSource.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationDiabetes);
            // 
            // bindingSourceDmpDocument
            // 
            this.bindingSourceDmpDocument.DataSource = typeof(Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DmpDocumentationDocument);
            // 
            // MedicationDiabetesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbxMedicationDiabetes);
            this.Name = "MedicationDiabetesControl";
            this._gbxMedicationDiabetes.ResumeLayout(false);
            this._gbxMedicationDiabetes.PerformLayout();
            this.pnlDM1DM2.ResumeLayout(false);
            this.pnlDM1DM2.PerformLayout();
            this.pnlAdditionalOldMedication.ResumeLayout(false);
            this.pnlAdditionalOldMedication.PerformLayout();
            this.pnlDM2Only.ResumeLayout(false);
            this.pnlDM2Only.PerformLayout();
            this._pnlOtherAntihypertensiveMedication.ResumeLayout(false);
            this._pnlOtherAntihypertensiveMedication.PerformLayout();
            this._pnlOtherOralAntiDiabeticMedication.ResumeLayout(false);
            this._pnlOtherOralAntiDiabeticMedication.PerformLayout();
            this._pnlInsulinTreatment.ResumeLayout(false);
            this._pnlInsulinTreatment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dmpDocumentationDiabetesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDmpDocument)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox _gbxMedicationDiabetes;
        private System.Windows.Forms.Label _lblInsulinTreatment;
        private System.Windows.Forms.Label _lblOtherAntihypertensiveMedication;
        private System.Windows.Forms.Label _lblOtherOralAntiDiabeticMedication;
        private System.Windows.Forms.Label _lblMetformin;
        private System.Windows.Forms.Label _lblGlibenclamid;
        private System.Windows.Forms.Label _lblHmgCoaReductaseInhibitor;
        private System.Windows.Forms.Label _lblAceInhibitor;
        private System.Windows.Forms.Label _lblBetaBlocker;
        private System.Windows.Forms.Label _lblPlateletAggregationInhibitor;
        private System.Windows.Forms.BindingSource dmpDocumentationDiabetesBindingSource;
        private System.Windows.Forms.BindingSource bindingSourceDmpDocument;
        private DmpMedicationUC _ucGlibenclamid;
        private DmpMedicationUC _ucHmgCoaReductaseInhibitor;
        private DmpMedicationUC _ucAceInhibitor;
        private DmpMedicationUC _ucBetaBlocker;
        private DmpMedicationUC _ucPlateletAggregationInhibitor;
        private DmpMedicationUC _ucMetformin;
        private System.Windows.Forms.Panel _pnlInsulinTreatment;
        private DeselectableRadioButton _optInsulinTreatmentYes;
        private DeselectableRadioButton _optInsulinTreatmentNo;
        private System.Windows.Forms.Panel _pnlOtherAntihypertensiveMedication;
        private DeselectableRadioButton _optOtherAntihypertensiveMedicationNo;
        private DeselectableRadioButton _optOtherAntihypertensiveMedicationYes;
        private System.Windows.Forms.Panel _pnlOtherOralAntiDiabeticMedication;
        private DeselectableRadioButton _optOtherOralAntiDiabeticMedicationNo;
        private DeselectableRadioButton _optOtherOralAntiDiabeticMedicationYes;
        private DmpMedicationUC _ucThiaziddiuretika;
        private System.Windows.Forms.Label _lblThiaziddiuretika;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Panel pnlDM1DM2;
        private System.Windows.Forms.Panel pnlDM2Only;
        private System.Windows.Forms.Panel pnlAdditionalOldMedication;
        private System.Windows.Forms.Label _lblSGLT2_Inhibitor;
        private DmpMedicationUC _ucSGLT2_Inhibitor;
        private System.Windows.Forms.Label _lblGLP_1_Rezeptoragonist;
        private DmpMedicationUC _ucGLP_1_Rezeptoragonist;
    }
}
