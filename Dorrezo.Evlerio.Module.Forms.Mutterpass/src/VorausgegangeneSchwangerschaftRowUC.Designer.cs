using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.MutterKindPaket;



namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class VorausgegangeneSchwangerschaftRowUC
    : TableRowUC
    {
        #region private fields

        /// <summary>
        /// Diese Variable wurde von einigen Windows Forms-Designern benötigt.
        /// Ohne sie noch ist die Designeruntersützung nicht in der Lage, den Code entsprechend anzupassen.
        /// </summary>
        private IContainer components = null;
        private UltraLabel _ulVorausgegangeneSwAusgangOut;
        private UltraLabel _ulVorausgegangeneSwJahrOut;
        private UltraLabel _ulVorausgegangeneSwSchwangerschaftsverlaufOut;
        private UltraLabel _ulVorausgegangeneSwKindsgewichtOut;
        private UltraLabel _ulVorausgegangeneSwDauer;
        private UltraLabel _ulVorausgegangeneSwAnmerkungenOut;
        private Button _btSpeichern;
        private MaskedTextBox _tbVorausgegangeneSwJahr;
        private Label _ulVorausgegangeneSwJahr;
        private TextBox _tbVorausgegangeneSwSchwangerschaftsverlauf;
        private Label _ulVorausgegangeneSwSchwangerschaftsverlauf;
        private Label _ulVorausgegangeneSwSchwangerschaftsdauer;
        private TextBox _tbVorausgegangeneSwSchwangerschaftsdauerTage;
        private TextBox _tbVorausgegangeneSwSchwangerschaftsdauerWochen;
        private Label _ulVorausgegangeneSwSeparator;
        internal BindingSource _bsVorausgegangeneSchwangerschaft;
        private UltraLabel _ulVorausgegangeneSwGeschlecht;
        private Button _btCancel;
        private GroupBox _gbAngabenZumKind;
        private AngabenZumKindUC angabenZumKindUC1;

        #endregion



        #region public methods

        public VorausgegangeneSchwangerschaftRowUC()
        {
            InitializeComponent();
        }

        #endregion

        #region private methods

        private void CheckForDateInFuture()
        {
            if ((null == _tbVorausgegangeneSwJahr.Text) || (string.Empty.Equals(_tbVorausgegangeneSwJahr.Text)))
            {
                return;
            }

            short jahr;
            if (!short.TryParse(_tbVorausgegangeneSwJahr.Text, out jahr)
                || (jahr > Convert.ToInt16(DateTime.Today.Year))
                || (4 > _tbVorausgegangeneSwJahr.Text.Length))
            {
                _tbVorausgegangeneSwJahr.Text = string.Empty;
            }
        }


        #endregion

        #region public methods

        public override void InitView()
        {
            if (null == Data)
            {
                throw new InvalidOperationException("Property <Data> not initialized");
            }
            if (!(Data is VorausgegangeneSchwangerschaft))
            {
                throw new InvalidOperationException("Property <Data> contains the wrong object type");
            }
            _bsVorausgegangeneSchwangerschaft.DataSource = Data;
            _errorProvider.DataSource = _bsVorausgegangeneSchwangerschaft;
            CancelButton = _btCancel;
            SaveButton = _btSpeichern;

            RegisterToolTips();
            angabenZumKindUC1.InitializeAngabenZumKind((VorausgegangeneSchwangerschaft)Data);
        }


        #endregion

        #region events

        private void _VorausgegangeneSwJahrOut_Click(object sender, EventArgs e)
        {
            if ((_ulVorausgegangeneSwJahrOut.Text == AddRecordText) && (CurrentViewState == ViewState.SummaryView))
            {
                CreateNewRow();
            }
            else
            {
                if (CurrentViewState == ViewState.SummaryView)
                {
                    CurrentViewState = ViewState.DetailView;
                }
                else
                {
                    CurrentViewState = ViewState.SummaryView;
                }
            }
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            CurrentViewState = ViewState.SummaryView;
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            CancelRow();
        }

        private void _tbVorausgegangeneSwJahrIn_Leave(object sender, EventArgs e)
        {
            CheckForDateInFuture();
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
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

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance("Link", 1728532);
            this._ulVorausgegangeneSwAusgangOut = new Infragistics.Win.Misc.UltraLabel();
            this._bsVorausgegangeneSchwangerschaft = new System.Windows.Forms.BindingSource(this.components);
            this._ulVorausgegangeneSwJahrOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulVorausgegangeneSwSchwangerschaftsverlaufOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulVorausgegangeneSwKindsgewichtOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulVorausgegangeneSwDauer = new Infragistics.Win.Misc.UltraLabel();
            this._ulVorausgegangeneSwAnmerkungenOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbVorausgegangeneSwJahr = new System.Windows.Forms.MaskedTextBox();
            this._ulVorausgegangeneSwJahr = new System.Windows.Forms.Label();
            this._btSpeichern = new System.Windows.Forms.Button();
            this._tbVorausgegangeneSwSchwangerschaftsverlauf = new System.Windows.Forms.TextBox();
            this._ulVorausgegangeneSwSchwangerschaftsdauer = new System.Windows.Forms.Label();
            this._ulVorausgegangeneSwSchwangerschaftsverlauf = new System.Windows.Forms.Label();
            this._tbVorausgegangeneSwSchwangerschaftsdauerTage = new System.Windows.Forms.TextBox();
            this._tbVorausgegangeneSwSchwangerschaftsdauerWochen = new System.Windows.Forms.TextBox();
            this._ulVorausgegangeneSwSeparator = new System.Windows.Forms.Label();
            this._ulVorausgegangeneSwGeschlecht = new Infragistics.Win.Misc.UltraLabel();
            this._btCancel = new System.Windows.Forms.Button();
            this._gbAngabenZumKind = new System.Windows.Forms.GroupBox();
            this.angabenZumKindUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.AngabenZumKindUC();
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsVorausgegangeneSchwangerschaft)).BeginInit();
            this._gbAngabenZumKind.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._ulVorausgegangeneSwJahrOut);
            this._pnSummary.Controls.Add(this._ulVorausgegangeneSwGeschlecht);
            this._pnSummary.Controls.Add(this._ulVorausgegangeneSwSchwangerschaftsverlaufOut);
            this._pnSummary.Controls.Add(this._ulVorausgegangeneSwKindsgewichtOut);
            this._pnSummary.Controls.Add(this._ulVorausgegangeneSwDauer);
            this._pnSummary.Controls.Add(this._ulVorausgegangeneSwAusgangOut);
            this._pnSummary.Controls.Add(this._ulVorausgegangeneSwAnmerkungenOut);
            this._pnSummary.Size = new System.Drawing.Size(758, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbAngabenZumKind);
            this._pnDetail.Controls.Add(this._tbVorausgegangeneSwSchwangerschaftsdauerTage);
            this._pnDetail.Controls.Add(this._tbVorausgegangeneSwSchwangerschaftsdauerWochen);
            this._pnDetail.Controls.Add(this._ulVorausgegangeneSwSeparator);
            this._pnDetail.Controls.Add(this._btCancel);
            this._pnDetail.Controls.Add(this._btSpeichern);
            this._pnDetail.Controls.Add(this._tbVorausgegangeneSwJahr);
            this._pnDetail.Controls.Add(this._ulVorausgegangeneSwSchwangerschaftsverlauf);
            this._pnDetail.Controls.Add(this._ulVorausgegangeneSwSchwangerschaftsdauer);
            this._pnDetail.Controls.Add(this._ulVorausgegangeneSwJahr);
            this._pnDetail.Controls.Add(this._tbVorausgegangeneSwSchwangerschaftsverlauf);
            this._pnDetail.Size = new System.Drawing.Size(758, 303);
            // 
            // _ulVorausgegangeneSwAusgangOut
            // 
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance17.TextVAlignAsString = "Middle";
            appearance18.ForeColor = System.Drawing.Color.Blue;
            appearance18.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance18.TextVAlignAsString = "Middle";
            this._ulVorausgegangeneSwAusgangOut.Appearances.Add(appearance17);
            this._ulVorausgegangeneSwAusgangOut.Appearances.Add(appearance18);
            this._ulVorausgegangeneSwAusgangOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulVorausgegangeneSwAusgangOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulVorausgegangeneSwAusgangOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVorausgegangeneSchwangerschaft, "VorausgegangeneSwAusgang", true));
            this._ulVorausgegangeneSwAusgangOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulVorausgegangeneSwAusgangOut.Location = new System.Drawing.Point(629, 2);
            this._ulVorausgegangeneSwAusgangOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulVorausgegangeneSwAusgangOut.Name = "_ulVorausgegangeneSwAusgangOut";
            this._ulVorausgegangeneSwAusgangOut.Size = new System.Drawing.Size(122, 22);
            this._ulVorausgegangeneSwAusgangOut.TabIndex = 5;
            this._ulVorausgegangeneSwAusgangOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulVorausgegangeneSwAusgangOut.WrapText = false;
            // 
            // _bsVorausgegangeneSchwangerschaft
            // 
            this._bsVorausgegangeneSchwangerschaft.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.VorausgegangeneSchwangerschaft);
            // 
            // _ulVorausgegangeneSwJahrOut
            // 
            appearance19.TextHAlignAsString = "Left";
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance19.TextVAlignAsString = "Middle";
            appearance20.FontData.UnderlineAsString = "True";
            appearance20.ForeColor = System.Drawing.Color.Blue;
            appearance20.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance20.TextVAlignAsString = "Middle";
            this._ulVorausgegangeneSwJahrOut.Appearances.Add(appearance19);
            this._ulVorausgegangeneSwJahrOut.Appearances.Add(appearance20);
            this._ulVorausgegangeneSwJahrOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulVorausgegangeneSwJahrOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulVorausgegangeneSwJahrOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVorausgegangeneSchwangerschaft, "VorausgegangeneSwJahr", true));
            this._ulVorausgegangeneSwJahrOut.Location = new System.Drawing.Point(7, 2);
            this._ulVorausgegangeneSwJahrOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulVorausgegangeneSwJahrOut.Name = "_ulVorausgegangeneSwJahrOut";
            this._ulVorausgegangeneSwJahrOut.Size = new System.Drawing.Size(73, 22);
            this._ulVorausgegangeneSwJahrOut.TabIndex = 0;
            this._ulVorausgegangeneSwJahrOut.Text = "Neu";
            this._ulVorausgegangeneSwJahrOut.WrapText = false;
            this._ulVorausgegangeneSwJahrOut.Click += new System.EventHandler(this._VorausgegangeneSwJahrOut_Click);
            // 
            // _ulVorausgegangeneSwSchwangerschaftsverlaufOut
            // 
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance15.TextVAlignAsString = "Middle";
            appearance16.ForeColor = System.Drawing.Color.Blue;
            appearance16.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance16.TextVAlignAsString = "Middle";
            this._ulVorausgegangeneSwSchwangerschaftsverlaufOut.Appearances.Add(appearance15);
            this._ulVorausgegangeneSwSchwangerschaftsverlaufOut.Appearances.Add(appearance16);
            this._ulVorausgegangeneSwSchwangerschaftsverlaufOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulVorausgegangeneSwSchwangerschaftsverlaufOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulVorausgegangeneSwSchwangerschaftsverlaufOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVorausgegangeneSchwangerschaft, "VorausgegangeneSwSchwangerschaftsverlauf", true));
            this._ulVorausgegangeneSwSchwangerschaftsverlaufOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulVorausgegangeneSwSchwangerschaftsverlaufOut.Location = new System.Drawing.Point(309, 2);
            this._ulVorausgegangeneSwSchwangerschaftsverlaufOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulVorausgegangeneSwSchwangerschaftsverlaufOut.Name = "_ulVorausgegangeneSwSchwangerschaftsverlaufOut";
            this._ulVorausgegangeneSwSchwangerschaftsverlaufOut.Size = new System.Drawing.Size(123, 22);
            this._ulVorausgegangeneSwSchwangerschaftsverlaufOut.TabIndex = 3;
            this._ulVorausgegangeneSwSchwangerschaftsverlaufOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulVorausgegangeneSwSchwangerschaftsverlaufOut.WrapText = false;
            // 
            // _ulVorausgegangeneSwKindsgewichtOut
            // 
            appearance29.TextHAlignAsString = "Left";
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance29.TextVAlignAsString = "Middle";
            appearance30.ForeColor = System.Drawing.Color.Blue;
            appearance30.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance30.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance30.TextVAlignAsString = "Middle";
            this._ulVorausgegangeneSwKindsgewichtOut.Appearances.Add(appearance29);
            this._ulVorausgegangeneSwKindsgewichtOut.Appearances.Add(appearance30);
            this._ulVorausgegangeneSwKindsgewichtOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulVorausgegangeneSwKindsgewichtOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulVorausgegangeneSwKindsgewichtOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVorausgegangeneSchwangerschaft, "VorausgegangeneSwGewicht", true));
            this._ulVorausgegangeneSwKindsgewichtOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulVorausgegangeneSwKindsgewichtOut.Location = new System.Drawing.Point(225, 2);
            this._ulVorausgegangeneSwKindsgewichtOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulVorausgegangeneSwKindsgewichtOut.Name = "_ulVorausgegangeneSwKindsgewichtOut";
            this._ulVorausgegangeneSwKindsgewichtOut.Size = new System.Drawing.Size(84, 22);
            this._ulVorausgegangeneSwKindsgewichtOut.TabIndex = 2;
            this._ulVorausgegangeneSwKindsgewichtOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulVorausgegangeneSwKindsgewichtOut.WrapText = false;
            // 
            // _ulVorausgegangeneSwDauer
            // 
            appearance31.TextHAlignAsString = "Left";
            appearance31.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance31.TextVAlignAsString = "Middle";
            appearance32.ForeColor = System.Drawing.Color.Blue;
            appearance32.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance32.TextVAlignAsString = "Middle";
            this._ulVorausgegangeneSwDauer.Appearances.Add(appearance31);
            this._ulVorausgegangeneSwDauer.Appearances.Add(appearance32);
            this._ulVorausgegangeneSwDauer.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulVorausgegangeneSwDauer.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulVorausgegangeneSwDauer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVorausgegangeneSchwangerschaft, "VorausgegangeneSwDauerAsString", true));
            this._ulVorausgegangeneSwDauer.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulVorausgegangeneSwDauer.Location = new System.Drawing.Point(81, 2);
            this._ulVorausgegangeneSwDauer.Margin = new System.Windows.Forms.Padding(0);
            this._ulVorausgegangeneSwDauer.Name = "_ulVorausgegangeneSwDauer";
            this._ulVorausgegangeneSwDauer.Size = new System.Drawing.Size(85, 22);
            this._ulVorausgegangeneSwDauer.TabIndex = 1;
            this._ulVorausgegangeneSwDauer.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulVorausgegangeneSwDauer.WrapText = false;
            // 
            // _ulVorausgegangeneSwAnmerkungenOut
            // 
            appearance33.TextHAlignAsString = "Left";
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance33.TextVAlignAsString = "Middle";
            appearance34.ForeColor = System.Drawing.Color.Blue;
            appearance34.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance34.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance34.TextVAlignAsString = "Middle";
            this._ulVorausgegangeneSwAnmerkungenOut.Appearances.Add(appearance33);
            this._ulVorausgegangeneSwAnmerkungenOut.Appearances.Add(appearance34);
            this._ulVorausgegangeneSwAnmerkungenOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulVorausgegangeneSwAnmerkungenOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulVorausgegangeneSwAnmerkungenOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVorausgegangeneSchwangerschaft, "VorausgegangeneSwAnmerkungen", true));
            this._ulVorausgegangeneSwAnmerkungenOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulVorausgegangeneSwAnmerkungenOut.Location = new System.Drawing.Point(432, 2);
            this._ulVorausgegangeneSwAnmerkungenOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulVorausgegangeneSwAnmerkungenOut.Name = "_ulVorausgegangeneSwAnmerkungenOut";
            this._ulVorausgegangeneSwAnmerkungenOut.Size = new System.Drawing.Size(197, 22);
            this._ulVorausgegangeneSwAnmerkungenOut.TabIndex = 6;
            this._ulVorausgegangeneSwAnmerkungenOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulVorausgegangeneSwAnmerkungenOut.WrapText = false;
            // 
            // _tbVorausgegangeneSwJahr
            // 
            this._tbVorausgegangeneSwJahr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVorausgegangeneSchwangerschaft, "VorausgegangeneSwJahr", true));
            this._tbVorausgegangeneSwJahr.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbVorausgegangeneSwJahr.Location = new System.Drawing.Point(150, 17);
            this._tbVorausgegangeneSwJahr.Mask = "9999";
            this._tbVorausgegangeneSwJahr.Name = "_tbVorausgegangeneSwJahr";
            this._tbVorausgegangeneSwJahr.Size = new System.Drawing.Size(42, 24);
            this._tbVorausgegangeneSwJahr.TabIndex = 0;
            this._tbVorausgegangeneSwJahr.Leave += new System.EventHandler(this._tbVorausgegangeneSwJahrIn_Leave);
            // 
            // _ulVorausgegangeneSwJahr
            // 
            this._ulVorausgegangeneSwJahr.AutoSize = true;
            this._ulVorausgegangeneSwJahr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulVorausgegangeneSwJahr.Location = new System.Drawing.Point(10, 20);
            this._ulVorausgegangeneSwJahr.Name = "_ulVorausgegangeneSwJahr";
            this._ulVorausgegangeneSwJahr.Size = new System.Drawing.Size(27, 13);
            this._ulVorausgegangeneSwJahr.TabIndex = 10;
            this._ulVorausgegangeneSwJahr.Text = "Jahr";
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(666, 273);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 5;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // _tbVorausgegangeneSwSchwangerschaftsverlauf
            // 
            this._tbVorausgegangeneSwSchwangerschaftsverlauf.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVorausgegangeneSchwangerschaft, "VorausgegangeneSwSchwangerschaftsverlauf", true));
            this._tbVorausgegangeneSwSchwangerschaftsverlauf.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbVorausgegangeneSwSchwangerschaftsverlauf.Location = new System.Drawing.Point(11, 66);
            this._tbVorausgegangeneSwSchwangerschaftsverlauf.MaxLength = 50;
            this._tbVorausgegangeneSwSchwangerschaftsverlauf.Name = "_tbVorausgegangeneSwSchwangerschaftsverlauf";
            this._tbVorausgegangeneSwSchwangerschaftsverlauf.Size = new System.Drawing.Size(460, 24);
            this._tbVorausgegangeneSwSchwangerschaftsverlauf.TabIndex = 3;
            // 
            // _ulVorausgegangeneSwSchwangerschaftsdauer
            // 
            this._ulVorausgegangeneSwSchwangerschaftsdauer.Location = new System.Drawing.Point(256, 20);
            this._ulVorausgegangeneSwSchwangerschaftsdauer.Name = "_ulVorausgegangeneSwSchwangerschaftsdauer";
            this._ulVorausgegangeneSwSchwangerschaftsdauer.Size = new System.Drawing.Size(130, 13);
            this._ulVorausgegangeneSwSchwangerschaftsdauer.TabIndex = 11;
            this._ulVorausgegangeneSwSchwangerschaftsdauer.Text = "Dauer (Wochen/Tage)";
            // 
            // _ulVorausgegangeneSwSchwangerschaftsverlauf
            // 
            this._ulVorausgegangeneSwSchwangerschaftsverlauf.AutoSize = true;
            this._ulVorausgegangeneSwSchwangerschaftsverlauf.Location = new System.Drawing.Point(8, 50);
            this._ulVorausgegangeneSwSchwangerschaftsverlauf.Name = "_ulVorausgegangeneSwSchwangerschaftsverlauf";
            this._ulVorausgegangeneSwSchwangerschaftsverlauf.Size = new System.Drawing.Size(127, 13);
            this._ulVorausgegangeneSwSchwangerschaftsverlauf.TabIndex = 15;
            this._ulVorausgegangeneSwSchwangerschaftsverlauf.Text = "Schwangerschaftsverlauf";
            // 
            // _tbVorausgegangeneSwSchwangerschaftsdauerTage
            // 
            this._tbVorausgegangeneSwSchwangerschaftsdauerTage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVorausgegangeneSchwangerschaft, "VorausgegangeneSwDauerTage", true));
            this._tbVorausgegangeneSwSchwangerschaftsdauerTage.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbVorausgegangeneSwSchwangerschaftsdauerTage.Location = new System.Drawing.Point(435, 17);
            this._tbVorausgegangeneSwSchwangerschaftsdauerTage.MaxLength = 1;
            this._tbVorausgegangeneSwSchwangerschaftsdauerTage.Name = "_tbVorausgegangeneSwSchwangerschaftsdauerTage";
            this._tbVorausgegangeneSwSchwangerschaftsdauerTage.Size = new System.Drawing.Size(19, 24);
            this._tbVorausgegangeneSwSchwangerschaftsdauerTage.TabIndex = 2;
            // 
            // _tbVorausgegangeneSwSchwangerschaftsdauerWochen
            // 
            this._tbVorausgegangeneSwSchwangerschaftsdauerWochen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVorausgegangeneSchwangerschaft, "VorausgegangeneSwDauerWochen", true));
            this._tbVorausgegangeneSwSchwangerschaftsdauerWochen.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbVorausgegangeneSwSchwangerschaftsdauerWochen.Location = new System.Drawing.Point(385, 17);
            this._tbVorausgegangeneSwSchwangerschaftsdauerWochen.MaxLength = 2;
            this._tbVorausgegangeneSwSchwangerschaftsdauerWochen.Name = "_tbVorausgegangeneSwSchwangerschaftsdauerWochen";
            this._tbVorausgegangeneSwSchwangerschaftsdauerWochen.Size = new System.Drawing.Size(27, 24);
            this._tbVorausgegangeneSwSchwangerschaftsdauerWochen.TabIndex = 1;
            // 
            // _ulVorausgegangeneSwSeparator
            // 
            this._ulVorausgegangeneSwSeparator.Location = new System.Drawing.Point(417, 20);
            this._ulVorausgegangeneSwSeparator.Name = "_ulVorausgegangeneSwSeparator";
            this._ulVorausgegangeneSwSeparator.Size = new System.Drawing.Size(10, 13);
            this._ulVorausgegangeneSwSeparator.TabIndex = 14;
            this._ulVorausgegangeneSwSeparator.Text = "/";
            // 
            // _ulVorausgegangeneSwGeschlecht
            // 
            appearance25.TextHAlignAsString = "Left";
            appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance25.TextVAlignAsString = "Middle";
            appearance26.ForeColor = System.Drawing.Color.Blue;
            appearance26.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance26.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance26.TextVAlignAsString = "Middle";
            this._ulVorausgegangeneSwGeschlecht.Appearances.Add(appearance25);
            this._ulVorausgegangeneSwGeschlecht.Appearances.Add(appearance26);
            this._ulVorausgegangeneSwGeschlecht.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulVorausgegangeneSwGeschlecht.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulVorausgegangeneSwGeschlecht.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVorausgegangeneSchwangerschaft, "VorausgegangeneSwGeschlecht", true));
            this._ulVorausgegangeneSwGeschlecht.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulVorausgegangeneSwGeschlecht.Location = new System.Drawing.Point(166, 2);
            this._ulVorausgegangeneSwGeschlecht.Margin = new System.Windows.Forms.Padding(0);
            this._ulVorausgegangeneSwGeschlecht.Name = "_ulVorausgegangeneSwGeschlecht";
            this._ulVorausgegangeneSwGeschlecht.Size = new System.Drawing.Size(59, 22);
            this._ulVorausgegangeneSwGeschlecht.TabIndex = 7;
            this._ulVorausgegangeneSwGeschlecht.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulVorausgegangeneSwGeschlecht.WrapText = false;
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(575, 273);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 6;
            this._btCancel.Text = "Abbruch";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _gbAngabenZumKind
            // 
            this._gbAngabenZumKind.Controls.Add(this.angabenZumKindUC1);
            this._gbAngabenZumKind.Location = new System.Drawing.Point(3, 99);
            this._gbAngabenZumKind.Name = "_gbAngabenZumKind";
            this._gbAngabenZumKind.Size = new System.Drawing.Size(749, 170);
            this._gbAngabenZumKind.TabIndex = 4;
            this._gbAngabenZumKind.TabStop = false;
            this._gbAngabenZumKind.Text = "Angaben zum Kind/ den Kindern";
            // 
            // angabenZumKindUC1
            // 
            this.angabenZumKindUC1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.angabenZumKindUC1.AutoScroll = true;
            this.angabenZumKindUC1.BackColor = System.Drawing.Color.Transparent;
            this.angabenZumKindUC1.Location = new System.Drawing.Point(3, 16);
            this.angabenZumKindUC1.Name = "angabenZumKindUC1";
            this.angabenZumKindUC1.Size = new System.Drawing.Size(743, 148);
            this.angabenZumKindUC1.TabIndex = 0;
            // 
            // VorausgegangeneSchwangerschaftRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VorausgegangeneSchwangerschaftRowUC";
            this.Size = new System.Drawing.Size(758, 330);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            this._pnDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsVorausgegangeneSchwangerschaft)).EndInit();
            this._gbAngabenZumKind.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }


}
