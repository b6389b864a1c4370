namespace Dorrezo.Evlerio.Module.ExternalPrograms
{
  partial class ArribaOptionPage
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArribaOptionPage));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.textBoxInterval = new System.Windows.Forms.MaskedTextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.buttonOpenFileDialog = new System.Windows.Forms.Button();
      this.textBoxFileName = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.textBoxInterval);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.buttonOpenFileDialog);
      this.groupBox1.Controls.Add(this.textBoxFileName);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Location = new System.Drawing.Point(0, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(423, 84);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "arriba-Einstellungen";
      // 
      // textBoxInterval
      // 
      this.textBoxInterval.Location = new System.Drawing.Point(153, 53);
      this.textBoxInterval.Mask = "000";
      this.textBoxInterval.Name = "textBoxInterval";
      this.textBoxInterval.PromptChar = ' ';
      this.textBoxInterval.Size = new System.Drawing.Size(30, 20);
      this.textBoxInterval.TabIndex = 1;
      this.toolTip1.SetToolTip(this.textBoxInterval, "Aktivitätsintervall");
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(6, 56);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(141, 13);
      this.label2.TabIndex = 3;
      this.label2.Text = "Aktivitätsintervall in Minuten:";
      // 
      // buttonOpenFileDialog
      // 
      this.buttonOpenFileDialog.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonOpenFileDialog.BackgroundImage")));
      this.buttonOpenFileDialog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.buttonOpenFileDialog.Location = new System.Drawing.Point(391, 20);
      this.buttonOpenFileDialog.Name = "buttonOpenFileDialog";
      this.buttonOpenFileDialog.Size = new System.Drawing.Size(25, 23);
      this.buttonOpenFileDialog.TabIndex = 2;
      this.toolTip1.SetToolTip(this.buttonOpenFileDialog, "Dateiauswahl");
      this.buttonOpenFileDialog.UseVisualStyleBackColor = true;
      this.buttonOpenFileDialog.Click += new System.EventHandler(this.ButtonOpenFileDialog_Click);
      // 
      // textBoxFileName
      // 
      this.textBoxFileName.Location = new System.Drawing.Point(65, 22);
      this.textBoxFileName.Name = "textBoxFileName";
      this.textBoxFileName.ReadOnly = true;
      this.textBoxFileName.Size = new System.Drawing.Size(322, 20);
      this.textBoxFileName.TabIndex = 1;
      this.textBoxFileName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxFileName_KeyDown);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 25);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(56, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Dateipfad:";
      // 
      // ArribaOptionPage
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox1);
      this.Name = "ArribaOptionPage";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxFileName;
    private System.Windows.Forms.Button buttonOpenFileDialog;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.MaskedTextBox textBoxInterval;
  }
}
