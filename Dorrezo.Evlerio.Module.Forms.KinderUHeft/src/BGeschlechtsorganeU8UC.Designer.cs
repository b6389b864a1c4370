namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
public class BGeschlechtsorganeU8UC : Mutterpass.UI.ErrorProviderControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.CheckBox _chU8BodyHodenhochstandRechts;
    private System.Windows.Forms.CheckBox _chU8BodyHodenhochstandLinks;
    private System.Windows.Forms.CheckBox _chU8BodyHodenhochstand;
    private System.Windows.Forms.CheckBox _chU8BodyAndereAnomalie;
    private System.Windows.Forms.CheckBox _chU8BodyPhimose;
    internal System.Windows.Forms.BindingSource bindingSource1;

    public BGeschlechtsorganeU8UC()
    {
        InitializeComponent();
        EnableDisableHodenhochstand();
    }

    private void EnableDisableHodenhochstand()
    {
        if (!(this._chU8BodyHodenhochstand.Checked))
        {
            this._chU8BodyHodenhochstandLinks.Enabled = false;
            this._chU8BodyHodenhochstandRechts.Enabled = false;
        }
        else
        {
            this._chU8BodyHodenhochstandLinks.Enabled = true;
            this._chU8BodyHodenhochstandRechts.Enabled = true;
        }
    }

    private void _chU8BodyHodenhochstand_CheckedChanged(object sender, System.EventArgs e)
    {
        EnableDisableHodenhochstand();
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
            this._chU8BodyHodenhochstandRechts = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU8BodyHodenhochstandLinks = new System.Windows.Forms.CheckBox();
            this._chU8BodyHodenhochstand = new System.Windows.Forms.CheckBox();
            this._chU8BodyAndereAnomalie = new System.Windows.Forms.CheckBox();
            this._chU8BodyPhimose = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU8BodyHodenhochstandRechts
            // 
            this._chU8BodyHodenhochstandRechts.AutoSize = true;
            this._chU8BodyHodenhochstandRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyHodenhochstandRechts", true));
            this._chU8BodyHodenhochstandRechts.Location = new System.Drawing.Point(140, 0);
            this._chU8BodyHodenhochstandRechts.Name = "_chU8BodyHodenhochstandRechts";
            this._chU8BodyHodenhochstandRechts.Size = new System.Drawing.Size(38, 17);
            this._chU8BodyHodenhochstandRechts.TabIndex = 1;
            this._chU8BodyHodenhochstandRechts.Text = "re.";
            this._chU8BodyHodenhochstandRechts.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
            // 
            // _chU8BodyHodenhochstandLinks
            // 
            this._chU8BodyHodenhochstandLinks.AutoSize = true;
            this._chU8BodyHodenhochstandLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyHodenhochstandLinks", true));
            this._chU8BodyHodenhochstandLinks.Location = new System.Drawing.Point(180, 0);
            this._chU8BodyHodenhochstandLinks.Name = "_chU8BodyHodenhochstandLinks";
            this._chU8BodyHodenhochstandLinks.Size = new System.Drawing.Size(33, 17);
            this._chU8BodyHodenhochstandLinks.TabIndex = 2;
            this._chU8BodyHodenhochstandLinks.Text = "li.";
            this._chU8BodyHodenhochstandLinks.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyHodenhochstand
            // 
            this._chU8BodyHodenhochstand.AutoSize = true;
            this._chU8BodyHodenhochstand.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyHodenhochstand", true));
            this._chU8BodyHodenhochstand.Location = new System.Drawing.Point(0, 0);
            this._chU8BodyHodenhochstand.Name = "_chU8BodyHodenhochstand";
            this._chU8BodyHodenhochstand.Size = new System.Drawing.Size(108, 17);
            this._chU8BodyHodenhochstand.TabIndex = 0;
            this._chU8BodyHodenhochstand.Text = "Hodenhochstand";
            this._chU8BodyHodenhochstand.UseVisualStyleBackColor = true;
            this._chU8BodyHodenhochstand.CheckedChanged += new System.EventHandler(this._chU8BodyHodenhochstand_CheckedChanged);
            // 
            // _chU8BodyAndereAnomalie
            // 
            this._chU8BodyAndereAnomalie.AutoSize = true;
            this._chU8BodyAndereAnomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyAndereAnomalie", true));
            this._chU8BodyAndereAnomalie.Location = new System.Drawing.Point(0, 34);
            this._chU8BodyAndereAnomalie.Name = "_chU8BodyAndereAnomalie";
            this._chU8BodyAndereAnomalie.Size = new System.Drawing.Size(105, 17);
            this._chU8BodyAndereAnomalie.TabIndex = 4;
            this._chU8BodyAndereAnomalie.Text = "andere Anomalie";
            this._chU8BodyAndereAnomalie.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyPhimose
            // 
            this._chU8BodyPhimose.AutoSize = true;
            this._chU8BodyPhimose.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyPhimose", true));
            this._chU8BodyPhimose.Location = new System.Drawing.Point(0, 17);
            this._chU8BodyPhimose.Name = "_chU8BodyPhimose";
            this._chU8BodyPhimose.Size = new System.Drawing.Size(66, 17);
            this._chU8BodyPhimose.TabIndex = 3;
            this._chU8BodyPhimose.Text = "Phimose";
            this._chU8BodyPhimose.UseVisualStyleBackColor = true;
            // 
            // BGeschlechtsorganeU8UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU8BodyAndereAnomalie);
            this.Controls.Add(this._chU8BodyPhimose);
            this.Controls.Add(this._chU8BodyHodenhochstandRechts);
            this.Controls.Add(this._chU8BodyHodenhochstandLinks);
            this.Controls.Add(this._chU8BodyHodenhochstand);
            this.Name = "BGeschlechtsorganeU8UC";
            this.Size = new System.Drawing.Size(210, 52);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
    }
    #endregion
}
}
