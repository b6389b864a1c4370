namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
  partial class OpsSearchLocalisationDialog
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpsSearchLocalisationDialog));
      this.gb_sideLocalization = new System.Windows.Forms.GroupBox();
      this.rb_left = new System.Windows.Forms.RadioButton();
      this.rb_right = new System.Windows.Forms.RadioButton();
      this.rb_bothSides = new System.Windows.Forms.RadioButton();
      this.rb_none = new System.Windows.Forms.RadioButton();
      this.ContentPanel.SuspendLayout();
      this.gb_sideLocalization.SuspendLayout();
      this.SuspendLayout();
      // 
      // ContentPanel
      // 
      this.ContentPanel.Controls.Add(this.gb_sideLocalization);
      resources.ApplyResources(this.ContentPanel, "ContentPanel");
      // 
      // BtnPanel
      // 
      resources.ApplyResources(this.BtnPanel, "BtnPanel");
      // 
      // CancelBtn
      // 
      resources.ApplyResources(this.CancelBtn, "CancelBtn");
      // 
      // OkBtn
      // 
      resources.ApplyResources(this.OkBtn, "OkBtn");
      // 
      // gb_sideLocalization
      // 
      this.gb_sideLocalization.Controls.Add(this.rb_left);
      this.gb_sideLocalization.Controls.Add(this.rb_right);
      this.gb_sideLocalization.Controls.Add(this.rb_bothSides);
      this.gb_sideLocalization.Controls.Add(this.rb_none);
      resources.ApplyResources(this.gb_sideLocalization, "gb_sideLocalization");
      this.gb_sideLocalization.Name = "gb_sideLocalization";
      this.gb_sideLocalization.TabStop = false;
      // 
      // rb_left
      // 
      resources.ApplyResources(this.rb_left, "rb_left");
      this.rb_left.Name = "rb_left";
      this.rb_left.UseVisualStyleBackColor = true;
      // 
      // rb_right
      // 
      resources.ApplyResources(this.rb_right, "rb_right");
      this.rb_right.Name = "rb_right";
      this.rb_right.UseVisualStyleBackColor = true;
      // 
      // rb_bothSides
      // 
      resources.ApplyResources(this.rb_bothSides, "rb_bothSides");
      this.rb_bothSides.Name = "rb_bothSides";
      this.rb_bothSides.UseVisualStyleBackColor = true;
      // 
      // rb_none
      // 
      resources.ApplyResources(this.rb_none, "rb_none");
      this.rb_none.Checked = true;
      this.rb_none.Name = "rb_none";
      this.rb_none.TabStop = true;
      this.rb_none.UseVisualStyleBackColor = true;
      // 
      // OpsSearchLocalisationDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "OpsSearchLocalisationDialog";
      this.ContentPanel.ResumeLayout(false);
      this.gb_sideLocalization.ResumeLayout(false);
      this.gb_sideLocalization.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox gb_sideLocalization;
    private System.Windows.Forms.RadioButton rb_left;
    private System.Windows.Forms.RadioButton rb_right;
    private System.Windows.Forms.RadioButton rb_bothSides;
    private System.Windows.Forms.RadioButton rb_none;
  }
}
