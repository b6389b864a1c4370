namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public class BBrustkorbU7UC : Mutterpass.UI.ErrorProviderControl
	{
		private System.ComponentModel.IContainer components = null;

		public BBrustkorbU7UC()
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

		private System.Windows.Forms.CheckBox _chU7BodyFehlbildungOderFehlhaltung;
		internal System.Windows.Forms.BindingSource bindingSource1;

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this._chU7BodyFehlbildungOderFehlhaltung = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU7BodyFehlbildungOderFehlhaltung
            // 
            this._chU7BodyFehlbildungOderFehlhaltung.AutoSize = true;
            this._chU7BodyFehlbildungOderFehlhaltung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyFehlbildungOderFehlhaltung", true));
            this._chU7BodyFehlbildungOderFehlhaltung.Location = new System.Drawing.Point(0, 0);
            this._chU7BodyFehlbildungOderFehlhaltung.Name = "_chU7BodyFehlbildungOderFehlhaltung";
            this._chU7BodyFehlbildungOderFehlhaltung.Size = new System.Drawing.Size(162, 17);
            this._chU7BodyFehlbildungOderFehlhaltung.TabIndex = 0;
            this._chU7BodyFehlbildungOderFehlhaltung.Text = "Fehlbildung oder Fehlhaltung";
            this._chU7BodyFehlbildungOderFehlhaltung.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // BBrustkorbU7UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU7BodyFehlbildungOderFehlhaltung);
            this.Name = "BBrustkorbU7UC";
            this.Size = new System.Drawing.Size(210, 17);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
