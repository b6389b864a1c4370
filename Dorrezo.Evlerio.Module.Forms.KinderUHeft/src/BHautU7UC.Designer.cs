namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BHautU7UC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this._chU7BodyHaematom = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU7BodyErnsteVerletzungsfolge = new System.Windows.Forms.CheckBox();
            this._chU7BodyPigmentanomalie = new System.Windows.Forms.CheckBox();
            this._chU7BodyHautveraenderung = new System.Windows.Forms.CheckBox();
            this._chU7BodyCyanose = new System.Windows.Forms.CheckBox();
            this._chU7BodyAuffaelligeBlaesse = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU7BodyHaematom
            // 
            this._chU7BodyHaematom.AutoSize = true;
            this._chU7BodyHaematom.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHaematom", true));
            this._chU7BodyHaematom.Location = new System.Drawing.Point(0, 51);
            this._chU7BodyHaematom.Name = "_chU7BodyHaematom";
            this._chU7BodyHaematom.Size = new System.Drawing.Size(71, 17);
            this._chU7BodyHaematom.TabIndex = 3;
            this._chU7BodyHaematom.Text = "Hämatom";
            this._chU7BodyHaematom.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // _chU7BodyErnsteVerletzungsfolge
            // 
            this._chU7BodyErnsteVerletzungsfolge.AutoSize = true;
            this._chU7BodyErnsteVerletzungsfolge.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyErnsteVerletzungsfolge", true));
            this._chU7BodyErnsteVerletzungsfolge.Location = new System.Drawing.Point(0, 68);
            this._chU7BodyErnsteVerletzungsfolge.Margin = new System.Windows.Forms.Padding(0);
            this._chU7BodyErnsteVerletzungsfolge.Name = "_chU7BodyErnsteVerletzungsfolge";
            this._chU7BodyErnsteVerletzungsfolge.Size = new System.Drawing.Size(136, 17);
            this._chU7BodyErnsteVerletzungsfolge.TabIndex = 4;
            this._chU7BodyErnsteVerletzungsfolge.Text = "ernste Verletzungsfolge";
            this._chU7BodyErnsteVerletzungsfolge.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyPigmentanomalie
            // 
            this._chU7BodyPigmentanomalie.AutoSize = true;
            this._chU7BodyPigmentanomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyPigmentanomalie", true));
            this._chU7BodyPigmentanomalie.Location = new System.Drawing.Point(0, 34);
            this._chU7BodyPigmentanomalie.Margin = new System.Windows.Forms.Padding(0);
            this._chU7BodyPigmentanomalie.Name = "_chU7BodyPigmentanomalie";
            this._chU7BodyPigmentanomalie.Size = new System.Drawing.Size(106, 17);
            this._chU7BodyPigmentanomalie.TabIndex = 2;
            this._chU7BodyPigmentanomalie.Text = "Pigmentanomalie";
            this._chU7BodyPigmentanomalie.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyHautveraenderung
            // 
            this._chU7BodyHautveraenderung.AutoSize = true;
            this._chU7BodyHautveraenderung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHautveraenderung", true));
            this._chU7BodyHautveraenderung.Location = new System.Drawing.Point(0, 85);
            this._chU7BodyHautveraenderung.Margin = new System.Windows.Forms.Padding(0);
            this._chU7BodyHautveraenderung.Name = "_chU7BodyHautveraenderung";
            this._chU7BodyHautveraenderung.Size = new System.Drawing.Size(205, 17);
            this._chU7BodyHautveraenderung.TabIndex = 5;
            this._chU7BodyHautveraenderung.Text = "chron. entzündliche Hautveränderung";
            this._chU7BodyHautveraenderung.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyCyanose
            // 
            this._chU7BodyCyanose.AutoSize = true;
            this._chU7BodyCyanose.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyCyanose", true));
            this._chU7BodyCyanose.Location = new System.Drawing.Point(0, 17);
            this._chU7BodyCyanose.Margin = new System.Windows.Forms.Padding(0);
            this._chU7BodyCyanose.Name = "_chU7BodyCyanose";
            this._chU7BodyCyanose.Size = new System.Drawing.Size(67, 17);
            this._chU7BodyCyanose.TabIndex = 1;
            this._chU7BodyCyanose.Text = "Cyanose";
            this._chU7BodyCyanose.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyAuffaelligeBlaesse
            // 
            this._chU7BodyAuffaelligeBlaesse.AutoSize = true;
            this._chU7BodyAuffaelligeBlaesse.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyAuffaelligeBlaesse", true));
            this._chU7BodyAuffaelligeBlaesse.Location = new System.Drawing.Point(0, 0);
            this._chU7BodyAuffaelligeBlaesse.Margin = new System.Windows.Forms.Padding(0);
            this._chU7BodyAuffaelligeBlaesse.Name = "_chU7BodyAuffaelligeBlaesse";
            this._chU7BodyAuffaelligeBlaesse.Size = new System.Drawing.Size(102, 17);
            this._chU7BodyAuffaelligeBlaesse.TabIndex = 0;
            this._chU7BodyAuffaelligeBlaesse.Text = "auffällige Blässe";
            this._chU7BodyAuffaelligeBlaesse.UseVisualStyleBackColor = true;
            // 
            // BHautU7UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU7BodyHaematom);
            this.Controls.Add(this._chU7BodyErnsteVerletzungsfolge);
            this.Controls.Add(this._chU7BodyPigmentanomalie);
            this.Controls.Add(this._chU7BodyHautveraenderung);
            this.Controls.Add(this._chU7BodyCyanose);
            this.Controls.Add(this._chU7BodyAuffaelligeBlaesse);
            this.Name = "BHautU7UC";
            this.Size = new System.Drawing.Size(210, 102);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox _chU7BodyHaematom;
        private System.Windows.Forms.CheckBox _chU7BodyErnsteVerletzungsfolge;
        private System.Windows.Forms.CheckBox _chU7BodyPigmentanomalie;
        private System.Windows.Forms.CheckBox _chU7BodyHautveraenderung;
        private System.Windows.Forms.CheckBox _chU7BodyCyanose;
        private System.Windows.Forms.CheckBox _chU7BodyAuffaelligeBlaesse;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
