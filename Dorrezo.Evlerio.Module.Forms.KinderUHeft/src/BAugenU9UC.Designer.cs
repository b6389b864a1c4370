namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BAugenU9UC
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
            this._chU9BodySchielenRechts = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU9BodySchielenLinks = new System.Windows.Forms.CheckBox();
            this._chU9BodyAuffaelligeKopfhaltungBeimFixieren = new System.Windows.Forms.CheckBox();
            this._chU9BodySchielen = new System.Windows.Forms.CheckBox();
            this._chU9BodyAuffaelligerStereotest = new System.Windows.Forms.CheckBox();
            this._chU9BodySehschwaeche = new System.Windows.Forms.CheckBox();
            this._chU9BodySehschwaecheRechts = new System.Windows.Forms.CheckBox();
            this._chU9BodySehschwaecheLinks = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU9BodySchielenRechts
            // 
            this._chU9BodySchielenRechts.AutoSize = true;
            this._chU9BodySchielenRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodySchielenRechts", true));
            this._chU9BodySchielenRechts.Location = new System.Drawing.Point(140, 0);
            this._chU9BodySchielenRechts.Name = "_chU9BodySchielenRechts";
            this._chU9BodySchielenRechts.Size = new System.Drawing.Size(38, 17);
            this._chU9BodySchielenRechts.TabIndex = 1;
            this._chU9BodySchielenRechts.Text = "re.";
            this._chU9BodySchielenRechts.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
            // 
            // _chU9BodySchielenLinks
            // 
            this._chU9BodySchielenLinks.AutoSize = true;
            this._chU9BodySchielenLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodySchielenLinks", true));
            this._chU9BodySchielenLinks.Location = new System.Drawing.Point(180, 0);
            this._chU9BodySchielenLinks.Name = "_chU9BodySchielenLinks";
            this._chU9BodySchielenLinks.Size = new System.Drawing.Size(33, 17);
            this._chU9BodySchielenLinks.TabIndex = 2;
            this._chU9BodySchielenLinks.Text = "li.";
            this._chU9BodySchielenLinks.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyAuffaelligeKopfhaltungBeimFixieren
            // 
            this._chU9BodyAuffaelligeKopfhaltungBeimFixieren.AutoSize = true;
            this._chU9BodyAuffaelligeKopfhaltungBeimFixieren.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyAuffaelligeKopfhaltungBeimFixieren", true));
            this._chU9BodyAuffaelligeKopfhaltungBeimFixieren.Location = new System.Drawing.Point(0, 17);
            this._chU9BodyAuffaelligeKopfhaltungBeimFixieren.Name = "_chU9BodyAuffaelligeKopfhaltungBeimFixieren";
            this._chU9BodyAuffaelligeKopfhaltungBeimFixieren.Size = new System.Drawing.Size(192, 17);
            this._chU9BodyAuffaelligeKopfhaltungBeimFixieren.TabIndex = 3;
            this._chU9BodyAuffaelligeKopfhaltungBeimFixieren.Text = "auffällige Kopfhaltung beim Fixieren";
            this._chU9BodyAuffaelligeKopfhaltungBeimFixieren.UseVisualStyleBackColor = true;
            // 
            // _chU9BodySchielen
            // 
            this._chU9BodySchielen.AutoSize = true;
            this._chU9BodySchielen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodySchielen", true));
            this._chU9BodySchielen.Location = new System.Drawing.Point(0, 0);
            this._chU9BodySchielen.Name = "_chU9BodySchielen";
            this._chU9BodySchielen.Size = new System.Drawing.Size(67, 17);
            this._chU9BodySchielen.TabIndex = 0;
            this._chU9BodySchielen.Text = "Schielen";
            this._chU9BodySchielen.UseVisualStyleBackColor = true;
            this._chU9BodySchielen.CheckedChanged += new System.EventHandler(this._chU9BodySchielen_CheckedChanged);
            // 
            // _chU9BodyAuffaelligerStereotest
            // 
            this._chU9BodyAuffaelligerStereotest.AutoSize = true;
            this._chU9BodyAuffaelligerStereotest.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyAuffaelligerStereotest", true));
            this._chU9BodyAuffaelligerStereotest.Location = new System.Drawing.Point(0, 51);
            this._chU9BodyAuffaelligerStereotest.Name = "_chU9BodyAuffaelligerStereotest";
            this._chU9BodyAuffaelligerStereotest.Size = new System.Drawing.Size(122, 17);
            this._chU9BodyAuffaelligerStereotest.TabIndex = 7;
            this._chU9BodyAuffaelligerStereotest.Text = "auffälliger Stereotest";
            this._chU9BodyAuffaelligerStereotest.UseVisualStyleBackColor = true;
            // 
            // _chU9BodySehschwaeche
            // 
            this._chU9BodySehschwaeche.AutoSize = true;
            this._chU9BodySehschwaeche.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodySehschwaeche", true));
            this._chU9BodySehschwaeche.Location = new System.Drawing.Point(0, 34);
            this._chU9BodySehschwaeche.Name = "_chU9BodySehschwaeche";
            this._chU9BodySehschwaeche.Size = new System.Drawing.Size(94, 17);
            this._chU9BodySehschwaeche.TabIndex = 4;
            this._chU9BodySehschwaeche.Text = "Sehschwäche";
            this._chU9BodySehschwaeche.UseVisualStyleBackColor = true;
            this._chU9BodySehschwaeche.CheckedChanged += new System.EventHandler(this._chU9BodySehschwaeche_CheckedChanged);
            // 
            // _chU9BodySehschwaecheRechts
            // 
            this._chU9BodySehschwaecheRechts.AutoSize = true;
            this._chU9BodySehschwaecheRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodySehschwaecheRechts", true));
            this._chU9BodySehschwaecheRechts.Location = new System.Drawing.Point(140, 34);
            this._chU9BodySehschwaecheRechts.Name = "_chU9BodySehschwaecheRechts";
            this._chU9BodySehschwaecheRechts.Size = new System.Drawing.Size(38, 17);
            this._chU9BodySehschwaecheRechts.TabIndex = 5;
            this._chU9BodySehschwaecheRechts.Text = "re.";
            this._chU9BodySehschwaecheRechts.UseVisualStyleBackColor = true;
            // 
            // _chU9BodySehschwaecheLinks
            // 
            this._chU9BodySehschwaecheLinks.AutoSize = true;
            this._chU9BodySehschwaecheLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodySehschwaecheLinks", true));
            this._chU9BodySehschwaecheLinks.Location = new System.Drawing.Point(180, 34);
            this._chU9BodySehschwaecheLinks.Name = "_chU9BodySehschwaecheLinks";
            this._chU9BodySehschwaecheLinks.Size = new System.Drawing.Size(33, 17);
            this._chU9BodySehschwaecheLinks.TabIndex = 6;
            this._chU9BodySehschwaecheLinks.Text = "li.";
            this._chU9BodySehschwaecheLinks.UseVisualStyleBackColor = true;
            // 
            // BAugenU9UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU9BodySehschwaecheRechts);
            this.Controls.Add(this._chU9BodySehschwaecheLinks);
            this.Controls.Add(this._chU9BodyAuffaelligerStereotest);
            this.Controls.Add(this._chU9BodySehschwaeche);
            this.Controls.Add(this._chU9BodySchielenRechts);
            this.Controls.Add(this._chU9BodySchielenLinks);
            this.Controls.Add(this._chU9BodyAuffaelligeKopfhaltungBeimFixieren);
            this.Controls.Add(this._chU9BodySchielen);
            this.Name = "BAugenU9UC";
            this.Size = new System.Drawing.Size(210, 69);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU9BodySchielenRechts;
        private System.Windows.Forms.CheckBox _chU9BodySchielenLinks;
        private System.Windows.Forms.CheckBox _chU9BodyAuffaelligeKopfhaltungBeimFixieren;
        private System.Windows.Forms.CheckBox _chU9BodySchielen;
        private System.Windows.Forms.CheckBox _chU9BodyAuffaelligerStereotest;
        private System.Windows.Forms.CheckBox _chU9BodySehschwaeche;
        private System.Windows.Forms.CheckBox _chU9BodySehschwaecheRechts;
        private System.Windows.Forms.CheckBox _chU9BodySehschwaecheLinks;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
