namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation {
  partial class HypertoniaControl {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      this.SuspendLayout();
      // 
      // HypertoniaControl
      // 
      this.Name = "HypertoniaControl";
      this.ResumeLayout(false);
    }

    #endregion
  }
}
