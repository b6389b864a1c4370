namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class BHautU4UC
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
            this._chU4BodyHaematom = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU4BodyErnsteVerletzungsfolgen = new System.Windows.Forms.CheckBox();
            this._chU4BodyOedem = new System.Windows.Forms.CheckBox();
            this._chU4BodyPigmentanomalie = new System.Windows.Forms.CheckBox();
            this._chU4BodyHautveraenderungen = new System.Windows.Forms.CheckBox();
            this._chU4BodyCyanose = new System.Windows.Forms.CheckBox();
            this._chU4BodyAuffaelligeBlaesse = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU4BodyHaematom
            // 
            this._chU4BodyHaematom.AutoSize = true;
            this._chU4BodyHaematom.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyHaematom", true));
            this._chU4BodyHaematom.Location = new System.Drawing.Point(0, 51);
            this._chU4BodyHaematom.Name = "_chU4BodyHaematom";
            this._chU4BodyHaematom.Size = new System.Drawing.Size(71, 17);
            this._chU4BodyHaematom.TabIndex = 3;
            this._chU4BodyHaematom.Text = "Hämatom";
            this._chU4BodyHaematom.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
            // 
            // _chU4BodyErnsteVerletzungsfolgen
            // 
            this._chU4BodyErnsteVerletzungsfolgen.AutoSize = true;
            this._chU4BodyErnsteVerletzungsfolgen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyErnsteVerletzungsfolgen", true));
            this._chU4BodyErnsteVerletzungsfolgen.Location = new System.Drawing.Point(0, 85);
            this._chU4BodyErnsteVerletzungsfolgen.Margin = new System.Windows.Forms.Padding(0);
            this._chU4BodyErnsteVerletzungsfolgen.Name = "_chU4BodyErnsteVerletzungsfolgen";
            this._chU4BodyErnsteVerletzungsfolgen.Size = new System.Drawing.Size(136, 17);
            this._chU4BodyErnsteVerletzungsfolgen.TabIndex = 5;
            this._chU4BodyErnsteVerletzungsfolgen.Text = "ernste Verletzungsfolge";
            this._chU4BodyErnsteVerletzungsfolgen.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyOedem
            // 
            this._chU4BodyOedem.AutoSize = true;
            this._chU4BodyOedem.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyOedem", true));
            this._chU4BodyOedem.Location = new System.Drawing.Point(0, 68);
            this._chU4BodyOedem.Margin = new System.Windows.Forms.Padding(0);
            this._chU4BodyOedem.Name = "_chU4BodyOedem";
            this._chU4BodyOedem.Size = new System.Drawing.Size(54, 17);
            this._chU4BodyOedem.TabIndex = 4;
            this._chU4BodyOedem.Text = "Ödem";
            this._chU4BodyOedem.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyPigmentanomalie
            // 
            this._chU4BodyPigmentanomalie.AutoSize = true;
            this._chU4BodyPigmentanomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyPigmentanomalie", true));
            this._chU4BodyPigmentanomalie.Location = new System.Drawing.Point(0, 34);
            this._chU4BodyPigmentanomalie.Margin = new System.Windows.Forms.Padding(0);
            this._chU4BodyPigmentanomalie.Name = "_chU4BodyPigmentanomalie";
            this._chU4BodyPigmentanomalie.Size = new System.Drawing.Size(106, 17);
            this._chU4BodyPigmentanomalie.TabIndex = 2;
            this._chU4BodyPigmentanomalie.Text = "Pigmentanomalie";
            this._chU4BodyPigmentanomalie.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyHautveraenderungen
            // 
            this._chU4BodyHautveraenderungen.AutoSize = true;
            this._chU4BodyHautveraenderungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyHautveraenderungen", true));
            this._chU4BodyHautveraenderungen.Location = new System.Drawing.Point(0, 102);
            this._chU4BodyHautveraenderungen.Margin = new System.Windows.Forms.Padding(0);
            this._chU4BodyHautveraenderungen.Name = "_chU4BodyHautveraenderungen";
            this._chU4BodyHautveraenderungen.Size = new System.Drawing.Size(205, 17);
            this._chU4BodyHautveraenderungen.TabIndex = 6;
            this._chU4BodyHautveraenderungen.Text = "chron. entzündliche Hautveränderung";
            this._chU4BodyHautveraenderungen.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyCyanose
            // 
            this._chU4BodyCyanose.AutoSize = true;
            this._chU4BodyCyanose.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyCyanose", true));
            this._chU4BodyCyanose.Location = new System.Drawing.Point(0, 17);
            this._chU4BodyCyanose.Margin = new System.Windows.Forms.Padding(0);
            this._chU4BodyCyanose.Name = "_chU4BodyCyanose";
            this._chU4BodyCyanose.Size = new System.Drawing.Size(67, 17);
            this._chU4BodyCyanose.TabIndex = 1;
            this._chU4BodyCyanose.Text = "Cyanose";
            this._chU4BodyCyanose.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyAuffaelligeBlaesse
            // 
            this._chU4BodyAuffaelligeBlaesse.AutoSize = true;
            this._chU4BodyAuffaelligeBlaesse.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyAuffaelligeBlaesse", true));
            this._chU4BodyAuffaelligeBlaesse.Location = new System.Drawing.Point(0, 0);
            this._chU4BodyAuffaelligeBlaesse.Margin = new System.Windows.Forms.Padding(0);
            this._chU4BodyAuffaelligeBlaesse.Name = "_chU4BodyAuffaelligeBlaesse";
            this._chU4BodyAuffaelligeBlaesse.Size = new System.Drawing.Size(102, 17);
            this._chU4BodyAuffaelligeBlaesse.TabIndex = 0;
            this._chU4BodyAuffaelligeBlaesse.Text = "auffällige Blässe";
            this._chU4BodyAuffaelligeBlaesse.UseVisualStyleBackColor = true;
            // 
            // BHautU4UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU4BodyHaematom);
            this.Controls.Add(this._chU4BodyErnsteVerletzungsfolgen);
            this.Controls.Add(this._chU4BodyOedem);
            this.Controls.Add(this._chU4BodyPigmentanomalie);
            this.Controls.Add(this._chU4BodyHautveraenderungen);
            this.Controls.Add(this._chU4BodyCyanose);
            this.Controls.Add(this._chU4BodyAuffaelligeBlaesse);
            this.Name = "BHautU4UC";
            this.Size = new System.Drawing.Size(210, 119);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.CheckBox _chU4BodyHaematom;
        private System.Windows.Forms.CheckBox _chU4BodyErnsteVerletzungsfolgen;
        private System.Windows.Forms.CheckBox _chU4BodyOedem;
        private System.Windows.Forms.CheckBox _chU4BodyPigmentanomalie;
        private System.Windows.Forms.CheckBox _chU4BodyHautveraenderungen;
        private System.Windows.Forms.CheckBox _chU4BodyCyanose;
        private System.Windows.Forms.CheckBox _chU4BodyAuffaelligeBlaesse;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
