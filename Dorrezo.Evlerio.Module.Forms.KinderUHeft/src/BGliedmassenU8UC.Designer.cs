namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
public class BGliedmassenU8UC : Mutterpass.UI.ErrorProviderControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.CheckBox _chU8BodyXBeineOderOBeine;
    internal System.Windows.Forms.BindingSource bindingSource1;

    public BGliedmassenU8UC()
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
            this._chU8BodyXBeineOderOBeine = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU8BodyXBeineOderOBeine
            // 
            this._chU8BodyXBeineOderOBeine.AutoSize = true;
            this._chU8BodyXBeineOderOBeine.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyXBeineOderOBeine", true));
            this._chU8BodyXBeineOderOBeine.Location = new System.Drawing.Point(0, 0);
            this._chU8BodyXBeineOderOBeine.Name = "_chU8BodyXBeineOderOBeine";
            this._chU8BodyXBeineOderOBeine.Size = new System.Drawing.Size(184, 30);
            this._chU8BodyXBeineOderOBeine.TabIndex = 0;
            this._chU8BodyXBeineOderOBeine.Text = "unphysiol. X-Beine oder O-Beine, \r\nFrage Schuhwerk richtig?";
            this._chU8BodyXBeineOderOBeine.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
            // 
            // BGliedmassenU8UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU8BodyXBeineOderOBeine);
            this.Name = "BGliedmassenU8UC";
            this.Size = new System.Drawing.Size(210, 32);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
    }
    #endregion
}
}
