namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class BesonderheitenRowUC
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance("Link", 1728532);
            this._chUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._tbBesonderheitenArztVorname = new System.Windows.Forms.TextBox();
            this._bsBesonderheiten = new System.Windows.Forms.BindingSource(this.components);
            this._tbBesonderheitenArztTitel = new System.Windows.Forms.TextBox();
            this._ulBesonderheitenArzt = new System.Windows.Forms.Label();
            this._tbBesonderheitenArzt = new System.Windows.Forms.TextBox();
            this._ulBesonderheitenDatum = new System.Windows.Forms.Label();
            this._dtpBesonderheitenDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._cbBesonderheitenErgebnis = new System.Windows.Forms.ComboBox();
            this._tbBesonderheitenErgebnisKommentar = new System.Windows.Forms.TextBox();
            this._ulBesonderheitenResultat = new System.Windows.Forms.Label();
            this._ulBesonderheitenArt = new System.Windows.Forms.Label();
            this._gbBesonderheiten = new System.Windows.Forms.GroupBox();
            this._btSpeichern = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbBesonderheitenDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbBesonderheitenArtOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbBesonderheitenArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbBesonderheitenErgebnisOut = new Infragistics.Win.Misc.UltraLabel();
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsBesonderheiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpBesonderheitenDate)).BeginInit();
            this._gbBesonderheiten.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._tbBesonderheitenDatumOut);
            this._pnSummary.Controls.Add(this._tbBesonderheitenArtOut);
            this._pnSummary.Controls.Add(this._tbBesonderheitenArztOut);
            this._pnSummary.Controls.Add(this._tbBesonderheitenErgebnisOut);
            this._pnSummary.Size = new System.Drawing.Size(743, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbBesonderheiten);
            this._pnDetail.Size = new System.Drawing.Size(743, 274);
            // 
            // _chUnterschriftDesArztes
            // 
            this._chUnterschriftDesArztes.AutoSize = true;
            this._chUnterschriftDesArztes.Location = new System.Drawing.Point(12, 180);
            this._chUnterschriftDesArztes.Name = "_chUnterschriftDesArztes";
            this._chUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chUnterschriftDesArztes.TabIndex = 3;
            this._chUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // _tbBesonderheitenArztVorname
            // 
            this._tbBesonderheitenArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbBesonderheitenArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsBesonderheiten, "AuthorFirstName", true));
            this._tbBesonderheitenArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbBesonderheitenArztVorname.Location = new System.Drawing.Point(259, 202);
            this._tbBesonderheitenArztVorname.MaxLength = 35;
            this._tbBesonderheitenArztVorname.Name = "_tbBesonderheitenArztVorname";
            this._tbBesonderheitenArztVorname.ReadOnly = true;
            this._tbBesonderheitenArztVorname.Size = new System.Drawing.Size(232, 20);
            this._tbBesonderheitenArztVorname.TabIndex = 5;
            this._tbBesonderheitenArztVorname.Tag = "Integer";
            // 
            // _bsBesonderheiten
            // 
            this._bsBesonderheiten.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.Besonderheiten);
            // 
            // _tbBesonderheitenArztTitel
            // 
            this._tbBesonderheitenArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbBesonderheitenArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsBesonderheiten, "AuthorTitle", true));
            this._tbBesonderheitenArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbBesonderheitenArztTitel.Location = new System.Drawing.Point(150, 202);
            this._tbBesonderheitenArztTitel.MaxLength = 15;
            this._tbBesonderheitenArztTitel.Name = "_tbBesonderheitenArztTitel";
            this._tbBesonderheitenArztTitel.ReadOnly = true;
            this._tbBesonderheitenArztTitel.Size = new System.Drawing.Size(88, 20);
            this._tbBesonderheitenArztTitel.TabIndex = 4;
            this._tbBesonderheitenArztTitel.Tag = "Integer";
            // 
            // _ulBesonderheitenArzt
            // 
            this._ulBesonderheitenArzt.AutoSize = true;
            this._ulBesonderheitenArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulBesonderheitenArzt.Location = new System.Drawing.Point(8, 205);
            this._ulBesonderheitenArzt.Name = "_ulBesonderheitenArzt";
            this._ulBesonderheitenArzt.Size = new System.Drawing.Size(139, 13);
            this._ulBesonderheitenArzt.TabIndex = 9;
            this._ulBesonderheitenArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _tbBesonderheitenArzt
            // 
            this._tbBesonderheitenArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbBesonderheitenArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsBesonderheiten, "AuthorLastName", true));
            this._tbBesonderheitenArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbBesonderheitenArzt.Location = new System.Drawing.Point(506, 202);
            this._tbBesonderheitenArzt.MaxLength = 35;
            this._tbBesonderheitenArzt.Name = "_tbBesonderheitenArzt";
            this._tbBesonderheitenArzt.ReadOnly = true;
            this._tbBesonderheitenArzt.Size = new System.Drawing.Size(220, 20);
            this._tbBesonderheitenArzt.TabIndex = 6;
            this._tbBesonderheitenArzt.Tag = "Integer";
            // 
            // _ulBesonderheitenDatum
            // 
            this._ulBesonderheitenDatum.AutoSize = true;
            this._ulBesonderheitenDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulBesonderheitenDatum.Location = new System.Drawing.Point(8, 23);
            this._ulBesonderheitenDatum.Name = "_ulBesonderheitenDatum";
            this._ulBesonderheitenDatum.Size = new System.Drawing.Size(126, 13);
            this._ulBesonderheitenDatum.TabIndex = 6;
            this._ulBesonderheitenDatum.Text = "Datum der Untersuchung";
            // 
            // _dtpBesonderheitenDate
            // 
            this._dtpBesonderheitenDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsBesonderheiten, "Date", true));
            this._dtpBesonderheitenDate.Location = new System.Drawing.Point(150, 19);
            this._dtpBesonderheitenDate.Name = "_dtpBesonderheitenDate";
            this._dtpBesonderheitenDate.Size = new System.Drawing.Size(86, 21);
            this._dtpBesonderheitenDate.TabIndex = 0;
            this._dtpBesonderheitenDate.Value = null;
            this._dtpBesonderheitenDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this._dtpBesonderheitenDatum_KeyDown);
            // 
            // _cbBesonderheitenErgebnis
            // 
            this._cbBesonderheitenErgebnis.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bsBesonderheiten, "BesonderheitenErgebnis", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbBesonderheitenErgebnis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbBesonderheitenErgebnis.FormattingEnabled = true;
            this._cbBesonderheitenErgebnis.Items.AddRange(new object[] {
            "",
            "Amniozentese",
            "Chorionzottenbiopsie",
            "Nabelschnurpunktion"});
            this._cbBesonderheitenErgebnis.Location = new System.Drawing.Point(150, 46);
            this._cbBesonderheitenErgebnis.Name = "_cbBesonderheitenErgebnis";
            this._cbBesonderheitenErgebnis.Size = new System.Drawing.Size(134, 21);
            this._cbBesonderheitenErgebnis.TabIndex = 1;
            // 
            // _tbBesonderheitenErgebnisKommentar
            // 
            this._tbBesonderheitenErgebnisKommentar.BackColor = System.Drawing.SystemColors.Window;
            this._tbBesonderheitenErgebnisKommentar.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsBesonderheiten, "BesonderheitenErgebnisKommentar", true));
            this._tbBesonderheitenErgebnisKommentar.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbBesonderheitenErgebnisKommentar.Location = new System.Drawing.Point(150, 74);
            this._tbBesonderheitenErgebnisKommentar.MaxLength = 250;
            this._tbBesonderheitenErgebnisKommentar.Multiline = true;
            this._tbBesonderheitenErgebnisKommentar.Name = "_tbBesonderheitenErgebnisKommentar";
            this._tbBesonderheitenErgebnisKommentar.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbBesonderheitenErgebnisKommentar.Size = new System.Drawing.Size(576, 79);
            this._tbBesonderheitenErgebnisKommentar.TabIndex = 2;
            this._tbBesonderheitenErgebnisKommentar.Tag = "Double";
            // 
            // _ulBesonderheitenResultat
            // 
            this._ulBesonderheitenResultat.AutoSize = true;
            this._ulBesonderheitenResultat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulBesonderheitenResultat.Location = new System.Drawing.Point(8, 74);
            this._ulBesonderheitenResultat.Name = "_ulBesonderheitenResultat";
            this._ulBesonderheitenResultat.Size = new System.Drawing.Size(48, 13);
            this._ulBesonderheitenResultat.TabIndex = 8;
            this._ulBesonderheitenResultat.Text = "Ergebnis";
            // 
            // _ulBesonderheitenArt
            // 
            this._ulBesonderheitenArt.AutoSize = true;
            this._ulBesonderheitenArt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulBesonderheitenArt.Location = new System.Drawing.Point(8, 49);
            this._ulBesonderheitenArt.Name = "_ulBesonderheitenArt";
            this._ulBesonderheitenArt.Size = new System.Drawing.Size(108, 13);
            this._ulBesonderheitenArt.TabIndex = 7;
            this._ulBesonderheitenArt.Text = "Art der Untersuchung";
            // 
            // _gbBesonderheiten
            // 
            this._gbBesonderheiten.Controls.Add(this._chUnterschriftDesArztes);
            this._gbBesonderheiten.Controls.Add(this._btSpeichern);
            this._gbBesonderheiten.Controls.Add(this._btCancel);
            this._gbBesonderheiten.Controls.Add(this._tbBesonderheitenArztVorname);
            this._gbBesonderheiten.Controls.Add(this._tbBesonderheitenArztTitel);
            this._gbBesonderheiten.Controls.Add(this._ulBesonderheitenArzt);
            this._gbBesonderheiten.Controls.Add(this._tbBesonderheitenArzt);
            this._gbBesonderheiten.Controls.Add(this._ulBesonderheitenDatum);
            this._gbBesonderheiten.Controls.Add(this._dtpBesonderheitenDate);
            this._gbBesonderheiten.Controls.Add(this._cbBesonderheitenErgebnis);
            this._gbBesonderheiten.Controls.Add(this._tbBesonderheitenErgebnisKommentar);
            this._gbBesonderheiten.Controls.Add(this._ulBesonderheitenResultat);
            this._gbBesonderheiten.Controls.Add(this._ulBesonderheitenArt);
            this._gbBesonderheiten.Location = new System.Drawing.Point(3, 0);
            this._gbBesonderheiten.Name = "_gbBesonderheiten";
            this._gbBesonderheiten.Size = new System.Drawing.Size(735, 271);
            this._gbBesonderheiten.TabIndex = 0;
            this._gbBesonderheiten.TabStop = false;
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(641, 228);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 7;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(506, 228);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 8;
            this._btCancel.Text = "Abbruch";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _tbBesonderheitenDatumOut
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance1.TextVAlignAsString = "Middle";
            appearance9.FontData.UnderlineAsString = "True";
            appearance9.ForeColor = System.Drawing.Color.Blue;
            appearance9.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance9.TextVAlignAsString = "Middle";
            this._tbBesonderheitenDatumOut.Appearances.Add(appearance1);
            this._tbBesonderheitenDatumOut.Appearances.Add(appearance9);
            this._tbBesonderheitenDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbBesonderheitenDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbBesonderheitenDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsBesonderheiten, "Date", true));
            this._tbBesonderheitenDatumOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbBesonderheitenDatumOut.Location = new System.Drawing.Point(3, 0);
            this._tbBesonderheitenDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbBesonderheitenDatumOut.Name = "_tbBesonderheitenDatumOut";
            this._tbBesonderheitenDatumOut.Size = new System.Drawing.Size(76, 22);
            this._tbBesonderheitenDatumOut.TabIndex = 0;
            this._tbBesonderheitenDatumOut.Text = "Neu";
            this._tbBesonderheitenDatumOut.WrapText = false;
            this._tbBesonderheitenDatumOut.Click += new System.EventHandler(this._tbCtgDatumOut_Click);
            // 
            // _tbBesonderheitenArtOut
            // 
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance2.TextVAlignAsString = "Middle";
            appearance11.ForeColor = System.Drawing.Color.Blue;
            appearance11.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance11.TextVAlignAsString = "Middle";
            this._tbBesonderheitenArtOut.Appearances.Add(appearance2);
            this._tbBesonderheitenArtOut.Appearances.Add(appearance11);
            this._tbBesonderheitenArtOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbBesonderheitenArtOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbBesonderheitenArtOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsBesonderheiten, "BesonderheitenErgebnis", true));
            this._tbBesonderheitenArtOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbBesonderheitenArtOut.Location = new System.Drawing.Point(79, 0);
            this._tbBesonderheitenArtOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbBesonderheitenArtOut.Name = "_tbBesonderheitenArtOut";
            this._tbBesonderheitenArtOut.Size = new System.Drawing.Size(66, 22);
            this._tbBesonderheitenArtOut.TabIndex = 1;
            this._tbBesonderheitenArtOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbBesonderheitenArtOut.WrapText = false;
            // 
            // _tbBesonderheitenArztOut
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance3.TextVAlignAsString = "Middle";
            appearance13.ForeColor = System.Drawing.Color.Blue;
            appearance13.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance13.TextVAlignAsString = "Middle";
            this._tbBesonderheitenArztOut.Appearances.Add(appearance3);
            this._tbBesonderheitenArztOut.Appearances.Add(appearance13);
            this._tbBesonderheitenArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbBesonderheitenArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbBesonderheitenArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsBesonderheiten, "AuthorLastName", true));
            this._tbBesonderheitenArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbBesonderheitenArztOut.Location = new System.Drawing.Point(621, 0);
            this._tbBesonderheitenArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbBesonderheitenArztOut.Name = "_tbBesonderheitenArztOut";
            this._tbBesonderheitenArztOut.Size = new System.Drawing.Size(117, 22);
            this._tbBesonderheitenArztOut.TabIndex = 3;
            this._tbBesonderheitenArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbBesonderheitenArztOut.WrapText = false;
            // 
            // _tbBesonderheitenErgebnisOut
            // 
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance4.TextVAlignAsString = "Middle";
            appearance15.ForeColor = System.Drawing.Color.Blue;
            appearance15.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance15.TextVAlignAsString = "Middle";
            this._tbBesonderheitenErgebnisOut.Appearances.Add(appearance4);
            this._tbBesonderheitenErgebnisOut.Appearances.Add(appearance15);
            this._tbBesonderheitenErgebnisOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbBesonderheitenErgebnisOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbBesonderheitenErgebnisOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsBesonderheiten, "BesonderheitenErgebnisKommentar", true));
            this._tbBesonderheitenErgebnisOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbBesonderheitenErgebnisOut.Location = new System.Drawing.Point(145, 0);
            this._tbBesonderheitenErgebnisOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbBesonderheitenErgebnisOut.Name = "_tbBesonderheitenErgebnisOut";
            this._tbBesonderheitenErgebnisOut.Size = new System.Drawing.Size(476, 22);
            this._tbBesonderheitenErgebnisOut.TabIndex = 2;
            this._tbBesonderheitenErgebnisOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbBesonderheitenErgebnisOut.WrapText = false;
            // 
            // BesonderheitenRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "BesonderheitenRowUC";
            this.Size = new System.Drawing.Size(743, 301);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bsBesonderheiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpBesonderheitenDate)).EndInit();
            this._gbBesonderheiten.ResumeLayout(false);
            this._gbBesonderheiten.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox _chUnterschriftDesArztes;
        private System.Windows.Forms.TextBox _tbBesonderheitenArztVorname;
        private System.Windows.Forms.TextBox _tbBesonderheitenArztTitel;
        private System.Windows.Forms.Label _ulBesonderheitenArzt;
        private System.Windows.Forms.TextBox _tbBesonderheitenArzt;
        private System.Windows.Forms.Label _ulBesonderheitenDatum;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpBesonderheitenDate;
        private System.Windows.Forms.ComboBox _cbBesonderheitenErgebnis;
        private System.Windows.Forms.TextBox _tbBesonderheitenErgebnisKommentar;
        private System.Windows.Forms.Label _ulBesonderheitenResultat;
        private System.Windows.Forms.Label _ulBesonderheitenArt;
        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.Button _btSpeichern;
        private Infragistics.Win.Misc.UltraLabel _tbBesonderheitenDatumOut;
        private Infragistics.Win.Misc.UltraLabel _tbBesonderheitenArtOut;
        private Infragistics.Win.Misc.UltraLabel _tbBesonderheitenArztOut;
        private Infragistics.Win.Misc.UltraLabel _tbBesonderheitenErgebnisOut;
        private System.Windows.Forms.GroupBox _gbBesonderheiten;
        private System.Windows.Forms.BindingSource _bsBesonderheiten;
    }
}
