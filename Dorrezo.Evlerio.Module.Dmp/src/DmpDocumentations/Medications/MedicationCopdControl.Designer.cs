namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications
{
    public partial class MedicationCopdControl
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicationCopdControl));
            this._grpMedicationCopd = new System.Windows.Forms.GroupBox();
            this._pnlCopdOtherMedication = new System.Windows.Forms.Panel();
            this._chkOtherMedicationsSystemicGlucocorticoids = new System.Windows.Forms.CheckBox();
            this._chkOtherMedicationsInhalativeGlucocorticoids = new System.Windows.Forms.CheckBox();
            this._chkOtherMedicationsOther = new System.Windows.Forms.CheckBox();
            this._chkOtherMedicationsTheophylline = new System.Windows.Forms.CheckBox();
            this._chkOtherMedicationsNone = new System.Windows.Forms.CheckBox();
            this._ucLongTimeAnticholinergics = new AsthmaCopdMedicationStatusUC();
            this._ucLongTimeSympathomimetics = new AsthmaCopdMedicationStatusUC();
            this._ucShortTimeSympathomimetics = new AsthmaCopdMedicationStatusUC();
            this._pnlCopdInhalationTechniqueReviewed = new System.Windows.Forms.Panel();
            this._optInhalationTechniqueReviewedNo = new DeselectableRadioButton();
            this._optInhalationTechniqueReviewedYes = new DeselectableRadioButton();
            this._lblInhalationTechniqueReviewed = new System.Windows.Forms.Label();
            this._lblOtherMedications = new System.Windows.Forms.Label();
            this._lblShortTimeSympathomimetics = new System.Windows.Forms.Label();
            this._lblLongTimeSympathomimetics = new System.Windows.Forms.Label();
            this._lblLongTimeAnticholinergics = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._grpMedicationCopd.SuspendLayout();
            this._pnlCopdOtherMedication.SuspendLayout();
            this._pnlCopdInhalationTechniqueReviewed.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grpMedicationCopd
            // 
            this._grpMedicationCopd.Controls.Add(this.label9);
            this._grpMedicationCopd.Controls.Add(this.label8);
            this._grpMedicationCopd.Controls.Add(this.label7);
            this._grpMedicationCopd.Controls.Add(this.label5);
            this._grpMedicationCopd.Controls.Add(this._pnlCopdOtherMedication);
            this._grpMedicationCopd.Controls.Add(this._ucLongTimeAnticholinergics);
            this._grpMedicationCopd.Controls.Add(this._ucLongTimeSympathomimetics);
            this._grpMedicationCopd.Controls.Add(this._ucShortTimeSympathomimetics);
            this._grpMedicationCopd.Controls.Add(this._pnlCopdInhalationTechniqueReviewed);
            this._grpMedicationCopd.Controls.Add(this._lblInhalationTechniqueReviewed);
            this._grpMedicationCopd.Controls.Add(this._lblOtherMedications);
            this._grpMedicationCopd.Controls.Add(this._lblShortTimeSympathomimetics);
            this._grpMedicationCopd.Controls.Add(this._lblLongTimeSympathomimetics);
            this._grpMedicationCopd.Controls.Add(this._lblLongTimeAnticholinergics);
            resources.ApplyResources(this._grpMedicationCopd, "_grpMedicationCopd");
            this._grpMedicationCopd.Name = "_grpMedicationCopd";
            this._grpMedicationCopd.TabStop = false;
            // 
            // _pnlCopdOtherMedication
            // 
            this._pnlCopdOtherMedication.Controls.Add(this._chkOtherMedicationsSystemicGlucocorticoids);
            this._pnlCopdOtherMedication.Controls.Add(this._chkOtherMedicationsInhalativeGlucocorticoids);
            this._pnlCopdOtherMedication.Controls.Add(this._chkOtherMedicationsOther);
            this._pnlCopdOtherMedication.Controls.Add(this._chkOtherMedicationsTheophylline);
            this._pnlCopdOtherMedication.Controls.Add(this._chkOtherMedicationsNone);
            resources.ApplyResources(this._pnlCopdOtherMedication, "_pnlCopdOtherMedication");
            this._pnlCopdOtherMedication.Name = "_pnlCopdOtherMedication";
            // 
            // _chkOtherMedicationsSystemicGlucocorticoids
            // 
            resources.ApplyResources(this._chkOtherMedicationsSystemicGlucocorticoids, "_chkOtherMedicationsSystemicGlucocorticoids");
            this._chkOtherMedicationsSystemicGlucocorticoids.Name = "_chkOtherMedicationsSystemicGlucocorticoids";
            this._chkOtherMedicationsSystemicGlucocorticoids.UseVisualStyleBackColor = true;
            this._chkOtherMedicationsSystemicGlucocorticoids.CheckStateChanged += new System.EventHandler(this._chkOtherMedication_CheckStateChanged);
            this._chkOtherMedicationsSystemicGlucocorticoids.CheckedChanged += new System.EventHandler(this._chkOtherMedication_CheckedChanged);
            // 
            // _chkOtherMedicationsInhalativeGlucocorticoids
            // 
            resources.ApplyResources(this._chkOtherMedicationsInhalativeGlucocorticoids, "_chkOtherMedicationsInhalativeGlucocorticoids");
            this._chkOtherMedicationsInhalativeGlucocorticoids.Name = "_chkOtherMedicationsInhalativeGlucocorticoids";
            this._chkOtherMedicationsInhalativeGlucocorticoids.UseVisualStyleBackColor = true;
            this._chkOtherMedicationsInhalativeGlucocorticoids.CheckStateChanged += new System.EventHandler(this._chkOtherMedication_CheckStateChanged);
            this._chkOtherMedicationsInhalativeGlucocorticoids.CheckedChanged += new System.EventHandler(this._chkOtherMedication_CheckedChanged);
            // 
            // _chkOtherMedicationsOther
            // 
            resources.ApplyResources(this._chkOtherMedicationsOther, "_chkOtherMedicationsOther");
            this._chkOtherMedicationsOther.Name = "_chkOtherMedicationsOther";
            this._chkOtherMedicationsOther.UseVisualStyleBackColor = true;
            this._chkOtherMedicationsOther.CheckStateChanged += new System.EventHandler(this._chkOtherMedication_CheckStateChanged);
            this._chkOtherMedicationsOther.CheckedChanged += new System.EventHandler(this._chkOtherMedication_CheckedChanged);
            // 
            // _chkOtherMedicationsTheophylline
            // 
            resources.ApplyResources(this._chkOtherMedicationsTheophylline, "_chkOtherMedicationsTheophylline");
            this._chkOtherMedicationsTheophylline.Name = "_chkOtherMedicationsTheophylline";
            this._chkOtherMedicationsTheophylline.UseVisualStyleBackColor = true;
            this._chkOtherMedicationsTheophylline.CheckStateChanged += new System.EventHandler(this._chkOtherMedication_CheckStateChanged);
            this._chkOtherMedicationsTheophylline.CheckedChanged += new System.EventHandler(this._chkOtherMedication_CheckedChanged);
            // 
            // _chkOtherMedicationsNone
            // 
            resources.ApplyResources(this._chkOtherMedicationsNone, "_chkOtherMedicationsNone");
            this._chkOtherMedicationsNone.Name = "_chkOtherMedicationsNone";
            this._chkOtherMedicationsNone.UseVisualStyleBackColor = true;
            this._chkOtherMedicationsNone.CheckStateChanged += new System.EventHandler(this._chkOtherMedication_CheckStateChanged);
            this._chkOtherMedicationsNone.CheckedChanged += new System.EventHandler(this._chkOtherMedication_CheckedChanged);
            // 
            // _ucLongTimeAnticholinergics
            // 
            this._ucLongTimeAnticholinergics.HeaderVisible = false;
            resources.ApplyResources(this._ucLongTimeAnticholinergics, "_ucLongTimeAnticholinergics");
            this._ucLongTimeAnticholinergics.MedicationStatus = null;
            this._ucLongTimeAnticholinergics.Name = "_ucLongTimeAnticholinergics";
            this._ucLongTimeAnticholinergics.CheckStateChanged += new System.EventHandler(this._ucLongTimeAnticholinergics_CheckStateChanged);
            // 
            // _ucLongTimeSympathomimetics
            // 
            this._ucLongTimeSympathomimetics.HeaderVisible = false;
            resources.ApplyResources(this._ucLongTimeSympathomimetics, "_ucLongTimeSympathomimetics");
            this._ucLongTimeSympathomimetics.MedicationStatus = null;
            this._ucLongTimeSympathomimetics.Name = "_ucLongTimeSympathomimetics";
            this._ucLongTimeSympathomimetics.CheckStateChanged += new System.EventHandler(this._ucLongTimeSympathomimetics_CheckStateChanged);
            // 
            // _ucShortTimeSympathomimetics
            // 
            this._ucShortTimeSympathomimetics.HeaderVisible = false;
            resources.ApplyResources(this._ucShortTimeSympathomimetics, "_ucShortTimeSympathomimetics");
            this._ucShortTimeSympathomimetics.MedicationStatus = null;
            this._ucShortTimeSympathomimetics.Name = "_ucShortTimeSympathomimetics";
            this._ucShortTimeSympathomimetics.CheckStateChanged += new System.EventHandler(this._ucShortTimeSympathomimetics_CheckStateChanged);
            // 
            // _pnlCopdInhalationTechniqueReviewed
            // 
            this._pnlCopdInhalationTechniqueReviewed.Controls.Add(this._optInhalationTechniqueReviewedNo);
            this._pnlCopdInhalationTechniqueReviewed.Controls.Add(this._optInhalationTechniqueReviewedYes);
            resources.ApplyResources(this._pnlCopdInhalationTechniqueReviewed, "_pnlCopdInhalationTechniqueReviewed");
            this._pnlCopdInhalationTechniqueReviewed.Name = "_pnlCopdInhalationTechniqueReviewed";
            // 
            // _optInhalationTechniqueReviewedNo
            // 
            resources.ApplyResources(this._optInhalationTechniqueReviewedNo, "_optInhalationTechniqueReviewedNo");
            this._optInhalationTechniqueReviewedNo.Name = "_optInhalationTechniqueReviewedNo";
            this._optInhalationTechniqueReviewedNo.TabStop = true;
            this._optInhalationTechniqueReviewedNo.UseVisualStyleBackColor = true;
            this._optInhalationTechniqueReviewedNo.CheckedChanged += new System.EventHandler(this._optInhalationTechniqueReviewed_CheckedChanged);
            // 
            // _optInhalationTechniqueReviewedYes
            // 
            resources.ApplyResources(this._optInhalationTechniqueReviewedYes, "_optInhalationTechniqueReviewedYes");
            this._optInhalationTechniqueReviewedYes.Name = "_optInhalationTechniqueReviewedYes";
            this._optInhalationTechniqueReviewedYes.TabStop = true;
            this._optInhalationTechniqueReviewedYes.UseVisualStyleBackColor = true;
            this._optInhalationTechniqueReviewedYes.CheckedChanged += new System.EventHandler(this._optInhalationTechniqueReviewed_CheckedChanged);
            // 
            // _lblInhalationTechniqueReviewed
            // 
            resources.ApplyResources(this._lblInhalationTechniqueReviewed, "_lblInhalationTechniqueReviewed");
            this._lblInhalationTechniqueReviewed.Name = "_lblInhalationTechniqueReviewed";
            // 
            // _lblOtherMedications
            // 
            resources.ApplyResources(this._lblOtherMedications, "_lblOtherMedications");
            this._lblOtherMedications.Name = "_lblOtherMedications";
            // 
            // _lblShortTimeSympathomimetics
            // 
            resources.ApplyResources(this._lblShortTimeSympathomimetics, "_lblShortTimeSympathomimetics");
            this._lblShortTimeSympathomimetics.Name = "_lblShortTimeSympathomimetics";
            // 
            // _lblLongTimeSympathomimetics
            // 
            resources.ApplyResources(this._lblLongTimeSympathomimetics, "_lblLongTimeSympathomimetics");
            this._lblLongTimeSympathomimetics.Name = "_lblLongTimeSympathomimetics";
            // 
            // _lblLongTimeAnticholinergics
            // 
            resources.ApplyResources(this._lblLongTimeAnticholinergics, "_lblLongTimeAnticholinergics");
            this._lblLongTimeAnticholinergics.Name = "_lblLongTimeAnticholinergics";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // MedicationCopdControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grpMedicationCopd);
            this.Name = "MedicationCopdControl";
            this._grpMedicationCopd.ResumeLayout(false);
            this._grpMedicationCopd.PerformLayout();
            this._pnlCopdOtherMedication.ResumeLayout(false);
            this._pnlCopdOtherMedication.PerformLayout();
            this._pnlCopdInhalationTechniqueReviewed.ResumeLayout(false);
            this._pnlCopdInhalationTechniqueReviewed.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox _grpMedicationCopd;
        private System.Windows.Forms.Panel _pnlCopdInhalationTechniqueReviewed;
        private DeselectableRadioButton _optInhalationTechniqueReviewedNo;
        private DeselectableRadioButton _optInhalationTechniqueReviewedYes;
        private System.Windows.Forms.Label _lblInhalationTechniqueReviewed;
        private System.Windows.Forms.Label _lblOtherMedications;
        private System.Windows.Forms.Label _lblShortTimeSympathomimetics;
        private System.Windows.Forms.Label _lblLongTimeSympathomimetics;
        private System.Windows.Forms.Label _lblLongTimeAnticholinergics;
        private AsthmaCopdMedicationStatusUC _ucLongTimeAnticholinergics;
        private AsthmaCopdMedicationStatusUC _ucLongTimeSympathomimetics;
        private AsthmaCopdMedicationStatusUC _ucShortTimeSympathomimetics;
        private System.Windows.Forms.Panel _pnlCopdOtherMedication;
        private System.Windows.Forms.CheckBox _chkOtherMedicationsSystemicGlucocorticoids;
        private System.Windows.Forms.CheckBox _chkOtherMedicationsInhalativeGlucocorticoids;
        private System.Windows.Forms.CheckBox _chkOtherMedicationsOther;
        private System.Windows.Forms.CheckBox _chkOtherMedicationsTheophylline;
        private System.Windows.Forms.CheckBox _chkOtherMedicationsNone;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
    }
}
