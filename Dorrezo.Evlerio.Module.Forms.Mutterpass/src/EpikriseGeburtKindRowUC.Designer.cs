namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo.MutterKindPaket;

    using Infragistics.Win.UltraWinEditors;

    public class EpikriseGeburtKindRowUC : TableRowUC
    {
        private IContainer components;
        private ComboBox _cbGeburtKindGeschlecht;
        private UltraDateTimeEditor _dtpGeburtKindGeburtsdatum;
        private Button _btSpeichern;
        private Label _ulGeburtKinderDatumGeburtKind;
        private Label _ulGeburtKinderGewichtG;
        private Label _ulGeburtKinderBesonderheiten;
        private TextBox _tbGeburtKindGewicht;
        private Label _ulApgarZahl5;
        private TextBox _tbGeburtKindBe;
        private Label _ulGeburtKinderBe;
        private TextBox _tbGeburtKindPhWert;
        private TextBox _tbGeburtKinderApgarZahl5;
        private Label _ulPhWertNabelarterie;
        private CheckBox _cbGeburtKindLebendgeburt;
        private TextBox _tbGeburtKinderApgarZahl10;
        private Label _ulGeburtKinderLebendgeburt;
        private Label _ulApgarZahl10;
        private CheckBox _chGeburtKinderAuffaelligeFehlbildungIn;
        private TextBox _tbGeburtKindKopfumfang;
        private Label _ulAuffaelligeFehlbildung;
        private Label _ulGeburtKinderKopfumfangCm;
        private Label _ulGeburtKinderGeburtsmodus;
        private TextBox _tbGeburtKindLaenge;
        private Label _ulGeburtKinderGeschlecht;
        private Label _ulGeburtKinderLaengeCm;
        private ComboBox _cbGeburtKindGeburtsmodus;
        private ComboBox _cbGeburtKindKindslage;
        private Label _ulGeburtKinderKindslage;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderDatumOut;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderLebendgeburtOut;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderBesonderheitenOut;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderAuffaelligeFehlbildungOut;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderBeOut;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderPhWertNabelarterieOut;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderApgarZahl10Out;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderApgarZahl5Out;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderKopfumfangOut;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderLaengeOut;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderGewichtOut;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderKindslageOut;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderGeburtsmodusOut;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderGeschlechtOut;
        private TextBox _tbGeburtKindBesonderheiten;
        internal BindingSource _bGeburtKind;
        private UltraDateTimeEditor _dtpGeburtKinderDate;
        private TextBox _tbGeburtKindArzt;
        private Label _ulGeburtKinderArzt;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderArztOut;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderDatumGeburtKindOut;
        private Button _btCancel;
        private TextBox _tbGeburtKindArztTitel;
        private TextBox _tbGeburtKindArztVorname;
        private GroupBox _gbEpikriseGeburtKind;
        private TextBox _tbGeburtKindName;
        private Label _ulGeburtKinderName;
        private TextBox _tbGeburtKindVorname;
        private Label _ulGeburtKinderVorname;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderNameOut;
        private Infragistics.Win.Misc.UltraLabel _tbGeburtKinderVornameOut;
        private CheckBox _cbUnterschriftDesArztes;
        private Infragistics.Win.Misc.UltraLabel _ulAkSuchtestDatum;
        internal Button _btgbUntersuchungsstatusStandardwerte;

        public EpikriseGeburtKindRowUC()
        {
            this.InitializeComponent();

            this._dtpGeburtKinderDate.MaxDate = System.DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(this._dtpGeburtKinderDate);
            this._dtpGeburtKindGeburtsdatum.MaxDate = System.DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(this._dtpGeburtKindGeburtsdatum);
        }

        private void SetSignatureVisible()
        {
            if (this._cbUnterschriftDesArztes.Checked)
            {
                this._tbGeburtKindArzt.Visible = true;
                this._tbGeburtKindArztTitel.Visible = true;
                this._tbGeburtKindArztVorname.Visible = true;
                this._ulGeburtKinderArzt.Visible = true;
            }
            else
            {
                this._tbGeburtKindArzt.Visible = false;
                this._tbGeburtKindArztTitel.Visible = false;
                this._tbGeburtKindArztVorname.Visible = false;
                this._ulGeburtKinderArzt.Visible = false;
            }
        }

        private void SetSignature(EpikriseGeburtKind data)
        {
            if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
            {
                this._cbUnterschriftDesArztes.Checked = true;
            }
        }

        private void FillSignature()
        {
            if (this._cbUnterschriftDesArztes.Checked == true)
            {
                EpikriseGeburtKind data = this._bGeburtKind.DataSource as EpikriseGeburtKind;
                data.FillSignature();

            }
        }

        public override void InitView()
        {
            if (this.Data == null)
            {
                throw new System.InvalidOperationException("Property <Data> not initialized");
            }
            else if (!(this.Data is EpikriseGeburtKind))
            {
                throw new System.InvalidOperationException("Property <Data> contains the wrong object type");
            }

            this._bGeburtKind.DataSource = this.Data;
            this._errorProvider.DataSource = this._bGeburtKind;

            this.CancelButton = this._btCancel;
            this.SaveButton = this._btSpeichern;

            this.RegisterToolTips();
            
            this.SetSignature((EpikriseGeburtKind)this.Data);
            this.SetSignatureVisible();
        }

        private void _tbGeburtKinderDatumOut_Click(object sender, EventArgs e)
        {
            if (this._tbGeburtKinderDatumOut.Text == AddRecordText && this.CurrentViewState == TableRowUC.ViewState.SummaryView)
            {
                this.CreateNewRow();
            }
            else
            {
                if (this.CurrentViewState == TableRowUC.ViewState.SummaryView)
                {
                    this.CurrentViewState = TableRowUC.ViewState.DetailView;
                }
                else
                {
                    this.CurrentViewState = TableRowUC.ViewState.SummaryView;
                }
            }
        }

        private void _btSpeichern_Click(object sender, EventArgs e)
        {
            this.CurrentViewState = TableRowUC.ViewState.SummaryView;
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            this.CancelRow();
        }

        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            this.SetSignatureVisible();
            this.FillSignature();
        }

        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            EpikriseGeburtKind data = this._bGeburtKind.DataSource as EpikriseGeburtKind;
            data.SetGeburtKinderBODefaults();
        }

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
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance("Link", 1728532);
            this._cbGeburtKindGeschlecht = new System.Windows.Forms.ComboBox();
            this._bGeburtKind = new System.Windows.Forms.BindingSource(this.components);
            this._dtpGeburtKindGeburtsdatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._btSpeichern = new System.Windows.Forms.Button();
            this._ulGeburtKinderDatumGeburtKind = new System.Windows.Forms.Label();
            this._ulGeburtKinderGewichtG = new System.Windows.Forms.Label();
            this._ulGeburtKinderBesonderheiten = new System.Windows.Forms.Label();
            this._tbGeburtKindGewicht = new System.Windows.Forms.TextBox();
            this._ulApgarZahl5 = new System.Windows.Forms.Label();
            this._tbGeburtKindBe = new System.Windows.Forms.TextBox();
            this._ulGeburtKinderBe = new System.Windows.Forms.Label();
            this._tbGeburtKindPhWert = new System.Windows.Forms.TextBox();
            this._tbGeburtKinderApgarZahl5 = new System.Windows.Forms.TextBox();
            this._ulPhWertNabelarterie = new System.Windows.Forms.Label();
            this._cbGeburtKindLebendgeburt = new System.Windows.Forms.CheckBox();
            this._tbGeburtKinderApgarZahl10 = new System.Windows.Forms.TextBox();
            this._ulGeburtKinderLebendgeburt = new System.Windows.Forms.Label();
            this._ulApgarZahl10 = new System.Windows.Forms.Label();
            this._chGeburtKinderAuffaelligeFehlbildungIn = new System.Windows.Forms.CheckBox();
            this._tbGeburtKindKopfumfang = new System.Windows.Forms.TextBox();
            this._ulAuffaelligeFehlbildung = new System.Windows.Forms.Label();
            this._ulGeburtKinderKopfumfangCm = new System.Windows.Forms.Label();
            this._ulGeburtKinderGeburtsmodus = new System.Windows.Forms.Label();
            this._tbGeburtKindLaenge = new System.Windows.Forms.TextBox();
            this._ulGeburtKinderGeschlecht = new System.Windows.Forms.Label();
            this._ulGeburtKinderLaengeCm = new System.Windows.Forms.Label();
            this._cbGeburtKindGeburtsmodus = new System.Windows.Forms.ComboBox();
            this._cbGeburtKindKindslage = new System.Windows.Forms.ComboBox();
            this._ulGeburtKinderKindslage = new System.Windows.Forms.Label();
            this._tbGeburtKinderDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKinderLebendgeburtOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKinderGeschlechtOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKinderGeburtsmodusOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKinderKindslageOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKinderGewichtOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKinderLaengeOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKinderKopfumfangOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKinderApgarZahl5Out = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKinderApgarZahl10Out = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKinderPhWertNabelarterieOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKinderBeOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKinderAuffaelligeFehlbildungOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKinderBesonderheitenOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKindBesonderheiten = new System.Windows.Forms.TextBox();
            this._dtpGeburtKinderDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbGeburtKindArzt = new System.Windows.Forms.TextBox();
            this._ulGeburtKinderArzt = new System.Windows.Forms.Label();
            this._tbGeburtKinderDatumGeburtKindOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKinderArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbGeburtKindArztVorname = new System.Windows.Forms.TextBox();
            this._tbGeburtKindArztTitel = new System.Windows.Forms.TextBox();
            this._gbEpikriseGeburtKind = new System.Windows.Forms.GroupBox();
            this._btgbUntersuchungsstatusStandardwerte = new System.Windows.Forms.Button();
            this._ulAkSuchtestDatum = new Infragistics.Win.Misc.UltraLabel();
            this._cbUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._tbGeburtKindName = new System.Windows.Forms.TextBox();
            this._ulGeburtKinderName = new System.Windows.Forms.Label();
            this._tbGeburtKindVorname = new System.Windows.Forms.TextBox();
            this._ulGeburtKinderVorname = new System.Windows.Forms.Label();
            this._tbGeburtKinderNameOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbGeburtKinderVornameOut = new Infragistics.Win.Misc.UltraLabel();
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bGeburtKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpGeburtKindGeburtsdatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpGeburtKinderDate)).BeginInit();
            this._gbEpikriseGeburtKind.SuspendLayout();
            this.SuspendLayout();

            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._tbGeburtKinderDatumOut);
            this._pnSummary.Controls.Add(this._tbGeburtKinderNameOut);
            this._pnSummary.Controls.Add(this._tbGeburtKinderVornameOut);
            this._pnSummary.Controls.Add(this._tbGeburtKinderArztOut);
            this._pnSummary.Controls.Add(this._tbGeburtKinderDatumGeburtKindOut);
            this._pnSummary.Controls.Add(this._tbGeburtKinderBesonderheitenOut);
            this._pnSummary.Controls.Add(this._tbGeburtKinderAuffaelligeFehlbildungOut);
            this._pnSummary.Controls.Add(this._tbGeburtKinderBeOut);
            this._pnSummary.Controls.Add(this._tbGeburtKinderPhWertNabelarterieOut);
            this._pnSummary.Controls.Add(this._tbGeburtKinderApgarZahl10Out);
            this._pnSummary.Controls.Add(this._tbGeburtKinderKopfumfangOut);
            this._pnSummary.Controls.Add(this._tbGeburtKinderLaengeOut);
            this._pnSummary.Controls.Add(this._tbGeburtKinderApgarZahl5Out);
            this._pnSummary.Controls.Add(this._tbGeburtKinderGewichtOut);
            this._pnSummary.Controls.Add(this._tbGeburtKinderKindslageOut);
            this._pnSummary.Controls.Add(this._tbGeburtKinderGeburtsmodusOut);
            this._pnSummary.Controls.Add(this._tbGeburtKinderGeschlechtOut);
            this._pnSummary.Controls.Add(this._tbGeburtKinderLebendgeburtOut);
            this._pnSummary.Size = new System.Drawing.Size(757, 24);

            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbEpikriseGeburtKind);
            this._pnDetail.Size = new System.Drawing.Size(757, 378);

            // 
            // _cbGeburtKindGeschlecht
            // 
            this._cbGeburtKindGeschlecht.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderGeschlecht", true));
            this._cbGeburtKindGeschlecht.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbGeburtKindGeschlecht.FormattingEnabled = true;
            this._cbGeburtKindGeschlecht.Items.AddRange(new object[] {
            "",
            "m",
            "w",
            "u"});
            this._cbGeburtKindGeschlecht.Location = new System.Drawing.Point(147, 170);
            this._cbGeburtKindGeschlecht.Name = "_cbGeburtKindGeschlecht";
            this._cbGeburtKindGeschlecht.Size = new System.Drawing.Size(43, 21);
            this._cbGeburtKindGeschlecht.TabIndex = 5;

            // 
            // _bGeburtKind
            // 
            this._bGeburtKind.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseGeburtKind);

            // 
            // _dtpGeburtKindGeburtsdatum
            // 
            this._dtpGeburtKindGeburtsdatum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderGeburtsdatum", true));
            this._dtpGeburtKindGeburtsdatum.Location = new System.Drawing.Point(147, 113);
            this._dtpGeburtKindGeburtsdatum.Name = "_dtpGeburtKindGeburtsdatum";
            this._dtpGeburtKindGeburtsdatum.Size = new System.Drawing.Size(86, 21);
            this._dtpGeburtKindGeburtsdatum.TabIndex = 3;
            this._dtpGeburtKindGeburtsdatum.Value = null;

            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(635, 324);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 21;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);

            // 
            // _ulGeburtKinderDatumGeburtKind
            // 
            this._ulGeburtKinderDatumGeburtKind.AutoSize = true;
            this._ulGeburtKinderDatumGeburtKind.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulGeburtKinderDatumGeburtKind.Location = new System.Drawing.Point(6, 118);
            this._ulGeburtKinderDatumGeburtKind.Name = "_ulGeburtKinderDatumGeburtKind";
            this._ulGeburtKinderDatumGeburtKind.Size = new System.Drawing.Size(73, 13);
            this._ulGeburtKinderDatumGeburtKind.TabIndex = 25;
            this._ulGeburtKinderDatumGeburtKind.Text = "Geburtsdatum";

            // 
            // _ulGeburtKinderGewichtG
            // 
            this._ulGeburtKinderGewichtG.AutoSize = true;
            this._ulGeburtKinderGewichtG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulGeburtKinderGewichtG.Location = new System.Drawing.Point(253, 92);
            this._ulGeburtKinderGewichtG.Name = "_ulGeburtKinderGewichtG";
            this._ulGeburtKinderGewichtG.Size = new System.Drawing.Size(61, 13);
            this._ulGeburtKinderGewichtG.TabIndex = 32;
            this._ulGeburtKinderGewichtG.Text = "Gewicht (g)";

            // 
            // _ulGeburtKinderBesonderheiten
            // 
            this._ulGeburtKinderBesonderheiten.AutoSize = true;
            this._ulGeburtKinderBesonderheiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulGeburtKinderBesonderheiten.Location = new System.Drawing.Point(6, 231);
            this._ulGeburtKinderBesonderheiten.Name = "_ulGeburtKinderBesonderheiten";
            this._ulGeburtKinderBesonderheiten.Size = new System.Drawing.Size(81, 13);
            this._ulGeburtKinderBesonderheiten.TabIndex = 40;
            this._ulGeburtKinderBesonderheiten.Text = "Besonderheiten";

            // 
            // _tbGeburtKindGewicht
            // 
            this._tbGeburtKindGewicht.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderGewicht", true));
            this._tbGeburtKindGewicht.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._tbGeburtKindGewicht.Location = new System.Drawing.Point(355, 86);
            this._tbGeburtKindGewicht.MaxLength = 4;
            this._tbGeburtKindGewicht.Name = "_tbGeburtKindGewicht";
            this._tbGeburtKindGewicht.Size = new System.Drawing.Size(45, 24);
            this._tbGeburtKindGewicht.TabIndex = 8;
            this._tbGeburtKindGewicht.Tag = "Integer";

            // 
            // _ulApgarZahl5
            // 
            this._ulApgarZahl5.AutoSize = true;
            this._ulApgarZahl5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulApgarZahl5.Location = new System.Drawing.Point(560, 144);
            this._ulApgarZahl5.Name = "_ulApgarZahl5";
            this._ulApgarZahl5.Size = new System.Drawing.Size(70, 13);
            this._ulApgarZahl5.TabIndex = 38;
            this._ulApgarZahl5.Text = "Apgar-Zahl 5\'";

            // 
            // _tbGeburtKindBe
            // 
            this._tbGeburtKindBe.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderBe", true));
            this._tbGeburtKindBe.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._tbGeburtKindBe.Location = new System.Drawing.Point(669, 86);
            this._tbGeburtKindBe.MaxLength = 7;
            this._tbGeburtKindBe.Name = "_tbGeburtKindBe";
            this._tbGeburtKindBe.Size = new System.Drawing.Size(72, 24);
            this._tbGeburtKindBe.TabIndex = 12;
            this._tbGeburtKindBe.Tag = "negative";

            // 
            // _ulGeburtKinderBe
            // 
            this._ulGeburtKinderBe.AutoSize = true;
            this._ulGeburtKinderBe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulGeburtKinderBe.Location = new System.Drawing.Point(560, 91);
            this._ulGeburtKinderBe.Name = "_ulGeburtKinderBe";
            this._ulGeburtKinderBe.Size = new System.Drawing.Size(61, 13);
            this._ulGeburtKinderBe.TabIndex = 36;
            this._ulGeburtKinderBe.Text = "BE (mmol/l)";

            // 
            // _tbGeburtKindPhWert
            // 
            this._tbGeburtKindPhWert.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderPhWertNabelarterie", true));
            this._tbGeburtKindPhWert.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._tbGeburtKindPhWert.Location = new System.Drawing.Point(669, 59);
            this._tbGeburtKindPhWert.MaxLength = 3;
            this._tbGeburtKindPhWert.Name = "_tbGeburtKindPhWert";
            this._tbGeburtKindPhWert.Size = new System.Drawing.Size(60, 24);
            this._tbGeburtKindPhWert.TabIndex = 11;
            this._tbGeburtKindPhWert.Tag = "Integer";

            // 
            // _tbGeburtKinderApgarZahl5
            // 
            this._tbGeburtKinderApgarZahl5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderApgarZahl5", true));
            this._tbGeburtKinderApgarZahl5.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._tbGeburtKinderApgarZahl5.Location = new System.Drawing.Point(668, 140);
            this._tbGeburtKinderApgarZahl5.MaxLength = 2;
            this._tbGeburtKinderApgarZahl5.Name = "_tbGeburtKinderApgarZahl5";
            this._tbGeburtKinderApgarZahl5.Size = new System.Drawing.Size(37, 24);
            this._tbGeburtKinderApgarZahl5.TabIndex = 14;
            this._tbGeburtKinderApgarZahl5.Tag = "Integer";

            // 
            // _ulPhWertNabelarterie
            // 
            this._ulPhWertNabelarterie.AutoSize = true;
            this._ulPhWertNabelarterie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulPhWertNabelarterie.Location = new System.Drawing.Point(560, 64);
            this._ulPhWertNabelarterie.Name = "_ulPhWertNabelarterie";
            this._ulPhWertNabelarterie.Size = new System.Drawing.Size(110, 13);
            this._ulPhWertNabelarterie.TabIndex = 35;
            this._ulPhWertNabelarterie.Text = "pH-Wert (Nabelaterie)";

            // 
            // _cbGeburtKindLebendgeburt
            // 
            this._cbGeburtKindLebendgeburt.AutoSize = true;
            this._cbGeburtKindLebendgeburt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bGeburtKind, "GeburtKinderLebendgeburt", true));
            this._cbGeburtKindLebendgeburt.Location = new System.Drawing.Point(147, 145);
            this._cbGeburtKindLebendgeburt.Name = "_cbGeburtKindLebendgeburt";
            this._cbGeburtKindLebendgeburt.Size = new System.Drawing.Size(15, 14);
            this._cbGeburtKindLebendgeburt.TabIndex = 4;
            this._cbGeburtKindLebendgeburt.UseVisualStyleBackColor = true;

            // 
            // _tbGeburtKinderApgarZahl10
            // 
            this._tbGeburtKinderApgarZahl10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderApgarZahl10", true));
            this._tbGeburtKinderApgarZahl10.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._tbGeburtKinderApgarZahl10.Location = new System.Drawing.Point(668, 166);
            this._tbGeburtKinderApgarZahl10.MaxLength = 2;
            this._tbGeburtKinderApgarZahl10.Name = "_tbGeburtKinderApgarZahl10";
            this._tbGeburtKinderApgarZahl10.Size = new System.Drawing.Size(37, 24);
            this._tbGeburtKinderApgarZahl10.TabIndex = 15;
            this._tbGeburtKinderApgarZahl10.Tag = "Integer";

            // 
            // _ulGeburtKinderLebendgeburt
            // 
            this._ulGeburtKinderLebendgeburt.AutoSize = true;
            this._ulGeburtKinderLebendgeburt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulGeburtKinderLebendgeburt.Location = new System.Drawing.Point(6, 144);
            this._ulGeburtKinderLebendgeburt.Name = "_ulGeburtKinderLebendgeburt";
            this._ulGeburtKinderLebendgeburt.Size = new System.Drawing.Size(73, 13);
            this._ulGeburtKinderLebendgeburt.TabIndex = 26;
            this._ulGeburtKinderLebendgeburt.Text = "Lebendgeburt";

            // 
            // _ulApgarZahl10
            // 
            this._ulApgarZahl10.AutoSize = true;
            this._ulApgarZahl10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulApgarZahl10.Location = new System.Drawing.Point(560, 170);
            this._ulApgarZahl10.Name = "_ulApgarZahl10";
            this._ulApgarZahl10.Size = new System.Drawing.Size(76, 13);
            this._ulApgarZahl10.TabIndex = 39;
            this._ulApgarZahl10.Text = "Apgar-Zahl 10\'";

            // 
            // _chGeburtKinderAuffaelligeFehlbildungIn
            // 
            this._chGeburtKinderAuffaelligeFehlbildungIn.AutoSize = true;
            this._chGeburtKinderAuffaelligeFehlbildungIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bGeburtKind, "GeburtKinderAuffaelligeFehlbildung", true));
            this._chGeburtKinderAuffaelligeFehlbildungIn.Location = new System.Drawing.Point(669, 117);
            this._chGeburtKinderAuffaelligeFehlbildungIn.Name = "_chGeburtKinderAuffaelligeFehlbildungIn";
            this._chGeburtKinderAuffaelligeFehlbildungIn.Size = new System.Drawing.Size(15, 14);
            this._chGeburtKinderAuffaelligeFehlbildungIn.TabIndex = 13;
            this._chGeburtKinderAuffaelligeFehlbildungIn.UseVisualStyleBackColor = true;

            // 
            // _tbGeburtKindKopfumfang
            // 
            this._tbGeburtKindKopfumfang.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderKopfumfang", true));
            this._tbGeburtKindKopfumfang.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._tbGeburtKindKopfumfang.Location = new System.Drawing.Point(355, 140);
            this._tbGeburtKindKopfumfang.MaxLength = 7;
            this._tbGeburtKindKopfumfang.Name = "_tbGeburtKindKopfumfang";
            this._tbGeburtKindKopfumfang.Size = new System.Drawing.Size(73, 24);
            this._tbGeburtKindKopfumfang.TabIndex = 10;
            this._tbGeburtKindKopfumfang.Tag = "Integer";

            // 
            // _ulAuffaelligeFehlbildung
            // 
            this._ulAuffaelligeFehlbildung.AutoSize = true;
            this._ulAuffaelligeFehlbildung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulAuffaelligeFehlbildung.Location = new System.Drawing.Point(560, 118);
            this._ulAuffaelligeFehlbildung.Name = "_ulAuffaelligeFehlbildung";
            this._ulAuffaelligeFehlbildung.Size = new System.Drawing.Size(106, 13);
            this._ulAuffaelligeFehlbildung.TabIndex = 37;
            this._ulAuffaelligeFehlbildung.Text = "auffällige Fehlbildung";

            // 
            // _ulGeburtKinderKopfumfangCm
            // 
            this._ulGeburtKinderKopfumfangCm.AutoSize = true;
            this._ulGeburtKinderKopfumfangCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulGeburtKinderKopfumfangCm.Location = new System.Drawing.Point(253, 144);
            this._ulGeburtKinderKopfumfangCm.Name = "_ulGeburtKinderKopfumfangCm";
            this._ulGeburtKinderKopfumfangCm.Size = new System.Drawing.Size(87, 13);
            this._ulGeburtKinderKopfumfangCm.TabIndex = 34;
            this._ulGeburtKinderKopfumfangCm.Text = "Kopfumfang (cm)";

            // 
            // _ulGeburtKinderGeburtsmodus
            // 
            this._ulGeburtKinderGeburtsmodus.AutoSize = true;
            this._ulGeburtKinderGeburtsmodus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulGeburtKinderGeburtsmodus.Location = new System.Drawing.Point(6, 200);
            this._ulGeburtKinderGeburtsmodus.Name = "_ulGeburtKinderGeburtsmodus";
            this._ulGeburtKinderGeburtsmodus.Size = new System.Drawing.Size(75, 13);
            this._ulGeburtKinderGeburtsmodus.TabIndex = 28;
            this._ulGeburtKinderGeburtsmodus.Text = "Geburtsmodus";

            // 
            // _tbGeburtKindLaenge
            // 
            this._tbGeburtKindLaenge.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderLaenge", true));
            this._tbGeburtKindLaenge.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._tbGeburtKindLaenge.Location = new System.Drawing.Point(355, 113);
            this._tbGeburtKindLaenge.MaxLength = 7;
            this._tbGeburtKindLaenge.Name = "_tbGeburtKindLaenge";
            this._tbGeburtKindLaenge.Size = new System.Drawing.Size(73, 24);
            this._tbGeburtKindLaenge.TabIndex = 9;
            this._tbGeburtKindLaenge.Tag = "Integer";

            // 
            // _ulGeburtKinderGeschlecht
            // 
            this._ulGeburtKinderGeschlecht.AutoSize = true;
            this._ulGeburtKinderGeschlecht.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulGeburtKinderGeschlecht.Location = new System.Drawing.Point(6, 172);
            this._ulGeburtKinderGeschlecht.Name = "_ulGeburtKinderGeschlecht";
            this._ulGeburtKinderGeschlecht.Size = new System.Drawing.Size(61, 13);
            this._ulGeburtKinderGeschlecht.TabIndex = 27;
            this._ulGeburtKinderGeschlecht.Text = "Geschlecht";

            // 
            // _ulGeburtKinderLaengeCm
            // 
            this._ulGeburtKinderLaengeCm.AutoSize = true;
            this._ulGeburtKinderLaengeCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulGeburtKinderLaengeCm.Location = new System.Drawing.Point(253, 118);
            this._ulGeburtKinderLaengeCm.Name = "_ulGeburtKinderLaengeCm";
            this._ulGeburtKinderLaengeCm.Size = new System.Drawing.Size(60, 13);
            this._ulGeburtKinderLaengeCm.TabIndex = 33;
            this._ulGeburtKinderLaengeCm.Text = "Länge (cm)";

            // 
            // _cbGeburtKindGeburtsmodus
            // 
            this._cbGeburtKindGeburtsmodus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderGeburtsmodus", true));
            this._cbGeburtKindGeburtsmodus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbGeburtKindGeburtsmodus.FormattingEnabled = true;
            this._cbGeburtKindGeburtsmodus.Items.AddRange(new object[] {
            "",
            "spontan",
            "Kaiserschnitt",
            "vaginale OP"});
            this._cbGeburtKindGeburtsmodus.Location = new System.Drawing.Point(147, 196);
            this._cbGeburtKindGeburtsmodus.Name = "_cbGeburtKindGeburtsmodus";
            this._cbGeburtKindGeburtsmodus.Size = new System.Drawing.Size(86, 21);
            this._cbGeburtKindGeburtsmodus.TabIndex = 6;

            // 
            // _cbGeburtKindKindslage
            // 
            this._cbGeburtKindKindslage.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bGeburtKind, "GeburtKinderKindslage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbGeburtKindKindslage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbGeburtKindKindslage.FormattingEnabled = true;
            this._cbGeburtKindKindslage.Items.AddRange(new object[] {
            "",
            "Hinterhauptslage",
            "vordere Hinterhauptslage",
            "hintere Hinterhauptslage",
            "Steißlage",
            "Beckenendlage",
            "Querlage",
            "Steißfusslage"});
            this._cbGeburtKindKindslage.Location = new System.Drawing.Point(355, 62);
            this._cbGeburtKindKindslage.Name = "_cbGeburtKindKindslage";
            this._cbGeburtKindKindslage.Size = new System.Drawing.Size(193, 21);
            this._cbGeburtKindKindslage.TabIndex = 7;

            // 
            // _ulGeburtKinderKindslage
            // 
            this._ulGeburtKinderKindslage.AutoSize = true;
            this._ulGeburtKinderKindslage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulGeburtKinderKindslage.Location = new System.Drawing.Point(253, 66);
            this._ulGeburtKinderKindslage.Name = "_ulGeburtKinderKindslage";
            this._ulGeburtKinderKindslage.Size = new System.Drawing.Size(53, 13);
            this._ulGeburtKinderKindslage.TabIndex = 29;
            this._ulGeburtKinderKindslage.Text = "Kindslage";

            // 
            // _tbGeburtKinderDatumOut
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance1.TextVAlignAsString = "Middle";
            appearance2.FontData.UnderlineAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.Blue;
            appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance2.TextVAlignAsString = "Middle";
            this._tbGeburtKinderDatumOut.Appearances.Add(appearance1);
            this._tbGeburtKinderDatumOut.Appearances.Add(appearance2);
            this._tbGeburtKinderDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "Date", true));
            this._tbGeburtKinderDatumOut.Location = new System.Drawing.Point(7, 2);
            this._tbGeburtKinderDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderDatumOut.Name = "_tbGeburtKinderDatumOut";
            this._tbGeburtKinderDatumOut.Size = new System.Drawing.Size(63, 22);
            this._tbGeburtKinderDatumOut.TabIndex = 0;
            this._tbGeburtKinderDatumOut.Text = "Neu";
            this._tbGeburtKinderDatumOut.WrapText = false;
            this._tbGeburtKinderDatumOut.Click += new System.EventHandler(this._tbGeburtKinderDatumOut_Click);

            // 
            // _tbGeburtKinderLebendgeburtOut
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance3.TextVAlignAsString = "Middle";
            appearance4.ForeColor = System.Drawing.Color.Blue;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance4.TextVAlignAsString = "Middle";
            this._tbGeburtKinderLebendgeburtOut.Appearances.Add(appearance3);
            this._tbGeburtKinderLebendgeburtOut.Appearances.Add(appearance4);
            this._tbGeburtKinderLebendgeburtOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderLebendgeburtOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderLebendgeburtOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderLebendgeburt", true));
            this._tbGeburtKinderLebendgeburtOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderLebendgeburtOut.Location = new System.Drawing.Point(210, 2);
            this._tbGeburtKinderLebendgeburtOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderLebendgeburtOut.Name = "_tbGeburtKinderLebendgeburtOut";
            this._tbGeburtKinderLebendgeburtOut.Size = new System.Drawing.Size(28, 22);
            this._tbGeburtKinderLebendgeburtOut.TabIndex = 4;
            this._tbGeburtKinderLebendgeburtOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderLebendgeburtOut.WrapText = false;

            // 
            // _tbGeburtKinderGeschlechtOut
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance5.TextVAlignAsString = "Middle";
            appearance6.ForeColor = System.Drawing.Color.Blue;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance6.TextVAlignAsString = "Middle";
            this._tbGeburtKinderGeschlechtOut.Appearances.Add(appearance5);
            this._tbGeburtKinderGeschlechtOut.Appearances.Add(appearance6);
            this._tbGeburtKinderGeschlechtOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderGeschlechtOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderGeschlechtOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderGeschlecht", true));
            this._tbGeburtKinderGeschlechtOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderGeschlechtOut.Location = new System.Drawing.Point(238, 2);
            this._tbGeburtKinderGeschlechtOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderGeschlechtOut.Name = "_tbGeburtKinderGeschlechtOut";
            this._tbGeburtKinderGeschlechtOut.Size = new System.Drawing.Size(40, 22);
            this._tbGeburtKinderGeschlechtOut.TabIndex = 5;
            this._tbGeburtKinderGeschlechtOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderGeschlechtOut.WrapText = false;

            // 
            // _tbGeburtKinderGeburtsmodusOut
            // 
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance7.TextVAlignAsString = "Middle";
            appearance8.ForeColor = System.Drawing.Color.Blue;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance8.TextVAlignAsString = "Middle";
            this._tbGeburtKinderGeburtsmodusOut.Appearances.Add(appearance7);
            this._tbGeburtKinderGeburtsmodusOut.Appearances.Add(appearance8);
            this._tbGeburtKinderGeburtsmodusOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderGeburtsmodusOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderGeburtsmodusOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderGeburtsmodus", true));
            this._tbGeburtKinderGeburtsmodusOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderGeburtsmodusOut.Location = new System.Drawing.Point(278, 2);
            this._tbGeburtKinderGeburtsmodusOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderGeburtsmodusOut.Name = "_tbGeburtKinderGeburtsmodusOut";
            this._tbGeburtKinderGeburtsmodusOut.Size = new System.Drawing.Size(40, 22);
            this._tbGeburtKinderGeburtsmodusOut.TabIndex = 6;
            this._tbGeburtKinderGeburtsmodusOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderGeburtsmodusOut.WrapText = false;

            // 
            // _tbGeburtKinderKindslageOut
            // 
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance9.TextVAlignAsString = "Middle";
            appearance10.ForeColor = System.Drawing.Color.Blue;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance10.TextVAlignAsString = "Middle";
            this._tbGeburtKinderKindslageOut.Appearances.Add(appearance9);
            this._tbGeburtKinderKindslageOut.Appearances.Add(appearance10);
            this._tbGeburtKinderKindslageOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderKindslageOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderKindslageOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderKindslage", true));
            this._tbGeburtKinderKindslageOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderKindslageOut.Location = new System.Drawing.Point(318, 2);
            this._tbGeburtKinderKindslageOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderKindslageOut.Name = "_tbGeburtKinderKindslageOut";
            this._tbGeburtKinderKindslageOut.Size = new System.Drawing.Size(40, 22);
            this._tbGeburtKinderKindslageOut.TabIndex = 7;
            this._tbGeburtKinderKindslageOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderKindslageOut.WrapText = false;

            // 
            // _tbGeburtKinderGewichtOut
            // 
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance11.TextVAlignAsString = "Middle";
            appearance12.ForeColor = System.Drawing.Color.Blue;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance12.TextVAlignAsString = "Middle";
            this._tbGeburtKinderGewichtOut.Appearances.Add(appearance11);
            this._tbGeburtKinderGewichtOut.Appearances.Add(appearance12);
            this._tbGeburtKinderGewichtOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderGewichtOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderGewichtOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderGewicht", true));
            this._tbGeburtKinderGewichtOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderGewichtOut.Location = new System.Drawing.Point(358, 2);
            this._tbGeburtKinderGewichtOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderGewichtOut.Name = "_tbGeburtKinderGewichtOut";
            this._tbGeburtKinderGewichtOut.Size = new System.Drawing.Size(40, 22);
            this._tbGeburtKinderGewichtOut.TabIndex = 8;
            this._tbGeburtKinderGewichtOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderGewichtOut.WrapText = false;

            // 
            // _tbGeburtKinderLaengeOut
            // 
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance13.TextVAlignAsString = "Middle";
            appearance14.ForeColor = System.Drawing.Color.Blue;
            appearance14.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance14.TextVAlignAsString = "Middle";
            this._tbGeburtKinderLaengeOut.Appearances.Add(appearance13);
            this._tbGeburtKinderLaengeOut.Appearances.Add(appearance14);
            this._tbGeburtKinderLaengeOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderLaengeOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderLaengeOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderLaenge", true));
            this._tbGeburtKinderLaengeOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderLaengeOut.Location = new System.Drawing.Point(398, 2);
            this._tbGeburtKinderLaengeOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderLaengeOut.Name = "_tbGeburtKinderLaengeOut";
            this._tbGeburtKinderLaengeOut.Size = new System.Drawing.Size(33, 22);
            this._tbGeburtKinderLaengeOut.TabIndex = 9;
            this._tbGeburtKinderLaengeOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderLaengeOut.WrapText = false;

            // 
            // _tbGeburtKinderKopfumfangOut
            // 
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance15.TextVAlignAsString = "Middle";
            appearance16.ForeColor = System.Drawing.Color.Blue;
            appearance16.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance16.TextVAlignAsString = "Middle";
            this._tbGeburtKinderKopfumfangOut.Appearances.Add(appearance15);
            this._tbGeburtKinderKopfumfangOut.Appearances.Add(appearance16);
            this._tbGeburtKinderKopfumfangOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderKopfumfangOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderKopfumfangOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderKopfumfang", true));
            this._tbGeburtKinderKopfumfangOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderKopfumfangOut.Location = new System.Drawing.Point(431, 2);
            this._tbGeburtKinderKopfumfangOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderKopfumfangOut.Name = "_tbGeburtKinderKopfumfangOut";
            this._tbGeburtKinderKopfumfangOut.Size = new System.Drawing.Size(40, 22);
            this._tbGeburtKinderKopfumfangOut.TabIndex = 10;
            this._tbGeburtKinderKopfumfangOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderKopfumfangOut.WrapText = false;

            // 
            // _tbGeburtKinderApgarZahl5Out
            // 
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance17.TextVAlignAsString = "Middle";
            appearance18.ForeColor = System.Drawing.Color.Blue;
            appearance18.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance18.TextVAlignAsString = "Middle";
            this._tbGeburtKinderApgarZahl5Out.Appearances.Add(appearance17);
            this._tbGeburtKinderApgarZahl5Out.Appearances.Add(appearance18);
            this._tbGeburtKinderApgarZahl5Out.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderApgarZahl5Out.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderApgarZahl5Out.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderApgarZahl5", true));
            this._tbGeburtKinderApgarZahl5Out.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderApgarZahl5Out.Location = new System.Drawing.Point(591, 2);
            this._tbGeburtKinderApgarZahl5Out.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderApgarZahl5Out.Name = "_tbGeburtKinderApgarZahl5Out";
            this._tbGeburtKinderApgarZahl5Out.Size = new System.Drawing.Size(40, 22);
            this._tbGeburtKinderApgarZahl5Out.TabIndex = 14;
            this._tbGeburtKinderApgarZahl5Out.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderApgarZahl5Out.WrapText = false;

            // 
            // _tbGeburtKinderApgarZahl10Out
            // 
            appearance19.TextHAlignAsString = "Left";
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance19.TextVAlignAsString = "Middle";
            appearance20.ForeColor = System.Drawing.Color.Blue;
            appearance20.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance20.TextVAlignAsString = "Middle";
            this._tbGeburtKinderApgarZahl10Out.Appearances.Add(appearance19);
            this._tbGeburtKinderApgarZahl10Out.Appearances.Add(appearance20);
            this._tbGeburtKinderApgarZahl10Out.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderApgarZahl10Out.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderApgarZahl10Out.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderApgarZahl10", true));
            this._tbGeburtKinderApgarZahl10Out.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderApgarZahl10Out.Location = new System.Drawing.Point(631, 2);
            this._tbGeburtKinderApgarZahl10Out.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderApgarZahl10Out.Name = "_tbGeburtKinderApgarZahl10Out";
            this._tbGeburtKinderApgarZahl10Out.Size = new System.Drawing.Size(40, 22);
            this._tbGeburtKinderApgarZahl10Out.TabIndex = 15;
            this._tbGeburtKinderApgarZahl10Out.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderApgarZahl10Out.WrapText = false;

            // 
            // _tbGeburtKinderPhWertNabelarterieOut
            // 
            appearance21.TextHAlignAsString = "Left";
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance21.TextVAlignAsString = "Middle";
            appearance22.ForeColor = System.Drawing.Color.Blue;
            appearance22.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance22.TextVAlignAsString = "Middle";
            this._tbGeburtKinderPhWertNabelarterieOut.Appearances.Add(appearance21);
            this._tbGeburtKinderPhWertNabelarterieOut.Appearances.Add(appearance22);
            this._tbGeburtKinderPhWertNabelarterieOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderPhWertNabelarterieOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderPhWertNabelarterieOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderPhWertNabelarterie", true));
            this._tbGeburtKinderPhWertNabelarterieOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderPhWertNabelarterieOut.Location = new System.Drawing.Point(471, 2);
            this._tbGeburtKinderPhWertNabelarterieOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderPhWertNabelarterieOut.Name = "_tbGeburtKinderPhWertNabelarterieOut";
            this._tbGeburtKinderPhWertNabelarterieOut.Size = new System.Drawing.Size(40, 22);
            this._tbGeburtKinderPhWertNabelarterieOut.TabIndex = 11;
            this._tbGeburtKinderPhWertNabelarterieOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderPhWertNabelarterieOut.WrapText = false;

            // 
            // _tbGeburtKinderBeOut
            // 
            appearance23.TextHAlignAsString = "Left";
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance23.TextVAlignAsString = "Middle";
            appearance24.ForeColor = System.Drawing.Color.Blue;
            appearance24.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance24.TextVAlignAsString = "Middle";
            this._tbGeburtKinderBeOut.Appearances.Add(appearance23);
            this._tbGeburtKinderBeOut.Appearances.Add(appearance24);
            this._tbGeburtKinderBeOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderBeOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderBeOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderBe", true));
            this._tbGeburtKinderBeOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderBeOut.Location = new System.Drawing.Point(511, 2);
            this._tbGeburtKinderBeOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderBeOut.Name = "_tbGeburtKinderBeOut";
            this._tbGeburtKinderBeOut.Size = new System.Drawing.Size(40, 22);
            this._tbGeburtKinderBeOut.TabIndex = 12;
            this._tbGeburtKinderBeOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderBeOut.WrapText = false;

            // 
            // _tbGeburtKinderAuffaelligeFehlbildungOut
            // 
            appearance25.TextHAlignAsString = "Left";
            appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance25.TextVAlignAsString = "Middle";
            appearance26.ForeColor = System.Drawing.Color.Blue;
            appearance26.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance26.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance26.TextVAlignAsString = "Middle";
            this._tbGeburtKinderAuffaelligeFehlbildungOut.Appearances.Add(appearance25);
            this._tbGeburtKinderAuffaelligeFehlbildungOut.Appearances.Add(appearance26);
            this._tbGeburtKinderAuffaelligeFehlbildungOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderAuffaelligeFehlbildungOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderAuffaelligeFehlbildungOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderAuffaelligeFehlbildung", true));
            this._tbGeburtKinderAuffaelligeFehlbildungOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderAuffaelligeFehlbildungOut.Location = new System.Drawing.Point(551, 2);
            this._tbGeburtKinderAuffaelligeFehlbildungOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderAuffaelligeFehlbildungOut.Name = "_tbGeburtKinderAuffaelligeFehlbildungOut";
            this._tbGeburtKinderAuffaelligeFehlbildungOut.Size = new System.Drawing.Size(40, 22);
            this._tbGeburtKinderAuffaelligeFehlbildungOut.TabIndex = 13;
            this._tbGeburtKinderAuffaelligeFehlbildungOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderAuffaelligeFehlbildungOut.WrapText = false;

            // 
            // _tbGeburtKinderBesonderheitenOut
            // 
            appearance27.TextHAlignAsString = "Left";
            appearance27.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance27.TextVAlignAsString = "Middle";
            appearance28.ForeColor = System.Drawing.Color.Blue;
            appearance28.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance28.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance28.TextVAlignAsString = "Middle";
            this._tbGeburtKinderBesonderheitenOut.Appearances.Add(appearance27);
            this._tbGeburtKinderBesonderheitenOut.Appearances.Add(appearance28);
            this._tbGeburtKinderBesonderheitenOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderBesonderheitenOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderBesonderheitenOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderBesonderheiten", true));
            this._tbGeburtKinderBesonderheitenOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderBesonderheitenOut.Location = new System.Drawing.Point(671, 2);
            this._tbGeburtKinderBesonderheitenOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderBesonderheitenOut.Name = "_tbGeburtKinderBesonderheitenOut";
            this._tbGeburtKinderBesonderheitenOut.Size = new System.Drawing.Size(37, 22);
            this._tbGeburtKinderBesonderheitenOut.TabIndex = 16;
            this._tbGeburtKinderBesonderheitenOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderBesonderheitenOut.WrapText = false;

            // 
            // _tbGeburtKindBesonderheiten
            // 
            this._tbGeburtKindBesonderheiten.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderBesonderheiten", true));
            this._tbGeburtKindBesonderheiten.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._tbGeburtKindBesonderheiten.Location = new System.Drawing.Point(147, 227);
            this._tbGeburtKindBesonderheiten.MaxLength = 50;
            this._tbGeburtKindBesonderheiten.Multiline = true;
            this._tbGeburtKindBesonderheiten.Name = "_tbGeburtKindBesonderheiten";
            this._tbGeburtKindBesonderheiten.Size = new System.Drawing.Size(456, 24);
            this._tbGeburtKindBesonderheiten.TabIndex = 16;

            // 
            // _dtpGeburtKinderDate
            // 
            this._dtpGeburtKinderDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "Date", true));
            this._dtpGeburtKinderDate.Location = new System.Drawing.Point(147, 21);
            this._dtpGeburtKinderDate.Name = "_dtpGeburtKinderDate";
            this._dtpGeburtKinderDate.Size = new System.Drawing.Size(86, 21);
            this._dtpGeburtKinderDate.TabIndex = 0;
            this._dtpGeburtKinderDate.Value = null;

            // 
            // _tbGeburtKindArzt
            // 
            this._tbGeburtKindArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbGeburtKindArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "AuthorLastName", true));
            this._tbGeburtKindArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbGeburtKindArzt.Location = new System.Drawing.Point(502, 294);
            this._tbGeburtKindArzt.MaxLength = 35;
            this._tbGeburtKindArzt.Name = "_tbGeburtKindArzt";
            this._tbGeburtKindArzt.ReadOnly = true;
            this._tbGeburtKindArzt.Size = new System.Drawing.Size(217, 20);
            this._tbGeburtKindArzt.TabIndex = 20;
            this._tbGeburtKindArzt.Tag = "Integer";

            // 
            // _ulGeburtKinderArzt
            // 
            this._ulGeburtKinderArzt.AutoSize = true;
            this._ulGeburtKinderArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulGeburtKinderArzt.Location = new System.Drawing.Point(5, 297);
            this._ulGeburtKinderArzt.Name = "_ulGeburtKinderArzt";
            this._ulGeburtKinderArzt.Size = new System.Drawing.Size(136, 13);
            this._ulGeburtKinderArzt.TabIndex = 41;
            this._ulGeburtKinderArzt.Text = "Arzt (Titel, Vorname, Name)";

            // 
            // _tbGeburtKinderDatumGeburtKindOut
            // 
            appearance29.TextHAlignAsString = "Left";
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance29.TextVAlignAsString = "Middle";
            appearance30.ForeColor = System.Drawing.Color.Blue;
            appearance30.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance30.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance30.TextVAlignAsString = "Middle";
            this._tbGeburtKinderDatumGeburtKindOut.Appearances.Add(appearance29);
            this._tbGeburtKinderDatumGeburtKindOut.Appearances.Add(appearance30);
            this._tbGeburtKinderDatumGeburtKindOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderDatumGeburtKindOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderDatumGeburtKindOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderGeburtsdatum", true));
            this._tbGeburtKinderDatumGeburtKindOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderDatumGeburtKindOut.Location = new System.Drawing.Point(150, 2);
            this._tbGeburtKinderDatumGeburtKindOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderDatumGeburtKindOut.Name = "_tbGeburtKinderDatumGeburtKindOut";
            this._tbGeburtKinderDatumGeburtKindOut.Size = new System.Drawing.Size(60, 22);
            this._tbGeburtKinderDatumGeburtKindOut.TabIndex = 3;
            this._tbGeburtKinderDatumGeburtKindOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderDatumGeburtKindOut.WrapText = false;

            // 
            // _tbGeburtKinderArztOut
            // 
            appearance31.TextHAlignAsString = "Left";
            appearance31.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance31.TextVAlignAsString = "Middle";
            appearance32.ForeColor = System.Drawing.Color.Blue;
            appearance32.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance32.TextVAlignAsString = "Middle";
            this._tbGeburtKinderArztOut.Appearances.Add(appearance31);
            this._tbGeburtKinderArztOut.Appearances.Add(appearance32);
            this._tbGeburtKinderArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "AuthorLastName", true));
            this._tbGeburtKinderArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderArztOut.Location = new System.Drawing.Point(708, 2);
            this._tbGeburtKinderArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderArztOut.Name = "_tbGeburtKinderArztOut";
            this._tbGeburtKinderArztOut.Size = new System.Drawing.Size(42, 22);
            this._tbGeburtKinderArztOut.TabIndex = 17;
            this._tbGeburtKinderArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderArztOut.WrapText = false;

            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(502, 324);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 22;
            this._btCancel.Text = "Abbruch";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);

            // 
            // _tbGeburtKindArztVorname
            // 
            this._tbGeburtKindArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbGeburtKindArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "AuthorFirstName", true));
            this._tbGeburtKindArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbGeburtKindArztVorname.Location = new System.Drawing.Point(256, 294);
            this._tbGeburtKindArztVorname.MaxLength = 35;
            this._tbGeburtKindArztVorname.Name = "_tbGeburtKindArztVorname";
            this._tbGeburtKindArztVorname.ReadOnly = true;
            this._tbGeburtKindArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbGeburtKindArztVorname.TabIndex = 19;
            this._tbGeburtKindArztVorname.Tag = "Integer";

            // 
            // _tbGeburtKindArztTitel
            // 
            this._tbGeburtKindArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbGeburtKindArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "AuthorTitle", true));
            this._tbGeburtKindArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbGeburtKindArztTitel.Location = new System.Drawing.Point(147, 294);
            this._tbGeburtKindArztTitel.MaxLength = 15;
            this._tbGeburtKindArztTitel.Name = "_tbGeburtKindArztTitel";
            this._tbGeburtKindArztTitel.ReadOnly = true;
            this._tbGeburtKindArztTitel.Size = new System.Drawing.Size(86, 20);
            this._tbGeburtKindArztTitel.TabIndex = 18;
            this._tbGeburtKindArztTitel.Tag = "Integer";

            // 
            // _gbEpikriseGeburtKind
            // 
            this._gbEpikriseGeburtKind.Controls.Add(this._btgbUntersuchungsstatusStandardwerte);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulAkSuchtestDatum);
            this._gbEpikriseGeburtKind.Controls.Add(this._cbUnterschriftDesArztes);
            this._gbEpikriseGeburtKind.Controls.Add(this._tbGeburtKindName);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulGeburtKinderName);
            this._gbEpikriseGeburtKind.Controls.Add(this._tbGeburtKindVorname);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulGeburtKinderVorname);
            this._gbEpikriseGeburtKind.Controls.Add(this._btCancel);
            this._gbEpikriseGeburtKind.Controls.Add(this._dtpGeburtKinderDate);
            this._gbEpikriseGeburtKind.Controls.Add(this._tbGeburtKindArztTitel);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulGeburtKinderDatumGeburtKind);
            this._gbEpikriseGeburtKind.Controls.Add(this._tbGeburtKindArztVorname);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulGeburtKinderKindslage);
            this._gbEpikriseGeburtKind.Controls.Add(this._tbGeburtKindArzt);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulGeburtKinderGeschlecht);
            this._gbEpikriseGeburtKind.Controls.Add(this._tbGeburtKindBesonderheiten);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulGeburtKinderArzt);
            this._gbEpikriseGeburtKind.Controls.Add(this._cbGeburtKindGeschlecht);
            this._gbEpikriseGeburtKind.Controls.Add(this._dtpGeburtKindGeburtsdatum);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulGeburtKinderGeburtsmodus);
            this._gbEpikriseGeburtKind.Controls.Add(this._btSpeichern);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulGeburtKinderLebendgeburt);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulGeburtKinderGewichtG);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulGeburtKinderBesonderheiten);
            this._gbEpikriseGeburtKind.Controls.Add(this._tbGeburtKindGewicht);
            this._gbEpikriseGeburtKind.Controls.Add(this._cbGeburtKindKindslage);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulApgarZahl5);
            this._gbEpikriseGeburtKind.Controls.Add(this._cbGeburtKindGeburtsmodus);
            this._gbEpikriseGeburtKind.Controls.Add(this._tbGeburtKindBe);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulGeburtKinderLaengeCm);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulGeburtKinderBe);
            this._gbEpikriseGeburtKind.Controls.Add(this._tbGeburtKindLaenge);
            this._gbEpikriseGeburtKind.Controls.Add(this._tbGeburtKindPhWert);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulGeburtKinderKopfumfangCm);
            this._gbEpikriseGeburtKind.Controls.Add(this._tbGeburtKinderApgarZahl5);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulAuffaelligeFehlbildung);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulPhWertNabelarterie);
            this._gbEpikriseGeburtKind.Controls.Add(this._tbGeburtKindKopfumfang);
            this._gbEpikriseGeburtKind.Controls.Add(this._cbGeburtKindLebendgeburt);
            this._gbEpikriseGeburtKind.Controls.Add(this._chGeburtKinderAuffaelligeFehlbildungIn);
            this._gbEpikriseGeburtKind.Controls.Add(this._tbGeburtKinderApgarZahl10);
            this._gbEpikriseGeburtKind.Controls.Add(this._ulApgarZahl10);
            this._gbEpikriseGeburtKind.Location = new System.Drawing.Point(3, 6);
            this._gbEpikriseGeburtKind.Name = "_gbEpikriseGeburtKind";
            this._gbEpikriseGeburtKind.Size = new System.Drawing.Size(747, 366);
            this._gbEpikriseGeburtKind.TabIndex = 36;
            this._gbEpikriseGeburtKind.TabStop = false;

            // 
            // _btgbUntersuchungsstatusStandardwerte
            // 
            this._btgbUntersuchungsstatusStandardwerte.BackColor = System.Drawing.SystemColors.Control;
            this._btgbUntersuchungsstatusStandardwerte.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._btgbUntersuchungsstatusStandardwerte.Location = new System.Drawing.Point(256, 21);
            this._btgbUntersuchungsstatusStandardwerte.Name = "_btgbUntersuchungsstatusStandardwerte";
            this._btgbUntersuchungsstatusStandardwerte.Size = new System.Drawing.Size(93, 23);
            this._btgbUntersuchungsstatusStandardwerte.TabIndex = 44;
            this._btgbUntersuchungsstatusStandardwerte.Text = "alle O.B.";
            this._btgbUntersuchungsstatusStandardwerte.UseVisualStyleBackColor = false;
            this._btgbUntersuchungsstatusStandardwerte.Click += new System.EventHandler(this._btgbUntersuchungsstatusStandardwerte_Click);

            // 
            // _ulAkSuchtestDatum
            // 
            this._ulAkSuchtestDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulAkSuchtestDatum.Location = new System.Drawing.Point(9, 25);
            this._ulAkSuchtestDatum.Name = "_ulAkSuchtestDatum";
            this._ulAkSuchtestDatum.Size = new System.Drawing.Size(130, 13);
            this._ulAkSuchtestDatum.TabIndex = 43;
            this._ulAkSuchtestDatum.Text = "Datum der Untersuchung";

            // 
            // _cbUnterschriftDesArztes
            // 
            this._cbUnterschriftDesArztes.AutoSize = true;
            this._cbUnterschriftDesArztes.Location = new System.Drawing.Point(9, 274);
            this._cbUnterschriftDesArztes.Name = "_cbUnterschriftDesArztes";
            this._cbUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._cbUnterschriftDesArztes.TabIndex = 17;
            this._cbUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._cbUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._cbUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);

            // 
            // _tbGeburtKindName
            // 
            this._tbGeburtKindName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderName", true));
            this._tbGeburtKindName.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._tbGeburtKindName.Location = new System.Drawing.Point(147, 59);
            this._tbGeburtKindName.MaxLength = 35;
            this._tbGeburtKindName.Name = "_tbGeburtKindName";
            this._tbGeburtKindName.Size = new System.Drawing.Size(86, 24);
            this._tbGeburtKindName.TabIndex = 1;
            this._tbGeburtKindName.Tag = "Integer";

            // 
            // _ulGeburtKinderName
            // 
            this._ulGeburtKinderName.AutoSize = true;
            this._ulGeburtKinderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulGeburtKinderName.Location = new System.Drawing.Point(6, 66);
            this._ulGeburtKinderName.Name = "_ulGeburtKinderName";
            this._ulGeburtKinderName.Size = new System.Drawing.Size(35, 13);
            this._ulGeburtKinderName.TabIndex = 31;
            this._ulGeburtKinderName.Text = "Name";

            // 
            // _tbGeburtKindVorname
            // 
            this._tbGeburtKindVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderVorname", true));
            this._tbGeburtKindVorname.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._tbGeburtKindVorname.Location = new System.Drawing.Point(147, 86);
            this._tbGeburtKindVorname.MaxLength = 35;
            this._tbGeburtKindVorname.Name = "_tbGeburtKindVorname";
            this._tbGeburtKindVorname.Size = new System.Drawing.Size(86, 24);
            this._tbGeburtKindVorname.TabIndex = 2;
            this._tbGeburtKindVorname.Tag = "Integer";

            // 
            // _ulGeburtKinderVorname
            // 
            this._ulGeburtKinderVorname.AutoSize = true;
            this._ulGeburtKinderVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ulGeburtKinderVorname.Location = new System.Drawing.Point(6, 92);
            this._ulGeburtKinderVorname.Name = "_ulGeburtKinderVorname";
            this._ulGeburtKinderVorname.Size = new System.Drawing.Size(49, 13);
            this._ulGeburtKinderVorname.TabIndex = 24;
            this._ulGeburtKinderVorname.Text = "Vorname";

            // 
            // _tbGeburtKinderNameOut
            // 
            appearance33.TextHAlignAsString = "Left";
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance33.TextVAlignAsString = "Middle";
            appearance34.ForeColor = System.Drawing.Color.Blue;
            appearance34.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance34.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance34.TextVAlignAsString = "Middle";
            this._tbGeburtKinderNameOut.Appearances.Add(appearance33);
            this._tbGeburtKinderNameOut.Appearances.Add(appearance34);
            this._tbGeburtKinderNameOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderNameOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderNameOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderName", true));
            this._tbGeburtKinderNameOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderNameOut.Location = new System.Drawing.Point(70, 2);
            this._tbGeburtKinderNameOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderNameOut.Name = "_tbGeburtKinderNameOut";
            this._tbGeburtKinderNameOut.Size = new System.Drawing.Size(40, 22);
            this._tbGeburtKinderNameOut.TabIndex = 1;
            this._tbGeburtKinderNameOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderNameOut.WrapText = false;

            // 
            // _tbGeburtKinderVornameOut
            // 
            appearance35.TextHAlignAsString = "Left";
            appearance35.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance35.TextVAlignAsString = "Middle";
            appearance36.ForeColor = System.Drawing.Color.Blue;
            appearance36.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance36.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance36.TextVAlignAsString = "Middle";
            this._tbGeburtKinderVornameOut.Appearances.Add(appearance35);
            this._tbGeburtKinderVornameOut.Appearances.Add(appearance36);
            this._tbGeburtKinderVornameOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Dotted;
            this._tbGeburtKinderVornameOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this._tbGeburtKinderVornameOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bGeburtKind, "GeburtKinderVorname", true));
            this._tbGeburtKinderVornameOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbGeburtKinderVornameOut.Location = new System.Drawing.Point(110, 2);
            this._tbGeburtKinderVornameOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbGeburtKinderVornameOut.Name = "_tbGeburtKinderVornameOut";
            this._tbGeburtKinderVornameOut.Size = new System.Drawing.Size(40, 22);
            this._tbGeburtKinderVornameOut.TabIndex = 2;
            this._tbGeburtKinderVornameOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbGeburtKinderVornameOut.WrapText = false;

            // 
            // EpikriseGeburtKindRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EpikriseGeburtKindRowUC";
            this.Size = new System.Drawing.Size(757, 407);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bGeburtKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpGeburtKindGeburtsdatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpGeburtKinderDate)).EndInit();
            this._gbEpikriseGeburtKind.ResumeLayout(false);
            this._gbEpikriseGeburtKind.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
