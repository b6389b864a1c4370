using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class SerologieRoetelnRowUC : TableRowUC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Button _btSpeichern;

        private TextBox _tbRoetelnHahKommentarIgg;
        private Label _ulRoetelnHahTestErgebnisPosNeg;
        private Label _ulRoetelnHahTestIgmMeiaAntikoerper;
        private Label _ulRoetelnHahTestIggEiaAntikoerper;
        private Label _ulRoetelnHahTestTiter;
        private CheckBox RoetelnHahImmunitaetAnzunehmen;
        private CheckBox _chRoetelnHahTestKontrolle;
        private Label _ulRoetelnHahTestImmunitaetAnzunehmen;
        private Label _ulRoetelnHahTestKontrolle;
        private TextBox _tbRoetelnHahArzt;
        private Label _ulRoetelnHahTestArzt;
        private TextBox _tbRoetelnHahProtokollNr;
        private Label _ulRoetelnHahTestProtokollNr;
        private Infragistics.Win.Misc.UltraLabel _ulRoetelnHahDatumOut;

        private Infragistics.Win.Misc.UltraLabel _ulRoetelnHahErgebnis;
        private Infragistics.Win.Misc.UltraLabel _ulRoetelnHahTiterOut;
        private Infragistics.Win.Misc.UltraLabel _ulRoetelnHahKommentarOut;
        private Infragistics.Win.Misc.UltraLabel _ulRoetelnHahImmunitaetAnzunehmenOut;
        private Infragistics.Win.Misc.UltraLabel _ulRoetelnHahIggAntikoerperOut;
        private Infragistics.Win.Misc.UltraLabel _ulRoetelnHahProtokollNrOut;
        private Infragistics.Win.Misc.UltraLabel _ulRoetelnHahArztOut;
        private Infragistics.Win.Misc.UltraLabel _ulRoetelnHahTestKontrolleOut;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpRoetelnDate;
        private Infragistics.Win.Misc.UltraLabel _ulRoetelnHahTestRoetelnHahTestDatum;
        private Infragistics.Win.Misc.UltraLabel _ulRoetelnHahKommentarIgmOut;
        private TextBox _tbRoetelnHahKommentarIgm;
        private Infragistics.Win.Misc.UltraLabel _tbRoetelnHahIgmAntikoerperOut;
        private Infragistics.Win.Misc.UltraLabel _tbRoetelnHahKommentarIggOut;
        private TextBox _tbRoetelnHahTiter;
        internal BindingSource _bsRoeteln;
        private Button _btCancel;
        private TextBox _tbRoetelnHahArztVorname;
        private TextBox _tbRoetelnHahArztTitel;
        private GroupBox _gbSerologieRoeteln;
        private ToolTip _ttpRoeteln;
        private CheckBox _chUnterschriftDesArztes;
        private TextBox _tbRoetelnHahTiterKommentar;
        private ComboBox _cbErgebnis;
        private ComboBox _cbIgm;
        private ComboBox _cbIgg;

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
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance("Link", 1728532);
            this._btSpeichern = new System.Windows.Forms.Button();
            this._tbRoetelnHahKommentarIgg = new System.Windows.Forms.TextBox();
            this._bsRoeteln = new System.Windows.Forms.BindingSource(this.components);
            this._ulRoetelnHahTestErgebnisPosNeg = new System.Windows.Forms.Label();
            this._ulRoetelnHahTestIgmMeiaAntikoerper = new System.Windows.Forms.Label();
            this._ulRoetelnHahTestIggEiaAntikoerper = new System.Windows.Forms.Label();
            this._ulRoetelnHahTestTiter = new System.Windows.Forms.Label();
            this.RoetelnHahImmunitaetAnzunehmen = new System.Windows.Forms.CheckBox();
            this._chRoetelnHahTestKontrolle = new System.Windows.Forms.CheckBox();
            this._ulRoetelnHahTestImmunitaetAnzunehmen = new System.Windows.Forms.Label();
            this._ulRoetelnHahTestKontrolle = new System.Windows.Forms.Label();
            this._tbRoetelnHahArzt = new System.Windows.Forms.TextBox();
            this._ulRoetelnHahTestArzt = new System.Windows.Forms.Label();
            this._tbRoetelnHahProtokollNr = new System.Windows.Forms.TextBox();
            this._ulRoetelnHahTestProtokollNr = new System.Windows.Forms.Label();
            this._ulRoetelnHahDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulRoetelnHahErgebnis = new Infragistics.Win.Misc.UltraLabel();
            this._ulRoetelnHahTiterOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulRoetelnHahKommentarOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulRoetelnHahImmunitaetAnzunehmenOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulRoetelnHahIggAntikoerperOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulRoetelnHahProtokollNrOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulRoetelnHahArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulRoetelnHahTestKontrolleOut = new Infragistics.Win.Misc.UltraLabel();
            this._dtpRoetelnDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulRoetelnHahTestRoetelnHahTestDatum = new Infragistics.Win.Misc.UltraLabel();
            this._ulRoetelnHahKommentarIgmOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbRoetelnHahKommentarIgm = new System.Windows.Forms.TextBox();
            this._tbRoetelnHahKommentarIggOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbRoetelnHahIgmAntikoerperOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbRoetelnHahTiter = new System.Windows.Forms.TextBox();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbRoetelnHahArztVorname = new System.Windows.Forms.TextBox();
            this._tbRoetelnHahArztTitel = new System.Windows.Forms.TextBox();
            this._gbSerologieRoeteln = new System.Windows.Forms.GroupBox();
            this._cbIgm = new System.Windows.Forms.ComboBox();
            this._cbIgg = new System.Windows.Forms.ComboBox();
            this._cbErgebnis = new System.Windows.Forms.ComboBox();
            this._tbRoetelnHahTiterKommentar = new System.Windows.Forms.TextBox();
            this._chUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._ttpRoeteln = new System.Windows.Forms.ToolTip(this.components);
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsRoeteln)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpRoetelnDate)).BeginInit();
            this._gbSerologieRoeteln.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._ulRoetelnHahDatumOut);
            this._pnSummary.Controls.Add(this._ulRoetelnHahKommentarOut);
            this._pnSummary.Controls.Add(this._ulRoetelnHahKommentarIgmOut);
            this._pnSummary.Controls.Add(this._ulRoetelnHahTestKontrolleOut);
            this._pnSummary.Controls.Add(this._ulRoetelnHahErgebnis);
            this._pnSummary.Controls.Add(this._ulRoetelnHahArztOut);
            this._pnSummary.Controls.Add(this._ulRoetelnHahTiterOut);
            this._pnSummary.Controls.Add(this._ulRoetelnHahProtokollNrOut);
            this._pnSummary.Controls.Add(this._ulRoetelnHahImmunitaetAnzunehmenOut);
            this._pnSummary.Controls.Add(this._tbRoetelnHahIgmAntikoerperOut);
            this._pnSummary.Controls.Add(this._tbRoetelnHahKommentarIggOut);
            this._pnSummary.Controls.Add(this._ulRoetelnHahIggAntikoerperOut);
            this._pnSummary.Size = new System.Drawing.Size(753, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbSerologieRoeteln);
            this._pnDetail.Size = new System.Drawing.Size(753, 272);
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(639, 229);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 16;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
            // 
            // _tbRoetelnHahKommentarIgg
            // 
            this._tbRoetelnHahKommentarIgg.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnKommentarIgg", true));
            this._tbRoetelnHahKommentarIgg.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRoetelnHahKommentarIgg.Location = new System.Drawing.Point(256, 78);
            this._tbRoetelnHahKommentarIgg.MaxLength = 50;
            this._tbRoetelnHahKommentarIgg.Name = "_tbRoetelnHahKommentarIgg";
            this._tbRoetelnHahKommentarIgg.Size = new System.Drawing.Size(458, 24);
            this._tbRoetelnHahKommentarIgg.TabIndex = 7;
            this._ttpRoeteln.SetToolTip(this._tbRoetelnHahKommentarIgg, "Kommentar IgG");
            // 
            // _bsRoeteln
            // 
            this._bsRoeteln.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieRoeteln);
            // 
            // _ulRoetelnHahTestErgebnisPosNeg
            // 
            this._ulRoetelnHahTestErgebnisPosNeg.AutoSize = true;
            this._ulRoetelnHahTestErgebnisPosNeg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulRoetelnHahTestErgebnisPosNeg.Location = new System.Drawing.Point(6, 42);
            this._ulRoetelnHahTestErgebnisPosNeg.Name = "_ulRoetelnHahTestErgebnisPosNeg";
            this._ulRoetelnHahTestErgebnisPosNeg.Size = new System.Drawing.Size(48, 13);
            this._ulRoetelnHahTestErgebnisPosNeg.TabIndex = 17;
            this._ulRoetelnHahTestErgebnisPosNeg.Text = "Ergebnis";
            // 
            // _ulRoetelnHahTestIgmMeiaAntikoerper
            // 
            this._ulRoetelnHahTestIgmMeiaAntikoerper.AutoSize = true;
            this._ulRoetelnHahTestIgmMeiaAntikoerper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulRoetelnHahTestIgmMeiaAntikoerper.Location = new System.Drawing.Point(6, 110);
            this._ulRoetelnHahTestIgmMeiaAntikoerper.Name = "_ulRoetelnHahTestIgmMeiaAntikoerper";
            this._ulRoetelnHahTestIgmMeiaAntikoerper.Size = new System.Drawing.Size(25, 13);
            this._ulRoetelnHahTestIgmMeiaAntikoerper.TabIndex = 23;
            this._ulRoetelnHahTestIgmMeiaAntikoerper.Text = "IgM";
            // 
            // _ulRoetelnHahTestIggEiaAntikoerper
            // 
            this._ulRoetelnHahTestIggEiaAntikoerper.AutoSize = true;
            this._ulRoetelnHahTestIggEiaAntikoerper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulRoetelnHahTestIggEiaAntikoerper.Location = new System.Drawing.Point(6, 82);
            this._ulRoetelnHahTestIggEiaAntikoerper.Name = "_ulRoetelnHahTestIggEiaAntikoerper";
            this._ulRoetelnHahTestIggEiaAntikoerper.Size = new System.Drawing.Size(24, 13);
            this._ulRoetelnHahTestIggEiaAntikoerper.TabIndex = 21;
            this._ulRoetelnHahTestIggEiaAntikoerper.Text = "IgG";
            // 
            // _ulRoetelnHahTestTiter
            // 
            this._ulRoetelnHahTestTiter.AutoSize = true;
            this._ulRoetelnHahTestTiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulRoetelnHahTestTiter.Location = new System.Drawing.Point(256, 41);
            this._ulRoetelnHahTestTiter.Name = "_ulRoetelnHahTestTiter";
            this._ulRoetelnHahTestTiter.Size = new System.Drawing.Size(40, 13);
            this._ulRoetelnHahTestTiter.TabIndex = 18;
            this._ulRoetelnHahTestTiter.Text = "Titer 1:";
            // 
            // RoetelnHahImmunitaetAnzunehmen
            // 
            this.RoetelnHahImmunitaetAnzunehmen.AutoSize = true;
            this.RoetelnHahImmunitaetAnzunehmen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsRoeteln, "RoetelnImmunitaetAnzunehmen", true));
            this.RoetelnHahImmunitaetAnzunehmen.Location = new System.Drawing.Point(150, 62);
            this.RoetelnHahImmunitaetAnzunehmen.Name = "RoetelnHahImmunitaetAnzunehmen";
            this.RoetelnHahImmunitaetAnzunehmen.Size = new System.Drawing.Size(15, 14);
            this.RoetelnHahImmunitaetAnzunehmen.TabIndex = 5;
            this.RoetelnHahImmunitaetAnzunehmen.UseVisualStyleBackColor = true;
            // 
            // _chRoetelnHahTestKontrolle
            // 
            this._chRoetelnHahTestKontrolle.AutoSize = true;
            this._chRoetelnHahTestKontrolle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsRoeteln, "RoetelnTestKontrolle", true));
            this._chRoetelnHahTestKontrolle.Enabled = false;
            this._chRoetelnHahTestKontrolle.Location = new System.Drawing.Point(150, 132);
            this._chRoetelnHahTestKontrolle.Name = "_chRoetelnHahTestKontrolle";
            this._chRoetelnHahTestKontrolle.Size = new System.Drawing.Size(15, 14);
            this._chRoetelnHahTestKontrolle.TabIndex = 10;
            this._chRoetelnHahTestKontrolle.UseVisualStyleBackColor = true;
            // 
            // _ulRoetelnHahTestImmunitaetAnzunehmen
            // 
            this._ulRoetelnHahTestImmunitaetAnzunehmen.AutoSize = true;
            this._ulRoetelnHahTestImmunitaetAnzunehmen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulRoetelnHahTestImmunitaetAnzunehmen.Location = new System.Drawing.Point(6, 62);
            this._ulRoetelnHahTestImmunitaetAnzunehmen.Name = "_ulRoetelnHahTestImmunitaetAnzunehmen";
            this._ulRoetelnHahTestImmunitaetAnzunehmen.Size = new System.Drawing.Size(116, 13);
            this._ulRoetelnHahTestImmunitaetAnzunehmen.TabIndex = 20;
            this._ulRoetelnHahTestImmunitaetAnzunehmen.Text = "Immunität anzunehmen";
            // 
            // _ulRoetelnHahTestKontrolle
            // 
            this._ulRoetelnHahTestKontrolle.AutoSize = true;
            this._ulRoetelnHahTestKontrolle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulRoetelnHahTestKontrolle.Location = new System.Drawing.Point(6, 133);
            this._ulRoetelnHahTestKontrolle.Name = "_ulRoetelnHahTestKontrolle";
            this._ulRoetelnHahTestKontrolle.Size = new System.Drawing.Size(48, 13);
            this._ulRoetelnHahTestKontrolle.TabIndex = 25;
            this._ulRoetelnHahTestKontrolle.Text = "Kontrolle";
            // 
            // _tbRoetelnHahArzt
            // 
            this._tbRoetelnHahArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbRoetelnHahArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "AuthorLastName", true));
            this._tbRoetelnHahArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbRoetelnHahArzt.Location = new System.Drawing.Point(503, 197);
            this._tbRoetelnHahArzt.MaxLength = 35;
            this._tbRoetelnHahArzt.Name = "_tbRoetelnHahArzt";
            this._tbRoetelnHahArzt.ReadOnly = true;
            this._tbRoetelnHahArzt.Size = new System.Drawing.Size(221, 20);
            this._tbRoetelnHahArzt.TabIndex = 15;
            this._tbRoetelnHahArzt.Tag = "Integer";
            // 
            // _ulRoetelnHahTestArzt
            // 
            this._ulRoetelnHahTestArzt.AutoSize = true;
            this._ulRoetelnHahTestArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulRoetelnHahTestArzt.Location = new System.Drawing.Point(6, 200);
            this._ulRoetelnHahTestArzt.Name = "_ulRoetelnHahTestArzt";
            this._ulRoetelnHahTestArzt.Size = new System.Drawing.Size(139, 13);
            this._ulRoetelnHahTestArzt.TabIndex = 27;
            this._ulRoetelnHahTestArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _tbRoetelnHahProtokollNr
            // 
            this._tbRoetelnHahProtokollNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnProtokollNr", true));
            this._tbRoetelnHahProtokollNr.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRoetelnHahProtokollNr.Location = new System.Drawing.Point(150, 152);
            this._tbRoetelnHahProtokollNr.MaxLength = 10;
            this._tbRoetelnHahProtokollNr.Name = "_tbRoetelnHahProtokollNr";
            this._tbRoetelnHahProtokollNr.Size = new System.Drawing.Size(100, 24);
            this._tbRoetelnHahProtokollNr.TabIndex = 11;
            this._tbRoetelnHahProtokollNr.Tag = "Integer";
            // 
            // _ulRoetelnHahTestProtokollNr
            // 
            this._ulRoetelnHahTestProtokollNr.AutoSize = true;
            this._ulRoetelnHahTestProtokollNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulRoetelnHahTestProtokollNr.Location = new System.Drawing.Point(6, 155);
            this._ulRoetelnHahTestProtokollNr.Name = "_ulRoetelnHahTestProtokollNr";
            this._ulRoetelnHahTestProtokollNr.Size = new System.Drawing.Size(65, 13);
            this._ulRoetelnHahTestProtokollNr.TabIndex = 26;
            this._ulRoetelnHahTestProtokollNr.Text = "Protokoll-Nr.";
            // 
            // _ulRoetelnHahDatumOut
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance1.TextVAlignAsString = "Middle";
            appearance2.FontData.UnderlineAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.Blue;
            appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance2.TextVAlignAsString = "Middle";
            this._ulRoetelnHahDatumOut.Appearances.Add(appearance1);
            this._ulRoetelnHahDatumOut.Appearances.Add(appearance2);
            this._ulRoetelnHahDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulRoetelnHahDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulRoetelnHahDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "Date", true));
            this._ulRoetelnHahDatumOut.Location = new System.Drawing.Point(7, 2);
            this._ulRoetelnHahDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulRoetelnHahDatumOut.Name = "_ulRoetelnHahDatumOut";
            this._ulRoetelnHahDatumOut.Size = new System.Drawing.Size(73, 22);
            this._ulRoetelnHahDatumOut.TabIndex = 0;
            this._ulRoetelnHahDatumOut.Text = "Neu";
            this._ulRoetelnHahDatumOut.WrapText = false;
            this._ulRoetelnHahDatumOut.Click += new System.EventHandler(this._tbRoetelnHahDatum_Click);
            // 
            // _ulRoetelnHahErgebnis
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance3.TextVAlignAsString = "Middle";
            appearance4.ForeColor = System.Drawing.Color.Blue;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance4.TextVAlignAsString = "Middle";
            this._ulRoetelnHahErgebnis.Appearances.Add(appearance3);
            this._ulRoetelnHahErgebnis.Appearances.Add(appearance4);
            this._ulRoetelnHahErgebnis.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulRoetelnHahErgebnis.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulRoetelnHahErgebnis.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnErgebnis", true));
            this._ulRoetelnHahErgebnis.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulRoetelnHahErgebnis.Location = new System.Drawing.Point(80, 2);
            this._ulRoetelnHahErgebnis.Margin = new System.Windows.Forms.Padding(0);
            this._ulRoetelnHahErgebnis.Name = "_ulRoetelnHahErgebnis";
            this._ulRoetelnHahErgebnis.Size = new System.Drawing.Size(49, 22);
            this._ulRoetelnHahErgebnis.TabIndex = 1;
            this._ulRoetelnHahErgebnis.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulRoetelnHahErgebnis.WrapText = false;
            // 
            // _ulRoetelnHahTiterOut
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance5.TextVAlignAsString = "Middle";
            appearance6.ForeColor = System.Drawing.Color.Blue;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance6.TextVAlignAsString = "Middle";
            this._ulRoetelnHahTiterOut.Appearances.Add(appearance5);
            this._ulRoetelnHahTiterOut.Appearances.Add(appearance6);
            this._ulRoetelnHahTiterOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulRoetelnHahTiterOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulRoetelnHahTiterOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnTiter", true));
            this._ulRoetelnHahTiterOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulRoetelnHahTiterOut.Location = new System.Drawing.Point(129, 2);
            this._ulRoetelnHahTiterOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulRoetelnHahTiterOut.Name = "_ulRoetelnHahTiterOut";
            this._ulRoetelnHahTiterOut.Size = new System.Drawing.Size(53, 22);
            this._ulRoetelnHahTiterOut.TabIndex = 2;
            this._ulRoetelnHahTiterOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulRoetelnHahTiterOut.WrapText = false;
            // 
            // _ulRoetelnHahKommentarOut
            // 
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance7.TextVAlignAsString = "Middle";
            appearance8.ForeColor = System.Drawing.Color.Blue;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance8.TextVAlignAsString = "Middle";
            this._ulRoetelnHahKommentarOut.Appearances.Add(appearance7);
            this._ulRoetelnHahKommentarOut.Appearances.Add(appearance8);
            this._ulRoetelnHahKommentarOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulRoetelnHahKommentarOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulRoetelnHahKommentarOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnTiterKommentar", true));
            this._ulRoetelnHahKommentarOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulRoetelnHahKommentarOut.Location = new System.Drawing.Point(182, 2);
            this._ulRoetelnHahKommentarOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulRoetelnHahKommentarOut.Name = "_ulRoetelnHahKommentarOut";
            this._ulRoetelnHahKommentarOut.Size = new System.Drawing.Size(60, 22);
            this._ulRoetelnHahKommentarOut.TabIndex = 3;
            this._ulRoetelnHahKommentarOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulRoetelnHahKommentarOut.WrapText = false;
            // 
            // _ulRoetelnHahImmunitaetAnzunehmenOut
            // 
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance9.TextVAlignAsString = "Middle";
            appearance10.ForeColor = System.Drawing.Color.Blue;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance10.TextVAlignAsString = "Middle";
            this._ulRoetelnHahImmunitaetAnzunehmenOut.Appearances.Add(appearance9);
            this._ulRoetelnHahImmunitaetAnzunehmenOut.Appearances.Add(appearance10);
            this._ulRoetelnHahImmunitaetAnzunehmenOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulRoetelnHahImmunitaetAnzunehmenOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulRoetelnHahImmunitaetAnzunehmenOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnImmunitaetAnzunehmen", true));
            this._ulRoetelnHahImmunitaetAnzunehmenOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulRoetelnHahImmunitaetAnzunehmenOut.Location = new System.Drawing.Point(242, 2);
            this._ulRoetelnHahImmunitaetAnzunehmenOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulRoetelnHahImmunitaetAnzunehmenOut.Name = "_ulRoetelnHahImmunitaetAnzunehmenOut";
            this._ulRoetelnHahImmunitaetAnzunehmenOut.Size = new System.Drawing.Size(53, 22);
            this._ulRoetelnHahImmunitaetAnzunehmenOut.TabIndex = 4;
            this._ulRoetelnHahImmunitaetAnzunehmenOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulRoetelnHahImmunitaetAnzunehmenOut.WrapText = false;
            // 
            // _ulRoetelnHahIggAntikoerperOut
            // 
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance11.TextVAlignAsString = "Middle";
            appearance12.ForeColor = System.Drawing.Color.Blue;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance12.TextVAlignAsString = "Middle";
            this._ulRoetelnHahIggAntikoerperOut.Appearances.Add(appearance11);
            this._ulRoetelnHahIggAntikoerperOut.Appearances.Add(appearance12);
            this._ulRoetelnHahIggAntikoerperOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulRoetelnHahIggAntikoerperOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulRoetelnHahIggAntikoerperOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnIggAntikoerper", true));
            this._ulRoetelnHahIggAntikoerperOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulRoetelnHahIggAntikoerperOut.Location = new System.Drawing.Point(295, 2);
            this._ulRoetelnHahIggAntikoerperOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulRoetelnHahIggAntikoerperOut.Name = "_ulRoetelnHahIggAntikoerperOut";
            this._ulRoetelnHahIggAntikoerperOut.Size = new System.Drawing.Size(60, 22);
            this._ulRoetelnHahIggAntikoerperOut.TabIndex = 5;
            this._ulRoetelnHahIggAntikoerperOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulRoetelnHahIggAntikoerperOut.WrapText = false;
            // 
            // _ulRoetelnHahProtokollNrOut
            // 
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance13.TextVAlignAsString = "Middle";
            appearance14.ForeColor = System.Drawing.Color.Blue;
            appearance14.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance14.TextVAlignAsString = "Middle";
            this._ulRoetelnHahProtokollNrOut.Appearances.Add(appearance13);
            this._ulRoetelnHahProtokollNrOut.Appearances.Add(appearance14);
            this._ulRoetelnHahProtokollNrOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulRoetelnHahProtokollNrOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulRoetelnHahProtokollNrOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnProtokollNr", true));
            this._ulRoetelnHahProtokollNrOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulRoetelnHahProtokollNrOut.Location = new System.Drawing.Point(579, 2);
            this._ulRoetelnHahProtokollNrOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulRoetelnHahProtokollNrOut.Name = "_ulRoetelnHahProtokollNrOut";
            this._ulRoetelnHahProtokollNrOut.Size = new System.Drawing.Size(69, 22);
            this._ulRoetelnHahProtokollNrOut.TabIndex = 10;
            this._ulRoetelnHahProtokollNrOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulRoetelnHahProtokollNrOut.WrapText = false;
            // 
            // _ulRoetelnHahArztOut
            // 
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance15.TextVAlignAsString = "Middle";
            appearance16.ForeColor = System.Drawing.Color.Blue;
            appearance16.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance16.TextVAlignAsString = "Middle";
            this._ulRoetelnHahArztOut.Appearances.Add(appearance15);
            this._ulRoetelnHahArztOut.Appearances.Add(appearance16);
            this._ulRoetelnHahArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulRoetelnHahArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulRoetelnHahArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "AuthorLastName", true));
            this._ulRoetelnHahArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulRoetelnHahArztOut.Location = new System.Drawing.Point(648, 2);
            this._ulRoetelnHahArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulRoetelnHahArztOut.Name = "_ulRoetelnHahArztOut";
            this._ulRoetelnHahArztOut.Size = new System.Drawing.Size(86, 22);
            this._ulRoetelnHahArztOut.TabIndex = 11;
            this._ulRoetelnHahArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulRoetelnHahArztOut.WrapText = false;
            // 
            // _ulRoetelnHahTestKontrolleOut
            // 
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance17.TextVAlignAsString = "Middle";
            appearance18.ForeColor = System.Drawing.Color.Blue;
            appearance18.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance18.TextVAlignAsString = "Middle";
            this._ulRoetelnHahTestKontrolleOut.Appearances.Add(appearance17);
            this._ulRoetelnHahTestKontrolleOut.Appearances.Add(appearance18);
            this._ulRoetelnHahTestKontrolleOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulRoetelnHahTestKontrolleOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulRoetelnHahTestKontrolleOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnTestKontrolle", true));
            this._ulRoetelnHahTestKontrolleOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulRoetelnHahTestKontrolleOut.Location = new System.Drawing.Point(523, 2);
            this._ulRoetelnHahTestKontrolleOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulRoetelnHahTestKontrolleOut.Name = "_ulRoetelnHahTestKontrolleOut";
            this._ulRoetelnHahTestKontrolleOut.Size = new System.Drawing.Size(56, 22);
            this._ulRoetelnHahTestKontrolleOut.TabIndex = 9;
            this._ulRoetelnHahTestKontrolleOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulRoetelnHahTestKontrolleOut.WrapText = false;
            // 
            // _dtpRoetelnDate
            // 
            this._dtpRoetelnDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "Date", true));
            this._dtpRoetelnDate.Location = new System.Drawing.Point(150, 12);
            this._dtpRoetelnDate.Name = "_dtpRoetelnDate";
            this._dtpRoetelnDate.Size = new System.Drawing.Size(86, 21);
            this._dtpRoetelnDate.TabIndex = 0;
            this._dtpRoetelnDate.Value = null;
            // 
            // _ulRoetelnHahTestRoetelnHahTestDatum
            // 
            this._ulRoetelnHahTestRoetelnHahTestDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulRoetelnHahTestRoetelnHahTestDatum.Location = new System.Drawing.Point(6, 16);
            this._ulRoetelnHahTestRoetelnHahTestDatum.Name = "_ulRoetelnHahTestRoetelnHahTestDatum";
            this._ulRoetelnHahTestRoetelnHahTestDatum.Size = new System.Drawing.Size(137, 13);
            this._ulRoetelnHahTestRoetelnHahTestDatum.TabIndex = 16;
            this._ulRoetelnHahTestRoetelnHahTestDatum.Text = "Datum der Untersuchung";
            // 
            // _ulRoetelnHahKommentarIgmOut
            // 
            appearance19.TextHAlignAsString = "Left";
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance19.TextVAlignAsString = "Middle";
            appearance20.ForeColor = System.Drawing.Color.Blue;
            appearance20.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance20.TextVAlignAsString = "Middle";
            this._ulRoetelnHahKommentarIgmOut.Appearances.Add(appearance19);
            this._ulRoetelnHahKommentarIgmOut.Appearances.Add(appearance20);
            this._ulRoetelnHahKommentarIgmOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulRoetelnHahKommentarIgmOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulRoetelnHahKommentarIgmOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnKommentarIgm", true));
            this._ulRoetelnHahKommentarIgmOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulRoetelnHahKommentarIgmOut.Location = new System.Drawing.Point(467, 2);
            this._ulRoetelnHahKommentarIgmOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulRoetelnHahKommentarIgmOut.Name = "_ulRoetelnHahKommentarIgmOut";
            this._ulRoetelnHahKommentarIgmOut.Size = new System.Drawing.Size(56, 22);
            this._ulRoetelnHahKommentarIgmOut.TabIndex = 8;
            this._ulRoetelnHahKommentarIgmOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulRoetelnHahKommentarIgmOut.WrapText = false;
            // 
            // _tbRoetelnHahKommentarIgm
            // 
            this._tbRoetelnHahKommentarIgm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnKommentarIgm", true));
            this._tbRoetelnHahKommentarIgm.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRoetelnHahKommentarIgm.Location = new System.Drawing.Point(256, 106);
            this._tbRoetelnHahKommentarIgm.MaxLength = 50;
            this._tbRoetelnHahKommentarIgm.Name = "_tbRoetelnHahKommentarIgm";
            this._tbRoetelnHahKommentarIgm.Size = new System.Drawing.Size(458, 24);
            this._tbRoetelnHahKommentarIgm.TabIndex = 9;
            this._ttpRoeteln.SetToolTip(this._tbRoetelnHahKommentarIgm, "Kommentar IgM");
            // 
            // _tbRoetelnHahKommentarIggOut
            // 
            appearance21.TextHAlignAsString = "Left";
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance21.TextVAlignAsString = "Middle";
            appearance22.ForeColor = System.Drawing.Color.Blue;
            appearance22.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance22.TextVAlignAsString = "Middle";
            this._tbRoetelnHahKommentarIggOut.Appearances.Add(appearance21);
            this._tbRoetelnHahKommentarIggOut.Appearances.Add(appearance22);
            this._tbRoetelnHahKommentarIggOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbRoetelnHahKommentarIggOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbRoetelnHahKommentarIggOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnKommentarIgg", true));
            this._tbRoetelnHahKommentarIggOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbRoetelnHahKommentarIggOut.Location = new System.Drawing.Point(355, 2);
            this._tbRoetelnHahKommentarIggOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbRoetelnHahKommentarIggOut.Name = "_tbRoetelnHahKommentarIggOut";
            this._tbRoetelnHahKommentarIggOut.Size = new System.Drawing.Size(60, 22);
            this._tbRoetelnHahKommentarIggOut.TabIndex = 6;
            this._tbRoetelnHahKommentarIggOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbRoetelnHahKommentarIggOut.WrapText = false;
            // 
            // _tbRoetelnHahIgmAntikoerperOut
            // 
            appearance23.TextHAlignAsString = "Left";
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance23.TextVAlignAsString = "Middle";
            appearance24.ForeColor = System.Drawing.Color.Blue;
            appearance24.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance24.TextVAlignAsString = "Middle";
            this._tbRoetelnHahIgmAntikoerperOut.Appearances.Add(appearance23);
            this._tbRoetelnHahIgmAntikoerperOut.Appearances.Add(appearance24);
            this._tbRoetelnHahIgmAntikoerperOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbRoetelnHahIgmAntikoerperOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbRoetelnHahIgmAntikoerperOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnIgmAntikoerper", true));
            this._tbRoetelnHahIgmAntikoerperOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbRoetelnHahIgmAntikoerperOut.Location = new System.Drawing.Point(415, 2);
            this._tbRoetelnHahIgmAntikoerperOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbRoetelnHahIgmAntikoerperOut.Name = "_tbRoetelnHahIgmAntikoerperOut";
            this._tbRoetelnHahIgmAntikoerperOut.Size = new System.Drawing.Size(52, 22);
            this._tbRoetelnHahIgmAntikoerperOut.TabIndex = 7;
            this._tbRoetelnHahIgmAntikoerperOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbRoetelnHahIgmAntikoerperOut.WrapText = false;
            // 
            // _tbRoetelnHahTiter
            // 
            this._tbRoetelnHahTiter.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnTiter", true));
            this._tbRoetelnHahTiter.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRoetelnHahTiter.Location = new System.Drawing.Point(302, 36);
            this._tbRoetelnHahTiter.MaxLength = 4;
            this._tbRoetelnHahTiter.Name = "_tbRoetelnHahTiter";
            this._tbRoetelnHahTiter.Size = new System.Drawing.Size(45, 24);
            this._tbRoetelnHahTiter.TabIndex = 2;
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(503, 229);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 17;
            this._btCancel.Text = "Abbrechen";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _tbRoetelnHahArztVorname
            // 
            this._tbRoetelnHahArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbRoetelnHahArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "AuthorFirstName", true));
            this._tbRoetelnHahArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbRoetelnHahArztVorname.Location = new System.Drawing.Point(256, 197);
            this._tbRoetelnHahArztVorname.MaxLength = 35;
            this._tbRoetelnHahArztVorname.Name = "_tbRoetelnHahArztVorname";
            this._tbRoetelnHahArztVorname.ReadOnly = true;
            this._tbRoetelnHahArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbRoetelnHahArztVorname.TabIndex = 14;
            this._tbRoetelnHahArztVorname.Tag = "Integer";
            // 
            // _tbRoetelnHahArztTitel
            // 
            this._tbRoetelnHahArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbRoetelnHahArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "AuthorTitle", true));
            this._tbRoetelnHahArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbRoetelnHahArztTitel.Location = new System.Drawing.Point(150, 197);
            this._tbRoetelnHahArztTitel.MaxLength = 15;
            this._tbRoetelnHahArztTitel.Name = "_tbRoetelnHahArztTitel";
            this._tbRoetelnHahArztTitel.ReadOnly = true;
            this._tbRoetelnHahArztTitel.Size = new System.Drawing.Size(88, 20);
            this._tbRoetelnHahArztTitel.TabIndex = 13;
            this._tbRoetelnHahArztTitel.Tag = "Integer";
            // 
            // _gbSerologieRoeteln
            // 
            this._gbSerologieRoeteln.Controls.Add(this._cbIgm);
            this._gbSerologieRoeteln.Controls.Add(this._cbIgg);
            this._gbSerologieRoeteln.Controls.Add(this._cbErgebnis);
            this._gbSerologieRoeteln.Controls.Add(this._tbRoetelnHahTiterKommentar);
            this._gbSerologieRoeteln.Controls.Add(this._chUnterschriftDesArztes);
            this._gbSerologieRoeteln.Controls.Add(this._ulRoetelnHahTestRoetelnHahTestDatum);
            this._gbSerologieRoeteln.Controls.Add(this._tbRoetelnHahArztVorname);
            this._gbSerologieRoeteln.Controls.Add(this._dtpRoetelnDate);
            this._gbSerologieRoeteln.Controls.Add(this._tbRoetelnHahArztTitel);
            this._gbSerologieRoeteln.Controls.Add(this._ulRoetelnHahTestErgebnisPosNeg);
            this._gbSerologieRoeteln.Controls.Add(this._btCancel);
            this._gbSerologieRoeteln.Controls.Add(this._ulRoetelnHahTestProtokollNr);
            this._gbSerologieRoeteln.Controls.Add(this._tbRoetelnHahProtokollNr);
            this._gbSerologieRoeteln.Controls.Add(this._ulRoetelnHahTestArzt);
            this._gbSerologieRoeteln.Controls.Add(this._tbRoetelnHahArzt);
            this._gbSerologieRoeteln.Controls.Add(this._btSpeichern);
            this._gbSerologieRoeteln.Controls.Add(this._ulRoetelnHahTestKontrolle);
            this._gbSerologieRoeteln.Controls.Add(this._tbRoetelnHahTiter);
            this._gbSerologieRoeteln.Controls.Add(this._ulRoetelnHahTestImmunitaetAnzunehmen);
            this._gbSerologieRoeteln.Controls.Add(this._chRoetelnHahTestKontrolle);
            this._gbSerologieRoeteln.Controls.Add(this.RoetelnHahImmunitaetAnzunehmen);
            this._gbSerologieRoeteln.Controls.Add(this._tbRoetelnHahKommentarIgm);
            this._gbSerologieRoeteln.Controls.Add(this._ulRoetelnHahTestTiter);
            this._gbSerologieRoeteln.Controls.Add(this._ulRoetelnHahTestIggEiaAntikoerper);
            this._gbSerologieRoeteln.Controls.Add(this._tbRoetelnHahKommentarIgg);
            this._gbSerologieRoeteln.Controls.Add(this._ulRoetelnHahTestIgmMeiaAntikoerper);
            this._gbSerologieRoeteln.Location = new System.Drawing.Point(3, 0);
            this._gbSerologieRoeteln.Name = "_gbSerologieRoeteln";
            this._gbSerologieRoeteln.Size = new System.Drawing.Size(740, 262);
            this._gbSerologieRoeteln.TabIndex = 25;
            this._gbSerologieRoeteln.TabStop = false;
            // 
            // _cbIgm
            // 
            this._cbIgm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnIgmAntikoerper", true));
            this._cbIgm.FormattingEnabled = true;
            this._cbIgm.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "grenzwertig"});
            this._cbIgm.Location = new System.Drawing.Point(150, 106);
            this._cbIgm.Name = "_cbIgm";
            this._cbIgm.Size = new System.Drawing.Size(100, 21);
            this._cbIgm.TabIndex = 30;
            this._cbIgm.SelectedValueChanged += new System.EventHandler(this._cbIgm_SelectedValueChanged);
            // 
            // _cbIgg
            // 
            this._cbIgg.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnIggAntikoerper", true));
            this._cbIgg.FormattingEnabled = true;
            this._cbIgg.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "grenzwertig"});
            this._cbIgg.Location = new System.Drawing.Point(150, 80);
            this._cbIgg.Name = "_cbIgg";
            this._cbIgg.Size = new System.Drawing.Size(100, 21);
            this._cbIgg.TabIndex = 29;
            this._cbIgg.SelectedValueChanged += new System.EventHandler(this._cbIgg_SelectedValueChanged);
            // 
            // _cbErgebnis
            // 
            this._cbErgebnis.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnErgebnis", true));
            this._cbErgebnis.FormattingEnabled = true;
            this._cbErgebnis.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "grenzwertig"});
            this._cbErgebnis.Location = new System.Drawing.Point(150, 37);
            this._cbErgebnis.Name = "_cbErgebnis";
            this._cbErgebnis.Size = new System.Drawing.Size(100, 21);
            this._cbErgebnis.TabIndex = 28;
            this._cbErgebnis.SelectedValueChanged += new System.EventHandler(this._cbErgebnis_SelectedValueChanged);
            // 
            // _tbRoetelnHahTiterKommentar
            // 
            this._tbRoetelnHahTiterKommentar.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsRoeteln, "RoetelnTiterKommentar", true));
            this._tbRoetelnHahTiterKommentar.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRoetelnHahTiterKommentar.Location = new System.Drawing.Point(352, 36);
            this._tbRoetelnHahTiterKommentar.MaxLength = 39;
            this._tbRoetelnHahTiterKommentar.Name = "_tbRoetelnHahTiterKommentar";
            this._tbRoetelnHahTiterKommentar.Size = new System.Drawing.Size(362, 24);
            this._tbRoetelnHahTiterKommentar.TabIndex = 3;
            // 
            // _chUnterschriftDesArztes
            // 
            this._chUnterschriftDesArztes.AutoSize = true;
            this._chUnterschriftDesArztes.Location = new System.Drawing.Point(9, 177);
            this._chUnterschriftDesArztes.Name = "_chUnterschriftDesArztes";
            this._chUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chUnterschriftDesArztes.TabIndex = 12;
            this._chUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // SerologieRoetelnRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SerologieRoetelnRowUC";
            this.Size = new System.Drawing.Size(753, 320);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bsRoeteln)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpRoetelnDate)).EndInit();
            this._gbSerologieRoeteln.ResumeLayout(false);
            this._gbSerologieRoeteln.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
