namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	public partial class EpikriseNachuntersuchungUC
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label _ulGynBefundNormal;
		private System.Windows.Forms.CheckBox _chZweituntersuchungGynBefundUnauffaellig;
		private System.Windows.Forms.Label _ulMutterHatAbgestillt;
		private System.Windows.Forms.Label _ulZweiuntersuchungBesonderheiten;
		private System.Windows.Forms.TextBox _tbZweituntersuchungHb;
		private System.Windows.Forms.Label _ulHbGDl;
		private System.Windows.Forms.TextBox _tbZweituntersuchungTherapieOps;
		private System.Windows.Forms.TextBox _tbZweituntersuchungBlutdruckDiastolisch;
		private System.Windows.Forms.Label _ulRrBlutdruckDiastolisch;
		private System.Windows.Forms.TextBox _tbZweituntersuchungBlutdruckSystolisch;
		private System.Windows.Forms.Label _ulRrBlutdruckSystolisch;
		private System.Windows.Forms.Label _ulMutterStillt;
		private System.Windows.Forms.Label _ulMutterHatNichtGestillt;
		private System.Windows.Forms.Label _ulVaginalabstrichUnauffaellig;
		private System.Windows.Forms.CheckBox _cbZweituntersuchungVaginalabstrichUnauffaellig;
		private System.Windows.Forms.Label _ulUrinZucker;
		private System.Windows.Forms.Label _ulUrinEiweiss;
		private System.Windows.Forms.Label _ulEntlassungsdiagnosen;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpZweituntersuchungDate;
		internal System.Windows.Forms.TextBox _tbZweituntersuchungArzt;
		internal System.Windows.Forms.Label _ulBesonderheitenArzt;
		private System.Windows.Forms.Label _ulDatum;
		private System.Windows.Forms.Label _ulTherapieOPS;
		private System.Windows.Forms.TextBox _tbZweituntersuchungEntlassungsdiagnosen;
		private System.Windows.Forms.TextBox _tbZweituntersuchungTherapieText;
		private System.Windows.Forms.TextBox _tbZweituntersuchungBesonderheiten;
		internal System.Windows.Forms.BindingSource _bsZweiteUntersuchungMutter;
		internal System.Windows.Forms.BindingSource _bsZweiteUntersuchungKind;
		internal UntersuchungsstatusUC untersuchungsstatusUC1;
		internal System.Windows.Forms.TextBox _tbZweituntersuchungArztVorname;
		internal System.Windows.Forms.TextBox _tbZweituntersuchungArztTitel;
		private System.Windows.Forms.Panel _pnlMutterStillt;
		private System.Windows.Forms.RadioButton _rbMutterHatAbgestillt;
		private System.Windows.Forms.RadioButton _rbMutterHatNichtGestillt;
		private System.Windows.Forms.RadioButton _rbMutterStillt;
		internal System.Windows.Forms.CheckBox _cbUnterschriftDesArztes;
		private System.Windows.Forms.CheckBox _cbZweituntersuchungSediment;
		private System.Windows.Forms.Label _ulZweituntersuchungSediment;
		private System.Windows.Forms.Panel _pnlMutterHatNichtGestillt;
		private System.Windows.Forms.Panel _pnlMutterHatAbgestillt;
		private System.Windows.Forms.ComboBox _cbZucker;
		private System.Windows.Forms.ComboBox _cbEiweiss;
		private System.Windows.Forms.RadioButton _rbTherapyOPS;
		private System.Windows.Forms.TextBox _tbTherapie;
		private System.Windows.Forms.RadioButton _rbTherapyText;
		private System.Windows.Forms.Panel _pnlOPS;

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
			this._ulGynBefundNormal = new System.Windows.Forms.Label();
			this._chZweituntersuchungGynBefundUnauffaellig = new System.Windows.Forms.CheckBox();
			this._bsZweiteUntersuchungMutter = new System.Windows.Forms.BindingSource(this.components);
			this._ulMutterHatAbgestillt = new System.Windows.Forms.Label();
			this._ulZweiuntersuchungBesonderheiten = new System.Windows.Forms.Label();
			this._tbZweituntersuchungHb = new System.Windows.Forms.TextBox();
			this._ulHbGDl = new System.Windows.Forms.Label();
			this._tbZweituntersuchungTherapieOps = new System.Windows.Forms.TextBox();
			this._tbZweituntersuchungBlutdruckDiastolisch = new System.Windows.Forms.TextBox();
			this._ulRrBlutdruckDiastolisch = new System.Windows.Forms.Label();
			this._tbZweituntersuchungBlutdruckSystolisch = new System.Windows.Forms.TextBox();
			this._ulRrBlutdruckSystolisch = new System.Windows.Forms.Label();
			this._ulMutterStillt = new System.Windows.Forms.Label();
			this._ulMutterHatNichtGestillt = new System.Windows.Forms.Label();
			this._ulTherapieOPS = new System.Windows.Forms.Label();
			this._dtpZweituntersuchungDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this._tbZweituntersuchungArzt = new System.Windows.Forms.TextBox();
			this._ulBesonderheitenArzt = new System.Windows.Forms.Label();
			this._ulDatum = new System.Windows.Forms.Label();
			this._ulUrinEiweiss = new System.Windows.Forms.Label();
			this._ulUrinZucker = new System.Windows.Forms.Label();
			this._ulEntlassungsdiagnosen = new System.Windows.Forms.Label();
			this._ulVaginalabstrichUnauffaellig = new System.Windows.Forms.Label();
			this._cbZweituntersuchungVaginalabstrichUnauffaellig = new System.Windows.Forms.CheckBox();
			this._tbZweituntersuchungEntlassungsdiagnosen = new System.Windows.Forms.TextBox();
			this._tbZweituntersuchungTherapieText = new System.Windows.Forms.TextBox();
			this._tbZweituntersuchungBesonderheiten = new System.Windows.Forms.TextBox();
			this.untersuchungsstatusUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UntersuchungsstatusUC();
			this._tbZweituntersuchungArztVorname = new System.Windows.Forms.TextBox();
			this._tbZweituntersuchungArztTitel = new System.Windows.Forms.TextBox();
			this._pnlMutterStillt = new System.Windows.Forms.Panel();
			this._rbMutterStillt = new System.Windows.Forms.RadioButton();
			this._rbMutterHatAbgestillt = new System.Windows.Forms.RadioButton();
			this._rbMutterHatNichtGestillt = new System.Windows.Forms.RadioButton();
			this._cbUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
			this._cbZweituntersuchungSediment = new System.Windows.Forms.CheckBox();
			this._ulZweituntersuchungSediment = new System.Windows.Forms.Label();
			this._bsZweiteUntersuchungKind = new System.Windows.Forms.BindingSource(this.components);
			this._pnlMutterHatNichtGestillt = new System.Windows.Forms.Panel();
			this._pnlMutterHatAbgestillt = new System.Windows.Forms.Panel();
			this._cbZucker = new System.Windows.Forms.ComboBox();
			this._cbEiweiss = new System.Windows.Forms.ComboBox();
			this._rbTherapyOPS = new System.Windows.Forms.RadioButton();
			this._tbTherapie = new System.Windows.Forms.TextBox();
			this._rbTherapyText = new System.Windows.Forms.RadioButton();
			this._pnlOPS = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this._bsZweiteUntersuchungMutter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dtpZweituntersuchungDate)).BeginInit();
			this._pnlMutterStillt.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._bsZweiteUntersuchungKind)).BeginInit();
			this._pnlMutterHatNichtGestillt.SuspendLayout();
			this._pnlMutterHatAbgestillt.SuspendLayout();
			this._pnlOPS.SuspendLayout();
			this.SuspendLayout();
			// 
			// _ulGynBefundNormal
			// 
			this._ulGynBefundNormal.AutoSize = true;
			this._ulGynBefundNormal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulGynBefundNormal.Location = new System.Drawing.Point(10, 99);
			this._ulGynBefundNormal.Name = "_ulGynBefundNormal";
			this._ulGynBefundNormal.Size = new System.Drawing.Size(117, 13);
			this._ulGynBefundNormal.TabIndex = 1;
			this._ulGynBefundNormal.Text = "Gyn. Befund unauffällig";
			// 
			// _chZweituntersuchungGynBefundUnauffaellig
			// 
			this._chZweituntersuchungGynBefundUnauffaellig.AutoSize = true;
			this._chZweituntersuchungGynBefundUnauffaellig.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsZweiteUntersuchungMutter, "ZweituntersuchungGynBefundUnauffaellig", true));
			this._chZweituntersuchungGynBefundUnauffaellig.Location = new System.Drawing.Point(150, 100);
			this._chZweituntersuchungGynBefundUnauffaellig.Name = "_chZweituntersuchungGynBefundUnauffaellig";
			this._chZweituntersuchungGynBefundUnauffaellig.Size = new System.Drawing.Size(15, 14);
			this._chZweituntersuchungGynBefundUnauffaellig.TabIndex = 1;
			this._chZweituntersuchungGynBefundUnauffaellig.UseVisualStyleBackColor = true;
			// 
			// _bsZweiteUntersuchungMutter
			// 
			this._bsZweiteUntersuchungMutter.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseZweiteUntersuchungMutter);
			// 
			// _ulMutterHatAbgestillt
			// 
			this._ulMutterHatAbgestillt.AutoSize = true;
			this._ulMutterHatAbgestillt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulMutterHatAbgestillt.Location = new System.Drawing.Point(498, 155);
			this._ulMutterHatAbgestillt.Name = "_ulMutterHatAbgestillt";
			this._ulMutterHatAbgestillt.Size = new System.Drawing.Size(99, 13);
			this._ulMutterHatAbgestillt.TabIndex = 14;
			this._ulMutterHatAbgestillt.Text = "Mutter hat abgestillt";
			// 
			// _ulZweiuntersuchungBesonderheiten
			// 
			this._ulZweiuntersuchungBesonderheiten.AutoSize = true;
			this._ulZweiuntersuchungBesonderheiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulZweiuntersuchungBesonderheiten.Location = new System.Drawing.Point(10, 370);
			this._ulZweiuntersuchungBesonderheiten.Name = "_ulZweiuntersuchungBesonderheiten";
			this._ulZweiuntersuchungBesonderheiten.Size = new System.Drawing.Size(81, 13);
			this._ulZweiuntersuchungBesonderheiten.TabIndex = 8;
			this._ulZweiuntersuchungBesonderheiten.Text = "Besonderheiten";
			// 
			// _tbZweituntersuchungHb
			// 
			this._tbZweituntersuchungHb.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsZweiteUntersuchungMutter, "ZweituntersuchungHb", true));
			this._tbZweituntersuchungHb.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbZweituntersuchungHb.Location = new System.Drawing.Point(150, 122);
			this._tbZweituntersuchungHb.MaxLength = 4;
			this._tbZweituntersuchungHb.Name = "_tbZweituntersuchungHb";
			this._tbZweituntersuchungHb.Size = new System.Drawing.Size(44, 24);
			this._tbZweituntersuchungHb.TabIndex = 2;
			this._tbZweituntersuchungHb.Tag = "Integer";
			// 
			// _ulHbGDl
			// 
			this._ulHbGDl.AutoSize = true;
			this._ulHbGDl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulHbGDl.Location = new System.Drawing.Point(10, 125);
			this._ulHbGDl.Name = "_ulHbGDl";
			this._ulHbGDl.Size = new System.Drawing.Size(52, 13);
			this._ulHbGDl.TabIndex = 2;
			this._ulHbGDl.Text = "Hb  (g/dl)";
			// 
			// _tbZweituntersuchungTherapieOps
			// 
			this._tbZweituntersuchungTherapieOps.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsZweiteUntersuchungMutter, "ZweituntersuchungTherapieOps", true));
			this._tbZweituntersuchungTherapieOps.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbZweituntersuchungTherapieOps.Location = new System.Drawing.Point(4, 26);
			this._tbZweituntersuchungTherapieOps.Name = "_tbZweituntersuchungTherapieOps";
			this._tbZweituntersuchungTherapieOps.Size = new System.Drawing.Size(80, 24);
			this._tbZweituntersuchungTherapieOps.TabIndex = 2;
			this._tbZweituntersuchungTherapieOps.Tag = "Integer";
			this._tbZweituntersuchungTherapieOps.Leave += new System.EventHandler(this._tbZweituntersuchungTherapieOps_Leave);
			// 
			// _tbZweituntersuchungBlutdruckDiastolisch
			// 
			this._tbZweituntersuchungBlutdruckDiastolisch.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsZweiteUntersuchungMutter, "ZweituntersuchungBlutdruckDiastolisch", true));
			this._tbZweituntersuchungBlutdruckDiastolisch.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbZweituntersuchungBlutdruckDiastolisch.Location = new System.Drawing.Point(150, 178);
			this._tbZweituntersuchungBlutdruckDiastolisch.MaxLength = 3;
			this._tbZweituntersuchungBlutdruckDiastolisch.Name = "_tbZweituntersuchungBlutdruckDiastolisch";
			this._tbZweituntersuchungBlutdruckDiastolisch.Size = new System.Drawing.Size(40, 24);
			this._tbZweituntersuchungBlutdruckDiastolisch.TabIndex = 4;
			this._tbZweituntersuchungBlutdruckDiastolisch.Tag = "Integer";
			// 
			// _ulRrBlutdruckDiastolisch
			// 
			this._ulRrBlutdruckDiastolisch.AutoSize = true;
			this._ulRrBlutdruckDiastolisch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulRrBlutdruckDiastolisch.Location = new System.Drawing.Point(10, 183);
			this._ulRrBlutdruckDiastolisch.Name = "_ulRrBlutdruckDiastolisch";
			this._ulRrBlutdruckDiastolisch.Size = new System.Drawing.Size(82, 13);
			this._ulRrBlutdruckDiastolisch.TabIndex = 4;
			this._ulRrBlutdruckDiastolisch.Text = "RR dia. (mmHg)";
			// 
			// _tbZweituntersuchungBlutdruckSystolisch
			// 
			this._tbZweituntersuchungBlutdruckSystolisch.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsZweiteUntersuchungMutter, "ZweituntersuchungBlutdruckSystolisch", true));
			this._tbZweituntersuchungBlutdruckSystolisch.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbZweituntersuchungBlutdruckSystolisch.Location = new System.Drawing.Point(150, 150);
			this._tbZweituntersuchungBlutdruckSystolisch.MaxLength = 3;
			this._tbZweituntersuchungBlutdruckSystolisch.Name = "_tbZweituntersuchungBlutdruckSystolisch";
			this._tbZweituntersuchungBlutdruckSystolisch.Size = new System.Drawing.Size(40, 24);
			this._tbZweituntersuchungBlutdruckSystolisch.TabIndex = 3;
			this._tbZweituntersuchungBlutdruckSystolisch.Tag = "Integer";
			// 
			// _ulRrBlutdruckSystolisch
			// 
			this._ulRrBlutdruckSystolisch.AutoSize = true;
			this._ulRrBlutdruckSystolisch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulRrBlutdruckSystolisch.Location = new System.Drawing.Point(10, 155);
			this._ulRrBlutdruckSystolisch.Name = "_ulRrBlutdruckSystolisch";
			this._ulRrBlutdruckSystolisch.Size = new System.Drawing.Size(83, 13);
			this._ulRrBlutdruckSystolisch.TabIndex = 3;
			this._ulRrBlutdruckSystolisch.Text = "RR sys. (mmHg)";
			// 
			// _ulMutterStillt
			// 
			this._ulMutterStillt.AutoSize = true;
			this._ulMutterStillt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulMutterStillt.Location = new System.Drawing.Point(498, 98);
			this._ulMutterStillt.Name = "_ulMutterStillt";
			this._ulMutterStillt.Size = new System.Drawing.Size(57, 13);
			this._ulMutterStillt.TabIndex = 12;
			this._ulMutterStillt.Text = "Mutter stillt";
			// 
			// _ulMutterHatNichtGestillt
			// 
			this._ulMutterHatNichtGestillt.AutoSize = true;
			this._ulMutterHatNichtGestillt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulMutterHatNichtGestillt.Location = new System.Drawing.Point(498, 125);
			this._ulMutterHatNichtGestillt.Name = "_ulMutterHatNichtGestillt";
			this._ulMutterHatNichtGestillt.Size = new System.Drawing.Size(113, 13);
			this._ulMutterHatNichtGestillt.TabIndex = 13;
			this._ulMutterHatNichtGestillt.Text = "Mutter hat nicht gestillt";
			// 
			// _ulTherapieOPS
			// 
			this._ulTherapieOPS.AutoSize = true;
			this._ulTherapieOPS.Location = new System.Drawing.Point(10, 245);
			this._ulTherapieOPS.Name = "_ulTherapieOPS";
			this._ulTherapieOPS.Size = new System.Drawing.Size(49, 13);
			this._ulTherapieOPS.TabIndex = 15;
			this._ulTherapieOPS.Text = "Therapie";
			// 
			// _dtpZweituntersuchungDate
			// 
			this._dtpZweituntersuchungDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsZweiteUntersuchungMutter, "Date", true));
			this._dtpZweituntersuchungDate.Location = new System.Drawing.Point(150, 71);
			this._dtpZweituntersuchungDate.Name = "_dtpZweituntersuchungDate";
			this._dtpZweituntersuchungDate.Size = new System.Drawing.Size(86, 21);
			this._dtpZweituntersuchungDate.TabIndex = 0;
			this._dtpZweituntersuchungDate.Value = null;
			// 
			// _tbZweituntersuchungArzt
			// 
			this._tbZweituntersuchungArzt.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbZweituntersuchungArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsZweiteUntersuchungMutter, "AuthorLastName", true));
			this._tbZweituntersuchungArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbZweituntersuchungArzt.Location = new System.Drawing.Point(501, 497);
			this._tbZweituntersuchungArzt.MaxLength = 35;
			this._tbZweituntersuchungArzt.Name = "_tbZweituntersuchungArzt";
			this._tbZweituntersuchungArzt.ReadOnly = true;
			this._tbZweituntersuchungArzt.Size = new System.Drawing.Size(221, 20);
			this._tbZweituntersuchungArzt.TabIndex = 15;
			this._tbZweituntersuchungArzt.Tag = "Integer";
			// 
			// _ulBesonderheitenArzt
			// 
			this._ulBesonderheitenArzt.AutoSize = true;
			this._ulBesonderheitenArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulBesonderheitenArzt.Location = new System.Drawing.Point(10, 500);
			this._ulBesonderheitenArzt.Name = "_ulBesonderheitenArzt";
			this._ulBesonderheitenArzt.Size = new System.Drawing.Size(136, 13);
			this._ulBesonderheitenArzt.TabIndex = 16;
			this._ulBesonderheitenArzt.Text = "Arzt (Titel, Vorname, Name)";
			// 
			// _ulDatum
			// 
			this._ulDatum.AutoSize = true;
			this._ulDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulDatum.Location = new System.Drawing.Point(10, 75);
			this._ulDatum.Name = "_ulDatum";
			this._ulDatum.Size = new System.Drawing.Size(126, 13);
			this._ulDatum.TabIndex = 0;
			this._ulDatum.Text = "Datum der Untersuchung";
			// 
			// _ulUrinEiweiss
			// 
			this._ulUrinEiweiss.AutoSize = true;
			this._ulUrinEiweiss.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulUrinEiweiss.Location = new System.Drawing.Point(252, 125);
			this._ulUrinEiweiss.Name = "_ulUrinEiweiss";
			this._ulUrinEiweiss.Size = new System.Drawing.Size(60, 13);
			this._ulUrinEiweiss.TabIndex = 10;
			this._ulUrinEiweiss.Text = "Urin Eiweiß";
			// 
			// _ulUrinZucker
			// 
			this._ulUrinZucker.AutoSize = true;
			this._ulUrinZucker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulUrinZucker.Location = new System.Drawing.Point(252, 99);
			this._ulUrinZucker.Name = "_ulUrinZucker";
			this._ulUrinZucker.Size = new System.Drawing.Size(63, 13);
			this._ulUrinZucker.TabIndex = 9;
			this._ulUrinZucker.Text = "Urin Zucker";
			// 
			// _ulEntlassungsdiagnosen
			// 
			this._ulEntlassungsdiagnosen.AutoSize = true;
			this._ulEntlassungsdiagnosen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulEntlassungsdiagnosen.Location = new System.Drawing.Point(10, 213);
			this._ulEntlassungsdiagnosen.Name = "_ulEntlassungsdiagnosen";
			this._ulEntlassungsdiagnosen.Size = new System.Drawing.Size(113, 13);
			this._ulEntlassungsdiagnosen.TabIndex = 5;
			this._ulEntlassungsdiagnosen.Text = "Entlassungsdiagnosen";
			// 
			// _ulVaginalabstrichUnauffaellig
			// 
			this._ulVaginalabstrichUnauffaellig.AutoSize = true;
			this._ulVaginalabstrichUnauffaellig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulVaginalabstrichUnauffaellig.Location = new System.Drawing.Point(252, 155);
			this._ulVaginalabstrichUnauffaellig.Name = "_ulVaginalabstrichUnauffaellig";
			this._ulVaginalabstrichUnauffaellig.Size = new System.Drawing.Size(115, 13);
			this._ulVaginalabstrichUnauffaellig.TabIndex = 11;
			this._ulVaginalabstrichUnauffaellig.Text = "Vaginalabstrich unauff.";
			// 
			// _cbZweituntersuchungVaginalabstrichUnauffaellig
			// 
			this._cbZweituntersuchungVaginalabstrichUnauffaellig.AutoSize = true;
			this._cbZweituntersuchungVaginalabstrichUnauffaellig.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsZweiteUntersuchungMutter, "ZweituntersuchungVaginalabstrichUnauffaellig", true));
			this._cbZweituntersuchungVaginalabstrichUnauffaellig.Location = new System.Drawing.Point(392, 155);
			this._cbZweituntersuchungVaginalabstrichUnauffaellig.Name = "_cbZweituntersuchungVaginalabstrichUnauffaellig";
			this._cbZweituntersuchungVaginalabstrichUnauffaellig.Size = new System.Drawing.Size(15, 14);
			this._cbZweituntersuchungVaginalabstrichUnauffaellig.TabIndex = 7;
			this._cbZweituntersuchungVaginalabstrichUnauffaellig.UseVisualStyleBackColor = true;
			// 
			// _tbZweituntersuchungEntlassungsdiagnosen
			// 
			this._tbZweituntersuchungEntlassungsdiagnosen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsZweiteUntersuchungMutter, "ZweituntersuchungEntlassungsdiagnosen", true));
			this._tbZweituntersuchungEntlassungsdiagnosen.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbZweituntersuchungEntlassungsdiagnosen.Location = new System.Drawing.Point(150, 208);
			this._tbZweituntersuchungEntlassungsdiagnosen.MaxLength = 50;
			this._tbZweituntersuchungEntlassungsdiagnosen.Multiline = true;
			this._tbZweituntersuchungEntlassungsdiagnosen.Name = "_tbZweituntersuchungEntlassungsdiagnosen";
			this._tbZweituntersuchungEntlassungsdiagnosen.Size = new System.Drawing.Size(461, 24);
			this._tbZweituntersuchungEntlassungsdiagnosen.TabIndex = 9;
			// 
			// _tbZweituntersuchungTherapieText
			// 
			this._tbZweituntersuchungTherapieText.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbZweituntersuchungTherapieText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsZweiteUntersuchungMutter, "ZweituntersuchungTherapieText", true));
			this._tbZweituntersuchungTherapieText.Enabled = false;
			this._tbZweituntersuchungTherapieText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbZweituntersuchungTherapieText.Location = new System.Drawing.Point(90, 25);
			this._tbZweituntersuchungTherapieText.MaxLength = 50;
			this._tbZweituntersuchungTherapieText.Multiline = true;
			this._tbZweituntersuchungTherapieText.Name = "_tbZweituntersuchungTherapieText";
			this._tbZweituntersuchungTherapieText.Size = new System.Drawing.Size(375, 24);
			this._tbZweituntersuchungTherapieText.TabIndex = 13;
			// 
			// _tbZweituntersuchungBesonderheiten
			// 
			this._tbZweituntersuchungBesonderheiten.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsZweiteUntersuchungMutter, "ZweituntersuchungBesonderheiten", true));
			this._tbZweituntersuchungBesonderheiten.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbZweituntersuchungBesonderheiten.Location = new System.Drawing.Point(150, 367);
			this._tbZweituntersuchungBesonderheiten.MaxLength = 250;
			this._tbZweituntersuchungBesonderheiten.Multiline = true;
			this._tbZweituntersuchungBesonderheiten.Name = "_tbZweituntersuchungBesonderheiten";
			this._tbZweituntersuchungBesonderheiten.Size = new System.Drawing.Size(461, 92);
			this._tbZweituntersuchungBesonderheiten.TabIndex = 11;
			// 
			// untersuchungsstatusUC1
			// 
			this.untersuchungsstatusUC1.Location = new System.Drawing.Point(1, 10);
			this.untersuchungsstatusUC1.Name = "untersuchungsstatusUC1";
			this.untersuchungsstatusUC1.Size = new System.Drawing.Size(657, 42);
			this.untersuchungsstatusUC1.TabIndex = 0;
			// 
			// _tbZweituntersuchungArztVorname
			// 
			this._tbZweituntersuchungArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbZweituntersuchungArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsZweiteUntersuchungMutter, "AuthorFirstName", true));
			this._tbZweituntersuchungArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbZweituntersuchungArztVorname.Location = new System.Drawing.Point(259, 497);
			this._tbZweituntersuchungArztVorname.MaxLength = 35;
			this._tbZweituntersuchungArztVorname.Name = "_tbZweituntersuchungArztVorname";
			this._tbZweituntersuchungArztVorname.ReadOnly = true;
			this._tbZweituntersuchungArztVorname.Size = new System.Drawing.Size(223, 20);
			this._tbZweituntersuchungArztVorname.TabIndex = 14;
			this._tbZweituntersuchungArztVorname.Tag = "Integer";
			// 
			// _tbZweituntersuchungArztTitel
			// 
			this._tbZweituntersuchungArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbZweituntersuchungArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsZweiteUntersuchungMutter, "AuthorTitle", true));
			this._tbZweituntersuchungArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbZweituntersuchungArztTitel.Location = new System.Drawing.Point(150, 497);
			this._tbZweituntersuchungArztTitel.MaxLength = 15;
			this._tbZweituntersuchungArztTitel.Name = "_tbZweituntersuchungArztTitel";
			this._tbZweituntersuchungArztTitel.ReadOnly = true;
			this._tbZweituntersuchungArztTitel.Size = new System.Drawing.Size(80, 20);
			this._tbZweituntersuchungArztTitel.TabIndex = 13;
			this._tbZweituntersuchungArztTitel.Tag = "Integer";
			// 
			// _pnlMutterStillt
			// 
			this._pnlMutterStillt.Controls.Add(this._rbMutterStillt);
			this._pnlMutterStillt.Location = new System.Drawing.Point(633, 94);
			this._pnlMutterStillt.Name = "_pnlMutterStillt";
			this._pnlMutterStillt.Size = new System.Drawing.Size(20, 20);
			this._pnlMutterStillt.TabIndex = 9;
			// 
			// _rbMutterStillt
			// 
			this._rbMutterStillt.AutoSize = true;
			this._rbMutterStillt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsZweiteUntersuchungMutter, "ZweituntersuchungMutterStillt", true));
			this._rbMutterStillt.Location = new System.Drawing.Point(3, 4);
			this._rbMutterStillt.Name = "_rbMutterStillt";
			this._rbMutterStillt.Size = new System.Drawing.Size(14, 13);
			this._rbMutterStillt.TabIndex = 9;
			this._rbMutterStillt.UseVisualStyleBackColor = true;
			// 
			// _rbMutterHatAbgestillt
			// 
			this._rbMutterHatAbgestillt.AutoSize = true;
			this._rbMutterHatAbgestillt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsZweiteUntersuchungMutter, "ZweituntersuchungMutterHatAbgestillt", true));
			this._rbMutterHatAbgestillt.Location = new System.Drawing.Point(3, 4);
			this._rbMutterHatAbgestillt.Name = "_rbMutterHatAbgestillt";
			this._rbMutterHatAbgestillt.Size = new System.Drawing.Size(14, 13);
			this._rbMutterHatAbgestillt.TabIndex = 2;
			this._rbMutterHatAbgestillt.UseVisualStyleBackColor = true;
			// 
			// _rbMutterHatNichtGestillt
			// 
			this._rbMutterHatNichtGestillt.AutoSize = true;
			this._rbMutterHatNichtGestillt.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsZweiteUntersuchungMutter, "ZweituntersuchungMutterHatNichtGestillt", true));
			this._rbMutterHatNichtGestillt.Location = new System.Drawing.Point(3, 4);
			this._rbMutterHatNichtGestillt.Name = "_rbMutterHatNichtGestillt";
			this._rbMutterHatNichtGestillt.Size = new System.Drawing.Size(14, 13);
			this._rbMutterHatNichtGestillt.TabIndex = 1;
			this._rbMutterHatNichtGestillt.UseVisualStyleBackColor = true;
			// 
			// _cbUnterschriftDesArztes
			// 
			this._cbUnterschriftDesArztes.AutoSize = true;
			this._cbUnterschriftDesArztes.Location = new System.Drawing.Point(13, 476);
			this._cbUnterschriftDesArztes.Name = "_cbUnterschriftDesArztes";
			this._cbUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
			this._cbUnterschriftDesArztes.TabIndex = 12;
			this._cbUnterschriftDesArztes.Text = "Unterschrift des Arztes";
			this._cbUnterschriftDesArztes.UseVisualStyleBackColor = true;
			// 
			// _cbZweituntersuchungSediment
			// 
			this._cbZweituntersuchungSediment.AutoSize = true;
			this._cbZweituntersuchungSediment.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsZweiteUntersuchungMutter, "ZweituntersuchungSediment", true));
			this._cbZweituntersuchungSediment.Location = new System.Drawing.Point(392, 182);
			this._cbZweituntersuchungSediment.Name = "_cbZweituntersuchungSediment";
			this._cbZweituntersuchungSediment.Size = new System.Drawing.Size(15, 14);
			this._cbZweituntersuchungSediment.TabIndex = 8;
			this._cbZweituntersuchungSediment.UseVisualStyleBackColor = true;
			// 
			// _ulZweituntersuchungSediment
			// 
			this._ulZweituntersuchungSediment.AutoSize = true;
			this._ulZweituntersuchungSediment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulZweituntersuchungSediment.Location = new System.Drawing.Point(252, 182);
			this._ulZweituntersuchungSediment.Name = "_ulZweituntersuchungSediment";
			this._ulZweituntersuchungSediment.Size = new System.Drawing.Size(73, 13);
			this._ulZweituntersuchungSediment.TabIndex = 19;
			this._ulZweituntersuchungSediment.Text = "Sediment o.B.";
			// 
			// _bsZweiteUntersuchungKind
			// 
			this._bsZweiteUntersuchungKind.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseZweiteUntersuchungKind);
			// 
			// _pnlMutterHatNichtGestillt
			// 
			this._pnlMutterHatNichtGestillt.Controls.Add(this._rbMutterHatNichtGestillt);
			this._pnlMutterHatNichtGestillt.Location = new System.Drawing.Point(633, 121);
			this._pnlMutterHatNichtGestillt.Name = "_pnlMutterHatNichtGestillt";
			this._pnlMutterHatNichtGestillt.Size = new System.Drawing.Size(20, 20);
			this._pnlMutterHatNichtGestillt.TabIndex = 9;
			// 
			// _pnlMutterHatAbgestillt
			// 
			this._pnlMutterHatAbgestillt.Controls.Add(this._rbMutterHatAbgestillt);
			this._pnlMutterHatAbgestillt.Location = new System.Drawing.Point(633, 151);
			this._pnlMutterHatAbgestillt.Name = "_pnlMutterHatAbgestillt";
			this._pnlMutterHatAbgestillt.Size = new System.Drawing.Size(20, 20);
			this._pnlMutterHatAbgestillt.TabIndex = 9;
			// 
			// _cbZucker
			// 
			this._cbZucker.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsZweiteUntersuchungMutter, "ZweituntersuchungUrinZucker", true));
			this._cbZucker.FormattingEnabled = true;
			this._cbZucker.Items.AddRange(new object[] {
            "",
            "negativ",
            "unsicher positiv",
            "2fach positiv",
            "3fach positiv"});
			this._cbZucker.Location = new System.Drawing.Point(371, 96);
			this._cbZucker.Name = "_cbZucker";
			this._cbZucker.Size = new System.Drawing.Size(121, 21);
			this._cbZucker.TabIndex = 5;
			// 
			// _cbEiweiss
			// 
			this._cbEiweiss.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsZweiteUntersuchungMutter, "ZweituntersuchungUrinEiweiss", true));
			this._cbEiweiss.FormattingEnabled = true;
			this._cbEiweiss.Items.AddRange(new object[] {
            "",
            "negativ",
            "unsicher positiv",
            "2fach positiv",
            "3fach positiv"});
			this._cbEiweiss.Location = new System.Drawing.Point(371, 122);
			this._cbEiweiss.Name = "_cbEiweiss";
			this._cbEiweiss.Size = new System.Drawing.Size(121, 21);
			this._cbEiweiss.TabIndex = 6;
			// 
			// _rbTherapyOPS
			// 
			this._rbTherapyOPS.AutoSize = true;
			this._rbTherapyOPS.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this._bsZweiteUntersuchungMutter, "ZweituntersuchungTherapieByCode", true));
			this._rbTherapyOPS.Location = new System.Drawing.Point(7, 6);
			this._rbTherapyOPS.Name = "_rbTherapyOPS";
			this._rbTherapyOPS.Size = new System.Drawing.Size(105, 17);
			this._rbTherapyOPS.TabIndex = 1;
			this._rbTherapyOPS.TabStop = true;
			this._rbTherapyOPS.Text = "(OPS2006 Code)";
			this._rbTherapyOPS.UseVisualStyleBackColor = true;
			this._rbTherapyOPS.Click += new System.EventHandler(this._rbTherapyOPS_Click);
			// 
			// _tbTherapie
			// 
			this._tbTherapie.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsZweiteUntersuchungMutter, "ZweituntersuchungTherapieFreitext", true));
			this._tbTherapie.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbTherapie.Location = new System.Drawing.Point(150, 309);
			this._tbTherapie.MaxLength = 200;
			this._tbTherapie.Multiline = true;
			this._tbTherapie.Name = "_tbTherapie";
			this._tbTherapie.Size = new System.Drawing.Size(461, 47);
			this._tbTherapie.TabIndex = 10;
			// 
			// _rbTherapyText
			// 
			this._rbTherapyText.AutoSize = true;
			this._rbTherapyText.Location = new System.Drawing.Point(7, 52);
			this._rbTherapyText.Name = "_rbTherapyText";
			this._rbTherapyText.Size = new System.Drawing.Size(102, 17);
			this._rbTherapyText.TabIndex = 3;
			this._rbTherapyText.TabStop = true;
			this._rbTherapyText.Text = "Freitextschlüssel";
			this._rbTherapyText.UseVisualStyleBackColor = true;
			this._rbTherapyText.Click += new System.EventHandler(this._rbTherapyText_Click);
			// 
			// _pnlOPS
			// 
			this._pnlOPS.Controls.Add(this._rbTherapyText);
			this._pnlOPS.Controls.Add(this._rbTherapyOPS);
			this._pnlOPS.Controls.Add(this._tbZweituntersuchungTherapieText);
			this._pnlOPS.Controls.Add(this._tbZweituntersuchungTherapieOps);
			this._pnlOPS.Location = new System.Drawing.Point(146, 238);
			this._pnlOPS.Name = "_pnlOPS";
			this._pnlOPS.Size = new System.Drawing.Size(474, 71);
			this._pnlOPS.TabIndex = 24;
			// 
			// EpikriseNachuntersuchungUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._pnlOPS);
			this.Controls.Add(this._tbTherapie);
			this.Controls.Add(this._cbEiweiss);
			this.Controls.Add(this._cbZucker);
			this.Controls.Add(this._pnlMutterHatAbgestillt);
			this.Controls.Add(this._pnlMutterHatNichtGestillt);
			this.Controls.Add(this._ulZweituntersuchungSediment);
			this.Controls.Add(this._cbZweituntersuchungSediment);
			this.Controls.Add(this._cbUnterschriftDesArztes);
			this.Controls.Add(this._pnlMutterStillt);
			this.Controls.Add(this.untersuchungsstatusUC1);
			this.Controls.Add(this._tbZweituntersuchungBesonderheiten);
			this.Controls.Add(this._tbZweituntersuchungEntlassungsdiagnosen);
			this.Controls.Add(this._ulTherapieOPS);
			this.Controls.Add(this._dtpZweituntersuchungDate);
			this.Controls.Add(this._tbZweituntersuchungArztTitel);
			this.Controls.Add(this._tbZweituntersuchungArztVorname);
			this.Controls.Add(this._tbZweituntersuchungArzt);
			this.Controls.Add(this._ulRrBlutdruckSystolisch);
			this.Controls.Add(this._ulBesonderheitenArzt);
			this.Controls.Add(this._ulDatum);
			this.Controls.Add(this._tbZweituntersuchungBlutdruckSystolisch);
			this.Controls.Add(this._ulRrBlutdruckDiastolisch);
			this.Controls.Add(this._tbZweituntersuchungHb);
			this.Controls.Add(this._tbZweituntersuchungBlutdruckDiastolisch);
			this.Controls.Add(this._ulUrinEiweiss);
			this.Controls.Add(this._ulHbGDl);
			this.Controls.Add(this._ulUrinZucker);
			this.Controls.Add(this._ulZweiuntersuchungBesonderheiten);
			this.Controls.Add(this._cbZweituntersuchungVaginalabstrichUnauffaellig);
			this.Controls.Add(this._ulVaginalabstrichUnauffaellig);
			this.Controls.Add(this._ulMutterHatNichtGestillt);
			this.Controls.Add(this._ulEntlassungsdiagnosen);
			this.Controls.Add(this._chZweituntersuchungGynBefundUnauffaellig);
			this.Controls.Add(this._ulMutterHatAbgestillt);
			this.Controls.Add(this._ulGynBefundNormal);
			this.Controls.Add(this._ulMutterStillt);
			this.Name = "EpikriseNachuntersuchungUC";
			this.Size = new System.Drawing.Size(753, 539);
			((System.ComponentModel.ISupportInitialize)(this._bsZweiteUntersuchungMutter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dtpZweituntersuchungDate)).EndInit();
			this._pnlMutterStillt.ResumeLayout(false);
			this._pnlMutterStillt.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._bsZweiteUntersuchungKind)).EndInit();
			this._pnlMutterHatNichtGestillt.ResumeLayout(false);
			this._pnlMutterHatNichtGestillt.PerformLayout();
			this._pnlMutterHatAbgestillt.ResumeLayout(false);
			this._pnlMutterHatAbgestillt.PerformLayout();
			this._pnlOPS.ResumeLayout(false);
			this._pnlOPS.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
