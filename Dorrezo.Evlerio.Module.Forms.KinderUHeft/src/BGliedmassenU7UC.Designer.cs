namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BGliedmassenU7UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components = null;

		public BGliedmassenU7UC()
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

		private System.Windows.Forms.CheckBox _chU7BodyXBeineOderOBeine;
		internal System.Windows.Forms.BindingSource bindingSource1;

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this._chU7BodyXBeineOderOBeine = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU7BodyXBeineOderOBeine
            // 
            this._chU7BodyXBeineOderOBeine.AutoSize = true;
            this._chU7BodyXBeineOderOBeine.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyXBeineOderOBeine", true));
            this._chU7BodyXBeineOderOBeine.Location = new System.Drawing.Point(0, 0);
            this._chU7BodyXBeineOderOBeine.Name = "_chU7BodyXBeineOderOBeine";
            this._chU7BodyXBeineOderOBeine.Size = new System.Drawing.Size(178, 30);
            this._chU7BodyXBeineOderOBeine.TabIndex = 0;
            this._chU7BodyXBeineOderOBeine.Text = "unphysiol. X-Beine oder O-Beine\r\nSchuhwerk richtig?";
            this._chU7BodyXBeineOderOBeine.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // BGliedmassenU7UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU7BodyXBeineOderOBeine);
            this.Name = "BGliedmassenU7UC";
            this.Size = new System.Drawing.Size(210, 30);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
