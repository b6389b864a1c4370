namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications
{
    partial class MedicationKhkControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicationKhkControl));
            this._gbxMedicationKhk = new System.Windows.Forms.GroupBox();
            this.pnlPreQ22021 = new System.Windows.Forms.Panel();
            this._ucHmgCoaReductaseInhibitorKhk = new DmpMedicationUC();
            this._lblOtherMedication = new System.Windows.Forms.Label();
            this._pnlOtherMedicationKhk = new System.Windows.Forms.Panel();
            this._optOtherMedicationNo = new DeselectableRadioButton();
            this._optOtherMedicationYes = new DeselectableRadioButton();
            this._lblHmgCoaReductaseInhibitor = new System.Windows.Forms.Label();
            this._ucAceInhibitorKhk = new DmpMedicationUC();
            this._ucBetaBlockerKhk = new DmpMedicationUC();
            this._ucPlateletAggregationInhibitorKhk = new DmpMedicationUC();
            this._lblAceInhibitor = new System.Windows.Forms.Label();
            this._lblBetaBlocker = new System.Windows.Forms.Label();
            this._lblPlateletAggregationInhibitor = new System.Windows.Forms.Label();
            this.bindingSourceDmpDocument = new System.Windows.Forms.BindingSource(this.components);
            this._pnlStatin = new System.Windows.Forms.Panel();
            this._btnShowStatinDosis = new System.Windows.Forms.Button();
            this._pnlStatinBegruendung = new System.Windows.Forms.Panel();
            this._rbAblehnungDurchPatienten = new System.Windows.Forms.RadioButton();
            this._rbKeineBegruendung = new System.Windows.Forms.RadioButton();
            this._rbKontraindikationHochdosis = new System.Windows.Forms.RadioButton();
            this._rbLDLZielwertErreicht = new System.Windows.Forms.RadioButton();
            this._rbAufdosierungsphase = new System.Windows.Forms.RadioButton();
            this._lblStatinBegruendung = new System.Windows.Forms.Label();
            this._pnlStatinStrategie = new System.Windows.Forms.Panel();
            this._rbStatinStrategieKeine = new System.Windows.Forms.RadioButton();
            this._rbStatinStrategieZielwert = new System.Windows.Forms.RadioButton();
            this._rbStatinStrategieHochdosis = new System.Windows.Forms.RadioButton();
            this._lblAktuelleTherapiestrategieStatin = new System.Windows.Forms.Label();
            this._pnlStatinDosis = new System.Windows.Forms.Panel();
            this._rbStatinDosisKein = new System.Windows.Forms.RadioButton();
            this._cbStatinKontraindikation = new System.Windows.Forms.CheckBox();
            this._rbStatinDosisNiedrig = new System.Windows.Forms.RadioButton();
            this._rbStatinDosisModerat = new System.Windows.Forms.RadioButton();
            this._rbStatinDosisHoch = new System.Windows.Forms.RadioButton();
            this._lblAktuelleStatinDosis = new System.Windows.Forms.Label();
            this.bindingSourceMedicationKhk = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._gbxMedicationKhk.SuspendLayout();
            this.pnlPreQ22021.SuspendLayout();
            this._pnlOtherMedicationKhk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDmpDocument)).BeginInit();
            this._pnlStatin.SuspendLayout();
            this._pnlStatinBegruendung.SuspendLayout();
            this._pnlStatinStrategie.SuspendLayout();
            this._pnlStatinDosis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceMedicationKhk)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbxMedicationKhk
            // 
            this._gbxMedicationKhk.Controls.Add(this.pnlPreQ22021);
            this._gbxMedicationKhk.Controls.Add(this._ucAceInhibitorKhk);
            this._gbxMedicationKhk.Controls.Add(this._ucBetaBlockerKhk);
            this._gbxMedicationKhk.Controls.Add(this._ucPlateletAggregationInhibitorKhk);
            this._gbxMedicationKhk.Controls.Add(this._lblAceInhibitor);
            this._gbxMedicationKhk.Controls.Add(this._lblBetaBlocker);
            this._gbxMedicationKhk.Controls.Add(this._lblPlateletAggregationInhibitor);
            resources.ApplyResources(this._gbxMedicationKhk, "_gbxMedicationKhk");
            this._gbxMedicationKhk.Name = "_gbxMedicationKhk";
            this._gbxMedicationKhk.TabStop = false;
            // 
            // pnlPreQ22021
            // 
            this.pnlPreQ22021.Controls.Add(this._ucHmgCoaReductaseInhibitorKhk);
            this.pnlPreQ22021.Controls.Add(this._lblOtherMedication);
            this.pnlPreQ22021.Controls.Add(this._pnlOtherMedicationKhk);
            this.pnlPreQ22021.Controls.Add(this._lblHmgCoaReductaseInhibitor);
            resources.ApplyResources(this.pnlPreQ22021, "pnlPreQ22021");
            this.pnlPreQ22021.Name = "pnlPreQ22021";
            // 
            // _ucHmgCoaReductaseInhibitorKhk
            // 
            this._ucHmgCoaReductaseInhibitorKhk.ContraIndicationVisible = true;
            resources.ApplyResources(this._ucHmgCoaReductaseInhibitorKhk, "_ucHmgCoaReductaseInhibitorKhk");
            this._ucHmgCoaReductaseInhibitorKhk.MedicationStatus = null;
            this._ucHmgCoaReductaseInhibitorKhk.Name = "_ucHmgCoaReductaseInhibitorKhk";
            this._ucHmgCoaReductaseInhibitorKhk.CheckStateChanged += new System.EventHandler(this._ucHmgCoaReductaseInhibitor_CheckStateChanged);
            this._ucHmgCoaReductaseInhibitorKhk.MandatoryFieldStatusChanged += new System.EventHandler(this._ucMedicationStatus_MandatoryFieldStatusChanged);
            // 
            // _lblOtherMedication
            // 
            resources.ApplyResources(this._lblOtherMedication, "_lblOtherMedication");
            this._lblOtherMedication.Name = "_lblOtherMedication";
            // 
            // _pnlOtherMedicationKhk
            // 
            this._pnlOtherMedicationKhk.Controls.Add(this._optOtherMedicationNo);
            this._pnlOtherMedicationKhk.Controls.Add(this._optOtherMedicationYes);
            resources.ApplyResources(this._pnlOtherMedicationKhk, "_pnlOtherMedicationKhk");
            this._pnlOtherMedicationKhk.Name = "_pnlOtherMedicationKhk";
            // 
            // _optOtherMedicationNo
            // 
            resources.ApplyResources(this._optOtherMedicationNo, "_optOtherMedicationNo");
            this._optOtherMedicationNo.Name = "_optOtherMedicationNo";
            this._optOtherMedicationNo.TabStop = true;
            this._optOtherMedicationNo.UseVisualStyleBackColor = true;
            this._optOtherMedicationNo.CheckedChanged += new System.EventHandler(this._optOtherMedication_CheckedChanged);
            // 
            // _optOtherMedicationYes
            // 
            resources.ApplyResources(this._optOtherMedicationYes, "_optOtherMedicationYes");
            this._optOtherMedicationYes.Name = "_optOtherMedicationYes";
            this._optOtherMedicationYes.TabStop = true;
            this._optOtherMedicationYes.UseVisualStyleBackColor = true;
            this._optOtherMedicationYes.CheckedChanged += new System.EventHandler(this._optOtherMedication_CheckedChanged);
            // 
            // _lblHmgCoaReductaseInhibitor
            // 
            resources.ApplyResources(this._lblHmgCoaReductaseInhibitor, "_lblHmgCoaReductaseInhibitor");
            this._lblHmgCoaReductaseInhibitor.Name = "_lblHmgCoaReductaseInhibitor";
            // 
            // _ucAceInhibitorKhk
            // 
            this._ucAceInhibitorKhk.ContraIndicationVisible = true;
            resources.ApplyResources(this._ucAceInhibitorKhk, "_ucAceInhibitorKhk");
            this._ucAceInhibitorKhk.MedicationStatus = null;
            this._ucAceInhibitorKhk.Name = "_ucAceInhibitorKhk";
            this._ucAceInhibitorKhk.CheckStateChanged += new System.EventHandler(this._ucAceInhibitor_CheckStateChanged);
            // 
            // _ucBetaBlockerKhk
            // 
            this._ucBetaBlockerKhk.ContraIndicationVisible = true;
            resources.ApplyResources(this._ucBetaBlockerKhk, "_ucBetaBlockerKhk");
            this._ucBetaBlockerKhk.MedicationStatus = null;
            this._ucBetaBlockerKhk.Name = "_ucBetaBlockerKhk";
            this._ucBetaBlockerKhk.CheckStateChanged += new System.EventHandler(this._ucBetaBlocker_CheckStateChanged);
            this._ucBetaBlockerKhk.MandatoryFieldStatusChanged += new System.EventHandler(this._ucMedicationStatus_MandatoryFieldStatusChanged);
            // 
            // _ucPlateletAggregationInhibitorKhk
            // 
            this._ucPlateletAggregationInhibitorKhk.ContraIndicationVisible = true;
            resources.ApplyResources(this._ucPlateletAggregationInhibitorKhk, "_ucPlateletAggregationInhibitorKhk");
            this._ucPlateletAggregationInhibitorKhk.MedicationStatus = null;
            this._ucPlateletAggregationInhibitorKhk.Name = "_ucPlateletAggregationInhibitorKhk";
            this._ucPlateletAggregationInhibitorKhk.CheckStateChanged += new System.EventHandler(this._ucPlateletAggregationInhibitor_CheckStateChanged);
            // 
            // _lblAceInhibitor
            // 
            resources.ApplyResources(this._lblAceInhibitor, "_lblAceInhibitor");
            this._lblAceInhibitor.Name = "_lblAceInhibitor";
            // 
            // _lblBetaBlocker
            // 
            resources.ApplyResources(this._lblBetaBlocker, "_lblBetaBlocker");
            this._lblBetaBlocker.Name = "_lblBetaBlocker";
            // 
            // _lblPlateletAggregationInhibitor
            // 
            resources.ApplyResources(this._lblPlateletAggregationInhibitor, "_lblPlateletAggregationInhibitor");
            this._lblPlateletAggregationInhibitor.Name = "_lblPlateletAggregationInhibitor";
            // 
            // bindingSourceDmpDocument
            // 
            this.bindingSourceDmpDocument.DataSource = typeof(DmpDocumentationDocument);
            // 
            // _pnlStatin
            // 
            this._pnlStatin.Controls.Add(this._btnShowStatinDosis);
            this._pnlStatin.Controls.Add(this._pnlStatinBegruendung);
            this._pnlStatin.Controls.Add(this._lblStatinBegruendung);
            this._pnlStatin.Controls.Add(this._pnlStatinStrategie);
            this._pnlStatin.Controls.Add(this._lblAktuelleTherapiestrategieStatin);
            this._pnlStatin.Controls.Add(this._pnlStatinDosis);
            this._pnlStatin.Controls.Add(this._lblAktuelleStatinDosis);
            resources.ApplyResources(this._pnlStatin, "_pnlStatin");
            this._pnlStatin.Name = "_pnlStatin";
            // 
            // _btnShowStatinDosis
            // 
            this._btnShowStatinDosis.BackColor = System.Drawing.Color.Transparent;
            this._btnShowStatinDosis.FlatAppearance.BorderSize = 0;
            this._btnShowStatinDosis.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._btnShowStatinDosis.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._btnShowStatinDosis, "_btnShowStatinDosis");
            this._btnShowStatinDosis.ForeColor = System.Drawing.Color.Transparent;
            this._btnShowStatinDosis.Image = SR.Informationen_16;
            this._btnShowStatinDosis.Name = "_btnShowStatinDosis";
            this._btnShowStatinDosis.UseVisualStyleBackColor = false;
            this._btnShowStatinDosis.Click += new System.EventHandler(this._btnShowStatinDosis_Click);
            // 
            // _pnlStatinBegruendung
            // 
            this._pnlStatinBegruendung.Controls.Add(this._rbAblehnungDurchPatienten);
            this._pnlStatinBegruendung.Controls.Add(this._rbKeineBegruendung);
            this._pnlStatinBegruendung.Controls.Add(this._rbKontraindikationHochdosis);
            this._pnlStatinBegruendung.Controls.Add(this._rbLDLZielwertErreicht);
            this._pnlStatinBegruendung.Controls.Add(this._rbAufdosierungsphase);
            resources.ApplyResources(this._pnlStatinBegruendung, "_pnlStatinBegruendung");
            this._pnlStatinBegruendung.Name = "_pnlStatinBegruendung";
            // 
            // _rbAblehnungDurchPatienten
            // 
            resources.ApplyResources(this._rbAblehnungDurchPatienten, "_rbAblehnungDurchPatienten");
            this._rbAblehnungDurchPatienten.Name = "_rbAblehnungDurchPatienten";
            this._rbAblehnungDurchPatienten.TabStop = true;
            this._rbAblehnungDurchPatienten.UseVisualStyleBackColor = true;
            this._rbAblehnungDurchPatienten.CheckedChanged += new System.EventHandler(this._rbStatinBegrunedung_CheckedChanged);
            // 
            // _rbKeineBegruendung
            // 
            resources.ApplyResources(this._rbKeineBegruendung, "_rbKeineBegruendung");
            this._rbKeineBegruendung.Name = "_rbKeineBegruendung";
            this._rbKeineBegruendung.TabStop = true;
            this._rbKeineBegruendung.UseVisualStyleBackColor = true;
            this._rbKeineBegruendung.CheckedChanged += new System.EventHandler(this._rbStatinBegrunedung_CheckedChanged);
            // 
            // _rbKontraindikationHochdosis
            // 
            resources.ApplyResources(this._rbKontraindikationHochdosis, "_rbKontraindikationHochdosis");
            this._rbKontraindikationHochdosis.Name = "_rbKontraindikationHochdosis";
            this._rbKontraindikationHochdosis.TabStop = true;
            this._rbKontraindikationHochdosis.UseVisualStyleBackColor = true;
            this._rbKontraindikationHochdosis.CheckedChanged += new System.EventHandler(this._rbStatinBegrunedung_CheckedChanged);
            // 
            // _rbLDLZielwertErreicht
            // 
            resources.ApplyResources(this._rbLDLZielwertErreicht, "_rbLDLZielwertErreicht");
            this._rbLDLZielwertErreicht.Name = "_rbLDLZielwertErreicht";
            this._rbLDLZielwertErreicht.TabStop = true;
            this._rbLDLZielwertErreicht.UseVisualStyleBackColor = true;
            this._rbLDLZielwertErreicht.CheckedChanged += new System.EventHandler(this._rbStatinBegrunedung_CheckedChanged);
            // 
            // _rbAufdosierungsphase
            // 
            resources.ApplyResources(this._rbAufdosierungsphase, "_rbAufdosierungsphase");
            this._rbAufdosierungsphase.Name = "_rbAufdosierungsphase";
            this._rbAufdosierungsphase.TabStop = true;
            this._rbAufdosierungsphase.UseVisualStyleBackColor = true;
            this._rbAufdosierungsphase.CheckedChanged += new System.EventHandler(this._rbStatinBegrunedung_CheckedChanged);
            // 
            // _lblStatinBegruendung
            // 
            resources.ApplyResources(this._lblStatinBegruendung, "_lblStatinBegruendung");
            this._lblStatinBegruendung.Name = "_lblStatinBegruendung";
            // 
            // _pnlStatinStrategie
            // 
            this._pnlStatinStrategie.Controls.Add(this._rbStatinStrategieKeine);
            this._pnlStatinStrategie.Controls.Add(this._rbStatinStrategieZielwert);
            this._pnlStatinStrategie.Controls.Add(this._rbStatinStrategieHochdosis);
            resources.ApplyResources(this._pnlStatinStrategie, "_pnlStatinStrategie");
            this._pnlStatinStrategie.Name = "_pnlStatinStrategie";
            // 
            // _rbStatinStrategieKeine
            // 
            resources.ApplyResources(this._rbStatinStrategieKeine, "_rbStatinStrategieKeine");
            this._rbStatinStrategieKeine.Name = "_rbStatinStrategieKeine";
            this._rbStatinStrategieKeine.TabStop = true;
            this._rbStatinStrategieKeine.UseVisualStyleBackColor = true;
            this._rbStatinStrategieKeine.CheckedChanged += new System.EventHandler(this._rbStatinStrategie_CheckedChanged);
            // 
            // _rbStatinStrategieZielwert
            // 
            resources.ApplyResources(this._rbStatinStrategieZielwert, "_rbStatinStrategieZielwert");
            this._rbStatinStrategieZielwert.Name = "_rbStatinStrategieZielwert";
            this._rbStatinStrategieZielwert.TabStop = true;
            this._rbStatinStrategieZielwert.UseVisualStyleBackColor = true;
            this._rbStatinStrategieZielwert.CheckedChanged += new System.EventHandler(this._rbStatinStrategie_CheckedChanged);
            // 
            // _rbStatinStrategieHochdosis
            // 
            resources.ApplyResources(this._rbStatinStrategieHochdosis, "_rbStatinStrategieHochdosis");
            this._rbStatinStrategieHochdosis.Name = "_rbStatinStrategieHochdosis";
            this._rbStatinStrategieHochdosis.TabStop = true;
            this._rbStatinStrategieHochdosis.UseVisualStyleBackColor = true;
            this._rbStatinStrategieHochdosis.CheckedChanged += new System.EventHandler(this._rbStatinStrategie_CheckedChanged);
            // 
            // _lblAktuelleTherapiestrategieStatin
            // 
            resources.ApplyResources(this._lblAktuelleTherapiestrategieStatin, "_lblAktuelleTherapiestrategieStatin");
            this._lblAktuelleTherapiestrategieStatin.Name = "_lblAktuelleTherapiestrategieStatin";
            // 
            // _pnlStatinDosis
            // 
            this._pnlStatinDosis.Controls.Add(this._rbStatinDosisKein);
            this._pnlStatinDosis.Controls.Add(this._cbStatinKontraindikation);
            this._pnlStatinDosis.Controls.Add(this._rbStatinDosisNiedrig);
            this._pnlStatinDosis.Controls.Add(this._rbStatinDosisModerat);
            this._pnlStatinDosis.Controls.Add(this._rbStatinDosisHoch);
            resources.ApplyResources(this._pnlStatinDosis, "_pnlStatinDosis");
            this._pnlStatinDosis.Name = "_pnlStatinDosis";
            // 
            // _rbStatinDosisKein
            // 
            resources.ApplyResources(this._rbStatinDosisKein, "_rbStatinDosisKein");
            this._rbStatinDosisKein.Name = "_rbStatinDosisKein";
            this._rbStatinDosisKein.TabStop = true;
            this._rbStatinDosisKein.UseVisualStyleBackColor = true;
            this._rbStatinDosisKein.CheckedChanged += new System.EventHandler(this._rbStatinDosis_CheckedChanged);
            // 
            // _cbStatinKontraindikation
            // 
            resources.ApplyResources(this._cbStatinKontraindikation, "_cbStatinKontraindikation");
            this._cbStatinKontraindikation.Name = "_cbStatinKontraindikation";
            this._cbStatinKontraindikation.UseVisualStyleBackColor = true;
            this._cbStatinKontraindikation.CheckedChanged += new System.EventHandler(this._cbStatinKontraindikation_CheckedChanged);
            // 
            // _rbStatinDosisNiedrig
            // 
            resources.ApplyResources(this._rbStatinDosisNiedrig, "_rbStatinDosisNiedrig");
            this._rbStatinDosisNiedrig.Name = "_rbStatinDosisNiedrig";
            this._rbStatinDosisNiedrig.TabStop = true;
            this._rbStatinDosisNiedrig.UseVisualStyleBackColor = true;
            this._rbStatinDosisNiedrig.CheckedChanged += new System.EventHandler(this._rbStatinDosis_CheckedChanged);
            // 
            // _rbStatinDosisModerat
            // 
            resources.ApplyResources(this._rbStatinDosisModerat, "_rbStatinDosisModerat");
            this._rbStatinDosisModerat.Name = "_rbStatinDosisModerat";
            this._rbStatinDosisModerat.TabStop = true;
            this._rbStatinDosisModerat.UseVisualStyleBackColor = true;
            this._rbStatinDosisModerat.CheckedChanged += new System.EventHandler(this._rbStatinDosis_CheckedChanged);
            // 
            // _rbStatinDosisHoch
            // 
            resources.ApplyResources(this._rbStatinDosisHoch, "_rbStatinDosisHoch");
            this._rbStatinDosisHoch.Name = "_rbStatinDosisHoch";
            this._rbStatinDosisHoch.TabStop = true;
            this._rbStatinDosisHoch.UseVisualStyleBackColor = true;
            this._rbStatinDosisHoch.CheckedChanged += new System.EventHandler(this._rbStatinDosis_CheckedChanged);
            // 
            // _lblAktuelleStatinDosis
            // 
            resources.ApplyResources(this._lblAktuelleStatinDosis, "_lblAktuelleStatinDosis");
            this._lblAktuelleStatinDosis.Name = "_lblAktuelleStatinDosis";
            // 
            // bindingSourceMedicationKhk
            // 
            this.bindingSourceMedicationKhk.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationKhk);
            // 
            // MedicationKhkControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlStatin);
            this.Controls.Add(this._gbxMedicationKhk);
            this.Name = "MedicationKhkControl";
            this._gbxMedicationKhk.ResumeLayout(false);
            this._gbxMedicationKhk.PerformLayout();
            this.pnlPreQ22021.ResumeLayout(false);
            this.pnlPreQ22021.PerformLayout();
            this._pnlOtherMedicationKhk.ResumeLayout(false);
            this._pnlOtherMedicationKhk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDmpDocument)).EndInit();
            this._pnlStatin.ResumeLayout(false);
            this._pnlStatin.PerformLayout();
            this._pnlStatinBegruendung.ResumeLayout(false);
            this._pnlStatinBegruendung.PerformLayout();
            this._pnlStatinStrategie.ResumeLayout(false);
            this._pnlStatinStrategie.PerformLayout();
            this._pnlStatinDosis.ResumeLayout(false);
            this._pnlStatinDosis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceMedicationKhk)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _gbxMedicationKhk;
        private System.Windows.Forms.Label _lblHmgCoaReductaseInhibitor;
        private System.Windows.Forms.Label _lblAceInhibitor;
        private System.Windows.Forms.Label _lblBetaBlocker;
        private System.Windows.Forms.Label _lblPlateletAggregationInhibitor;
        private System.Windows.Forms.Label _lblOtherMedication;
        private System.Windows.Forms.Panel _pnlOtherMedicationKhk;
        private DeselectableRadioButton _optOtherMedicationNo;
        private DeselectableRadioButton _optOtherMedicationYes;
        private System.Windows.Forms.BindingSource bindingSourceMedicationKhk;
        private System.Windows.Forms.BindingSource bindingSourceDmpDocument;
        private DmpMedicationUC _ucHmgCoaReductaseInhibitorKhk;
        private DmpMedicationUC _ucAceInhibitorKhk;
        private DmpMedicationUC _ucBetaBlockerKhk;
        private DmpMedicationUC _ucPlateletAggregationInhibitorKhk;
        private System.Windows.Forms.Panel pnlPreQ22021;
        private System.Windows.Forms.Panel _pnlStatin;
        private System.Windows.Forms.CheckBox _cbStatinKontraindikation;
        private System.Windows.Forms.RadioButton _rbStatinDosisKein;
        private System.Windows.Forms.RadioButton _rbStatinDosisNiedrig;
        private System.Windows.Forms.RadioButton _rbStatinDosisModerat;
        private System.Windows.Forms.RadioButton _rbStatinDosisHoch;
        private System.Windows.Forms.Label _lblAktuelleStatinDosis;
        private System.Windows.Forms.Panel _pnlStatinDosis;
        private System.Windows.Forms.Panel _pnlStatinStrategie;
        private System.Windows.Forms.RadioButton _rbStatinStrategieKeine;
        private System.Windows.Forms.RadioButton _rbStatinStrategieZielwert;
        private System.Windows.Forms.RadioButton _rbStatinStrategieHochdosis;
        private System.Windows.Forms.Label _lblAktuelleTherapiestrategieStatin;
        private System.Windows.Forms.Panel _pnlStatinBegruendung;
        private System.Windows.Forms.RadioButton _rbAblehnungDurchPatienten;
        private System.Windows.Forms.RadioButton _rbKeineBegruendung;
        private System.Windows.Forms.RadioButton _rbKontraindikationHochdosis;
        private System.Windows.Forms.RadioButton _rbLDLZielwertErreicht;
        private System.Windows.Forms.RadioButton _rbAufdosierungsphase;
        private System.Windows.Forms.Label _lblStatinBegruendung;
        private System.Windows.Forms.Button _btnShowStatinDosis;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
