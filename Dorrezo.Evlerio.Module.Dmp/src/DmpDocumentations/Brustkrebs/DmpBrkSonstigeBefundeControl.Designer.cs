namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
    partial class DmpBrkSonstigeBefundeControl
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
            this._gpSonstigeBefunde = new System.Windows.Forms.GroupBox();
            this._pnlNew = new System.Windows.Forms.FlowLayoutPanel();
            this._pnlSymptomatischesLymphoedem = new System.Windows.Forms.Panel();
            this._optLymphoedem_Ja_Keine_KAST = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optLymphoedem_Nein = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._lblSoB_SymptomatischesLymphoedem = new System.Windows.Forms.Label();
            this._optLymphoedem_Ja_KAST = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._pnlKoerperlTraining = new System.Windows.Forms.Panel();
            this._opt_EmpfehlungKoerperlTraining_Nein = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._lblSoB_EmpfehlungKoerperlTraining = new System.Windows.Forms.Label();
            this._opt_EmpfehlungKoerperlTraining_Ja = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._pnlZNBeskardToxTT = new System.Windows.Forms.Panel();
            this._chkZNBesKardiotoxicTTherapie_Nein = new System.Windows.Forms.CheckBox();
            this._chkZNBesKardiotoxicTTherapie_Unknown = new System.Windows.Forms.CheckBox();
            this._chkZNBesKardiotoxicTTherapie_ltBestr = new System.Windows.Forms.CheckBox();
            this._chkZNBesKardiotoxicTTherapie_Trast = new System.Windows.Forms.CheckBox();
            this._chkZNBesKardiotoxicTTherapie_Anthra = new System.Windows.Forms.CheckBox();
            this._lblSoB_ZNBesKardiotoxicTTherapie = new System.Windows.Forms.Label();
            this._pnlKoerpergroesse_gewicht = new System.Windows.Forms.Panel();
            this._lblkg = new System.Windows.Forms.Label();
            this._tbSoB_Koerpergewicht = new System.Windows.Forms.TextBox();
            this._lblSoB_Koerpergewicht = new System.Windows.Forms.Label();
            this._lblcm = new System.Windows.Forms.Label();
            this._tbSoB_Koerpergroesse = new System.Windows.Forms.TextBox();
            this._lblSoB_Koerpergroesse = new System.Windows.Forms.Label();
            this._pnlOld = new System.Windows.Forms.Panel();
            this._pnlLymphoedemVorhanden = new System.Windows.Forms.Panel();
            this._optLymphoedemVorhanden_Nein = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._lblSoB_LymphoedemVorhanden = new System.Windows.Forms.Label();
            this._optLymphoedemVorhanden_Ja = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._bsGeneral = new System.Windows.Forms.BindingSource(this.components);
            this._dtpNextDocumentation = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._lblNextDocumentation = new System.Windows.Forms.Label();
            this._gpSonstigeBefunde.SuspendLayout();
            this._pnlNew.SuspendLayout();
            this._pnlSymptomatischesLymphoedem.SuspendLayout();
            this._pnlKoerperlTraining.SuspendLayout();
            this._pnlZNBeskardToxTT.SuspendLayout();
            this._pnlKoerpergroesse_gewicht.SuspendLayout();
            this._pnlOld.SuspendLayout();
            this._pnlLymphoedemVorhanden.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpNextDocumentation)).BeginInit();
            this.SuspendLayout();
            // 
            // _gpSonstigeBefunde
            // 
            this._gpSonstigeBefunde.Controls.Add(this._pnlNew);
            this._gpSonstigeBefunde.Controls.Add(this._pnlOld);
            this._gpSonstigeBefunde.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gpSonstigeBefunde.Location = new System.Drawing.Point(3, 3);
            this._gpSonstigeBefunde.Name = "_gpSonstigeBefunde";
            this._gpSonstigeBefunde.Size = new System.Drawing.Size(679, 336);
            this._gpSonstigeBefunde.TabIndex = 0;
            this._gpSonstigeBefunde.TabStop = false;
            this._gpSonstigeBefunde.Text = "Sonstige Befunde";
            // 
            // _pnlNew
            // 
            this._pnlNew.Controls.Add(this._pnlSymptomatischesLymphoedem);
            this._pnlNew.Controls.Add(this._pnlKoerperlTraining);
            this._pnlNew.Controls.Add(this._pnlZNBeskardToxTT);
            this._pnlNew.Controls.Add(this._pnlKoerpergroesse_gewicht);
            this._pnlNew.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlNew.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._pnlNew.Location = new System.Drawing.Point(3, 76);
            this._pnlNew.Margin = new System.Windows.Forms.Padding(2);
            this._pnlNew.Name = "_pnlNew";
            this._pnlNew.Size = new System.Drawing.Size(673, 253);
            this._pnlNew.TabIndex = 4;
            // 
            // _pnlSymptomatischesLymphoedem
            // 
            this._pnlSymptomatischesLymphoedem.Controls.Add(this._optLymphoedem_Ja_Keine_KAST);
            this._pnlSymptomatischesLymphoedem.Controls.Add(this._optLymphoedem_Nein);
            this._pnlSymptomatischesLymphoedem.Controls.Add(this._lblSoB_SymptomatischesLymphoedem);
            this._pnlSymptomatischesLymphoedem.Controls.Add(this._optLymphoedem_Ja_KAST);
            this._pnlSymptomatischesLymphoedem.Location = new System.Drawing.Point(3, 3);
            this._pnlSymptomatischesLymphoedem.Name = "_pnlSymptomatischesLymphoedem";
            this._pnlSymptomatischesLymphoedem.Size = new System.Drawing.Size(551, 52);
            this._pnlSymptomatischesLymphoedem.TabIndex = 2;
            // 
            // _optLymphoedem_Ja_Keine_KAST
            // 
            this._optLymphoedem_Ja_Keine_KAST.Location = new System.Drawing.Point(325, 3);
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
            this._optLymphoedem_Nein.Location = new System.Drawing.Point(481, 19);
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
            this._optLymphoedem_Ja_KAST.Location = new System.Drawing.Point(186, 3);
            this._optLymphoedem_Ja_KAST.Name = "_optLymphoedem_Ja_KAST";
            this._optLymphoedem_Ja_KAST.Size = new System.Drawing.Size(122, 46);
            this._optLymphoedem_Ja_KAST.TabIndex = 1;
            this._optLymphoedem_Ja_KAST.TabStop = true;
            this._optLymphoedem_Ja_KAST.Text = "Ja, Kompressions- armstrumpftherapie erforderlich";
            this._optLymphoedem_Ja_KAST.UseVisualStyleBackColor = true;
            // 
            // _pnlKoerperlTraining
            // 
            this._pnlKoerperlTraining.Controls.Add(this._opt_EmpfehlungKoerperlTraining_Nein);
            this._pnlKoerperlTraining.Controls.Add(this._lblSoB_EmpfehlungKoerperlTraining);
            this._pnlKoerperlTraining.Controls.Add(this._opt_EmpfehlungKoerperlTraining_Ja);
            this._pnlKoerperlTraining.Location = new System.Drawing.Point(3, 61);
            this._pnlKoerperlTraining.Name = "_pnlKoerperlTraining";
            this._pnlKoerperlTraining.Size = new System.Drawing.Size(551, 42);
            this._pnlKoerperlTraining.TabIndex = 3;
            // 
            // _opt_EmpfehlungKoerperlTraining_Nein
            // 
            this._opt_EmpfehlungKoerperlTraining_Nein.AutoSize = true;
            this._opt_EmpfehlungKoerperlTraining_Nein.Location = new System.Drawing.Point(325, 15);
            this._opt_EmpfehlungKoerperlTraining_Nein.Name = "_opt_EmpfehlungKoerperlTraining_Nein";
            this._opt_EmpfehlungKoerperlTraining_Nein.Size = new System.Drawing.Size(47, 17);
            this._opt_EmpfehlungKoerperlTraining_Nein.TabIndex = 2;
            this._opt_EmpfehlungKoerperlTraining_Nein.TabStop = true;
            this._opt_EmpfehlungKoerperlTraining_Nein.Text = "Nein";
            this._opt_EmpfehlungKoerperlTraining_Nein.UseVisualStyleBackColor = true;
            // 
            // _lblSoB_EmpfehlungKoerperlTraining
            // 
            this._lblSoB_EmpfehlungKoerperlTraining.Location = new System.Drawing.Point(3, 5);
            this._lblSoB_EmpfehlungKoerperlTraining.Name = "_lblSoB_EmpfehlungKoerperlTraining";
            this._lblSoB_EmpfehlungKoerperlTraining.Size = new System.Drawing.Size(167, 34);
            this._lblSoB_EmpfehlungKoerperlTraining.TabIndex = 0;
            this._lblSoB_EmpfehlungKoerperlTraining.Text = "Empfehlung zu regelmäßigem körperlichen Training abgegeben:";
            // 
            // _opt_EmpfehlungKoerperlTraining_Ja
            // 
            this._opt_EmpfehlungKoerperlTraining_Ja.AutoSize = true;
            this._opt_EmpfehlungKoerperlTraining_Ja.Location = new System.Drawing.Point(186, 15);
            this._opt_EmpfehlungKoerperlTraining_Ja.Name = "_opt_EmpfehlungKoerperlTraining_Ja";
            this._opt_EmpfehlungKoerperlTraining_Ja.Size = new System.Drawing.Size(36, 17);
            this._opt_EmpfehlungKoerperlTraining_Ja.TabIndex = 1;
            this._opt_EmpfehlungKoerperlTraining_Ja.TabStop = true;
            this._opt_EmpfehlungKoerperlTraining_Ja.Text = "Ja";
            this._opt_EmpfehlungKoerperlTraining_Ja.UseVisualStyleBackColor = true;
            // 
            // _pnlZNBeskardToxTT
            // 
            this._pnlZNBeskardToxTT.Controls.Add(this._chkZNBesKardiotoxicTTherapie_Nein);
            this._pnlZNBeskardToxTT.Controls.Add(this._chkZNBesKardiotoxicTTherapie_Unknown);
            this._pnlZNBeskardToxTT.Controls.Add(this._chkZNBesKardiotoxicTTherapie_ltBestr);
            this._pnlZNBeskardToxTT.Controls.Add(this._chkZNBesKardiotoxicTTherapie_Trast);
            this._pnlZNBeskardToxTT.Controls.Add(this._chkZNBesKardiotoxicTTherapie_Anthra);
            this._pnlZNBeskardToxTT.Controls.Add(this._lblSoB_ZNBesKardiotoxicTTherapie);
            this._pnlZNBeskardToxTT.Location = new System.Drawing.Point(3, 109);
            this._pnlZNBeskardToxTT.Name = "_pnlZNBeskardToxTT";
            this._pnlZNBeskardToxTT.Size = new System.Drawing.Size(551, 81);
            this._pnlZNBeskardToxTT.TabIndex = 4;
            // 
            // _chkZNBesKardiotoxicTTherapie_Nein
            // 
            this._chkZNBesKardiotoxicTTherapie_Nein.AutoSize = true;
            this._chkZNBesKardiotoxicTTherapie_Nein.Location = new System.Drawing.Point(481, 18);
            this._chkZNBesKardiotoxicTTherapie_Nein.Margin = new System.Windows.Forms.Padding(2);
            this._chkZNBesKardiotoxicTTherapie_Nein.Name = "_chkZNBesKardiotoxicTTherapie_Nein";
            this._chkZNBesKardiotoxicTTherapie_Nein.Size = new System.Drawing.Size(48, 17);
            this._chkZNBesKardiotoxicTTherapie_Nein.TabIndex = 5;
            this._chkZNBesKardiotoxicTTherapie_Nein.Text = "Nein";
            this._chkZNBesKardiotoxicTTherapie_Nein.UseVisualStyleBackColor = true;
            // 
            // _chkZNBesKardiotoxicTTherapie_Unknown
            // 
            this._chkZNBesKardiotoxicTTherapie_Unknown.AutoSize = true;
            this._chkZNBesKardiotoxicTTherapie_Unknown.Location = new System.Drawing.Point(325, 55);
            this._chkZNBesKardiotoxicTTherapie_Unknown.Margin = new System.Windows.Forms.Padding(2);
            this._chkZNBesKardiotoxicTTherapie_Unknown.Name = "_chkZNBesKardiotoxicTTherapie_Unknown";
            this._chkZNBesKardiotoxicTTherapie_Unknown.Size = new System.Drawing.Size(79, 17);
            this._chkZNBesKardiotoxicTTherapie_Unknown.TabIndex = 4;
            this._chkZNBesKardiotoxicTTherapie_Unknown.Text = "Unbekannt";
            this._chkZNBesKardiotoxicTTherapie_Unknown.UseVisualStyleBackColor = true;
            // 
            // _chkZNBesKardiotoxicTTherapie_ltBestr
            // 
            this._chkZNBesKardiotoxicTTherapie_ltBestr.Location = new System.Drawing.Point(186, 47);
            this._chkZNBesKardiotoxicTTherapie_ltBestr.Margin = new System.Windows.Forms.Padding(2);
            this._chkZNBesKardiotoxicTTherapie_ltBestr.Name = "_chkZNBesKardiotoxicTTherapie_ltBestr";
            this._chkZNBesKardiotoxicTTherapie_ltBestr.Size = new System.Drawing.Size(98, 30);
            this._chkZNBesKardiotoxicTTherapie_ltBestr.TabIndex = 3;
            this._chkZNBesKardiotoxicTTherapie_ltBestr.Text = "linksthorakale Bestrahlung";
            this._chkZNBesKardiotoxicTTherapie_ltBestr.UseVisualStyleBackColor = true;
            // 
            // _chkZNBesKardiotoxicTTherapie_Trast
            // 
            this._chkZNBesKardiotoxicTTherapie_Trast.AutoSize = true;
            this._chkZNBesKardiotoxicTTherapie_Trast.Location = new System.Drawing.Point(325, 18);
            this._chkZNBesKardiotoxicTTherapie_Trast.Margin = new System.Windows.Forms.Padding(2);
            this._chkZNBesKardiotoxicTTherapie_Trast.Name = "_chkZNBesKardiotoxicTTherapie_Trast";
            this._chkZNBesKardiotoxicTTherapie_Trast.Size = new System.Drawing.Size(87, 17);
            this._chkZNBesKardiotoxicTTherapie_Trast.TabIndex = 2;
            this._chkZNBesKardiotoxicTTherapie_Trast.Text = "Trastuzumab";
            this._chkZNBesKardiotoxicTTherapie_Trast.UseVisualStyleBackColor = true;
            // 
            // _chkZNBesKardiotoxicTTherapie_Anthra
            // 
            this._chkZNBesKardiotoxicTTherapie_Anthra.Location = new System.Drawing.Point(186, 5);
            this._chkZNBesKardiotoxicTTherapie_Anthra.Margin = new System.Windows.Forms.Padding(2);
            this._chkZNBesKardiotoxicTTherapie_Anthra.Name = "_chkZNBesKardiotoxicTTherapie_Anthra";
            this._chkZNBesKardiotoxicTTherapie_Anthra.Size = new System.Drawing.Size(127, 43);
            this._chkZNBesKardiotoxicTTherapie_Anthra.TabIndex = 1;
            this._chkZNBesKardiotoxicTTherapie_Anthra.Text = "Anthrazykline (Doxorubicin, Epirubicin) ";
            this._chkZNBesKardiotoxicTTherapie_Anthra.UseVisualStyleBackColor = true;
            // 
            // _lblSoB_ZNBesKardiotoxicTTherapie
            // 
            this._lblSoB_ZNBesKardiotoxicTTherapie.Location = new System.Drawing.Point(3, 19);
            this._lblSoB_ZNBesKardiotoxicTTherapie.Name = "_lblSoB_ZNBesKardiotoxicTTherapie";
            this._lblSoB_ZNBesKardiotoxicTTherapie.Size = new System.Drawing.Size(82, 46);
            this._lblSoB_ZNBesKardiotoxicTTherapie.TabIndex = 0;
            this._lblSoB_ZNBesKardiotoxicTTherapie.Text = "Z. n. besonders kardiotoxischer Tumortherapie:";
            // 
            // _pnlKoerpergroesse_gewicht
            // 
            this._pnlKoerpergroesse_gewicht.Controls.Add(this._lblkg);
            this._pnlKoerpergroesse_gewicht.Controls.Add(this._tbSoB_Koerpergewicht);
            this._pnlKoerpergroesse_gewicht.Controls.Add(this._lblSoB_Koerpergewicht);
            this._pnlKoerpergroesse_gewicht.Controls.Add(this._lblcm);
            this._pnlKoerpergroesse_gewicht.Controls.Add(this._tbSoB_Koerpergroesse);
            this._pnlKoerpergroesse_gewicht.Controls.Add(this._lblSoB_Koerpergroesse);
            this._pnlKoerpergroesse_gewicht.Location = new System.Drawing.Point(3, 196);
            this._pnlKoerpergroesse_gewicht.Name = "_pnlKoerpergroesse_gewicht";
            this._pnlKoerpergroesse_gewicht.Size = new System.Drawing.Size(551, 45);
            this._pnlKoerpergroesse_gewicht.TabIndex = 5;
            // 
            // _lblkg
            // 
            this._lblkg.AutoSize = true;
            this._lblkg.Location = new System.Drawing.Point(240, 24);
            this._lblkg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._lblkg.Name = "_lblkg";
            this._lblkg.Size = new System.Drawing.Size(19, 13);
            this._lblkg.TabIndex = 5;
            this._lblkg.Text = "kg";
            // 
            // _tbSoB_Koerpergewicht
            // 
            this._tbSoB_Koerpergewicht.Location = new System.Drawing.Point(186, 23);
            this._tbSoB_Koerpergewicht.Margin = new System.Windows.Forms.Padding(2);
            this._tbSoB_Koerpergewicht.MaxLength = 3;
            this._tbSoB_Koerpergewicht.Name = "_tbSoB_Koerpergewicht";
            this._tbSoB_Koerpergewicht.Size = new System.Drawing.Size(50, 20);
            this._tbSoB_Koerpergewicht.TabIndex = 4;
            // 
            // _lblSoB_Koerpergewicht
            // 
            this._lblSoB_Koerpergewicht.AutoSize = true;
            this._lblSoB_Koerpergewicht.Location = new System.Drawing.Point(3, 24);
            this._lblSoB_Koerpergewicht.Name = "_lblSoB_Koerpergewicht";
            this._lblSoB_Koerpergewicht.Size = new System.Drawing.Size(78, 13);
            this._lblSoB_Koerpergewicht.TabIndex = 3;
            this._lblSoB_Koerpergewicht.Text = "Körpergewicht:";
            // 
            // _lblcm
            // 
            this._lblcm.AutoSize = true;
            this._lblcm.Location = new System.Drawing.Point(240, 5);
            this._lblcm.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._lblcm.Name = "_lblcm";
            this._lblcm.Size = new System.Drawing.Size(21, 13);
            this._lblcm.TabIndex = 2;
            this._lblcm.Text = "cm";
            // 
            // _tbSoB_Koerpergroesse
            // 
            this._tbSoB_Koerpergroesse.Location = new System.Drawing.Point(186, 4);
            this._tbSoB_Koerpergroesse.Margin = new System.Windows.Forms.Padding(2);
            this._tbSoB_Koerpergroesse.MaxLength = 3;
            this._tbSoB_Koerpergroesse.Name = "_tbSoB_Koerpergroesse";
            this._tbSoB_Koerpergroesse.Size = new System.Drawing.Size(50, 20);
            this._tbSoB_Koerpergroesse.TabIndex = 1;
            // 
            // _lblSoB_Koerpergroesse
            // 
            this._lblSoB_Koerpergroesse.AutoSize = true;
            this._lblSoB_Koerpergroesse.Location = new System.Drawing.Point(3, 5);
            this._lblSoB_Koerpergroesse.Name = "_lblSoB_Koerpergroesse";
            this._lblSoB_Koerpergroesse.Size = new System.Drawing.Size(68, 13);
            this._lblSoB_Koerpergroesse.TabIndex = 0;
            this._lblSoB_Koerpergroesse.Text = "Körpergröße:";
            // 
            // _pnlOld
            // 
            this._pnlOld.Controls.Add(this._dtpNextDocumentation);
            this._pnlOld.Controls.Add(this._lblNextDocumentation);
            this._pnlOld.Controls.Add(this._pnlLymphoedemVorhanden);
            this._pnlOld.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlOld.Location = new System.Drawing.Point(3, 16);
            this._pnlOld.Margin = new System.Windows.Forms.Padding(2);
            this._pnlOld.Name = "_pnlOld";
            this._pnlOld.Size = new System.Drawing.Size(673, 60);
            this._pnlOld.TabIndex = 2;
            // 
            // _pnlLymphoedemVorhanden
            // 
            this._pnlLymphoedemVorhanden.Controls.Add(this._optLymphoedemVorhanden_Nein);
            this._pnlLymphoedemVorhanden.Controls.Add(this._lblSoB_LymphoedemVorhanden);
            this._pnlLymphoedemVorhanden.Controls.Add(this._optLymphoedemVorhanden_Ja);
            this._pnlLymphoedemVorhanden.Location = new System.Drawing.Point(3, 6);
            this._pnlLymphoedemVorhanden.Name = "_pnlLymphoedemVorhanden";
            this._pnlLymphoedemVorhanden.Size = new System.Drawing.Size(551, 25);
            this._pnlLymphoedemVorhanden.TabIndex = 1;
            // 
            // _optLymphoedemVorhanden_Nein
            // 
            this._optLymphoedemVorhanden_Nein.AutoSize = true;
            this._optLymphoedemVorhanden_Nein.Location = new System.Drawing.Point(325, 3);
            this._optLymphoedemVorhanden_Nein.Name = "_optLymphoedemVorhanden_Nein";
            this._optLymphoedemVorhanden_Nein.Size = new System.Drawing.Size(47, 17);
            this._optLymphoedemVorhanden_Nein.TabIndex = 2;
            this._optLymphoedemVorhanden_Nein.TabStop = true;
            this._optLymphoedemVorhanden_Nein.Text = "Nein";
            this._optLymphoedemVorhanden_Nein.UseVisualStyleBackColor = true;
            // 
            // _lblSoB_LymphoedemVorhanden
            // 
            this._lblSoB_LymphoedemVorhanden.AutoSize = true;
            this._lblSoB_LymphoedemVorhanden.Location = new System.Drawing.Point(3, 5);
            this._lblSoB_LymphoedemVorhanden.Name = "_lblSoB_LymphoedemVorhanden";
            this._lblSoB_LymphoedemVorhanden.Size = new System.Drawing.Size(121, 13);
            this._lblSoB_LymphoedemVorhanden.TabIndex = 0;
            this._lblSoB_LymphoedemVorhanden.Text = "Lymphödem vorhanden:";
            // 
            // _optLymphoedemVorhanden_Ja
            // 
            this._optLymphoedemVorhanden_Ja.AutoSize = true;
            this._optLymphoedemVorhanden_Ja.Location = new System.Drawing.Point(186, 3);
            this._optLymphoedemVorhanden_Ja.Name = "_optLymphoedemVorhanden_Ja";
            this._optLymphoedemVorhanden_Ja.Size = new System.Drawing.Size(36, 17);
            this._optLymphoedemVorhanden_Ja.TabIndex = 1;
            this._optLymphoedemVorhanden_Ja.TabStop = true;
            this._optLymphoedemVorhanden_Ja.Text = "Ja";
            this._optLymphoedemVorhanden_Ja.UseVisualStyleBackColor = true;
            // 
            // _bsGeneral
            // 
            this._bsGeneral.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationGeneral);
            // 
            // _dtpNextDocumentation
            // 
            this._dtpNextDocumentation.Location = new System.Drawing.Point(328, 30);
            this._dtpNextDocumentation.Name = "_dtpNextDocumentation";
            this._dtpNextDocumentation.Size = new System.Drawing.Size(91, 21);
            this._dtpNextDocumentation.TabIndex = 3;
            this._dtpNextDocumentation.ValueChanged += new System.EventHandler(this._dtpNextDocumentation_ValueChanged);
            // 
            // _lblNextDocumentation
            // 
            this._lblNextDocumentation.AutoSize = true;
            this._lblNextDocumentation.Location = new System.Drawing.Point(6, 34);
            this._lblNextDocumentation.Name = "_lblNextDocumentation";
            this._lblNextDocumentation.Size = new System.Drawing.Size(285, 13);
            this._lblNextDocumentation.TabIndex = 2;
            this._lblNextDocumentation.Text = " Geplantes Datum der nächsten Dokumentationserstellung:";
            // 
            // DmpBrkSonstigeBefundeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gpSonstigeBefunde);
            this.Name = "DmpBrkSonstigeBefundeControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(685, 342);
            this._gpSonstigeBefunde.ResumeLayout(false);
            this._pnlNew.ResumeLayout(false);
            this._pnlSymptomatischesLymphoedem.ResumeLayout(false);
            this._pnlSymptomatischesLymphoedem.PerformLayout();
            this._pnlKoerperlTraining.ResumeLayout(false);
            this._pnlKoerperlTraining.PerformLayout();
            this._pnlZNBeskardToxTT.ResumeLayout(false);
            this._pnlZNBeskardToxTT.PerformLayout();
            this._pnlKoerpergroesse_gewicht.ResumeLayout(false);
            this._pnlKoerpergroesse_gewicht.PerformLayout();
            this._pnlOld.ResumeLayout(false);
            this._pnlOld.PerformLayout();
            this._pnlLymphoedemVorhanden.ResumeLayout(false);
            this._pnlLymphoedemVorhanden.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpNextDocumentation)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox _gpSonstigeBefunde;
        private System.Windows.Forms.Label _lblSoB_LymphoedemVorhanden;
        private System.Windows.Forms.BindingSource _bsGeneral;
        private System.Windows.Forms.Panel _pnlLymphoedemVorhanden;
        private DeselectableRadioButton _optLymphoedemVorhanden_Nein;
        private DeselectableRadioButton _optLymphoedemVorhanden_Ja;
        private System.Windows.Forms.Panel _pnlSymptomatischesLymphoedem;
        private DeselectableRadioButton _optLymphoedem_Nein;
        private System.Windows.Forms.Label _lblSoB_SymptomatischesLymphoedem;
        private DeselectableRadioButton _optLymphoedem_Ja_KAST;
        private System.Windows.Forms.Panel _pnlOld;
        private DeselectableRadioButton _optLymphoedem_Ja_Keine_KAST;
        private System.Windows.Forms.Panel _pnlKoerperlTraining;
        private DeselectableRadioButton _opt_EmpfehlungKoerperlTraining_Nein;
        private System.Windows.Forms.Label _lblSoB_EmpfehlungKoerperlTraining;
        private DeselectableRadioButton _opt_EmpfehlungKoerperlTraining_Ja;
        private System.Windows.Forms.Panel _pnlZNBeskardToxTT;
        private System.Windows.Forms.Label _lblSoB_ZNBesKardiotoxicTTherapie;
        private System.Windows.Forms.Panel _pnlKoerpergroesse_gewicht;
        private System.Windows.Forms.TextBox _tbSoB_Koerpergroesse;
        private System.Windows.Forms.Label _lblSoB_Koerpergroesse;
        private System.Windows.Forms.Label _lblkg;
        private System.Windows.Forms.TextBox _tbSoB_Koerpergewicht;
        private System.Windows.Forms.Label _lblSoB_Koerpergewicht;
        private System.Windows.Forms.Label _lblcm;
        private System.Windows.Forms.CheckBox _chkZNBesKardiotoxicTTherapie_Anthra;
        private System.Windows.Forms.CheckBox _chkZNBesKardiotoxicTTherapie_Trast;
        private System.Windows.Forms.CheckBox _chkZNBesKardiotoxicTTherapie_ltBestr;
        private System.Windows.Forms.CheckBox _chkZNBesKardiotoxicTTherapie_Unknown;
        private System.Windows.Forms.CheckBox _chkZNBesKardiotoxicTTherapie_Nein;
        private System.Windows.Forms.FlowLayoutPanel _pnlNew;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpNextDocumentation;
        private System.Windows.Forms.Label _lblNextDocumentation;
    }
}
