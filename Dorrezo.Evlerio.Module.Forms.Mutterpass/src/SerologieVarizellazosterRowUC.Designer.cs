using System;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class SerologieVarizellazosterRowUC : TableRowUC
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        private System.Windows.Forms.Button _btSpeichern;
        private System.Windows.Forms.Label _ulVarizellazosterIgaEia;
        private System.Windows.Forms.TextBox _tbVarizellazosterTestKommentarIgg;
        private System.Windows.Forms.TextBox _tbVarizellazosterTestKommentarIga;
        private System.Windows.Forms.TextBox _tbVarizellazosterProtokollNr;
        private System.Windows.Forms.Label _ulVarizellazosterProtokollNr;
        private System.Windows.Forms.Label _ulVarizellazosterDatum;
        private System.Windows.Forms.Label _ulVarizellazosterArzt;
        private System.Windows.Forms.Label _ulVarizellazosterIggEia;
        private System.Windows.Forms.Label _ulVarizellazosterErgebnis;
        private System.Windows.Forms.TextBox _tbVarizellazosterArzt;
        private Infragistics.Win.Misc.UltraLabel _ulVarizellazosterDatumOut;
        private Infragistics.Win.Misc.UltraLabel _ulVarizellazosterIggOut;
        private Infragistics.Win.Misc.UltraLabel _ulVarizellazosterArztOut;
        private Infragistics.Win.Misc.UltraLabel _ulVarizellazosterProtokollNrOut;
        private Infragistics.Win.Misc.UltraLabel _ulVarizellazosterTestKommentarIggOut;
        private Infragistics.Win.Misc.UltraLabel _ulVarizellazosterTestKommentarIgaOut;
        private Infragistics.Win.Misc.UltraLabel _ulVarizellazosterErgebnisOut;
        private Infragistics.Win.Misc.UltraLabel _ulVarizellazosterIgaOut;
        private Infragistics.Win.Misc.UltraLabel _ulVarizellazosterIgmOut;
        private System.Windows.Forms.Label _ulVarizellazosterIgmEia;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpVarizellazosterDate;
        private System.Windows.Forms.ComboBox _cbVarizellazosterErgebnis;
        internal System.Windows.Forms.BindingSource _bsVarizella;
        private Infragistics.Win.Misc.UltraLabel _ulVarizellazosterTestKommentarIgmOut;
        private System.Windows.Forms.TextBox _tbVarizellazosterTestKommentarIgm;
        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.TextBox _tbVarizellazosterArztTitel;
        private System.Windows.Forms.TextBox _tbVarizellazosterArztVorname;
        private System.Windows.Forms.GroupBox _gbSerologieVarizella;
        private System.Windows.Forms.ToolTip _ttpVarizella;
        private System.Windows.Forms.CheckBox _chVarizellazosterUnterschriftDesArztes;
        private System.Windows.Forms.ComboBox _cbIgm;
        private System.Windows.Forms.ComboBox _cbIgg;
        private System.Windows.Forms.ComboBox _cbIga;

        public SerologieVarizellazosterRowUC()
        {
            InitializeComponent();

            _dtpVarizellazosterDate.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpVarizellazosterDate);
        }

        public override void InitView()
        {
            if (this.Data == null)
            {
                throw new InvalidOperationException("Property <Data> not initialized");
            }

            if (this.Data is Beo.MutterKindPaket.SerologieVarizella == false)
            {
                throw new InvalidOperationException("Property <Data> contains the wrong object type");
            }

            _bsVarizella.DataSource = this.Data;
            _errorProvider.DataSource = _bsVarizella;

            this.CancelButton = _btCancel;
            this.SaveButton = _btSpeichern;

            RegisterToolTips();

            SetSignature((Beo.MutterKindPaket.SerologieVarizella)this.Data);
            SetSignatureVisible();

            InitalizeTextFields();
        }

        private void SetSignatureVisible()
        {
            if (_chVarizellazosterUnterschriftDesArztes.Checked)
            {
                _tbVarizellazosterArzt.Visible = true;
                _tbVarizellazosterArztTitel.Visible = true;
                _tbVarizellazosterArztVorname.Visible = true;
                _ulVarizellazosterArzt.Visible = true;
                return;
            }

            _tbVarizellazosterArzt.Visible = false;
            _tbVarizellazosterArztTitel.Visible = false;
            _tbVarizellazosterArztVorname.Visible = false;
            _ulVarizellazosterArzt.Visible = false;

        }

        private void SetSignature(Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieVarizella data)
        {
            if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
            {
                // Eine Unterschrift ist vorhaden, also die Checkbox setzen
                _chVarizellazosterUnterschriftDesArztes.Checked = true;
            }
        }

        private void FillSignature()
        {
            if (_chVarizellazosterUnterschriftDesArztes.Checked)
            {
                Beo.MutterKindPaket.SerologieVarizella aktuell
                    = (Beo.MutterKindPaket.SerologieVarizella)_bsVarizella.DataSource;
                aktuell.FillSignature();
            }
        }

        private void InitalizeTextFields()
        {
            if (Data != null)
            {
                if (string.IsNullOrEmpty(((Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieVarizella)Data).VarizellaIga))
                {
                    _tbVarizellazosterTestKommentarIga.Enabled = false;
                }
                else
                {
                    _tbVarizellazosterTestKommentarIga.Enabled = true;
                }

                if (string.IsNullOrEmpty(((Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieVarizella)Data).VarizellaIgg))
                {
                    _tbVarizellazosterTestKommentarIgg.Enabled = false;
                }
                else
                {
                    _tbVarizellazosterTestKommentarIgg.Enabled = true;
                }

                if (string.IsNullOrEmpty(((Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieVarizella)Data).VarizellaIgm))
                {
                    _tbVarizellazosterTestKommentarIgm.Enabled = false;
                }
                else
                {
                    _tbVarizellazosterTestKommentarIgm.Enabled = true;
                }
            }
            else
            {
                _tbVarizellazosterTestKommentarIga.Enabled = false;
                _tbVarizellazosterTestKommentarIgg.Enabled = false;
                _tbVarizellazosterTestKommentarIgm.Enabled = false;
            }
        }

        private void EnableDisableIgaKommentar()
        {
            if (string.IsNullOrEmpty(((Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieVarizella)Data).VarizellaIga))
            {
                _tbVarizellazosterTestKommentarIga.Enabled = false;
            }
            else
            {
                _tbVarizellazosterTestKommentarIga.Enabled = true;
            }
        }

        private void EnableDisableIggKommentar()
        {
            if (string.IsNullOrEmpty(((Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieVarizella)Data).VarizellaIgg))
            {
                _tbVarizellazosterTestKommentarIgg.Enabled = false;
            }
            else
            {
                _tbVarizellazosterTestKommentarIgg.Enabled = true;
            }
        }

        private void EnableDisableIgmKommentar()
        {
            if (string.IsNullOrEmpty(((Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieVarizella)Data).VarizellaIgm))
            {
                _tbVarizellazosterTestKommentarIgm.Enabled = false;
            }
            else
            {
                _tbVarizellazosterTestKommentarIgm.Enabled = true;
            }
        }

        private void _tbVarizellazoster_Click(object sender, EventArgs e)
        {
            if (this._ulVarizellazosterDatumOut.Text == base.AddRecordText && base.CurrentViewState == TableRowUC.ViewState.SummaryView)
            {
                base.CreateNewRow();
                return;
            }
            if (base.CurrentViewState == TableRowUC.ViewState.SummaryView)
            {
                base.CurrentViewState = TableRowUC.ViewState.DetailView;
                return;
            }
            base.CurrentViewState = TableRowUC.ViewState.SummaryView;
        }

        private void _btSpeichern_Click(object sender, EventArgs e)
        {
            base.CurrentViewState = TableRowUC.ViewState.SummaryView;
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            this.CancelRow();
        }

        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            this.SetSignatureVisible();
            FillSignature();
        }

        private void _cbIga_SelectedValueChanged(object sender, EventArgs e)
        {
            EnableDisableIgaKommentar();
        }

        private void _cbIgg_SelectedValueChanged(object sender, EventArgs e)
        {
            EnableDisableIggKommentar();
        }

        private void _cbIgm_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableIgmKommentar();
        }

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance01 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance02 = new Infragistics.Win.Appearance("Link", 1728532);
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
            this._btSpeichern = new System.Windows.Forms.Button();
            this._ulVarizellazosterIgaEia = new System.Windows.Forms.Label();
            this._bsVarizella = new System.Windows.Forms.BindingSource(this.components);
            this._tbVarizellazosterTestKommentarIgg = new System.Windows.Forms.TextBox();
            this._tbVarizellazosterTestKommentarIga = new System.Windows.Forms.TextBox();
            this._tbVarizellazosterProtokollNr = new System.Windows.Forms.TextBox();
            this._ulVarizellazosterProtokollNr = new System.Windows.Forms.Label();
            this._ulVarizellazosterDatum = new System.Windows.Forms.Label();
            this._ulVarizellazosterArzt = new System.Windows.Forms.Label();
            this._ulVarizellazosterIggEia = new System.Windows.Forms.Label();
            this._ulVarizellazosterErgebnis = new System.Windows.Forms.Label();
            this._tbVarizellazosterArzt = new System.Windows.Forms.TextBox();
            this._ulVarizellazosterDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulVarizellazosterIggOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulVarizellazosterArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulVarizellazosterProtokollNrOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulVarizellazosterTestKommentarIggOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulVarizellazosterTestKommentarIgaOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulVarizellazosterErgebnisOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulVarizellazosterIgaOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulVarizellazosterIgmOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulVarizellazosterIgmEia = new System.Windows.Forms.Label();
            this._dtpVarizellazosterDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._cbVarizellazosterErgebnis = new System.Windows.Forms.ComboBox();
            this._ulVarizellazosterTestKommentarIgmOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbVarizellazosterTestKommentarIgm = new System.Windows.Forms.TextBox();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbVarizellazosterArztVorname = new System.Windows.Forms.TextBox();
            this._tbVarizellazosterArztTitel = new System.Windows.Forms.TextBox();
            this._gbSerologieVarizella = new System.Windows.Forms.GroupBox();
            this._cbIgm = new System.Windows.Forms.ComboBox();
            this._cbIgg = new System.Windows.Forms.ComboBox();
            this._cbIga = new System.Windows.Forms.ComboBox();
            this._chVarizellazosterUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._ttpVarizella = new System.Windows.Forms.ToolTip(this.components);
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsVarizella)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpVarizellazosterDate)).BeginInit();
            this._gbSerologieVarizella.SuspendLayout();
            base.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._ulVarizellazosterDatumOut);
            this._pnSummary.Controls.Add(this._ulVarizellazosterTestKommentarIgmOut);
            this._pnSummary.Controls.Add(this._ulVarizellazosterIggOut);
            this._pnSummary.Controls.Add(this._ulVarizellazosterArztOut);
            this._pnSummary.Controls.Add(this._ulVarizellazosterIgmOut);
            this._pnSummary.Controls.Add(this._ulVarizellazosterProtokollNrOut);
            this._pnSummary.Controls.Add(this._ulVarizellazosterTestKommentarIggOut);
            this._pnSummary.Controls.Add(this._ulVarizellazosterTestKommentarIgaOut);
            this._pnSummary.Controls.Add(this._ulVarizellazosterErgebnisOut);
            this._pnSummary.Controls.Add(this._ulVarizellazosterIgaOut);
            this._pnSummary.Size = new System.Drawing.Size(753, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbSerologieVarizella);
            this._pnDetail.Size = new System.Drawing.Size(753, 252);
            this._pnDetail.TabIndex = 0;
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(639, 221);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 14;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
            // 
            // _ulVarizellazosterIgaEia
            // 
            this._ulVarizellazosterIgaEia.AutoSize = true;
            this._ulVarizellazosterIgaEia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulVarizellazosterIgaEia.Location = new System.Drawing.Point(6, 71);
            this._ulVarizellazosterIgaEia.Name = "_ulVarizellazosterIgaEia";
            this._ulVarizellazosterIgaEia.Size = new System.Drawing.Size(23, 13);
            this._ulVarizellazosterIgaEia.TabIndex = 11;
            this._ulVarizellazosterIgaEia.Text = "IgA";
            // 
            // _bsVarizella
            // 
            this._bsVarizella.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieVarizella);
            // 
            // _tbVarizellazosterTestKommentarIgg
            // 
            this._tbVarizellazosterTestKommentarIgg.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaKommentarIgg", true));
            this._tbVarizellazosterTestKommentarIgg.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbVarizellazosterTestKommentarIgg.Location = new System.Drawing.Point(256, 94);
            this._tbVarizellazosterTestKommentarIgg.MaxLength = 50;
            this._tbVarizellazosterTestKommentarIgg.Name = "_tbVarizellazosterTestKommentarIgg";
            this._tbVarizellazosterTestKommentarIgg.Size = new System.Drawing.Size(460, 24);
            this._tbVarizellazosterTestKommentarIgg.TabIndex = 6;
            this._tbVarizellazosterTestKommentarIgg.Tag = "Integer";
            this._ttpVarizella.SetToolTip(this._tbVarizellazosterTestKommentarIgg, "Kommentar IgG");
            // 
            // _tbVarizellazosterTestKommentarIga
            // 
            this._tbVarizellazosterTestKommentarIga.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaKommentarIga", true));
            this._tbVarizellazosterTestKommentarIga.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbVarizellazosterTestKommentarIga.Location = new System.Drawing.Point(256, 66);
            this._tbVarizellazosterTestKommentarIga.MaxLength = 50;
            this._tbVarizellazosterTestKommentarIga.Name = "_tbVarizellazosterTestKommentarIga";
            this._tbVarizellazosterTestKommentarIga.Size = new System.Drawing.Size(460, 24);
            this._tbVarizellazosterTestKommentarIga.TabIndex = 4;
            this._tbVarizellazosterTestKommentarIga.Tag = "Integer";
            this._ttpVarizella.SetToolTip(this._tbVarizellazosterTestKommentarIga, "Kommentar IgA");
            // 
            // _tbVarizellazosterProtokollNr
            // 
            this._tbVarizellazosterProtokollNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaProtokollNr", true));
            this._tbVarizellazosterProtokollNr.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbVarizellazosterProtokollNr.Location = new System.Drawing.Point(146, 151);
            this._tbVarizellazosterProtokollNr.MaxLength = 10;
            this._tbVarizellazosterProtokollNr.Name = "_tbVarizellazosterProtokollNr";
            this._tbVarizellazosterProtokollNr.Size = new System.Drawing.Size(100, 24);
            this._tbVarizellazosterProtokollNr.TabIndex = 9;
            this._tbVarizellazosterProtokollNr.Tag = "Integer";
            // 
            // _ulVarizellazosterProtokollNr
            // 
            this._ulVarizellazosterProtokollNr.AutoSize = true;
            this._ulVarizellazosterProtokollNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulVarizellazosterProtokollNr.Location = new System.Drawing.Point(6, 154);
            this._ulVarizellazosterProtokollNr.Name = "_ulVarizellazosterProtokollNr";
            this._ulVarizellazosterProtokollNr.Size = new System.Drawing.Size(65, 13);
            this._ulVarizellazosterProtokollNr.TabIndex = 16;
            this._ulVarizellazosterProtokollNr.Text = "Protokoll-Nr.";
            // 
            // _ulVarizellazosterDatum
            // 
            this._ulVarizellazosterDatum.AutoSize = true;
            this._ulVarizellazosterDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulVarizellazosterDatum.Location = new System.Drawing.Point(6, 16);
            this._ulVarizellazosterDatum.Name = "_ulVarizellazosterDatum";
            this._ulVarizellazosterDatum.Size = new System.Drawing.Size(126, 13);
            this._ulVarizellazosterDatum.TabIndex = 100;
            this._ulVarizellazosterDatum.Text = "Datum der Untersuchung";
            // 
            // _ulVarizellazosterArzt
            // 
            this._ulVarizellazosterArzt.AutoSize = true;
            this._ulVarizellazosterArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulVarizellazosterArzt.Location = new System.Drawing.Point(6, 197);
            this._ulVarizellazosterArzt.Name = "_ulVarizellazosterArzt";
            this._ulVarizellazosterArzt.Size = new System.Drawing.Size(139, 13);
            this._ulVarizellazosterArzt.TabIndex = 17;
            this._ulVarizellazosterArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _ulVarizellazosterIggEia
            // 
            this._ulVarizellazosterIggEia.AutoSize = true;
            this._ulVarizellazosterIggEia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulVarizellazosterIggEia.Location = new System.Drawing.Point(6, 99);
            this._ulVarizellazosterIggEia.Name = "_ulVarizellazosterIggEia";
            this._ulVarizellazosterIggEia.Size = new System.Drawing.Size(24, 13);
            this._ulVarizellazosterIggEia.TabIndex = 13;
            this._ulVarizellazosterIggEia.Text = "IgG";
            // 
            // _ulVarizellazosterErgebnis
            // 
            this._ulVarizellazosterErgebnis.AutoSize = true;
            this._ulVarizellazosterErgebnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulVarizellazosterErgebnis.Location = new System.Drawing.Point(6, 45);
            this._ulVarizellazosterErgebnis.Name = "_ulVarizellazosterErgebnis";
            this._ulVarizellazosterErgebnis.Size = new System.Drawing.Size(51, 13);
            this._ulVarizellazosterErgebnis.TabIndex = 10;
            this._ulVarizellazosterErgebnis.Text = "Ergebnis ";
            // 
            // _tbVarizellazosterArzt
            // 
            this._tbVarizellazosterArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbVarizellazosterArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "AuthorLastName", true));
            this._tbVarizellazosterArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbVarizellazosterArzt.Location = new System.Drawing.Point(502, 194);
            this._tbVarizellazosterArzt.MaxLength = 35;
            this._tbVarizellazosterArzt.Name = "_tbVarizellazosterArzt";
            this._tbVarizellazosterArzt.ReadOnly = true;
            this._tbVarizellazosterArzt.Size = new System.Drawing.Size(221, 20);
            this._tbVarizellazosterArzt.TabIndex = 13;
            this._tbVarizellazosterArzt.Tag = "Integer";
            // 
            // _ulVarizellazosterDatumOut
            // 
            appearance01.TextHAlignAsString = "Left";
            appearance01.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance01.TextVAlignAsString = "Middle";
            appearance02.FontData.UnderlineAsString = "True";
            appearance02.ForeColor = System.Drawing.Color.Blue;
            appearance02.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance02.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance02.TextVAlignAsString = "Middle";
            this._ulVarizellazosterDatumOut.Appearances.Add(appearance01);
            this._ulVarizellazosterDatumOut.Appearances.Add(appearance02);
            this._ulVarizellazosterDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulVarizellazosterDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulVarizellazosterDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "Date", true));
            this._ulVarizellazosterDatumOut.Location = new System.Drawing.Point(7, 2);
            this._ulVarizellazosterDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulVarizellazosterDatumOut.Name = "_ulVarizellazosterDatumOut";
            this._ulVarizellazosterDatumOut.Size = new System.Drawing.Size(73, 22);
            this._ulVarizellazosterDatumOut.TabIndex = 0;
            this._ulVarizellazosterDatumOut.Text = "Neu";
            this._ulVarizellazosterDatumOut.WrapText = false;
            this._ulVarizellazosterDatumOut.Click += new System.EventHandler(this._tbVarizellazoster_Click);
            // 
            // _ulVarizellazosterIggOut
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance1.TextVAlignAsString = "Middle";
            appearance2.ForeColor = System.Drawing.Color.Blue;
            appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance2.TextVAlignAsString = "Middle";
            this._ulVarizellazosterIggOut.Appearances.Add(appearance1);
            this._ulVarizellazosterIggOut.Appearances.Add(appearance2);
            this._ulVarizellazosterIggOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulVarizellazosterIggOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulVarizellazosterIggOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaIgg", true));
            this._ulVarizellazosterIggOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulVarizellazosterIggOut.Location = new System.Drawing.Point(266, 2);
            this._ulVarizellazosterIggOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulVarizellazosterIggOut.Name = "_ulVarizellazosterIggOut";
            this._ulVarizellazosterIggOut.Size = new System.Drawing.Size(51, 22);
            this._ulVarizellazosterIggOut.TabIndex = 4;
            this._ulVarizellazosterIggOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulVarizellazosterIggOut.WrapText = false;
            // 
            // _ulVarizellazosterArztOut
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance3.TextVAlignAsString = "Middle";
            appearance4.ForeColor = System.Drawing.Color.Blue;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance4.TextVAlignAsString = "Middle";
            this._ulVarizellazosterArztOut.Appearances.Add(appearance3);
            this._ulVarizellazosterArztOut.Appearances.Add(appearance4);
            this._ulVarizellazosterArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulVarizellazosterArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulVarizellazosterArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "AuthorLastName", true));
            this._ulVarizellazosterArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulVarizellazosterArztOut.Location = new System.Drawing.Point(627, 2);
            this._ulVarizellazosterArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulVarizellazosterArztOut.Name = "_ulVarizellazosterArztOut";
            this._ulVarizellazosterArztOut.Size = new System.Drawing.Size(106, 22);
            this._ulVarizellazosterArztOut.TabIndex = 8;
            this._ulVarizellazosterArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulVarizellazosterArztOut.WrapText = false;
            // 
            // _ulVarizellazosterProtokollNrOut
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance5.TextVAlignAsString = "Middle";
            appearance6.ForeColor = System.Drawing.Color.Blue;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance6.TextVAlignAsString = "Middle";
            this._ulVarizellazosterProtokollNrOut.Appearances.Add(appearance5);
            this._ulVarizellazosterProtokollNrOut.Appearances.Add(appearance6);
            this._ulVarizellazosterProtokollNrOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulVarizellazosterProtokollNrOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulVarizellazosterProtokollNrOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaProtokollNr", true));
            this._ulVarizellazosterProtokollNrOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulVarizellazosterProtokollNrOut.Location = new System.Drawing.Point(557, 2);
            this._ulVarizellazosterProtokollNrOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulVarizellazosterProtokollNrOut.Name = "_ulVarizellazosterProtokollNrOut";
            this._ulVarizellazosterProtokollNrOut.Size = new System.Drawing.Size(70, 22);
            this._ulVarizellazosterProtokollNrOut.TabIndex = 7;
            this._ulVarizellazosterProtokollNrOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulVarizellazosterProtokollNrOut.WrapText = false;
            // 
            // _ulVarizellazosterTestKommentarIggOut
            // 
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance7.TextVAlignAsString = "Middle";
            appearance8.ForeColor = System.Drawing.Color.Blue;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance8.TextVAlignAsString = "Middle";
            this._ulVarizellazosterTestKommentarIggOut.Appearances.Add(appearance7);
            this._ulVarizellazosterTestKommentarIggOut.Appearances.Add(appearance8);
            this._ulVarizellazosterTestKommentarIggOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulVarizellazosterTestKommentarIggOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulVarizellazosterTestKommentarIggOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaKommentarIgg", true));
            this._ulVarizellazosterTestKommentarIggOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulVarizellazosterTestKommentarIggOut.Location = new System.Drawing.Point(317, 2);
            this._ulVarizellazosterTestKommentarIggOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulVarizellazosterTestKommentarIggOut.Name = "_ulVarizellazosterTestKommentarIggOut";
            this._ulVarizellazosterTestKommentarIggOut.Size = new System.Drawing.Size(90, 22);
            this._ulVarizellazosterTestKommentarIggOut.TabIndex = 5;
            this._ulVarizellazosterTestKommentarIggOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulVarizellazosterTestKommentarIggOut.WrapText = false;
            // 
            // _ulVarizellazosterTestKommentarIgaOut
            // 
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance9.TextVAlignAsString = "Middle";
            appearance10.ForeColor = System.Drawing.Color.Blue;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance10.TextVAlignAsString = "Middle";
            this._ulVarizellazosterTestKommentarIgaOut.Appearances.Add(appearance9);
            this._ulVarizellazosterTestKommentarIgaOut.Appearances.Add(appearance10);
            this._ulVarizellazosterTestKommentarIgaOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulVarizellazosterTestKommentarIgaOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulVarizellazosterTestKommentarIgaOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaKommentarIga", true));
            this._ulVarizellazosterTestKommentarIgaOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulVarizellazosterTestKommentarIgaOut.Location = new System.Drawing.Point(176, 2);
            this._ulVarizellazosterTestKommentarIgaOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulVarizellazosterTestKommentarIgaOut.Name = "_ulVarizellazosterTestKommentarIgaOut";
            this._ulVarizellazosterTestKommentarIgaOut.Size = new System.Drawing.Size(90, 22);
            this._ulVarizellazosterTestKommentarIgaOut.TabIndex = 3;
            this._ulVarizellazosterTestKommentarIgaOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulVarizellazosterTestKommentarIgaOut.WrapText = false;
            // 
            // _ulVarizellazosterErgebnisOut
            // 
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance11.TextVAlignAsString = "Middle";
            appearance12.ForeColor = System.Drawing.Color.Blue;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance12.TextVAlignAsString = "Middle";
            this._ulVarizellazosterErgebnisOut.Appearances.Add(appearance11);
            this._ulVarizellazosterErgebnisOut.Appearances.Add(appearance12);
            this._ulVarizellazosterErgebnisOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulVarizellazosterErgebnisOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulVarizellazosterErgebnisOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaErgebnis", true));
            this._ulVarizellazosterErgebnisOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulVarizellazosterErgebnisOut.Location = new System.Drawing.Point(80, 2);
            this._ulVarizellazosterErgebnisOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulVarizellazosterErgebnisOut.Name = "_ulVarizellazosterErgebnisOut";
            this._ulVarizellazosterErgebnisOut.Size = new System.Drawing.Size(47, 22);
            this._ulVarizellazosterErgebnisOut.TabIndex = 1;
            this._ulVarizellazosterErgebnisOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulVarizellazosterErgebnisOut.WrapText = false;
            // 
            // _ulVarizellazosterIgaOut
            // 
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance13.TextVAlignAsString = "Middle";
            appearance14.ForeColor = System.Drawing.Color.Blue;
            appearance14.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance14.TextVAlignAsString = "Middle";
            this._ulVarizellazosterIgaOut.Appearances.Add(appearance13);
            this._ulVarizellazosterIgaOut.Appearances.Add(appearance14);
            this._ulVarizellazosterIgaOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulVarizellazosterIgaOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulVarizellazosterIgaOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaIga", true));
            this._ulVarizellazosterIgaOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulVarizellazosterIgaOut.Location = new System.Drawing.Point(127, 2);
            this._ulVarizellazosterIgaOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulVarizellazosterIgaOut.Name = "_ulVarizellazosterIgaOut";
            this._ulVarizellazosterIgaOut.Size = new System.Drawing.Size(49, 22);
            this._ulVarizellazosterIgaOut.TabIndex = 2;
            this._ulVarizellazosterIgaOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulVarizellazosterIgaOut.WrapText = false;
            // 
            // _ulVarizellazosterIgmOut
            // 
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance15.TextVAlignAsString = "Middle";
            appearance16.ForeColor = System.Drawing.Color.Blue;
            appearance16.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance16.TextVAlignAsString = "Middle";
            this._ulVarizellazosterIgmOut.Appearances.Add(appearance15);
            this._ulVarizellazosterIgmOut.Appearances.Add(appearance16);
            this._ulVarizellazosterIgmOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulVarizellazosterIgmOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulVarizellazosterIgmOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaIgm", true));
            this._ulVarizellazosterIgmOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulVarizellazosterIgmOut.Location = new System.Drawing.Point(407, 2);
            this._ulVarizellazosterIgmOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulVarizellazosterIgmOut.Name = "_ulVarizellazosterIgmOut";
            this._ulVarizellazosterIgmOut.Size = new System.Drawing.Size(60, 22);
            this._ulVarizellazosterIgmOut.TabIndex = 6;
            this._ulVarizellazosterIgmOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulVarizellazosterIgmOut.WrapText = false;
            // 
            // _ulVarizellazosterIgmEia
            // 
            this._ulVarizellazosterIgmEia.AutoSize = true;
            this._ulVarizellazosterIgmEia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulVarizellazosterIgmEia.Location = new System.Drawing.Point(6, 127);
            this._ulVarizellazosterIgmEia.Name = "_ulVarizellazosterIgmEia";
            this._ulVarizellazosterIgmEia.Size = new System.Drawing.Size(25, 13);
            this._ulVarizellazosterIgmEia.TabIndex = 15;
            this._ulVarizellazosterIgmEia.Text = "IgM";
            // 
            // _dtpVarizellazosterDate
            // 
            this._dtpVarizellazosterDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "Date", true));
            this._dtpVarizellazosterDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this._dtpVarizellazosterDate.Location = new System.Drawing.Point(146, 12);
            this._dtpVarizellazosterDate.Name = "_dtpVarizellazosterDate";
            this._dtpVarizellazosterDate.Size = new System.Drawing.Size(86, 21);
            this._dtpVarizellazosterDate.TabIndex = 1;
            this._dtpVarizellazosterDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // _cbVarizellazosterErgebnis
            // 
            this._cbVarizellazosterErgebnis.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaErgebnis", true));
            this._cbVarizellazosterErgebnis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbVarizellazosterErgebnis.FormattingEnabled = true;
            this._cbVarizellazosterErgebnis.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "schwach positiv"});
            this._cbVarizellazosterErgebnis.Location = new System.Drawing.Point(146, 38);
            this._cbVarizellazosterErgebnis.Name = "_cbVarizellazosterErgebnis";
            this._cbVarizellazosterErgebnis.Size = new System.Drawing.Size(104, 21);
            this._cbVarizellazosterErgebnis.TabIndex = 2;
            // 
            // _ulVarizellazosterTestKommentarIgmOut
            // 
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance17.TextVAlignAsString = "Middle";
            appearance18.ForeColor = System.Drawing.Color.Blue;
            appearance18.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance18.TextVAlignAsString = "Middle";
            this._ulVarizellazosterTestKommentarIgmOut.Appearances.Add(appearance17);
            this._ulVarizellazosterTestKommentarIgmOut.Appearances.Add(appearance18);
            this._ulVarizellazosterTestKommentarIgmOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulVarizellazosterTestKommentarIgmOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulVarizellazosterTestKommentarIgmOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaKommentarIgm", true));
            this._ulVarizellazosterTestKommentarIgmOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulVarizellazosterTestKommentarIgmOut.Location = new System.Drawing.Point(467, 2);
            this._ulVarizellazosterTestKommentarIgmOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulVarizellazosterTestKommentarIgmOut.Name = "_ulVarizellazosterTestKommentarIgmOut";
            this._ulVarizellazosterTestKommentarIgmOut.Size = new System.Drawing.Size(90, 22);
            this._ulVarizellazosterTestKommentarIgmOut.TabIndex = 9;
            this._ulVarizellazosterTestKommentarIgmOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulVarizellazosterTestKommentarIgmOut.WrapText = false;
            // 
            // _tbVarizellazosterTestKommentarIgm
            // 
            this._tbVarizellazosterTestKommentarIgm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaKommentarIgm", true));
            this._tbVarizellazosterTestKommentarIgm.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbVarizellazosterTestKommentarIgm.Location = new System.Drawing.Point(256, 122);
            this._tbVarizellazosterTestKommentarIgm.MaxLength = 50;
            this._tbVarizellazosterTestKommentarIgm.Name = "_tbVarizellazosterTestKommentarIgm";
            this._tbVarizellazosterTestKommentarIgm.Size = new System.Drawing.Size(460, 24);
            this._tbVarizellazosterTestKommentarIgm.TabIndex = 8;
            this._tbVarizellazosterTestKommentarIgm.Tag = "Integer";
            this._ttpVarizella.SetToolTip(this._tbVarizellazosterTestKommentarIgm, "Kommentar IgM");
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(502, 221);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 15;
            this._btCancel.Text = "Abbrechen";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _tbVarizellazosterArztVorname
            // 
            this._tbVarizellazosterArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbVarizellazosterArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "AuthorFirstName", true));
            this._tbVarizellazosterArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbVarizellazosterArztVorname.Location = new System.Drawing.Point(257, 194);
            this._tbVarizellazosterArztVorname.MaxLength = 35;
            this._tbVarizellazosterArztVorname.Name = "_tbVarizellazosterArztVorname";
            this._tbVarizellazosterArztVorname.ReadOnly = true;
            this._tbVarizellazosterArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbVarizellazosterArztVorname.TabIndex = 12;
            this._tbVarizellazosterArztVorname.Tag = "Integer";
            // 
            // _tbVarizellazosterArztTitel
            // 
            this._tbVarizellazosterArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbVarizellazosterArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "AuthorTitle", true));
            this._tbVarizellazosterArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbVarizellazosterArztTitel.Location = new System.Drawing.Point(146, 194);
            this._tbVarizellazosterArztTitel.MaxLength = 15;
            this._tbVarizellazosterArztTitel.Name = "_tbVarizellazosterArztTitel";
            this._tbVarizellazosterArztTitel.ReadOnly = true;
            this._tbVarizellazosterArztTitel.Size = new System.Drawing.Size(88, 20);
            this._tbVarizellazosterArztTitel.TabIndex = 11;
            this._tbVarizellazosterArztTitel.Tag = "Integer";
            // 
            // _gbSerologieVarizella
            // 
            this._gbSerologieVarizella.Controls.Add(this._cbIgm);
            this._gbSerologieVarizella.Controls.Add(this._cbIgg);
            this._gbSerologieVarizella.Controls.Add(this._cbIga);
            this._gbSerologieVarizella.Controls.Add(this._chVarizellazosterUnterschriftDesArztes);
            this._gbSerologieVarizella.Controls.Add(this._ulVarizellazosterDatum);
            this._gbSerologieVarizella.Controls.Add(this._tbVarizellazosterArztTitel);
            this._gbSerologieVarizella.Controls.Add(this._dtpVarizellazosterDate);
            this._gbSerologieVarizella.Controls.Add(this._tbVarizellazosterArztVorname);
            this._gbSerologieVarizella.Controls.Add(this._ulVarizellazosterErgebnis);
            this._gbSerologieVarizella.Controls.Add(this._btCancel);
            this._gbSerologieVarizella.Controls.Add(this._tbVarizellazosterArzt);
            this._gbSerologieVarizella.Controls.Add(this._ulVarizellazosterIggEia);
            this._gbSerologieVarizella.Controls.Add(this._ulVarizellazosterArzt);
            this._gbSerologieVarizella.Controls.Add(this._tbVarizellazosterTestKommentarIgm);
            this._gbSerologieVarizella.Controls.Add(this._ulVarizellazosterIgmEia);
            this._gbSerologieVarizella.Controls.Add(this._ulVarizellazosterProtokollNr);
            this._gbSerologieVarizella.Controls.Add(this._cbVarizellazosterErgebnis);
            this._gbSerologieVarizella.Controls.Add(this._tbVarizellazosterProtokollNr);
            this._gbSerologieVarizella.Controls.Add(this._btSpeichern);
            this._gbSerologieVarizella.Controls.Add(this._tbVarizellazosterTestKommentarIga);
            this._gbSerologieVarizella.Controls.Add(this._ulVarizellazosterIgaEia);
            this._gbSerologieVarizella.Controls.Add(this._tbVarizellazosterTestKommentarIgg);
            this._gbSerologieVarizella.Location = new System.Drawing.Point(3, 0);
            this._gbSerologieVarizella.Name = "_gbSerologieVarizella";
            this._gbSerologieVarizella.Size = new System.Drawing.Size(740, 246);
            this._gbSerologieVarizella.TabIndex = 101;
            this._gbSerologieVarizella.TabStop = false;
            // 
            // _cbIgm
            // 
            this._cbIgm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaIgm", true));
            this._cbIgm.FormattingEnabled = true;
            this._cbIgm.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "grenzwertig"});
            this._cbIgm.Location = new System.Drawing.Point(146, 123);
            this._cbIgm.Name = "_cbIgm";
            this._cbIgm.Size = new System.Drawing.Size(104, 21);
            this._cbIgm.TabIndex = 103;
            this._cbIgm.SelectedIndexChanged += new System.EventHandler(this._cbIgm_SelectedIndexChanged);
            // 
            // _cbIgg
            // 
            this._cbIgg.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaIgg", true));
            this._cbIgg.FormattingEnabled = true;
            this._cbIgg.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "grenzwertig"});
            this._cbIgg.Location = new System.Drawing.Point(146, 96);
            this._cbIgg.Name = "_cbIgg";
            this._cbIgg.Size = new System.Drawing.Size(104, 21);
            this._cbIgg.TabIndex = 102;
            this._cbIgg.SelectedValueChanged += new System.EventHandler(this._cbIgg_SelectedValueChanged);
            // 
            // _cbIga
            // 
            this._cbIga.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsVarizella, "VarizellaIga", true));
            this._cbIga.FormattingEnabled = true;
            this._cbIga.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "grenzwertig"});
            this._cbIga.Location = new System.Drawing.Point(146, 68);
            this._cbIga.Name = "_cbIga";
            this._cbIga.Size = new System.Drawing.Size(104, 21);
            this._cbIga.TabIndex = 101;
            this._cbIga.SelectedValueChanged += new System.EventHandler(this._cbIga_SelectedValueChanged);
            // 
            // _chVarizellazosterUnterschriftDesArztes
            // 
            this._chVarizellazosterUnterschriftDesArztes.AutoSize = true;
            this._chVarizellazosterUnterschriftDesArztes.Location = new System.Drawing.Point(9, 175);
            this._chVarizellazosterUnterschriftDesArztes.Name = "_chVarizellazosterUnterschriftDesArztes";
            this._chVarizellazosterUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chVarizellazosterUnterschriftDesArztes.TabIndex = 10;
            this._chVarizellazosterUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chVarizellazosterUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chVarizellazosterUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // SerologieVarizellazosterRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SerologieVarizellazosterRowUC";
            this.Size = new System.Drawing.Size(753, 291);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bsVarizella)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpVarizellazosterDate)).EndInit();
            this._gbSerologieVarizella.ResumeLayout(false);
            this._gbSerologieVarizella.PerformLayout();
            base.ResumeLayout(false);

        }
    }
}
