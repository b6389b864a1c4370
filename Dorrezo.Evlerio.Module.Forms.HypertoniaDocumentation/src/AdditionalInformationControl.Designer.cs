namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation
{
   partial class AdditionalInformationControl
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdditionalInformationControl));
         this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
         this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
         this.tbFutureView = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
         this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
         this.tbIllness = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
         this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
         this.tbClarification = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
         this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
         this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
         this.panel1 = new System.Windows.Forms.Panel();
         this.rbDontGiveUpSmoking = new System.Windows.Forms.RadioButton();
         this.rbGiveUpSmoking = new System.Windows.Forms.RadioButton();
         this.rbSmokingNotSpecified = new System.Windows.Forms.RadioButton();
         this.rbDocIntervalHalfYear = new System.Windows.Forms.RadioButton();
         this.rbDocIntervalQuartal = new System.Windows.Forms.RadioButton();
         this.lbDocumentationInterval = new Infragistics.Win.Misc.UltraLabel();
         this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
         this.cbImproveBloodPressure = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.cbMaintainBloodpressure = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
         this.cbImproveMovement = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.cbMaintainMovement = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
         this.cbImproveAlimentation = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.cbMaintainAlimentation = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
         this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
         ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
         this.ultraGroupBox1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
         this.ultraGroupBox2.SuspendLayout();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // ultraGroupBox1
         // 
         this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
         this.ultraGroupBox1.Controls.Add(this.tbFutureView);
         this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
         this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
         this.ultraGroupBox1.Controls.Add(this.tbIllness);
         this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
         this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
         this.ultraGroupBox1.Controls.Add(this.tbClarification);
         this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
         resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
         this.ultraGroupBox1.Name = "ultraGroupBox1";
         this.ultraGroupBox1.SupportThemes = false;
         // 
         // ultraLabel5
         // 
         resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
         this.ultraLabel5.Name = "ultraLabel5";
         // 
         // tbFutureView
         // 
         this.tbFutureView.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UseSpecifiedMask;
         this.tbFutureView.InputMask = "99";
         resources.ApplyResources(this.tbFutureView, "tbFutureView");
         this.tbFutureView.Name = "tbFutureView";
         // 
         // ultraLabel6
         // 
         resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
         this.ultraLabel6.Name = "ultraLabel6";
         // 
         // ultraLabel3
         // 
         resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
         this.ultraLabel3.Name = "ultraLabel3";
         // 
         // tbIllness
         // 
         this.tbIllness.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UseSpecifiedMask;
         this.tbIllness.InputMask = "99";
         resources.ApplyResources(this.tbIllness, "tbIllness");
         this.tbIllness.Name = "tbIllness";
         // 
         // ultraLabel4
         // 
         resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
         this.ultraLabel4.Name = "ultraLabel4";
         // 
         // ultraLabel2
         // 
         resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
         this.ultraLabel2.Name = "ultraLabel2";
         // 
         // tbClarification
         // 
         this.tbClarification.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UseSpecifiedMask;
         this.tbClarification.InputMask = "99";
         resources.ApplyResources(this.tbClarification, "tbClarification");
         this.tbClarification.Name = "tbClarification";
         this.tbClarification.Validating += new System.ComponentModel.CancelEventHandler(this.OnInputValidating);
         // 
         // ultraLabel1
         // 
         resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
         this.ultraLabel1.Name = "ultraLabel1";
         // 
         // ultraGroupBox2
         // 
         this.ultraGroupBox2.Controls.Add(this.panel1);
         this.ultraGroupBox2.Controls.Add(this.rbDocIntervalHalfYear);
         this.ultraGroupBox2.Controls.Add(this.rbDocIntervalQuartal);
         this.ultraGroupBox2.Controls.Add(this.lbDocumentationInterval);
         this.ultraGroupBox2.Controls.Add(this.ultraLabel10);
         this.ultraGroupBox2.Controls.Add(this.cbImproveBloodPressure);
         this.ultraGroupBox2.Controls.Add(this.cbMaintainBloodpressure);
         this.ultraGroupBox2.Controls.Add(this.ultraLabel9);
         this.ultraGroupBox2.Controls.Add(this.cbImproveMovement);
         this.ultraGroupBox2.Controls.Add(this.cbMaintainMovement);
         this.ultraGroupBox2.Controls.Add(this.ultraLabel8);
         this.ultraGroupBox2.Controls.Add(this.cbImproveAlimentation);
         this.ultraGroupBox2.Controls.Add(this.cbMaintainAlimentation);
         this.ultraGroupBox2.Controls.Add(this.ultraLabel7);
         resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
         this.ultraGroupBox2.Name = "ultraGroupBox2";
         this.ultraGroupBox2.SupportThemes = false;
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.rbDontGiveUpSmoking);
         this.panel1.Controls.Add(this.rbGiveUpSmoking);
         this.panel1.Controls.Add(this.rbSmokingNotSpecified);
         resources.ApplyResources(this.panel1, "panel1");
         this.panel1.Name = "panel1";
         // 
         // rbDontGiveUpSmoking
         // 
         resources.ApplyResources(this.rbDontGiveUpSmoking, "rbDontGiveUpSmoking");
         this.rbDontGiveUpSmoking.Name = "rbDontGiveUpSmoking";
         this.rbDontGiveUpSmoking.TabStop = true;
         this.rbDontGiveUpSmoking.UseVisualStyleBackColor = true;
         this.rbDontGiveUpSmoking.CheckedChanged += new System.EventHandler(this.OnGiveupSmokingValueChanged);
         // 
         // rbGiveUpSmoking
         // 
         resources.ApplyResources(this.rbGiveUpSmoking, "rbGiveUpSmoking");
         this.rbGiveUpSmoking.Name = "rbGiveUpSmoking";
         this.rbGiveUpSmoking.TabStop = true;
         this.rbGiveUpSmoking.UseVisualStyleBackColor = true;
         this.rbGiveUpSmoking.CheckedChanged += new System.EventHandler(this.OnGiveupSmokingValueChanged);
         // 
         // rbSmokingNotSpecified
         // 
         resources.ApplyResources(this.rbSmokingNotSpecified, "rbSmokingNotSpecified");
         this.rbSmokingNotSpecified.Name = "rbSmokingNotSpecified";
         this.rbSmokingNotSpecified.TabStop = true;
         this.rbSmokingNotSpecified.UseVisualStyleBackColor = true;
         this.rbSmokingNotSpecified.CheckedChanged += new System.EventHandler(this.OnGiveupSmokingValueChanged);
         // 
         // rbDocIntervalHalfYear
         // 
         resources.ApplyResources(this.rbDocIntervalHalfYear, "rbDocIntervalHalfYear");
         this.rbDocIntervalHalfYear.Name = "rbDocIntervalHalfYear";
         this.rbDocIntervalHalfYear.TabStop = true;
         this.rbDocIntervalHalfYear.UseVisualStyleBackColor = true;
         this.rbDocIntervalHalfYear.CheckedChanged += new System.EventHandler(this.OnDocumentationIntervalChanged);
         // 
         // rbDocIntervalQuartal
         // 
         resources.ApplyResources(this.rbDocIntervalQuartal, "rbDocIntervalQuartal");
         this.rbDocIntervalQuartal.Name = "rbDocIntervalQuartal";
         this.rbDocIntervalQuartal.TabStop = true;
         this.rbDocIntervalQuartal.UseVisualStyleBackColor = true;
         this.rbDocIntervalQuartal.CheckedChanged += new System.EventHandler(this.OnDocumentationIntervalChanged);
         // 
         // lbDocumentationInterval
         // 
         resources.ApplyResources(this.lbDocumentationInterval, "lbDocumentationInterval");
         this.lbDocumentationInterval.Name = "lbDocumentationInterval";
         // 
         // ultraLabel10
         // 
         resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
         this.ultraLabel10.Name = "ultraLabel10";
         // 
         // cbImproveBloodPressure
         // 
         resources.ApplyResources(this.cbImproveBloodPressure, "cbImproveBloodPressure");
         this.cbImproveBloodPressure.Name = "cbImproveBloodPressure";
         // 
         // cbMaintainBloodpressure
         // 
         resources.ApplyResources(this.cbMaintainBloodpressure, "cbMaintainBloodpressure");
         this.cbMaintainBloodpressure.Name = "cbMaintainBloodpressure";
         // 
         // ultraLabel9
         // 
         resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
         this.ultraLabel9.Name = "ultraLabel9";
         // 
         // cbImproveMovement
         // 
         resources.ApplyResources(this.cbImproveMovement, "cbImproveMovement");
         this.cbImproveMovement.Name = "cbImproveMovement";
         // 
         // cbMaintainMovement
         // 
         resources.ApplyResources(this.cbMaintainMovement, "cbMaintainMovement");
         this.cbMaintainMovement.Name = "cbMaintainMovement";
         // 
         // ultraLabel8
         // 
         resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
         this.ultraLabel8.Name = "ultraLabel8";
         // 
         // cbImproveAlimentation
         // 
         resources.ApplyResources(this.cbImproveAlimentation, "cbImproveAlimentation");
         this.cbImproveAlimentation.Name = "cbImproveAlimentation";
         // 
         // cbMaintainAlimentation
         // 
         resources.ApplyResources(this.cbMaintainAlimentation, "cbMaintainAlimentation");
         this.cbMaintainAlimentation.Name = "cbMaintainAlimentation";
         // 
         // ultraLabel7
         // 
         resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
         this.ultraLabel7.Name = "ultraLabel7";
         // 
         // AdditionalInformationControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.ultraGroupBox2);
         this.Controls.Add(this.ultraGroupBox1);
         this.Name = "AdditionalInformationControl";
         ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
         this.ultraGroupBox1.ResumeLayout(false);
         this.ultraGroupBox1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
         this.ultraGroupBox2.ResumeLayout(false);
         this.ultraGroupBox2.PerformLayout();
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

      private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
      private Infragistics.Win.Misc.UltraLabel ultraLabel1;
      private Infragistics.Win.Misc.UltraLabel ultraLabel2;
      private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit tbClarification;
      private Infragistics.Win.Misc.UltraLabel ultraLabel5;
      private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit tbFutureView;
      private Infragistics.Win.Misc.UltraLabel ultraLabel6;
      private Infragistics.Win.Misc.UltraLabel ultraLabel3;
      private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit tbIllness;
      private Infragistics.Win.Misc.UltraLabel ultraLabel4;
      private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
      private Infragistics.Win.Misc.UltraLabel ultraLabel10;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbImproveBloodPressure;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMaintainBloodpressure;
      private Infragistics.Win.Misc.UltraLabel ultraLabel9;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbImproveMovement;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMaintainMovement;
      private Infragistics.Win.Misc.UltraLabel ultraLabel8;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbImproveAlimentation;
      private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMaintainAlimentation;
      private Infragistics.Win.Misc.UltraLabel ultraLabel7;
      private Infragistics.Win.Misc.UltraLabel lbDocumentationInterval;
      private System.Windows.Forms.RadioButton rbDocIntervalHalfYear;
      private System.Windows.Forms.RadioButton rbDocIntervalQuartal;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.RadioButton rbDontGiveUpSmoking;
      private System.Windows.Forms.RadioButton rbGiveUpSmoking;
      private System.Windows.Forms.RadioButton rbSmokingNotSpecified;
   }
}
