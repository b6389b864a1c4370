namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BBauchorganeU7UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox _chU7BodyHernieRechts;
		private System.Windows.Forms.CheckBox _chU7BodyHernieLinks;
		private System.Windows.Forms.CheckBox _chU7BodyAndererPathBefund;
		private System.Windows.Forms.CheckBox _chU7BodyMilzvergroesserung;
		private System.Windows.Forms.CheckBox _chU7BodyLebervergroesserung;
		private System.Windows.Forms.CheckBox _chU7BodyHernie;
		internal System.Windows.Forms.BindingSource bindingSource1;

		public BBauchorganeU7UC()
		{
			this.InitializeComponent();
			this.EnableDisableHernie();
		}

		private void EnableDisableHernie()
		{
			if (this._chU7BodyHernie.Checked == false)
			{
				this._chU7BodyHernieLinks.Enabled = false;
				this._chU7BodyHernieRechts.Enabled = false;
			}
			else
			{
				this._chU7BodyHernieLinks.Enabled = true;
				this._chU7BodyHernieRechts.Enabled = true;
			}
		}

		private void _chU7BodyHernie_CheckedChanged(object sender, System.EventArgs e)
		{
			this.EnableDisableHernie();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this._chU7BodyHernieRechts = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU7BodyHernieLinks = new System.Windows.Forms.CheckBox();
            this._chU7BodyAndererPathBefund = new System.Windows.Forms.CheckBox();
            this._chU7BodyMilzvergroesserung = new System.Windows.Forms.CheckBox();
            this._chU7BodyLebervergroesserung = new System.Windows.Forms.CheckBox();
            this._chU7BodyHernie = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU7BodyHernieRechts
            // 
            this._chU7BodyHernieRechts.AutoSize = true;
            this._chU7BodyHernieRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHernieRechts", true));
            this._chU7BodyHernieRechts.Location = new System.Drawing.Point(140, 0);
            this._chU7BodyHernieRechts.Name = "_chU7BodyHernieRechts";
            this._chU7BodyHernieRechts.Size = new System.Drawing.Size(38, 17);
            this._chU7BodyHernieRechts.TabIndex = 1;
            this._chU7BodyHernieRechts.Text = "re.";
            this._chU7BodyHernieRechts.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // _chU7BodyHernieLinks
            // 
            this._chU7BodyHernieLinks.AutoSize = true;
            this._chU7BodyHernieLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHernieLinks", true));
            this._chU7BodyHernieLinks.Location = new System.Drawing.Point(180, 0);
            this._chU7BodyHernieLinks.Name = "_chU7BodyHernieLinks";
            this._chU7BodyHernieLinks.Size = new System.Drawing.Size(33, 17);
            this._chU7BodyHernieLinks.TabIndex = 2;
            this._chU7BodyHernieLinks.Text = "li.";
            this._chU7BodyHernieLinks.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyAndererPathBefund
            // 
            this._chU7BodyAndererPathBefund.AutoSize = true;
            this._chU7BodyAndererPathBefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyAndererPathBefund", true));
            this._chU7BodyAndererPathBefund.Location = new System.Drawing.Point(0, 51);
            this._chU7BodyAndererPathBefund.Name = "_chU7BodyAndererPathBefund";
            this._chU7BodyAndererPathBefund.Size = new System.Drawing.Size(126, 17);
            this._chU7BodyAndererPathBefund.TabIndex = 5;
            this._chU7BodyAndererPathBefund.Text = "anderer path. Befund";
            this._chU7BodyAndererPathBefund.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyMilzvergroesserung
            // 
            this._chU7BodyMilzvergroesserung.AutoSize = true;
            this._chU7BodyMilzvergroesserung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyMilzvergroesserung", true));
            this._chU7BodyMilzvergroesserung.Location = new System.Drawing.Point(0, 34);
            this._chU7BodyMilzvergroesserung.Name = "_chU7BodyMilzvergroesserung";
            this._chU7BodyMilzvergroesserung.Size = new System.Drawing.Size(107, 17);
            this._chU7BodyMilzvergroesserung.TabIndex = 4;
            this._chU7BodyMilzvergroesserung.Text = "Milzvergrößerung";
            this._chU7BodyMilzvergroesserung.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyLebervergroesserung
            // 
            this._chU7BodyLebervergroesserung.AutoSize = true;
            this._chU7BodyLebervergroesserung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyLebervergroesserung", true));
            this._chU7BodyLebervergroesserung.Location = new System.Drawing.Point(0, 17);
            this._chU7BodyLebervergroesserung.Name = "_chU7BodyLebervergroesserung";
            this._chU7BodyLebervergroesserung.Size = new System.Drawing.Size(116, 17);
            this._chU7BodyLebervergroesserung.TabIndex = 3;
            this._chU7BodyLebervergroesserung.Text = "Lebervergrößerung";
            this._chU7BodyLebervergroesserung.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyHernie
            // 
            this._chU7BodyHernie.AutoSize = true;
            this._chU7BodyHernie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHernie", true));
            this._chU7BodyHernie.Location = new System.Drawing.Point(0, 0);
            this._chU7BodyHernie.Name = "_chU7BodyHernie";
            this._chU7BodyHernie.Size = new System.Drawing.Size(57, 17);
            this._chU7BodyHernie.TabIndex = 0;
            this._chU7BodyHernie.Text = "Hernie";
            this._chU7BodyHernie.UseVisualStyleBackColor = true;
            this._chU7BodyHernie.CheckedChanged += new System.EventHandler(this._chU7BodyHernie_CheckedChanged);
            // 
            // BBauchorganeU7UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU7BodyHernieRechts);
            this.Controls.Add(this._chU7BodyHernieLinks);
            this.Controls.Add(this._chU7BodyAndererPathBefund);
            this.Controls.Add(this._chU7BodyMilzvergroesserung);
            this.Controls.Add(this._chU7BodyLebervergroesserung);
            this.Controls.Add(this._chU7BodyHernie);
            this.Name = "BBauchorganeU7UC";
            this.Size = new System.Drawing.Size(210, 68);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
