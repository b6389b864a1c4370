namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation
{
    partial class EventsAndMedicationControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventsAndMedicationControl));
            this.cbRELaserTherapy = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbREBypassOp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbREPerku = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbRENone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbStationaryTreatment = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbAmbulantTreatment = new System.Windows.Forms.MaskedTextBox();
            this.tbStationaryTreatment = new System.Windows.Forms.MaskedTextBox();
            this.lbAmbulantTreatment = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbMedAddCosts = new System.Windows.Forms.MaskedTextBox();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.cbMedAddCosts = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbMedTrombo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbMedStatine = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbMedNone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbMedAntihyper = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbMedOad = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbRELaserTherapy
            // 
            resources.ApplyResources(this.cbRELaserTherapy, "cbRELaserTherapy");
            this.cbRELaserTherapy.Name = "cbRELaserTherapy";
            // 
            // cbREBypassOp
            // 
            resources.ApplyResources(this.cbREBypassOp, "cbREBypassOp");
            this.cbREBypassOp.Name = "cbREBypassOp";
            // 
            // cbREPerku
            // 
            resources.ApplyResources(this.cbREPerku, "cbREPerku");
            this.cbREPerku.Name = "cbREPerku";
            // 
            // cbRENone
            // 
            resources.ApplyResources(this.cbRENone, "cbRENone");
            this.cbRENone.Name = "cbRENone";
            this.cbRENone.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
            // 
            // lbStationaryTreatment
            // 
            resources.ApplyResources(this.lbStationaryTreatment, "lbStationaryTreatment");
            this.lbStationaryTreatment.Name = "lbStationaryTreatment";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.tbAmbulantTreatment);
            this.ultraGroupBox1.Controls.Add(this.tbStationaryTreatment);
            this.ultraGroupBox1.Controls.Add(this.lbAmbulantTreatment);
            this.ultraGroupBox1.Controls.Add(this.cbREBypassOp);
            this.ultraGroupBox1.Controls.Add(this.lbStationaryTreatment);
            this.ultraGroupBox1.Controls.Add(this.cbRENone);
            this.ultraGroupBox1.Controls.Add(this.cbREPerku);
            this.ultraGroupBox1.Controls.Add(this.cbRELaserTherapy);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.SupportThemes = false;
            // 
            // tbAmbulantTreatment
            // 
            resources.ApplyResources(this.tbAmbulantTreatment, "tbAmbulantTreatment");
            this.tbAmbulantTreatment.Name = "tbAmbulantTreatment";
            // 
            // tbStationaryTreatment
            // 
            resources.ApplyResources(this.tbStationaryTreatment, "tbStationaryTreatment");
            this.tbStationaryTreatment.Name = "tbStationaryTreatment";
            // 
            // lbAmbulantTreatment
            // 
            resources.ApplyResources(this.lbAmbulantTreatment, "lbAmbulantTreatment");
            this.lbAmbulantTreatment.Name = "lbAmbulantTreatment";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.tbMedAddCosts);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Controls.Add(this.cbMedAddCosts);
            this.ultraGroupBox2.Controls.Add(this.cbMedTrombo);
            this.ultraGroupBox2.Controls.Add(this.cbMedStatine);
            this.ultraGroupBox2.Controls.Add(this.cbMedNone);
            this.ultraGroupBox2.Controls.Add(this.cbMedAntihyper);
            this.ultraGroupBox2.Controls.Add(this.cbMedOad);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.SupportThemes = false;
            // 
            // tbMedAddCosts
            // 
            resources.ApplyResources(this.tbMedAddCosts, "tbMedAddCosts");
            this.tbMedAddCosts.Name = "tbMedAddCosts";
            this.tbMedAddCosts.Validated += new System.EventHandler(this.OnMiscCostValidated);
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // cbMedAddCosts
            // 
            resources.ApplyResources(this.cbMedAddCosts, "cbMedAddCosts");
            this.cbMedAddCosts.Name = "cbMedAddCosts";
            this.cbMedAddCosts.CheckedChanged += new System.EventHandler(this.OnMiscCostCheckedChanged);
            this.cbMedAddCosts.EnabledChanged += new System.EventHandler(this.OnMiscCostEnabledChanged);
            // 
            // cbMedTrombo
            // 
            resources.ApplyResources(this.cbMedTrombo, "cbMedTrombo");
            this.cbMedTrombo.Name = "cbMedTrombo";
            // 
            // cbMedStatine
            // 
            resources.ApplyResources(this.cbMedStatine, "cbMedStatine");
            this.cbMedStatine.Name = "cbMedStatine";
            // 
            // cbMedNone
            // 
            resources.ApplyResources(this.cbMedNone, "cbMedNone");
            this.cbMedNone.Name = "cbMedNone";
            this.cbMedNone.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
            // 
            // cbMedAntihyper
            // 
            resources.ApplyResources(this.cbMedAntihyper, "cbMedAntihyper");
            this.cbMedAntihyper.Name = "cbMedAntihyper";
            // 
            // cbMedOad
            // 
            resources.ApplyResources(this.cbMedOad, "cbMedOad");
            this.cbMedOad.Name = "cbMedOad";
            // 
            // EventsAndMedicationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "EventsAndMedicationControl";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRELaserTherapy;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbREBypassOp;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbREPerku;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRENone;
        private Infragistics.Win.Misc.UltraLabel lbStationaryTreatment;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMedAddCosts;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMedTrombo;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMedStatine;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMedNone;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMedAntihyper;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMedOad;
        private Infragistics.Win.Misc.UltraLabel lbAmbulantTreatment;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.MaskedTextBox tbMedAddCosts;
        private System.Windows.Forms.MaskedTextBox tbAmbulantTreatment;
        private System.Windows.Forms.MaskedTextBox tbStationaryTreatment;
    }
}
