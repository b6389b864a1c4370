namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation {
  partial class GeneralDataControl {
    private System.ComponentModel.IContainer components;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
    private Infragistics.Win.Misc.UltraLabel lblPatientStreet;
    private Infragistics.Win.Misc.UltraLabel lblPatientFirstName;
    private Infragistics.Win.Misc.UltraLabel lblPatientName;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpDocumentationDate;
    private Infragistics.Win.Misc.UltraLabel lblPatientDomicile;
    private Infragistics.Win.Misc.UltraLabel titleLable;
    private Infragistics.Win.Misc.UltraLabel ultraLabel6;
    private Infragistics.Win.Misc.UltraLabel ultraLabel8;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBGVCaseNumber;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private System.Windows.Forms.RadioButton rbWoman;
    private System.Windows.Forms.RadioButton rbMan;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbOwnInternetPc;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbABDM;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb14090;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSymptoms;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    private Infragistics.Win.Misc.UltraLabel ultraLabel4;

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralDataControl));
      this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
      this.dtpDocumentationDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      this.lblPatientDomicile = new Infragistics.Win.Misc.UltraLabel();
      this.lblPatientStreet = new Infragistics.Win.Misc.UltraLabel();
      this.lblPatientFirstName = new Infragistics.Win.Misc.UltraLabel();
      this.lblPatientName = new Infragistics.Win.Misc.UltraLabel();
      this.titleLable = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
      this.tbBGVCaseNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
      this.cbOwnInternetPc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.rbWoman = new System.Windows.Forms.RadioButton();
      this.rbMan = new System.Windows.Forms.RadioButton();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
      this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
      this.cbSymptoms = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbABDM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cb14090 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
      this.ultraGroupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dtpDocumentationDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbBGVCaseNumber)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
      this.ultraGroupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
      this.ultraGroupBox3.SuspendLayout();
      this.SuspendLayout();
      // 
      // ultraGroupBox1
      // 
      this.ultraGroupBox1.Controls.Add(this.dtpDocumentationDate);
      this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
      this.ultraGroupBox1.Controls.Add(this.lblPatientDomicile);
      this.ultraGroupBox1.Controls.Add(this.lblPatientStreet);
      this.ultraGroupBox1.Controls.Add(this.lblPatientFirstName);
      this.ultraGroupBox1.Controls.Add(this.lblPatientName);
      resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
      this.ultraGroupBox1.Name = "ultraGroupBox1";
      // 
      // dtpDocumentationDate
      // 
      this.dtpDocumentationDate.DateTime = new System.DateTime(0L);
      resources.ApplyResources(this.dtpDocumentationDate, "dtpDocumentationDate");
      this.dtpDocumentationDate.Name = "dtpDocumentationDate";
      this.dtpDocumentationDate.Value = new System.DateTime(0L);
      this.dtpDocumentationDate.ValueChanged += new System.EventHandler(this.OnDtpValueChanged);
      // 
      // ultraLabel3
      // 
      resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
      this.ultraLabel3.Name = "ultraLabel3";
      // 
      // lblPatientDomicile
      // 
      resources.ApplyResources(this.lblPatientDomicile, "lblPatientDomicile");
      this.lblPatientDomicile.Name = "lblPatientDomicile";
      // 
      // lblPatientStreet
      // 
      resources.ApplyResources(this.lblPatientStreet, "lblPatientStreet");
      this.lblPatientStreet.Name = "lblPatientStreet";
      // 
      // lblPatientFirstName
      // 
      resources.ApplyResources(this.lblPatientFirstName, "lblPatientFirstName");
      this.lblPatientFirstName.Name = "lblPatientFirstName";
      // 
      // lblPatientName
      // 
      resources.ApplyResources(this.lblPatientName, "lblPatientName");
      this.lblPatientName.Name = "lblPatientName";
      // 
      // titleLable
      // 
      resources.ApplyResources(this.titleLable, "titleLable");
      this.titleLable.Name = "titleLable";
      // 
      // ultraLabel6
      // 
      resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
      this.ultraLabel6.Name = "ultraLabel6";
      // 
      // ultraLabel8
      // 
      resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
      this.ultraLabel8.Name = "ultraLabel8";
      // 
      // tbBGVCaseNumber
      // 
      resources.ApplyResources(this.tbBGVCaseNumber, "tbBGVCaseNumber");
      this.tbBGVCaseNumber.Name = "tbBGVCaseNumber";
      // 
      // ultraGroupBox2
      // 
      this.ultraGroupBox2.Controls.Add(this.cbOwnInternetPc);
      this.ultraGroupBox2.Controls.Add(this.rbWoman);
      this.ultraGroupBox2.Controls.Add(this.rbMan);
      this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
      resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
      this.ultraGroupBox2.Name = "ultraGroupBox2";
      // 
      // cbOwnInternetPc
      // 
      this.cbOwnInternetPc.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      resources.ApplyResources(this.cbOwnInternetPc, "cbOwnInternetPc");
      this.cbOwnInternetPc.Name = "cbOwnInternetPc";
      // 
      // rbWoman
      // 
      resources.ApplyResources(this.rbWoman, "rbWoman");
      this.rbWoman.Name = "rbWoman";
      this.rbWoman.TabStop = true;
      this.rbWoman.UseVisualStyleBackColor = true;
      // 
      // rbMan
      // 
      resources.ApplyResources(this.rbMan, "rbMan");
      this.rbMan.Name = "rbMan";
      this.rbMan.TabStop = true;
      this.rbMan.UseVisualStyleBackColor = true;
      // 
      // ultraLabel1
      // 
      resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
      this.ultraLabel1.Name = "ultraLabel1";
      // 
      // ultraGroupBox3
      // 
      this.ultraGroupBox3.Controls.Add(this.ultraLabel4);
      this.ultraGroupBox3.Controls.Add(this.cbSymptoms);
      this.ultraGroupBox3.Controls.Add(this.cbABDM);
      this.ultraGroupBox3.Controls.Add(this.cb14090);
      this.ultraGroupBox3.Controls.Add(this.ultraLabel2);
      resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
      this.ultraGroupBox3.Name = "ultraGroupBox3";
      // 
      // ultraLabel4
      // 
      resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
      this.ultraLabel4.Name = "ultraLabel4";
      // 
      // cbSymptoms
      // 
      resources.ApplyResources(this.cbSymptoms, "cbSymptoms");
      this.cbSymptoms.Name = "cbSymptoms";
      // 
      // cbABDM
      // 
      resources.ApplyResources(this.cbABDM, "cbABDM");
      this.cbABDM.Name = "cbABDM";
      // 
      // cb14090
      // 
      resources.ApplyResources(this.cb14090, "cb14090");
      this.cb14090.Name = "cb14090";
      // 
      // ultraLabel2
      // 
      resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
      this.ultraLabel2.Name = "ultraLabel2";
      // 
      // GeneralDataControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ultraGroupBox3);
      this.Controls.Add(this.ultraGroupBox2);
      this.Controls.Add(this.tbBGVCaseNumber);
      this.Controls.Add(this.ultraLabel8);
      this.Controls.Add(this.ultraLabel6);
      this.Controls.Add(this.titleLable);
      this.Controls.Add(this.ultraGroupBox1);
      this.Name = "GeneralDataControl";
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
      this.ultraGroupBox1.ResumeLayout(false);
      this.ultraGroupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dtpDocumentationDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbBGVCaseNumber)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
      this.ultraGroupBox2.ResumeLayout(false);
      this.ultraGroupBox2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
      this.ultraGroupBox3.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
