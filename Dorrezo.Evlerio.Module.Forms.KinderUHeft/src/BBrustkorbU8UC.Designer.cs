namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
public class BBrustkorbU8UC : Mutterpass.UI.ErrorProviderControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.CheckBox _chU8BodyFehlbildungOderFehlhaltung;
    internal System.Windows.Forms.BindingSource bindingSource1;

    public BBrustkorbU8UC()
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
            this._chU8BodyFehlbildungOderFehlhaltung = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU8BodyFehlbildungOderFehlhaltung
            // 
            this._chU8BodyFehlbildungOderFehlhaltung.AutoSize = true;
            this._chU8BodyFehlbildungOderFehlhaltung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyFehlbildungOderFehlhaltung", true));
            this._chU8BodyFehlbildungOderFehlhaltung.Location = new System.Drawing.Point(0, 0);
            this._chU8BodyFehlbildungOderFehlhaltung.Name = "_chU8BodyFehlbildungOderFehlhaltung";
            this._chU8BodyFehlbildungOderFehlhaltung.Size = new System.Drawing.Size(162, 17);
            this._chU8BodyFehlbildungOderFehlhaltung.TabIndex = 0;
            this._chU8BodyFehlbildungOderFehlhaltung.Text = "Fehlbildung oder Fehlhaltung";
            this._chU8BodyFehlbildungOderFehlhaltung.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
            // 
            // BBrustkorbU8UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU8BodyFehlbildungOderFehlhaltung);
            this.Name = "BBrustkorbU8UC";
            this.Size = new System.Drawing.Size(210, 17);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
    }
    #endregion
}
}
