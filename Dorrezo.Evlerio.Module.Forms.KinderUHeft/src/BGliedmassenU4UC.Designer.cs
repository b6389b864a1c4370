namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class BGliedmassenU4UC
	{
		///<summary>
		///Required designer variable.
		///</summary>
		private System.ComponentModel.IContainer components = null;

		///<summary>
		///Clean up any resources being used.
		///</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this._chU4BodyFehlhaltOderDeformierung = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU4BodyFehlbildung = new System.Windows.Forms.CheckBox();
            this._chU4BodyAbnGelenkbeweglichkeit = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU4BodyFehlhaltOderDeformierung
            // 
            this._chU4BodyFehlhaltOderDeformierung.AutoSize = true;
            this._chU4BodyFehlhaltOderDeformierung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyFehlhaltOderDeformierung", true));
            this._chU4BodyFehlhaltOderDeformierung.Location = new System.Drawing.Point(0, 34);
            this._chU4BodyFehlhaltOderDeformierung.Name = "_chU4BodyFehlhaltOderDeformierung";
            this._chU4BodyFehlhaltOderDeformierung.Size = new System.Drawing.Size(171, 17);
            this._chU4BodyFehlhaltOderDeformierung.TabIndex = 2;
            this._chU4BodyFehlhaltOderDeformierung.Text = "Fehlhaltung oder Deformierung";
            this._chU4BodyFehlhaltOderDeformierung.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
            // 
            // _chU4BodyFehlbildung
            // 
            this._chU4BodyFehlbildung.AutoSize = true;
            this._chU4BodyFehlbildung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyFehlbildung", true));
            this._chU4BodyFehlbildung.Location = new System.Drawing.Point(0, 17);
            this._chU4BodyFehlbildung.Name = "_chU4BodyFehlbildung";
            this._chU4BodyFehlbildung.Size = new System.Drawing.Size(80, 17);
            this._chU4BodyFehlbildung.TabIndex = 1;
            this._chU4BodyFehlbildung.Text = "Fehlbildung";
            this._chU4BodyFehlbildung.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyAbnGelenkbeweglichkeit
            // 
            this._chU4BodyAbnGelenkbeweglichkeit.AutoSize = true;
            this._chU4BodyAbnGelenkbeweglichkeit.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyAbnGelenkbeweglichkeit", true));
            this._chU4BodyAbnGelenkbeweglichkeit.Location = new System.Drawing.Point(0, 0);
            this._chU4BodyAbnGelenkbeweglichkeit.Name = "_chU4BodyAbnGelenkbeweglichkeit";
            this._chU4BodyAbnGelenkbeweglichkeit.Size = new System.Drawing.Size(136, 17);
            this._chU4BodyAbnGelenkbeweglichkeit.TabIndex = 0;
            this._chU4BodyAbnGelenkbeweglichkeit.Text = "abnorme Beweglichkeit";
            this._chU4BodyAbnGelenkbeweglichkeit.UseVisualStyleBackColor = true;
            // 
            // BGliedmassenU4UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU4BodyFehlhaltOderDeformierung);
            this.Controls.Add(this._chU4BodyFehlbildung);
            this.Controls.Add(this._chU4BodyAbnGelenkbeweglichkeit);
            this.Name = "BGliedmassenU4UC";
            this.Size = new System.Drawing.Size(210, 51);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.CheckBox _chU4BodyFehlhaltOderDeformierung;
        private System.Windows.Forms.CheckBox _chU4BodyFehlbildung;
        private System.Windows.Forms.CheckBox _chU4BodyAbnGelenkbeweglichkeit;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
