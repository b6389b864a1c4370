namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
   partial class UltraschallZusatzUntersuchung1dRowUC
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
         Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance("DefaultText", 1555797);
         Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance("Link", 1728532);
         Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance("DefaultText", 1555797);
         Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance("Link", 1728532);
         Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance("DefaultText", 1555797);
         Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance("Link", 1728532);
         this._dgBildanhang = new System.Windows.Forms.OpenFileDialog();
         this._dtpUltraschall1dDatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
         this._bsUltraschall_1D = new System.Windows.Forms.BindingSource(this.components);
         this._tbUltraschall1dSonstigeIndikation = new System.Windows.Forms.TextBox();
         this._ulZusatzUntersuchung1dSonstiges = new System.Windows.Forms.Label();
         this._ulZusatzUntersuchung1dIndikation1c = new System.Windows.Forms.Label();
         this._tbUltraschall1dArzt = new System.Windows.Forms.TextBox();
         this._cbUltraschall1dIndikation = new System.Windows.Forms.ComboBox();
         this._ulZusatzUntersuchung1dArzt = new System.Windows.Forms.Label();
         this._chUltraschall1dUmbilicalis = new System.Windows.Forms.CheckBox();
         this._ulZusatzUntersuchung1dBefund = new System.Windows.Forms.Label();
         this._ulZusatzUntersuchung1dDatum = new System.Windows.Forms.Label();
         this._ulZusatzUntersuchung1dBefundAU = new System.Windows.Forms.Label();
         this._ulZusatzUntersuchung1dKommentar = new System.Windows.Forms.Label();
         this._tbUltraschall1dRI = new System.Windows.Forms.TextBox();
         this._ulZusatzUntersuchung1dBefundFlow = new System.Windows.Forms.Label();
         this._tbUltraschall1dPI = new System.Windows.Forms.TextBox();
         this._ulZusatzUntersuchung1dBefundRI = new System.Windows.Forms.Label();
         this._btSpeichern = new System.Windows.Forms.Button();
         this._ulZusatzUntersuchung1dDatumOut = new Infragistics.Win.Misc.UltraLabel();
         this._ulZusatzUntersuchung1dIndikationZurUntersuchungOut = new Infragistics.Win.Misc.UltraLabel();
         this._ulZusatzUntersuchung1dIndikationOut = new Infragistics.Win.Misc.UltraLabel();
         this._ulZusatzUntersuchung1dBefundAUmbilicalisRiOut = new Infragistics.Win.Misc.UltraLabel();
         this._ulZusatzUntersuchung1dBefundRiOut = new Infragistics.Win.Misc.UltraLabel();
         this._ulZusatzUntersuchung1dBefundFlowOut = new Infragistics.Win.Misc.UltraLabel();
         this._ulZusatzUntersuchung1dBefundOut = new Infragistics.Win.Misc.UltraLabel();
         this._ulZusatzUntersuchung1dKommentarOut = new Infragistics.Win.Misc.UltraLabel();
         this._ulZusatzUntersuchung1dUntersuchungen1dArztOut = new Infragistics.Win.Misc.UltraLabel();
         this._tbUltraschall1dBefund = new System.Windows.Forms.TextBox();
         this._tbUltraschall1dKommentar = new System.Windows.Forms.TextBox();
         this._btCancel = new System.Windows.Forms.Button();
         this._tbUltraschall1dArztVorname = new System.Windows.Forms.TextBox();
         this._tbUltraschall1dArztTitel = new System.Windows.Forms.TextBox();
         this._gbZusatzUntersuchung1d = new System.Windows.Forms.GroupBox();
         this._chZusatzUntersuchung1dUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
         this._pnSummary.SuspendLayout();
         this._pnDetail.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._dtpUltraschall1dDatum)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._bsUltraschall_1D)).BeginInit();
         this._gbZusatzUntersuchung1d.SuspendLayout();
         this.SuspendLayout();
         // 
         // _pnSummary
         // 
         this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1dDatumOut);
         this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1dUntersuchungen1dArztOut);
         this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1dKommentarOut);
         this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1dBefundOut);
         this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1dBefundFlowOut);
         this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1dBefundRiOut);
         this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1dBefundAUmbilicalisRiOut);
         this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1dIndikationOut);
         this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1dIndikationZurUntersuchungOut);
         this._pnSummary.Size = new System.Drawing.Size(753, 24);
         // 
         // _pnDetail
         // 
         this._pnDetail.Controls.Add(this._gbZusatzUntersuchung1d);
         this._pnDetail.Size = new System.Drawing.Size(753, 447);
         // 
         // _dgBildanhang
         // 
         this._dgBildanhang.FileName = "openFileDialog1";
         // 
         // _dtpUltraschall1dDatum
         // 
         this._dtpUltraschall1dDatum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "Date", true));
         this._dtpUltraschall1dDatum.Location = new System.Drawing.Point(147, 16);
         this._dtpUltraschall1dDatum.Name = "_dtpUltraschall1dDatum";
         this._dtpUltraschall1dDatum.Size = new System.Drawing.Size(86, 21);
         this._dtpUltraschall1dDatum.TabIndex = 1;
         this._dtpUltraschall1dDatum.Value = null;
         // 
         // _bsUltraschall_1D
         // 
         this._bsUltraschall_1D.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.Ultraschall_1D);
         // 
         // _tbUltraschall1dSonstigeIndikation
         // 
         this._tbUltraschall1dSonstigeIndikation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "Untersuchungen1dIndikation", true));
         this._tbUltraschall1dSonstigeIndikation.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._tbUltraschall1dSonstigeIndikation.Location = new System.Drawing.Point(147, 68);
         this._tbUltraschall1dSonstigeIndikation.MaxLength = 50;
         this._tbUltraschall1dSonstigeIndikation.Name = "_tbUltraschall1dSonstigeIndikation";
         this._tbUltraschall1dSonstigeIndikation.Size = new System.Drawing.Size(460, 24);
         this._tbUltraschall1dSonstigeIndikation.TabIndex = 3;
         this._tbUltraschall1dSonstigeIndikation.Tag = "Integer";
         // 
         // _ulZusatzUntersuchung1dSonstiges
         // 
         this._ulZusatzUntersuchung1dSonstiges.AutoSize = true;
         this._ulZusatzUntersuchung1dSonstiges.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._ulZusatzUntersuchung1dSonstiges.Location = new System.Drawing.Point(6, 73);
         this._ulZusatzUntersuchung1dSonstiges.Name = "_ulZusatzUntersuchung1dSonstiges";
         this._ulZusatzUntersuchung1dSonstiges.Size = new System.Drawing.Size(97, 13);
         this._ulZusatzUntersuchung1dSonstiges.TabIndex = 16;
         this._ulZusatzUntersuchung1dSonstiges.Text = "Sonstige Indikation";
         // 
         // _ulZusatzUntersuchung1dIndikation1c
         // 
         this._ulZusatzUntersuchung1dIndikation1c.AutoSize = true;
         this._ulZusatzUntersuchung1dIndikation1c.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._ulZusatzUntersuchung1dIndikation1c.Location = new System.Drawing.Point(6, 45);
         this._ulZusatzUntersuchung1dIndikation1c.Name = "_ulZusatzUntersuchung1dIndikation1c";
         this._ulZusatzUntersuchung1dIndikation1c.Size = new System.Drawing.Size(107, 13);
         this._ulZusatzUntersuchung1dIndikation1c.TabIndex = 15;
         this._ulZusatzUntersuchung1dIndikation1c.Text = "Indikation zur Unters.";
         // 
         // _tbUltraschall1dArzt
         // 
         this._tbUltraschall1dArzt.BackColor = System.Drawing.Color.WhiteSmoke;
         this._tbUltraschall1dArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "AuthorLastName", true));
         this._tbUltraschall1dArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this._tbUltraschall1dArzt.Location = new System.Drawing.Point(504, 364);
         this._tbUltraschall1dArzt.MaxLength = 35;
         this._tbUltraschall1dArzt.Name = "_tbUltraschall1dArzt";
         this._tbUltraschall1dArzt.ReadOnly = true;
         this._tbUltraschall1dArzt.Size = new System.Drawing.Size(221, 20);
         this._tbUltraschall1dArzt.TabIndex = 12;
         this._tbUltraschall1dArzt.Tag = "Integer";
         // 
         // _cbUltraschall1dIndikation
         // 
         this._cbUltraschall1dIndikation.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bsUltraschall_1D, "Untersuchungen1dIndikationZurUntersuchung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
         this._cbUltraschall1dIndikation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this._cbUltraschall1dIndikation.FormattingEnabled = true;
         this._cbUltraschall1dIndikation.Items.AddRange(new object[] {
            "",
            "Verdacht auf intrauterine Wachstumsretardierung",
            "Schwangerschaftsinduzierte Hypertonie/Praeklampsie/Eklampsie",
            "Zustand nach Mangelgeburt/intrauterinem Fruchttod",
            "Zustand nach Praeklampsie/Eklampsie",
            "Auffälligkeiten der fetalen Herzfrequenzregistrierung",
            "Begründeter Verdacht auf Fehlbildung/fetale Erkrankung",
            "Mehrlingsschwangerschaft bei diskordantem Wachstum",
            "Abklärung bei Verdacht auf Herzfehler/Herzerkrankungen"});
         this._cbUltraschall1dIndikation.Location = new System.Drawing.Point(147, 42);
         this._cbUltraschall1dIndikation.MaxDropDownItems = 9;
         this._cbUltraschall1dIndikation.Name = "_cbUltraschall1dIndikation";
         this._cbUltraschall1dIndikation.Size = new System.Drawing.Size(334, 21);
         this._cbUltraschall1dIndikation.TabIndex = 2;
         // 
         // _ulZusatzUntersuchung1dArzt
         // 
         this._ulZusatzUntersuchung1dArzt.AutoSize = true;
         this._ulZusatzUntersuchung1dArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._ulZusatzUntersuchung1dArzt.Location = new System.Drawing.Point(6, 367);
         this._ulZusatzUntersuchung1dArzt.Name = "_ulZusatzUntersuchung1dArzt";
         this._ulZusatzUntersuchung1dArzt.Size = new System.Drawing.Size(139, 13);
         this._ulZusatzUntersuchung1dArzt.TabIndex = 16;
         this._ulZusatzUntersuchung1dArzt.Text = "Arzt  (Titel, Vorname, Name)";
         // 
         // _chUltraschall1dUmbilicalis
         // 
         this._chUltraschall1dUmbilicalis.AutoSize = true;
         this._chUltraschall1dUmbilicalis.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschall_1D, "Untersuchungen1dBefundAUmbilicalisRi", true));
         this._chUltraschall1dUmbilicalis.Location = new System.Drawing.Point(147, 98);
         this._chUltraschall1dUmbilicalis.Name = "_chUltraschall1dUmbilicalis";
         this._chUltraschall1dUmbilicalis.Size = new System.Drawing.Size(15, 14);
         this._chUltraschall1dUmbilicalis.TabIndex = 4;
         this._chUltraschall1dUmbilicalis.UseVisualStyleBackColor = true;
         // 
         // _ulZusatzUntersuchung1dBefund
         // 
         this._ulZusatzUntersuchung1dBefund.AutoSize = true;
         this._ulZusatzUntersuchung1dBefund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._ulZusatzUntersuchung1dBefund.Location = new System.Drawing.Point(6, 178);
         this._ulZusatzUntersuchung1dBefund.Name = "_ulZusatzUntersuchung1dBefund";
         this._ulZusatzUntersuchung1dBefund.Size = new System.Drawing.Size(41, 13);
         this._ulZusatzUntersuchung1dBefund.TabIndex = 14;
         this._ulZusatzUntersuchung1dBefund.Text = "Befund";
         // 
         // _ulZusatzUntersuchung1dDatum
         // 
         this._ulZusatzUntersuchung1dDatum.AutoSize = true;
         this._ulZusatzUntersuchung1dDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._ulZusatzUntersuchung1dDatum.Location = new System.Drawing.Point(6, 20);
         this._ulZusatzUntersuchung1dDatum.Name = "_ulZusatzUntersuchung1dDatum";
         this._ulZusatzUntersuchung1dDatum.Size = new System.Drawing.Size(126, 13);
         this._ulZusatzUntersuchung1dDatum.TabIndex = 19;
         this._ulZusatzUntersuchung1dDatum.Text = "Datum der Untersuchung";
         // 
         // _ulZusatzUntersuchung1dBefundAU
         // 
         this._ulZusatzUntersuchung1dBefundAU.AutoSize = true;
         this._ulZusatzUntersuchung1dBefundAU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._ulZusatzUntersuchung1dBefundAU.Location = new System.Drawing.Point(6, 97);
         this._ulZusatzUntersuchung1dBefundAU.Name = "_ulZusatzUntersuchung1dBefundAU";
         this._ulZusatzUntersuchung1dBefundAU.Size = new System.Drawing.Size(102, 13);
         this._ulZusatzUntersuchung1dBefundAU.TabIndex = 17;
         this._ulZusatzUntersuchung1dBefundAU.Text = "A umbilicalis RI >0.9";
         // 
         // _ulZusatzUntersuchung1dKommentar
         // 
         this._ulZusatzUntersuchung1dKommentar.AutoSize = true;
         this._ulZusatzUntersuchung1dKommentar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._ulZusatzUntersuchung1dKommentar.Location = new System.Drawing.Point(6, 267);
         this._ulZusatzUntersuchung1dKommentar.Name = "_ulZusatzUntersuchung1dKommentar";
         this._ulZusatzUntersuchung1dKommentar.Size = new System.Drawing.Size(60, 13);
         this._ulZusatzUntersuchung1dKommentar.TabIndex = 15;
         this._ulZusatzUntersuchung1dKommentar.Text = "Kommentar";
         // 
         // _tbUltraschall1dRI
         // 
         this._tbUltraschall1dRI.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "Untersuchungen1dBefundRi", true));
         this._tbUltraschall1dRI.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._tbUltraschall1dRI.Location = new System.Drawing.Point(147, 116);
         this._tbUltraschall1dRI.MaxLength = 3;
         this._tbUltraschall1dRI.Name = "_tbUltraschall1dRI";
         this._tbUltraschall1dRI.Size = new System.Drawing.Size(40, 24);
         this._tbUltraschall1dRI.TabIndex = 5;
         this._tbUltraschall1dRI.Tag = "Integer";
         // 
         // _ulZusatzUntersuchung1dBefundFlow
         // 
         this._ulZusatzUntersuchung1dBefundFlow.AutoSize = true;
         this._ulZusatzUntersuchung1dBefundFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._ulZusatzUntersuchung1dBefundFlow.Location = new System.Drawing.Point(6, 149);
         this._ulZusatzUntersuchung1dBefundFlow.Name = "_ulZusatzUntersuchung1dBefundFlow";
         this._ulZusatzUntersuchung1dBefundFlow.Size = new System.Drawing.Size(17, 13);
         this._ulZusatzUntersuchung1dBefundFlow.TabIndex = 18;
         this._ulZusatzUntersuchung1dBefundFlow.Text = "PI";
         // 
         // _tbUltraschall1dPI
         // 
         this._tbUltraschall1dPI.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "Untersuchungen1dBefundFlow", true));
         this._tbUltraschall1dPI.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._tbUltraschall1dPI.Location = new System.Drawing.Point(147, 144);
         this._tbUltraschall1dPI.MaxLength = 3;
         this._tbUltraschall1dPI.Name = "_tbUltraschall1dPI";
         this._tbUltraschall1dPI.Size = new System.Drawing.Size(40, 24);
         this._tbUltraschall1dPI.TabIndex = 6;
         this._tbUltraschall1dPI.Tag = "Integer";
         // 
         // _ulZusatzUntersuchung1dBefundRI
         // 
         this._ulZusatzUntersuchung1dBefundRI.AutoSize = true;
         this._ulZusatzUntersuchung1dBefundRI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._ulZusatzUntersuchung1dBefundRI.Location = new System.Drawing.Point(6, 121);
         this._ulZusatzUntersuchung1dBefundRI.Name = "_ulZusatzUntersuchung1dBefundRI";
         this._ulZusatzUntersuchung1dBefundRI.Size = new System.Drawing.Size(18, 13);
         this._ulZusatzUntersuchung1dBefundRI.TabIndex = 17;
         this._ulZusatzUntersuchung1dBefundRI.Text = "RI";
         // 
         // _btSpeichern
         // 
         this._btSpeichern.Location = new System.Drawing.Point(640, 392);
         this._btSpeichern.Name = "_btSpeichern";
         this._btSpeichern.Size = new System.Drawing.Size(85, 23);
         this._btSpeichern.TabIndex = 13;
         this._btSpeichern.Text = "Speichern";
         this._btSpeichern.UseVisualStyleBackColor = true;
         this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
         // 
         // _ulZusatzUntersuchung1dDatumOut
         // 
         appearance1.TextHAlignAsString = "Left";
         appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance1.TextVAlignAsString = "Middle";
         appearance2.FontData.UnderlineAsString = "True";
         appearance2.ForeColor = System.Drawing.Color.Blue;
         appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
         appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance2.TextVAlignAsString = "Middle";
         this._ulZusatzUntersuchung1dDatumOut.Appearances.Add(appearance1);
         this._ulZusatzUntersuchung1dDatumOut.Appearances.Add(appearance2);
         this._ulZusatzUntersuchung1dDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
         this._ulZusatzUntersuchung1dDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
         this._ulZusatzUntersuchung1dDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "Date", true));
         this._ulZusatzUntersuchung1dDatumOut.Location = new System.Drawing.Point(7, 2);
         this._ulZusatzUntersuchung1dDatumOut.Margin = new System.Windows.Forms.Padding(0);
         this._ulZusatzUntersuchung1dDatumOut.Name = "_ulZusatzUntersuchung1dDatumOut";
         this._ulZusatzUntersuchung1dDatumOut.Size = new System.Drawing.Size(73, 22);
         this._ulZusatzUntersuchung1dDatumOut.TabIndex = 0;
         this._ulZusatzUntersuchung1dDatumOut.Text = "Neu";
         this._ulZusatzUntersuchung1dDatumOut.WrapText = false;
         this._ulZusatzUntersuchung1dDatumOut.Click += new System.EventHandler(this._tbUntersuchungen1dDatum_Click);
         // 
         // _ulZusatzUntersuchung1dIndikationZurUntersuchungOut
         // 
         appearance3.TextHAlignAsString = "Left";
         appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance3.TextVAlignAsString = "Middle";
         appearance4.ForeColor = System.Drawing.Color.Blue;
         appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
         appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance4.TextVAlignAsString = "Middle";
         this._ulZusatzUntersuchung1dIndikationZurUntersuchungOut.Appearances.Add(appearance3);
         this._ulZusatzUntersuchung1dIndikationZurUntersuchungOut.Appearances.Add(appearance4);
         this._ulZusatzUntersuchung1dIndikationZurUntersuchungOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
         this._ulZusatzUntersuchung1dIndikationZurUntersuchungOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
         this._ulZusatzUntersuchung1dIndikationZurUntersuchungOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "Untersuchungen1dIndikationZurUntersuchung", true));
         this._ulZusatzUntersuchung1dIndikationZurUntersuchungOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
         this._ulZusatzUntersuchung1dIndikationZurUntersuchungOut.Location = new System.Drawing.Point(80, 2);
         this._ulZusatzUntersuchung1dIndikationZurUntersuchungOut.Margin = new System.Windows.Forms.Padding(0);
         this._ulZusatzUntersuchung1dIndikationZurUntersuchungOut.Name = "_ulZusatzUntersuchung1dIndikationZurUntersuchungOut";
         this._ulZusatzUntersuchung1dIndikationZurUntersuchungOut.Size = new System.Drawing.Size(117, 22);
         this._ulZusatzUntersuchung1dIndikationZurUntersuchungOut.TabIndex = 1;
         this._ulZusatzUntersuchung1dIndikationZurUntersuchungOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
         this._ulZusatzUntersuchung1dIndikationZurUntersuchungOut.WrapText = false;
         // 
         // _ulZusatzUntersuchung1dIndikationOut
         // 
         appearance5.TextHAlignAsString = "Left";
         appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance5.TextVAlignAsString = "Middle";
         appearance6.ForeColor = System.Drawing.Color.Blue;
         appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
         appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance6.TextVAlignAsString = "Middle";
         this._ulZusatzUntersuchung1dIndikationOut.Appearances.Add(appearance5);
         this._ulZusatzUntersuchung1dIndikationOut.Appearances.Add(appearance6);
         this._ulZusatzUntersuchung1dIndikationOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
         this._ulZusatzUntersuchung1dIndikationOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
         this._ulZusatzUntersuchung1dIndikationOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "Untersuchungen1dIndikation", true));
         this._ulZusatzUntersuchung1dIndikationOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
         this._ulZusatzUntersuchung1dIndikationOut.Location = new System.Drawing.Point(197, 2);
         this._ulZusatzUntersuchung1dIndikationOut.Margin = new System.Windows.Forms.Padding(0);
         this._ulZusatzUntersuchung1dIndikationOut.Name = "_ulZusatzUntersuchung1dIndikationOut";
         this._ulZusatzUntersuchung1dIndikationOut.Size = new System.Drawing.Size(98, 22);
         this._ulZusatzUntersuchung1dIndikationOut.TabIndex = 2;
         this._ulZusatzUntersuchung1dIndikationOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
         this._ulZusatzUntersuchung1dIndikationOut.WrapText = false;
         // 
         // _ulZusatzUntersuchung1dBefundAUmbilicalisRiOut
         // 
         appearance7.TextHAlignAsString = "Left";
         appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance7.TextVAlignAsString = "Middle";
         appearance8.ForeColor = System.Drawing.Color.Blue;
         appearance8.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
         appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance8.TextVAlignAsString = "Middle";
         this._ulZusatzUntersuchung1dBefundAUmbilicalisRiOut.Appearances.Add(appearance7);
         this._ulZusatzUntersuchung1dBefundAUmbilicalisRiOut.Appearances.Add(appearance8);
         this._ulZusatzUntersuchung1dBefundAUmbilicalisRiOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
         this._ulZusatzUntersuchung1dBefundAUmbilicalisRiOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
         this._ulZusatzUntersuchung1dBefundAUmbilicalisRiOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "Untersuchungen1dBefundAUmbilicalisRi", true));
         this._ulZusatzUntersuchung1dBefundAUmbilicalisRiOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
         this._ulZusatzUntersuchung1dBefundAUmbilicalisRiOut.Location = new System.Drawing.Point(295, 2);
         this._ulZusatzUntersuchung1dBefundAUmbilicalisRiOut.Margin = new System.Windows.Forms.Padding(0);
         this._ulZusatzUntersuchung1dBefundAUmbilicalisRiOut.Name = "_ulZusatzUntersuchung1dBefundAUmbilicalisRiOut";
         this._ulZusatzUntersuchung1dBefundAUmbilicalisRiOut.Size = new System.Drawing.Size(105, 22);
         this._ulZusatzUntersuchung1dBefundAUmbilicalisRiOut.TabIndex = 3;
         this._ulZusatzUntersuchung1dBefundAUmbilicalisRiOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
         this._ulZusatzUntersuchung1dBefundAUmbilicalisRiOut.WrapText = false;
         // 
         // _ulZusatzUntersuchung1dBefundRiOut
         // 
         appearance9.TextHAlignAsString = "Left";
         appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance9.TextVAlignAsString = "Middle";
         appearance10.ForeColor = System.Drawing.Color.Blue;
         appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
         appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance10.TextVAlignAsString = "Middle";
         this._ulZusatzUntersuchung1dBefundRiOut.Appearances.Add(appearance9);
         this._ulZusatzUntersuchung1dBefundRiOut.Appearances.Add(appearance10);
         this._ulZusatzUntersuchung1dBefundRiOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
         this._ulZusatzUntersuchung1dBefundRiOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
         this._ulZusatzUntersuchung1dBefundRiOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "Untersuchungen1dBefundRi", true));
         this._ulZusatzUntersuchung1dBefundRiOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
         this._ulZusatzUntersuchung1dBefundRiOut.Location = new System.Drawing.Point(400, 2);
         this._ulZusatzUntersuchung1dBefundRiOut.Margin = new System.Windows.Forms.Padding(0);
         this._ulZusatzUntersuchung1dBefundRiOut.Name = "_ulZusatzUntersuchung1dBefundRiOut";
         this._ulZusatzUntersuchung1dBefundRiOut.Size = new System.Drawing.Size(30, 22);
         this._ulZusatzUntersuchung1dBefundRiOut.TabIndex = 4;
         this._ulZusatzUntersuchung1dBefundRiOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
         this._ulZusatzUntersuchung1dBefundRiOut.WrapText = false;
         // 
         // _ulZusatzUntersuchung1dBefundFlowOut
         // 
         appearance11.TextHAlignAsString = "Left";
         appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance11.TextVAlignAsString = "Middle";
         appearance12.ForeColor = System.Drawing.Color.Blue;
         appearance12.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
         appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance12.TextVAlignAsString = "Middle";
         this._ulZusatzUntersuchung1dBefundFlowOut.Appearances.Add(appearance11);
         this._ulZusatzUntersuchung1dBefundFlowOut.Appearances.Add(appearance12);
         this._ulZusatzUntersuchung1dBefundFlowOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
         this._ulZusatzUntersuchung1dBefundFlowOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
         this._ulZusatzUntersuchung1dBefundFlowOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "Untersuchungen1dBefundFlow", true));
         this._ulZusatzUntersuchung1dBefundFlowOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
         this._ulZusatzUntersuchung1dBefundFlowOut.Location = new System.Drawing.Point(430, 2);
         this._ulZusatzUntersuchung1dBefundFlowOut.Margin = new System.Windows.Forms.Padding(0);
         this._ulZusatzUntersuchung1dBefundFlowOut.Name = "_ulZusatzUntersuchung1dBefundFlowOut";
         this._ulZusatzUntersuchung1dBefundFlowOut.Size = new System.Drawing.Size(30, 22);
         this._ulZusatzUntersuchung1dBefundFlowOut.TabIndex = 5;
         this._ulZusatzUntersuchung1dBefundFlowOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
         this._ulZusatzUntersuchung1dBefundFlowOut.WrapText = false;
         // 
         // _ulZusatzUntersuchung1dBefundOut
         // 
         appearance13.TextHAlignAsString = "Left";
         appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance13.TextVAlignAsString = "Middle";
         appearance14.ForeColor = System.Drawing.Color.Blue;
         appearance14.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
         appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance14.TextVAlignAsString = "Middle";
         this._ulZusatzUntersuchung1dBefundOut.Appearances.Add(appearance13);
         this._ulZusatzUntersuchung1dBefundOut.Appearances.Add(appearance14);
         this._ulZusatzUntersuchung1dBefundOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
         this._ulZusatzUntersuchung1dBefundOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
         this._ulZusatzUntersuchung1dBefundOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "Untersuchungen1dBefund", true));
         this._ulZusatzUntersuchung1dBefundOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
         this._ulZusatzUntersuchung1dBefundOut.Location = new System.Drawing.Point(460, 2);
         this._ulZusatzUntersuchung1dBefundOut.Margin = new System.Windows.Forms.Padding(0);
         this._ulZusatzUntersuchung1dBefundOut.Name = "_ulZusatzUntersuchung1dBefundOut";
         this._ulZusatzUntersuchung1dBefundOut.Size = new System.Drawing.Size(86, 22);
         this._ulZusatzUntersuchung1dBefundOut.TabIndex = 6;
         this._ulZusatzUntersuchung1dBefundOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
         this._ulZusatzUntersuchung1dBefundOut.WrapText = false;
         // 
         // _ulZusatzUntersuchung1dKommentarOut
         // 
         appearance15.TextHAlignAsString = "Left";
         appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance15.TextVAlignAsString = "Middle";
         appearance16.ForeColor = System.Drawing.Color.Blue;
         appearance16.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
         appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance16.TextVAlignAsString = "Middle";
         this._ulZusatzUntersuchung1dKommentarOut.Appearances.Add(appearance15);
         this._ulZusatzUntersuchung1dKommentarOut.Appearances.Add(appearance16);
         this._ulZusatzUntersuchung1dKommentarOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
         this._ulZusatzUntersuchung1dKommentarOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
         this._ulZusatzUntersuchung1dKommentarOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "Untersuchungen1dKommentar", true));
         this._ulZusatzUntersuchung1dKommentarOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
         this._ulZusatzUntersuchung1dKommentarOut.Location = new System.Drawing.Point(546, 2);
         this._ulZusatzUntersuchung1dKommentarOut.Margin = new System.Windows.Forms.Padding(0);
         this._ulZusatzUntersuchung1dKommentarOut.Name = "_ulZusatzUntersuchung1dKommentarOut";
         this._ulZusatzUntersuchung1dKommentarOut.Size = new System.Drawing.Size(84, 22);
         this._ulZusatzUntersuchung1dKommentarOut.TabIndex = 7;
         this._ulZusatzUntersuchung1dKommentarOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
         this._ulZusatzUntersuchung1dKommentarOut.WrapText = false;
         // 
         // _ulZusatzUntersuchung1dUntersuchungen1dArztOut
         // 
         appearance17.TextHAlignAsString = "Left";
         appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance17.TextVAlignAsString = "Middle";
         appearance18.ForeColor = System.Drawing.Color.Blue;
         appearance18.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
         appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         appearance18.TextVAlignAsString = "Middle";
         this._ulZusatzUntersuchung1dUntersuchungen1dArztOut.Appearances.Add(appearance17);
         this._ulZusatzUntersuchung1dUntersuchungen1dArztOut.Appearances.Add(appearance18);
         this._ulZusatzUntersuchung1dUntersuchungen1dArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
         this._ulZusatzUntersuchung1dUntersuchungen1dArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
         this._ulZusatzUntersuchung1dUntersuchungen1dArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "AuthorLastName", true));
         this._ulZusatzUntersuchung1dUntersuchungen1dArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
         this._ulZusatzUntersuchung1dUntersuchungen1dArztOut.Location = new System.Drawing.Point(630, 2);
         this._ulZusatzUntersuchung1dUntersuchungen1dArztOut.Margin = new System.Windows.Forms.Padding(0);
         this._ulZusatzUntersuchung1dUntersuchungen1dArztOut.Name = "_ulZusatzUntersuchung1dUntersuchungen1dArztOut";
         this._ulZusatzUntersuchung1dUntersuchungen1dArztOut.Size = new System.Drawing.Size(98, 22);
         this._ulZusatzUntersuchung1dUntersuchungen1dArztOut.TabIndex = 8;
         this._ulZusatzUntersuchung1dUntersuchungen1dArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
         this._ulZusatzUntersuchung1dUntersuchungen1dArztOut.WrapText = false;
         // 
         // _tbUltraschall1dBefund
         // 
         this._tbUltraschall1dBefund.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "Untersuchungen1dBefund", true));
         this._tbUltraschall1dBefund.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._tbUltraschall1dBefund.Location = new System.Drawing.Point(147, 173);
         this._tbUltraschall1dBefund.MaxLength = 250;
         this._tbUltraschall1dBefund.Multiline = true;
         this._tbUltraschall1dBefund.Name = "_tbUltraschall1dBefund";
         this._tbUltraschall1dBefund.Size = new System.Drawing.Size(578, 83);
         this._tbUltraschall1dBefund.TabIndex = 7;
         this._tbUltraschall1dBefund.Tag = "Integer";
         // 
         // _tbUltraschall1dKommentar
         // 
         this._tbUltraschall1dKommentar.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "Untersuchungen1dKommentar", true));
         this._tbUltraschall1dKommentar.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._tbUltraschall1dKommentar.Location = new System.Drawing.Point(147, 262);
         this._tbUltraschall1dKommentar.MaxLength = 250;
         this._tbUltraschall1dKommentar.Multiline = true;
         this._tbUltraschall1dKommentar.Name = "_tbUltraschall1dKommentar";
         this._tbUltraschall1dKommentar.Size = new System.Drawing.Size(578, 77);
         this._tbUltraschall1dKommentar.TabIndex = 8;
         this._tbUltraschall1dKommentar.Tag = "Integer";
         // 
         // _btCancel
         // 
         this._btCancel.Location = new System.Drawing.Point(504, 392);
         this._btCancel.Name = "_btCancel";
         this._btCancel.Size = new System.Drawing.Size(85, 23);
         this._btCancel.TabIndex = 14;
         this._btCancel.Text = "Abbrechen";
         this._btCancel.UseVisualStyleBackColor = true;
         this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
         // 
         // _tbUltraschall1dArztVorname
         // 
         this._tbUltraschall1dArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
         this._tbUltraschall1dArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "AuthorFirstName", true));
         this._tbUltraschall1dArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this._tbUltraschall1dArztVorname.Location = new System.Drawing.Point(257, 364);
         this._tbUltraschall1dArztVorname.MaxLength = 35;
         this._tbUltraschall1dArztVorname.Name = "_tbUltraschall1dArztVorname";
         this._tbUltraschall1dArztVorname.ReadOnly = true;
         this._tbUltraschall1dArztVorname.Size = new System.Drawing.Size(224, 20);
         this._tbUltraschall1dArztVorname.TabIndex = 11;
         this._tbUltraschall1dArztVorname.Tag = "Integer";
         // 
         // _tbUltraschall1dArztTitel
         // 
         this._tbUltraschall1dArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
         this._tbUltraschall1dArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1D, "AuthorTitle", true));
         this._tbUltraschall1dArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this._tbUltraschall1dArztTitel.Location = new System.Drawing.Point(148, 364);
         this._tbUltraschall1dArztTitel.MaxLength = 15;
         this._tbUltraschall1dArztTitel.Name = "_tbUltraschall1dArztTitel";
         this._tbUltraschall1dArztTitel.ReadOnly = true;
         this._tbUltraschall1dArztTitel.Size = new System.Drawing.Size(88, 20);
         this._tbUltraschall1dArztTitel.TabIndex = 10;
         this._tbUltraschall1dArztTitel.Tag = "Integer";
         // 
         // _gbZusatzUntersuchung1d
         // 
         this._gbZusatzUntersuchung1d.Controls.Add(this._chZusatzUntersuchung1dUnterschriftDesArztes);
         this._gbZusatzUntersuchung1d.Controls.Add(this._ulZusatzUntersuchung1dDatum);
         this._gbZusatzUntersuchung1d.Controls.Add(this._ulZusatzUntersuchung1dSonstiges);
         this._gbZusatzUntersuchung1d.Controls.Add(this._ulZusatzUntersuchung1dIndikation1c);
         this._gbZusatzUntersuchung1d.Controls.Add(this._tbUltraschall1dKommentar);
         this._gbZusatzUntersuchung1d.Controls.Add(this._ulZusatzUntersuchung1dArzt);
         this._gbZusatzUntersuchung1d.Controls.Add(this._dtpUltraschall1dDatum);
         this._gbZusatzUntersuchung1d.Controls.Add(this._ulZusatzUntersuchung1dBefund);
         this._gbZusatzUntersuchung1d.Controls.Add(this._tbUltraschall1dBefund);
         this._gbZusatzUntersuchung1d.Controls.Add(this._ulZusatzUntersuchung1dBefundAU);
         this._gbZusatzUntersuchung1d.Controls.Add(this._cbUltraschall1dIndikation);
         this._gbZusatzUntersuchung1d.Controls.Add(this._ulZusatzUntersuchung1dKommentar);
         this._gbZusatzUntersuchung1d.Controls.Add(this._btCancel);
         this._gbZusatzUntersuchung1d.Controls.Add(this._ulZusatzUntersuchung1dBefundFlow);
         this._gbZusatzUntersuchung1d.Controls.Add(this._tbUltraschall1dPI);
         this._gbZusatzUntersuchung1d.Controls.Add(this._ulZusatzUntersuchung1dBefundRI);
         this._gbZusatzUntersuchung1d.Controls.Add(this._btSpeichern);
         this._gbZusatzUntersuchung1d.Controls.Add(this._tbUltraschall1dRI);
         this._gbZusatzUntersuchung1d.Controls.Add(this._tbUltraschall1dSonstigeIndikation);
         this._gbZusatzUntersuchung1d.Controls.Add(this._chUltraschall1dUmbilicalis);
         this._gbZusatzUntersuchung1d.Controls.Add(this._tbUltraschall1dArzt);
         this._gbZusatzUntersuchung1d.Controls.Add(this._tbUltraschall1dArztVorname);
         this._gbZusatzUntersuchung1d.Controls.Add(this._tbUltraschall1dArztTitel);
         this._gbZusatzUntersuchung1d.Location = new System.Drawing.Point(3, 17);
         this._gbZusatzUntersuchung1d.Name = "_gbZusatzUntersuchung1d";
         this._gbZusatzUntersuchung1d.Size = new System.Drawing.Size(737, 423);
         this._gbZusatzUntersuchung1d.TabIndex = 20;
         this._gbZusatzUntersuchung1d.TabStop = false;
         // 
         // _chZusatzUntersuchung1dUnterschriftDesArztes
         // 
         this._chZusatzUntersuchung1dUnterschriftDesArztes.AutoSize = true;
         this._chZusatzUntersuchung1dUnterschriftDesArztes.Location = new System.Drawing.Point(9, 341);
         this._chZusatzUntersuchung1dUnterschriftDesArztes.Name = "_chZusatzUntersuchung1dUnterschriftDesArztes";
         this._chZusatzUntersuchung1dUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
         this._chZusatzUntersuchung1dUnterschriftDesArztes.TabIndex = 9;
         this._chZusatzUntersuchung1dUnterschriftDesArztes.Text = "Unterschrift des Arztes";
         this._chZusatzUntersuchung1dUnterschriftDesArztes.UseVisualStyleBackColor = true;
         this._chZusatzUntersuchung1dUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
         // 
         // UltraschallZusatzUntersuchung1dRowUC
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "UltraschallZusatzUntersuchung1dRowUC";
         this.Size = new System.Drawing.Size(753, 583);
         this._pnSummary.ResumeLayout(false);
         this._pnDetail.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this._dtpUltraschall1dDatum)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._bsUltraschall_1D)).EndInit();
         this._gbZusatzUntersuchung1d.ResumeLayout(false);
         this._gbZusatzUntersuchung1d.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      public UltraschallZusatzUntersuchung1dRowUC()
      {
         InitializeComponent();

         this._dtpUltraschall1dDatum.MaxDate = System.DateTime.Today;
         UserControlUtil.RenewMaxDateOnEnter(this._dtpUltraschall1dDatum);
      }

      private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpUltraschall1dDatum;

      private System.Windows.Forms.TextBox _tbUltraschall1dSonstigeIndikation;
      private System.Windows.Forms.Label _ulZusatzUntersuchung1dSonstiges;
      private System.Windows.Forms.Label _ulZusatzUntersuchung1dIndikation1c;
      private System.Windows.Forms.TextBox _tbUltraschall1dArzt;
      private System.Windows.Forms.ComboBox _cbUltraschall1dIndikation;
      private System.Windows.Forms.Label _ulZusatzUntersuchung1dArzt;
      private System.Windows.Forms.CheckBox _chUltraschall1dUmbilicalis;
      private System.Windows.Forms.Label _ulZusatzUntersuchung1dBefund;
      private System.Windows.Forms.Label _ulZusatzUntersuchung1dDatum;
      private System.Windows.Forms.Label _ulZusatzUntersuchung1dBefundAU;
      private System.Windows.Forms.Label _ulZusatzUntersuchung1dKommentar;
      private System.Windows.Forms.TextBox _tbUltraschall1dRI;
      private System.Windows.Forms.Label _ulZusatzUntersuchung1dBefundFlow;
      private System.Windows.Forms.TextBox _tbUltraschall1dPI;
      private System.Windows.Forms.Label _ulZusatzUntersuchung1dBefundRI;
      private System.Windows.Forms.OpenFileDialog _dgBildanhang;
      private System.Windows.Forms.Button _btSpeichern;
      private Infragistics.Win.Misc.UltraLabel _ulZusatzUntersuchung1dDatumOut;
      private Infragistics.Win.Misc.UltraLabel _ulZusatzUntersuchung1dIndikationZurUntersuchungOut;
      private Infragistics.Win.Misc.UltraLabel _ulZusatzUntersuchung1dUntersuchungen1dArztOut;
      private Infragistics.Win.Misc.UltraLabel _ulZusatzUntersuchung1dKommentarOut;
      private Infragistics.Win.Misc.UltraLabel _ulZusatzUntersuchung1dBefundOut;
      private Infragistics.Win.Misc.UltraLabel _ulZusatzUntersuchung1dBefundFlowOut;
      private Infragistics.Win.Misc.UltraLabel _ulZusatzUntersuchung1dBefundRiOut;
      private Infragistics.Win.Misc.UltraLabel _ulZusatzUntersuchung1dBefundAUmbilicalisRiOut;
      private Infragistics.Win.Misc.UltraLabel _ulZusatzUntersuchung1dIndikationOut;
      private System.Windows.Forms.TextBox _tbUltraschall1dKommentar;
      private System.Windows.Forms.TextBox _tbUltraschall1dBefund;
      internal System.Windows.Forms.BindingSource _bsUltraschall_1D;
      private System.Windows.Forms.Button _btCancel;
      private System.Windows.Forms.TextBox _tbUltraschall1dArztTitel;
      private System.Windows.Forms.TextBox _tbUltraschall1dArztVorname;
      private System.Windows.Forms.GroupBox _gbZusatzUntersuchung1d;
      private System.Windows.Forms.CheckBox _chZusatzUntersuchung1dUnterschriftDesArztes;
   }
}
