namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
    partial class DmpBrkLetzteDokEreignisseControl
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._gpLetzteDokEreignisse = new System.Windows.Forms.GroupBox();
            this._pnlSymptomatischesLymphoedem_FD = new System.Windows.Forms.Panel();
            this._optLymphoedem_Ja_Keine_KAST = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optLymphoedem_Nein = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._lblSoB_SymptomatischesLymphoedem = new System.Windows.Forms.Label();
            this._optLymphoedem_Ja_KAST = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._pnlLDE_BioptischeSicherung = new System.Windows.Forms.Panel();
            this._optBioptischeSicherung_Geplant = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optBioptischeSicherung_Nein = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optBioptischeSicherung_Ja = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._lblLDE_BioptischeSicherung = new System.Windows.Forms.Label();
            this._pnlLymphoedemVorhanden = new System.Windows.Forms.Panel();
            this._optLymphoedemVorhanden_Nein = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optLymphoedemVorhanden_Ja = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._pnlLDE_ManiFernMeta = new System.Windows.Forms.Panel();
            this._optMFM_Nein = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._chkMFM_Andere = new System.Windows.Forms.CheckBox();
            this._chkMFM_Knochen = new System.Windows.Forms.CheckBox();
            this._chkMFM_Lunge_ZNS = new System.Windows.Forms.CheckBox();
            this._chkMFM_Leber_Viszeral = new System.Windows.Forms.CheckBox();
            this._dtpMFM_Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label3 = new System.Windows.Forms.Label();
            this._pnlLDE_ManiKontraBrk = new System.Windows.Forms.Panel();
            this._optManiKontraBrk_Nein = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._dtpManiKontraBrk_Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label2 = new System.Windows.Forms.Label();
            this._pnlLDE_ManiLokoRez = new System.Windows.Forms.Panel();
            this._optManiLokoRez_Nein = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._dtpManiLokoRez_Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label1 = new System.Windows.Forms.Label();
            this._lblSoB_LymphoedemVorhanden = new System.Windows.Forms.Label();
            this._lblLDE_ManiFernMeta = new System.Windows.Forms.Label();
            this._lblLDE_ManiKontraBrk = new System.Windows.Forms.Label();
            this._lblLDE_ManiLokoRez = new System.Windows.Forms.Label();
            this._bsGeneral = new System.Windows.Forms.BindingSource(this.components);
            this._gpLetzteDokEreignisse.SuspendLayout();
            this._pnlSymptomatischesLymphoedem_FD.SuspendLayout();
            this._pnlLDE_BioptischeSicherung.SuspendLayout();
            this._pnlLymphoedemVorhanden.SuspendLayout();
            this._pnlLDE_ManiFernMeta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMFM_Datum)).BeginInit();
            this._pnlLDE_ManiKontraBrk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpManiKontraBrk_Datum)).BeginInit();
            this._pnlLDE_ManiLokoRez.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpManiLokoRez_Datum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).BeginInit();
            this.SuspendLayout();
            // 
            // _gpLetzteDokEreignisse
            // 
            this._gpLetzteDokEreignisse.Controls.Add(this._pnlSymptomatischesLymphoedem_FD);
            this._gpLetzteDokEreignisse.Controls.Add(this._pnlLDE_BioptischeSicherung);
            this._gpLetzteDokEreignisse.Controls.Add(this._lblLDE_BioptischeSicherung);
            this._gpLetzteDokEreignisse.Controls.Add(this._pnlLymphoedemVorhanden);
            this._gpLetzteDokEreignisse.Controls.Add(this._pnlLDE_ManiFernMeta);
            this._gpLetzteDokEreignisse.Controls.Add(this._pnlLDE_ManiKontraBrk);
            this._gpLetzteDokEreignisse.Controls.Add(this._pnlLDE_ManiLokoRez);
            this._gpLetzteDokEreignisse.Controls.Add(this._lblSoB_LymphoedemVorhanden);
            this._gpLetzteDokEreignisse.Controls.Add(this._lblLDE_ManiFernMeta);
            this._gpLetzteDokEreignisse.Controls.Add(this._lblLDE_ManiKontraBrk);
            this._gpLetzteDokEreignisse.Controls.Add(this._lblLDE_ManiLokoRez);
            this._gpLetzteDokEreignisse.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gpLetzteDokEreignisse.Location = new System.Drawing.Point(3, 3);
            this._gpLetzteDokEreignisse.Name = "_gpLetzteDokEreignisse";
            this._gpLetzteDokEreignisse.Size = new System.Drawing.Size(679, 269);
            this._gpLetzteDokEreignisse.TabIndex = 0;
            this._gpLetzteDokEreignisse.TabStop = false;
            this._gpLetzteDokEreignisse.Text = "Seit der letzten Dokumentation aufgetretene Ereignisse";
            // 
            // _pnlSymptomatischesLymphoedem_FD
            // 
            this._pnlSymptomatischesLymphoedem_FD.Controls.Add(this._optLymphoedem_Ja_Keine_KAST);
            this._pnlSymptomatischesLymphoedem_FD.Controls.Add(this._optLymphoedem_Nein);
            this._pnlSymptomatischesLymphoedem_FD.Controls.Add(this._lblSoB_SymptomatischesLymphoedem);
            this._pnlSymptomatischesLymphoedem_FD.Controls.Add(this._optLymphoedem_Ja_KAST);
            this._pnlSymptomatischesLymphoedem_FD.Location = new System.Drawing.Point(3, 195);
            this._pnlSymptomatischesLymphoedem_FD.Name = "_pnlSymptomatischesLymphoedem_FD";
            this._pnlSymptomatischesLymphoedem_FD.Size = new System.Drawing.Size(630, 64);
            this._pnlSymptomatischesLymphoedem_FD.TabIndex = 10;
            // 
            // _optLymphoedem_Ja_Keine_KAST
            // 
            this._optLymphoedem_Ja_Keine_KAST.Location = new System.Drawing.Point(420, 3);
            this._optLymphoedem_Ja_Keine_KAST.Name = "_optLymphoedem_Ja_Keine_KAST";
            this._optLymphoedem_Ja_Keine_KAST.Size = new System.Drawing.Size(143, 46);
            this._optLymphoedem_Ja_Keine_KAST.TabIndex = 2;
            this._optLymphoedem_Ja_Keine_KAST.TabStop = true;
            this._optLymphoedem_Ja_Keine_KAST.Text = "Ja, keine Kompressions- armstrumpftherapie erforderlich";
            this._optLymphoedem_Ja_Keine_KAST.UseVisualStyleBackColor = true;
            // 
            // _optLymphoedem_Nein
            // 
            this._optLymphoedem_Nein.AutoSize = true;
            this._optLymphoedem_Nein.Location = new System.Drawing.Point(568, 19);
            this._optLymphoedem_Nein.Name = "_optLymphoedem_Nein";
            this._optLymphoedem_Nein.Size = new System.Drawing.Size(47, 17);
            this._optLymphoedem_Nein.TabIndex = 3;
            this._optLymphoedem_Nein.TabStop = true;
            this._optLymphoedem_Nein.Text = "Nein";
            this._optLymphoedem_Nein.UseVisualStyleBackColor = true;
            // 
            // _lblSoB_SymptomatischesLymphoedem
            // 
            this._lblSoB_SymptomatischesLymphoedem.AutoSize = true;
            this._lblSoB_SymptomatischesLymphoedem.Location = new System.Drawing.Point(3, 20);
            this._lblSoB_SymptomatischesLymphoedem.Name = "_lblSoB_SymptomatischesLymphoedem";
            this._lblSoB_SymptomatischesLymphoedem.Size = new System.Drawing.Size(152, 13);
            this._lblSoB_SymptomatischesLymphoedem.TabIndex = 0;
            this._lblSoB_SymptomatischesLymphoedem.Text = "Symptomatisches Lymphödem:";
            // 
            // _optLymphoedem_Ja_KAST
            // 
            this._optLymphoedem_Ja_KAST.Location = new System.Drawing.Point(294, 3);
            this._optLymphoedem_Ja_KAST.Name = "_optLymphoedem_Ja_KAST";
            this._optLymphoedem_Ja_KAST.Size = new System.Drawing.Size(122, 46);
            this._optLymphoedem_Ja_KAST.TabIndex = 1;
            this._optLymphoedem_Ja_KAST.TabStop = true;
            this._optLymphoedem_Ja_KAST.Text = "Ja, Kompressions- armstrumpftherapie erforderlich";
            this._optLymphoedem_Ja_KAST.UseVisualStyleBackColor = true;
            // 
            // _pnlLDE_BioptischeSicherung
            // 
            this._pnlLDE_BioptischeSicherung.Controls.Add(this._optBioptischeSicherung_Geplant);
            this._pnlLDE_BioptischeSicherung.Controls.Add(this._optBioptischeSicherung_Nein);
            this._pnlLDE_BioptischeSicherung.Controls.Add(this._optBioptischeSicherung_Ja);
            this._pnlLDE_BioptischeSicherung.Enabled = false;
            this._pnlLDE_BioptischeSicherung.Location = new System.Drawing.Point(294, 140);
            this._pnlLDE_BioptischeSicherung.Name = "_pnlLDE_BioptischeSicherung";
            this._pnlLDE_BioptischeSicherung.Size = new System.Drawing.Size(338, 22);
            this._pnlLDE_BioptischeSicherung.TabIndex = 9;
            // 
            // _optBioptischeSicherung_Geplant
            // 
            this._optBioptischeSicherung_Geplant.AutoSize = true;
            this._optBioptischeSicherung_Geplant.Location = new System.Drawing.Point(171, 1);
            this._optBioptischeSicherung_Geplant.Name = "_optBioptischeSicherung_Geplant";
            this._optBioptischeSicherung_Geplant.Size = new System.Drawing.Size(60, 17);
            this._optBioptischeSicherung_Geplant.TabIndex = 2;
            this._optBioptischeSicherung_Geplant.TabStop = true;
            this._optBioptischeSicherung_Geplant.Text = "geplant";
            this._optBioptischeSicherung_Geplant.UseVisualStyleBackColor = true;
            // 
            // _optBioptischeSicherung_Nein
            // 
            this._optBioptischeSicherung_Nein.AutoSize = true;
            this._optBioptischeSicherung_Nein.Location = new System.Drawing.Point(87, 1);
            this._optBioptischeSicherung_Nein.Name = "_optBioptischeSicherung_Nein";
            this._optBioptischeSicherung_Nein.Size = new System.Drawing.Size(47, 17);
            this._optBioptischeSicherung_Nein.TabIndex = 1;
            this._optBioptischeSicherung_Nein.TabStop = true;
            this._optBioptischeSicherung_Nein.Text = "Nein";
            this._optBioptischeSicherung_Nein.UseVisualStyleBackColor = true;
            // 
            // _optBioptischeSicherung_Ja
            // 
            this._optBioptischeSicherung_Ja.AutoSize = true;
            this._optBioptischeSicherung_Ja.Location = new System.Drawing.Point(3, 1);
            this._optBioptischeSicherung_Ja.Name = "_optBioptischeSicherung_Ja";
            this._optBioptischeSicherung_Ja.Size = new System.Drawing.Size(36, 17);
            this._optBioptischeSicherung_Ja.TabIndex = 0;
            this._optBioptischeSicherung_Ja.TabStop = true;
            this._optBioptischeSicherung_Ja.Text = "Ja";
            this._optBioptischeSicherung_Ja.UseVisualStyleBackColor = true;
            // 
            // _lblLDE_BioptischeSicherung
            // 
            this._lblLDE_BioptischeSicherung.AutoSize = true;
            this._lblLDE_BioptischeSicherung.Location = new System.Drawing.Point(6, 142);
            this._lblLDE_BioptischeSicherung.Name = "_lblLDE_BioptischeSicherung";
            this._lblLDE_BioptischeSicherung.Size = new System.Drawing.Size(236, 13);
            this._lblLDE_BioptischeSicherung.TabIndex = 8;
            this._lblLDE_BioptischeSicherung.Text = "Bioptische Sicherung der viszeralen Metastasen:";
            // 
            // _pnlLymphoedemVorhanden
            // 
            this._pnlLymphoedemVorhanden.Controls.Add(this._optLymphoedemVorhanden_Nein);
            this._pnlLymphoedemVorhanden.Controls.Add(this._optLymphoedemVorhanden_Ja);
            this._pnlLymphoedemVorhanden.Location = new System.Drawing.Point(294, 164);
            this._pnlLymphoedemVorhanden.Name = "_pnlLymphoedemVorhanden";
            this._pnlLymphoedemVorhanden.Size = new System.Drawing.Size(338, 25);
            this._pnlLymphoedemVorhanden.TabIndex = 7;
            // 
            // _optLymphoedemVorhanden_Nein
            // 
            this._optLymphoedemVorhanden_Nein.AutoSize = true;
            this._optLymphoedemVorhanden_Nein.Location = new System.Drawing.Point(87, 1);
            this._optLymphoedemVorhanden_Nein.Name = "_optLymphoedemVorhanden_Nein";
            this._optLymphoedemVorhanden_Nein.Size = new System.Drawing.Size(47, 17);
            this._optLymphoedemVorhanden_Nein.TabIndex = 1;
            this._optLymphoedemVorhanden_Nein.TabStop = true;
            this._optLymphoedemVorhanden_Nein.Text = "Nein";
            this._optLymphoedemVorhanden_Nein.UseVisualStyleBackColor = true;
            // 
            // _optLymphoedemVorhanden_Ja
            // 
            this._optLymphoedemVorhanden_Ja.AutoSize = true;
            this._optLymphoedemVorhanden_Ja.Location = new System.Drawing.Point(3, 1);
            this._optLymphoedemVorhanden_Ja.Name = "_optLymphoedemVorhanden_Ja";
            this._optLymphoedemVorhanden_Ja.Size = new System.Drawing.Size(36, 17);
            this._optLymphoedemVorhanden_Ja.TabIndex = 0;
            this._optLymphoedemVorhanden_Ja.TabStop = true;
            this._optLymphoedemVorhanden_Ja.Text = "Ja";
            this._optLymphoedemVorhanden_Ja.UseVisualStyleBackColor = true;
            // 
            // _pnlLDE_ManiFernMeta
            // 
            this._pnlLDE_ManiFernMeta.Controls.Add(this._optMFM_Nein);
            this._pnlLDE_ManiFernMeta.Controls.Add(this._chkMFM_Andere);
            this._pnlLDE_ManiFernMeta.Controls.Add(this._chkMFM_Knochen);
            this._pnlLDE_ManiFernMeta.Controls.Add(this._chkMFM_Lunge_ZNS);
            this._pnlLDE_ManiFernMeta.Controls.Add(this._chkMFM_Leber_Viszeral);
            this._pnlLDE_ManiFernMeta.Controls.Add(this._dtpMFM_Datum);
            this._pnlLDE_ManiFernMeta.Controls.Add(this.label3);
            this._pnlLDE_ManiFernMeta.Location = new System.Drawing.Point(294, 81);
            this._pnlLDE_ManiFernMeta.Name = "_pnlLDE_ManiFernMeta";
            this._pnlLDE_ManiFernMeta.Size = new System.Drawing.Size(338, 53);
            this._pnlLDE_ManiFernMeta.TabIndex = 5;
            // 
            // _optMFM_Nein
            // 
            this._optMFM_Nein.AutoSize = true;
            this._optMFM_Nein.Location = new System.Drawing.Point(278, 4);
            this._optMFM_Nein.Name = "_optMFM_Nein";
            this._optMFM_Nein.Size = new System.Drawing.Size(47, 17);
            this._optMFM_Nein.TabIndex = 7;
            this._optMFM_Nein.TabStop = true;
            this._optMFM_Nein.Text = "Nein";
            this._optMFM_Nein.UseVisualStyleBackColor = true;
            // 
            // _chkMFM_Andere
            // 
            this._chkMFM_Andere.AutoSize = true;
            this._chkMFM_Andere.Location = new System.Drawing.Point(278, 30);
            this._chkMFM_Andere.Name = "_chkMFM_Andere";
            this._chkMFM_Andere.Size = new System.Drawing.Size(60, 17);
            this._chkMFM_Andere.TabIndex = 6;
            this._chkMFM_Andere.Text = "Andere";
            this._chkMFM_Andere.UseVisualStyleBackColor = true;
            // 
            // _chkMFM_Knochen
            // 
            this._chkMFM_Knochen.AutoSize = true;
            this._chkMFM_Knochen.Location = new System.Drawing.Point(171, 30);
            this._chkMFM_Knochen.Name = "_chkMFM_Knochen";
            this._chkMFM_Knochen.Size = new System.Drawing.Size(69, 17);
            this._chkMFM_Knochen.TabIndex = 5;
            this._chkMFM_Knochen.Text = "Knochen";
            this._chkMFM_Knochen.UseVisualStyleBackColor = true;
            // 
            // _chkMFM_Lunge_ZNS
            // 
            this._chkMFM_Lunge_ZNS.AutoSize = true;
            this._chkMFM_Lunge_ZNS.Location = new System.Drawing.Point(87, 30);
            this._chkMFM_Lunge_ZNS.Name = "_chkMFM_Lunge_ZNS";
            this._chkMFM_Lunge_ZNS.Size = new System.Drawing.Size(56, 17);
            this._chkMFM_Lunge_ZNS.TabIndex = 4;
            this._chkMFM_Lunge_ZNS.Text = "Lunge";
            this._chkMFM_Lunge_ZNS.UseVisualStyleBackColor = true;
            // 
            // _chkMFM_Leber_Viszeral
            // 
            this._chkMFM_Leber_Viszeral.AutoSize = true;
            this._chkMFM_Leber_Viszeral.Location = new System.Drawing.Point(4, 30);
            this._chkMFM_Leber_Viszeral.Name = "_chkMFM_Leber_Viszeral";
            this._chkMFM_Leber_Viszeral.Size = new System.Drawing.Size(53, 17);
            this._chkMFM_Leber_Viszeral.TabIndex = 3;
            this._chkMFM_Leber_Viszeral.Text = "Leber";
            this._chkMFM_Leber_Viszeral.UseVisualStyleBackColor = true;
            // 
            // _dtpMFM_Datum
            // 
            this._dtpMFM_Datum.Location = new System.Drawing.Point(3, 2);
            this._dtpMFM_Datum.Name = "_dtpMFM_Datum";
            this._dtpMFM_Datum.Size = new System.Drawing.Size(91, 21);
            this._dtpMFM_Datum.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(100, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "(Datum Diagnosesicherung)";
            // 
            // _pnlLDE_ManiKontraBrk
            // 
            this._pnlLDE_ManiKontraBrk.Controls.Add(this._optManiKontraBrk_Nein);
            this._pnlLDE_ManiKontraBrk.Controls.Add(this._dtpManiKontraBrk_Datum);
            this._pnlLDE_ManiKontraBrk.Controls.Add(this.label2);
            this._pnlLDE_ManiKontraBrk.Location = new System.Drawing.Point(294, 50);
            this._pnlLDE_ManiKontraBrk.Name = "_pnlLDE_ManiKontraBrk";
            this._pnlLDE_ManiKontraBrk.Size = new System.Drawing.Size(338, 25);
            this._pnlLDE_ManiKontraBrk.TabIndex = 3;
            // 
            // _optManiKontraBrk_Nein
            // 
            this._optManiKontraBrk_Nein.AutoSize = true;
            this._optManiKontraBrk_Nein.Location = new System.Drawing.Point(278, 5);
            this._optManiKontraBrk_Nein.Name = "_optManiKontraBrk_Nein";
            this._optManiKontraBrk_Nein.Size = new System.Drawing.Size(47, 17);
            this._optManiKontraBrk_Nein.TabIndex = 2;
            this._optManiKontraBrk_Nein.TabStop = true;
            this._optManiKontraBrk_Nein.Text = "Nein";
            this._optManiKontraBrk_Nein.UseVisualStyleBackColor = true;
            // 
            // _dtpManiKontraBrk_Datum
            // 
            this._dtpManiKontraBrk_Datum.Location = new System.Drawing.Point(3, 2);
            this._dtpManiKontraBrk_Datum.Name = "_dtpManiKontraBrk_Datum";
            this._dtpManiKontraBrk_Datum.Size = new System.Drawing.Size(91, 21);
            this._dtpManiKontraBrk_Datum.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(100, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "(Datum hist. Nachweis)";
            // 
            // _pnlLDE_ManiLokoRez
            // 
            this._pnlLDE_ManiLokoRez.Controls.Add(this._optManiLokoRez_Nein);
            this._pnlLDE_ManiLokoRez.Controls.Add(this._dtpManiLokoRez_Datum);
            this._pnlLDE_ManiLokoRez.Controls.Add(this.label1);
            this._pnlLDE_ManiLokoRez.Location = new System.Drawing.Point(294, 19);
            this._pnlLDE_ManiLokoRez.Name = "_pnlLDE_ManiLokoRez";
            this._pnlLDE_ManiLokoRez.Size = new System.Drawing.Size(338, 25);
            this._pnlLDE_ManiLokoRez.TabIndex = 1;
            // 
            // _optManiLokoRez_Nein
            // 
            this._optManiLokoRez_Nein.AutoSize = true;
            this._optManiLokoRez_Nein.Location = new System.Drawing.Point(278, 5);
            this._optManiLokoRez_Nein.Name = "_optManiLokoRez_Nein";
            this._optManiLokoRez_Nein.Size = new System.Drawing.Size(47, 17);
            this._optManiLokoRez_Nein.TabIndex = 2;
            this._optManiLokoRez_Nein.TabStop = true;
            this._optManiLokoRez_Nein.Text = "Nein";
            this._optManiLokoRez_Nein.UseVisualStyleBackColor = true;
            // 
            // _dtpManiLokoRez_Datum
            // 
            this._dtpManiLokoRez_Datum.Location = new System.Drawing.Point(3, 2);
            this._dtpManiLokoRez_Datum.Name = "_dtpManiLokoRez_Datum";
            this._dtpManiLokoRez_Datum.Size = new System.Drawing.Size(91, 21);
            this._dtpManiLokoRez_Datum.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(100, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "(Datum hist. Nachweis)";
            // 
            // _lblSoB_LymphoedemVorhanden
            // 
            this._lblSoB_LymphoedemVorhanden.AutoSize = true;
            this._lblSoB_LymphoedemVorhanden.Location = new System.Drawing.Point(6, 166);
            this._lblSoB_LymphoedemVorhanden.Name = "_lblSoB_LymphoedemVorhanden";
            this._lblSoB_LymphoedemVorhanden.Size = new System.Drawing.Size(67, 13);
            this._lblSoB_LymphoedemVorhanden.TabIndex = 6;
            this._lblSoB_LymphoedemVorhanden.Text = "Lymphödem:";
            // 
            // _lblLDE_ManiFernMeta
            // 
            this._lblLDE_ManiFernMeta.AutoSize = true;
            this._lblLDE_ManiFernMeta.Location = new System.Drawing.Point(6, 87);
            this._lblLDE_ManiFernMeta.Name = "_lblLDE_ManiFernMeta";
            this._lblLDE_ManiFernMeta.Size = new System.Drawing.Size(172, 13);
            this._lblLDE_ManiFernMeta.TabIndex = 4;
            this._lblLDE_ManiFernMeta.Text = "Manifestation von Fernmetastasen:";
            // 
            // _lblLDE_ManiKontraBrk
            // 
            this._lblLDE_ManiKontraBrk.AutoSize = true;
            this._lblLDE_ManiKontraBrk.Location = new System.Drawing.Point(6, 56);
            this._lblLDE_ManiKontraBrk.Name = "_lblLDE_ManiKontraBrk";
            this._lblLDE_ManiKontraBrk.Size = new System.Drawing.Size(238, 13);
            this._lblLDE_ManiKontraBrk.TabIndex = 2;
            this._lblLDE_ManiKontraBrk.Text = "Manifestation eines kontralateralen Brustkrebses:";
            // 
            // _lblLDE_ManiLokoRez
            // 
            this._lblLDE_ManiLokoRez.AutoSize = true;
            this._lblLDE_ManiLokoRez.Location = new System.Drawing.Point(6, 25);
            this._lblLDE_ManiLokoRez.Name = "_lblLDE_ManiLokoRez";
            this._lblLDE_ManiLokoRez.Size = new System.Drawing.Size(217, 13);
            this._lblLDE_ManiLokoRez.TabIndex = 0;
            this._lblLDE_ManiLokoRez.Text = "Manifestation eines lokoregionären Rezidivs:";
            // 
            // _bsGeneral
            // 
            this._bsGeneral.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationGeneral);
            // 
            // DmpBrkLetzteDokEreignisseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gpLetzteDokEreignisse);
            this.Name = "DmpBrkLetzteDokEreignisseControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(685, 275);
            this._gpLetzteDokEreignisse.ResumeLayout(false);
            this._gpLetzteDokEreignisse.PerformLayout();
            this._pnlSymptomatischesLymphoedem_FD.ResumeLayout(false);
            this._pnlSymptomatischesLymphoedem_FD.PerformLayout();
            this._pnlLDE_BioptischeSicherung.ResumeLayout(false);
            this._pnlLDE_BioptischeSicherung.PerformLayout();
            this._pnlLymphoedemVorhanden.ResumeLayout(false);
            this._pnlLymphoedemVorhanden.PerformLayout();
            this._pnlLDE_ManiFernMeta.ResumeLayout(false);
            this._pnlLDE_ManiFernMeta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMFM_Datum)).EndInit();
            this._pnlLDE_ManiKontraBrk.ResumeLayout(false);
            this._pnlLDE_ManiKontraBrk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpManiKontraBrk_Datum)).EndInit();
            this._pnlLDE_ManiLokoRez.ResumeLayout(false);
            this._pnlLDE_ManiLokoRez.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpManiLokoRez_Datum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _gpLetzteDokEreignisse;
        private System.Windows.Forms.Label _lblLDE_ManiLokoRez;
        private System.Windows.Forms.BindingSource _bsGeneral;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpManiLokoRez_Datum;
        private System.Windows.Forms.Label _lblSoB_LymphoedemVorhanden;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpMFM_Datum;
        private System.Windows.Forms.Label _lblLDE_ManiFernMeta;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpManiKontraBrk_Datum;
        private System.Windows.Forms.Label _lblLDE_ManiKontraBrk;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel _pnlLDE_ManiFernMeta;
        private System.Windows.Forms.Panel _pnlLDE_ManiKontraBrk;
        private System.Windows.Forms.Panel _pnlLDE_ManiLokoRez;
        private System.Windows.Forms.Panel _pnlLymphoedemVorhanden;
        private DeselectableRadioButton _optLymphoedemVorhanden_Nein;
        private DeselectableRadioButton _optLymphoedemVorhanden_Ja;
        private System.Windows.Forms.CheckBox _chkMFM_Andere;
        private System.Windows.Forms.CheckBox _chkMFM_Knochen;
        private System.Windows.Forms.CheckBox _chkMFM_Lunge_ZNS;
        private System.Windows.Forms.CheckBox _chkMFM_Leber_Viszeral;
        private DeselectableRadioButton _optMFM_Nein;
        private DeselectableRadioButton _optManiKontraBrk_Nein;
        private DeselectableRadioButton _optManiLokoRez_Nein;
        private System.Windows.Forms.Panel _pnlLDE_BioptischeSicherung;
        private DeselectableRadioButton _optBioptischeSicherung_Nein;
        private DeselectableRadioButton _optBioptischeSicherung_Ja;
        private System.Windows.Forms.Label _lblLDE_BioptischeSicherung;
        private DeselectableRadioButton _optBioptischeSicherung_Geplant;
        private System.Windows.Forms.Panel _pnlSymptomatischesLymphoedem_FD;
        private DeselectableRadioButton _optLymphoedem_Ja_Keine_KAST;
        private DeselectableRadioButton _optLymphoedem_Nein;
        private System.Windows.Forms.Label _lblSoB_SymptomatischesLymphoedem;
        private DeselectableRadioButton _optLymphoedem_Ja_KAST;
    }
}
