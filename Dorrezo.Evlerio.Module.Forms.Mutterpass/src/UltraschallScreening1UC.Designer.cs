namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI {
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Client.UI;

    #endregion

    public partial class UltraschallScreening1UC : ErrorProviderControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region UserControl overrides

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._gbScreening1 = new System.Windows.Forms.GroupBox();
            this._cbMonochorial = new System.Windows.Forms.CheckBox();
            this._bsUltraschallScreening1 = new System.Windows.Forms.BindingSource(this.components);
            this._ulMonochorial = new System.Windows.Forms.Label();
            this._gbScreening1AngabenZumKind = new System.Windows.Forms.GroupBox();
            this._tbScreening1Fs3 = new System.Windows.Forms.TextBox();
            this._ulScreening1FS3 = new System.Windows.Forms.Label();
            this._tbScreening1Ssl3 = new System.Windows.Forms.TextBox();
            this._ulScreening1SSL3 = new System.Windows.Forms.Label();
            this._tbScreening1Bpd3 = new System.Windows.Forms.TextBox();
            this._ulScreening1BPD3 = new System.Windows.Forms.Label();
            this._tbScreening1Fs2 = new System.Windows.Forms.TextBox();
            this._ulScreening1FS2 = new System.Windows.Forms.Label();
            this._tbScreening1Ssl2 = new System.Windows.Forms.TextBox();
            this._ulScreening1SSL2 = new System.Windows.Forms.Label();
            this._tbScreening1Bpd2 = new System.Windows.Forms.TextBox();
            this._ulScreening1BPD2 = new System.Windows.Forms.Label();
            this._pnMasseinheit = new System.Windows.Forms.Panel();
            this._rbCm = new System.Windows.Forms.RadioButton();
            this._rbMm = new System.Windows.Forms.RadioButton();
            this._tbScreening1Fs = new System.Windows.Forms.TextBox();
            this._ulScreening1FS = new System.Windows.Forms.Label();
            this._tbScreening1Ssl = new System.Windows.Forms.TextBox();
            this._ulScreening1SSL = new System.Windows.Forms.Label();
            this._tbScreening1Bpd = new System.Windows.Forms.TextBox();
            this._ulScreening1BPD = new System.Windows.Forms.Label();
            this._chScreening1UnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._btNormkurven = new System.Windows.Forms.Button();
            this._tbScreening1Auffaelligkeiten = new System.Windows.Forms.TextBox();
            this._tbScreening1SswKorrigiertTage = new System.Windows.Forms.TextBox();
            this._ulScreening1Separator = new System.Windows.Forms.Label();
            this._btScreening1NormkurvenSSL = new System.Windows.Forms.Button();
            this.untersuchungsstatusUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UntersuchungsstatusUC();
            this._dtpScreening1Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbScreening1ArztTitel = new System.Windows.Forms.TextBox();
            this._tbScreening1ArztVorname = new System.Windows.Forms.TextBox();
            this._tbScreening1Arzt = new System.Windows.Forms.TextBox();
            this._ulScreening1Arzt = new System.Windows.Forms.Label();
            this._tbScreening1Bemerkung = new System.Windows.Forms.TextBox();
            this._ulScreening1ZeitgerechteEntwicklung = new System.Windows.Forms.Label();
            this._cbScreening1ZeitgerechteEntwicklung = new System.Windows.Forms.ComboBox();
            this._ulScreening1Bemerkungen = new System.Windows.Forms.Label();
            this._chScreening1KonsiliaruntersuchungVeranlasst = new System.Windows.Forms.CheckBox();
            this._ulScreening1Konsiliaruntersuchung = new System.Windows.Forms.Label();
            this._tbScreening1SswKorrigiertWochen = new System.Windows.Forms.TextBox();
            this._ulScreening1KorrigierteSSW = new System.Windows.Forms.Label();
            this._chScreening1Auffaelligkeiten = new System.Windows.Forms.CheckBox();
            this._tbScreening1RechnerischeSsw = new System.Windows.Forms.TextBox();
            this._ulScreening1Auffaelligkeiten = new System.Windows.Forms.Label();
            this._ulScreening1RechnerischeSSSW = new System.Windows.Forms.Label();
            this._chScreening1Mehrlinge = new System.Windows.Forms.CheckBox();
            this._ulScreening1Mehrlinge = new System.Windows.Forms.Label();
            this._chScreening1Herzaktion = new System.Windows.Forms.CheckBox();
            this._ulScreening1Herzaktion = new System.Windows.Forms.Label();
            this._chScreening1EmbryoDarstellbar = new System.Windows.Forms.CheckBox();
            this._ulScreening1Intrauterin = new System.Windows.Forms.Label();
            this._ulScreening1EmbryoDarstellbar = new System.Windows.Forms.Label();
            this._chScreening1IntrauterinerSitz = new System.Windows.Forms.CheckBox();
            this._dgBildanhang = new System.Windows.Forms.OpenFileDialog();
            this._bsMutterpass = new System.Windows.Forms.BindingSource(this.components);
            this._gbScreening1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsUltraschallScreening1)).BeginInit();
            this._gbScreening1AngabenZumKind.SuspendLayout();
            this._pnMasseinheit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpScreening1Datum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsMutterpass)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbScreening1
            // 
            this._gbScreening1.Controls.Add(this._cbMonochorial);
            this._gbScreening1.Controls.Add(this._ulMonochorial);
            this._gbScreening1.Controls.Add(this._gbScreening1AngabenZumKind);
            this._gbScreening1.Controls.Add(this._chScreening1UnterschriftDesArztes);
            this._gbScreening1.Controls.Add(this._btNormkurven);
            this._gbScreening1.Controls.Add(this._tbScreening1Auffaelligkeiten);
            this._gbScreening1.Controls.Add(this._tbScreening1SswKorrigiertTage);
            this._gbScreening1.Controls.Add(this._ulScreening1Separator);
            this._gbScreening1.Controls.Add(this._btScreening1NormkurvenSSL);
            this._gbScreening1.Controls.Add(this.untersuchungsstatusUC1);
            this._gbScreening1.Controls.Add(this._dtpScreening1Datum);
            this._gbScreening1.Controls.Add(this._tbScreening1ArztTitel);
            this._gbScreening1.Controls.Add(this._tbScreening1ArztVorname);
            this._gbScreening1.Controls.Add(this._tbScreening1Arzt);
            this._gbScreening1.Controls.Add(this._ulScreening1Arzt);
            this._gbScreening1.Controls.Add(this._tbScreening1Bemerkung);
            this._gbScreening1.Controls.Add(this._ulScreening1ZeitgerechteEntwicklung);
            this._gbScreening1.Controls.Add(this._cbScreening1ZeitgerechteEntwicklung);
            this._gbScreening1.Controls.Add(this._ulScreening1Bemerkungen);
            this._gbScreening1.Controls.Add(this._chScreening1KonsiliaruntersuchungVeranlasst);
            this._gbScreening1.Controls.Add(this._ulScreening1Konsiliaruntersuchung);
            this._gbScreening1.Controls.Add(this._tbScreening1SswKorrigiertWochen);
            this._gbScreening1.Controls.Add(this._ulScreening1KorrigierteSSW);
            this._gbScreening1.Controls.Add(this._chScreening1Auffaelligkeiten);
            this._gbScreening1.Controls.Add(this._tbScreening1RechnerischeSsw);
            this._gbScreening1.Controls.Add(this._ulScreening1Auffaelligkeiten);
            this._gbScreening1.Controls.Add(this._ulScreening1RechnerischeSSSW);
            this._gbScreening1.Controls.Add(this._chScreening1Mehrlinge);
            this._gbScreening1.Controls.Add(this._ulScreening1Mehrlinge);
            this._gbScreening1.Controls.Add(this._chScreening1Herzaktion);
            this._gbScreening1.Controls.Add(this._ulScreening1Herzaktion);
            this._gbScreening1.Controls.Add(this._chScreening1EmbryoDarstellbar);
            this._gbScreening1.Controls.Add(this._ulScreening1Intrauterin);
            this._gbScreening1.Controls.Add(this._ulScreening1EmbryoDarstellbar);
            this._gbScreening1.Controls.Add(this._chScreening1IntrauterinerSitz);
            this._gbScreening1.Location = new System.Drawing.Point(0, 0);
            this._gbScreening1.Name = "_gbScreening1";
            this._gbScreening1.Size = new System.Drawing.Size(755, 417);
            this._gbScreening1.TabIndex = 0;
            this._gbScreening1.TabStop = false;
            this._gbScreening1.Text = "I. Screening 9. - 12. SSW";
            // 
            // _cbMonochorial
            // 
            this._cbMonochorial.AutoSize = true;
            this._cbMonochorial.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallScreening1, "Screening1Monochronial", true));
            this._cbMonochorial.Location = new System.Drawing.Point(329, 156);
            this._cbMonochorial.Name = "_cbMonochorial";
            this._cbMonochorial.Size = new System.Drawing.Size(15, 14);
            this._cbMonochorial.TabIndex = 11;
            this._cbMonochorial.UseVisualStyleBackColor = true;
            // 
            // _bsUltraschallScreening1
            // 
            this._bsUltraschallScreening1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.UltraschallScreening1);
            // 
            // _ulMonochorial
            // 
            this._ulMonochorial.AutoSize = true;
            this._ulMonochorial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulMonochorial.Location = new System.Drawing.Point(212, 156);
            this._ulMonochorial.Name = "_ulMonochorial";
            this._ulMonochorial.Size = new System.Drawing.Size(64, 13);
            this._ulMonochorial.TabIndex = 35;
            this._ulMonochorial.Text = "monochorial";
            // 
            // _gbScreening1AngabenZumKind
            // 
            this._gbScreening1AngabenZumKind.Controls.Add(this._tbScreening1Fs3);
            this._gbScreening1AngabenZumKind.Controls.Add(this._ulScreening1FS3);
            this._gbScreening1AngabenZumKind.Controls.Add(this._tbScreening1Ssl3);
            this._gbScreening1AngabenZumKind.Controls.Add(this._ulScreening1SSL3);
            this._gbScreening1AngabenZumKind.Controls.Add(this._tbScreening1Bpd3);
            this._gbScreening1AngabenZumKind.Controls.Add(this._ulScreening1BPD3);
            this._gbScreening1AngabenZumKind.Controls.Add(this._tbScreening1Fs2);
            this._gbScreening1AngabenZumKind.Controls.Add(this._ulScreening1FS2);
            this._gbScreening1AngabenZumKind.Controls.Add(this._tbScreening1Ssl2);
            this._gbScreening1AngabenZumKind.Controls.Add(this._ulScreening1SSL2);
            this._gbScreening1AngabenZumKind.Controls.Add(this._tbScreening1Bpd2);
            this._gbScreening1AngabenZumKind.Controls.Add(this._ulScreening1BPD2);
            this._gbScreening1AngabenZumKind.Controls.Add(this._pnMasseinheit);
            this._gbScreening1AngabenZumKind.Controls.Add(this._tbScreening1Fs);
            this._gbScreening1AngabenZumKind.Controls.Add(this._ulScreening1FS);
            this._gbScreening1AngabenZumKind.Controls.Add(this._tbScreening1Ssl);
            this._gbScreening1AngabenZumKind.Controls.Add(this._ulScreening1SSL);
            this._gbScreening1AngabenZumKind.Controls.Add(this._tbScreening1Bpd);
            this._gbScreening1AngabenZumKind.Controls.Add(this._ulScreening1BPD);
            this._gbScreening1AngabenZumKind.Location = new System.Drawing.Point(13, 168);
            this._gbScreening1AngabenZumKind.Name = "_gbScreening1AngabenZumKind";
            this._gbScreening1AngabenZumKind.Size = new System.Drawing.Size(356, 146);
            this._gbScreening1AngabenZumKind.TabIndex = 17;
            this._gbScreening1AngabenZumKind.TabStop = false;
            this._gbScreening1AngabenZumKind.Text = "Angaben zum Kind/den Kindern";
            // 
            // _tbScreening1Fs3
            // 
            this._tbScreening1Fs3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "Screening1Fs3", true));
            this._tbScreening1Fs3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening1Fs3.Location = new System.Drawing.Point(51, 114);
            this._tbScreening1Fs3.MaxLength = 4;
            this._tbScreening1Fs3.Name = "_tbScreening1Fs3";
            this._tbScreening1Fs3.Size = new System.Drawing.Size(45, 24);
            this._tbScreening1Fs3.TabIndex = 23;
            this._tbScreening1Fs3.Tag = "";
            // 
            // _ulScreening1FS3
            // 
            this._ulScreening1FS3.AutoSize = true;
            this._ulScreening1FS3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1FS3.Location = new System.Drawing.Point(16, 119);
            this._ulScreening1FS3.Name = "_ulScreening1FS3";
            this._ulScreening1FS3.Size = new System.Drawing.Size(20, 13);
            this._ulScreening1FS3.TabIndex = 44;
            this._ulScreening1FS3.Text = "FS";
            // 
            // _tbScreening1Ssl3
            // 
            this._tbScreening1Ssl3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "Screening1Ssl3", true));
            this._tbScreening1Ssl3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening1Ssl3.Location = new System.Drawing.Point(165, 114);
            this._tbScreening1Ssl3.MaxLength = 4;
            this._tbScreening1Ssl3.Name = "_tbScreening1Ssl3";
            this._tbScreening1Ssl3.Size = new System.Drawing.Size(45, 24);
            this._tbScreening1Ssl3.TabIndex = 24;
            this._tbScreening1Ssl3.Tag = "";
            // 
            // _ulScreening1SSL3
            // 
            this._ulScreening1SSL3.AutoSize = true;
            this._ulScreening1SSL3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1SSL3.Location = new System.Drawing.Point(130, 119);
            this._ulScreening1SSL3.Name = "_ulScreening1SSL3";
            this._ulScreening1SSL3.Size = new System.Drawing.Size(27, 13);
            this._ulScreening1SSL3.TabIndex = 45;
            this._ulScreening1SSL3.Text = "SSL";
            // 
            // _tbScreening1Bpd3
            // 
            this._tbScreening1Bpd3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "Screening1Bpd3", true));
            this._tbScreening1Bpd3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening1Bpd3.Location = new System.Drawing.Point(292, 114);
            this._tbScreening1Bpd3.MaxLength = 4;
            this._tbScreening1Bpd3.Name = "_tbScreening1Bpd3";
            this._tbScreening1Bpd3.Size = new System.Drawing.Size(45, 24);
            this._tbScreening1Bpd3.TabIndex = 25;
            this._tbScreening1Bpd3.Tag = "";
            // 
            // _ulScreening1BPD3
            // 
            this._ulScreening1BPD3.AutoSize = true;
            this._ulScreening1BPD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1BPD3.Location = new System.Drawing.Point(257, 119);
            this._ulScreening1BPD3.Name = "_ulScreening1BPD3";
            this._ulScreening1BPD3.Size = new System.Drawing.Size(29, 13);
            this._ulScreening1BPD3.TabIndex = 46;
            this._ulScreening1BPD3.Text = "BPD";
            // 
            // _tbScreening1Fs2
            // 
            this._tbScreening1Fs2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "Screening1Fs2", true));
            this._tbScreening1Fs2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening1Fs2.Location = new System.Drawing.Point(51, 84);
            this._tbScreening1Fs2.MaxLength = 4;
            this._tbScreening1Fs2.Name = "_tbScreening1Fs2";
            this._tbScreening1Fs2.Size = new System.Drawing.Size(45, 24);
            this._tbScreening1Fs2.TabIndex = 20;
            this._tbScreening1Fs2.Tag = "";
            // 
            // _ulScreening1FS2
            // 
            this._ulScreening1FS2.AutoSize = true;
            this._ulScreening1FS2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1FS2.Location = new System.Drawing.Point(16, 89);
            this._ulScreening1FS2.Name = "_ulScreening1FS2";
            this._ulScreening1FS2.Size = new System.Drawing.Size(20, 13);
            this._ulScreening1FS2.TabIndex = 38;
            this._ulScreening1FS2.Text = "FS";
            // 
            // _tbScreening1Ssl2
            // 
            this._tbScreening1Ssl2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "Screening1Ssl2", true));
            this._tbScreening1Ssl2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening1Ssl2.Location = new System.Drawing.Point(165, 84);
            this._tbScreening1Ssl2.MaxLength = 4;
            this._tbScreening1Ssl2.Name = "_tbScreening1Ssl2";
            this._tbScreening1Ssl2.Size = new System.Drawing.Size(45, 24);
            this._tbScreening1Ssl2.TabIndex = 21;
            this._tbScreening1Ssl2.Tag = "";
            // 
            // _ulScreening1SSL2
            // 
            this._ulScreening1SSL2.AutoSize = true;
            this._ulScreening1SSL2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1SSL2.Location = new System.Drawing.Point(130, 89);
            this._ulScreening1SSL2.Name = "_ulScreening1SSL2";
            this._ulScreening1SSL2.Size = new System.Drawing.Size(27, 13);
            this._ulScreening1SSL2.TabIndex = 39;
            this._ulScreening1SSL2.Text = "SSL";
            // 
            // _tbScreening1Bpd2
            // 
            this._tbScreening1Bpd2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "Screening1Bpd2", true));
            this._tbScreening1Bpd2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening1Bpd2.Location = new System.Drawing.Point(292, 84);
            this._tbScreening1Bpd2.MaxLength = 4;
            this._tbScreening1Bpd2.Name = "_tbScreening1Bpd2";
            this._tbScreening1Bpd2.Size = new System.Drawing.Size(45, 24);
            this._tbScreening1Bpd2.TabIndex = 22;
            this._tbScreening1Bpd2.Tag = "";
            // 
            // _ulScreening1BPD2
            // 
            this._ulScreening1BPD2.AutoSize = true;
            this._ulScreening1BPD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1BPD2.Location = new System.Drawing.Point(257, 89);
            this._ulScreening1BPD2.Name = "_ulScreening1BPD2";
            this._ulScreening1BPD2.Size = new System.Drawing.Size(29, 13);
            this._ulScreening1BPD2.TabIndex = 40;
            this._ulScreening1BPD2.Text = "BPD";
            // 
            // _pnMasseinheit
            // 
            this._pnMasseinheit.Controls.Add(this._rbCm);
            this._pnMasseinheit.Controls.Add(this._rbMm);
            this._pnMasseinheit.Location = new System.Drawing.Point(16, 18);
            this._pnMasseinheit.Name = "_pnMasseinheit";
            this._pnMasseinheit.Size = new System.Drawing.Size(86, 27);
            this._pnMasseinheit.TabIndex = 0;
            // 
            // _rbCm
            // 
            this._rbCm.AutoSize = true;
            this._rbCm.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsUltraschallScreening1, "Screening1InCm", true));
            this._rbCm.Location = new System.Drawing.Point(0, 7);
            this._rbCm.Name = "_rbCm";
            this._rbCm.Size = new System.Drawing.Size(39, 17);
            this._rbCm.TabIndex = 15;
            this._rbCm.TabStop = true;
            this._rbCm.Text = "cm";
            this._rbCm.UseVisualStyleBackColor = true;
            this._rbCm.CheckedChanged += new System.EventHandler(this._rbCm_CheckedChanged);
            // 
            // _rbMm
            // 
            this._rbMm.AutoSize = true;
            this._rbMm.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsUltraschallScreening1, "Screening1InMm", true));
            this._rbMm.Location = new System.Drawing.Point(45, 7);
            this._rbMm.Name = "_rbMm";
            this._rbMm.Size = new System.Drawing.Size(41, 17);
            this._rbMm.TabIndex = 16;
            this._rbMm.TabStop = true;
            this._rbMm.Text = "mm";
            this._rbMm.UseVisualStyleBackColor = true;
            this._rbMm.CheckedChanged += new System.EventHandler(this._rbMm_CheckedChanged);
            // 
            // _tbScreening1Fs
            // 
            this._tbScreening1Fs.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "Screening1Fs1", true));
            this._tbScreening1Fs.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening1Fs.Location = new System.Drawing.Point(51, 54);
            this._tbScreening1Fs.MaxLength = 4;
            this._tbScreening1Fs.Name = "_tbScreening1Fs";
            this._tbScreening1Fs.Size = new System.Drawing.Size(45, 24);
            this._tbScreening1Fs.TabIndex = 17;
            this._tbScreening1Fs.Tag = "";
            // 
            // _ulScreening1FS
            // 
            this._ulScreening1FS.AutoSize = true;
            this._ulScreening1FS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1FS.Location = new System.Drawing.Point(16, 59);
            this._ulScreening1FS.Name = "_ulScreening1FS";
            this._ulScreening1FS.Size = new System.Drawing.Size(20, 13);
            this._ulScreening1FS.TabIndex = 29;
            this._ulScreening1FS.Text = "FS";
            // 
            // _tbScreening1Ssl
            // 
            this._tbScreening1Ssl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "Screening1Ssl1", true));
            this._tbScreening1Ssl.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening1Ssl.Location = new System.Drawing.Point(165, 54);
            this._tbScreening1Ssl.MaxLength = 4;
            this._tbScreening1Ssl.Name = "_tbScreening1Ssl";
            this._tbScreening1Ssl.Size = new System.Drawing.Size(45, 24);
            this._tbScreening1Ssl.TabIndex = 18;
            this._tbScreening1Ssl.Tag = "";
            // 
            // _ulScreening1SSL
            // 
            this._ulScreening1SSL.AutoSize = true;
            this._ulScreening1SSL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1SSL.Location = new System.Drawing.Point(130, 59);
            this._ulScreening1SSL.Name = "_ulScreening1SSL";
            this._ulScreening1SSL.Size = new System.Drawing.Size(27, 13);
            this._ulScreening1SSL.TabIndex = 30;
            this._ulScreening1SSL.Text = "SSL";
            // 
            // _tbScreening1Bpd
            // 
            this._tbScreening1Bpd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "Screening1Bpd1", true));
            this._tbScreening1Bpd.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening1Bpd.Location = new System.Drawing.Point(292, 54);
            this._tbScreening1Bpd.MaxLength = 4;
            this._tbScreening1Bpd.Name = "_tbScreening1Bpd";
            this._tbScreening1Bpd.Size = new System.Drawing.Size(45, 24);
            this._tbScreening1Bpd.TabIndex = 19;
            this._tbScreening1Bpd.Tag = "";
            // 
            // _ulScreening1BPD
            // 
            this._ulScreening1BPD.AutoSize = true;
            this._ulScreening1BPD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1BPD.Location = new System.Drawing.Point(257, 59);
            this._ulScreening1BPD.Name = "_ulScreening1BPD";
            this._ulScreening1BPD.Size = new System.Drawing.Size(29, 13);
            this._ulScreening1BPD.TabIndex = 31;
            this._ulScreening1BPD.Text = "BPD";
            // 
            // _chScreening1UnterschriftDesArztes
            // 
            this._chScreening1UnterschriftDesArztes.AutoSize = true;
            this._chScreening1UnterschriftDesArztes.Location = new System.Drawing.Point(14, 365);
            this._chScreening1UnterschriftDesArztes.Name = "_chScreening1UnterschriftDesArztes";
            this._chScreening1UnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chScreening1UnterschriftDesArztes.TabIndex = 27;
            this._chScreening1UnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chScreening1UnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chScreening1UnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // _btNormkurven
            // 
            this._btNormkurven.Location = new System.Drawing.Point(535, 31);
            this._btNormkurven.Name = "_btNormkurven";
            this._btNormkurven.Size = new System.Drawing.Size(86, 23);
            this._btNormkurven.TabIndex = 2;
            this._btNormkurven.Text = "Normkurven";
            this._btNormkurven.UseVisualStyleBackColor = true;
            this._btNormkurven.Click += new System.EventHandler(this._btNormkurven_Click);
            // 
            // _tbScreening1Auffaelligkeiten
            // 
            this._tbScreening1Auffaelligkeiten.BackColor = System.Drawing.SystemColors.Window;
            this._tbScreening1Auffaelligkeiten.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "Screening1AuffaelligkeitenOedem", true));
            this._tbScreening1Auffaelligkeiten.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening1Auffaelligkeiten.Location = new System.Drawing.Point(554, 138);
            this._tbScreening1Auffaelligkeiten.MaxLength = 20;
            this._tbScreening1Auffaelligkeiten.Multiline = true;
            this._tbScreening1Auffaelligkeiten.Name = "_tbScreening1Auffaelligkeiten";
            this._tbScreening1Auffaelligkeiten.Size = new System.Drawing.Size(187, 24);
            this._tbScreening1Auffaelligkeiten.TabIndex = 13;
            // 
            // _tbScreening1SswKorrigiertTage
            // 
            this._tbScreening1SswKorrigiertTage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "Screening1SswCorrectedDays", true));
            this._tbScreening1SswKorrigiertTage.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening1SswKorrigiertTage.Location = new System.Drawing.Point(440, 69);
            this._tbScreening1SswKorrigiertTage.MaxLength = 1;
            this._tbScreening1SswKorrigiertTage.Name = "_tbScreening1SswKorrigiertTage";
            this._tbScreening1SswKorrigiertTage.Size = new System.Drawing.Size(17, 24);
            this._tbScreening1SswKorrigiertTage.TabIndex = 5;
            // 
            // _ulScreening1Separator
            // 
            this._ulScreening1Separator.Location = new System.Drawing.Point(427, 74);
            this._ulScreening1Separator.Name = "_ulScreening1Separator";
            this._ulScreening1Separator.Size = new System.Drawing.Size(10, 13);
            this._ulScreening1Separator.TabIndex = 33;
            this._ulScreening1Separator.Text = "/";
            // 
            // _btScreening1NormkurvenSSL
            // 
            this._btScreening1NormkurvenSSL.Location = new System.Drawing.Point(638, 31);
            this._btScreening1NormkurvenSSL.Name = "_btScreening1NormkurvenSSL";
            this._btScreening1NormkurvenSSL.Size = new System.Drawing.Size(86, 23);
            this._btScreening1NormkurvenSSL.TabIndex = 3;
            this._btScreening1NormkurvenSSL.Text = "Normk. SSL";
            this._btScreening1NormkurvenSSL.UseVisualStyleBackColor = true;
            this._btScreening1NormkurvenSSL.Click += new System.EventHandler(this._btNormkurvenSSL_Click);
            // 
            // untersuchungsstatusUC1
            // 
            this.untersuchungsstatusUC1.Location = new System.Drawing.Point(2, 20);
            this.untersuchungsstatusUC1.Name = "untersuchungsstatusUC1";
            this.untersuchungsstatusUC1.Size = new System.Drawing.Size(367, 42);
            this.untersuchungsstatusUC1.TabIndex = 0;
            // 
            // _dtpScreening1Datum
            // 
            this._dtpScreening1Datum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "Date", true));
            this._dtpScreening1Datum.Location = new System.Drawing.Point(392, 32);
            this._dtpScreening1Datum.Name = "_dtpScreening1Datum";
            this._dtpScreening1Datum.Size = new System.Drawing.Size(86, 21);
            this._dtpScreening1Datum.TabIndex = 1;
            // 
            // _tbScreening1ArztTitel
            // 
            this._tbScreening1ArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbScreening1ArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "AuthorTitle", true));
            this._tbScreening1ArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbScreening1ArztTitel.Location = new System.Drawing.Point(151, 389);
            this._tbScreening1ArztTitel.MaxLength = 15;
            this._tbScreening1ArztTitel.Name = "_tbScreening1ArztTitel";
            this._tbScreening1ArztTitel.ReadOnly = true;
            this._tbScreening1ArztTitel.Size = new System.Drawing.Size(88, 20);
            this._tbScreening1ArztTitel.TabIndex = 90;
            this._tbScreening1ArztTitel.Tag = "Integer";
            // 
            // _tbScreening1ArztVorname
            // 
            this._tbScreening1ArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbScreening1ArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "AuthorFirstName", true));
            this._tbScreening1ArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbScreening1ArztVorname.Location = new System.Drawing.Point(272, 389);
            this._tbScreening1ArztVorname.MaxLength = 35;
            this._tbScreening1ArztVorname.Name = "_tbScreening1ArztVorname";
            this._tbScreening1ArztVorname.ReadOnly = true;
            this._tbScreening1ArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbScreening1ArztVorname.TabIndex = 91;
            this._tbScreening1ArztVorname.Tag = "Integer";
            // 
            // _tbScreening1Arzt
            // 
            this._tbScreening1Arzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbScreening1Arzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "AuthorLastName", true));
            this._tbScreening1Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbScreening1Arzt.Location = new System.Drawing.Point(529, 389);
            this._tbScreening1Arzt.MaxLength = 35;
            this._tbScreening1Arzt.Name = "_tbScreening1Arzt";
            this._tbScreening1Arzt.ReadOnly = true;
            this._tbScreening1Arzt.Size = new System.Drawing.Size(221, 20);
            this._tbScreening1Arzt.TabIndex = 92;
            this._tbScreening1Arzt.Tag = "Integer";
            // 
            // _ulScreening1Arzt
            // 
            this._ulScreening1Arzt.AutoSize = true;
            this._ulScreening1Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1Arzt.Location = new System.Drawing.Point(11, 394);
            this._ulScreening1Arzt.Name = "_ulScreening1Arzt";
            this._ulScreening1Arzt.Size = new System.Drawing.Size(139, 13);
            this._ulScreening1Arzt.TabIndex = 24;
            this._ulScreening1Arzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _tbScreening1Bemerkung
            // 
            this._tbScreening1Bemerkung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "Screening1Bemerkung", true));
            this._tbScreening1Bemerkung.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening1Bemerkung.Location = new System.Drawing.Point(152, 329);
            this._tbScreening1Bemerkung.MaxLength = 50;
            this._tbScreening1Bemerkung.Multiline = true;
            this._tbScreening1Bemerkung.Name = "_tbScreening1Bemerkung";
            this._tbScreening1Bemerkung.Size = new System.Drawing.Size(464, 24);
            this._tbScreening1Bemerkung.TabIndex = 26;
            // 
            // _ulScreening1ZeitgerechteEntwicklung
            // 
            this._ulScreening1ZeitgerechteEntwicklung.AutoSize = true;
            this._ulScreening1ZeitgerechteEntwicklung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1ZeitgerechteEntwicklung.Location = new System.Drawing.Point(392, 108);
            this._ulScreening1ZeitgerechteEntwicklung.Name = "_ulScreening1ZeitgerechteEntwicklung";
            this._ulScreening1ZeitgerechteEntwicklung.Size = new System.Drawing.Size(113, 13);
            this._ulScreening1ZeitgerechteEntwicklung.TabIndex = 27;
            this._ulScreening1ZeitgerechteEntwicklung.Text = "Zeitgerechte Entwickl.";
            // 
            // _cbScreening1ZeitgerechteEntwicklung
            // 
            this._cbScreening1ZeitgerechteEntwicklung.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bsUltraschallScreening1, "Screening1ZeitgerechteEntwicklung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbScreening1ZeitgerechteEntwicklung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbScreening1ZeitgerechteEntwicklung.FormattingEnabled = true;
            this._cbScreening1ZeitgerechteEntwicklung.Items.AddRange(new object[] {
            "",
            "ja",
            "nein",
            "Kontrolle angefordert"});
            this._cbScreening1ZeitgerechteEntwicklung.Location = new System.Drawing.Point(535, 104);
            this._cbScreening1ZeitgerechteEntwicklung.Name = "_cbScreening1ZeitgerechteEntwicklung";
            this._cbScreening1ZeitgerechteEntwicklung.Size = new System.Drawing.Size(123, 21);
            this._cbScreening1ZeitgerechteEntwicklung.TabIndex = 8;
            // 
            // _ulScreening1Bemerkungen
            // 
            this._ulScreening1Bemerkungen.AutoSize = true;
            this._ulScreening1Bemerkungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1Bemerkungen.Location = new System.Drawing.Point(12, 334);
            this._ulScreening1Bemerkungen.Name = "_ulScreening1Bemerkungen";
            this._ulScreening1Bemerkungen.Size = new System.Drawing.Size(73, 13);
            this._ulScreening1Bemerkungen.TabIndex = 29;
            this._ulScreening1Bemerkungen.Text = "Bemerkungen";
            // 
            // _chScreening1KonsiliaruntersuchungVeranlasst
            // 
            this._chScreening1KonsiliaruntersuchungVeranlasst.AutoSize = true;
            this._chScreening1KonsiliaruntersuchungVeranlasst.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallScreening1, "Screening1KonsiliaruntersuchungVeranlasst", true));
            this._chScreening1KonsiliaruntersuchungVeranlasst.Location = new System.Drawing.Point(535, 191);
            this._chScreening1KonsiliaruntersuchungVeranlasst.Name = "_chScreening1KonsiliaruntersuchungVeranlasst";
            this._chScreening1KonsiliaruntersuchungVeranlasst.Size = new System.Drawing.Size(15, 14);
            this._chScreening1KonsiliaruntersuchungVeranlasst.TabIndex = 14;
            this._chScreening1KonsiliaruntersuchungVeranlasst.UseVisualStyleBackColor = true;
            // 
            // _ulScreening1Konsiliaruntersuchung
            // 
            this._ulScreening1Konsiliaruntersuchung.AutoSize = true;
            this._ulScreening1Konsiliaruntersuchung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1Konsiliaruntersuchung.Location = new System.Drawing.Point(392, 191);
            this._ulScreening1Konsiliaruntersuchung.Name = "_ulScreening1Konsiliaruntersuchung";
            this._ulScreening1Konsiliaruntersuchung.Size = new System.Drawing.Size(125, 13);
            this._ulScreening1Konsiliaruntersuchung.TabIndex = 28;
            this._ulScreening1Konsiliaruntersuchung.Text = "Konsiliarunters. veranlaßt";
            // 
            // _tbScreening1SswKorrigiertWochen
            // 
            this._tbScreening1SswKorrigiertWochen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "Screening1SswCorrectedWeeks", true));
            this._tbScreening1SswKorrigiertWochen.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening1SswKorrigiertWochen.Location = new System.Drawing.Point(392, 69);
            this._tbScreening1SswKorrigiertWochen.MaxLength = 2;
            this._tbScreening1SswKorrigiertWochen.Name = "_tbScreening1SswKorrigiertWochen";
            this._tbScreening1SswKorrigiertWochen.Size = new System.Drawing.Size(34, 24);
            this._tbScreening1SswKorrigiertWochen.TabIndex = 4;
            this._tbScreening1SswKorrigiertWochen.Tag = "Integer";
            // 
            // _ulScreening1KorrigierteSSW
            // 
            this._ulScreening1KorrigierteSSW.AutoSize = true;
            this._ulScreening1KorrigierteSSW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1KorrigierteSSW.Location = new System.Drawing.Point(269, 74);
            this._ulScreening1KorrigierteSSW.Name = "_ulScreening1KorrigierteSSW";
            this._ulScreening1KorrigierteSSW.Size = new System.Drawing.Size(75, 13);
            this._ulScreening1KorrigierteSSW.TabIndex = 25;
            this._ulScreening1KorrigierteSSW.Text = "SSW korrigiert";
            // 
            // _chScreening1Auffaelligkeiten
            // 
            this._chScreening1Auffaelligkeiten.AutoSize = true;
            this._chScreening1Auffaelligkeiten.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallScreening1, "Screening1Auffaelligkeiten", true));
            this._chScreening1Auffaelligkeiten.Location = new System.Drawing.Point(535, 143);
            this._chScreening1Auffaelligkeiten.Name = "_chScreening1Auffaelligkeiten";
            this._chScreening1Auffaelligkeiten.Size = new System.Drawing.Size(15, 14);
            this._chScreening1Auffaelligkeiten.TabIndex = 12;
            this._chScreening1Auffaelligkeiten.UseVisualStyleBackColor = true;
            this._chScreening1Auffaelligkeiten.CheckedChanged += new System.EventHandler(this._chScreening1Auffaelligkeiten_CheckedChanged);
            // 
            // _tbScreening1RechnerischeSsw
            // 
            this._tbScreening1RechnerischeSsw.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbScreening1RechnerischeSsw.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallScreening1, "Screening1SswAsString", true));
            this._tbScreening1RechnerischeSsw.Enabled = false;
            this._tbScreening1RechnerischeSsw.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening1RechnerischeSsw.Location = new System.Drawing.Point(150, 69);
            this._tbScreening1RechnerischeSsw.MaxLength = 4;
            this._tbScreening1RechnerischeSsw.Name = "_tbScreening1RechnerischeSsw";
            this._tbScreening1RechnerischeSsw.ReadOnly = true;
            this._tbScreening1RechnerischeSsw.Size = new System.Drawing.Size(45, 24);
            this._tbScreening1RechnerischeSsw.TabIndex = 99;
            this._tbScreening1RechnerischeSsw.TabStop = false;
            this._tbScreening1RechnerischeSsw.Tag = "Integer";
            // 
            // _ulScreening1Auffaelligkeiten
            // 
            this._ulScreening1Auffaelligkeiten.AutoSize = true;
            this._ulScreening1Auffaelligkeiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1Auffaelligkeiten.Location = new System.Drawing.Point(392, 143);
            this._ulScreening1Auffaelligkeiten.Name = "_ulScreening1Auffaelligkeiten";
            this._ulScreening1Auffaelligkeiten.Size = new System.Drawing.Size(131, 26);
            this._ulScreening1Auffaelligkeiten.TabIndex = 26;
            this._ulScreening1Auffaelligkeiten.Text = "Auffälligkeiten\r\n(z.B.dorsonuchales Ödem)";
            // 
            // _ulScreening1RechnerischeSSSW
            // 
            this._ulScreening1RechnerischeSSSW.AutoSize = true;
            this._ulScreening1RechnerischeSSSW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1RechnerischeSSSW.Location = new System.Drawing.Point(10, 74);
            this._ulScreening1RechnerischeSSSW.Name = "_ulScreening1RechnerischeSSSW";
            this._ulScreening1RechnerischeSSSW.Size = new System.Drawing.Size(55, 13);
            this._ulScreening1RechnerischeSSSW.TabIndex = 24;
            this._ulScreening1RechnerischeSSSW.Text = "SSW (LR)";
            // 
            // _chScreening1Mehrlinge
            // 
            this._chScreening1Mehrlinge.AutoSize = true;
            this._chScreening1Mehrlinge.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallScreening1, "Screening1Mehrlinge", true));
            this._chScreening1Mehrlinge.Location = new System.Drawing.Point(329, 137);
            this._chScreening1Mehrlinge.Name = "_chScreening1Mehrlinge";
            this._chScreening1Mehrlinge.Size = new System.Drawing.Size(15, 14);
            this._chScreening1Mehrlinge.TabIndex = 10;
            this._chScreening1Mehrlinge.UseVisualStyleBackColor = true;
            this._chScreening1Mehrlinge.CheckedChanged += new System.EventHandler(this._chScreening1Mehrlinge_CheckedChanged);
            // 
            // _ulScreening1Mehrlinge
            // 
            this._ulScreening1Mehrlinge.AutoSize = true;
            this._ulScreening1Mehrlinge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1Mehrlinge.Location = new System.Drawing.Point(212, 137);
            this._ulScreening1Mehrlinge.Name = "_ulScreening1Mehrlinge";
            this._ulScreening1Mehrlinge.Size = new System.Drawing.Size(53, 13);
            this._ulScreening1Mehrlinge.TabIndex = 25;
            this._ulScreening1Mehrlinge.Text = "Mehrlinge";
            // 
            // _chScreening1Herzaktion
            // 
            this._chScreening1Herzaktion.AutoSize = true;
            this._chScreening1Herzaktion.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallScreening1, "Screening1Herzaktion", true));
            this._chScreening1Herzaktion.Location = new System.Drawing.Point(329, 107);
            this._chScreening1Herzaktion.Name = "_chScreening1Herzaktion";
            this._chScreening1Herzaktion.Size = new System.Drawing.Size(15, 14);
            this._chScreening1Herzaktion.TabIndex = 7;
            this._chScreening1Herzaktion.UseVisualStyleBackColor = true;
            // 
            // _ulScreening1Herzaktion
            // 
            this._ulScreening1Herzaktion.AutoSize = true;
            this._ulScreening1Herzaktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1Herzaktion.Location = new System.Drawing.Point(212, 107);
            this._ulScreening1Herzaktion.Name = "_ulScreening1Herzaktion";
            this._ulScreening1Herzaktion.Size = new System.Drawing.Size(58, 13);
            this._ulScreening1Herzaktion.TabIndex = 28;
            this._ulScreening1Herzaktion.Text = "Herzaktion";
            // 
            // _chScreening1EmbryoDarstellbar
            // 
            this._chScreening1EmbryoDarstellbar.AutoSize = true;
            this._chScreening1EmbryoDarstellbar.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallScreening1, "Screening1EmbryoDarstellbar", true));
            this._chScreening1EmbryoDarstellbar.Location = new System.Drawing.Point(150, 140);
            this._chScreening1EmbryoDarstellbar.Name = "_chScreening1EmbryoDarstellbar";
            this._chScreening1EmbryoDarstellbar.Size = new System.Drawing.Size(15, 14);
            this._chScreening1EmbryoDarstellbar.TabIndex = 9;
            this._chScreening1EmbryoDarstellbar.UseVisualStyleBackColor = true;
            // 
            // _ulScreening1Intrauterin
            // 
            this._ulScreening1Intrauterin.AutoSize = true;
            this._ulScreening1Intrauterin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1Intrauterin.Location = new System.Drawing.Point(10, 108);
            this._ulScreening1Intrauterin.Name = "_ulScreening1Intrauterin";
            this._ulScreening1Intrauterin.Size = new System.Drawing.Size(83, 13);
            this._ulScreening1Intrauterin.TabIndex = 26;
            this._ulScreening1Intrauterin.Text = "Intrauteriner Sitz";
            // 
            // _ulScreening1EmbryoDarstellbar
            // 
            this._ulScreening1EmbryoDarstellbar.AutoSize = true;
            this._ulScreening1EmbryoDarstellbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening1EmbryoDarstellbar.Location = new System.Drawing.Point(10, 140);
            this._ulScreening1EmbryoDarstellbar.Name = "_ulScreening1EmbryoDarstellbar";
            this._ulScreening1EmbryoDarstellbar.Size = new System.Drawing.Size(93, 13);
            this._ulScreening1EmbryoDarstellbar.TabIndex = 27;
            this._ulScreening1EmbryoDarstellbar.Text = "Embryo darstellbar";
            // 
            // _chScreening1IntrauterinerSitz
            // 
            this._chScreening1IntrauterinerSitz.AutoSize = true;
            this._chScreening1IntrauterinerSitz.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallScreening1, "Screening1IntrauterinerSitz", true));
            this._chScreening1IntrauterinerSitz.Location = new System.Drawing.Point(150, 107);
            this._chScreening1IntrauterinerSitz.Name = "_chScreening1IntrauterinerSitz";
            this._chScreening1IntrauterinerSitz.Size = new System.Drawing.Size(15, 14);
            this._chScreening1IntrauterinerSitz.TabIndex = 6;
            this._chScreening1IntrauterinerSitz.UseVisualStyleBackColor = true;
            // 
            // _dgBildanhang
            // 
            this._dgBildanhang.FileName = "openFileDialog1";
            // 
            // _bsMutterpass
            // 
            this._bsMutterpass.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument);
            // 
            // UltraschallScreening1UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbScreening1);
            this.Name = "UltraschallScreening1UC";
            this.Size = new System.Drawing.Size(755, 421);
            this._gbScreening1.ResumeLayout(false);
            this._gbScreening1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsUltraschallScreening1)).EndInit();
            this._gbScreening1AngabenZumKind.ResumeLayout(false);
            this._gbScreening1AngabenZumKind.PerformLayout();
            this._pnMasseinheit.ResumeLayout(false);
            this._pnMasseinheit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpScreening1Datum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsMutterpass)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox _gbScreening1;
        private Label _ulScreening1FS;
        private TextBox _tbScreening1RechnerischeSsw;
        private Label _ulScreening1RechnerischeSSSW;
        private TextBox _tbScreening1SswKorrigiertWochen;
        private Label _ulScreening1KorrigierteSSW;
        private CheckBox _chScreening1Auffaelligkeiten;
        private Label _ulScreening1Auffaelligkeiten;
        private CheckBox _chScreening1Mehrlinge;
        private Label _ulScreening1Mehrlinge;
        private CheckBox _chScreening1Herzaktion;
        private Label _ulScreening1Herzaktion;
        private CheckBox _chScreening1EmbryoDarstellbar;
        private Label _ulScreening1Intrauterin;
        private Label _ulScreening1EmbryoDarstellbar;
        private CheckBox _chScreening1IntrauterinerSitz;
        private TextBox _tbScreening1Fs;
        private CheckBox _chScreening1KonsiliaruntersuchungVeranlasst;
        private Label _ulScreening1Konsiliaruntersuchung;
        private Label _ulScreening1BPD;
        private TextBox _tbScreening1Bpd;
        private Label _ulScreening1SSL;
        private Label _ulScreening1Bemerkungen;
        private Label _ulScreening1ZeitgerechteEntwicklung;
        private ComboBox _cbScreening1ZeitgerechteEntwicklung;
        private OpenFileDialog _dgBildanhang;
        private TextBox _tbScreening1Bemerkung;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpScreening1Datum;
        private TextBox _tbScreening1Arzt;
        private Label _ulScreening1Arzt;
        internal BindingSource _bsUltraschallScreening1;
        internal BindingSource _bsMutterpass;
        private UntersuchungsstatusUC untersuchungsstatusUC1;
        internal TextBox _tbScreening1Ssl;
        private Button _btScreening1NormkurvenSSL;
        private TextBox _tbScreening1ArztTitel;
        private TextBox _tbScreening1ArztVorname;
        private TextBox _tbScreening1SswKorrigiertTage;
        private Label _ulScreening1Separator;
        private TextBox _tbScreening1Auffaelligkeiten;
        private Button _btNormkurven;
        private CheckBox _chScreening1UnterschriftDesArztes;
        private RadioButton _rbCm;
        private RadioButton _rbMm;
        private Panel _pnMasseinheit;
        private GroupBox _gbScreening1AngabenZumKind;
        private TextBox _tbScreening1Fs3;
        private Label _ulScreening1FS3;
        internal TextBox _tbScreening1Ssl3;
        private Label _ulScreening1SSL3;
        private TextBox _tbScreening1Bpd3;
        private Label _ulScreening1BPD3;
        private TextBox _tbScreening1Fs2;
        private Label _ulScreening1FS2;
        internal TextBox _tbScreening1Ssl2;
        private Label _ulScreening1SSL2;
        private TextBox _tbScreening1Bpd2;
        private Label _ulScreening1BPD2;
        private CheckBox _cbMonochorial;
        private Label _ulMonochorial;
    }
}
