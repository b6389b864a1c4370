namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BAugenU8UC
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU8BodySchielenRechts = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU8BodySchielenLinks = new System.Windows.Forms.CheckBox();
            this._chU8BodyAuffaelligeKopfhaltung = new System.Windows.Forms.CheckBox();
            this._chU8BodySchielen = new System.Windows.Forms.CheckBox();
            this._chU8BodySehschwaeche = new System.Windows.Forms.CheckBox();
            this._chU8BodySehschwaecheRechts = new System.Windows.Forms.CheckBox();
            this._chU8BodySehschwaecheLinks = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU8BodySchielenRechts
            // 
            this._chU8BodySchielenRechts.AutoSize = true;
            this._chU8BodySchielenRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodySchielenRechts", true));
            this._chU8BodySchielenRechts.Location = new System.Drawing.Point(140, 0);
            this._chU8BodySchielenRechts.Name = "_chU8BodySchielenRechts";
            this._chU8BodySchielenRechts.Size = new System.Drawing.Size(38, 17);
            this._chU8BodySchielenRechts.TabIndex = 1;
            this._chU8BodySchielenRechts.Text = "re.";
            this._chU8BodySchielenRechts.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
            // 
            // _chU8BodySchielenLinks
            // 
            this._chU8BodySchielenLinks.AutoSize = true;
            this._chU8BodySchielenLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodySchielenLinks", true));
            this._chU8BodySchielenLinks.Location = new System.Drawing.Point(180, 0);
            this._chU8BodySchielenLinks.Name = "_chU8BodySchielenLinks";
            this._chU8BodySchielenLinks.Size = new System.Drawing.Size(33, 17);
            this._chU8BodySchielenLinks.TabIndex = 2;
            this._chU8BodySchielenLinks.Text = "li.";
            this._chU8BodySchielenLinks.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyAuffaelligeKopfhaltung
            // 
            this._chU8BodyAuffaelligeKopfhaltung.AutoSize = true;
            this._chU8BodyAuffaelligeKopfhaltung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyAuffaelligeKopfhaltung", true));
            this._chU8BodyAuffaelligeKopfhaltung.Location = new System.Drawing.Point(0, 17);
            this._chU8BodyAuffaelligeKopfhaltung.Name = "_chU8BodyAuffaelligeKopfhaltung";
            this._chU8BodyAuffaelligeKopfhaltung.Size = new System.Drawing.Size(192, 17);
            this._chU8BodyAuffaelligeKopfhaltung.TabIndex = 3;
            this._chU8BodyAuffaelligeKopfhaltung.Text = "auffällige Kopfhaltung beim Fixieren";
            this._chU8BodyAuffaelligeKopfhaltung.UseVisualStyleBackColor = true;
            // 
            // _chU8BodySchielen
            // 
            this._chU8BodySchielen.AutoSize = true;
            this._chU8BodySchielen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodySchielen", true));
            this._chU8BodySchielen.Location = new System.Drawing.Point(0, 0);
            this._chU8BodySchielen.Name = "_chU8BodySchielen";
            this._chU8BodySchielen.Size = new System.Drawing.Size(67, 17);
            this._chU8BodySchielen.TabIndex = 0;
            this._chU8BodySchielen.Text = "Schielen";
            this._chU8BodySchielen.UseVisualStyleBackColor = true;
            this._chU8BodySchielen.CheckedChanged += new System.EventHandler(this._chU8BodySchielen_CheckedChanged);
            // 
            // _chU8BodySehschwaeche
            // 
            this._chU8BodySehschwaeche.AutoSize = true;
            this._chU8BodySehschwaeche.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodySehschwaeche", true));
            this._chU8BodySehschwaeche.Location = new System.Drawing.Point(0, 34);
            this._chU8BodySehschwaeche.Name = "_chU8BodySehschwaeche";
            this._chU8BodySehschwaeche.Size = new System.Drawing.Size(94, 17);
            this._chU8BodySehschwaeche.TabIndex = 4;
            this._chU8BodySehschwaeche.Text = "Sehschwäche";
            this._chU8BodySehschwaeche.UseVisualStyleBackColor = true;
            this._chU8BodySehschwaeche.CheckedChanged += new System.EventHandler(this._chU8BodySehschwaeche_CheckedChanged);
            // 
            // _chU8BodySehschwaecheRechts
            // 
            this._chU8BodySehschwaecheRechts.AutoSize = true;
            this._chU8BodySehschwaecheRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodySehschwaecheRechts", true));
            this._chU8BodySehschwaecheRechts.Location = new System.Drawing.Point(140, 34);
            this._chU8BodySehschwaecheRechts.Name = "_chU8BodySehschwaecheRechts";
            this._chU8BodySehschwaecheRechts.Size = new System.Drawing.Size(38, 17);
            this._chU8BodySehschwaecheRechts.TabIndex = 5;
            this._chU8BodySehschwaecheRechts.Text = "re.";
            this._chU8BodySehschwaecheRechts.UseVisualStyleBackColor = true;
            // 
            // _chU8BodySehschwaecheLinks
            // 
            this._chU8BodySehschwaecheLinks.AutoSize = true;
            this._chU8BodySehschwaecheLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodySehschwaecheLinks", true));
            this._chU8BodySehschwaecheLinks.Location = new System.Drawing.Point(180, 34);
            this._chU8BodySehschwaecheLinks.Name = "_chU8BodySehschwaecheLinks";
            this._chU8BodySehschwaecheLinks.Size = new System.Drawing.Size(33, 17);
            this._chU8BodySehschwaecheLinks.TabIndex = 6;
            this._chU8BodySehschwaecheLinks.Text = "li.";
            this._chU8BodySehschwaecheLinks.UseVisualStyleBackColor = true;
            // 
            // BAugenU8UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU8BodySehschwaecheRechts);
            this.Controls.Add(this._chU8BodySehschwaecheLinks);
            this.Controls.Add(this._chU8BodySehschwaeche);
            this.Controls.Add(this._chU8BodySchielenRechts);
            this.Controls.Add(this._chU8BodySchielenLinks);
            this.Controls.Add(this._chU8BodyAuffaelligeKopfhaltung);
            this.Controls.Add(this._chU8BodySchielen);
            this.Name = "BAugenU8UC";
            this.Size = new System.Drawing.Size(210, 53);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox _chU8BodySchielenRechts;
        private System.Windows.Forms.CheckBox _chU8BodySchielenLinks;
        private System.Windows.Forms.CheckBox _chU8BodyAuffaelligeKopfhaltung;
        private System.Windows.Forms.CheckBox _chU8BodySchielen;
        private System.Windows.Forms.CheckBox _chU8BodySehschwaeche;
        private System.Windows.Forms.CheckBox _chU8BodySehschwaecheRechts;
        private System.Windows.Forms.CheckBox _chU8BodySehschwaecheLinks;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
