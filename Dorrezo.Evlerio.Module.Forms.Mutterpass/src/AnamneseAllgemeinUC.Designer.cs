namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	partial class AnamneseAllgemeinUC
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
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._gbAnamnese = new System.Windows.Forms.GroupBox();
			this._tbAnamneseAllergienArt = new System.Windows.Forms.TextBox();
			this._bsAnamneseAllgemein = new System.Windows.Forms.BindingSource(this.components);
			this._pnBewertung = new System.Windows.Forms.Panel();
			this._chAnamneseSchwangerschaftsrisikoInsgesamt = new System.Windows.Forms.CheckBox();
			this.untersuchungsstatusUC = new UntersuchungsstatusUC();
			this._tbAnamneseZustandNachUterusoperationText = new System.Windows.Forms.TextBox();
			this._tbAnamneseKomplikationenPostPartumText = new System.Windows.Forms.TextBox();
			this._tbAnamneseAndereBesonderheitenArt = new System.Windows.Forms.TextBox();
			this._tbAnamneseKomplikationEntbindungText = new System.Windows.Forms.TextBox();
			this._tbAnamneseFruehereEigeneErkrankungArt = new System.Windows.Forms.TextBox();
			this._tbAnamneseAndereFamiliaereBelastung = new System.Windows.Forms.TextBox();
			this._chAnamneseFamiliaereBelastung = new System.Windows.Forms.CheckBox();
			this._chAnamneseAndereBesonderheiten = new System.Windows.Forms.CheckBox();
			this._chAnamneseRascheSchwangerschaftsfolge = new System.Windows.Forms.CheckBox();
			this._chAnamneseZustandNachUterusoperation = new System.Windows.Forms.CheckBox();
			this._chAnamneseZustandNachSectio = new System.Windows.Forms.CheckBox();
			this._chAnamneseKomplikationenPostPartum = new System.Windows.Forms.CheckBox();
			this._chAnamneseKomplikationEntbindung = new System.Windows.Forms.CheckBox();
			this._chAnamneseTotesGeschaedigtesKind = new System.Windows.Forms.CheckBox();
			this._chAnamneseZustandUeber2AbortenAbbrueche = new System.Windows.Forms.CheckBox();
			this._chAnamneseMangelgeburt = new System.Windows.Forms.CheckBox();
			this._chAnamneseFruehgeburt = new System.Windows.Forms.CheckBox();
			this._chAnamneseSterilitaetsbehandlung = new System.Windows.Forms.CheckBox();
			this._chAnamneseVielgebaehrend = new System.Windows.Forms.CheckBox();
			this._chAnamneseSchwangerUeber35Jahre = new System.Windows.Forms.CheckBox();
			this._chAnamneseSchwangerUnter18Jahre = new System.Windows.Forms.CheckBox();
			this._chAnamneseSkelettanomalie = new System.Windows.Forms.CheckBox();
			this._chAnamneseKleinwuchs = new System.Windows.Forms.CheckBox();
			this._chAnamneseAdipositas = new System.Windows.Forms.CheckBox();
			this._chAnamneseDiabetesMellitus = new System.Windows.Forms.CheckBox();
			this._chAnamneseRhesusInkompatibilitaet = new System.Windows.Forms.CheckBox();
			this._chAnamneseBesondereSozialeBelastung = new System.Windows.Forms.CheckBox();
			this._chAnamneseBesonderePsychischeBelastung = new System.Windows.Forms.CheckBox();
			this._chAnamneseFruehereBluttransfusion = new System.Windows.Forms.CheckBox();
			this._chAnamneseAllergien = new System.Windows.Forms.CheckBox();
			this._chAnamneseBlutungThromboseNeigung = new System.Windows.Forms.CheckBox();
			this._chAnamneseFruehereEigeneErkrankung = new System.Windows.Forms.CheckBox();
			this._gbAnamnese.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._bsAnamneseAllgemein)).BeginInit();
			this._pnBewertung.SuspendLayout();
			this.SuspendLayout();
			// 
			// _gbAnamnese
			// 
			this._gbAnamnese.Controls.Add(this._tbAnamneseAllergienArt);
			this._gbAnamnese.Controls.Add(this._pnBewertung);
			this._gbAnamnese.Controls.Add(this.untersuchungsstatusUC);
			this._gbAnamnese.Controls.Add(this._tbAnamneseZustandNachUterusoperationText);
			this._gbAnamnese.Controls.Add(this._tbAnamneseKomplikationenPostPartumText);
			this._gbAnamnese.Controls.Add(this._tbAnamneseAndereBesonderheitenArt);
			this._gbAnamnese.Controls.Add(this._tbAnamneseKomplikationEntbindungText);
			this._gbAnamnese.Controls.Add(this._tbAnamneseFruehereEigeneErkrankungArt);
			this._gbAnamnese.Controls.Add(this._tbAnamneseAndereFamiliaereBelastung);
			this._gbAnamnese.Controls.Add(this._chAnamneseFamiliaereBelastung);
			this._gbAnamnese.Controls.Add(this._chAnamneseAndereBesonderheiten);
			this._gbAnamnese.Controls.Add(this._chAnamneseRascheSchwangerschaftsfolge);
			this._gbAnamnese.Controls.Add(this._chAnamneseZustandNachUterusoperation);
			this._gbAnamnese.Controls.Add(this._chAnamneseZustandNachSectio);
			this._gbAnamnese.Controls.Add(this._chAnamneseKomplikationenPostPartum);
			this._gbAnamnese.Controls.Add(this._chAnamneseKomplikationEntbindung);
			this._gbAnamnese.Controls.Add(this._chAnamneseTotesGeschaedigtesKind);
			this._gbAnamnese.Controls.Add(this._chAnamneseZustandUeber2AbortenAbbrueche);
			this._gbAnamnese.Controls.Add(this._chAnamneseMangelgeburt);
			this._gbAnamnese.Controls.Add(this._chAnamneseFruehgeburt);
			this._gbAnamnese.Controls.Add(this._chAnamneseSterilitaetsbehandlung);
			this._gbAnamnese.Controls.Add(this._chAnamneseVielgebaehrend);
			this._gbAnamnese.Controls.Add(this._chAnamneseSchwangerUeber35Jahre);
			this._gbAnamnese.Controls.Add(this._chAnamneseSchwangerUnter18Jahre);
			this._gbAnamnese.Controls.Add(this._chAnamneseSkelettanomalie);
			this._gbAnamnese.Controls.Add(this._chAnamneseKleinwuchs);
			this._gbAnamnese.Controls.Add(this._chAnamneseAdipositas);
			this._gbAnamnese.Controls.Add(this._chAnamneseDiabetesMellitus);
			this._gbAnamnese.Controls.Add(this._chAnamneseRhesusInkompatibilitaet);
			this._gbAnamnese.Controls.Add(this._chAnamneseBesondereSozialeBelastung);
			this._gbAnamnese.Controls.Add(this._chAnamneseBesonderePsychischeBelastung);
			this._gbAnamnese.Controls.Add(this._chAnamneseFruehereBluttransfusion);
			this._gbAnamnese.Controls.Add(this._chAnamneseAllergien);
			this._gbAnamnese.Controls.Add(this._chAnamneseBlutungThromboseNeigung);
			this._gbAnamnese.Controls.Add(this._chAnamneseFruehereEigeneErkrankung);
			this._gbAnamnese.Location = new System.Drawing.Point(0, 0);
			this._gbAnamnese.Name = "_gbAnamnese";
			this._gbAnamnese.Size = new System.Drawing.Size(755, 539);
			this._gbAnamnese.TabIndex = 0;
			this._gbAnamnese.TabStop = false;
			this._gbAnamnese.Text = "Anamnese und allgemeine Befunde/Erste Vorsorge - Untersuchung";
			// 
			// _tbAnamneseAllergienArt
			// 
			this._tbAnamneseAllergienArt.BackColor = System.Drawing.Color.White;
			this._tbAnamneseAllergienArt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAnamneseAllgemein, "AnamneseAllergienArt", true));
			this._tbAnamneseAllergienArt.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbAnamneseAllergienArt.Location = new System.Drawing.Point(26, 320);
			this._tbAnamneseAllergienArt.MaxLength = 250;
			this._tbAnamneseAllergienArt.Multiline = true;
			this._tbAnamneseAllergienArt.Name = "_tbAnamneseAllergienArt";
			this._tbAnamneseAllergienArt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._tbAnamneseAllergienArt.Size = new System.Drawing.Size(210, 65);
			this._tbAnamneseAllergienArt.TabIndex = 7;
			// 
			// _bsAnamneseAllgemein
			// 
			this._bsAnamneseAllgemein.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.AnamneseAllgemein);
			// 
			// _pnBewertung
			// 
			this._pnBewertung.BackColor = System.Drawing.Color.SandyBrown;
			this._pnBewertung.Controls.Add(this._chAnamneseSchwangerschaftsrisikoInsgesamt);
			this._pnBewertung.Location = new System.Drawing.Point(6, 483);
			this._pnBewertung.Name = "_pnBewertung";
			this._pnBewertung.Size = new System.Drawing.Size(734, 45);
			this._pnBewertung.TabIndex = 34;
			// 
			// _chAnamneseSchwangerschaftsrisikoInsgesamt
			// 
			this._chAnamneseSchwangerschaftsrisikoInsgesamt.AutoSize = true;
			this._chAnamneseSchwangerschaftsrisikoInsgesamt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseSchwangerschaftsrisikoInsgesamt", true));
			this._chAnamneseSchwangerschaftsrisikoInsgesamt.ForeColor = System.Drawing.Color.Black;
			this._chAnamneseSchwangerschaftsrisikoInsgesamt.Location = new System.Drawing.Point(20, 14);
			this._chAnamneseSchwangerschaftsrisikoInsgesamt.Name = "_chAnamneseSchwangerschaftsrisikoInsgesamt";
			this._chAnamneseSchwangerschaftsrisikoInsgesamt.Size = new System.Drawing.Size(524, 17);
			this._chAnamneseSchwangerschaftsrisikoInsgesamt.TabIndex = 0;
			this._chAnamneseSchwangerschaftsrisikoInsgesamt.Text = "Nach ärztlicher Bewertung des Kataloges A liegt bei der Erstuntersuchung ein Schwangerschaftsrisiko vor";
			this._chAnamneseSchwangerschaftsrisikoInsgesamt.UseVisualStyleBackColor = true;
			// 
			// untersuchungsstatusUC
			// 
			this.untersuchungsstatusUC.Location = new System.Drawing.Point(2, 20);
			this.untersuchungsstatusUC.Name = "untersuchungsstatusUC";
			this.untersuchungsstatusUC.Size = new System.Drawing.Size(428, 50);
			this.untersuchungsstatusUC.TabIndex = 0;
			// 
			// _tbAnamneseZustandNachUterusoperationText
			// 
			this._tbAnamneseZustandNachUterusoperationText.BackColor = System.Drawing.Color.White;
			this._tbAnamneseZustandNachUterusoperationText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAnamneseAllgemein, "AnamneseZustandNachUterusoperationText", true));
			this._tbAnamneseZustandNachUterusoperationText.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbAnamneseZustandNachUterusoperationText.Location = new System.Drawing.Point(517, 220);
			this._tbAnamneseZustandNachUterusoperationText.MaxLength = 250;
			this._tbAnamneseZustandNachUterusoperationText.Multiline = true;
			this._tbAnamneseZustandNachUterusoperationText.Name = "_tbAnamneseZustandNachUterusoperationText";
			this._tbAnamneseZustandNachUterusoperationText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._tbAnamneseZustandNachUterusoperationText.Size = new System.Drawing.Size(210, 65);
			this._tbAnamneseZustandNachUterusoperationText.TabIndex = 30;
			// 
			// _tbAnamneseKomplikationenPostPartumText
			// 
			this._tbAnamneseKomplikationenPostPartumText.BackColor = System.Drawing.Color.White;
			this._tbAnamneseKomplikationenPostPartumText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAnamneseAllgemein, "AnamneseKomplikationenPostPartumText", true));
			this._tbAnamneseKomplikationenPostPartumText.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbAnamneseKomplikationenPostPartumText.Location = new System.Drawing.Point(517, 100);
			this._tbAnamneseKomplikationenPostPartumText.MaxLength = 250;
			this._tbAnamneseKomplikationenPostPartumText.Multiline = true;
			this._tbAnamneseKomplikationenPostPartumText.Name = "_tbAnamneseKomplikationenPostPartumText";
			this._tbAnamneseKomplikationenPostPartumText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._tbAnamneseKomplikationenPostPartumText.Size = new System.Drawing.Size(210, 65);
			this._tbAnamneseKomplikationenPostPartumText.TabIndex = 27;
			// 
			// _tbAnamneseAndereBesonderheitenArt
			// 
			this._tbAnamneseAndereBesonderheitenArt.BackColor = System.Drawing.Color.White;
			this._tbAnamneseAndereBesonderheitenArt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAnamneseAllgemein, "AnamneseAndereBesonderheitenArt", true));
			this._tbAnamneseAndereBesonderheitenArt.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbAnamneseAndereBesonderheitenArt.Location = new System.Drawing.Point(517, 340);
			this._tbAnamneseAndereBesonderheitenArt.MaxLength = 250;
			this._tbAnamneseAndereBesonderheitenArt.Multiline = true;
			this._tbAnamneseAndereBesonderheitenArt.Name = "_tbAnamneseAndereBesonderheitenArt";
			this._tbAnamneseAndereBesonderheitenArt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._tbAnamneseAndereBesonderheitenArt.Size = new System.Drawing.Size(210, 105);
			this._tbAnamneseAndereBesonderheitenArt.TabIndex = 33;
			// 
			// _tbAnamneseKomplikationEntbindungText
			// 
			this._tbAnamneseKomplikationEntbindungText.BackColor = System.Drawing.Color.White;
			this._tbAnamneseKomplikationEntbindungText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAnamneseAllgemein, "AnamneseKomplikationEntbindungText", true));
			this._tbAnamneseKomplikationEntbindungText.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbAnamneseKomplikationEntbindungText.Location = new System.Drawing.Point(272, 380);
			this._tbAnamneseKomplikationEntbindungText.MaxLength = 250;
			this._tbAnamneseKomplikationEntbindungText.Multiline = true;
			this._tbAnamneseKomplikationEntbindungText.Name = "_tbAnamneseKomplikationEntbindungText";
			this._tbAnamneseKomplikationEntbindungText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._tbAnamneseKomplikationEntbindungText.Size = new System.Drawing.Size(210, 65);
			this._tbAnamneseKomplikationEntbindungText.TabIndex = 25;
			// 
			// _tbAnamneseFruehereEigeneErkrankungArt
			// 
			this._tbAnamneseFruehereEigeneErkrankungArt.BackColor = System.Drawing.Color.White;
			this._tbAnamneseFruehereEigeneErkrankungArt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAnamneseAllgemein, "AnamneseFruehereEigeneErkrankungArt", true));
			this._tbAnamneseFruehereEigeneErkrankungArt.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbAnamneseFruehereEigeneErkrankungArt.Location = new System.Drawing.Point(26, 200);
			this._tbAnamneseFruehereEigeneErkrankungArt.MaxLength = 250;
			this._tbAnamneseFruehereEigeneErkrankungArt.Multiline = true;
			this._tbAnamneseFruehereEigeneErkrankungArt.Name = "_tbAnamneseFruehereEigeneErkrankungArt";
			this._tbAnamneseFruehereEigeneErkrankungArt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._tbAnamneseFruehereEigeneErkrankungArt.Size = new System.Drawing.Size(210, 65);
			this._tbAnamneseFruehereEigeneErkrankungArt.TabIndex = 4;
			// 
			// _tbAnamneseAndereFamiliaereBelastung
			// 
			this._tbAnamneseAndereFamiliaereBelastung.BackColor = System.Drawing.Color.White;
			this._tbAnamneseAndereFamiliaereBelastung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAnamneseAllgemein, "AnamneseAndereFamiliaereBelastung", true));
			this._tbAnamneseAndereFamiliaereBelastung.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbAnamneseAndereFamiliaereBelastung.Location = new System.Drawing.Point(26, 100);
			this._tbAnamneseAndereFamiliaereBelastung.MaxLength = 250;
			this._tbAnamneseAndereFamiliaereBelastung.Multiline = true;
			this._tbAnamneseAndereFamiliaereBelastung.Name = "_tbAnamneseAndereFamiliaereBelastung";
			this._tbAnamneseAndereFamiliaereBelastung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._tbAnamneseAndereFamiliaereBelastung.Size = new System.Drawing.Size(210, 65);
			this._tbAnamneseAndereFamiliaereBelastung.TabIndex = 2;
			// 
			// _chAnamneseFamiliaereBelastung
			// 
			this._chAnamneseFamiliaereBelastung.AutoSize = true;
			this._chAnamneseFamiliaereBelastung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseFamiliaereBelastung", true));
			this._chAnamneseFamiliaereBelastung.Location = new System.Drawing.Point(10, 80);
			this._chAnamneseFamiliaereBelastung.Name = "_chAnamneseFamiliaereBelastung";
			this._chAnamneseFamiliaereBelastung.Size = new System.Drawing.Size(201, 17);
			this._chAnamneseFamiliaereBelastung.TabIndex = 1;
			this._chAnamneseFamiliaereBelastung.Text = "1. Familiäre Belastung (z.B. Diabetes)";
			this._chAnamneseFamiliaereBelastung.UseVisualStyleBackColor = true;
			this._chAnamneseFamiliaereBelastung.CheckedChanged += new System.EventHandler(this._chAnamneseFamiliaereBelastung_CheckedChanged);
			// 
			// _chAnamneseAndereBesonderheiten
			// 
			this._chAnamneseAndereBesonderheiten.AutoSize = true;
			this._chAnamneseAndereBesonderheiten.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseAndereBesonderheiten", true));
			this._chAnamneseAndereBesonderheiten.Location = new System.Drawing.Point(502, 320);
			this._chAnamneseAndereBesonderheiten.Name = "_chAnamneseAndereBesonderheiten";
			this._chAnamneseAndereBesonderheiten.Size = new System.Drawing.Size(155, 17);
			this._chAnamneseAndereBesonderheiten.TabIndex = 32;
			this._chAnamneseAndereBesonderheiten.Text = "26. Andere Besonderheiten";
			this._chAnamneseAndereBesonderheiten.UseVisualStyleBackColor = true;
			this._chAnamneseAndereBesonderheiten.CheckedChanged += new System.EventHandler(this._chAnamneseAndereBesonderheiten_CheckedChanged);
			// 
			// _chAnamneseRascheSchwangerschaftsfolge
			// 
			this._chAnamneseRascheSchwangerschaftsfolge.AutoSize = true;
			this._chAnamneseRascheSchwangerschaftsfolge.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseRascheSchwangerschaftsfolge", true));
			this._chAnamneseRascheSchwangerschaftsfolge.Location = new System.Drawing.Point(502, 300);
			this._chAnamneseRascheSchwangerschaftsfolge.Name = "_chAnamneseRascheSchwangerschaftsfolge";
			this._chAnamneseRascheSchwangerschaftsfolge.Size = new System.Drawing.Size(239, 17);
			this._chAnamneseRascheSchwangerschaftsfolge.TabIndex = 31;
			this._chAnamneseRascheSchwangerschaftsfolge.Text = "25. Rasche Schwangerschaftsfolge (<1 Jahr)";
			this._chAnamneseRascheSchwangerschaftsfolge.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseZustandNachUterusoperation
			// 
			this._chAnamneseZustandNachUterusoperation.AutoSize = true;
			this._chAnamneseZustandNachUterusoperation.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseZustandNachUterusoperation", true));
			this._chAnamneseZustandNachUterusoperation.Location = new System.Drawing.Point(502, 200);
			this._chAnamneseZustandNachUterusoperation.Name = "_chAnamneseZustandNachUterusoperation";
			this._chAnamneseZustandNachUterusoperation.Size = new System.Drawing.Size(227, 17);
			this._chAnamneseZustandNachUterusoperation.TabIndex = 29;
			this._chAnamneseZustandNachUterusoperation.Text = "24. Zustand n. anderen Uterusoperationen";
			this._chAnamneseZustandNachUterusoperation.UseVisualStyleBackColor = true;
			this._chAnamneseZustandNachUterusoperation.CheckedChanged += new System.EventHandler(this._chAnamneseZustandNachUterusoperation_CheckedChanged);
			// 
			// _chAnamneseZustandNachSectio
			// 
			this._chAnamneseZustandNachSectio.AutoSize = true;
			this._chAnamneseZustandNachSectio.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseZustandNachSectio", true));
			this._chAnamneseZustandNachSectio.Location = new System.Drawing.Point(502, 180);
			this._chAnamneseZustandNachSectio.Name = "_chAnamneseZustandNachSectio";
			this._chAnamneseZustandNachSectio.Size = new System.Drawing.Size(143, 17);
			this._chAnamneseZustandNachSectio.TabIndex = 28;
			this._chAnamneseZustandNachSectio.Text = "23. Zustand nach Sectio";
			this._chAnamneseZustandNachSectio.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseKomplikationenPostPartum
			// 
			this._chAnamneseKomplikationenPostPartum.AutoSize = true;
			this._chAnamneseKomplikationenPostPartum.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseKomplikationenPostPartum", true));
			this._chAnamneseKomplikationenPostPartum.Location = new System.Drawing.Point(502, 80);
			this._chAnamneseKomplikationenPostPartum.Name = "_chAnamneseKomplikationenPostPartum";
			this._chAnamneseKomplikationenPostPartum.Size = new System.Drawing.Size(174, 17);
			this._chAnamneseKomplikationenPostPartum.TabIndex = 26;
			this._chAnamneseKomplikationenPostPartum.Text = "22. Komplikationen post partum";
			this._chAnamneseKomplikationenPostPartum.UseVisualStyleBackColor = true;
			this._chAnamneseKomplikationenPostPartum.CheckedChanged += new System.EventHandler(this._chAnamneseKomplikationenPostPartum_CheckedChanged);
			// 
			// _chAnamneseKomplikationEntbindung
			// 
			this._chAnamneseKomplikationEntbindung.AutoSize = true;
			this._chAnamneseKomplikationEntbindung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseKomplikationEntbindung", true));
			this._chAnamneseKomplikationEntbindung.Location = new System.Drawing.Point(256, 360);
			this._chAnamneseKomplikationEntbindung.Name = "_chAnamneseKomplikationEntbindung";
			this._chAnamneseKomplikationEntbindung.Size = new System.Drawing.Size(244, 17);
			this._chAnamneseKomplikationEntbindung.TabIndex = 24;
			this._chAnamneseKomplikationEntbindung.Text = "21. Komplikationen b. vorausgegang. Entbind.";
			this._chAnamneseKomplikationEntbindung.UseVisualStyleBackColor = true;
			this._chAnamneseKomplikationEntbindung.CheckedChanged += new System.EventHandler(this._chAnamneseKomplikationEntbindung_CheckedChanged);
			// 
			// _chAnamneseTotesGeschaedigtesKind
			// 
			this._chAnamneseTotesGeschaedigtesKind.AutoSize = true;
			this._chAnamneseTotesGeschaedigtesKind.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseTotesGeschaedigtesKind", true));
			this._chAnamneseTotesGeschaedigtesKind.Location = new System.Drawing.Point(256, 340);
			this._chAnamneseTotesGeschaedigtesKind.Name = "_chAnamneseTotesGeschaedigtesKind";
			this._chAnamneseTotesGeschaedigtesKind.Size = new System.Drawing.Size(245, 17);
			this._chAnamneseTotesGeschaedigtesKind.TabIndex = 23;
			this._chAnamneseTotesGeschaedigtesKind.Text = "20. Totes/geschädigtes Kind in der Anamnese";
			this._chAnamneseTotesGeschaedigtesKind.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseZustandUeber2AbortenAbbrueche
			// 
			this._chAnamneseZustandUeber2AbortenAbbrueche.AutoSize = true;
			this._chAnamneseZustandUeber2AbortenAbbrueche.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseZustandUeber2AbortenAbbrueche", true));
			this._chAnamneseZustandUeber2AbortenAbbrueche.Location = new System.Drawing.Point(256, 320);
			this._chAnamneseZustandUeber2AbortenAbbrueche.Name = "_chAnamneseZustandUeber2AbortenAbbrueche";
			this._chAnamneseZustandUeber2AbortenAbbrueche.Size = new System.Drawing.Size(231, 17);
			this._chAnamneseZustandUeber2AbortenAbbrueche.TabIndex = 22;
			this._chAnamneseZustandUeber2AbortenAbbrueche.Text = "19. Zustand n. 2 oder  mehr Fehlgeb./Abbr.";
			this._chAnamneseZustandUeber2AbortenAbbrueche.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseMangelgeburt
			// 
			this._chAnamneseMangelgeburt.AutoSize = true;
			this._chAnamneseMangelgeburt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseMangelgeburt", true));
			this._chAnamneseMangelgeburt.Location = new System.Drawing.Point(256, 300);
			this._chAnamneseMangelgeburt.Name = "_chAnamneseMangelgeburt";
			this._chAnamneseMangelgeburt.Size = new System.Drawing.Size(181, 17);
			this._chAnamneseMangelgeburt.TabIndex = 21;
			this._chAnamneseMangelgeburt.Text = "18. Zustand nach Mangelgeburt ";
			this._chAnamneseMangelgeburt.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseFruehgeburt
			// 
			this._chAnamneseFruehgeburt.AutoSize = true;
			this._chAnamneseFruehgeburt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseFruehgeburt", true));
			this._chAnamneseFruehgeburt.Location = new System.Drawing.Point(256, 280);
			this._chAnamneseFruehgeburt.Name = "_chAnamneseFruehgeburt";
			this._chAnamneseFruehgeburt.Size = new System.Drawing.Size(234, 17);
			this._chAnamneseFruehgeburt.TabIndex = 20;
			this._chAnamneseFruehgeburt.Text = "17. Zustand nach Frühgeburt (vor 37. SSW)";
			this._chAnamneseFruehgeburt.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseSterilitaetsbehandlung
			// 
			this._chAnamneseSterilitaetsbehandlung.AutoSize = true;
			this._chAnamneseSterilitaetsbehandlung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseSterilitaetsbehandlung", true));
			this._chAnamneseSterilitaetsbehandlung.Location = new System.Drawing.Point(256, 260);
			this._chAnamneseSterilitaetsbehandlung.Name = "_chAnamneseSterilitaetsbehandlung";
			this._chAnamneseSterilitaetsbehandlung.Size = new System.Drawing.Size(211, 17);
			this._chAnamneseSterilitaetsbehandlung.TabIndex = 19;
			this._chAnamneseSterilitaetsbehandlung.Text = "16. Zustand nach Sterilitätsbehandlung";
			this._chAnamneseSterilitaetsbehandlung.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseVielgebaehrend
			// 
			this._chAnamneseVielgebaehrend.AutoSize = true;
			this._chAnamneseVielgebaehrend.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseVielgebaehrend", true));
			this._chAnamneseVielgebaehrend.Location = new System.Drawing.Point(256, 240);
			this._chAnamneseVielgebaehrend.Name = "_chAnamneseVielgebaehrend";
			this._chAnamneseVielgebaehrend.Size = new System.Drawing.Size(202, 17);
			this._chAnamneseVielgebaehrend.TabIndex = 18;
			this._chAnamneseVielgebaehrend.Text = "15. Vielgebärende (mehr als 4 Kinder)";
			this._chAnamneseVielgebaehrend.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseSchwangerUeber35Jahre
			// 
			this._chAnamneseSchwangerUeber35Jahre.AutoSize = true;
			this._chAnamneseSchwangerUeber35Jahre.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseSchwangerUeber35Jahre", true));
			this._chAnamneseSchwangerUeber35Jahre.Location = new System.Drawing.Point(256, 220);
			this._chAnamneseSchwangerUeber35Jahre.Name = "_chAnamneseSchwangerUeber35Jahre";
			this._chAnamneseSchwangerUeber35Jahre.Size = new System.Drawing.Size(178, 17);
			this._chAnamneseSchwangerUeber35Jahre.TabIndex = 17;
			this._chAnamneseSchwangerUeber35Jahre.Text = "14. Schwangere über 35 Jahren";
			this._chAnamneseSchwangerUeber35Jahre.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseSchwangerUnter18Jahre
			// 
			this._chAnamneseSchwangerUnter18Jahre.AutoSize = true;
			this._chAnamneseSchwangerUnter18Jahre.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseSchwangerUnter18Jahre", true));
			this._chAnamneseSchwangerUnter18Jahre.Location = new System.Drawing.Point(256, 200);
			this._chAnamneseSchwangerUnter18Jahre.Name = "_chAnamneseSchwangerUnter18Jahre";
			this._chAnamneseSchwangerUnter18Jahre.Size = new System.Drawing.Size(181, 17);
			this._chAnamneseSchwangerUnter18Jahre.TabIndex = 16;
			this._chAnamneseSchwangerUnter18Jahre.Text = "13. Schwangere unter 18 Jahren";
			this._chAnamneseSchwangerUnter18Jahre.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseSkelettanomalie
			// 
			this._chAnamneseSkelettanomalie.AutoSize = true;
			this._chAnamneseSkelettanomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseSkelettanomalie", true));
			this._chAnamneseSkelettanomalie.Location = new System.Drawing.Point(256, 180);
			this._chAnamneseSkelettanomalie.Name = "_chAnamneseSkelettanomalie";
			this._chAnamneseSkelettanomalie.Size = new System.Drawing.Size(125, 17);
			this._chAnamneseSkelettanomalie.TabIndex = 15;
			this._chAnamneseSkelettanomalie.Text = "12. Skelettanomalien";
			this._chAnamneseSkelettanomalie.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseKleinwuchs
			// 
			this._chAnamneseKleinwuchs.AutoSize = true;
			this._chAnamneseKleinwuchs.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseKleinwuchs", true));
			this._chAnamneseKleinwuchs.Location = new System.Drawing.Point(256, 160);
			this._chAnamneseKleinwuchs.Name = "_chAnamneseKleinwuchs";
			this._chAnamneseKleinwuchs.Size = new System.Drawing.Size(98, 17);
			this._chAnamneseKleinwuchs.TabIndex = 14;
			this._chAnamneseKleinwuchs.Text = "11. Kleinwuchs";
			this._chAnamneseKleinwuchs.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseAdipositas
			// 
			this._chAnamneseAdipositas.AutoSize = true;
			this._chAnamneseAdipositas.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseAdipositas", true));
			this._chAnamneseAdipositas.Location = new System.Drawing.Point(256, 140);
			this._chAnamneseAdipositas.Name = "_chAnamneseAdipositas";
			this._chAnamneseAdipositas.Size = new System.Drawing.Size(92, 17);
			this._chAnamneseAdipositas.TabIndex = 13;
			this._chAnamneseAdipositas.Text = "10. Adipositas";
			this._chAnamneseAdipositas.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseDiabetesMellitus
			// 
			this._chAnamneseDiabetesMellitus.AutoSize = true;
			this._chAnamneseDiabetesMellitus.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseDiabetesMellitus", true));
			this._chAnamneseDiabetesMellitus.Location = new System.Drawing.Point(256, 120);
			this._chAnamneseDiabetesMellitus.Name = "_chAnamneseDiabetesMellitus";
			this._chAnamneseDiabetesMellitus.Size = new System.Drawing.Size(117, 17);
			this._chAnamneseDiabetesMellitus.TabIndex = 12;
			this._chAnamneseDiabetesMellitus.Text = "9. Diabetes mellitus";
			this._chAnamneseDiabetesMellitus.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseRhesusInkompatibilitaet
			// 
			this._chAnamneseRhesusInkompatibilitaet.AutoSize = true;
			this._chAnamneseRhesusInkompatibilitaet.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseRhesusInkompatibilitaet", true));
			this._chAnamneseRhesusInkompatibilitaet.Location = new System.Drawing.Point(256, 100);
			this._chAnamneseRhesusInkompatibilitaet.Name = "_chAnamneseRhesusInkompatibilitaet";
			this._chAnamneseRhesusInkompatibilitaet.Size = new System.Drawing.Size(237, 17);
			this._chAnamneseRhesusInkompatibilitaet.TabIndex = 11;
			this._chAnamneseRhesusInkompatibilitaet.Text = "8. Rhesus-Inkompatibilität (vorangeg. Schw.)";
			this._chAnamneseRhesusInkompatibilitaet.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseBesondereSozialeBelastung
			// 
			this._chAnamneseBesondereSozialeBelastung.AutoSize = true;
			this._chAnamneseBesondereSozialeBelastung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseBesondereSozialeBelastung", true));
			this._chAnamneseBesondereSozialeBelastung.Location = new System.Drawing.Point(256, 80);
			this._chAnamneseBesondereSozialeBelastung.Name = "_chAnamneseBesondereSozialeBelastung";
			this._chAnamneseBesondereSozialeBelastung.Size = new System.Drawing.Size(237, 17);
			this._chAnamneseBesondereSozialeBelastung.TabIndex = 10;
			this._chAnamneseBesondereSozialeBelastung.Text = "7. Besondere soz. Belastung (Integrationspr.)";
			this._chAnamneseBesondereSozialeBelastung.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseBesonderePsychischeBelastung
			// 
			this._chAnamneseBesonderePsychischeBelastung.AutoSize = true;
			this._chAnamneseBesonderePsychischeBelastung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseBesonderePsychischeBelastung", true));
			this._chAnamneseBesonderePsychischeBelastung.Location = new System.Drawing.Point(10, 420);
			this._chAnamneseBesonderePsychischeBelastung.Name = "_chAnamneseBesonderePsychischeBelastung";
			this._chAnamneseBesonderePsychischeBelastung.Size = new System.Drawing.Size(245, 17);
			this._chAnamneseBesonderePsychischeBelastung.TabIndex = 9;
			this._chAnamneseBesonderePsychischeBelastung.Text = "6. Besondere psychische Belastung (z.B. fam.)";
			this._chAnamneseBesonderePsychischeBelastung.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseFruehereBluttransfusion
			// 
			this._chAnamneseFruehereBluttransfusion.AutoSize = true;
			this._chAnamneseFruehereBluttransfusion.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseFruehereBluttransfusion", true));
			this._chAnamneseFruehereBluttransfusion.Location = new System.Drawing.Point(10, 400);
			this._chAnamneseFruehereBluttransfusion.Name = "_chAnamneseFruehereBluttransfusion";
			this._chAnamneseFruehereBluttransfusion.Size = new System.Drawing.Size(158, 17);
			this._chAnamneseFruehereBluttransfusion.TabIndex = 8;
			this._chAnamneseFruehereBluttransfusion.Text = "5. Frühere Bluttransfusionen";
			this._chAnamneseFruehereBluttransfusion.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseAllergien
			// 
			this._chAnamneseAllergien.AutoSize = true;
			this._chAnamneseAllergien.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseAllergien", true));
			this._chAnamneseAllergien.Location = new System.Drawing.Point(10, 300);
			this._chAnamneseAllergien.Name = "_chAnamneseAllergien";
			this._chAnamneseAllergien.Size = new System.Drawing.Size(193, 17);
			this._chAnamneseAllergien.TabIndex = 6;
			this._chAnamneseAllergien.Text = "4. Allergie, z.B gegen Medikamente";
			this._chAnamneseAllergien.UseVisualStyleBackColor = true;
			this._chAnamneseAllergien.CheckedChanged += new System.EventHandler(this._chAnamneseAllergien_CheckedChanged);
			// 
			// _chAnamneseBlutungThromboseNeigung
			// 
			this._chAnamneseBlutungThromboseNeigung.AutoSize = true;
			this._chAnamneseBlutungThromboseNeigung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseBlutungThromboseNeigung", true));
			this._chAnamneseBlutungThromboseNeigung.Location = new System.Drawing.Point(10, 280);
			this._chAnamneseBlutungThromboseNeigung.Name = "_chAnamneseBlutungThromboseNeigung";
			this._chAnamneseBlutungThromboseNeigung.Size = new System.Drawing.Size(178, 17);
			this._chAnamneseBlutungThromboseNeigung.TabIndex = 5;
			this._chAnamneseBlutungThromboseNeigung.Text = "3. Blutungs-/Thromboseneigung";
			this._chAnamneseBlutungThromboseNeigung.UseVisualStyleBackColor = true;
			// 
			// _chAnamneseFruehereEigeneErkrankung
			// 
			this._chAnamneseFruehereEigeneErkrankung.AutoSize = true;
			this._chAnamneseFruehereEigeneErkrankung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseAllgemein, "AnamneseFruehereEigeneErkrankung", true));
			this._chAnamneseFruehereEigeneErkrankung.Location = new System.Drawing.Point(10, 180);
			this._chAnamneseFruehereEigeneErkrankung.Name = "_chAnamneseFruehereEigeneErkrankung";
			this._chAnamneseFruehereEigeneErkrankung.Size = new System.Drawing.Size(236, 17);
			this._chAnamneseFruehereEigeneErkrankung.TabIndex = 3;
			this._chAnamneseFruehereEigeneErkrankung.Text = "2. Eigene schwere Erkrankungen (z.B. Herz)";
			this._chAnamneseFruehereEigeneErkrankung.UseVisualStyleBackColor = true;
			this._chAnamneseFruehereEigeneErkrankung.CheckedChanged += new System.EventHandler(this._chAnamneseFruehereEigeneErkrankung_CheckedChanged);
			// 
			// AnamneseAllgemeinUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gbAnamnese);
			this.Name = "AnamneseAllgemeinUC";
			this.Size = new System.Drawing.Size(757, 546);
			this._gbAnamnese.ResumeLayout(false);
			this._gbAnamnese.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._bsAnamneseAllgemein)).EndInit();
			this._pnBewertung.ResumeLayout(false);
			this._pnBewertung.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox _gbAnamnese;
		private System.Windows.Forms.CheckBox _chAnamneseAndereBesonderheiten;
		private System.Windows.Forms.CheckBox _chAnamneseRascheSchwangerschaftsfolge;
		private System.Windows.Forms.CheckBox _chAnamneseZustandNachUterusoperation;
		private System.Windows.Forms.CheckBox _chAnamneseKomplikationenPostPartum;
		private System.Windows.Forms.CheckBox _chAnamneseKomplikationEntbindung;
		private System.Windows.Forms.CheckBox _chAnamneseTotesGeschaedigtesKind;
		private System.Windows.Forms.CheckBox _chAnamneseZustandUeber2AbortenAbbrueche;
		private System.Windows.Forms.CheckBox _chAnamneseMangelgeburt;
		private System.Windows.Forms.CheckBox _chAnamneseFruehgeburt;
		private System.Windows.Forms.CheckBox _chAnamneseSterilitaetsbehandlung;
		private System.Windows.Forms.CheckBox _chAnamneseVielgebaehrend;
		private System.Windows.Forms.CheckBox _chAnamneseSchwangerUeber35Jahre;
		private System.Windows.Forms.CheckBox _chAnamneseSchwangerUnter18Jahre;
		private System.Windows.Forms.CheckBox _chAnamneseSkelettanomalie;
		private System.Windows.Forms.CheckBox _chAnamneseKleinwuchs;
		private System.Windows.Forms.CheckBox _chAnamneseAdipositas;
		private System.Windows.Forms.CheckBox _chAnamneseDiabetesMellitus;
		private System.Windows.Forms.CheckBox _chAnamneseRhesusInkompatibilitaet;
		private System.Windows.Forms.CheckBox _chAnamneseBesondereSozialeBelastung;
		private System.Windows.Forms.CheckBox _chAnamneseBesonderePsychischeBelastung;
		private System.Windows.Forms.CheckBox _chAnamneseFruehereBluttransfusion;
		private System.Windows.Forms.CheckBox _chAnamneseAllergien;
		private System.Windows.Forms.CheckBox _chAnamneseBlutungThromboseNeigung;
		private System.Windows.Forms.CheckBox _chAnamneseFruehereEigeneErkrankung;
		private System.Windows.Forms.TextBox _tbAnamneseAndereFamiliaereBelastung;
		private System.Windows.Forms.CheckBox _chAnamneseFamiliaereBelastung;
		private System.Windows.Forms.TextBox _tbAnamneseFruehereEigeneErkrankungArt;
		private System.Windows.Forms.TextBox _tbAnamneseKomplikationEntbindungText;
		private System.Windows.Forms.TextBox _tbAnamneseKomplikationenPostPartumText;
		private System.Windows.Forms.CheckBox _chAnamneseZustandNachSectio;
		private System.Windows.Forms.TextBox _tbAnamneseZustandNachUterusoperationText;
		private System.Windows.Forms.TextBox _tbAnamneseAndereBesonderheitenArt;
		private UntersuchungsstatusUC untersuchungsstatusUC;
		private System.Windows.Forms.Panel _pnBewertung;
		private System.Windows.Forms.CheckBox _chAnamneseSchwangerschaftsrisikoInsgesamt;
		private System.Windows.Forms.BindingSource _bsAnamneseAllgemein;
		private System.Windows.Forms.TextBox _tbAnamneseAllergienArt;
	}
}
