namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class SerologieHivRowUC
    {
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
        /// Der Inhalt der Methode muss nicht verändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance("Link", 1728532);
            this._bsHIV = new System.Windows.Forms.BindingSource(this.components);
            this._tbHivArzt = new System.Windows.Forms.TextBox();
            this._ulHivArzt = new System.Windows.Forms.Label();
            this._tbHivProtokollNr = new System.Windows.Forms.TextBox();
            this._ulHivProtokollNr = new System.Windows.Forms.Label();
            this._ulHIV = new Infragistics.Win.Misc.UltraLabel();
            this._dtpHivDatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._btSpeichern = new System.Windows.Forms.Button();
            this._ulHivDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulHivProtokollNrOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulHivArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbHivArztTitel = new System.Windows.Forms.TextBox();
            this._tbHivArztVorname = new System.Windows.Forms.TextBox();
            this._gbSerologieHiv = new System.Windows.Forms.GroupBox();
            this._cbBestimmungstest = new System.Windows.Forms.ComboBox();
            this._cbSuchtest = new System.Windows.Forms.ComboBox();
            this._ulHivStatus = new System.Windows.Forms.Label();
            this._chHivStatus = new System.Windows.Forms.CheckBox();
            this._ulHivHIVBestTest = new System.Windows.Forms.Label();
            this._ulHivHIVSuchtest = new System.Windows.Forms.Label();
            this._chUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._ulHivSuchtest = new Infragistics.Win.Misc.UltraLabel();
            this._ulHivBestimmunstest = new Infragistics.Win.Misc.UltraLabel();
            this._ulHivStatusOut = new Infragistics.Win.Misc.UltraLabel();
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsHIV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpHivDatum)).BeginInit();
            this._gbSerologieHiv.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._ulHivDatumOut);
            this._pnSummary.Controls.Add(this._ulHivBestimmunstest);
            this._pnSummary.Controls.Add(this._ulHivSuchtest);
            this._pnSummary.Controls.Add(this._ulHivArztOut);
            this._pnSummary.Controls.Add(this._ulHivProtokollNrOut);
            this._pnSummary.Controls.Add(this._ulHivStatusOut);
            this._pnSummary.Size = new System.Drawing.Size(755, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbSerologieHiv);
            this._pnDetail.Size = new System.Drawing.Size(755, 245);
            // 
            // _bsHIV
            // 
            this._bsHIV.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieHIV);
            // 
            // _tbHivArzt
            // 
            this._tbHivArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbHivArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHIV, "AuthorLastName", true));
            this._tbHivArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbHivArzt.Location = new System.Drawing.Point(503, 177);
            this._tbHivArzt.MaxLength = 35;
            this._tbHivArzt.Name = "_tbHivArzt";
            this._tbHivArzt.ReadOnly = true;
            this._tbHivArzt.Size = new System.Drawing.Size(224, 20);
            this._tbHivArzt.TabIndex = 8;
            this._tbHivArzt.Tag = "Integer";
            // 
            // _ulHivArzt
            // 
            this._ulHivArzt.AutoSize = true;
            this._ulHivArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHivArzt.Location = new System.Drawing.Point(6, 180);
            this._ulHivArzt.Name = "_ulHivArzt";
            this._ulHivArzt.Size = new System.Drawing.Size(139, 13);
            this._ulHivArzt.TabIndex = 17;
            this._ulHivArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _tbHivProtokollNr
            // 
            this._tbHivProtokollNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHIV, "HivProtokollNr", true));
            this._tbHivProtokollNr.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbHivProtokollNr.Location = new System.Drawing.Point(147, 121);
            this._tbHivProtokollNr.MaxLength = 10;
            this._tbHivProtokollNr.Name = "_tbHivProtokollNr";
            this._tbHivProtokollNr.Size = new System.Drawing.Size(100, 24);
            this._tbHivProtokollNr.TabIndex = 4;
            this._tbHivProtokollNr.Tag = "Integer";
            // 
            // _ulHivProtokollNr
            // 
            this._ulHivProtokollNr.AutoSize = true;
            this._ulHivProtokollNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHivProtokollNr.Location = new System.Drawing.Point(6, 126);
            this._ulHivProtokollNr.Name = "_ulHivProtokollNr";
            this._ulHivProtokollNr.Size = new System.Drawing.Size(65, 13);
            this._ulHivProtokollNr.TabIndex = 16;
            this._ulHivProtokollNr.Text = "Protokoll-Nr.";
            // 
            // _ulHIV
            // 
            this._ulHIV.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulHIV.Location = new System.Drawing.Point(6, 18);
            this._ulHIV.Name = "_ulHIV";
            this._ulHIV.Size = new System.Drawing.Size(137, 13);
            this._ulHIV.TabIndex = 18;
            this._ulHIV.Text = "Datum der Untersuchung";
            // 
            // _dtpHivDatum
            // 
            this._dtpHivDatum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHIV, "Date", true));
            this._dtpHivDatum.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this._dtpHivDatum.Location = new System.Drawing.Point(147, 14);
            this._dtpHivDatum.Name = "_dtpHivDatum";
            this._dtpHivDatum.Size = new System.Drawing.Size(86, 21);
            this._dtpHivDatum.TabIndex = 0;
            this._dtpHivDatum.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(643, 209);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 9;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
            // 
            // _ulHivDatumOut
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance1.TextVAlignAsString = "Middle";
            appearance2.FontData.UnderlineAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.Blue;
            appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance2.TextVAlignAsString = "Middle";
            this._ulHivDatumOut.Appearances.Add(appearance1);
            this._ulHivDatumOut.Appearances.Add(appearance2);
            this._ulHivDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulHivDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulHivDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHIV, "Date", true));
            this._ulHivDatumOut.Location = new System.Drawing.Point(7, 2);
            this._ulHivDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulHivDatumOut.Name = "_ulHivDatumOut";
            this._ulHivDatumOut.Size = new System.Drawing.Size(73, 22);
            this._ulHivDatumOut.TabIndex = 0;
            this._ulHivDatumOut.Text = "Neu";
            this._ulHivDatumOut.WrapText = false;
            this._ulHivDatumOut.Click += new System.EventHandler(this._tbHivDatum_Click);
            // 
            // _ulHivProtokollNrOut
            // 
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance13.TextVAlignAsString = "Middle";
            appearance14.ForeColor = System.Drawing.Color.Blue;
            appearance14.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance14.TextVAlignAsString = "Middle";
            this._ulHivProtokollNrOut.Appearances.Add(appearance13);
            this._ulHivProtokollNrOut.Appearances.Add(appearance14);
            this._ulHivProtokollNrOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulHivProtokollNrOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulHivProtokollNrOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHIV, "HivProtokollNr", true));
            this._ulHivProtokollNrOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulHivProtokollNrOut.Location = new System.Drawing.Point(447, 2);
            this._ulHivProtokollNrOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulHivProtokollNrOut.Name = "_ulHivProtokollNrOut";
            this._ulHivProtokollNrOut.Size = new System.Drawing.Size(106, 22);
            this._ulHivProtokollNrOut.TabIndex = 2;
            this._ulHivProtokollNrOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulHivProtokollNrOut.WrapText = false;
            // 
            // _ulHivArztOut
            // 
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance15.TextVAlignAsString = "Middle";
            appearance16.ForeColor = System.Drawing.Color.Blue;
            appearance16.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance16.TextVAlignAsString = "Middle";
            this._ulHivArztOut.Appearances.Add(appearance15);
            this._ulHivArztOut.Appearances.Add(appearance16);
            this._ulHivArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulHivArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulHivArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHIV, "AuthorLastName", true));
            this._ulHivArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulHivArztOut.Location = new System.Drawing.Point(553, 2);
            this._ulHivArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulHivArztOut.Name = "_ulHivArztOut";
            this._ulHivArztOut.Size = new System.Drawing.Size(185, 22);
            this._ulHivArztOut.TabIndex = 3;
            this._ulHivArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulHivArztOut.WrapText = false;
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(503, 209);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 10;
            this._btCancel.Text = "Abbrechen";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _tbHivArztTitel
            // 
            this._tbHivArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbHivArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHIV, "AuthorTitle", true));
            this._tbHivArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbHivArztTitel.Location = new System.Drawing.Point(147, 177);
            this._tbHivArztTitel.MaxLength = 15;
            this._tbHivArztTitel.Name = "_tbHivArztTitel";
            this._tbHivArztTitel.ReadOnly = true;
            this._tbHivArztTitel.Size = new System.Drawing.Size(88, 20);
            this._tbHivArztTitel.TabIndex = 6;
            this._tbHivArztTitel.Tag = "Integer";
            // 
            // _tbHivArztVorname
            // 
            this._tbHivArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbHivArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHIV, "AuthorFirstName", true));
            this._tbHivArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbHivArztVorname.Location = new System.Drawing.Point(257, 177);
            this._tbHivArztVorname.MaxLength = 35;
            this._tbHivArztVorname.Name = "_tbHivArztVorname";
            this._tbHivArztVorname.ReadOnly = true;
            this._tbHivArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbHivArztVorname.TabIndex = 7;
            this._tbHivArztVorname.Tag = "Integer";
            // 
            // _gbSerologieHiv
            // 
            this._gbSerologieHiv.Controls.Add(this._cbBestimmungstest);
            this._gbSerologieHiv.Controls.Add(this._cbSuchtest);
            this._gbSerologieHiv.Controls.Add(this._ulHivStatus);
            this._gbSerologieHiv.Controls.Add(this._chHivStatus);
            this._gbSerologieHiv.Controls.Add(this._ulHivHIVBestTest);
            this._gbSerologieHiv.Controls.Add(this._ulHivHIVSuchtest);
            this._gbSerologieHiv.Controls.Add(this._chUnterschriftDesArztes);
            this._gbSerologieHiv.Controls.Add(this._ulHIV);
            this._gbSerologieHiv.Controls.Add(this._tbHivArztVorname);
            this._gbSerologieHiv.Controls.Add(this._dtpHivDatum);
            this._gbSerologieHiv.Controls.Add(this._tbHivArztTitel);
            this._gbSerologieHiv.Controls.Add(this._btCancel);
            this._gbSerologieHiv.Controls.Add(this._btSpeichern);
            this._gbSerologieHiv.Controls.Add(this._ulHivProtokollNr);
            this._gbSerologieHiv.Controls.Add(this._tbHivArzt);
            this._gbSerologieHiv.Controls.Add(this._tbHivProtokollNr);
            this._gbSerologieHiv.Controls.Add(this._ulHivArzt);
            this._gbSerologieHiv.Location = new System.Drawing.Point(3, 0);
            this._gbSerologieHiv.Name = "_gbSerologieHiv";
            this._gbSerologieHiv.Size = new System.Drawing.Size(740, 242);
            this._gbSerologieHiv.TabIndex = 19;
            this._gbSerologieHiv.TabStop = false;
            // 
            // _cbBestimmungstest
            // 
            this._cbBestimmungstest.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHIV, "HivBestimmungstest", true));
            this._cbBestimmungstest.FormattingEnabled = true;
            this._cbBestimmungstest.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ"});
            this._cbBestimmungstest.Location = new System.Drawing.Point(147, 93);
            this._cbBestimmungstest.Name = "_cbBestimmungstest";
            this._cbBestimmungstest.Size = new System.Drawing.Size(100, 21);
            this._cbBestimmungstest.TabIndex = 27;
            // 
            // _cbSuchtest
            // 
            this._cbSuchtest.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHIV, "HivSuchtest", true));
            this._cbSuchtest.FormattingEnabled = true;
            this._cbSuchtest.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ"});
            this._cbSuchtest.Location = new System.Drawing.Point(147, 65);
            this._cbSuchtest.Name = "_cbSuchtest";
            this._cbSuchtest.Size = new System.Drawing.Size(100, 21);
            this._cbSuchtest.TabIndex = 26;
            // 
            // _ulHivStatus
            // 
            this._ulHivStatus.AutoSize = true;
            this._ulHivStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHivStatus.Location = new System.Drawing.Point(6, 44);
            this._ulHivStatus.Name = "_ulHivStatus";
            this._ulHivStatus.Size = new System.Drawing.Size(112, 13);
            this._ulHivStatus.TabIndex = 25;
            this._ulHivStatus.Text = "HIV-Test durchgeführt";
            // 
            // _chHivStatus
            // 
            this._chHivStatus.AutoSize = true;
            this._chHivStatus.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsHIV, "HivStatus", true));
            this._chHivStatus.Location = new System.Drawing.Point(147, 44);
            this._chHivStatus.Name = "_chHivStatus";
            this._chHivStatus.Size = new System.Drawing.Size(15, 14);
            this._chHivStatus.TabIndex = 1;
            this._chHivStatus.UseVisualStyleBackColor = true;
            // 
            // _ulHivHIVBestTest
            // 
            this._ulHivHIVBestTest.AutoSize = true;
            this._ulHivHIVBestTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHivHIVBestTest.Location = new System.Drawing.Point(6, 95);
            this._ulHivHIVBestTest.Name = "_ulHivHIVBestTest";
            this._ulHivHIVBestTest.Size = new System.Drawing.Size(107, 13);
            this._ulHivHIVBestTest.TabIndex = 24;
            this._ulHivHIVBestTest.Text = "HIV-Bestimmungstest";
            // 
            // _ulHivHIVSuchtest
            // 
            this._ulHivHIVSuchtest.AutoSize = true;
            this._ulHivHIVSuchtest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHivHIVSuchtest.Location = new System.Drawing.Point(6, 67);
            this._ulHivHIVSuchtest.Name = "_ulHivHIVSuchtest";
            this._ulHivHIVSuchtest.Size = new System.Drawing.Size(70, 13);
            this._ulHivHIVSuchtest.TabIndex = 23;
            this._ulHivHIVSuchtest.Text = "HIV-Suchtest";
            // 
            // _chUnterschriftDesArztes
            // 
            this._chUnterschriftDesArztes.AutoSize = true;
            this._chUnterschriftDesArztes.Location = new System.Drawing.Point(9, 155);
            this._chUnterschriftDesArztes.Name = "_chUnterschriftDesArztes";
            this._chUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chUnterschriftDesArztes.TabIndex = 5;
            this._chUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // _ulHivSuchtest
            // 
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance11.TextVAlignAsString = "Middle";
            appearance12.ForeColor = System.Drawing.Color.Blue;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance12.TextVAlignAsString = "Middle";
            this._ulHivSuchtest.Appearances.Add(appearance11);
            this._ulHivSuchtest.Appearances.Add(appearance12);
            this._ulHivSuchtest.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulHivSuchtest.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulHivSuchtest.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHIV, "HivSuchtest", true));
            this._ulHivSuchtest.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulHivSuchtest.Location = new System.Drawing.Point(165, 2);
            this._ulHivSuchtest.Margin = new System.Windows.Forms.Padding(0);
            this._ulHivSuchtest.Name = "_ulHivSuchtest";
            this._ulHivSuchtest.Size = new System.Drawing.Size(144, 22);
            this._ulHivSuchtest.TabIndex = 4;
            this._ulHivSuchtest.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulHivSuchtest.WrapText = false;
            // 
            // _ulHivBestimmunstest
            // 
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance17.TextVAlignAsString = "Middle";
            appearance18.ForeColor = System.Drawing.Color.Blue;
            appearance18.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance18.TextVAlignAsString = "Middle";
            this._ulHivBestimmunstest.Appearances.Add(appearance17);
            this._ulHivBestimmunstest.Appearances.Add(appearance18);
            this._ulHivBestimmunstest.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulHivBestimmunstest.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulHivBestimmunstest.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHIV, "HivBestimmungstest", true));
            this._ulHivBestimmunstest.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulHivBestimmunstest.Location = new System.Drawing.Point(309, 2);
            this._ulHivBestimmunstest.Margin = new System.Windows.Forms.Padding(0);
            this._ulHivBestimmunstest.Name = "_ulHivBestimmunstest";
            this._ulHivBestimmunstest.Size = new System.Drawing.Size(138, 22);
            this._ulHivBestimmunstest.TabIndex = 5;
            this._ulHivBestimmunstest.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulHivBestimmunstest.WrapText = false;
            // 
            // _ulHivStatusOut
            // 
            appearance19.TextHAlignAsString = "Left";
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance19.TextVAlignAsString = "Middle";
            appearance20.ForeColor = System.Drawing.Color.Blue;
            appearance20.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance20.TextVAlignAsString = "Middle";
            this._ulHivStatusOut.Appearances.Add(appearance19);
            this._ulHivStatusOut.Appearances.Add(appearance20);
            this._ulHivStatusOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulHivStatusOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulHivStatusOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHIV, "HivStatus", true));
            this._ulHivStatusOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulHivStatusOut.Location = new System.Drawing.Point(80, 2);
            this._ulHivStatusOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulHivStatusOut.Name = "_ulHivStatusOut";
            this._ulHivStatusOut.Size = new System.Drawing.Size(85, 22);
            this._ulHivStatusOut.TabIndex = 1;
            this._ulHivStatusOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulHivStatusOut.WrapText = false;
            // 
            // SerologieHivRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SerologieHivRowUC";
            this.Size = new System.Drawing.Size(755, 280);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bsHIV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpHivDatum)).EndInit();
            this._gbSerologieHiv.ResumeLayout(false);
            this._gbSerologieHiv.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox _tbHivArzt;
        private System.Windows.Forms.Label _ulHivArzt;
        private System.Windows.Forms.TextBox _tbHivProtokollNr;
        private System.Windows.Forms.Label _ulHivProtokollNr;
        private Infragistics.Win.Misc.UltraLabel _ulHIV;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpHivDatum;
        private System.Windows.Forms.Button _btSpeichern;
        private Infragistics.Win.Misc.UltraLabel _ulHivDatumOut;
        private Infragistics.Win.Misc.UltraLabel _ulHivArztOut;
        private Infragistics.Win.Misc.UltraLabel _ulHivProtokollNrOut;
        internal System.Windows.Forms.BindingSource _bsHIV;
        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.TextBox _tbHivArztVorname;
        private System.Windows.Forms.TextBox _tbHivArztTitel;
        private System.Windows.Forms.GroupBox _gbSerologieHiv;
        private System.Windows.Forms.CheckBox _chUnterschriftDesArztes;
        private System.Windows.Forms.Label _ulHivHIVBestTest;
        private System.Windows.Forms.Label _ulHivHIVSuchtest;
        private System.Windows.Forms.CheckBox _chHivStatus;
        private System.Windows.Forms.Label _ulHivStatus;
        private Infragistics.Win.Misc.UltraLabel _ulHivBestimmunstest;
        private Infragistics.Win.Misc.UltraLabel _ulHivSuchtest;
        private Infragistics.Win.Misc.UltraLabel _ulHivStatusOut;
        private System.Windows.Forms.ComboBox _cbBestimmungstest;
        private System.Windows.Forms.ComboBox _cbSuchtest;
    }
}
