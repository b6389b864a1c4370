namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
  public partial class SerologieStreptokokkenRowUC
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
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
      this._pnStreptokokkenErgebnis = new System.Windows.Forms.Panel();
      this._rbStreptokokkenErgebnisNeg = new System.Windows.Forms.RadioButton();
      this._bsStreptokokken = new System.Windows.Forms.BindingSource(this.components);
      this._rbStreptokokkenErgebnisPos = new System.Windows.Forms.RadioButton();
      this._ulStreptokokkenErgebnis = new System.Windows.Forms.Label();
      this._tbStreptokokkenArzt = new System.Windows.Forms.TextBox();
      this._ulStreptokokkenProtokollNr = new System.Windows.Forms.Label();
      this._ulStreptokokkenDatum = new System.Windows.Forms.Label();
      this._ulStreptokokkenArzt = new System.Windows.Forms.Label();
      this._tbStreptokokkenProtokollNr = new System.Windows.Forms.TextBox();
      this._ulStreptokokkenDatumOut = new Infragistics.Win.Misc.UltraLabel();
      this._ulStreptokokkenArztOut = new Infragistics.Win.Misc.UltraLabel();
      this._ulStreptokokkenProtokollNrOut = new Infragistics.Win.Misc.UltraLabel();
      this.ulStreptokokkenErgebnisOut = new Infragistics.Win.Misc.UltraLabel();
      this._btSpeichern = new System.Windows.Forms.Button();
      this._dtpStreptokokkenDatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this._btCancel = new System.Windows.Forms.Button();
      this._tbStreptokokkenArztTitel = new System.Windows.Forms.TextBox();
      this._tbStreptokokkenArztVorname = new System.Windows.Forms.TextBox();
      this._gbSerologieStreptokokken = new System.Windows.Forms.GroupBox();
      this._chUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
      this._pnSummary.SuspendLayout();
      this._pnDetail.SuspendLayout();
      this._pnStreptokokkenErgebnis.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._bsStreptokokken)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._dtpStreptokokkenDatum)).BeginInit();
      this._gbSerologieStreptokokken.SuspendLayout();
      this.SuspendLayout();
      // 
      // _pnSummary
      // 
      this._pnSummary.Controls.Add(this._ulStreptokokkenDatumOut);
      this._pnSummary.Controls.Add(this._ulStreptokokkenArztOut);
      this._pnSummary.Controls.Add(this._ulStreptokokkenProtokollNrOut);
      this._pnSummary.Controls.Add(this.ulStreptokokkenErgebnisOut);
      this._pnSummary.Size = new System.Drawing.Size(753, 24);
      // 
      // _pnDetail
      // 
      this._pnDetail.Controls.Add(this._gbSerologieStreptokokken);
      this._pnDetail.Size = new System.Drawing.Size(753, 174);
      // 
      // _pnStreptokokkenErgebnis
      // 
      this._pnStreptokokkenErgebnis.Controls.Add(this._rbStreptokokkenErgebnisNeg);
      this._pnStreptokokkenErgebnis.Controls.Add(this._rbStreptokokkenErgebnisPos);
      this._pnStreptokokkenErgebnis.Location = new System.Drawing.Point(147, 44);
      this._pnStreptokokkenErgebnis.Name = "_pnStreptokokkenErgebnis";
      this._pnStreptokokkenErgebnis.Size = new System.Drawing.Size(100, 16);
      this._pnStreptokokkenErgebnis.TabIndex = 1;
      // 
      // _rbStreptokokkenErgebnisNeg
      // 
      this._rbStreptokokkenErgebnisNeg.AutoSize = true;
      this._rbStreptokokkenErgebnisNeg.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsStreptokokken, "StreptokokkenErgebnisNeg", true));
      this._rbStreptokokkenErgebnisNeg.Location = new System.Drawing.Point(0, 0);
      this._rbStreptokokkenErgebnisNeg.Name = "_rbStreptokokkenErgebnisNeg";
      this._rbStreptokokkenErgebnisNeg.Size = new System.Drawing.Size(48, 17);
      this._rbStreptokokkenErgebnisNeg.TabIndex = 1;
      this._rbStreptokokkenErgebnisNeg.Text = "Neg.";
      this._rbStreptokokkenErgebnisNeg.UseVisualStyleBackColor = true;
      // 
      // _bsStreptokokken
      // 
      this._bsStreptokokken.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieStreptokokken);
      // 
      // _rbStreptokokkenErgebnisPos
      // 
      this._rbStreptokokkenErgebnisPos.AutoSize = true;
      this._rbStreptokokkenErgebnisPos.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsStreptokokken, "StreptokokkenErgebnisPos", true));
      this._rbStreptokokkenErgebnisPos.Location = new System.Drawing.Point(50, 0);
      this._rbStreptokokkenErgebnisPos.Name = "_rbStreptokokkenErgebnisPos";
      this._rbStreptokokkenErgebnisPos.Size = new System.Drawing.Size(46, 17);
      this._rbStreptokokkenErgebnisPos.TabIndex = 0;
      this._rbStreptokokkenErgebnisPos.Text = "Pos.";
      this._rbStreptokokkenErgebnisPos.UseVisualStyleBackColor = true;
      // 
      // _ulStreptokokkenErgebnis
      // 
      this._ulStreptokokkenErgebnis.AutoSize = true;
      this._ulStreptokokkenErgebnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulStreptokokkenErgebnis.Location = new System.Drawing.Point(6, 46);
      this._ulStreptokokkenErgebnis.Name = "_ulStreptokokkenErgebnis";
      this._ulStreptokokkenErgebnis.Size = new System.Drawing.Size(51, 13);
      this._ulStreptokokkenErgebnis.TabIndex = 9;
      this._ulStreptokokkenErgebnis.Text = "Ergebnis ";
      // 
      // _tbStreptokokkenArzt
      // 
      this._tbStreptokokkenArzt.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbStreptokokkenArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStreptokokken, "AuthorLastName", true));
      this._tbStreptokokkenArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._tbStreptokokkenArzt.Location = new System.Drawing.Point(503, 115);
      this._tbStreptokokkenArzt.MaxLength = 35;
      this._tbStreptokokkenArzt.Name = "_tbStreptokokkenArzt";
      this._tbStreptokokkenArzt.ReadOnly = true;
      this._tbStreptokokkenArzt.Size = new System.Drawing.Size(224, 20);
      this._tbStreptokokkenArzt.TabIndex = 6;
      this._tbStreptokokkenArzt.Tag = "Integer";
      // 
      // _ulStreptokokkenProtokollNr
      // 
      this._ulStreptokokkenProtokollNr.AutoSize = true;
      this._ulStreptokokkenProtokollNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulStreptokokkenProtokollNr.Location = new System.Drawing.Point(6, 73);
      this._ulStreptokokkenProtokollNr.Name = "_ulStreptokokkenProtokollNr";
      this._ulStreptokokkenProtokollNr.Size = new System.Drawing.Size(65, 13);
      this._ulStreptokokkenProtokollNr.TabIndex = 10;
      this._ulStreptokokkenProtokollNr.Text = "Protokoll-Nr.";
      // 
      // _ulStreptokokkenDatum
      // 
      this._ulStreptokokkenDatum.AutoSize = true;
      this._ulStreptokokkenDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulStreptokokkenDatum.Location = new System.Drawing.Point(6, 18);
      this._ulStreptokokkenDatum.Name = "_ulStreptokokkenDatum";
      this._ulStreptokokkenDatum.Size = new System.Drawing.Size(126, 13);
      this._ulStreptokokkenDatum.TabIndex = 8;
      this._ulStreptokokkenDatum.Text = "Datum der Untersuchung";
      // 
      // _ulStreptokokkenArzt
      // 
      this._ulStreptokokkenArzt.AutoSize = true;
      this._ulStreptokokkenArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulStreptokokkenArzt.Location = new System.Drawing.Point(6, 118);
      this._ulStreptokokkenArzt.Name = "_ulStreptokokkenArzt";
      this._ulStreptokokkenArzt.Size = new System.Drawing.Size(139, 13);
      this._ulStreptokokkenArzt.TabIndex = 11;
      this._ulStreptokokkenArzt.Text = "Arzt  (Titel, Vorname, Name)";
      // 
      // _tbStreptokokkenProtokollNr
      // 
      this._tbStreptokokkenProtokollNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStreptokokken, "StreptokokkenProtokollNr", true));
      this._tbStreptokokkenProtokollNr.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._tbStreptokokkenProtokollNr.Location = new System.Drawing.Point(147, 70);
      this._tbStreptokokkenProtokollNr.MaxLength = 10;
      this._tbStreptokokkenProtokollNr.Name = "_tbStreptokokkenProtokollNr";
      this._tbStreptokokkenProtokollNr.Size = new System.Drawing.Size(100, 24);
      this._tbStreptokokkenProtokollNr.TabIndex = 2;
      this._tbStreptokokkenProtokollNr.Tag = "Integer";
      // 
      // _ulStreptokokkenDatumOut
      // 
      appearance1.TextHAlignAsString = "Left";
      appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      appearance1.TextVAlignAsString = "Middle";
      appearance2.FontData.UnderlineAsString = "True";
      appearance2.ForeColor = System.Drawing.Color.Blue;
      appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
      appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      appearance2.TextVAlignAsString = "Middle";
      this._ulStreptokokkenDatumOut.Appearances.Add(appearance1);
      this._ulStreptokokkenDatumOut.Appearances.Add(appearance2);
      this._ulStreptokokkenDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
      this._ulStreptokokkenDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
      this._ulStreptokokkenDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStreptokokken, "Date", true));
      this._ulStreptokokkenDatumOut.Location = new System.Drawing.Point(7, 2);
      this._ulStreptokokkenDatumOut.Margin = new System.Windows.Forms.Padding(0);
      this._ulStreptokokkenDatumOut.Name = "_ulStreptokokkenDatumOut";
      this._ulStreptokokkenDatumOut.Size = new System.Drawing.Size(73, 22);
      this._ulStreptokokkenDatumOut.TabIndex = 0;
      this._ulStreptokokkenDatumOut.Text = "Neu";
      this._ulStreptokokkenDatumOut.WrapText = false;
      this._ulStreptokokkenDatumOut.Click += new System.EventHandler(this._tbStreptokokkenDatum_Click);
      // 
      // _ulStreptokokkenArztOut
      // 
      appearance3.TextHAlignAsString = "Left";
      appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      appearance3.TextVAlignAsString = "Middle";
      appearance4.ForeColor = System.Drawing.Color.Blue;
      appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
      appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      appearance4.TextVAlignAsString = "Middle";
      this._ulStreptokokkenArztOut.Appearances.Add(appearance3);
      this._ulStreptokokkenArztOut.Appearances.Add(appearance4);
      this._ulStreptokokkenArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
      this._ulStreptokokkenArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
      this._ulStreptokokkenArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStreptokokken, "AuthorLastName", true));
      this._ulStreptokokkenArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
      this._ulStreptokokkenArztOut.Location = new System.Drawing.Point(288, 2);
      this._ulStreptokokkenArztOut.Margin = new System.Windows.Forms.Padding(0);
      this._ulStreptokokkenArztOut.Name = "_ulStreptokokkenArztOut";
      this._ulStreptokokkenArztOut.Size = new System.Drawing.Size(196, 22);
      this._ulStreptokokkenArztOut.TabIndex = 3;
      this._ulStreptokokkenArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
      this._ulStreptokokkenArztOut.WrapText = false;
      // 
      // _ulStreptokokkenProtokollNrOut
      // 
      appearance5.TextHAlignAsString = "Left";
      appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      appearance5.TextVAlignAsString = "Middle";
      appearance6.ForeColor = System.Drawing.Color.Blue;
      appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
      appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      appearance6.TextVAlignAsString = "Middle";
      this._ulStreptokokkenProtokollNrOut.Appearances.Add(appearance5);
      this._ulStreptokokkenProtokollNrOut.Appearances.Add(appearance6);
      this._ulStreptokokkenProtokollNrOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
      this._ulStreptokokkenProtokollNrOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
      this._ulStreptokokkenProtokollNrOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStreptokokken, "StreptokokkenProtokollNr", true));
      this._ulStreptokokkenProtokollNrOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
      this._ulStreptokokkenProtokollNrOut.Location = new System.Drawing.Point(171, 2);
      this._ulStreptokokkenProtokollNrOut.Margin = new System.Windows.Forms.Padding(0);
      this._ulStreptokokkenProtokollNrOut.Name = "_ulStreptokokkenProtokollNrOut";
      this._ulStreptokokkenProtokollNrOut.Size = new System.Drawing.Size(117, 22);
      this._ulStreptokokkenProtokollNrOut.TabIndex = 2;
      this._ulStreptokokkenProtokollNrOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
      this._ulStreptokokkenProtokollNrOut.WrapText = false;
      // 
      // ulStreptokokkenErgebnisOut
      // 
      appearance7.TextHAlignAsString = "Left";
      appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      appearance7.TextVAlignAsString = "Middle";
      appearance8.ForeColor = System.Drawing.Color.Blue;
      appearance8.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
      appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      appearance8.TextVAlignAsString = "Middle";
      this.ulStreptokokkenErgebnisOut.Appearances.Add(appearance7);
      this.ulStreptokokkenErgebnisOut.Appearances.Add(appearance8);
      this.ulStreptokokkenErgebnisOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
      this.ulStreptokokkenErgebnisOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
      this.ulStreptokokkenErgebnisOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStreptokokken, "StreptokokkenErgebnis", true));
      this.ulStreptokokkenErgebnisOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
      this.ulStreptokokkenErgebnisOut.Location = new System.Drawing.Point(80, 2);
      this.ulStreptokokkenErgebnisOut.Margin = new System.Windows.Forms.Padding(0);
      this.ulStreptokokkenErgebnisOut.Name = "ulStreptokokkenErgebnisOut";
      this.ulStreptokokkenErgebnisOut.Size = new System.Drawing.Size(91, 22);
      this.ulStreptokokkenErgebnisOut.TabIndex = 1;
      this.ulStreptokokkenErgebnisOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
      this.ulStreptokokkenErgebnisOut.WrapText = false;
      // 
      // _btSpeichern
      // 
      this._btSpeichern.Location = new System.Drawing.Point(643, 142);
      this._btSpeichern.Name = "_btSpeichern";
      this._btSpeichern.Size = new System.Drawing.Size(85, 23);
      this._btSpeichern.TabIndex = 7;
      this._btSpeichern.Text = "Speichern";
      this._btSpeichern.UseVisualStyleBackColor = true;
      this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
      // 
      // _dtpStreptokokkenDatum
      // 
      this._dtpStreptokokkenDatum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStreptokokken, "Date", true));
      this._dtpStreptokokkenDatum.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
      this._dtpStreptokokkenDatum.Location = new System.Drawing.Point(147, 14);
      this._dtpStreptokokkenDatum.Name = "_dtpStreptokokkenDatum";
      this._dtpStreptokokkenDatum.Size = new System.Drawing.Size(86, 21);
      this._dtpStreptokokkenDatum.TabIndex = 0;
      this._dtpStreptokokkenDatum.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
      // 
      // _btCancel
      // 
      this._btCancel.Location = new System.Drawing.Point(503, 142);
      this._btCancel.Name = "_btCancel";
      this._btCancel.Size = new System.Drawing.Size(85, 23);
      this._btCancel.TabIndex = 8;
      this._btCancel.Text = "Abbrechen";
      this._btCancel.UseVisualStyleBackColor = true;
      this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
      // 
      // _tbStreptokokkenArztTitel
      // 
      this._tbStreptokokkenArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbStreptokokkenArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStreptokokken, "AuthorTitle", true));
      this._tbStreptokokkenArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._tbStreptokokkenArztTitel.Location = new System.Drawing.Point(147, 115);
      this._tbStreptokokkenArztTitel.MaxLength = 15;
      this._tbStreptokokkenArztTitel.Name = "_tbStreptokokkenArztTitel";
      this._tbStreptokokkenArztTitel.ReadOnly = true;
      this._tbStreptokokkenArztTitel.Size = new System.Drawing.Size(88, 20);
      this._tbStreptokokkenArztTitel.TabIndex = 4;
      this._tbStreptokokkenArztTitel.Tag = "Integer";
      // 
      // _tbStreptokokkenArztVorname
      // 
      this._tbStreptokokkenArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbStreptokokkenArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStreptokokken, "AuthorFirstName", true));
      this._tbStreptokokkenArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._tbStreptokokkenArztVorname.Location = new System.Drawing.Point(257, 115);
      this._tbStreptokokkenArztVorname.MaxLength = 35;
      this._tbStreptokokkenArztVorname.Name = "_tbStreptokokkenArztVorname";
      this._tbStreptokokkenArztVorname.ReadOnly = true;
      this._tbStreptokokkenArztVorname.Size = new System.Drawing.Size(224, 20);
      this._tbStreptokokkenArztVorname.TabIndex = 5;
      this._tbStreptokokkenArztVorname.Tag = "Integer";
      // 
      // _gbSerologieStreptokokken
      // 
      this._gbSerologieStreptokokken.Controls.Add(this._chUnterschriftDesArztes);
      this._gbSerologieStreptokokken.Controls.Add(this._ulStreptokokkenDatum);
      this._gbSerologieStreptokokken.Controls.Add(this._tbStreptokokkenArztTitel);
      this._gbSerologieStreptokokken.Controls.Add(this._dtpStreptokokkenDatum);
      this._gbSerologieStreptokokken.Controls.Add(this._tbStreptokokkenArztVorname);
      this._gbSerologieStreptokokken.Controls.Add(this._ulStreptokokkenErgebnis);
      this._gbSerologieStreptokokken.Controls.Add(this._btCancel);
      this._gbSerologieStreptokokken.Controls.Add(this._ulStreptokokkenProtokollNr);
      this._gbSerologieStreptokokken.Controls.Add(this._btSpeichern);
      this._gbSerologieStreptokokken.Controls.Add(this._ulStreptokokkenArzt);
      this._gbSerologieStreptokokken.Controls.Add(this._pnStreptokokkenErgebnis);
      this._gbSerologieStreptokokken.Controls.Add(this._tbStreptokokkenArzt);
      this._gbSerologieStreptokokken.Controls.Add(this._tbStreptokokkenProtokollNr);
      this._gbSerologieStreptokokken.Location = new System.Drawing.Point(3, 0);
      this._gbSerologieStreptokokken.Name = "_gbSerologieStreptokokken";
      this._gbSerologieStreptokokken.Size = new System.Drawing.Size(740, 168);
      this._gbSerologieStreptokokken.TabIndex = 9;
      this._gbSerologieStreptokokken.TabStop = false;
      // 
      // _chUnterschriftDesArztes
      // 
      this._chUnterschriftDesArztes.AutoSize = true;
      this._chUnterschriftDesArztes.Location = new System.Drawing.Point(9, 94);
      this._chUnterschriftDesArztes.Name = "_chUnterschriftDesArztes";
      this._chUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
      this._chUnterschriftDesArztes.TabIndex = 3;
      this._chUnterschriftDesArztes.Text = "Unterschrift des Arztes";
      this._chUnterschriftDesArztes.UseVisualStyleBackColor = true;
      this._chUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
      // 
      // SerologieStreptokokkenRowUC
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "SerologieStreptokokkenRowUC";
      this.Size = new System.Drawing.Size(753, 217);
      this._pnSummary.ResumeLayout(false);
      this._pnDetail.ResumeLayout(false);
      this._pnStreptokokkenErgebnis.ResumeLayout(false);
      this._pnStreptokokkenErgebnis.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._bsStreptokokken)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._dtpStreptokokkenDatum)).EndInit();
      this._gbSerologieStreptokokken.ResumeLayout(false);
      this._gbSerologieStreptokokken.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel _pnStreptokokkenErgebnis;
    private System.Windows.Forms.RadioButton _rbStreptokokkenErgebnisNeg;
    private System.Windows.Forms.RadioButton _rbStreptokokkenErgebnisPos;
    private System.Windows.Forms.Label _ulStreptokokkenErgebnis;
    private System.Windows.Forms.TextBox _tbStreptokokkenProtokollNr;
    private System.Windows.Forms.TextBox _tbStreptokokkenArzt;
    private System.Windows.Forms.Label _ulStreptokokkenArzt;
    private System.Windows.Forms.Label _ulStreptokokkenProtokollNr;
    private System.Windows.Forms.Label _ulStreptokokkenDatum;
    private Infragistics.Win.Misc.UltraLabel _ulStreptokokkenDatumOut;
    private Infragistics.Win.Misc.UltraLabel _ulStreptokokkenArztOut;
    private Infragistics.Win.Misc.UltraLabel _ulStreptokokkenProtokollNrOut;
    private Infragistics.Win.Misc.UltraLabel ulStreptokokkenErgebnisOut;
    private System.Windows.Forms.Button _btSpeichern;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStreptokokkenDatum;
    internal System.Windows.Forms.BindingSource _bsStreptokokken;
    private System.Windows.Forms.Button _btCancel;
    private System.Windows.Forms.TextBox _tbStreptokokkenArztTitel;
    private System.Windows.Forms.TextBox _tbStreptokokkenArztVorname;
    private System.Windows.Forms.GroupBox _gbSerologieStreptokokken;
    private System.Windows.Forms.CheckBox _chUnterschriftDesArztes;
  }
}
