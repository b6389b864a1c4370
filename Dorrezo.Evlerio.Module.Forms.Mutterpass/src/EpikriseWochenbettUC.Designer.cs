namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class EpikriseWochenbettUC
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Bereinigung aller verwendeten Ressourcen.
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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._tbWochenbettHb = new System.Windows.Forms.TextBox();
            this._bSWochenbettBO = new System.Windows.Forms.BindingSource(this.components);
            this._ulHbSerumGDl = new System.Windows.Forms.Label();
            this._ulWochenbettBesonderheiten = new System.Windows.Forms.Label();
            this._chWochenbettGynBefundNormal = new System.Windows.Forms.CheckBox();
            this._ulGynBefundNormal = new System.Windows.Forms.Label();
            this._ulRrBlutdruckDiastolischMmhg = new System.Windows.Forms.Label();
            this._tbWochenbettRrDiastolisch = new System.Windows.Forms.TextBox();
            this._chWochenbettAntiDProphylaxe = new System.Windows.Forms.CheckBox();
            this._ulAntiDProphylaxe = new System.Windows.Forms.Label();
            this._chWochenbettNormal = new System.Windows.Forms.CheckBox();
            this._ulWochenbettNormal = new System.Windows.Forms.Label();
            this._tbWochenbettRrSystolisch = new System.Windows.Forms.TextBox();
            this._ulRrBlutdruckSystolischMmhg = new System.Windows.Forms.Label();
            this._tbWochenbettBesonderheiten = new System.Windows.Forms.TextBox();
            this.untersuchungsstatusUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UntersuchungsstatusUC();
            this._ulArzt = new System.Windows.Forms.Label();
            this._tbWochenbettArztTitel = new System.Windows.Forms.TextBox();
            this._tbWochenbettArztVorname = new System.Windows.Forms.TextBox();
            this._tbWochenbettArzt = new System.Windows.Forms.TextBox();
            this._ulDatum = new Infragistics.Win.Misc.UltraLabel();
            this._dtpWochenbettDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._cbUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._bSWochenbettBO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpWochenbettDate)).BeginInit();
            this.SuspendLayout();
            // 
            // _tbWochenbettHb
            // 
            this._tbWochenbettHb.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSWochenbettBO, "WochenbettHb", true));
            this._tbWochenbettHb.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbWochenbettHb.Location = new System.Drawing.Point(150, 107);
            this._tbWochenbettHb.MaxLength = 4;
            this._tbWochenbettHb.Name = "_tbWochenbettHb";
            this._tbWochenbettHb.Size = new System.Drawing.Size(50, 24);
            this._tbWochenbettHb.TabIndex = 4;
            this._tbWochenbettHb.Tag = "Integer";
            // 
            // _bSWochenbettBO
            // 
            this._bSWochenbettBO.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseWochenbettMutter);
            // 
            // _ulHbSerumGDl
            // 
            this._ulHbSerumGDl.AutoSize = true;
            this._ulHbSerumGDl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHbSerumGDl.Location = new System.Drawing.Point(10, 113);
            this._ulHbSerumGDl.Name = "_ulHbSerumGDl";
            this._ulHbSerumGDl.Size = new System.Drawing.Size(49, 13);
            this._ulHbSerumGDl.TabIndex = 12;
            this._ulHbSerumGDl.Text = "Hb (g/dl)";
            // 
            // _ulWochenbettBesonderheiten
            // 
            this._ulWochenbettBesonderheiten.AutoSize = true;
            this._ulWochenbettBesonderheiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulWochenbettBesonderheiten.Location = new System.Drawing.Point(10, 160);
            this._ulWochenbettBesonderheiten.Name = "_ulWochenbettBesonderheiten";
            this._ulWochenbettBesonderheiten.Size = new System.Drawing.Size(81, 13);
            this._ulWochenbettBesonderheiten.TabIndex = 15;
            this._ulWochenbettBesonderheiten.Text = "Besonderheiten";
            // 
            // _chWochenbettGynBefundNormal
            // 
            this._chWochenbettGynBefundNormal.AutoSize = true;
            this._chWochenbettGynBefundNormal.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bSWochenbettBO, "WochenbettGynBefundNormal", true));
            this._chWochenbettGynBefundNormal.Location = new System.Drawing.Point(396, 88);
            this._chWochenbettGynBefundNormal.Name = "_chWochenbettGynBefundNormal";
            this._chWochenbettGynBefundNormal.Size = new System.Drawing.Size(15, 14);
            this._chWochenbettGynBefundNormal.TabIndex = 3;
            this._chWochenbettGynBefundNormal.UseVisualStyleBackColor = true;
            // 
            // _ulGynBefundNormal
            // 
            this._ulGynBefundNormal.AutoSize = true;
            this._ulGynBefundNormal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulGynBefundNormal.Location = new System.Drawing.Point(256, 87);
            this._ulGynBefundNormal.Name = "_ulGynBefundNormal";
            this._ulGynBefundNormal.Size = new System.Drawing.Size(98, 13);
            this._ulGynBefundNormal.TabIndex = 14;
            this._ulGynBefundNormal.Text = "gyn. Befund normal";
            // 
            // _ulRrBlutdruckDiastolischMmhg
            // 
            this._ulRrBlutdruckDiastolischMmhg.AutoSize = true;
            this._ulRrBlutdruckDiastolischMmhg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulRrBlutdruckDiastolischMmhg.Location = new System.Drawing.Point(502, 113);
            this._ulRrBlutdruckDiastolischMmhg.Name = "_ulRrBlutdruckDiastolischMmhg";
            this._ulRrBlutdruckDiastolischMmhg.Size = new System.Drawing.Size(82, 13);
            this._ulRrBlutdruckDiastolischMmhg.TabIndex = 13;
            this._ulRrBlutdruckDiastolischMmhg.Text = "RR dia. (mmHg)";
            // 
            // _tbWochenbettRrDiastolisch
            // 
            this._tbWochenbettRrDiastolisch.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSWochenbettBO, "WochenbettRrDiastolisch", true));
            this._tbWochenbettRrDiastolisch.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbWochenbettRrDiastolisch.Location = new System.Drawing.Point(642, 107);
            this._tbWochenbettRrDiastolisch.MaxLength = 3;
            this._tbWochenbettRrDiastolisch.Name = "_tbWochenbettRrDiastolisch";
            this._tbWochenbettRrDiastolisch.Size = new System.Drawing.Size(40, 24);
            this._tbWochenbettRrDiastolisch.TabIndex = 6;
            this._tbWochenbettRrDiastolisch.Tag = "Integer";
            // 
            // _chWochenbettAntiDProphylaxe
            // 
            this._chWochenbettAntiDProphylaxe.AutoSize = true;
            this._chWochenbettAntiDProphylaxe.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bSWochenbettBO, "WochenbettAntiDProphylaxe", true));
            this._chWochenbettAntiDProphylaxe.Location = new System.Drawing.Point(150, 137);
            this._chWochenbettAntiDProphylaxe.Name = "_chWochenbettAntiDProphylaxe";
            this._chWochenbettAntiDProphylaxe.Size = new System.Drawing.Size(15, 14);
            this._chWochenbettAntiDProphylaxe.TabIndex = 7;
            this._chWochenbettAntiDProphylaxe.UseVisualStyleBackColor = true;
            // 
            // _ulAntiDProphylaxe
            // 
            this._ulAntiDProphylaxe.AutoSize = true;
            this._ulAntiDProphylaxe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAntiDProphylaxe.Location = new System.Drawing.Point(10, 138);
            this._ulAntiDProphylaxe.Name = "_ulAntiDProphylaxe";
            this._ulAntiDProphylaxe.Size = new System.Drawing.Size(91, 13);
            this._ulAntiDProphylaxe.TabIndex = 14;
            this._ulAntiDProphylaxe.Text = "Anti-D-Prophylaxe";
            // 
            // _chWochenbettNormal
            // 
            this._chWochenbettNormal.AutoSize = true;
            this._chWochenbettNormal.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bSWochenbettBO, "WochenbettNormal", true));
            this._chWochenbettNormal.Location = new System.Drawing.Point(150, 88);
            this._chWochenbettNormal.Name = "_chWochenbettNormal";
            this._chWochenbettNormal.Size = new System.Drawing.Size(15, 14);
            this._chWochenbettNormal.TabIndex = 2;
            this._chWochenbettNormal.UseVisualStyleBackColor = true;
            // 
            // _ulWochenbettNormal
            // 
            this._ulWochenbettNormal.AutoSize = true;
            this._ulWochenbettNormal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulWochenbettNormal.Location = new System.Drawing.Point(10, 88);
            this._ulWochenbettNormal.Name = "_ulWochenbettNormal";
            this._ulWochenbettNormal.Size = new System.Drawing.Size(100, 13);
            this._ulWochenbettNormal.TabIndex = 13;
            this._ulWochenbettNormal.Text = "Wochenbett normal";
            // 
            // _tbWochenbettRrSystolisch
            // 
            this._tbWochenbettRrSystolisch.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSWochenbettBO, "WochenbettRrSystolisch", true));
            this._tbWochenbettRrSystolisch.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbWochenbettRrSystolisch.Location = new System.Drawing.Point(396, 107);
            this._tbWochenbettRrSystolisch.MaxLength = 3;
            this._tbWochenbettRrSystolisch.Name = "_tbWochenbettRrSystolisch";
            this._tbWochenbettRrSystolisch.Size = new System.Drawing.Size(50, 24);
            this._tbWochenbettRrSystolisch.TabIndex = 5;
            this._tbWochenbettRrSystolisch.Tag = "Integer";
            // 
            // _ulRrBlutdruckSystolischMmhg
            // 
            this._ulRrBlutdruckSystolischMmhg.AutoSize = true;
            this._ulRrBlutdruckSystolischMmhg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulRrBlutdruckSystolischMmhg.Location = new System.Drawing.Point(256, 113);
            this._ulRrBlutdruckSystolischMmhg.Name = "_ulRrBlutdruckSystolischMmhg";
            this._ulRrBlutdruckSystolischMmhg.Size = new System.Drawing.Size(83, 13);
            this._ulRrBlutdruckSystolischMmhg.TabIndex = 11;
            this._ulRrBlutdruckSystolischMmhg.Text = "RR sys. (mmHg)";
            // 
            // _tbWochenbettBesonderheiten
            // 
            this._tbWochenbettBesonderheiten.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSWochenbettBO, "WochenbettBesonderheiten", true));
            this._tbWochenbettBesonderheiten.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbWochenbettBesonderheiten.Location = new System.Drawing.Point(150, 161);
            this._tbWochenbettBesonderheiten.MaxLength = 250;
            this._tbWochenbettBesonderheiten.Multiline = true;
            this._tbWochenbettBesonderheiten.Name = "_tbWochenbettBesonderheiten";
            this._tbWochenbettBesonderheiten.Size = new System.Drawing.Size(577, 80);
            this._tbWochenbettBesonderheiten.TabIndex = 8;
            // 
            // untersuchungsstatusUC1
            // 
            this.untersuchungsstatusUC1.Location = new System.Drawing.Point(1, 7);
            this.untersuchungsstatusUC1.Name = "untersuchungsstatusUC1";
            this.untersuchungsstatusUC1.Size = new System.Drawing.Size(753, 42);
            this.untersuchungsstatusUC1.TabIndex = 0;
            // 
            // _ulArzt
            // 
            this._ulArzt.AutoSize = true;
            this._ulArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulArzt.Location = new System.Drawing.Point(10, 265);
            this._ulArzt.Name = "_ulArzt";
            this._ulArzt.Size = new System.Drawing.Size(136, 13);
            this._ulArzt.TabIndex = 16;
            this._ulArzt.Text = "Arzt (Titel, Vorname, Name)";
            // 
            // _tbWochenbettArztTitel
            // 
            this._tbWochenbettArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbWochenbettArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSWochenbettBO, "AuthorTitle", true));
            this._tbWochenbettArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbWochenbettArztTitel.Location = new System.Drawing.Point(150, 262);
            this._tbWochenbettArztTitel.Name = "_tbWochenbettArztTitel";
            this._tbWochenbettArztTitel.ReadOnly = true;
            this._tbWochenbettArztTitel.Size = new System.Drawing.Size(86, 20);
            this._tbWochenbettArztTitel.TabIndex = 10;
            this._tbWochenbettArztTitel.Tag = "Integer";
            // 
            // _tbWochenbettArztVorname
            // 
            this._tbWochenbettArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbWochenbettArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSWochenbettBO, "AuthorFirstName", true));
            this._tbWochenbettArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbWochenbettArztVorname.Location = new System.Drawing.Point(259, 262);
            this._tbWochenbettArztVorname.Name = "_tbWochenbettArztVorname";
            this._tbWochenbettArztVorname.ReadOnly = true;
            this._tbWochenbettArztVorname.Size = new System.Drawing.Size(222, 20);
            this._tbWochenbettArztVorname.TabIndex = 11;
            this._tbWochenbettArztVorname.Tag = "Integer";
            // 
            // _tbWochenbettArzt
            // 
            this._tbWochenbettArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbWochenbettArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSWochenbettBO, "AuthorLastName", true));
            this._tbWochenbettArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbWochenbettArzt.Location = new System.Drawing.Point(505, 262);
            this._tbWochenbettArzt.Name = "_tbWochenbettArzt";
            this._tbWochenbettArzt.ReadOnly = true;
            this._tbWochenbettArzt.Size = new System.Drawing.Size(222, 20);
            this._tbWochenbettArzt.TabIndex = 12;
            this._tbWochenbettArzt.Tag = "Integer";
            // 
            // _ulDatum
            // 
            this._ulDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulDatum.Location = new System.Drawing.Point(10, 64);
            this._ulDatum.Name = "_ulDatum";
            this._ulDatum.Size = new System.Drawing.Size(137, 13);
            this._ulDatum.TabIndex = 12;
            this._ulDatum.Text = "Datum der Untersuchung";
            // 
            // _dtpWochenbettDate
            // 
            this._dtpWochenbettDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSWochenbettBO, "Date", true));
            this._dtpWochenbettDate.Location = new System.Drawing.Point(150, 60);
            this._dtpWochenbettDate.Name = "_dtpWochenbettDate";
            this._dtpWochenbettDate.Size = new System.Drawing.Size(86, 21);
            this._dtpWochenbettDate.TabIndex = 1;
            this._dtpWochenbettDate.Value = null;
            // 
            // _cbUnterschriftDesArztes
            // 
            this._cbUnterschriftDesArztes.AutoSize = true;
            this._cbUnterschriftDesArztes.Location = new System.Drawing.Point(13, 239);
            this._cbUnterschriftDesArztes.Name = "_cbUnterschriftDesArztes";
            this._cbUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._cbUnterschriftDesArztes.TabIndex = 9;
            this._cbUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._cbUnterschriftDesArztes.UseVisualStyleBackColor = true;
            // 
            // EpikriseWochenbettUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._cbUnterschriftDesArztes);
            this.Controls.Add(this._ulDatum);
            this.Controls.Add(this._dtpWochenbettDate);
            this.Controls.Add(this._ulArzt);
            this.Controls.Add(this._tbWochenbettArztTitel);
            this.Controls.Add(this._tbWochenbettArztVorname);
            this.Controls.Add(this._tbWochenbettArzt);
            this.Controls.Add(this.untersuchungsstatusUC1);
            this.Controls.Add(this._tbWochenbettBesonderheiten);
            this.Controls.Add(this._ulWochenbettNormal);
            this.Controls.Add(this._ulWochenbettBesonderheiten);
            this.Controls.Add(this._ulRrBlutdruckDiastolischMmhg);
            this.Controls.Add(this._ulHbSerumGDl);
            this.Controls.Add(this._ulAntiDProphylaxe);
            this.Controls.Add(this._ulRrBlutdruckSystolischMmhg);
            this.Controls.Add(this._tbWochenbettRrDiastolisch);
            this.Controls.Add(this._chWochenbettAntiDProphylaxe);
            this.Controls.Add(this._tbWochenbettHb);
            this.Controls.Add(this._chWochenbettGynBefundNormal);
            this.Controls.Add(this._tbWochenbettRrSystolisch);
            this.Controls.Add(this._chWochenbettNormal);
            this.Controls.Add(this._ulGynBefundNormal);
            this.Name = "EpikriseWochenbettUC";
            this.Size = new System.Drawing.Size(753, 299);
            ((System.ComponentModel.ISupportInitialize)(this._bSWochenbettBO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpWochenbettDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.TextBox _tbWochenbettHb;
        private System.Windows.Forms.Label _ulHbSerumGDl;
        private System.Windows.Forms.Label _ulWochenbettBesonderheiten;
        private System.Windows.Forms.CheckBox _chWochenbettGynBefundNormal;
        internal System.Windows.Forms.BindingSource _bSWochenbettBO;
        private System.Windows.Forms.Label _ulGynBefundNormal;
        private System.Windows.Forms.Label _ulRrBlutdruckDiastolischMmhg;
        private System.Windows.Forms.TextBox _tbWochenbettRrDiastolisch;
        private System.Windows.Forms.CheckBox _chWochenbettAntiDProphylaxe;
        private System.Windows.Forms.Label _ulAntiDProphylaxe;
        private System.Windows.Forms.CheckBox _chWochenbettNormal;
        private System.Windows.Forms.Label _ulWochenbettNormal;
        private System.Windows.Forms.TextBox _tbWochenbettRrSystolisch;
        private System.Windows.Forms.Label _ulRrBlutdruckSystolischMmhg;
        private System.Windows.Forms.TextBox _tbWochenbettBesonderheiten;
        internal UntersuchungsstatusUC untersuchungsstatusUC1;

        #endregion
        internal System.Windows.Forms.Label _ulArzt;
        internal System.Windows.Forms.TextBox _tbWochenbettArztTitel;
        internal System.Windows.Forms.TextBox _tbWochenbettArztVorname;
        internal System.Windows.Forms.TextBox _tbWochenbettArzt;
        private Infragistics.Win.Misc.UltraLabel _ulDatum;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpWochenbettDate;
        internal System.Windows.Forms.CheckBox _cbUnterschriftDesArztes;
    }
}
