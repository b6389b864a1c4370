namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BHautU2UC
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
            this._chU2BodyAuffaelligeBlaesse = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU2BodyCyanose = new System.Windows.Forms.CheckBox();
            this._chU2BodyVerstaerkterOderVerlaengerterIkterus = new System.Windows.Forms.CheckBox();
            this._chU2BodyHaemangiom = new System.Windows.Forms.CheckBox();
            this._chU2BodyPigmentanomalie = new System.Windows.Forms.CheckBox();
            this._chU2BodyOedem = new System.Windows.Forms.CheckBox();
            this._chU2BodyExsikkose = new System.Windows.Forms.CheckBox();
            this._chU2BodyFistelDermalsinus = new System.Windows.Forms.CheckBox();
            this._chU2BodyHautverletzung = new System.Windows.Forms.CheckBox();
            this._chU2BodyKephalhaematom = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU2BodyAuffaelligeBlaesse
            // 
            this._chU2BodyAuffaelligeBlaesse.AutoSize = true;
            this._chU2BodyAuffaelligeBlaesse.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyAuffaelligeBlaesse", true));
            this._chU2BodyAuffaelligeBlaesse.Location = new System.Drawing.Point(0, 0);
            this._chU2BodyAuffaelligeBlaesse.Name = "_chU2BodyAuffaelligeBlaesse";
            this._chU2BodyAuffaelligeBlaesse.Size = new System.Drawing.Size(102, 17);
            this._chU2BodyAuffaelligeBlaesse.TabIndex = 0;
            this._chU2BodyAuffaelligeBlaesse.Text = "auffällige Blässe";
            this._chU2BodyAuffaelligeBlaesse.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
            // 
            // _chU2BodyCyanose
            // 
            this._chU2BodyCyanose.AutoSize = true;
            this._chU2BodyCyanose.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyCyanose", true));
            this._chU2BodyCyanose.Location = new System.Drawing.Point(0, 17);
            this._chU2BodyCyanose.Name = "_chU2BodyCyanose";
            this._chU2BodyCyanose.Size = new System.Drawing.Size(67, 17);
            this._chU2BodyCyanose.TabIndex = 1;
            this._chU2BodyCyanose.Text = "Cyanose";
            this._chU2BodyCyanose.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyVerstaerkterOderVerlaengerterIkterus
            // 
            this._chU2BodyVerstaerkterOderVerlaengerterIkterus.AutoSize = true;
            this._chU2BodyVerstaerkterOderVerlaengerterIkterus.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyVerstaerkterOderVerlaengerterIkterus", true));
            this._chU2BodyVerstaerkterOderVerlaengerterIkterus.Location = new System.Drawing.Point(0, 34);
            this._chU2BodyVerstaerkterOderVerlaengerterIkterus.Name = "_chU2BodyVerstaerkterOderVerlaengerterIkterus";
            this._chU2BodyVerstaerkterOderVerlaengerterIkterus.Size = new System.Drawing.Size(194, 17);
            this._chU2BodyVerstaerkterOderVerlaengerterIkterus.TabIndex = 2;
            this._chU2BodyVerstaerkterOderVerlaengerterIkterus.Text = "verstärkter oder verlängerter Ikterus";
            this._chU2BodyVerstaerkterOderVerlaengerterIkterus.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyHaemangiom
            // 
            this._chU2BodyHaemangiom.AutoSize = true;
            this._chU2BodyHaemangiom.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyHaemangiom", true));
            this._chU2BodyHaemangiom.Location = new System.Drawing.Point(0, 51);
            this._chU2BodyHaemangiom.Name = "_chU2BodyHaemangiom";
            this._chU2BodyHaemangiom.Size = new System.Drawing.Size(82, 17);
            this._chU2BodyHaemangiom.TabIndex = 3;
            this._chU2BodyHaemangiom.Text = "Hämangiom";
            this._chU2BodyHaemangiom.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyPigmentanomalie
            // 
            this._chU2BodyPigmentanomalie.AutoSize = true;
            this._chU2BodyPigmentanomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyPigmentanomalie", true));
            this._chU2BodyPigmentanomalie.Location = new System.Drawing.Point(0, 68);
            this._chU2BodyPigmentanomalie.Name = "_chU2BodyPigmentanomalie";
            this._chU2BodyPigmentanomalie.Size = new System.Drawing.Size(106, 17);
            this._chU2BodyPigmentanomalie.TabIndex = 4;
            this._chU2BodyPigmentanomalie.Text = "Pigmentanomalie";
            this._chU2BodyPigmentanomalie.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyOedem
            // 
            this._chU2BodyOedem.AutoSize = true;
            this._chU2BodyOedem.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyOedem", true));
            this._chU2BodyOedem.Location = new System.Drawing.Point(0, 85);
            this._chU2BodyOedem.Name = "_chU2BodyOedem";
            this._chU2BodyOedem.Size = new System.Drawing.Size(54, 17);
            this._chU2BodyOedem.TabIndex = 5;
            this._chU2BodyOedem.Text = "Ödem";
            this._chU2BodyOedem.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyExsikkose
            // 
            this._chU2BodyExsikkose.AutoSize = true;
            this._chU2BodyExsikkose.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyExsikkose", true));
            this._chU2BodyExsikkose.Location = new System.Drawing.Point(0, 102);
            this._chU2BodyExsikkose.Name = "_chU2BodyExsikkose";
            this._chU2BodyExsikkose.Size = new System.Drawing.Size(74, 17);
            this._chU2BodyExsikkose.TabIndex = 6;
            this._chU2BodyExsikkose.Text = "Exsikkose";
            this._chU2BodyExsikkose.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyFistelDermalsinus
            // 
            this._chU2BodyFistelDermalsinus.AutoSize = true;
            this._chU2BodyFistelDermalsinus.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyFistelDermalsinus", true));
            this._chU2BodyFistelDermalsinus.Location = new System.Drawing.Point(0, 119);
            this._chU2BodyFistelDermalsinus.Name = "_chU2BodyFistelDermalsinus";
            this._chU2BodyFistelDermalsinus.Size = new System.Drawing.Size(116, 17);
            this._chU2BodyFistelDermalsinus.TabIndex = 7;
            this._chU2BodyFistelDermalsinus.Text = "Fistel (Dermalsinus)";
            this._chU2BodyFistelDermalsinus.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyHautverletzung
            // 
            this._chU2BodyHautverletzung.AutoSize = true;
            this._chU2BodyHautverletzung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyHautverletzung", true));
            this._chU2BodyHautverletzung.Location = new System.Drawing.Point(0, 136);
            this._chU2BodyHautverletzung.Name = "_chU2BodyHautverletzung";
            this._chU2BodyHautverletzung.Size = new System.Drawing.Size(98, 17);
            this._chU2BodyHautverletzung.TabIndex = 8;
            this._chU2BodyHautverletzung.Text = "Hautverletzung";
            this._chU2BodyHautverletzung.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyKephalhaematom
            // 
            this._chU2BodyKephalhaematom.AutoSize = true;
            this._chU2BodyKephalhaematom.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyKephalhaematom", true));
            this._chU2BodyKephalhaematom.Location = new System.Drawing.Point(0, 154);
            this._chU2BodyKephalhaematom.Name = "_chU2BodyKephalhaematom";
            this._chU2BodyKephalhaematom.Size = new System.Drawing.Size(102, 17);
            this._chU2BodyKephalhaematom.TabIndex = 9;
            this._chU2BodyKephalhaematom.Text = "Kephalhämatom";
            this._chU2BodyKephalhaematom.UseVisualStyleBackColor = true;
            // 
            // BHautU2UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU2BodyKephalhaematom);
            this.Controls.Add(this._chU2BodyHautverletzung);
            this.Controls.Add(this._chU2BodyFistelDermalsinus);
            this.Controls.Add(this._chU2BodyExsikkose);
            this.Controls.Add(this._chU2BodyOedem);
            this.Controls.Add(this._chU2BodyPigmentanomalie);
            this.Controls.Add(this._chU2BodyHaemangiom);
            this.Controls.Add(this._chU2BodyVerstaerkterOderVerlaengerterIkterus);
            this.Controls.Add(this._chU2BodyCyanose);
            this.Controls.Add(this._chU2BodyAuffaelligeBlaesse);
            this.Name = "BHautU2UC";
            this.Size = new System.Drawing.Size(210, 171);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU2BodyAuffaelligeBlaesse;
        private System.Windows.Forms.CheckBox _chU2BodyCyanose;
        private System.Windows.Forms.CheckBox _chU2BodyVerstaerkterOderVerlaengerterIkterus;
        private System.Windows.Forms.CheckBox _chU2BodyHaemangiom;
        private System.Windows.Forms.CheckBox _chU2BodyPigmentanomalie;
        private System.Windows.Forms.CheckBox _chU2BodyOedem;
        private System.Windows.Forms.CheckBox _chU2BodyExsikkose;
        private System.Windows.Forms.CheckBox _chU2BodyFistelDermalsinus;
        private System.Windows.Forms.CheckBox _chU2BodyHautverletzung;
        private System.Windows.Forms.CheckBox _chU2BodyKephalhaematom;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
