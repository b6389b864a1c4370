namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class CTGRowUC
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance("Link", 1728532);
            this._btSpeichern = new System.Windows.Forms.Button();
            this._ulIndikationZumCtgDd = new System.Windows.Forms.Label();
            this._cbCardiotokographieIndikation = new System.Windows.Forms.ComboBox();
            this._bsCardiotokographie = new System.Windows.Forms.BindingSource(this.components);
            this._cbCardiotokographieWehen = new System.Windows.Forms.CheckBox();
            this._tbCardiotokographieBeurteilung = new System.Windows.Forms.TextBox();
            this._ulCtgBeurteilung = new System.Windows.Forms.Label();
            this._ulCtgRechnerischeSsw = new System.Windows.Forms.Label();
            this._tbCardiotokographieIndikationText = new System.Windows.Forms.TextBox();
            this._ulCtgWehen = new System.Windows.Forms.Label();
            this._dgBildanhang = new System.Windows.Forms.OpenFileDialog();
            this._tbCtgDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbCtgBeurteilungOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbCtgIndikationout = new Infragistics.Win.Misc.UltraLabel();
            this._tbCtgWehenOut = new Infragistics.Win.Misc.UltraLabel();
            this._dtpCardiotokographieDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbCardiotokographieArzt = new System.Windows.Forms.TextBox();
            this._ulAkSuchtestDatum = new Infragistics.Win.Misc.UltraLabel();
            this._ulCtgArzt = new System.Windows.Forms.Label();
            this._tbCtgArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbRechnerischeSswInWochenUndTagen = new System.Windows.Forms.TextBox();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbCardiotokographieArztTitel = new System.Windows.Forms.TextBox();
            this._tbCardiotokographieArztVorname = new System.Windows.Forms.TextBox();
            this._gbCTG = new System.Windows.Forms.GroupBox();
            this._chUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._ulCtgSonstigeIndikation = new System.Windows.Forms.Label();
            this._tbCtgRechnerischeSswOut = new Infragistics.Win.Misc.UltraLabel();
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsCardiotokographie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpCardiotokographieDate)).BeginInit();
            this._gbCTG.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._tbCtgDatumOut);
            this._pnSummary.Controls.Add(this._tbCtgRechnerischeSswOut);
            this._pnSummary.Controls.Add(this._tbCtgArztOut);
            this._pnSummary.Controls.Add(this._tbCtgWehenOut);
            this._pnSummary.Controls.Add(this._tbCtgIndikationout);
            this._pnSummary.Controls.Add(this._tbCtgBeurteilungOut);
            this._pnSummary.Size = new System.Drawing.Size(752, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbCTG);
            this._pnDetail.Size = new System.Drawing.Size(752, 283);
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(640, 242);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 11;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
            // 
            // _ulIndikationZumCtgDd
            // 
            this._ulIndikationZumCtgDd.AutoSize = true;
            this._ulIndikationZumCtgDd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulIndikationZumCtgDd.Location = new System.Drawing.Point(6, 110);
            this._ulIndikationZumCtgDd.Name = "_ulIndikationZumCtgDd";
            this._ulIndikationZumCtgDd.Size = new System.Drawing.Size(53, 13);
            this._ulIndikationZumCtgDd.TabIndex = 16;
            this._ulIndikationZumCtgDd.Text = "Indikation";
            // 
            // _cbCardiotokographieIndikation
            // 
            this._cbCardiotokographieIndikation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsCardiotokographie, "CtgIndikation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbCardiotokographieIndikation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbCardiotokographieIndikation.FormattingEnabled = true;
            this._cbCardiotokographieIndikation.Items.AddRange(new object[] {
            "",
            "Anämie",
            "Arrythmie des Fötus",
            "Blutung",
            "Diabetes mellitus",
            "Hydramnion",
            "Kollagenose",
            "maternale Kreislaufinstabilität",
            "Oligohydramnion",
            "pathologische Dopplersonographie",
            "pathologische Kindsbewegung",
            "Sonstiges",
            "Terminüberschreitung",
            "Thrombophilie",
            "TORCH Infektion",
            "vorzeitige Wehen",
            "Wachstumsrestriktion"});
            this._cbCardiotokographieIndikation.Location = new System.Drawing.Point(147, 108);
            this._cbCardiotokographieIndikation.MaxDropDownItems = 10;
            this._cbCardiotokographieIndikation.Name = "_cbCardiotokographieIndikation";
            this._cbCardiotokographieIndikation.Size = new System.Drawing.Size(208, 21);
            this._cbCardiotokographieIndikation.TabIndex = 4;
            this._cbCardiotokographieIndikation.SelectedIndexChanged += new System.EventHandler(this._cbCtgIndikationDdIn_SelectedIndexChanged);
            // 
            // _bsCardiotokographie
            // 
            this._bsCardiotokographie.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.Cardiotokographie);
            // 
            // _cbCardiotokographieWehen
            // 
            this._cbCardiotokographieWehen.AutoSize = true;
            this._cbCardiotokographieWehen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsCardiotokographie, "CtgWehen", true));
            this._cbCardiotokographieWehen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cbCardiotokographieWehen.Location = new System.Drawing.Point(147, 164);
            this._cbCardiotokographieWehen.Name = "_cbCardiotokographieWehen";
            this._cbCardiotokographieWehen.Size = new System.Drawing.Size(15, 14);
            this._cbCardiotokographieWehen.TabIndex = 6;
            this._cbCardiotokographieWehen.UseVisualStyleBackColor = true;
            // 
            // _tbCardiotokographieBeurteilung
            // 
            this._tbCardiotokographieBeurteilung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsCardiotokographie, "CtgBeurteilung", true));
            this._tbCardiotokographieBeurteilung.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbCardiotokographieBeurteilung.Location = new System.Drawing.Point(147, 78);
            this._tbCardiotokographieBeurteilung.MaxLength = 50;
            this._tbCardiotokographieBeurteilung.Name = "_tbCardiotokographieBeurteilung";
            this._tbCardiotokographieBeurteilung.Size = new System.Drawing.Size(458, 24);
            this._tbCardiotokographieBeurteilung.TabIndex = 3;
            // 
            // _ulCtgBeurteilung
            // 
            this._ulCtgBeurteilung.AutoSize = true;
            this._ulCtgBeurteilung.Location = new System.Drawing.Point(6, 81);
            this._ulCtgBeurteilung.Name = "_ulCtgBeurteilung";
            this._ulCtgBeurteilung.Size = new System.Drawing.Size(60, 13);
            this._ulCtgBeurteilung.TabIndex = 15;
            this._ulCtgBeurteilung.Text = "Beurteilung";
            // 
            // _ulCtgRechnerischeSsw
            // 
            this._ulCtgRechnerischeSsw.AutoSize = true;
            this._ulCtgRechnerischeSsw.Location = new System.Drawing.Point(6, 53);
            this._ulCtgRechnerischeSsw.Name = "_ulCtgRechnerischeSsw";
            this._ulCtgRechnerischeSsw.Size = new System.Drawing.Size(101, 13);
            this._ulCtgRechnerischeSsw.TabIndex = 14;
            this._ulCtgRechnerischeSsw.Text = "Rechnerische SSW";
            // 
            // _tbCardiotokographieIndikationText
            // 
            this._tbCardiotokographieIndikationText.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbCardiotokographieIndikationText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsCardiotokographie, "CtgIndikationText", true));
            this._tbCardiotokographieIndikationText.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbCardiotokographieIndikationText.Location = new System.Drawing.Point(147, 135);
            this._tbCardiotokographieIndikationText.MaxLength = 50;
            this._tbCardiotokographieIndikationText.Name = "_tbCardiotokographieIndikationText";
            this._tbCardiotokographieIndikationText.ReadOnly = true;
            this._tbCardiotokographieIndikationText.Size = new System.Drawing.Size(458, 24);
            this._tbCardiotokographieIndikationText.TabIndex = 5;
            // 
            // _ulCtgWehen
            // 
            this._ulCtgWehen.AutoSize = true;
            this._ulCtgWehen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulCtgWehen.Location = new System.Drawing.Point(6, 164);
            this._ulCtgWehen.Name = "_ulCtgWehen";
            this._ulCtgWehen.Size = new System.Drawing.Size(42, 13);
            this._ulCtgWehen.TabIndex = 18;
            this._ulCtgWehen.Text = "Wehen";
            // 
            // _dgBildanhang
            // 
            this._dgBildanhang.FileName = "openFileDialog1";
            // 
            // _tbCtgDatumOut
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance1.TextVAlignAsString = "Middle";
            appearance2.FontData.UnderlineAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.Blue;
            appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance2.TextVAlignAsString = "Middle";
            this._tbCtgDatumOut.Appearances.Add(appearance1);
            this._tbCtgDatumOut.Appearances.Add(appearance2);
            this._tbCtgDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbCtgDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbCtgDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsCardiotokographie, "Date", true));
            this._tbCtgDatumOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbCtgDatumOut.Location = new System.Drawing.Point(7, 2);
            this._tbCtgDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbCtgDatumOut.Name = "_tbCtgDatumOut";
            this._tbCtgDatumOut.Size = new System.Drawing.Size(76, 22);
            this._tbCtgDatumOut.TabIndex = 1;
            this._tbCtgDatumOut.Text = "Neu";
            this._tbCtgDatumOut.WrapText = false;
            this._tbCtgDatumOut.Click += new System.EventHandler(this._tbCtgDatumOut_Click);
            // 
            // _tbCtgBeurteilungOut
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance3.TextVAlignAsString = "Middle";
            appearance4.ForeColor = System.Drawing.Color.Blue;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance4.TextVAlignAsString = "Middle";
            this._tbCtgBeurteilungOut.Appearances.Add(appearance3);
            this._tbCtgBeurteilungOut.Appearances.Add(appearance4);
            this._tbCtgBeurteilungOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbCtgBeurteilungOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbCtgBeurteilungOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsCardiotokographie, "CtgBeurteilung", true));
            this._tbCtgBeurteilungOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbCtgBeurteilungOut.Location = new System.Drawing.Point(150, 2);
            this._tbCtgBeurteilungOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbCtgBeurteilungOut.Name = "_tbCtgBeurteilungOut";
            this._tbCtgBeurteilungOut.Size = new System.Drawing.Size(132, 22);
            this._tbCtgBeurteilungOut.TabIndex = 2;
            this._tbCtgBeurteilungOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbCtgBeurteilungOut.WrapText = false;
            // 
            // _tbCtgIndikationout
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance5.TextVAlignAsString = "Middle";
            appearance6.ForeColor = System.Drawing.Color.Blue;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance6.TextVAlignAsString = "Middle";
            this._tbCtgIndikationout.Appearances.Add(appearance5);
            this._tbCtgIndikationout.Appearances.Add(appearance6);
            this._tbCtgIndikationout.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbCtgIndikationout.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbCtgIndikationout.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsCardiotokographie, "CtgIndikationOut", true));
            this._tbCtgIndikationout.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbCtgIndikationout.Location = new System.Drawing.Point(282, 2);
            this._tbCtgIndikationout.Margin = new System.Windows.Forms.Padding(0);
            this._tbCtgIndikationout.Name = "_tbCtgIndikationout";
            this._tbCtgIndikationout.Size = new System.Drawing.Size(284, 22);
            this._tbCtgIndikationout.TabIndex = 3;
            this._tbCtgIndikationout.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbCtgIndikationout.WrapText = false;
            // 
            // _tbCtgWehenOut
            // 
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance7.TextVAlignAsString = "Middle";
            appearance8.ForeColor = System.Drawing.Color.Blue;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance8.TextVAlignAsString = "Middle";
            this._tbCtgWehenOut.Appearances.Add(appearance7);
            this._tbCtgWehenOut.Appearances.Add(appearance8);
            this._tbCtgWehenOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbCtgWehenOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbCtgWehenOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsCardiotokographie, "CtgWehen", true));
            this._tbCtgWehenOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbCtgWehenOut.Location = new System.Drawing.Point(566, 2);
            this._tbCtgWehenOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbCtgWehenOut.Name = "_tbCtgWehenOut";
            this._tbCtgWehenOut.Size = new System.Drawing.Size(42, 22);
            this._tbCtgWehenOut.TabIndex = 5;
            this._tbCtgWehenOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbCtgWehenOut.WrapText = false;
            // 
            // _dtpCardiotokographieDate
            // 
            this._dtpCardiotokographieDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsCardiotokographie, "Date", true));
            this._dtpCardiotokographieDate.Location = new System.Drawing.Point(147, 21);
            this._dtpCardiotokographieDate.Name = "_dtpCardiotokographieDate";
            this._dtpCardiotokographieDate.Size = new System.Drawing.Size(86, 21);
            this._dtpCardiotokographieDate.TabIndex = 0;
            this._dtpCardiotokographieDate.Value = null;
            // 
            // _tbCardiotokographieArzt
            // 
            this._tbCardiotokographieArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbCardiotokographieArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsCardiotokographie, "AuthorLastName", true));
            this._tbCardiotokographieArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbCardiotokographieArzt.Location = new System.Drawing.Point(503, 212);
            this._tbCardiotokographieArzt.MaxLength = 35;
            this._tbCardiotokographieArzt.Name = "_tbCardiotokographieArzt";
            this._tbCardiotokographieArzt.ReadOnly = true;
            this._tbCardiotokographieArzt.Size = new System.Drawing.Size(221, 20);
            this._tbCardiotokographieArzt.TabIndex = 10;
            this._tbCardiotokographieArzt.Tag = "Integer";
            // 
            // _ulAkSuchtestDatum
            // 
            this._ulAkSuchtestDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulAkSuchtestDatum.Location = new System.Drawing.Point(6, 25);
            this._ulAkSuchtestDatum.Name = "_ulAkSuchtestDatum";
            this._ulAkSuchtestDatum.Size = new System.Drawing.Size(137, 13);
            this._ulAkSuchtestDatum.TabIndex = 13;
            this._ulAkSuchtestDatum.Text = "Datum der Untersuchung";
            // 
            // _ulCtgArzt
            // 
            this._ulCtgArzt.AutoSize = true;
            this._ulCtgArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulCtgArzt.Location = new System.Drawing.Point(6, 215);
            this._ulCtgArzt.Name = "_ulCtgArzt";
            this._ulCtgArzt.Size = new System.Drawing.Size(139, 13);
            this._ulCtgArzt.TabIndex = 19;
            this._ulCtgArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _tbCtgArztOut
            // 
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance9.TextVAlignAsString = "Middle";
            appearance10.ForeColor = System.Drawing.Color.Blue;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance10.TextVAlignAsString = "Middle";
            this._tbCtgArztOut.Appearances.Add(appearance9);
            this._tbCtgArztOut.Appearances.Add(appearance10);
            this._tbCtgArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbCtgArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbCtgArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsCardiotokographie, "AuthorLastName", true));
            this._tbCtgArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbCtgArztOut.Location = new System.Drawing.Point(608, 2);
            this._tbCtgArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbCtgArztOut.Name = "_tbCtgArztOut";
            this._tbCtgArztOut.Size = new System.Drawing.Size(120, 22);
            this._tbCtgArztOut.TabIndex = 6;
            this._tbCtgArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbCtgArztOut.WrapText = false;
            // 
            // _tbRechnerischeSswInWochenUndTagen
            // 
            this._tbRechnerischeSswInWochenUndTagen.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbRechnerischeSswInWochenUndTagen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsCardiotokographie, "RechnerischeSswInWochenUndTagen", true));
            this._tbRechnerischeSswInWochenUndTagen.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRechnerischeSswInWochenUndTagen.Location = new System.Drawing.Point(147, 48);
            this._tbRechnerischeSswInWochenUndTagen.MaxLength = 4;
            this._tbRechnerischeSswInWochenUndTagen.Name = "_tbRechnerischeSswInWochenUndTagen";
            this._tbRechnerischeSswInWochenUndTagen.ReadOnly = true;
            this._tbRechnerischeSswInWochenUndTagen.Size = new System.Drawing.Size(50, 24);
            this._tbRechnerischeSswInWochenUndTagen.TabIndex = 2;
            this._tbRechnerischeSswInWochenUndTagen.Tag = "Integer";
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(503, 242);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 12;
            this._btCancel.Text = "Abbruch";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _tbCardiotokographieArztTitel
            // 
            this._tbCardiotokographieArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbCardiotokographieArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsCardiotokographie, "AuthorTitle", true));
            this._tbCardiotokographieArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbCardiotokographieArztTitel.Location = new System.Drawing.Point(147, 212);
            this._tbCardiotokographieArztTitel.MaxLength = 15;
            this._tbCardiotokographieArztTitel.Name = "_tbCardiotokographieArztTitel";
            this._tbCardiotokographieArztTitel.ReadOnly = true;
            this._tbCardiotokographieArztTitel.Size = new System.Drawing.Size(88, 20);
            this._tbCardiotokographieArztTitel.TabIndex = 8;
            this._tbCardiotokographieArztTitel.Tag = "Integer";
            // 
            // _tbCardiotokographieArztVorname
            // 
            this._tbCardiotokographieArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbCardiotokographieArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsCardiotokographie, "AuthorFirstName", true));
            this._tbCardiotokographieArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbCardiotokographieArztVorname.Location = new System.Drawing.Point(256, 212);
            this._tbCardiotokographieArztVorname.MaxLength = 35;
            this._tbCardiotokographieArztVorname.Name = "_tbCardiotokographieArztVorname";
            this._tbCardiotokographieArztVorname.ReadOnly = true;
            this._tbCardiotokographieArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbCardiotokographieArztVorname.TabIndex = 9;
            this._tbCardiotokographieArztVorname.Tag = "Integer";
            // 
            // _gbCTG
            // 
            this._gbCTG.Controls.Add(this._chUnterschriftDesArztes);
            this._gbCTG.Controls.Add(this._ulAkSuchtestDatum);
            this._gbCTG.Controls.Add(this._ulCtgArzt);
            this._gbCTG.Controls.Add(this._tbRechnerischeSswInWochenUndTagen);
            this._gbCTG.Controls.Add(this._ulIndikationZumCtgDd);
            this._gbCTG.Controls.Add(this._tbCardiotokographieArztVorname);
            this._gbCTG.Controls.Add(this._ulCtgSonstigeIndikation);
            this._gbCTG.Controls.Add(this._ulCtgBeurteilung);
            this._gbCTG.Controls.Add(this._dtpCardiotokographieDate);
            this._gbCTG.Controls.Add(this._ulCtgRechnerischeSsw);
            this._gbCTG.Controls.Add(this._tbCardiotokographieArztTitel);
            this._gbCTG.Controls.Add(this._ulCtgWehen);
            this._gbCTG.Controls.Add(this._tbCardiotokographieIndikationText);
            this._gbCTG.Controls.Add(this._tbCardiotokographieArzt);
            this._gbCTG.Controls.Add(this._tbCardiotokographieBeurteilung);
            this._gbCTG.Controls.Add(this._cbCardiotokographieWehen);
            this._gbCTG.Controls.Add(this._btCancel);
            this._gbCTG.Controls.Add(this._cbCardiotokographieIndikation);
            this._gbCTG.Controls.Add(this._btSpeichern);
            this._gbCTG.Location = new System.Drawing.Point(3, 0);
            this._gbCTG.Name = "_gbCTG";
            this._gbCTG.Size = new System.Drawing.Size(735, 279);
            this._gbCTG.TabIndex = 0;
            this._gbCTG.TabStop = false;
            // 
            // _chUnterschriftDesArztes
            // 
            this._chUnterschriftDesArztes.AutoSize = true;
            this._chUnterschriftDesArztes.Location = new System.Drawing.Point(9, 187);
            this._chUnterschriftDesArztes.Name = "_chUnterschriftDesArztes";
            this._chUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chUnterschriftDesArztes.TabIndex = 7;
            this._chUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // _ulCtgSonstigeIndikation
            // 
            this._ulCtgSonstigeIndikation.AutoSize = true;
            this._ulCtgSonstigeIndikation.Location = new System.Drawing.Point(6, 140);
            this._ulCtgSonstigeIndikation.Name = "_ulCtgSonstigeIndikation";
            this._ulCtgSonstigeIndikation.Size = new System.Drawing.Size(97, 13);
            this._ulCtgSonstigeIndikation.TabIndex = 15;
            this._ulCtgSonstigeIndikation.Text = "Sonstige Indikation";
            // 
            // _tbCtgRechnerischeSswOut
            // 
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance11.TextVAlignAsString = "Middle";
            appearance12.ForeColor = System.Drawing.Color.Blue;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance12.TextVAlignAsString = "Middle";
            this._tbCtgRechnerischeSswOut.Appearances.Add(appearance11);
            this._tbCtgRechnerischeSswOut.Appearances.Add(appearance12);
            this._tbCtgRechnerischeSswOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbCtgRechnerischeSswOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbCtgRechnerischeSswOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsCardiotokographie, "RechnerischeSswInWochenUndTagen", true));
            this._tbCtgRechnerischeSswOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbCtgRechnerischeSswOut.Location = new System.Drawing.Point(83, 2);
            this._tbCtgRechnerischeSswOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbCtgRechnerischeSswOut.Name = "_tbCtgRechnerischeSswOut";
            this._tbCtgRechnerischeSswOut.Size = new System.Drawing.Size(66, 22);
            this._tbCtgRechnerischeSswOut.TabIndex = 7;
            this._tbCtgRechnerischeSswOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbCtgRechnerischeSswOut.WrapText = false;
            // 
            // CTGRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CTGRowUC";
            this.Size = new System.Drawing.Size(752, 314);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bsCardiotokographie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpCardiotokographieDate)).EndInit();
            this._gbCTG.ResumeLayout(false);
            this._gbCTG.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button _btSpeichern;
        private System.Windows.Forms.Label _ulIndikationZumCtgDd;
        private System.Windows.Forms.ComboBox _cbCardiotokographieIndikation;
        private System.Windows.Forms.CheckBox _cbCardiotokographieWehen;
        private System.Windows.Forms.TextBox _tbCardiotokographieBeurteilung;
        private System.Windows.Forms.Label _ulCtgBeurteilung;
        private System.Windows.Forms.Label _ulCtgRechnerischeSsw;
        private System.Windows.Forms.TextBox _tbCardiotokographieIndikationText;
        private System.Windows.Forms.Label _ulCtgWehen;
        private System.Windows.Forms.OpenFileDialog _dgBildanhang;
        private Infragistics.Win.Misc.UltraLabel _tbCtgDatumOut;
        private Infragistics.Win.Misc.UltraLabel _tbCtgWehenOut;
        private Infragistics.Win.Misc.UltraLabel _tbCtgIndikationout;
        private Infragistics.Win.Misc.UltraLabel _tbCtgBeurteilungOut;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpCardiotokographieDate;
        private System.Windows.Forms.TextBox _tbCardiotokographieArzt;
        private Infragistics.Win.Misc.UltraLabel _ulAkSuchtestDatum;
        private System.Windows.Forms.Label _ulCtgArzt;
        private Infragistics.Win.Misc.UltraLabel _tbCtgArztOut;
        internal System.Windows.Forms.BindingSource _bsCardiotokographie;
        private System.Windows.Forms.TextBox _tbRechnerischeSswInWochenUndTagen;
        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.TextBox _tbCardiotokographieArztTitel;
        private System.Windows.Forms.TextBox _tbCardiotokographieArztVorname;
        private System.Windows.Forms.GroupBox _gbCTG;
        private System.Windows.Forms.Label _ulCtgSonstigeIndikation;
        private System.Windows.Forms.CheckBox _chUnterschriftDesArztes;
        private Infragistics.Win.Misc.UltraLabel _tbCtgRechnerischeSswOut;
    }
}
