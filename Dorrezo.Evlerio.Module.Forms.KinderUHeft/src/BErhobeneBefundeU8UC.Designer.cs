namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
public class BErhobeneBefundeU8UC : Mutterpass.UI.ErrorProviderControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.CheckBox _chU8BodyUebergewicht;
    private System.Windows.Forms.CheckBox _chU8BodyUntergewicht;
    private System.Windows.Forms.CheckBox _chU8BodyDisproportion;
    private System.Windows.Forms.CheckBox _chU8BodyMinderwuchs;
    internal System.Windows.Forms.BindingSource bindingSource1;

    public BErhobeneBefundeU8UC()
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
            this._chU8BodyUebergewicht = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU8BodyUntergewicht = new System.Windows.Forms.CheckBox();
            this._chU8BodyDisproportion = new System.Windows.Forms.CheckBox();
            this._chU8BodyMinderwuchs = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU8BodyUebergewicht
            // 
            this._chU8BodyUebergewicht.AutoSize = true;
            this._chU8BodyUebergewicht.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyUebergewicht", true));
            this._chU8BodyUebergewicht.Location = new System.Drawing.Point(0, 17);
            this._chU8BodyUebergewicht.Name = "_chU8BodyUebergewicht";
            this._chU8BodyUebergewicht.Size = new System.Drawing.Size(86, 17);
            this._chU8BodyUebergewicht.TabIndex = 2;
            this._chU8BodyUebergewicht.Text = "Übergewicht";
            this._chU8BodyUebergewicht.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
            // 
            // _chU8BodyUntergewicht
            // 
            this._chU8BodyUntergewicht.AutoSize = true;
            this._chU8BodyUntergewicht.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyUntergewicht", true));
            this._chU8BodyUntergewicht.Location = new System.Drawing.Point(0, 0);
            this._chU8BodyUntergewicht.Name = "_chU8BodyUntergewicht";
            this._chU8BodyUntergewicht.Size = new System.Drawing.Size(89, 17);
            this._chU8BodyUntergewicht.TabIndex = 1;
            this._chU8BodyUntergewicht.Text = "Untergewicht";
            this._chU8BodyUntergewicht.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyDisproportion
            // 
            this._chU8BodyDisproportion.AutoSize = true;
            this._chU8BodyDisproportion.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyDisproportion", true));
            this._chU8BodyDisproportion.Location = new System.Drawing.Point(0, 51);
            this._chU8BodyDisproportion.Name = "_chU8BodyDisproportion";
            this._chU8BodyDisproportion.Size = new System.Drawing.Size(88, 17);
            this._chU8BodyDisproportion.TabIndex = 4;
            this._chU8BodyDisproportion.Text = "Disproportion";
            this._chU8BodyDisproportion.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyMinderwuchs
            // 
            this._chU8BodyMinderwuchs.AutoSize = true;
            this._chU8BodyMinderwuchs.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyMinderwuchs", true));
            this._chU8BodyMinderwuchs.Location = new System.Drawing.Point(0, 34);
            this._chU8BodyMinderwuchs.Name = "_chU8BodyMinderwuchs";
            this._chU8BodyMinderwuchs.Size = new System.Drawing.Size(89, 17);
            this._chU8BodyMinderwuchs.TabIndex = 3;
            this._chU8BodyMinderwuchs.Text = "Minderwuchs";
            this._chU8BodyMinderwuchs.UseVisualStyleBackColor = true;
            // 
            // BErhobeneBefundeU8UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU8BodyDisproportion);
            this.Controls.Add(this._chU8BodyMinderwuchs);
            this.Controls.Add(this._chU8BodyUebergewicht);
            this.Controls.Add(this._chU8BodyUntergewicht);
            this.Name = "BErhobeneBefundeU8UC";
            this.Size = new System.Drawing.Size(210, 70);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
    }
    #endregion
}
}
