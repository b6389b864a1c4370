namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications
{
    partial class MedicationAsthmaControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicationAsthmaControl));
            this.grpMedicationAsthma = new System.Windows.Forms.GroupBox();
            this.tlpCheckboxes = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._ucSystemicGlucocorticoids = new AsthmaCopdMedicationStatusUC();
            this._ucSympathomimetics = new AsthmaCopdMedicationStatusUC();
            this._lblInhalativeGlucocorticoids = new System.Windows.Forms.Label();
            this._ucInhalativeSympathomimetics = new AsthmaCopdMedicationStatusUC();
            this._lblSystemicGlucocorticoids = new System.Windows.Forms.Label();
            this._lblInhalativeSympathomimetics = new System.Windows.Forms.Label();
            this._lblSympathomimetics = new System.Windows.Forms.Label();
            this._ucInhalativeGlucocorticosteroids = new AsthmaCopdMedicationStatusUC();
            this._pnlAsthmaOtherMedication = new System.Windows.Forms.Panel();
            this._chkOtherAsthmaspecificMedicationOther = new System.Windows.Forms.CheckBox();
            this._chkOtherAsthmaspecificMedication = new System.Windows.Forms.CheckBox();
            this._chkOtherAsthmaspecificMedicationNo = new System.Windows.Forms.CheckBox();
            this._pnlAsthmaInhalationTechniqueReviewed = new System.Windows.Forms.Panel();
            this._optInhalationTechniqueReviewedNo = new DeselectableRadioButton();
            this._optInhalationTechniqueReviewedYes = new DeselectableRadioButton();
            this._lblInhalationTechniqueReviewed = new System.Windows.Forms.Label();
            this._lblOtherAsthmaspecificMedication = new System.Windows.Forms.Label();
            this.grpMedicationAsthma.SuspendLayout();
            this.tlpCheckboxes.SuspendLayout();
            this.panel1.SuspendLayout();
            this._pnlAsthmaOtherMedication.SuspendLayout();
            this._pnlAsthmaInhalationTechniqueReviewed.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMedicationAsthma
            // 
            this.grpMedicationAsthma.Controls.Add(this.tlpCheckboxes);
            this.grpMedicationAsthma.Controls.Add(this._pnlAsthmaOtherMedication);
            this.grpMedicationAsthma.Controls.Add(this._pnlAsthmaInhalationTechniqueReviewed);
            this.grpMedicationAsthma.Controls.Add(this._lblInhalationTechniqueReviewed);
            this.grpMedicationAsthma.Controls.Add(this._lblOtherAsthmaspecificMedication);
            resources.ApplyResources(this.grpMedicationAsthma, "grpMedicationAsthma");
            this.grpMedicationAsthma.Name = "grpMedicationAsthma";
            this.grpMedicationAsthma.TabStop = false;
            // 
            // tlpCheckboxes
            // 
            resources.ApplyResources(this.tlpCheckboxes, "tlpCheckboxes");
            this.tlpCheckboxes.Controls.Add(this.panel1, 1, 0);
            this.tlpCheckboxes.Controls.Add(this._ucSystemicGlucocorticoids, 1, 2);
            this.tlpCheckboxes.Controls.Add(this._ucSympathomimetics, 1, 4);
            this.tlpCheckboxes.Controls.Add(this._lblInhalativeGlucocorticoids, 0, 1);
            this.tlpCheckboxes.Controls.Add(this._ucInhalativeSympathomimetics, 1, 3);
            this.tlpCheckboxes.Controls.Add(this._lblSystemicGlucocorticoids, 0, 2);
            this.tlpCheckboxes.Controls.Add(this._lblInhalativeSympathomimetics, 0, 3);
            this.tlpCheckboxes.Controls.Add(this._lblSympathomimetics, 0, 4);
            this.tlpCheckboxes.Controls.Add(this._ucInhalativeGlucocorticosteroids, 1, 1);
            this.tlpCheckboxes.Name = "tlpCheckboxes";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Name = "panel1";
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
            // _ucSystemicGlucocorticoids
            // 
            this._ucSystemicGlucocorticoids.HeaderVisible = false;
            resources.ApplyResources(this._ucSystemicGlucocorticoids, "_ucSystemicGlucocorticoids");
            this._ucSystemicGlucocorticoids.MedicationStatus = null;
            this._ucSystemicGlucocorticoids.Name = "_ucSystemicGlucocorticoids";
            this._ucSystemicGlucocorticoids.CheckStateChanged += new System.EventHandler(this._ucSystemicGlucocorticoids_CheckStateChanged);
            // 
            // _ucSympathomimetics
            // 
            this._ucSympathomimetics.HeaderVisible = false;
            resources.ApplyResources(this._ucSympathomimetics, "_ucSympathomimetics");
            this._ucSympathomimetics.MedicationStatus = null;
            this._ucSympathomimetics.Name = "_ucSympathomimetics";
            this._ucSympathomimetics.CheckStateChanged += new System.EventHandler(this._ucSympathomimetics_CheckStateChanged);
            // 
            // _lblInhalativeGlucocorticoids
            // 
            resources.ApplyResources(this._lblInhalativeGlucocorticoids, "_lblInhalativeGlucocorticoids");
            this._lblInhalativeGlucocorticoids.Name = "_lblInhalativeGlucocorticoids";
            // 
            // _ucInhalativeSympathomimetics
            // 
            this._ucInhalativeSympathomimetics.HeaderVisible = false;
            resources.ApplyResources(this._ucInhalativeSympathomimetics, "_ucInhalativeSympathomimetics");
            this._ucInhalativeSympathomimetics.MedicationStatus = null;
            this._ucInhalativeSympathomimetics.Name = "_ucInhalativeSympathomimetics";
            this._ucInhalativeSympathomimetics.CheckStateChanged += new System.EventHandler(this._ucInhalativeSympathomimetics_CheckStateChanged);
            // 
            // _lblSystemicGlucocorticoids
            // 
            resources.ApplyResources(this._lblSystemicGlucocorticoids, "_lblSystemicGlucocorticoids");
            this._lblSystemicGlucocorticoids.Name = "_lblSystemicGlucocorticoids";
            // 
            // _lblInhalativeSympathomimetics
            // 
            resources.ApplyResources(this._lblInhalativeSympathomimetics, "_lblInhalativeSympathomimetics");
            this._lblInhalativeSympathomimetics.Name = "_lblInhalativeSympathomimetics";
            // 
            // _lblSympathomimetics
            // 
            resources.ApplyResources(this._lblSympathomimetics, "_lblSympathomimetics");
            this._lblSympathomimetics.Name = "_lblSympathomimetics";
            // 
            // _ucInhalativeGlucocorticosteroids
            // 
            this._ucInhalativeGlucocorticosteroids.HeaderVisible = false;
            resources.ApplyResources(this._ucInhalativeGlucocorticosteroids, "_ucInhalativeGlucocorticosteroids");
            this._ucInhalativeGlucocorticosteroids.MedicationStatus = null;
            this._ucInhalativeGlucocorticosteroids.Name = "_ucInhalativeGlucocorticosteroids";
            this._ucInhalativeGlucocorticosteroids.CheckStateChanged += new System.EventHandler(this._ucInhalativeGlucocorticosteroids_CheckStateChanged);
            // 
            // _pnlAsthmaOtherMedication
            // 
            resources.ApplyResources(this._pnlAsthmaOtherMedication, "_pnlAsthmaOtherMedication");
            this._pnlAsthmaOtherMedication.Controls.Add(this._chkOtherAsthmaspecificMedicationOther);
            this._pnlAsthmaOtherMedication.Controls.Add(this._chkOtherAsthmaspecificMedication);
            this._pnlAsthmaOtherMedication.Controls.Add(this._chkOtherAsthmaspecificMedicationNo);
            this._pnlAsthmaOtherMedication.Name = "_pnlAsthmaOtherMedication";
            // 
            // _chkOtherAsthmaspecificMedicationOther
            // 
            resources.ApplyResources(this._chkOtherAsthmaspecificMedicationOther, "_chkOtherAsthmaspecificMedicationOther");
            this._chkOtherAsthmaspecificMedicationOther.Name = "_chkOtherAsthmaspecificMedicationOther";
            this._chkOtherAsthmaspecificMedicationOther.UseVisualStyleBackColor = true;
            this._chkOtherAsthmaspecificMedicationOther.CheckedChanged += new System.EventHandler(this._chkOtherAsthmaspecificMedication_CheckedChanged);
            this._chkOtherAsthmaspecificMedicationOther.CheckStateChanged += new System.EventHandler(this._chkOtherAsthmaspecificMedication_CheckStateChanged);
            // 
            // _chkOtherAsthmaspecificMedication
            // 
            resources.ApplyResources(this._chkOtherAsthmaspecificMedication, "_chkOtherAsthmaspecificMedication");
            this._chkOtherAsthmaspecificMedication.Name = "_chkOtherAsthmaspecificMedication";
            this._chkOtherAsthmaspecificMedication.UseVisualStyleBackColor = true;
            this._chkOtherAsthmaspecificMedication.CheckedChanged += new System.EventHandler(this._chkOtherAsthmaspecificMedication_CheckedChanged);
            this._chkOtherAsthmaspecificMedication.CheckStateChanged += new System.EventHandler(this._chkOtherAsthmaspecificMedication_CheckStateChanged);
            // 
            // _chkOtherAsthmaspecificMedicationNo
            // 
            resources.ApplyResources(this._chkOtherAsthmaspecificMedicationNo, "_chkOtherAsthmaspecificMedicationNo");
            this._chkOtherAsthmaspecificMedicationNo.Name = "_chkOtherAsthmaspecificMedicationNo";
            this._chkOtherAsthmaspecificMedicationNo.UseVisualStyleBackColor = true;
            this._chkOtherAsthmaspecificMedicationNo.CheckedChanged += new System.EventHandler(this._chkOtherAsthmaspecificMedication_CheckedChanged);
            this._chkOtherAsthmaspecificMedicationNo.CheckStateChanged += new System.EventHandler(this._chkOtherAsthmaspecificMedication_CheckStateChanged);
            // 
            // _pnlAsthmaInhalationTechniqueReviewed
            // 
            this._pnlAsthmaInhalationTechniqueReviewed.Controls.Add(this._optInhalationTechniqueReviewedNo);
            this._pnlAsthmaInhalationTechniqueReviewed.Controls.Add(this._optInhalationTechniqueReviewedYes);
            resources.ApplyResources(this._pnlAsthmaInhalationTechniqueReviewed, "_pnlAsthmaInhalationTechniqueReviewed");
            this._pnlAsthmaInhalationTechniqueReviewed.Name = "_pnlAsthmaInhalationTechniqueReviewed";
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
            // _lblOtherAsthmaspecificMedication
            // 
            resources.ApplyResources(this._lblOtherAsthmaspecificMedication, "_lblOtherAsthmaspecificMedication");
            this._lblOtherAsthmaspecificMedication.Name = "_lblOtherAsthmaspecificMedication";
            // 
            // MedicationAsthmaControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpMedicationAsthma);
            this.Name = "MedicationAsthmaControl";
            this.grpMedicationAsthma.ResumeLayout(false);
            this.grpMedicationAsthma.PerformLayout();
            this.tlpCheckboxes.ResumeLayout(false);
            this.tlpCheckboxes.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this._pnlAsthmaOtherMedication.ResumeLayout(false);
            this._pnlAsthmaOtherMedication.PerformLayout();
            this._pnlAsthmaInhalationTechniqueReviewed.ResumeLayout(false);
            this._pnlAsthmaInhalationTechniqueReviewed.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpMedicationAsthma;
        private System.Windows.Forms.Label _lblInhalativeGlucocorticoids;
        private System.Windows.Forms.Label _lblSympathomimetics;
        private System.Windows.Forms.Label _lblOtherAsthmaspecificMedication;
        private System.Windows.Forms.Label _lblInhalationTechniqueReviewed;
        private System.Windows.Forms.Label _lblInhalativeSympathomimetics;
        private System.Windows.Forms.Panel _pnlAsthmaInhalationTechniqueReviewed;
        private DeselectableRadioButton _optInhalationTechniqueReviewedNo;
        private DeselectableRadioButton _optInhalationTechniqueReviewedYes;
        private AsthmaCopdMedicationStatusUC _ucSympathomimetics;
        private AsthmaCopdMedicationStatusUC _ucInhalativeSympathomimetics;
        private AsthmaCopdMedicationStatusUC _ucInhalativeGlucocorticosteroids;
        private System.Windows.Forms.Panel _pnlAsthmaOtherMedication;
        private System.Windows.Forms.CheckBox _chkOtherAsthmaspecificMedicationOther;
        private System.Windows.Forms.CheckBox _chkOtherAsthmaspecificMedication;
        private System.Windows.Forms.CheckBox _chkOtherAsthmaspecificMedicationNo;
        private AsthmaCopdMedicationStatusUC _ucSystemicGlucocorticoids;
        private System.Windows.Forms.Label _lblSystemicGlucocorticoids;
        private System.Windows.Forms.TableLayoutPanel tlpCheckboxes;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
    }
}
