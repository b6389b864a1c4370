namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BGeschlechtsorganeU7UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox _chU7BodyHodenhochstandRechts;
		private System.Windows.Forms.CheckBox _chU7BodyHodenhochstandLinks;
		private System.Windows.Forms.CheckBox _chU7BodyAndereAnomalie;
		private System.Windows.Forms.CheckBox _chU7BodyHodenhochstand;
		internal System.Windows.Forms.BindingSource bindingSource1;

		public BGeschlechtsorganeU7UC()
		{
			this.InitializeComponent();
			this.EnableDisableHodenhochstand();
		}

		private void EnableDisableHodenhochstand()
		{
			if (this._chU7BodyHodenhochstand.Checked == false)
			{
				this._chU7BodyHodenhochstandLinks.Enabled = false;
				this._chU7BodyHodenhochstandRechts.Enabled = false;
			}
			else
			{
				this._chU7BodyHodenhochstandLinks.Enabled = true;
				this._chU7BodyHodenhochstandRechts.Enabled = true;
			}
		}

		private void _chU7BodyHodenhochstand_CheckedChanged(object sender, System.EventArgs e)
		{
			this.EnableDisableHodenhochstand();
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
            this._chU7BodyHodenhochstandRechts = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU7BodyHodenhochstandLinks = new System.Windows.Forms.CheckBox();
            this._chU7BodyAndereAnomalie = new System.Windows.Forms.CheckBox();
            this._chU7BodyHodenhochstand = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU7BodyHodenhochstandRechts
            // 
            this._chU7BodyHodenhochstandRechts.AutoSize = true;
            this._chU7BodyHodenhochstandRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHodenhochstandRechts", true));
            this._chU7BodyHodenhochstandRechts.Location = new System.Drawing.Point(140, 0);
            this._chU7BodyHodenhochstandRechts.Name = "_chU7BodyHodenhochstandRechts";
            this._chU7BodyHodenhochstandRechts.Size = new System.Drawing.Size(38, 17);
            this._chU7BodyHodenhochstandRechts.TabIndex = 1;
            this._chU7BodyHodenhochstandRechts.Text = "re.";
            this._chU7BodyHodenhochstandRechts.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // _chU7BodyHodenhochstandLinks
            // 
            this._chU7BodyHodenhochstandLinks.AutoSize = true;
            this._chU7BodyHodenhochstandLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHodenhochstandLinks", true));
            this._chU7BodyHodenhochstandLinks.Location = new System.Drawing.Point(180, 0);
            this._chU7BodyHodenhochstandLinks.Name = "_chU7BodyHodenhochstandLinks";
            this._chU7BodyHodenhochstandLinks.Size = new System.Drawing.Size(33, 17);
            this._chU7BodyHodenhochstandLinks.TabIndex = 2;
            this._chU7BodyHodenhochstandLinks.Text = "li.";
            this._chU7BodyHodenhochstandLinks.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyAndereAnomalie
            // 
            this._chU7BodyAndereAnomalie.AutoSize = true;
            this._chU7BodyAndereAnomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyAndereAnomalie", true));
            this._chU7BodyAndereAnomalie.Location = new System.Drawing.Point(0, 17);
            this._chU7BodyAndereAnomalie.Name = "_chU7BodyAndereAnomalie";
            this._chU7BodyAndereAnomalie.Size = new System.Drawing.Size(105, 17);
            this._chU7BodyAndereAnomalie.TabIndex = 3;
            this._chU7BodyAndereAnomalie.Text = "andere Anomalie";
            this._chU7BodyAndereAnomalie.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyHodenhochstand
            // 
            this._chU7BodyHodenhochstand.AutoSize = true;
            this._chU7BodyHodenhochstand.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHodenhochstand", true));
            this._chU7BodyHodenhochstand.Location = new System.Drawing.Point(0, 0);
            this._chU7BodyHodenhochstand.Name = "_chU7BodyHodenhochstand";
            this._chU7BodyHodenhochstand.Size = new System.Drawing.Size(108, 17);
            this._chU7BodyHodenhochstand.TabIndex = 0;
            this._chU7BodyHodenhochstand.Text = "Hodenhochstand";
            this._chU7BodyHodenhochstand.UseVisualStyleBackColor = true;
            this._chU7BodyHodenhochstand.CheckedChanged += new System.EventHandler(this._chU7BodyHodenhochstand_CheckedChanged);
            // 
            // BGeschlechtsorganeU7UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU7BodyHodenhochstandRechts);
            this.Controls.Add(this._chU7BodyHodenhochstandLinks);
            this.Controls.Add(this._chU7BodyAndereAnomalie);
            this.Controls.Add(this._chU7BodyHodenhochstand);
            this.Name = "BGeschlechtsorganeU7UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
