using Infragistics.Win.Misc;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class UltraschallZusatzUntersuchung1bRowUC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;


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
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance("Link", 1728532);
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
            this._dtpUltraschall1bDatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._bsUltraschall_1B = new System.Windows.Forms.BindingSource(this.components);
            this._dgBildanhang = new System.Windows.Forms.OpenFileDialog();
            this._ulZusatzUntersuchung1bIndikationAuswahl = new System.Windows.Forms.Label();
            this._tbUltraschall1bArzt = new System.Windows.Forms.TextBox();
            this._ulZusatzUntersuchung1bArzt = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1bIndikation = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1bBefund = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1bDatum = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1bKommentar = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1bDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZusatzUntersuchung1bIndikationZurUntersuchungOut = new Infragistics.Win.Misc.UltraLabel();
            this._btSpeichern = new System.Windows.Forms.Button();
            this._ulZusatzUntersuchung1bIndikationOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZusatzUntersuchung1bBefundOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZusatzUntersuchung1bKommentarOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZusatzUntersuchung1bArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._cbUltraschall1bIndikation = new System.Windows.Forms.ComboBox();
            this._tbUltraschall1bSonstigeIndikation = new System.Windows.Forms.TextBox();
            this._tbUltraschall1bKommentar = new System.Windows.Forms.TextBox();
            this._tbUltraschall1bBefund = new System.Windows.Forms.TextBox();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbUltraschall1bArztVorname = new System.Windows.Forms.TextBox();
            this._tbUltraschall1bArztTitel = new System.Windows.Forms.TextBox();
            this._gbZusatzUntersuchung1b = new System.Windows.Forms.GroupBox();
            this._chZusatzUntersuchung1bUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpUltraschall1bDatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsUltraschall_1B)).BeginInit();
            this._gbZusatzUntersuchung1b.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1bDatumOut);
            this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1bArztOut);
            this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1bKommentarOut);
            this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1bBefundOut);
            this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1bIndikationOut);
            this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1bIndikationZurUntersuchungOut);
            this._pnSummary.Size = new System.Drawing.Size(753, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbZusatzUntersuchung1b);
            this._pnDetail.Size = new System.Drawing.Size(753, 318);
            // 
            // _dtpUltraschall1bDatum
            // 
            this._dtpUltraschall1bDatum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1B, "Date", true));
            this._dtpUltraschall1bDatum.Location = new System.Drawing.Point(147, 19);
            this._dtpUltraschall1bDatum.Name = "_dtpUltraschall1bDatum";
            this._dtpUltraschall1bDatum.Size = new System.Drawing.Size(86, 21);
            this._dtpUltraschall1bDatum.TabIndex = 1;
            this._dtpUltraschall1bDatum.Value = null;
            // 
            // _bsUltraschall_1B
            // 
            this._bsUltraschall_1B.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.Ultraschall_1B);
            // 
            // _dgBildanhang
            // 
            this._dgBildanhang.FileName = "openFileDialog1";
            // 
            // _ulZusatzUntersuchung1bIndikationAuswahl
            // 
            this._ulZusatzUntersuchung1bIndikationAuswahl.AutoSize = true;
            this._ulZusatzUntersuchung1bIndikationAuswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZusatzUntersuchung1bIndikationAuswahl.Location = new System.Drawing.Point(6, 49);
            this._ulZusatzUntersuchung1bIndikationAuswahl.Name = "_ulZusatzUntersuchung1bIndikationAuswahl";
            this._ulZusatzUntersuchung1bIndikationAuswahl.Size = new System.Drawing.Size(107, 13);
            this._ulZusatzUntersuchung1bIndikationAuswahl.TabIndex = 14;
            this._ulZusatzUntersuchung1bIndikationAuswahl.Text = "Indikation zur Unters.";
            // 
            // _tbUltraschall1bArzt
            // 
            this._tbUltraschall1bArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUltraschall1bArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1B, "AuthorLastName", true));
            this._tbUltraschall1bArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbUltraschall1bArzt.Location = new System.Drawing.Point(504, 248);
            this._tbUltraschall1bArzt.MaxLength = 35;
            this._tbUltraschall1bArzt.Name = "_tbUltraschall1bArzt";
            this._tbUltraschall1bArzt.ReadOnly = true;
            this._tbUltraschall1bArzt.Size = new System.Drawing.Size(221, 20);
            this._tbUltraschall1bArzt.TabIndex = 9;
            this._tbUltraschall1bArzt.Tag = "Integer";
            // 
            // _ulZusatzUntersuchung1bArzt
            // 
            this._ulZusatzUntersuchung1bArzt.AutoSize = true;
            this._ulZusatzUntersuchung1bArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZusatzUntersuchung1bArzt.Location = new System.Drawing.Point(6, 251);
            this._ulZusatzUntersuchung1bArzt.Name = "_ulZusatzUntersuchung1bArzt";
            this._ulZusatzUntersuchung1bArzt.Size = new System.Drawing.Size(139, 13);
            this._ulZusatzUntersuchung1bArzt.TabIndex = 12;
            this._ulZusatzUntersuchung1bArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _ulZusatzUntersuchung1bIndikation
            // 
            this._ulZusatzUntersuchung1bIndikation.AutoSize = true;
            this._ulZusatzUntersuchung1bIndikation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZusatzUntersuchung1bIndikation.Location = new System.Drawing.Point(6, 78);
            this._ulZusatzUntersuchung1bIndikation.Name = "_ulZusatzUntersuchung1bIndikation";
            this._ulZusatzUntersuchung1bIndikation.Size = new System.Drawing.Size(97, 13);
            this._ulZusatzUntersuchung1bIndikation.TabIndex = 15;
            this._ulZusatzUntersuchung1bIndikation.Text = "Sonstige Indikation";
            // 
            // _ulZusatzUntersuchung1bBefund
            // 
            this._ulZusatzUntersuchung1bBefund.AutoSize = true;
            this._ulZusatzUntersuchung1bBefund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZusatzUntersuchung1bBefund.Location = new System.Drawing.Point(6, 108);
            this._ulZusatzUntersuchung1bBefund.Name = "_ulZusatzUntersuchung1bBefund";
            this._ulZusatzUntersuchung1bBefund.Size = new System.Drawing.Size(41, 13);
            this._ulZusatzUntersuchung1bBefund.TabIndex = 14;
            this._ulZusatzUntersuchung1bBefund.Text = "Befund";
            // 
            // _ulZusatzUntersuchung1bDatum
            // 
            this._ulZusatzUntersuchung1bDatum.AutoSize = true;
            this._ulZusatzUntersuchung1bDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZusatzUntersuchung1bDatum.Location = new System.Drawing.Point(6, 23);
            this._ulZusatzUntersuchung1bDatum.Name = "_ulZusatzUntersuchung1bDatum";
            this._ulZusatzUntersuchung1bDatum.Size = new System.Drawing.Size(126, 13);
            this._ulZusatzUntersuchung1bDatum.TabIndex = 13;
            this._ulZusatzUntersuchung1bDatum.Text = "Datum der Untersuchung";
            // 
            // _ulZusatzUntersuchung1bKommentar
            // 
            this._ulZusatzUntersuchung1bKommentar.AutoSize = true;
            this._ulZusatzUntersuchung1bKommentar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZusatzUntersuchung1bKommentar.Location = new System.Drawing.Point(6, 138);
            this._ulZusatzUntersuchung1bKommentar.Name = "_ulZusatzUntersuchung1bKommentar";
            this._ulZusatzUntersuchung1bKommentar.Size = new System.Drawing.Size(60, 13);
            this._ulZusatzUntersuchung1bKommentar.TabIndex = 12;
            this._ulZusatzUntersuchung1bKommentar.Text = "Kommentar";
            // 
            // _ulZusatzUntersuchung1bDatumOut
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance1.TextVAlignAsString = "Middle";
            appearance6.FontData.UnderlineAsString = "True";
            appearance6.ForeColor = System.Drawing.Color.Blue;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance6.TextVAlignAsString = "Middle";
            this._ulZusatzUntersuchung1bDatumOut.Appearances.Add(appearance1);
            this._ulZusatzUntersuchung1bDatumOut.Appearances.Add(appearance6);
            this._ulZusatzUntersuchung1bDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulZusatzUntersuchung1bDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulZusatzUntersuchung1bDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1B, "Date", true));
            this._ulZusatzUntersuchung1bDatumOut.Location = new System.Drawing.Point(7, 2);
            this._ulZusatzUntersuchung1bDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZusatzUntersuchung1bDatumOut.Name = "_ulZusatzUntersuchung1bDatumOut";
            this._ulZusatzUntersuchung1bDatumOut.Size = new System.Drawing.Size(73, 22);
            this._ulZusatzUntersuchung1bDatumOut.TabIndex = 0;
            this._ulZusatzUntersuchung1bDatumOut.Text = "Neu";
            this._ulZusatzUntersuchung1bDatumOut.WrapText = false;
            this._ulZusatzUntersuchung1bDatumOut.Click += new System.EventHandler(this._tbUntersuchungen1bDatum_Click);
            // 
            // _ulZusatzUntersuchung1bIndikationZurUntersuchungOut
            // 
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance9.TextVAlignAsString = "Middle";
            appearance10.ForeColor = System.Drawing.Color.Blue;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance10.TextVAlignAsString = "Middle";
            this._ulZusatzUntersuchung1bIndikationZurUntersuchungOut.Appearances.Add(appearance9);
            this._ulZusatzUntersuchung1bIndikationZurUntersuchungOut.Appearances.Add(appearance10);
            this._ulZusatzUntersuchung1bIndikationZurUntersuchungOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulZusatzUntersuchung1bIndikationZurUntersuchungOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulZusatzUntersuchung1bIndikationZurUntersuchungOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1B, "Untersuchungen1bIndikationZurUntersuchung", true));
            this._ulZusatzUntersuchung1bIndikationZurUntersuchungOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZusatzUntersuchung1bIndikationZurUntersuchungOut.Location = new System.Drawing.Point(80, 2);
            this._ulZusatzUntersuchung1bIndikationZurUntersuchungOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZusatzUntersuchung1bIndikationZurUntersuchungOut.Name = "_ulZusatzUntersuchung1bIndikationZurUntersuchungOut";
            this._ulZusatzUntersuchung1bIndikationZurUntersuchungOut.Size = new System.Drawing.Size(131, 22);
            this._ulZusatzUntersuchung1bIndikationZurUntersuchungOut.TabIndex = 1;
            this._ulZusatzUntersuchung1bIndikationZurUntersuchungOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZusatzUntersuchung1bIndikationZurUntersuchungOut.WrapText = false;
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(640, 281);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 10;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
            // 
            // _ulZusatzUntersuchung1bIndikationOut
            // 
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance11.TextVAlignAsString = "Middle";
            appearance12.ForeColor = System.Drawing.Color.Blue;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance12.TextVAlignAsString = "Middle";
            this._ulZusatzUntersuchung1bIndikationOut.Appearances.Add(appearance11);
            this._ulZusatzUntersuchung1bIndikationOut.Appearances.Add(appearance12);
            this._ulZusatzUntersuchung1bIndikationOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulZusatzUntersuchung1bIndikationOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulZusatzUntersuchung1bIndikationOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1B, "Untersuchungen1bIndikation", true));
            this._ulZusatzUntersuchung1bIndikationOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZusatzUntersuchung1bIndikationOut.Location = new System.Drawing.Point(212, 2);
            this._ulZusatzUntersuchung1bIndikationOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZusatzUntersuchung1bIndikationOut.Name = "_ulZusatzUntersuchung1bIndikationOut";
            this._ulZusatzUntersuchung1bIndikationOut.Size = new System.Drawing.Size(115, 22);
            this._ulZusatzUntersuchung1bIndikationOut.TabIndex = 2;
            this._ulZusatzUntersuchung1bIndikationOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZusatzUntersuchung1bIndikationOut.WrapText = false;
            // 
            // _ulZusatzUntersuchung1bBefundOut
            // 
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance13.TextVAlignAsString = "Middle";
            appearance14.ForeColor = System.Drawing.Color.Blue;
            appearance14.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance14.TextVAlignAsString = "Middle";
            this._ulZusatzUntersuchung1bBefundOut.Appearances.Add(appearance13);
            this._ulZusatzUntersuchung1bBefundOut.Appearances.Add(appearance14);
            this._ulZusatzUntersuchung1bBefundOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulZusatzUntersuchung1bBefundOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulZusatzUntersuchung1bBefundOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1B, "Untersuchungen1bBefund", true));
            this._ulZusatzUntersuchung1bBefundOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZusatzUntersuchung1bBefundOut.Location = new System.Drawing.Point(328, 2);
            this._ulZusatzUntersuchung1bBefundOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZusatzUntersuchung1bBefundOut.Name = "_ulZusatzUntersuchung1bBefundOut";
            this._ulZusatzUntersuchung1bBefundOut.Size = new System.Drawing.Size(113, 22);
            this._ulZusatzUntersuchung1bBefundOut.TabIndex = 3;
            this._ulZusatzUntersuchung1bBefundOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZusatzUntersuchung1bBefundOut.WrapText = false;
            // 
            // _ulZusatzUntersuchung1bKommentarOut
            // 
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance15.TextVAlignAsString = "Middle";
            appearance16.ForeColor = System.Drawing.Color.Blue;
            appearance16.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance16.TextVAlignAsString = "Middle";
            this._ulZusatzUntersuchung1bKommentarOut.Appearances.Add(appearance15);
            this._ulZusatzUntersuchung1bKommentarOut.Appearances.Add(appearance16);
            this._ulZusatzUntersuchung1bKommentarOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulZusatzUntersuchung1bKommentarOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulZusatzUntersuchung1bKommentarOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1B, "Untersuchungen1bKommentar", true));
            this._ulZusatzUntersuchung1bKommentarOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZusatzUntersuchung1bKommentarOut.Location = new System.Drawing.Point(442, 2);
            this._ulZusatzUntersuchung1bKommentarOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZusatzUntersuchung1bKommentarOut.Name = "_ulZusatzUntersuchung1bKommentarOut";
            this._ulZusatzUntersuchung1bKommentarOut.Size = new System.Drawing.Size(159, 22);
            this._ulZusatzUntersuchung1bKommentarOut.TabIndex = 4;
            this._ulZusatzUntersuchung1bKommentarOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZusatzUntersuchung1bKommentarOut.WrapText = false;
            // 
            // _ulZusatzUntersuchung1bArztOut
            // 
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance17.TextVAlignAsString = "Middle";
            appearance18.ForeColor = System.Drawing.Color.Blue;
            appearance18.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance18.TextVAlignAsString = "Middle";
            this._ulZusatzUntersuchung1bArztOut.Appearances.Add(appearance17);
            this._ulZusatzUntersuchung1bArztOut.Appearances.Add(appearance18);
            this._ulZusatzUntersuchung1bArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulZusatzUntersuchung1bArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulZusatzUntersuchung1bArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1B, "AuthorLastName", true));
            this._ulZusatzUntersuchung1bArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZusatzUntersuchung1bArztOut.Location = new System.Drawing.Point(602, 2);
            this._ulZusatzUntersuchung1bArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZusatzUntersuchung1bArztOut.Name = "_ulZusatzUntersuchung1bArztOut";
            this._ulZusatzUntersuchung1bArztOut.Size = new System.Drawing.Size(126, 22);
            this._ulZusatzUntersuchung1bArztOut.TabIndex = 5;
            this._ulZusatzUntersuchung1bArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZusatzUntersuchung1bArztOut.WrapText = false;
            // 
            // _cbUltraschall1bIndikation
            // 
            this._cbUltraschall1bIndikation.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bsUltraschall_1B, "Untersuchungen1bIndikationZurUntersuchung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbUltraschall1bIndikation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbUltraschall1bIndikation.FormattingEnabled = true;
            this._cbUltraschall1bIndikation.Items.AddRange(new object[] {
            "",
            "Sicherung SS-Alter/unklare Regelanamnese",
            "Sicherung SS-Alter/Diskrepanz zwischen Uterusgroesse u. ber. Gestationsalter aufgr. Klin. oder sonograph. Befund",
            "Kontrolle fetales Wachstum/Schwangere mit einer Erkrankung die zur Entwicklungsstörung des Feten führen kann",
            "Kontrolle fetales Wachstum/Verdacht auf Entwicklungsstörung aufgrund vorrangeganger Untersuchungen",
            "Überwachung einer MehrlingsSS",
            "Neu- oder Nachbeurteilung des SSAlters bei auffälligen Ergebnissen der in der SS notwendigen serologischen U.",
            "Diagnostik und Kontrolle des Plazentasitzes bei vermuteter oder nachgewiesener Plazenta praevia",
            "Erstmaliges Auftreten einer uterinen Blutung",
            "Verdacht auf intrauterinem Fruchttod",
            "Verdacht auf Lage-anormalie ab Beginn der 36. SSW"});
            this._cbUltraschall1bIndikation.Location = new System.Drawing.Point(147, 46);
            this._cbUltraschall1bIndikation.MaxLength = 200;
            this._cbUltraschall1bIndikation.Name = "_cbUltraschall1bIndikation";
            this._cbUltraschall1bIndikation.Size = new System.Drawing.Size(578, 21);
            this._cbUltraschall1bIndikation.TabIndex = 2;
            // 
            // _tbUltraschall1bSonstigeIndikation
            // 
            this._tbUltraschall1bSonstigeIndikation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1B, "Untersuchungen1bIndikation", true));
            this._tbUltraschall1bSonstigeIndikation.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUltraschall1bSonstigeIndikation.Location = new System.Drawing.Point(147, 73);
            this._tbUltraschall1bSonstigeIndikation.MaxLength = 50;
            this._tbUltraschall1bSonstigeIndikation.Multiline = true;
            this._tbUltraschall1bSonstigeIndikation.Name = "_tbUltraschall1bSonstigeIndikation";
            this._tbUltraschall1bSonstigeIndikation.Size = new System.Drawing.Size(462, 24);
            this._tbUltraschall1bSonstigeIndikation.TabIndex = 3;
            this._tbUltraschall1bSonstigeIndikation.Tag = "Integer";
            // 
            // _tbUltraschall1bKommentar
            // 
            this._tbUltraschall1bKommentar.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1B, "Untersuchungen1bKommentar", true));
            this._tbUltraschall1bKommentar.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUltraschall1bKommentar.Location = new System.Drawing.Point(147, 133);
            this._tbUltraschall1bKommentar.MaxLength = 250;
            this._tbUltraschall1bKommentar.Multiline = true;
            this._tbUltraschall1bKommentar.Name = "_tbUltraschall1bKommentar";
            this._tbUltraschall1bKommentar.Size = new System.Drawing.Size(578, 79);
            this._tbUltraschall1bKommentar.TabIndex = 5;
            this._tbUltraschall1bKommentar.Tag = "Integer";
            // 
            // _tbUltraschall1bBefund
            // 
            this._tbUltraschall1bBefund.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1B, "Untersuchungen1bBefund", true));
            this._tbUltraschall1bBefund.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUltraschall1bBefund.Location = new System.Drawing.Point(147, 103);
            this._tbUltraschall1bBefund.MaxLength = 50;
            this._tbUltraschall1bBefund.Multiline = true;
            this._tbUltraschall1bBefund.Name = "_tbUltraschall1bBefund";
            this._tbUltraschall1bBefund.Size = new System.Drawing.Size(462, 24);
            this._tbUltraschall1bBefund.TabIndex = 4;
            this._tbUltraschall1bBefund.Tag = "Integer";
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(503, 281);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 11;
            this._btCancel.Text = "Abbrechen";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _tbUltraschall1bArztVorname
            // 
            this._tbUltraschall1bArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUltraschall1bArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1B, "AuthorFirstName", true));
            this._tbUltraschall1bArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbUltraschall1bArztVorname.Location = new System.Drawing.Point(257, 248);
            this._tbUltraschall1bArztVorname.MaxLength = 35;
            this._tbUltraschall1bArztVorname.Name = "_tbUltraschall1bArztVorname";
            this._tbUltraschall1bArztVorname.ReadOnly = true;
            this._tbUltraschall1bArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbUltraschall1bArztVorname.TabIndex = 8;
            this._tbUltraschall1bArztVorname.Tag = "Integer";
            // 
            // _tbUltraschall1bArztTitel
            // 
            this._tbUltraschall1bArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUltraschall1bArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1B, "AuthorTitle", true));
            this._tbUltraschall1bArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbUltraschall1bArztTitel.Location = new System.Drawing.Point(147, 248);
            this._tbUltraschall1bArztTitel.MaxLength = 15;
            this._tbUltraschall1bArztTitel.Name = "_tbUltraschall1bArztTitel";
            this._tbUltraschall1bArztTitel.ReadOnly = true;
            this._tbUltraschall1bArztTitel.Size = new System.Drawing.Size(86, 20);
            this._tbUltraschall1bArztTitel.TabIndex = 7;
            this._tbUltraschall1bArztTitel.Tag = "Integer";
            // 
            // _gbZusatzUntersuchung1b
            // 
            this._gbZusatzUntersuchung1b.Controls.Add(this._chZusatzUntersuchung1bUnterschriftDesArztes);
            this._gbZusatzUntersuchung1b.Controls.Add(this._ulZusatzUntersuchung1bDatum);
            this._gbZusatzUntersuchung1b.Controls.Add(this._ulZusatzUntersuchung1bIndikationAuswahl);
            this._gbZusatzUntersuchung1b.Controls.Add(this._tbUltraschall1bKommentar);
            this._gbZusatzUntersuchung1b.Controls.Add(this._ulZusatzUntersuchung1bKommentar);
            this._gbZusatzUntersuchung1b.Controls.Add(this._dtpUltraschall1bDatum);
            this._gbZusatzUntersuchung1b.Controls.Add(this._ulZusatzUntersuchung1bBefund);
            this._gbZusatzUntersuchung1b.Controls.Add(this._ulZusatzUntersuchung1bArzt);
            this._gbZusatzUntersuchung1b.Controls.Add(this._tbUltraschall1bBefund);
            this._gbZusatzUntersuchung1b.Controls.Add(this._ulZusatzUntersuchung1bIndikation);
            this._gbZusatzUntersuchung1b.Controls.Add(this._tbUltraschall1bSonstigeIndikation);
            this._gbZusatzUntersuchung1b.Controls.Add(this._cbUltraschall1bIndikation);
            this._gbZusatzUntersuchung1b.Controls.Add(this._btCancel);
            this._gbZusatzUntersuchung1b.Controls.Add(this._tbUltraschall1bArzt);
            this._gbZusatzUntersuchung1b.Controls.Add(this._btSpeichern);
            this._gbZusatzUntersuchung1b.Controls.Add(this._tbUltraschall1bArztVorname);
            this._gbZusatzUntersuchung1b.Controls.Add(this._tbUltraschall1bArztTitel);
            this._gbZusatzUntersuchung1b.Location = new System.Drawing.Point(3, 0);
            this._gbZusatzUntersuchung1b.Name = "_gbZusatzUntersuchung1b";
            this._gbZusatzUntersuchung1b.Size = new System.Drawing.Size(740, 314);
            this._gbZusatzUntersuchung1b.TabIndex = 14;
            this._gbZusatzUntersuchung1b.TabStop = false;
            // 
            // _chZusatzUntersuchung1bUnterschriftDesArztes
            // 
            this._chZusatzUntersuchung1bUnterschriftDesArztes.AutoSize = true;
            this._chZusatzUntersuchung1bUnterschriftDesArztes.Location = new System.Drawing.Point(9, 227);
            this._chZusatzUntersuchung1bUnterschriftDesArztes.Name = "_chZusatzUntersuchung1bUnterschriftDesArztes";
            this._chZusatzUntersuchung1bUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chZusatzUntersuchung1bUnterschriftDesArztes.TabIndex = 6;
            this._chZusatzUntersuchung1bUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chZusatzUntersuchung1bUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chZusatzUntersuchung1bUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // UltraschallZusatzUntersuchung1bRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UltraschallZusatzUntersuchung1bRowUC";
            this.Size = new System.Drawing.Size(753, 344);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dtpUltraschall1bDatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsUltraschall_1B)).EndInit();
            this._gbZusatzUntersuchung1b.ResumeLayout(false);
            this._gbZusatzUntersuchung1b.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpUltraschall1bDatum;
        private System.Windows.Forms.Label _ulZusatzUntersuchung1bIndikationAuswahl;
        private System.Windows.Forms.Label _ulZusatzUntersuchung1bKommentar;
        private System.Windows.Forms.TextBox _tbUltraschall1bArzt;
        private System.Windows.Forms.Label _ulZusatzUntersuchung1bDatum;
        private System.Windows.Forms.Label _ulZusatzUntersuchung1bBefund;
        private System.Windows.Forms.Label _ulZusatzUntersuchung1bArzt;
        private System.Windows.Forms.Label _ulZusatzUntersuchung1bIndikation;
        private System.Windows.Forms.OpenFileDialog _dgBildanhang;
        private UltraLabel _ulZusatzUntersuchung1bDatumOut;
        private UltraLabel _ulZusatzUntersuchung1bIndikationZurUntersuchungOut;
        private System.Windows.Forms.Button _btSpeichern;
        private UltraLabel _ulZusatzUntersuchung1bArztOut;
        private UltraLabel _ulZusatzUntersuchung1bKommentarOut;
        private UltraLabel _ulZusatzUntersuchung1bBefundOut;
        private UltraLabel _ulZusatzUntersuchung1bIndikationOut;
        private System.Windows.Forms.ComboBox _cbUltraschall1bIndikation;
        private System.Windows.Forms.TextBox _tbUltraschall1bKommentar;
        private System.Windows.Forms.TextBox _tbUltraschall1bSonstigeIndikation;
        private System.Windows.Forms.TextBox _tbUltraschall1bBefund;
        internal System.Windows.Forms.BindingSource _bsUltraschall_1B;
        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.TextBox _tbUltraschall1bArztTitel;
        private System.Windows.Forms.TextBox _tbUltraschall1bArztVorname;
        private System.Windows.Forms.GroupBox _gbZusatzUntersuchung1b;
        private System.Windows.Forms.CheckBox _chZusatzUntersuchung1bUnterschriftDesArztes;
    }
}
