namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class BHautU5UC
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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

		#region Designer Code
		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this._chU5BodyHaematom = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU5BodyErnsteVerletzungsfolgen = new System.Windows.Forms.CheckBox();
            this._chU5BodyPigmentanomalie = new System.Windows.Forms.CheckBox();
            this._chU5BodyHautveraenderungen = new System.Windows.Forms.CheckBox();
            this._chU5BodyCyanose = new System.Windows.Forms.CheckBox();
            this._chU5BodyAuffaelligeBlaesse = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU5BodyHaematom
            // 
            this._chU5BodyHaematom.AutoSize = true;
            this._chU5BodyHaematom.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHaematom", true));
            this._chU5BodyHaematom.Location = new System.Drawing.Point(0, 51);
            this._chU5BodyHaematom.Name = "_chU5BodyHaematom";
            this._chU5BodyHaematom.Size = new System.Drawing.Size(71, 17);
            this._chU5BodyHaematom.TabIndex = 3;
            this._chU5BodyHaematom.Text = "Hämatom";
            this._chU5BodyHaematom.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U5BO);
            // 
            // _chU5BodyErnsteVerletzungsfolgen
            // 
            this._chU5BodyErnsteVerletzungsfolgen.AutoSize = true;
            this._chU5BodyErnsteVerletzungsfolgen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyErnsteVerletzungsfolgen", true));
            this._chU5BodyErnsteVerletzungsfolgen.Location = new System.Drawing.Point(0, 68);
            this._chU5BodyErnsteVerletzungsfolgen.Margin = new System.Windows.Forms.Padding(0);
            this._chU5BodyErnsteVerletzungsfolgen.Name = "_chU5BodyErnsteVerletzungsfolgen";
            this._chU5BodyErnsteVerletzungsfolgen.Size = new System.Drawing.Size(136, 17);
            this._chU5BodyErnsteVerletzungsfolgen.TabIndex = 4;
            this._chU5BodyErnsteVerletzungsfolgen.Text = "ernste Verletzungsfolge";
            this._chU5BodyErnsteVerletzungsfolgen.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyPigmentanomalie
            // 
            this._chU5BodyPigmentanomalie.AutoSize = true;
            this._chU5BodyPigmentanomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyPigmentanomalie", true));
            this._chU5BodyPigmentanomalie.Location = new System.Drawing.Point(0, 34);
            this._chU5BodyPigmentanomalie.Margin = new System.Windows.Forms.Padding(0);
            this._chU5BodyPigmentanomalie.Name = "_chU5BodyPigmentanomalie";
            this._chU5BodyPigmentanomalie.Size = new System.Drawing.Size(106, 17);
            this._chU5BodyPigmentanomalie.TabIndex = 2;
            this._chU5BodyPigmentanomalie.Text = "Pigmentanomalie";
            this._chU5BodyPigmentanomalie.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyHautveraenderungen
            // 
            this._chU5BodyHautveraenderungen.AutoSize = true;
            this._chU5BodyHautveraenderungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHautveraenderungen", true));
            this._chU5BodyHautveraenderungen.Location = new System.Drawing.Point(0, 85);
            this._chU5BodyHautveraenderungen.Margin = new System.Windows.Forms.Padding(0);
            this._chU5BodyHautveraenderungen.Name = "_chU5BodyHautveraenderungen";
            this._chU5BodyHautveraenderungen.Size = new System.Drawing.Size(205, 17);
            this._chU5BodyHautveraenderungen.TabIndex = 5;
            this._chU5BodyHautveraenderungen.Text = "chron. entzündliche Hautveränderung";
            this._chU5BodyHautveraenderungen.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyCyanose
            // 
            this._chU5BodyCyanose.AutoSize = true;
            this._chU5BodyCyanose.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyCyanose", true));
            this._chU5BodyCyanose.Location = new System.Drawing.Point(0, 17);
            this._chU5BodyCyanose.Margin = new System.Windows.Forms.Padding(0);
            this._chU5BodyCyanose.Name = "_chU5BodyCyanose";
            this._chU5BodyCyanose.Size = new System.Drawing.Size(67, 17);
            this._chU5BodyCyanose.TabIndex = 1;
            this._chU5BodyCyanose.Text = "Cyanose";
            this._chU5BodyCyanose.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyAuffaelligeBlaesse
            // 
            this._chU5BodyAuffaelligeBlaesse.AutoSize = true;
            this._chU5BodyAuffaelligeBlaesse.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyAuffaelligeBlaesse", true));
            this._chU5BodyAuffaelligeBlaesse.Location = new System.Drawing.Point(0, 0);
            this._chU5BodyAuffaelligeBlaesse.Margin = new System.Windows.Forms.Padding(0);
            this._chU5BodyAuffaelligeBlaesse.Name = "_chU5BodyAuffaelligeBlaesse";
            this._chU5BodyAuffaelligeBlaesse.Size = new System.Drawing.Size(102, 17);
            this._chU5BodyAuffaelligeBlaesse.TabIndex = 0;
            this._chU5BodyAuffaelligeBlaesse.Text = "auffällige Blässe";
            this._chU5BodyAuffaelligeBlaesse.UseVisualStyleBackColor = true;
            // 
            // BHautU5UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU5BodyHaematom);
            this.Controls.Add(this._chU5BodyErnsteVerletzungsfolgen);
            this.Controls.Add(this._chU5BodyPigmentanomalie);
            this.Controls.Add(this._chU5BodyHautveraenderungen);
            this.Controls.Add(this._chU5BodyCyanose);
            this.Controls.Add(this._chU5BodyAuffaelligeBlaesse);
            this.Name = "BHautU5UC";
            this.Size = new System.Drawing.Size(210, 102);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.CheckBox _chU5BodyHaematom;
		private System.Windows.Forms.CheckBox _chU5BodyErnsteVerletzungsfolgen;
		private System.Windows.Forms.CheckBox _chU5BodyPigmentanomalie;
		private System.Windows.Forms.CheckBox _chU5BodyHautveraenderungen;
		private System.Windows.Forms.CheckBox _chU5BodyCyanose;
		private System.Windows.Forms.CheckBox _chU5BodyAuffaelligeBlaesse;
        internal System.Windows.Forms.BindingSource bindingSource1;
        
	}
}
