namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
public class BBauchorganeU8UC : Mutterpass.UI.ErrorProviderControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.CheckBox _chU8BodyAndererPathBefund;
    private System.Windows.Forms.CheckBox _chU8BodyMilzvergroesserung;
    private System.Windows.Forms.CheckBox _chU8BodyLebervergroesserung;
    private System.Windows.Forms.CheckBox _chU8BodyHernie;
    private System.Windows.Forms.CheckBox _chU8BodyHernieRechts;
    private System.Windows.Forms.CheckBox _chU8BodyHernieLinks;
    internal System.Windows.Forms.BindingSource bindingSource1;

    public BBauchorganeU8UC()
    {
        InitializeComponent();
        EnableDisableHernie();
    }

    private void EnableDisableHernie()
    {
        if (!(this._chU8BodyHernie.Checked))
        {
            this._chU8BodyHernieLinks.Enabled = false;
            this._chU8BodyHernieRechts.Enabled = false;
        }
        else
        {
            this._chU8BodyHernieLinks.Enabled = true;
            this._chU8BodyHernieRechts.Enabled = true;
        }
    }

    private void _chU8BodyHernie_CheckedChanged(object sender, System.EventArgs e)
    {
        EnableDisableHernie();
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
            this._chU8BodyAndererPathBefund = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU8BodyMilzvergroesserung = new System.Windows.Forms.CheckBox();
            this._chU8BodyLebervergroesserung = new System.Windows.Forms.CheckBox();
            this._chU8BodyHernie = new System.Windows.Forms.CheckBox();
            this._chU8BodyHernieRechts = new System.Windows.Forms.CheckBox();
            this._chU8BodyHernieLinks = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU8BodyAndererPathBefund
            // 
            this._chU8BodyAndererPathBefund.AutoSize = true;
            this._chU8BodyAndererPathBefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyAndererPathBefund", true));
            this._chU8BodyAndererPathBefund.Location = new System.Drawing.Point(0, 51);
            this._chU8BodyAndererPathBefund.Name = "_chU8BodyAndererPathBefund";
            this._chU8BodyAndererPathBefund.Size = new System.Drawing.Size(126, 17);
            this._chU8BodyAndererPathBefund.TabIndex = 5;
            this._chU8BodyAndererPathBefund.Text = "anderer path. Befund";
            this._chU8BodyAndererPathBefund.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
            // 
            // _chU8BodyMilzvergroesserung
            // 
            this._chU8BodyMilzvergroesserung.AutoSize = true;
            this._chU8BodyMilzvergroesserung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyMilzvergroesserung", true));
            this._chU8BodyMilzvergroesserung.Location = new System.Drawing.Point(0, 34);
            this._chU8BodyMilzvergroesserung.Name = "_chU8BodyMilzvergroesserung";
            this._chU8BodyMilzvergroesserung.Size = new System.Drawing.Size(107, 17);
            this._chU8BodyMilzvergroesserung.TabIndex = 4;
            this._chU8BodyMilzvergroesserung.Text = "Milzvergrößerung";
            this._chU8BodyMilzvergroesserung.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyLebervergroesserung
            // 
            this._chU8BodyLebervergroesserung.AutoSize = true;
            this._chU8BodyLebervergroesserung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyLebervergroesserung", true));
            this._chU8BodyLebervergroesserung.Location = new System.Drawing.Point(0, 17);
            this._chU8BodyLebervergroesserung.Name = "_chU8BodyLebervergroesserung";
            this._chU8BodyLebervergroesserung.Size = new System.Drawing.Size(116, 17);
            this._chU8BodyLebervergroesserung.TabIndex = 3;
            this._chU8BodyLebervergroesserung.Text = "Lebervergrößerung";
            this._chU8BodyLebervergroesserung.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyHernie
            // 
            this._chU8BodyHernie.AutoSize = true;
            this._chU8BodyHernie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyHernie", true));
            this._chU8BodyHernie.Location = new System.Drawing.Point(0, 0);
            this._chU8BodyHernie.Name = "_chU8BodyHernie";
            this._chU8BodyHernie.Size = new System.Drawing.Size(57, 17);
            this._chU8BodyHernie.TabIndex = 0;
            this._chU8BodyHernie.Text = "Hernie";
            this._chU8BodyHernie.UseVisualStyleBackColor = true;
            this._chU8BodyHernie.CheckedChanged += new System.EventHandler(this._chU8BodyHernie_CheckedChanged);
            // 
            // _chU8BodyHernieRechts
            // 
            this._chU8BodyHernieRechts.AutoSize = true;
            this._chU8BodyHernieRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyHernieRechts", true));
            this._chU8BodyHernieRechts.Location = new System.Drawing.Point(140, 0);
            this._chU8BodyHernieRechts.Name = "_chU8BodyHernieRechts";
            this._chU8BodyHernieRechts.Size = new System.Drawing.Size(38, 17);
            this._chU8BodyHernieRechts.TabIndex = 1;
            this._chU8BodyHernieRechts.Text = "re.";
            this._chU8BodyHernieRechts.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyHernieLinks
            // 
            this._chU8BodyHernieLinks.AutoSize = true;
            this._chU8BodyHernieLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyHernieLinks", true));
            this._chU8BodyHernieLinks.Location = new System.Drawing.Point(180, 0);
            this._chU8BodyHernieLinks.Name = "_chU8BodyHernieLinks";
            this._chU8BodyHernieLinks.Size = new System.Drawing.Size(33, 17);
            this._chU8BodyHernieLinks.TabIndex = 2;
            this._chU8BodyHernieLinks.Text = "li.";
            this._chU8BodyHernieLinks.UseVisualStyleBackColor = true;
            // 
            // BBauchorganeU8UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU8BodyHernieRechts);
            this.Controls.Add(this._chU8BodyHernieLinks);
            this.Controls.Add(this._chU8BodyAndererPathBefund);
            this.Controls.Add(this._chU8BodyMilzvergroesserung);
            this.Controls.Add(this._chU8BodyLebervergroesserung);
            this.Controls.Add(this._chU8BodyHernie);
            this.Name = "BBauchorganeU8UC";
            this.Size = new System.Drawing.Size(210, 68);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
    }
    #endregion
}
}
