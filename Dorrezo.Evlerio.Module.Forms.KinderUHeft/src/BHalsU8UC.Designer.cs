namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
public class BHalsU8UC : Mutterpass.UI.ErrorProviderControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.CheckBox _chU8BodyRhythmusstoerungen;
    private System.Windows.Forms.CheckBox _chU8BodyHerzgeraeusch;
    private System.Windows.Forms.CheckBox _chU8BodyStruma;
    private System.Windows.Forms.CheckBox _chU8BodyPulsdifferenz;
    private System.Windows.Forms.CheckBox _chU8BodyHerzspitzenstoss;
    internal System.Windows.Forms.BindingSource bindingSource1;

    public BHalsU8UC()
    {
        InitializeComponent();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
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
            this._chU8BodyRhythmusstoerungen = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU8BodyHerzgeraeusch = new System.Windows.Forms.CheckBox();
            this._chU8BodyStruma = new System.Windows.Forms.CheckBox();
            this._chU8BodyPulsdifferenz = new System.Windows.Forms.CheckBox();
            this._chU8BodyHerzspitzenstoss = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU8BodyRhythmusstoerungen
            // 
            this._chU8BodyRhythmusstoerungen.AutoSize = true;
            this._chU8BodyRhythmusstoerungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyRhythmusstoerungen", true));
            this._chU8BodyRhythmusstoerungen.Location = new System.Drawing.Point(0, 36);
            this._chU8BodyRhythmusstoerungen.Name = "_chU8BodyRhythmusstoerungen";
            this._chU8BodyRhythmusstoerungen.Size = new System.Drawing.Size(108, 17);
            this._chU8BodyRhythmusstoerungen.TabIndex = 2;
            this._chU8BodyRhythmusstoerungen.Text = "Rhythmusstörung";
            this._chU8BodyRhythmusstoerungen.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
            // 
            // _chU8BodyHerzgeraeusch
            // 
            this._chU8BodyHerzgeraeusch.AutoSize = true;
            this._chU8BodyHerzgeraeusch.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyHerzgeraeusch", true));
            this._chU8BodyHerzgeraeusch.Location = new System.Drawing.Point(0, 19);
            this._chU8BodyHerzgeraeusch.Name = "_chU8BodyHerzgeraeusch";
            this._chU8BodyHerzgeraeusch.Size = new System.Drawing.Size(148, 17);
            this._chU8BodyHerzgeraeusch.TabIndex = 1;
            this._chU8BodyHerzgeraeusch.Text = "lageunabh. Herzgeräusch";
            this._chU8BodyHerzgeraeusch.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyStruma
            // 
            this._chU8BodyStruma.AutoSize = true;
            this._chU8BodyStruma.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyStruma", true));
            this._chU8BodyStruma.Location = new System.Drawing.Point(0, 2);
            this._chU8BodyStruma.Name = "_chU8BodyStruma";
            this._chU8BodyStruma.Size = new System.Drawing.Size(59, 17);
            this._chU8BodyStruma.TabIndex = 0;
            this._chU8BodyStruma.Text = "Struma";
            this._chU8BodyStruma.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyPulsdifferenz
            // 
            this._chU8BodyPulsdifferenz.AutoSize = true;
            this._chU8BodyPulsdifferenz.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyPulsdifferenz", true));
            this._chU8BodyPulsdifferenz.Location = new System.Drawing.Point(0, 89);
            this._chU8BodyPulsdifferenz.Name = "_chU8BodyPulsdifferenz";
            this._chU8BodyPulsdifferenz.Size = new System.Drawing.Size(214, 17);
            this._chU8BodyPulsdifferenz.TabIndex = 4;
            this._chU8BodyPulsdifferenz.Text = "Pulsdiff. zwischen Arm- und Beinarterien";
            this._chU8BodyPulsdifferenz.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyHerzspitzenstoss
            // 
            this._chU8BodyHerzspitzenstoss.AutoSize = true;
            this._chU8BodyHerzspitzenstoss.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyHerzspitzenstoss", true));
            this._chU8BodyHerzspitzenstoss.Location = new System.Drawing.Point(0, 55);
            this._chU8BodyHerzspitzenstoss.Name = "_chU8BodyHerzspitzenstoss";
            this._chU8BodyHerzspitzenstoss.Size = new System.Drawing.Size(151, 30);
            this._chU8BodyHerzspitzenstoss.TabIndex = 3;
            this._chU8BodyHerzspitzenstoss.Text = "verlagerter oder hebender \r\nHerzspitzenstoß";
            this._chU8BodyHerzspitzenstoss.UseVisualStyleBackColor = true;
            // 
            // BHalsU8UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU8BodyPulsdifferenz);
            this.Controls.Add(this._chU8BodyHerzspitzenstoss);
            this.Controls.Add(this._chU8BodyRhythmusstoerungen);
            this.Controls.Add(this._chU8BodyHerzgeraeusch);
            this.Controls.Add(this._chU8BodyStruma);
            this.Name = "BHalsU8UC";
            this.Size = new System.Drawing.Size(210, 110);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
    }
    #endregion
}
}
