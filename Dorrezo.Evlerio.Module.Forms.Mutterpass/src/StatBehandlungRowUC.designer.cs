namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	partial class StatBehandlungRowUC
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button _btSpeichern;
		private System.Windows.Forms.TextBox _tbStationaereBehandlungenKlinik;
		private System.Windows.Forms.Label _ulStationaereBehandlungenKlinik;
		private System.Windows.Forms.TextBox _tbStationaereBehandlungenOPS2006;
		private System.Windows.Forms.Label _ulStationaereBehandlungenTherapie;
		
		private Infragistics.Win.Misc.UltraLabel _ulStationaereBehandlungenArztOut;
		private Infragistics.Win.Misc.UltraLabel _ulStationaereBehandlungenKlinikOut;
		private Infragistics.Win.Misc.UltraLabel _ulStationaereBehandlungenDatumOut;
		private Infragistics.Win.Misc.UltraLabel _ulStationaereBehandlungenTherapieOut;
		private Infragistics.Win.Misc.UltraLabel _ulStationaereBehandlungenDiagnoseOut;
		private Infragistics.Win.Misc.UltraLabel _ulStatBehandlungEntlassung;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStationaereBehandlungenDatumEntlassung;
		private Infragistics.Win.Misc.UltraLabel _ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumEntlassung;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStationaereBehandlungenDatumAufnahme;
		private Infragistics.Win.Misc.UltraLabel _ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumAufnahme;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStationaereBehandlungenDate;
		private Infragistics.Win.Misc.UltraLabel _ulStatBehandlungDatum;
		private System.Windows.Forms.TextBox _tbStationaereBehandlungenArzt;
		internal System.Windows.Forms.BindingSource _bsStationaereBehandlung;
		private Infragistics.Win.Misc.UltraLabel _ulStatBehandlungAufnahme;
		private System.Windows.Forms.Button _btCancel;
		private System.Windows.Forms.TextBox _tbStationaereBehandlungenArztVorname;
		private System.Windows.Forms.TextBox _tbStationaereBehandlungenArztTitel;
		private System.Windows.Forms.Label _ulStationaereBehandlungenArzt;
		private System.Windows.Forms.GroupBox _gbStatBehandlung;
		private System.Windows.Forms.CheckBox _chStatBehandlungUnterschriftDesArztes;
		private System.Windows.Forms.TextBox _tbStationaereBehandlungenTherapie;
		private System.Windows.Forms.TextBox _tbTherapy;
		private System.Windows.Forms.RadioButton _rbTherapyText;
		private System.Windows.Forms.RadioButton _rbTherapyOPS;
		private System.Windows.Forms.Label _lblDiagnosis;
		private System.Windows.Forms.TextBox _tbDiagnosis;
		private System.Windows.Forms.TextBox _tbStationaereBehandlungenDiagnose;
		private System.Windows.Forms.TextBox _tbStationaereBehandlungenICD10;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton _rbDiagnosisICD;
		private System.Windows.Forms.RadioButton _rbDiagnosisText;


		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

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
			this._tbStationaereBehandlungenKlinik = new System.Windows.Forms.TextBox();
			this._bsStationaereBehandlung = new System.Windows.Forms.BindingSource(this.components);
			this._ulStationaereBehandlungenKlinik = new System.Windows.Forms.Label();
			this._tbStationaereBehandlungenOPS2006 = new System.Windows.Forms.TextBox();
			this._btSpeichern = new System.Windows.Forms.Button();
			this._ulStationaereBehandlungenTherapie = new System.Windows.Forms.Label();
			this._ulStationaereBehandlungenArztOut = new Infragistics.Win.Misc.UltraLabel();
			this._ulStationaereBehandlungenKlinikOut = new Infragistics.Win.Misc.UltraLabel();
			this._ulStationaereBehandlungenTherapieOut = new Infragistics.Win.Misc.UltraLabel();
			this._ulStationaereBehandlungenDiagnoseOut = new Infragistics.Win.Misc.UltraLabel();
			this._ulStatBehandlungEntlassung = new Infragistics.Win.Misc.UltraLabel();
			this._ulStationaereBehandlungenDatumOut = new Infragistics.Win.Misc.UltraLabel();
			this._dtpStationaereBehandlungenDatumEntlassung = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumEntlassung = new Infragistics.Win.Misc.UltraLabel();
			this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumAufnahme = new Infragistics.Win.Misc.UltraLabel();
			this._dtpStationaereBehandlungenDatumAufnahme = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this._dtpStationaereBehandlungenDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this._ulStatBehandlungDatum = new Infragistics.Win.Misc.UltraLabel();
			this._tbStationaereBehandlungenArzt = new System.Windows.Forms.TextBox();
			this._ulStatBehandlungAufnahme = new Infragistics.Win.Misc.UltraLabel();
			this._btCancel = new System.Windows.Forms.Button();
			this._tbStationaereBehandlungenArztVorname = new System.Windows.Forms.TextBox();
			this._tbStationaereBehandlungenArztTitel = new System.Windows.Forms.TextBox();
			this._ulStationaereBehandlungenArzt = new System.Windows.Forms.Label();
			this._gbStatBehandlung = new System.Windows.Forms.GroupBox();
			this._rbTherapyText = new System.Windows.Forms.RadioButton();
			this._tbStationaereBehandlungenICD10 = new System.Windows.Forms.TextBox();
			this._lblDiagnosis = new System.Windows.Forms.Label();
			this._tbTherapy = new System.Windows.Forms.TextBox();
			this._tbDiagnosis = new System.Windows.Forms.TextBox();
			this._rbTherapyOPS = new System.Windows.Forms.RadioButton();
			this._tbStationaereBehandlungenTherapie = new System.Windows.Forms.TextBox();
			this._tbStationaereBehandlungenDiagnose = new System.Windows.Forms.TextBox();
			this._chStatBehandlungUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this._rbDiagnosisICD = new System.Windows.Forms.RadioButton();
			this._rbDiagnosisText = new System.Windows.Forms.RadioButton();
			this._pnSummary.SuspendLayout();
			this._pnDetail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._bsStationaereBehandlung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dtpStationaereBehandlungenDatumEntlassung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dtpStationaereBehandlungenDatumAufnahme)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dtpStationaereBehandlungenDate)).BeginInit();
			this._gbStatBehandlung.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pnSummary
			// 
			this._pnSummary.Controls.Add(this._ulStationaereBehandlungenDatumOut);
			this._pnSummary.Controls.Add(this._ulStatBehandlungAufnahme);
			this._pnSummary.Controls.Add(this._ulStationaereBehandlungenArztOut);
			this._pnSummary.Controls.Add(this._ulStationaereBehandlungenKlinikOut);
			this._pnSummary.Controls.Add(this._ulStationaereBehandlungenTherapieOut);
			this._pnSummary.Controls.Add(this._ulStationaereBehandlungenDiagnoseOut);
			this._pnSummary.Controls.Add(this._ulStatBehandlungEntlassung);
			this._pnSummary.Size = new System.Drawing.Size(742, 24);
			// 
			// _pnDetail
			// 
			this._pnDetail.Controls.Add(this._gbStatBehandlung);
			this._pnDetail.Size = new System.Drawing.Size(742, 499);
			// 
			// _tbStationaereBehandlungenKlinik
			// 
			this._tbStationaereBehandlungenKlinik.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "StationaereBehandlungenKlinik", true));
			this._tbStationaereBehandlungenKlinik.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbStationaereBehandlungenKlinik.Location = new System.Drawing.Point(147, 93);
			this._tbStationaereBehandlungenKlinik.MaxLength = 50;
			this._tbStationaereBehandlungenKlinik.Name = "_tbStationaereBehandlungenKlinik";
			this._tbStationaereBehandlungenKlinik.Size = new System.Drawing.Size(557, 24);
			this._tbStationaereBehandlungenKlinik.TabIndex = 3;
			// 
			// _bsStationaereBehandlung
			// 
			this._bsStationaereBehandlung.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.StationaereBehandlung);
			// 
			// _ulStationaereBehandlungenKlinik
			// 
			this._ulStationaereBehandlungenKlinik.AutoSize = true;
			this._ulStationaereBehandlungenKlinik.Location = new System.Drawing.Point(6, 99);
			this._ulStationaereBehandlungenKlinik.Name = "_ulStationaereBehandlungenKlinik";
			this._ulStationaereBehandlungenKlinik.Size = new System.Drawing.Size(32, 13);
			this._ulStationaereBehandlungenKlinik.TabIndex = 12;
			this._ulStationaereBehandlungenKlinik.Text = "Klinik";
			// 
			// _tbStationaereBehandlungenOPS2006
			// 
			this._tbStationaereBehandlungenOPS2006.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "StationaereBehandlungenOPS2006", true));
			this._tbStationaereBehandlungenOPS2006.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbStationaereBehandlungenOPS2006.Location = new System.Drawing.Point(147, 288);
			this._tbStationaereBehandlungenOPS2006.MaxLength = 50;
			this._tbStationaereBehandlungenOPS2006.Name = "_tbStationaereBehandlungenOPS2006";
			this._tbStationaereBehandlungenOPS2006.Size = new System.Drawing.Size(88, 24);
			this._tbStationaereBehandlungenOPS2006.TabIndex = 5;
			this._tbStationaereBehandlungenOPS2006.Leave += new System.EventHandler(this._tbStationaereBehandlungenTherapieKeyIn_Leave);
			// 
			// _btSpeichern
			// 
			this._btSpeichern.Location = new System.Drawing.Point(621, 463);
			this._btSpeichern.Name = "_btSpeichern";
			this._btSpeichern.Size = new System.Drawing.Size(85, 23);
			this._btSpeichern.TabIndex = 10;
			this._btSpeichern.Text = "Speichern";
			this._btSpeichern.UseVisualStyleBackColor = true;
			this._btSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
			// 
			// _ulStationaereBehandlungenTherapie
			// 
			this._ulStationaereBehandlungenTherapie.AutoSize = true;
			this._ulStationaereBehandlungenTherapie.Location = new System.Drawing.Point(6, 271);
			this._ulStationaereBehandlungenTherapie.Name = "_ulStationaereBehandlungenTherapie";
			this._ulStationaereBehandlungenTherapie.Size = new System.Drawing.Size(49, 13);
			this._ulStationaereBehandlungenTherapie.TabIndex = 11;
			this._ulStationaereBehandlungenTherapie.Text = "Therapie";
			// 
			// _ulStationaereBehandlungenArztOut
			// 
			appearance1.TextHAlignAsString = "Left";
			appearance1.TextTrimming = Infragistics.Win.TextTrimming.Word;
			appearance1.TextVAlignAsString = "Middle";
			appearance2.ForeColor = System.Drawing.Color.Blue;
			appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
			appearance2.TextTrimming = Infragistics.Win.TextTrimming.Word;
			appearance2.TextVAlignAsString = "Middle";
			this._ulStationaereBehandlungenArztOut.Appearances.Add(appearance1);
			this._ulStationaereBehandlungenArztOut.Appearances.Add(appearance2);
			this._ulStationaereBehandlungenArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			this._ulStationaereBehandlungenArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this._ulStationaereBehandlungenArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "AuthorLastName", true));
			this._ulStationaereBehandlungenArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
			this._ulStationaereBehandlungenArztOut.Location = new System.Drawing.Point(619, 2);
			this._ulStationaereBehandlungenArztOut.Margin = new System.Windows.Forms.Padding(0);
			this._ulStationaereBehandlungenArztOut.Name = "_ulStationaereBehandlungenArztOut";
			this._ulStationaereBehandlungenArztOut.Size = new System.Drawing.Size(115, 22);
			this._ulStationaereBehandlungenArztOut.TabIndex = 5;
			this._ulStationaereBehandlungenArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._ulStationaereBehandlungenArztOut.WrapText = false;
			// 
			// _ulStationaereBehandlungenKlinikOut
			// 
			appearance3.TextHAlignAsString = "Left";
			appearance3.TextTrimming = Infragistics.Win.TextTrimming.Word;
			appearance3.TextVAlignAsString = "Middle";
			appearance4.ForeColor = System.Drawing.Color.Blue;
			appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
			appearance4.TextTrimming = Infragistics.Win.TextTrimming.Word;
			appearance4.TextVAlignAsString = "Middle";
			this._ulStationaereBehandlungenKlinikOut.Appearances.Add(appearance3);
			this._ulStationaereBehandlungenKlinikOut.Appearances.Add(appearance4);
			this._ulStationaereBehandlungenKlinikOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			this._ulStationaereBehandlungenKlinikOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this._ulStationaereBehandlungenKlinikOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "StationaereBehandlungenKlinik", true));
			this._ulStationaereBehandlungenKlinikOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
			this._ulStationaereBehandlungenKlinikOut.Location = new System.Drawing.Point(233, 2);
			this._ulStationaereBehandlungenKlinikOut.Margin = new System.Windows.Forms.Padding(0);
			this._ulStationaereBehandlungenKlinikOut.Name = "_ulStationaereBehandlungenKlinikOut";
			this._ulStationaereBehandlungenKlinikOut.Size = new System.Drawing.Size(114, 22);
			this._ulStationaereBehandlungenKlinikOut.TabIndex = 4;
			this._ulStationaereBehandlungenKlinikOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._ulStationaereBehandlungenKlinikOut.WrapText = false;
			// 
			// _ulStationaereBehandlungenTherapieOut
			// 
			appearance5.TextHAlignAsString = "Left";
			appearance5.TextTrimming = Infragistics.Win.TextTrimming.Word;
			appearance5.TextVAlignAsString = "Middle";
			appearance6.ForeColor = System.Drawing.Color.Blue;
			appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
			appearance6.TextTrimming = Infragistics.Win.TextTrimming.Word;
			appearance6.TextVAlignAsString = "Middle";
			this._ulStationaereBehandlungenTherapieOut.Appearances.Add(appearance5);
			this._ulStationaereBehandlungenTherapieOut.Appearances.Add(appearance6);
			this._ulStationaereBehandlungenTherapieOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			this._ulStationaereBehandlungenTherapieOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this._ulStationaereBehandlungenTherapieOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "StationaereBehandlungenTherapieFreitext", true));
			this._ulStationaereBehandlungenTherapieOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
			this._ulStationaereBehandlungenTherapieOut.Location = new System.Drawing.Point(482, 2);
			this._ulStationaereBehandlungenTherapieOut.Margin = new System.Windows.Forms.Padding(0);
			this._ulStationaereBehandlungenTherapieOut.Name = "_ulStationaereBehandlungenTherapieOut";
			this._ulStationaereBehandlungenTherapieOut.Size = new System.Drawing.Size(137, 22);
			this._ulStationaereBehandlungenTherapieOut.TabIndex = 3;
			this._ulStationaereBehandlungenTherapieOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._ulStationaereBehandlungenTherapieOut.WrapText = false;
			// 
			// _ulStationaereBehandlungenDiagnoseOut
			// 
			appearance7.TextHAlignAsString = "Left";
			appearance7.TextTrimming = Infragistics.Win.TextTrimming.Word;
			appearance7.TextVAlignAsString = "Middle";
			appearance8.ForeColor = System.Drawing.Color.Blue;
			appearance8.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.Word;
			appearance8.TextVAlignAsString = "Middle";
			this._ulStationaereBehandlungenDiagnoseOut.Appearances.Add(appearance7);
			this._ulStationaereBehandlungenDiagnoseOut.Appearances.Add(appearance8);
			this._ulStationaereBehandlungenDiagnoseOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			this._ulStationaereBehandlungenDiagnoseOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this._ulStationaereBehandlungenDiagnoseOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "StationaereBehandlungenDiagnoseFreitext", true));
			this._ulStationaereBehandlungenDiagnoseOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
			this._ulStationaereBehandlungenDiagnoseOut.Location = new System.Drawing.Point(348, 2);
			this._ulStationaereBehandlungenDiagnoseOut.Margin = new System.Windows.Forms.Padding(0);
			this._ulStationaereBehandlungenDiagnoseOut.Name = "_ulStationaereBehandlungenDiagnoseOut";
			this._ulStationaereBehandlungenDiagnoseOut.Size = new System.Drawing.Size(134, 22);
			this._ulStationaereBehandlungenDiagnoseOut.TabIndex = 2;
			this._ulStationaereBehandlungenDiagnoseOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._ulStationaereBehandlungenDiagnoseOut.WrapText = false;
			// 
			// _ulStatBehandlungEntlassung
			// 
			appearance9.TextHAlignAsString = "Left";
			appearance9.TextTrimming = Infragistics.Win.TextTrimming.Word;
			appearance9.TextVAlignAsString = "Middle";
			appearance10.ForeColor = System.Drawing.Color.Blue;
			appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
			appearance10.TextTrimming = Infragistics.Win.TextTrimming.Word;
			appearance10.TextVAlignAsString = "Middle";
			this._ulStatBehandlungEntlassung.Appearances.Add(appearance9);
			this._ulStatBehandlungEntlassung.Appearances.Add(appearance10);
			this._ulStatBehandlungEntlassung.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			this._ulStatBehandlungEntlassung.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this._ulStatBehandlungEntlassung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "StationaereBehandlungenDatumEntlassung", true));
			this._ulStatBehandlungEntlassung.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
			this._ulStatBehandlungEntlassung.Location = new System.Drawing.Point(152, 2);
			this._ulStatBehandlungEntlassung.Margin = new System.Windows.Forms.Padding(0);
			this._ulStatBehandlungEntlassung.Name = "_ulStatBehandlungEntlassung";
			this._ulStatBehandlungEntlassung.Size = new System.Drawing.Size(81, 22);
			this._ulStatBehandlungEntlassung.TabIndex = 1;
			this._ulStatBehandlungEntlassung.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._ulStatBehandlungEntlassung.WrapText = false;
			// 
			// _ulStationaereBehandlungenDatumOut
			// 
			appearance11.TextHAlignAsString = "Left";
			appearance11.TextTrimming = Infragistics.Win.TextTrimming.Word;
			appearance11.TextVAlignAsString = "Middle";
			appearance12.FontData.UnderlineAsString = "True";
			appearance12.ForeColor = System.Drawing.Color.Blue;
			appearance12.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
			appearance12.TextTrimming = Infragistics.Win.TextTrimming.Word;
			appearance12.TextVAlignAsString = "Middle";
			this._ulStationaereBehandlungenDatumOut.Appearances.Add(appearance11);
			this._ulStationaereBehandlungenDatumOut.Appearances.Add(appearance12);
			this._ulStationaereBehandlungenDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			this._ulStationaereBehandlungenDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this._ulStationaereBehandlungenDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "Date", true));
			this._ulStationaereBehandlungenDatumOut.Location = new System.Drawing.Point(7, 2);
			this._ulStationaereBehandlungenDatumOut.Margin = new System.Windows.Forms.Padding(0);
			this._ulStationaereBehandlungenDatumOut.Name = "_ulStationaereBehandlungenDatumOut";
			this._ulStationaereBehandlungenDatumOut.Size = new System.Drawing.Size(73, 22);
			this._ulStationaereBehandlungenDatumOut.TabIndex = 0;
			this._ulStationaereBehandlungenDatumOut.Text = "Neu";
			this._ulStationaereBehandlungenDatumOut.WrapText = false;
			this._ulStationaereBehandlungenDatumOut.Click += new System.EventHandler(this._tbStationaereBehandlungenDatum_Click);
			// 
			// _dtpStationaereBehandlungenDatumEntlassung
			// 
			this._dtpStationaereBehandlungenDatumEntlassung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "StationaereBehandlungenDatumEntlassung", true));
			this._dtpStationaereBehandlungenDatumEntlassung.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this._dtpStationaereBehandlungenDatumEntlassung.Location = new System.Drawing.Point(147, 67);
			this._dtpStationaereBehandlungenDatumEntlassung.Name = "_dtpStationaereBehandlungenDatumEntlassung";
			this._dtpStationaereBehandlungenDatumEntlassung.Size = new System.Drawing.Size(86, 21);
			this._dtpStationaereBehandlungenDatumEntlassung.TabIndex = 2;
			this._dtpStationaereBehandlungenDatumEntlassung.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// _ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumEntlassung
			// 
			this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumEntlassung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumEntlassung.Location = new System.Drawing.Point(6, 71);
			this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumEntlassung.Name = "_ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumEntlassung";
			this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumEntlassung.Size = new System.Drawing.Size(130, 13);
			this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumEntlassung.TabIndex = 14;
			this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumEntlassung.Text = "Datum Entlassung";
			// 
			// _ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumAufnahme
			// 
			this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumAufnahme.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumAufnahme.Location = new System.Drawing.Point(6, 45);
			this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumAufnahme.Name = "_ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumAufnahme";
			this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumAufnahme.Size = new System.Drawing.Size(130, 13);
			this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumAufnahme.TabIndex = 13;
			this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumAufnahme.Text = "Datum Aufnahme";
			// 
			// _dtpStationaereBehandlungenDatumAufnahme
			// 
			this._dtpStationaereBehandlungenDatumAufnahme.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "StationaereBehandlungenDatumAufnahme", true));
			this._dtpStationaereBehandlungenDatumAufnahme.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this._dtpStationaereBehandlungenDatumAufnahme.Location = new System.Drawing.Point(147, 41);
			this._dtpStationaereBehandlungenDatumAufnahme.Name = "_dtpStationaereBehandlungenDatumAufnahme";
			this._dtpStationaereBehandlungenDatumAufnahme.Size = new System.Drawing.Size(86, 21);
			this._dtpStationaereBehandlungenDatumAufnahme.TabIndex = 1;
			this._dtpStationaereBehandlungenDatumAufnahme.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			// 
			// _dtpStationaereBehandlungenDate
			// 
			this._dtpStationaereBehandlungenDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "Date", true));
			this._dtpStationaereBehandlungenDate.Location = new System.Drawing.Point(147, 16);
			this._dtpStationaereBehandlungenDate.Name = "_dtpStationaereBehandlungenDate";
			this._dtpStationaereBehandlungenDate.Size = new System.Drawing.Size(86, 21);
			this._dtpStationaereBehandlungenDate.TabIndex = 0;
			// 
			// _ulStatBehandlungDatum
			// 
			this._ulStatBehandlungDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._ulStatBehandlungDatum.Location = new System.Drawing.Point(6, 20);
			this._ulStatBehandlungDatum.Name = "_ulStatBehandlungDatum";
			this._ulStatBehandlungDatum.Size = new System.Drawing.Size(137, 13);
			this._ulStatBehandlungDatum.TabIndex = 11;
			this._ulStatBehandlungDatum.Text = "Datum der Untersuchung";
			// 
			// _tbStationaereBehandlungenArzt
			// 
			this._tbStationaereBehandlungenArzt.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbStationaereBehandlungenArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "AuthorLastName", true));
			this._tbStationaereBehandlungenArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbStationaereBehandlungenArzt.Location = new System.Drawing.Point(483, 434);
			this._tbStationaereBehandlungenArzt.MaxLength = 35;
			this._tbStationaereBehandlungenArzt.Name = "_tbStationaereBehandlungenArzt";
			this._tbStationaereBehandlungenArzt.ReadOnly = true;
			this._tbStationaereBehandlungenArzt.Size = new System.Drawing.Size(221, 20);
			this._tbStationaereBehandlungenArzt.TabIndex = 11;
			this._tbStationaereBehandlungenArzt.Tag = "Integer";
			// 
			// _ulStatBehandlungAufnahme
			// 
			appearance13.TextHAlignAsString = "Left";
			appearance13.TextTrimming = Infragistics.Win.TextTrimming.Word;
			appearance13.TextVAlignAsString = "Middle";
			appearance14.ForeColor = System.Drawing.Color.Blue;
			appearance14.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
			appearance14.TextTrimming = Infragistics.Win.TextTrimming.Word;
			appearance14.TextVAlignAsString = "Middle";
			this._ulStatBehandlungAufnahme.Appearances.Add(appearance13);
			this._ulStatBehandlungAufnahme.Appearances.Add(appearance14);
			this._ulStatBehandlungAufnahme.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			this._ulStatBehandlungAufnahme.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this._ulStatBehandlungAufnahme.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "StationaereBehandlungenDatumAufnahme", true));
			this._ulStatBehandlungAufnahme.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
			this._ulStatBehandlungAufnahme.Location = new System.Drawing.Point(80, 2);
			this._ulStatBehandlungAufnahme.Margin = new System.Windows.Forms.Padding(0);
			this._ulStatBehandlungAufnahme.Name = "_ulStatBehandlungAufnahme";
			this._ulStatBehandlungAufnahme.Size = new System.Drawing.Size(72, 22);
			this._ulStatBehandlungAufnahme.TabIndex = 6;
			this._ulStatBehandlungAufnahme.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this._ulStatBehandlungAufnahme.WrapText = false;
			// 
			// _btCancel
			// 
			this._btCancel.Location = new System.Drawing.Point(483, 463);
			this._btCancel.Name = "_btCancel";
			this._btCancel.Size = new System.Drawing.Size(85, 23);
			this._btCancel.TabIndex = 11;
			this._btCancel.Text = "Abbruch";
			this._btCancel.UseVisualStyleBackColor = true;
			this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
			// 
			// _tbStationaereBehandlungenArztVorname
			// 
			this._tbStationaereBehandlungenArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbStationaereBehandlungenArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "AuthorFirstName", true));
			this._tbStationaereBehandlungenArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbStationaereBehandlungenArztVorname.Location = new System.Drawing.Point(243, 434);
			this._tbStationaereBehandlungenArztVorname.MaxLength = 35;
			this._tbStationaereBehandlungenArztVorname.Name = "_tbStationaereBehandlungenArztVorname";
			this._tbStationaereBehandlungenArztVorname.ReadOnly = true;
			this._tbStationaereBehandlungenArztVorname.Size = new System.Drawing.Size(232, 20);
			this._tbStationaereBehandlungenArztVorname.TabIndex = 10;
			this._tbStationaereBehandlungenArztVorname.Tag = "Integer";
			// 
			// _tbStationaereBehandlungenArztTitel
			// 
			this._tbStationaereBehandlungenArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbStationaereBehandlungenArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "AuthorTitle", true));
			this._tbStationaereBehandlungenArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbStationaereBehandlungenArztTitel.Location = new System.Drawing.Point(147, 434);
			this._tbStationaereBehandlungenArztTitel.MaxLength = 15;
			this._tbStationaereBehandlungenArztTitel.Name = "_tbStationaereBehandlungenArztTitel";
			this._tbStationaereBehandlungenArztTitel.ReadOnly = true;
			this._tbStationaereBehandlungenArztTitel.Size = new System.Drawing.Size(88, 20);
			this._tbStationaereBehandlungenArztTitel.TabIndex = 9;
			this._tbStationaereBehandlungenArztTitel.Tag = "Integer";
			// 
			// _ulStationaereBehandlungenArzt
			// 
			this._ulStationaereBehandlungenArzt.AutoSize = true;
			this._ulStationaereBehandlungenArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulStationaereBehandlungenArzt.Location = new System.Drawing.Point(6, 439);
			this._ulStationaereBehandlungenArzt.Name = "_ulStationaereBehandlungenArzt";
			this._ulStationaereBehandlungenArzt.Size = new System.Drawing.Size(139, 13);
			this._ulStationaereBehandlungenArzt.TabIndex = 20;
			this._ulStationaereBehandlungenArzt.Text = "Arzt  (Titel, Vorname, Name)";
			// 
			// _gbStatBehandlung
			// 
			this._gbStatBehandlung.Controls.Add(this._rbTherapyText);
			this._gbStatBehandlung.Controls.Add(this._tbStationaereBehandlungenICD10);
			this._gbStatBehandlung.Controls.Add(this._lblDiagnosis);
			this._gbStatBehandlung.Controls.Add(this._tbTherapy);
			this._gbStatBehandlung.Controls.Add(this._tbDiagnosis);
			this._gbStatBehandlung.Controls.Add(this._rbTherapyOPS);
			this._gbStatBehandlung.Controls.Add(this._tbStationaereBehandlungenTherapie);
			this._gbStatBehandlung.Controls.Add(this._tbStationaereBehandlungenDiagnose);
			this._gbStatBehandlung.Controls.Add(this._chStatBehandlungUnterschriftDesArztes);
			this._gbStatBehandlung.Controls.Add(this._ulStatBehandlungDatum);
			this._gbStatBehandlung.Controls.Add(this._ulStationaereBehandlungenArzt);
			this._gbStatBehandlung.Controls.Add(this._tbStationaereBehandlungenArztVorname);
			this._gbStatBehandlung.Controls.Add(this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumAufnahme);
			this._gbStatBehandlung.Controls.Add(this._dtpStationaereBehandlungenDate);
			this._gbStatBehandlung.Controls.Add(this._ulStationaereBehandlungenDatumEntlassungreBehandlungenDatumEntlassung);
			this._gbStatBehandlung.Controls.Add(this._tbStationaereBehandlungenArztTitel);
			this._gbStatBehandlung.Controls.Add(this._ulStationaereBehandlungenTherapie);
			this._gbStatBehandlung.Controls.Add(this._ulStationaereBehandlungenKlinik);
			this._gbStatBehandlung.Controls.Add(this._tbStationaereBehandlungenOPS2006);
			this._gbStatBehandlung.Controls.Add(this._tbStationaereBehandlungenArzt);
			this._gbStatBehandlung.Controls.Add(this._tbStationaereBehandlungenKlinik);
			this._gbStatBehandlung.Controls.Add(this._dtpStationaereBehandlungenDatumAufnahme);
			this._gbStatBehandlung.Controls.Add(this._btSpeichern);
			this._gbStatBehandlung.Controls.Add(this._dtpStationaereBehandlungenDatumEntlassung);
			this._gbStatBehandlung.Controls.Add(this._btCancel);
			this._gbStatBehandlung.Controls.Add(this.panel1);
			this._gbStatBehandlung.Location = new System.Drawing.Point(3, 0);
			this._gbStatBehandlung.Name = "_gbStatBehandlung";
			this._gbStatBehandlung.Size = new System.Drawing.Size(731, 496);
			this._gbStatBehandlung.TabIndex = 21;
			this._gbStatBehandlung.TabStop = false;
			// 
			// _rbTherapyText
			// 
			this._rbTherapyText.AutoSize = true;
			this._rbTherapyText.Location = new System.Drawing.Point(147, 316);
			this._rbTherapyText.Name = "_rbTherapyText";
			this._rbTherapyText.Size = new System.Drawing.Size(102, 17);
			this._rbTherapyText.TabIndex = 6;
			this._rbTherapyText.TabStop = true;
			this._rbTherapyText.Text = "Freitextschlüssel";
			this._rbTherapyText.UseVisualStyleBackColor = true;
			this._rbTherapyText.Click += new System.EventHandler(this._rbTherapyText_Click);
			// 
			// _tbStationaereBehandlungenICD10
			// 
			this._tbStationaereBehandlungenICD10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "StationaereBehandlungenICD10", true));
			this._tbStationaereBehandlungenICD10.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbStationaereBehandlungenICD10.Location = new System.Drawing.Point(147, 148);
			this._tbStationaereBehandlungenICD10.MaxLength = 50;
			this._tbStationaereBehandlungenICD10.Name = "_tbStationaereBehandlungenICD10";
			this._tbStationaereBehandlungenICD10.Size = new System.Drawing.Size(88, 24);
			this._tbStationaereBehandlungenICD10.TabIndex = 2;
			this._tbStationaereBehandlungenICD10.Leave += new System.EventHandler(this._tbStationaereBehandlungenICD10In_Leave);
			// 
			// _lblDiagnosis
			// 
			this._lblDiagnosis.AutoSize = true;
			this._lblDiagnosis.Location = new System.Drawing.Point(6, 133);
			this._lblDiagnosis.Name = "_lblDiagnosis";
			this._lblDiagnosis.Size = new System.Drawing.Size(52, 13);
			this._lblDiagnosis.TabIndex = 31;
			this._lblDiagnosis.Text = "Diagnose";
			// 
			// _tbTherapy
			// 
			this._tbTherapy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "StationaereBehandlungenTherapieFreitext", true));
			this._tbTherapy.Location = new System.Drawing.Point(147, 335);
			this._tbTherapy.MaxLength = 200;
			this._tbTherapy.Multiline = true;
			this._tbTherapy.Name = "_tbTherapy";
			this._tbTherapy.Size = new System.Drawing.Size(557, 59);
			this._tbTherapy.TabIndex = 7;
			// 
			// _tbDiagnosis
			// 
			this._tbDiagnosis.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "StationaereBehandlungenDiagnoseFreitext", true));
			this._tbDiagnosis.Location = new System.Drawing.Point(147, 195);
			this._tbDiagnosis.MaxLength = 200;
			this._tbDiagnosis.Multiline = true;
			this._tbDiagnosis.Name = "_tbDiagnosis";
			this._tbDiagnosis.Size = new System.Drawing.Size(557, 60);
			this._tbDiagnosis.TabIndex = 4;
			// 
			// _rbTherapyOPS
			// 
			this._rbTherapyOPS.AutoSize = true;
			this._rbTherapyOPS.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this._bsStationaereBehandlung, "StationaereBehandlungenTherapieByCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._rbTherapyOPS.Location = new System.Drawing.Point(147, 269);
			this._rbTherapyOPS.Name = "_rbTherapyOPS";
			this._rbTherapyOPS.Size = new System.Drawing.Size(105, 17);
			this._rbTherapyOPS.TabIndex = 4;
			this._rbTherapyOPS.TabStop = true;
			this._rbTherapyOPS.Text = "(OPS2006 Code)";
			this._rbTherapyOPS.UseVisualStyleBackColor = true;
			this._rbTherapyOPS.Click += new System.EventHandler(this._rbTherapyOPS_Click);
			// 
			// _tbStationaereBehandlungenTherapie
			// 
			this._tbStationaereBehandlungenTherapie.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbStationaereBehandlungenTherapie.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "StationaereBehandlungenTherapie", true));
			this._tbStationaereBehandlungenTherapie.Enabled = false;
			this._tbStationaereBehandlungenTherapie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbStationaereBehandlungenTherapie.Location = new System.Drawing.Point(243, 288);
			this._tbStationaereBehandlungenTherapie.MaxLength = 255;
			this._tbStationaereBehandlungenTherapie.Name = "_tbStationaereBehandlungenTherapie";
			this._tbStationaereBehandlungenTherapie.ReadOnly = true;
			this._tbStationaereBehandlungenTherapie.Size = new System.Drawing.Size(461, 20);
			this._tbStationaereBehandlungenTherapie.TabIndex = 22;
			// 
			// _tbStationaereBehandlungenDiagnose
			// 
			this._tbStationaereBehandlungenDiagnose.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbStationaereBehandlungenDiagnose.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsStationaereBehandlung, "StationaereBehandlungenDiagnose", true));
			this._tbStationaereBehandlungenDiagnose.Enabled = false;
			this._tbStationaereBehandlungenDiagnose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbStationaereBehandlungenDiagnose.Location = new System.Drawing.Point(243, 148);
			this._tbStationaereBehandlungenDiagnose.MaxLength = 255;
			this._tbStationaereBehandlungenDiagnose.Name = "_tbStationaereBehandlungenDiagnose";
			this._tbStationaereBehandlungenDiagnose.ReadOnly = true;
			this._tbStationaereBehandlungenDiagnose.Size = new System.Drawing.Size(461, 20);
			this._tbStationaereBehandlungenDiagnose.TabIndex = 21;
			// 
			// _chStatBehandlungUnterschriftDesArztes
			// 
			this._chStatBehandlungUnterschriftDesArztes.AutoSize = true;
			this._chStatBehandlungUnterschriftDesArztes.Location = new System.Drawing.Point(9, 409);
			this._chStatBehandlungUnterschriftDesArztes.Name = "_chStatBehandlungUnterschriftDesArztes";
			this._chStatBehandlungUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
			this._chStatBehandlungUnterschriftDesArztes.TabIndex = 8;
			this._chStatBehandlungUnterschriftDesArztes.Text = "Unterschrift des Arztes";
			this._chStatBehandlungUnterschriftDesArztes.UseVisualStyleBackColor = true;
			this._chStatBehandlungUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this._rbDiagnosisICD);
			this.panel1.Controls.Add(this._rbDiagnosisText);
			this.panel1.Location = new System.Drawing.Point(135, 120);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(577, 143);
			this.panel1.TabIndex = 32;
			// 
			// _rbDiagnosisICD
			// 
			this._rbDiagnosisICD.AutoSize = true;
			this._rbDiagnosisICD.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this._bsStationaereBehandlung, "StationaereBehandlungenDiagnoseByCode", true));
			this._rbDiagnosisICD.Location = new System.Drawing.Point(12, 9);
			this._rbDiagnosisICD.Name = "_rbDiagnosisICD";
			this._rbDiagnosisICD.Size = new System.Drawing.Size(89, 17);
			this._rbDiagnosisICD.TabIndex = 1;
			this._rbDiagnosisICD.TabStop = true;
			this._rbDiagnosisICD.Text = "(ICD10 Code)";
			this._rbDiagnosisICD.UseVisualStyleBackColor = true;
			this._rbDiagnosisICD.Click += new System.EventHandler(this._rbDiagnosisICD_Click);
			// 
			// _rbDiagnosisText
			// 
			this._rbDiagnosisText.AutoSize = true;
			this._rbDiagnosisText.Location = new System.Drawing.Point(12, 56);
			this._rbDiagnosisText.Name = "_rbDiagnosisText";
			this._rbDiagnosisText.Size = new System.Drawing.Size(102, 17);
			this._rbDiagnosisText.TabIndex = 3;
			this._rbDiagnosisText.TabStop = true;
			this._rbDiagnosisText.Text = "Freitextdiagnose";
			this._rbDiagnosisText.UseVisualStyleBackColor = true;
			this._rbDiagnosisText.Click += new System.EventHandler(this._rbDiagnosisText_Click);
			// 
			// StatBehandlungRowUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "StatBehandlungRowUC";
			this.Size = new System.Drawing.Size(742, 526);
			this._pnSummary.ResumeLayout(false);
			this._pnDetail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._bsStationaereBehandlung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dtpStationaereBehandlungenDatumEntlassung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dtpStationaereBehandlungenDatumAufnahme)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dtpStationaereBehandlungenDate)).EndInit();
			this._gbStatBehandlung.ResumeLayout(false);
			this._gbStatBehandlung.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
