/*
 * Shows one additional ultrasound record of type '1c' as a table row. It switches between a
 * one-line summary panel and an editable detail panel, both inherited from TableRowUC. InitView
 * must run after Data is set. It gives the record to the shared BindingSource, which feeds every
 * summary label and detail editor, and registers the cancel and save buttons. The signature
 * checkbox controls whether the read-only doctor name fields are visible, and checking it asks the
 * record to fill in its own signature.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    ///   Zeilenansicht für '1c. ZusatzUntersuchung'
    ///   <para>
    ///     Anzeige einer Datenzeile, welche dazu verwendet wird, um im
    ///     Entbindungsmodul die Datenzeilen in den Tabellen zu erzeugen, bzw.
    ///     Veränderungen an Daten vorzunehmen.
    ///   </para>
    /// </summary>
    public class UltraschallZusatzUntersuchung1cRowUC : TableRowUC
    {
        /// <summary>
        ///   required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Registered as SaveButton in InitView; its own click handler only returns the row to the
        /// summary view.
        /// </summary>
        private Button _btSpeichern;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _tbUltraschall1cDatum;
        private Label _ulZusatzUntersuchung1cIndikationAuswahl;
        private Label _ulZusatzUntersuchung1cKommentar;
        private TextBox _tbUltraschall1cArzt;
        private Label _ulZusatzUntersuchung1cDatum;
        private ComboBox _cbUltraschall1cIndikation;
        private Label _ulZusatzUntersuchung1cBefund;
        private Label _ulZusatzUntersuchung1cArzt;
        private Label _ulZusatzUntersuchung1cIndikation;
        private Infragistics.Win.Misc.UltraLabel _ulZusatzUntersuchung1cDatumOut;
        private Infragistics.Win.Misc.UltraLabel _ulZusatzUntersuchung1cArztOut;
        private Infragistics.Win.Misc.UltraLabel _ulZusatzUntersuchung1cKommentarOut;
        private Infragistics.Win.Misc.UltraLabel _ulZusatzUntersuchung1cBefundOut;
        private Infragistics.Win.Misc.UltraLabel _ulZusatzUntersuchung1cIndikationOut;
        private Infragistics.Win.Misc.UltraLabel _ulZusatzUntersuchung1cIndikationZurUntersuchungOut;
        private TextBox _tbUltraschall1cKommentar;
        private TextBox _tbUltraschall1cSonstigeIndikation;
        private TextBox _tbUltraschall1cBefund;
        /// <summary>
        /// Every bound control reads through this source; at design time its DataSource is the
        /// record type, and InitView replaces it with the actual record.
        /// </summary>
        internal BindingSource _bsUltraschall_1C;
        private Button _btCancel;
        private TextBox _tbUltraschall1cArztTitel;
        private TextBox _tbUltraschall1cArztVorname;
        private GroupBox _gbZusatzUntersuchung1c;
        /// <summary>
        /// Its Checked state is not data-bound; SetSignature sets it from AuthorLastName when the
        /// view is initialised.
        /// </summary>
        private CheckBox _chZusatzUntersuchung1cUnterschriftDesArztes;

        public UltraschallZusatzUntersuchung1cRowUC()
        {
            // Diese Methode ist für den Windows.Forms-Klassen-Bereitsteller erforderlich.
            InitializeComponent();

            // The date picker rejects future dates; today is read again whenever it is entered,
            // so a row left open past midnight accepts the new day.
            _tbUltraschall1cDatum.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_tbUltraschall1cDatum);
        }

        /// <summary>
        /// Shows or hides the title, first-name and last-name boxes and their label together,
        /// matching the checkbox.
        /// </summary>
        private void SetSignatureVisible()
        {
            if (_chZusatzUntersuchung1cUnterschriftDesArztes.Checked)
            {
                _tbUltraschall1cArzt.Visible = true;
                _tbUltraschall1cArztTitel.Visible = true;
                _tbUltraschall1cArztVorname.Visible = true;
                _ulZusatzUntersuchung1cArzt.Visible = true; 
            }
            else
            {
                _tbUltraschall1cArzt.Visible = false;
                _tbUltraschall1cArztTitel.Visible = false;
                _tbUltraschall1cArztVorname.Visible = false;
                _ulZusatzUntersuchung1cArzt.Visible = false;
            }
        }

        private void SetSignature(Ultraschall_1C data)
        {
            // A record counts as signed only if it has a non-empty last name; null or "" leaves
            // the checkbox as it is, so this never unchecks it.
            if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
            {
                // When this changes Checked, CheckedChanged fires, which runs SetSignatureVisible
                // and FillSignature.
                _chZusatzUntersuchung1cUnterschriftDesArztes.Checked = true;
            }
        }

        private void FillSignature()
        {
            // Unchecking only hides the fields; signature values already in the record stay there.
            if (_chZusatzUntersuchung1cUnterschriftDesArztes.Checked)
            {
                ((Ultraschall_1C) _bsUltraschall_1C.DataSource).FillSignature();
            }
        }

        /// <summary>
        /// Precondition: Data must be a non-null Ultraschall_1C, otherwise
        /// InvalidOperationException is thrown before any binding changes.
        /// </summary>
        public override void InitView()
        {
            if (Data == null)
            {
                throw new InvalidOperationException("Property <Data> not initialized");
            }

            if (!(Data is Ultraschall_1C))
            {
                throw new InvalidOperationException("Property <Data> contains the wrong object type");
            }

            // Must happen before SetSignature, because FillSignature casts DataSource to
            // Ultraschall_1C, and that cast fails while DataSource is still the design-time Type.
            _bsUltraschall_1C.DataSource = Data;
            _errorProvider.DataSource = _bsUltraschall_1C;

            CancelButton = _btCancel;
            SaveButton = _btSpeichern;
            RegisterToolTips();

            SetSignature((Ultraschall_1C)Data);
            // Still needed for unsigned records, where Checked does not change and so no
            // CheckedChanged event refreshes the visibility.
            SetSignatureVisible();
        }

        #region Events

        /// <summary>
        /// Three-way toggle: in summary view, a label still showing AddRecordText creates a new
        /// row, any other summary label opens the detail view, and in detail view a click collapses
        /// the row back to the summary.
        /// </summary>
        private void _Untersuchungen1cDatum_Click(object sender, EventArgs e)
        {
            if (_ulZusatzUntersuchung1cDatumOut.Text == AddRecordText &&
                CurrentViewState == ViewState.SummaryView)
            {
                CreateNewRow();
            }
            else if (CurrentViewState == ViewState.SummaryView)
            {
                CurrentViewState = ViewState.DetailView;
            }
            else
            {
                CurrentViewState = ViewState.SummaryView;
            }
        }

        private void _btSpeichern_Click(object sender, EventArgs e)
        {
            CurrentViewState = ViewState.SummaryView;
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            CancelRow();
        }

        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            // Visibility is updated first, so the name fields are shown before FillSignature
            // writes into the record they are bound to.
            SetSignatureVisible();
            FillSignature();
        }

        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is disposed here; the base class disposes everything
            // else.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        // ReSharper disable once FunctionComplexityOverflow
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance("Link", 1728532);
            this._btSpeichern = new System.Windows.Forms.Button();
            this._tbUltraschall1cDatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._bsUltraschall_1C = new System.Windows.Forms.BindingSource(this.components);
            this._ulZusatzUntersuchung1cIndikationAuswahl = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1cKommentar = new System.Windows.Forms.Label();
            this._tbUltraschall1cArzt = new System.Windows.Forms.TextBox();
            this._ulZusatzUntersuchung1cDatum = new System.Windows.Forms.Label();
            this._cbUltraschall1cIndikation = new System.Windows.Forms.ComboBox();
            this._ulZusatzUntersuchung1cBefund = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1cArzt = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1cIndikation = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1cDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZusatzUntersuchung1cArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZusatzUntersuchung1cKommentarOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZusatzUntersuchung1cBefundOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZusatzUntersuchung1cIndikationOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZusatzUntersuchung1cIndikationZurUntersuchungOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbUltraschall1cSonstigeIndikation = new System.Windows.Forms.TextBox();
            this._tbUltraschall1cKommentar = new System.Windows.Forms.TextBox();
            this._tbUltraschall1cBefund = new System.Windows.Forms.TextBox();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbUltraschall1cArztVorname = new System.Windows.Forms.TextBox();
            this._tbUltraschall1cArztTitel = new System.Windows.Forms.TextBox();
            this._gbZusatzUntersuchung1c = new System.Windows.Forms.GroupBox();
            this._chZusatzUntersuchung1cUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tbUltraschall1cDatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsUltraschall_1C)).BeginInit();
            this._gbZusatzUntersuchung1c.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1cDatumOut);
            this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1cArztOut);
            this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1cKommentarOut);
            this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1cBefundOut);
            this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1cIndikationOut);
            this._pnSummary.Controls.Add(this._ulZusatzUntersuchung1cIndikationZurUntersuchungOut);
            this._pnSummary.Size = new System.Drawing.Size(753, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbZusatzUntersuchung1c);
            this._pnDetail.Size = new System.Drawing.Size(753, 313);
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btSpeichern.Location = new System.Drawing.Point(640, 270);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 9;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
            // 
            // _tbUltraschall1cDatum
            // 
            this._tbUltraschall1cDatum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1C, "Date", true));
            this._tbUltraschall1cDatum.Location = new System.Drawing.Point(147, 19);
            this._tbUltraschall1cDatum.Name = "_tbUltraschall1cDatum";
            this._tbUltraschall1cDatum.Size = new System.Drawing.Size(86, 21);
            this._tbUltraschall1cDatum.TabIndex = 0;
            this._tbUltraschall1cDatum.Value = null;
            // 
            // _bsUltraschall_1C
            // 
            this._bsUltraschall_1C.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.Ultraschall_1C);
            // 
            // _ulZusatzUntersuchung1cIndikationAuswahl
            // 
            this._ulZusatzUntersuchung1cIndikationAuswahl.AutoSize = true;
            this._ulZusatzUntersuchung1cIndikationAuswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZusatzUntersuchung1cIndikationAuswahl.Location = new System.Drawing.Point(6, 49);
            this._ulZusatzUntersuchung1cIndikationAuswahl.Name = "_ulZusatzUntersuchung1cIndikationAuswahl";
            this._ulZusatzUntersuchung1cIndikationAuswahl.Size = new System.Drawing.Size(107, 13);
            this._ulZusatzUntersuchung1cIndikationAuswahl.TabIndex = 10;
            this._ulZusatzUntersuchung1cIndikationAuswahl.Text = "Indikation zur Unters.";
            // 
            // _ulZusatzUntersuchung1cKommentar
            // 
            this._ulZusatzUntersuchung1cKommentar.AutoSize = true;
            this._ulZusatzUntersuchung1cKommentar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZusatzUntersuchung1cKommentar.Location = new System.Drawing.Point(6, 128);
            this._ulZusatzUntersuchung1cKommentar.Name = "_ulZusatzUntersuchung1cKommentar";
            this._ulZusatzUntersuchung1cKommentar.Size = new System.Drawing.Size(60, 13);
            this._ulZusatzUntersuchung1cKommentar.TabIndex = 11;
            this._ulZusatzUntersuchung1cKommentar.Text = "Kommentar";
            // 
            // _tbUltraschall1cArzt
            // 
            this._tbUltraschall1cArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUltraschall1cArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1C, "AuthorLastName", true));
            this._tbUltraschall1cArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbUltraschall1cArzt.Location = new System.Drawing.Point(503, 243);
            this._tbUltraschall1cArzt.MaxLength = 35;
            this._tbUltraschall1cArzt.Name = "_tbUltraschall1cArzt";
            this._tbUltraschall1cArzt.ReadOnly = true;
            this._tbUltraschall1cArzt.Size = new System.Drawing.Size(221, 20);
            this._tbUltraschall1cArzt.TabIndex = 8;
            this._tbUltraschall1cArzt.Tag = "Integer";
            // 
            // _ulZusatzUntersuchung1cDatum
            // 
            this._ulZusatzUntersuchung1cDatum.AutoSize = true;
            this._ulZusatzUntersuchung1cDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZusatzUntersuchung1cDatum.Location = new System.Drawing.Point(6, 23);
            this._ulZusatzUntersuchung1cDatum.Name = "_ulZusatzUntersuchung1cDatum";
            this._ulZusatzUntersuchung1cDatum.Size = new System.Drawing.Size(126, 13);
            this._ulZusatzUntersuchung1cDatum.TabIndex = 13;
            this._ulZusatzUntersuchung1cDatum.Text = "Datum der Untersuchung";
            // 
            // _cbUltraschall1cIndikation
            // 
            this._cbUltraschall1cIndikation.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bsUltraschall_1C, "Untersuchungen1cIndikationZurUntersuchung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbUltraschall1cIndikation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbUltraschall1cIndikation.FormattingEnabled = true;
            this._cbUltraschall1cIndikation.Items.AddRange(new object[] {
            "",
            "Rezidivierende oder persistierende uterine Blutung",
            "Gestörte intrauterine SS",
            "Frühschwangerschaft bei liegendem IUP, Uterus myomatosus, Adnextumor",
            "Nachkontrolle intrauteriner Eingriffe",
            "Cervixmessung mittels Ultraschall bei Cervixinsuffizienz oder Verdacht",
            "Bestätigter vorzeitiger Blasensprung und/oder vorzeitiger Wehentätigkeit",
            "Kontrolle u. ggf. Verlaufsbeobachtung n. Bestätigung einer bestehenden Anomalie o" +
                ". Erkrankung des Fetus",
            "Verdacht auf vorzeitige Plazentalösung",
            "Ultraschall-Kontrollen bei gestörtem Geburtsverlauf"});
            this._cbUltraschall1cIndikation.Location = new System.Drawing.Point(147, 46);
            this._cbUltraschall1cIndikation.Name = "_cbUltraschall1cIndikation";
            this._cbUltraschall1cIndikation.Size = new System.Drawing.Size(578, 21);
            this._cbUltraschall1cIndikation.TabIndex = 1;
            // 
            // _ulZusatzUntersuchung1cBefund
            // 
            this._ulZusatzUntersuchung1cBefund.AutoSize = true;
            this._ulZusatzUntersuchung1cBefund.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZusatzUntersuchung1cBefund.Location = new System.Drawing.Point(6, 105);
            this._ulZusatzUntersuchung1cBefund.Name = "_ulZusatzUntersuchung1cBefund";
            this._ulZusatzUntersuchung1cBefund.Size = new System.Drawing.Size(41, 13);
            this._ulZusatzUntersuchung1cBefund.TabIndex = 10;
            this._ulZusatzUntersuchung1cBefund.Text = "Befund";
            // 
            // _ulZusatzUntersuchung1cArzt
            // 
            this._ulZusatzUntersuchung1cArzt.AutoSize = true;
            this._ulZusatzUntersuchung1cArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZusatzUntersuchung1cArzt.Location = new System.Drawing.Point(6, 246);
            this._ulZusatzUntersuchung1cArzt.Name = "_ulZusatzUntersuchung1cArzt";
            this._ulZusatzUntersuchung1cArzt.Size = new System.Drawing.Size(139, 13);
            this._ulZusatzUntersuchung1cArzt.TabIndex = 12;
            this._ulZusatzUntersuchung1cArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _ulZusatzUntersuchung1cIndikation
            // 
            this._ulZusatzUntersuchung1cIndikation.AutoSize = true;
            this._ulZusatzUntersuchung1cIndikation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZusatzUntersuchung1cIndikation.Location = new System.Drawing.Point(6, 76);
            this._ulZusatzUntersuchung1cIndikation.Name = "_ulZusatzUntersuchung1cIndikation";
            this._ulZusatzUntersuchung1cIndikation.Size = new System.Drawing.Size(97, 13);
            this._ulZusatzUntersuchung1cIndikation.TabIndex = 11;
            this._ulZusatzUntersuchung1cIndikation.Text = "Sonstige Indikation";
            // 
            // _ulZusatzUntersuchung1cDatumOut
            // 
            appearance46.TextHAlignAsString = "Left";
            appearance46.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance46.TextVAlignAsString = "Middle";
            appearance48.FontData.UnderlineAsString = "True";
            appearance48.ForeColor = System.Drawing.Color.Blue;
            appearance48.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance48.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance48.TextVAlignAsString = "Middle";
            this._ulZusatzUntersuchung1cDatumOut.Appearances.Add(appearance46);
            this._ulZusatzUntersuchung1cDatumOut.Appearances.Add(appearance48);
            this._ulZusatzUntersuchung1cDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulZusatzUntersuchung1cDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulZusatzUntersuchung1cDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1C, "Date", true));
            this._ulZusatzUntersuchung1cDatumOut.Location = new System.Drawing.Point(7, 2);
            this._ulZusatzUntersuchung1cDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZusatzUntersuchung1cDatumOut.Name = "_ulZusatzUntersuchung1cDatumOut";
            this._ulZusatzUntersuchung1cDatumOut.Size = new System.Drawing.Size(73, 22);
            this._ulZusatzUntersuchung1cDatumOut.TabIndex = 0;
            this._ulZusatzUntersuchung1cDatumOut.Text = "Neu";
            this._ulZusatzUntersuchung1cDatumOut.WrapText = false;
            this._ulZusatzUntersuchung1cDatumOut.Click += new System.EventHandler(this._Untersuchungen1cDatum_Click);
            // 
            // _ulZusatzUntersuchung1cArztOut
            // 
            appearance50.TextHAlignAsString = "Left";
            appearance50.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance50.TextVAlignAsString = "Middle";
            appearance52.ForeColor = System.Drawing.Color.Blue;
            appearance52.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance52.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance52.TextVAlignAsString = "Middle";
            this._ulZusatzUntersuchung1cArztOut.Appearances.Add(appearance50);
            this._ulZusatzUntersuchung1cArztOut.Appearances.Add(appearance52);
            this._ulZusatzUntersuchung1cArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulZusatzUntersuchung1cArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulZusatzUntersuchung1cArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1C, "AuthorLastName", true));
            this._ulZusatzUntersuchung1cArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZusatzUntersuchung1cArztOut.Location = new System.Drawing.Point(602, 2);
            this._ulZusatzUntersuchung1cArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZusatzUntersuchung1cArztOut.Name = "_ulZusatzUntersuchung1cArztOut";
            this._ulZusatzUntersuchung1cArztOut.Size = new System.Drawing.Size(126, 22);
            this._ulZusatzUntersuchung1cArztOut.TabIndex = 5;
            this._ulZusatzUntersuchung1cArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZusatzUntersuchung1cArztOut.WrapText = false;
            // 
            // _ulZusatzUntersuchung1cKommentarOut
            // 
            appearance54.TextHAlignAsString = "Left";
            appearance54.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance54.TextVAlignAsString = "Middle";
            appearance56.ForeColor = System.Drawing.Color.Blue;
            appearance56.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance56.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance56.TextVAlignAsString = "Middle";
            this._ulZusatzUntersuchung1cKommentarOut.Appearances.Add(appearance54);
            this._ulZusatzUntersuchung1cKommentarOut.Appearances.Add(appearance56);
            this._ulZusatzUntersuchung1cKommentarOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulZusatzUntersuchung1cKommentarOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulZusatzUntersuchung1cKommentarOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1C, "Untersuchungen1cKommentar", true));
            this._ulZusatzUntersuchung1cKommentarOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZusatzUntersuchung1cKommentarOut.Location = new System.Drawing.Point(442, 2);
            this._ulZusatzUntersuchung1cKommentarOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZusatzUntersuchung1cKommentarOut.Name = "_ulZusatzUntersuchung1cKommentarOut";
            this._ulZusatzUntersuchung1cKommentarOut.Size = new System.Drawing.Size(159, 22);
            this._ulZusatzUntersuchung1cKommentarOut.TabIndex = 4;
            this._ulZusatzUntersuchung1cKommentarOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZusatzUntersuchung1cKommentarOut.WrapText = false;
            // 
            // _ulZusatzUntersuchung1cBefundOut
            // 
            appearance58.TextHAlignAsString = "Left";
            appearance58.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance58.TextVAlignAsString = "Middle";
            appearance60.ForeColor = System.Drawing.Color.Blue;
            appearance60.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance60.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance60.TextVAlignAsString = "Middle";
            this._ulZusatzUntersuchung1cBefundOut.Appearances.Add(appearance58);
            this._ulZusatzUntersuchung1cBefundOut.Appearances.Add(appearance60);
            this._ulZusatzUntersuchung1cBefundOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulZusatzUntersuchung1cBefundOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulZusatzUntersuchung1cBefundOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1C, "Untersuchungen1cBefund", true));
            this._ulZusatzUntersuchung1cBefundOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZusatzUntersuchung1cBefundOut.Location = new System.Drawing.Point(328, 2);
            this._ulZusatzUntersuchung1cBefundOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZusatzUntersuchung1cBefundOut.Name = "_ulZusatzUntersuchung1cBefundOut";
            this._ulZusatzUntersuchung1cBefundOut.Size = new System.Drawing.Size(113, 22);
            this._ulZusatzUntersuchung1cBefundOut.TabIndex = 3;
            this._ulZusatzUntersuchung1cBefundOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZusatzUntersuchung1cBefundOut.WrapText = false;
            // 
            // _ulZusatzUntersuchung1cIndikationOut
            // 
            appearance62.TextHAlignAsString = "Left";
            appearance62.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance62.TextVAlignAsString = "Middle";
            appearance64.ForeColor = System.Drawing.Color.Blue;
            appearance64.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance64.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance64.TextVAlignAsString = "Middle";
            this._ulZusatzUntersuchung1cIndikationOut.Appearances.Add(appearance62);
            this._ulZusatzUntersuchung1cIndikationOut.Appearances.Add(appearance64);
            this._ulZusatzUntersuchung1cIndikationOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulZusatzUntersuchung1cIndikationOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulZusatzUntersuchung1cIndikationOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1C, "Untersuchungen1cIndikation", true));
            this._ulZusatzUntersuchung1cIndikationOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZusatzUntersuchung1cIndikationOut.Location = new System.Drawing.Point(212, 2);
            this._ulZusatzUntersuchung1cIndikationOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZusatzUntersuchung1cIndikationOut.Name = "_ulZusatzUntersuchung1cIndikationOut";
            this._ulZusatzUntersuchung1cIndikationOut.Size = new System.Drawing.Size(115, 22);
            this._ulZusatzUntersuchung1cIndikationOut.TabIndex = 2;
            this._ulZusatzUntersuchung1cIndikationOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZusatzUntersuchung1cIndikationOut.WrapText = false;
            // 
            // _ulZusatzUntersuchung1cIndikationZurUntersuchungOut
            // 
            appearance66.TextHAlignAsString = "Left";
            appearance66.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance66.TextVAlignAsString = "Middle";
            appearance68.ForeColor = System.Drawing.Color.Blue;
            appearance68.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance68.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance68.TextVAlignAsString = "Middle";
            this._ulZusatzUntersuchung1cIndikationZurUntersuchungOut.Appearances.Add(appearance66);
            this._ulZusatzUntersuchung1cIndikationZurUntersuchungOut.Appearances.Add(appearance68);
            this._ulZusatzUntersuchung1cIndikationZurUntersuchungOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulZusatzUntersuchung1cIndikationZurUntersuchungOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulZusatzUntersuchung1cIndikationZurUntersuchungOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1C, "Untersuchungen1cIndikationZurUntersuchung", true));
            this._ulZusatzUntersuchung1cIndikationZurUntersuchungOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZusatzUntersuchung1cIndikationZurUntersuchungOut.Location = new System.Drawing.Point(80, 2);
            this._ulZusatzUntersuchung1cIndikationZurUntersuchungOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZusatzUntersuchung1cIndikationZurUntersuchungOut.Name = "_ulZusatzUntersuchung1cIndikationZurUntersuchungOut";
            this._ulZusatzUntersuchung1cIndikationZurUntersuchungOut.Size = new System.Drawing.Size(131, 22);
            this._ulZusatzUntersuchung1cIndikationZurUntersuchungOut.TabIndex = 1;
            this._ulZusatzUntersuchung1cIndikationZurUntersuchungOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZusatzUntersuchung1cIndikationZurUntersuchungOut.WrapText = false;
            // 
            // _tbUltraschall1cSonstigeIndikation
            // 
            this._tbUltraschall1cSonstigeIndikation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1C, "Untersuchungen1cIndikation", true));
            this._tbUltraschall1cSonstigeIndikation.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUltraschall1cSonstigeIndikation.Location = new System.Drawing.Point(147, 73);
            this._tbUltraschall1cSonstigeIndikation.MaxLength = 50;
            this._tbUltraschall1cSonstigeIndikation.Name = "_tbUltraschall1cSonstigeIndikation";
            this._tbUltraschall1cSonstigeIndikation.Size = new System.Drawing.Size(461, 24);
            this._tbUltraschall1cSonstigeIndikation.TabIndex = 2;
            this._tbUltraschall1cSonstigeIndikation.Tag = "Integer";
            // 
            // _tbUltraschall1cKommentar
            // 
            this._tbUltraschall1cKommentar.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1C, "Untersuchungen1cKommentar", true));
            this._tbUltraschall1cKommentar.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUltraschall1cKommentar.Location = new System.Drawing.Point(147, 131);
            this._tbUltraschall1cKommentar.MaxLength = 250;
            this._tbUltraschall1cKommentar.Multiline = true;
            this._tbUltraschall1cKommentar.Name = "_tbUltraschall1cKommentar";
            this._tbUltraschall1cKommentar.Size = new System.Drawing.Size(577, 79);
            this._tbUltraschall1cKommentar.TabIndex = 4;
            this._tbUltraschall1cKommentar.Tag = "Integer";
            // 
            // _tbUltraschall1cBefund
            // 
            this._tbUltraschall1cBefund.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1C, "Untersuchungen1cBefund", true));
            this._tbUltraschall1cBefund.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUltraschall1cBefund.Location = new System.Drawing.Point(147, 102);
            this._tbUltraschall1cBefund.MaxLength = 50;
            this._tbUltraschall1cBefund.Name = "_tbUltraschall1cBefund";
            this._tbUltraschall1cBefund.Size = new System.Drawing.Size(461, 24);
            this._tbUltraschall1cBefund.TabIndex = 3;
            this._tbUltraschall1cBefund.Tag = "Integer";
            // 
            // _btCancel
            // 
            this._btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btCancel.Location = new System.Drawing.Point(503, 270);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 10;
            this._btCancel.Text = "Abbruch";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _tbUltraschall1cArztVorname
            // 
            this._tbUltraschall1cArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUltraschall1cArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1C, "AuthorFirstName", true));
            this._tbUltraschall1cArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbUltraschall1cArztVorname.Location = new System.Drawing.Point(256, 243);
            this._tbUltraschall1cArztVorname.MaxLength = 35;
            this._tbUltraschall1cArztVorname.Name = "_tbUltraschall1cArztVorname";
            this._tbUltraschall1cArztVorname.ReadOnly = true;
            this._tbUltraschall1cArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbUltraschall1cArztVorname.TabIndex = 7;
            this._tbUltraschall1cArztVorname.Tag = "Integer";
            // 
            // _tbUltraschall1cArztTitel
            // 
            this._tbUltraschall1cArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUltraschall1cArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschall_1C, "AuthorTitle", true));
            this._tbUltraschall1cArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbUltraschall1cArztTitel.Location = new System.Drawing.Point(147, 243);
            this._tbUltraschall1cArztTitel.MaxLength = 15;
            this._tbUltraschall1cArztTitel.Name = "_tbUltraschall1cArztTitel";
            this._tbUltraschall1cArztTitel.ReadOnly = true;
            this._tbUltraschall1cArztTitel.Size = new System.Drawing.Size(88, 20);
            this._tbUltraschall1cArztTitel.TabIndex = 6;
            this._tbUltraschall1cArztTitel.Tag = "Integer";
            // 
            // _gbZusatzUntersuchung1c
            // 
            this._gbZusatzUntersuchung1c.Controls.Add(this._chZusatzUntersuchung1cUnterschriftDesArztes);
            this._gbZusatzUntersuchung1c.Controls.Add(this._ulZusatzUntersuchung1cDatum);
            this._gbZusatzUntersuchung1c.Controls.Add(this._ulZusatzUntersuchung1cIndikationAuswahl);
            this._gbZusatzUntersuchung1c.Controls.Add(this._tbUltraschall1cKommentar);
            this._gbZusatzUntersuchung1c.Controls.Add(this._ulZusatzUntersuchung1cKommentar);
            this._gbZusatzUntersuchung1c.Controls.Add(this._tbUltraschall1cDatum);
            this._gbZusatzUntersuchung1c.Controls.Add(this._ulZusatzUntersuchung1cBefund);
            this._gbZusatzUntersuchung1c.Controls.Add(this._tbUltraschall1cBefund);
            this._gbZusatzUntersuchung1c.Controls.Add(this._ulZusatzUntersuchung1cArzt);
            this._gbZusatzUntersuchung1c.Controls.Add(this._tbUltraschall1cSonstigeIndikation);
            this._gbZusatzUntersuchung1c.Controls.Add(this._ulZusatzUntersuchung1cIndikation);
            this._gbZusatzUntersuchung1c.Controls.Add(this._cbUltraschall1cIndikation);
            this._gbZusatzUntersuchung1c.Controls.Add(this._btCancel);
            this._gbZusatzUntersuchung1c.Controls.Add(this._tbUltraschall1cArzt);
            this._gbZusatzUntersuchung1c.Controls.Add(this._btSpeichern);
            this._gbZusatzUntersuchung1c.Controls.Add(this._tbUltraschall1cArztVorname);
            this._gbZusatzUntersuchung1c.Controls.Add(this._tbUltraschall1cArztTitel);
            this._gbZusatzUntersuchung1c.Location = new System.Drawing.Point(3, 0);
            this._gbZusatzUntersuchung1c.Name = "_gbZusatzUntersuchung1c";
            this._gbZusatzUntersuchung1c.Size = new System.Drawing.Size(740, 305);
            this._gbZusatzUntersuchung1c.TabIndex = 14;
            this._gbZusatzUntersuchung1c.TabStop = false;
            // 
            // _chZusatzUntersuchung1cUnterschriftDesArztes
            // 
            this._chZusatzUntersuchung1cUnterschriftDesArztes.AutoSize = true;
            this._chZusatzUntersuchung1cUnterschriftDesArztes.Location = new System.Drawing.Point(9, 222);
            this._chZusatzUntersuchung1cUnterschriftDesArztes.Name = "_chZusatzUntersuchung1cUnterschriftDesArztes";
            this._chZusatzUntersuchung1cUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chZusatzUntersuchung1cUnterschriftDesArztes.TabIndex = 5;
            this._chZusatzUntersuchung1cUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chZusatzUntersuchung1cUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chZusatzUntersuchung1cUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // UltraschallZusatzUntersuchung1cRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UltraschallZusatzUntersuchung1cRowUC";
            this.Size = new System.Drawing.Size(753, 343);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._tbUltraschall1cDatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsUltraschall_1C)).EndInit();
            this._gbZusatzUntersuchung1c.ResumeLayout(false);
            this._gbZusatzUntersuchung1c.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
