namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BErhobeneBefundeU7UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components = null;

		public BErhobeneBefundeU7UC()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.Windows.Forms.CheckBox _chU7BodyUebergewicht;
		private System.Windows.Forms.CheckBox _chU7BodyUntergewicht;
		private System.Windows.Forms.CheckBox _chU7BodyMinderwuchs;
		private System.Windows.Forms.CheckBox _chU7BodyDisproportion;
		internal System.Windows.Forms.BindingSource bindingSource1;

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this._chU7BodyUebergewicht = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU7BodyUntergewicht = new System.Windows.Forms.CheckBox();
            this._chU7BodyMinderwuchs = new System.Windows.Forms.CheckBox();
            this._chU7BodyDisproportion = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU7BodyUebergewicht
            // 
            this._chU7BodyUebergewicht.AutoSize = true;
            this._chU7BodyUebergewicht.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyUebergewicht", true));
            this._chU7BodyUebergewicht.Location = new System.Drawing.Point(0, 17);
            this._chU7BodyUebergewicht.Name = "_chU7BodyUebergewicht";
            this._chU7BodyUebergewicht.Size = new System.Drawing.Size(86, 17);
            this._chU7BodyUebergewicht.TabIndex = 1;
            this._chU7BodyUebergewicht.Text = "Übergewicht";
            this._chU7BodyUebergewicht.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // _chU7BodyUntergewicht
            // 
            this._chU7BodyUntergewicht.AutoSize = true;
            this._chU7BodyUntergewicht.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyUntergewicht", true));
            this._chU7BodyUntergewicht.Location = new System.Drawing.Point(0, 0);
            this._chU7BodyUntergewicht.Name = "_chU7BodyUntergewicht";
            this._chU7BodyUntergewicht.Size = new System.Drawing.Size(89, 17);
            this._chU7BodyUntergewicht.TabIndex = 0;
            this._chU7BodyUntergewicht.Text = "Untergewicht";
            this._chU7BodyUntergewicht.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyMinderwuchs
            // 
            this._chU7BodyMinderwuchs.AutoSize = true;
            this._chU7BodyMinderwuchs.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyMinderwuchs", true));
            this._chU7BodyMinderwuchs.Location = new System.Drawing.Point(0, 34);
            this._chU7BodyMinderwuchs.Name = "_chU7BodyMinderwuchs";
            this._chU7BodyMinderwuchs.Size = new System.Drawing.Size(89, 17);
            this._chU7BodyMinderwuchs.TabIndex = 2;
            this._chU7BodyMinderwuchs.Text = "Minderwuchs";
            this._chU7BodyMinderwuchs.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyDisproportion
            // 
            this._chU7BodyDisproportion.AutoSize = true;
            this._chU7BodyDisproportion.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyDisproportion", true));
            this._chU7BodyDisproportion.Location = new System.Drawing.Point(0, 51);
            this._chU7BodyDisproportion.Name = "_chU7BodyDisproportion";
            this._chU7BodyDisproportion.Size = new System.Drawing.Size(88, 17);
            this._chU7BodyDisproportion.TabIndex = 3;
            this._chU7BodyDisproportion.Text = "Disproportion";
            this._chU7BodyDisproportion.UseVisualStyleBackColor = true;
            // 
            // BErhobeneBefundeU7UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU7BodyDisproportion);
            this.Controls.Add(this._chU7BodyMinderwuchs);
            this.Controls.Add(this._chU7BodyUebergewicht);
            this.Controls.Add(this._chU7BodyUntergewicht);
            this.Name = "BErhobeneBefundeU7UC";
            this.Size = new System.Drawing.Size(210, 68);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
