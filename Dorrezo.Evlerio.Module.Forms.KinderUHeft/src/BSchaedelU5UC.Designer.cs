namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	partial class BSchaedelU5UC : Mutterpass.UI.ErrorProviderControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			this._chU5BodyFontanelleGeschlossen = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU5BodyAuffaelligeKopfform = new System.Windows.Forms.CheckBox();
			this._chU5BodyMakrocephalie = new System.Windows.Forms.CheckBox();
			this._chU5BodyMikrocephalie = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _chU5BodyFontanelleGeschlossen
			// 
			this._chU5BodyFontanelleGeschlossen.AutoSize = true;
			this._chU5BodyFontanelleGeschlossen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyFontanelleGeschlossen", true));
			this._chU5BodyFontanelleGeschlossen.Location = new System.Drawing.Point(0, 51);
			this._chU5BodyFontanelleGeschlossen.Name = "_chU5BodyFontanelleGeschlossen";
			this._chU5BodyFontanelleGeschlossen.Size = new System.Drawing.Size(137, 17);
			this._chU5BodyFontanelleGeschlossen.TabIndex = 3;
			this._chU5BodyFontanelleGeschlossen.Text = "Fontanelle geschlossen";
			this._chU5BodyFontanelleGeschlossen.UseVisualStyleBackColor = true;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U5BO);
			// 
			// _chU5BodyAuffaelligeKopfform
			// 
			this._chU5BodyAuffaelligeKopfform.AutoSize = true;
			this._chU5BodyAuffaelligeKopfform.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyAuffaelligeKopfform", true));
			this._chU5BodyAuffaelligeKopfform.Location = new System.Drawing.Point(0, 34);
			this._chU5BodyAuffaelligeKopfform.Name = "_chU5BodyAuffaelligeKopfform";
			this._chU5BodyAuffaelligeKopfform.Size = new System.Drawing.Size(114, 17);
			this._chU5BodyAuffaelligeKopfform.TabIndex = 2;
			this._chU5BodyAuffaelligeKopfform.Text = "Auffällige Kopfform";
			this._chU5BodyAuffaelligeKopfform.UseVisualStyleBackColor = true;
			// 
			// _chU5BodyMakrocephalie
			// 
			this._chU5BodyMakrocephalie.AutoSize = true;
			this._chU5BodyMakrocephalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyMakrocephalie", true));
			this._chU5BodyMakrocephalie.Location = new System.Drawing.Point(0, 17);
			this._chU5BodyMakrocephalie.Name = "_chU5BodyMakrocephalie";
			this._chU5BodyMakrocephalie.Size = new System.Drawing.Size(96, 17);
			this._chU5BodyMakrocephalie.TabIndex = 1;
			this._chU5BodyMakrocephalie.Text = "Makrocephalie";
			this._chU5BodyMakrocephalie.UseVisualStyleBackColor = true;
			// 
			// _chU5BodyMikrocephalie
			// 
			this._chU5BodyMikrocephalie.AutoSize = true;
			this._chU5BodyMikrocephalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyMikrocephalie", true));
			this._chU5BodyMikrocephalie.Location = new System.Drawing.Point(0, 0);
			this._chU5BodyMikrocephalie.Name = "_chU5BodyMikrocephalie";
			this._chU5BodyMikrocephalie.Size = new System.Drawing.Size(92, 17);
			this._chU5BodyMikrocephalie.TabIndex = 0;
			this._chU5BodyMikrocephalie.Text = "Mikrocephalie";
			this._chU5BodyMikrocephalie.UseVisualStyleBackColor = true;
			// 
			// BSchaedelU5UC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._chU5BodyFontanelleGeschlossen);
			this.Controls.Add(this._chU5BodyAuffaelligeKopfform);
			this.Controls.Add(this._chU5BodyMakrocephalie);
			this.Controls.Add(this._chU5BodyMikrocephalie);
			this.Name = "BSchaedelU5UC";
			this.Size = new System.Drawing.Size(210, 68);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.CheckBox _chU5BodyFontanelleGeschlossen;
		private System.Windows.Forms.CheckBox _chU5BodyAuffaelligeKopfform;
		private System.Windows.Forms.CheckBox _chU5BodyMakrocephalie;
		private System.Windows.Forms.CheckBox _chU5BodyMikrocephalie;
		internal System.Windows.Forms.BindingSource bindingSource1;

	}
}
