using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class SerologieHbsRowUC : TableRowUC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private TextBox _tbHbsagProtokollNr;
        private Label _ulHbsagProtokollNr;
        private Label _ulHbsagArzt;
        private Label _ulHbsagEiaHbsag;
        private TextBox _tbHbsagArzt;
        private Button _btSpeichern;
        private Infragistics.Win.Misc.UltraLabel _ulHbsDatum;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpHbsDate;
        private Infragistics.Win.Misc.UltraLabel _tbHbsagDatumOut;
        private Infragistics.Win.Misc.UltraLabel _tbHbsagArztOut;
        private Infragistics.Win.Misc.UltraLabel _tbHbsagProtokollNrOut;
        private Infragistics.Win.Misc.UltraLabel _tbHbsagHbsantigenOut;
        private Panel _pnHbsagErgebnis;
        private RadioButton _rbHbsHbsAntigenNeg;
        private RadioButton _rbHbsHbsAntigenPos;
        internal BindingSource _bsHepatitis;
        private Button _btCancel;
        private TextBox _tbHbsagArztVorname;
        private TextBox _tbHbsagArztTitel;
        private System.Windows.Forms.GroupBox _gbHbsagHbs;
        private CheckBox _chUnterschriftDesArztes;

        #region Code created by VS Designer

        public SerologieHbsRowUC()
        {
            InitializeComponent();

            _dtpHbsDate.MaxDate = System.DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpHbsDate);
        }

        /// <summary>
        /// Programmgesteuerte Verwaltung der Sichtbarkeit des Unterschriftfeldes.
        /// </summary>
        private void SetSignatureVisible()
        {
            if (_chUnterschriftDesArztes.Checked)
            {
                _tbHbsagArzt.Visible = true;
                _tbHbsagArztTitel.Visible = true;
                _tbHbsagArztVorname.Visible = true;
                _ulHbsagArzt.Visible = true;
            }
            else
            {
                _tbHbsagArzt.Visible = false;
                _tbHbsagArztTitel.Visible = false;
                _tbHbsagArztVorname.Visible = false;
                _ulHbsagArzt.Visible = false;
            }
        }

        /// <summary>
        /// Programmgesteuerte Verwaltung des Unterschriftsfeldes und der Unterschriftscheckbox.
        /// </summary>
        private void SetSignature(Beo.MutterKindPaket.SerologieHepatitis data)
        {
            if (data.AuthorLastName != null && !(string.Empty.Equals(data.AuthorLastName)))
            {
                _chUnterschriftDesArztes.Checked = true;
            }
        }

        /// <summary>
        /// Programmgesteuerte Verwaltung der Unterschriftsfelder.
        /// </summary>
        private void FillSignature()
        {
            if (_chUnterschriftDesArztes.Checked)
            {
                var chlamydienIgM = (Beo.MutterKindPaket.SerologieHepatitis)_bsHepatitis.DataSource;
                chlamydienIgM.FillSignature();
            }
        }

        /// <summary>
        /// See base class.
        /// </summary>
        public override void InitView()
        {
            if (Data == null)
            {
                throw new System.InvalidOperationException("Property <Data> not initialized");
            }
            if (!(Data is Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieHepatitis))
            {
                throw new System.InvalidOperationException("Property <Data> contains the wrong object type");
            }

            _bsHepatitis.DataSource = Data;

            _errorProvider.DataSource = _bsHepatitis;

            var hbsData = (Beo.MutterKindPaket.SerologieHepatitis)Data;
            hbsData.HepatitisAntigen = hbsData.HepatitisAntigen;

            CancelButton = _btCancel;
            SaveButton = _btSpeichern;

            RegisterToolTips();
            SetSignature((Beo.MutterKindPaket.SerologieHepatitis)Data);
            SetSignatureVisible();
        }

        private void _btSpeichern_Click(object sender, System.EventArgs e)
        {
            CurrentViewState = ViewState.SummaryView;
        }

        private void _tbHbsagDatum_Click(object sender, System.EventArgs e)
        {
            if ((_tbHbsagDatumOut.Text == AddRecordText) && (CurrentViewState == ViewState.SummaryView))
            {
                CreateNewRow();
            }
            else
            {
                if (CurrentViewState == ViewState.SummaryView)
                    CurrentViewState = ViewState.DetailView;
                else
                    CurrentViewState = ViewState.SummaryView;
            }
        }

        private void _btCancel_Click(object sender, System.EventArgs e)
        {
            CancelRow();
        }

        private void _chUnterschriftDesArztes_CheckedChanged(object sender, System.EventArgs e)
        {
            SetSignatureVisible();
            FillSignature();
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance hbsagDatumCellAppearance = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance hbsagDatumCellHotTrackAppearance = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance hbsagErgebnisCellAppearance = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance hbsagErgebnisCellHotTrackAppearance = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance hbsagProtokollNrCellAppearance = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance hbsagProtokollNrCellHotTrackAppearance = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance hbsagArztCellAppearance = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance hbsagArztCellHotTrackAppearance = new Infragistics.Win.Appearance("Link", 1728532);
            this._tbHbsagProtokollNr = new System.Windows.Forms.TextBox();
            this._bsHepatitis = new System.Windows.Forms.BindingSource(this.components);
            this._ulHbsagProtokollNr = new System.Windows.Forms.Label();
            this._ulHbsagArzt = new System.Windows.Forms.Label();
            this._ulHbsagEiaHbsag = new System.Windows.Forms.Label();
            this._tbHbsagArzt = new System.Windows.Forms.TextBox();
            this._btSpeichern = new System.Windows.Forms.Button();
            this._ulHbsDatum = new Infragistics.Win.Misc.UltraLabel();
            this._dtpHbsDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbHbsagDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbHbsagHbsantigenOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbHbsagProtokollNrOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbHbsagArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._pnHbsagErgebnis = new System.Windows.Forms.Panel();
            this._rbHbsHbsAntigenNeg = new System.Windows.Forms.RadioButton();
            this._rbHbsHbsAntigenPos = new System.Windows.Forms.RadioButton();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbHbsagArztVorname = new System.Windows.Forms.TextBox();
            this._tbHbsagArztTitel = new System.Windows.Forms.TextBox();
            this._gbHbsagHbs = new System.Windows.Forms.GroupBox();
            this._chUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsHepatitis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpHbsDate)).BeginInit();
            this._pnHbsagErgebnis.SuspendLayout();
            this._gbHbsagHbs.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._tbHbsagDatumOut);
            this._pnSummary.Controls.Add(this._tbHbsagArztOut);
            this._pnSummary.Controls.Add(this._tbHbsagProtokollNrOut);
            this._pnSummary.Controls.Add(this._tbHbsagHbsantigenOut);
            this._pnSummary.Size = new System.Drawing.Size(755, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbHbsagHbs);
            this._pnDetail.Size = new System.Drawing.Size(755, 180);
            // 
            // _tbHbsagProtokollNr
            // 
            this._tbHbsagProtokollNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHepatitis, "HepatitisProtokollNr", true));
            this._tbHbsagProtokollNr.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbHbsagProtokollNr.Location = new System.Drawing.Point(147, 65);
            this._tbHbsagProtokollNr.MaxLength = 10;
            this._tbHbsagProtokollNr.Name = "_tbHbsagProtokollNr";
            this._tbHbsagProtokollNr.Size = new System.Drawing.Size(100, 24);
            this._tbHbsagProtokollNr.TabIndex = 2;
            this._tbHbsagProtokollNr.Tag = "Integer";
            // 
            // _bsHepatitis
            // 
            this._bsHepatitis.DataSource = typeof(Beo.MutterKindPaket.SerologieHepatitis);
            // 
            // _ulHbsagProtokollNr
            // 
            this._ulHbsagProtokollNr.AutoSize = true;
            this._ulHbsagProtokollNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHbsagProtokollNr.Location = new System.Drawing.Point(6, 68);
            this._ulHbsagProtokollNr.Name = "_ulHbsagProtokollNr";
            this._ulHbsagProtokollNr.Size = new System.Drawing.Size(65, 13);
            this._ulHbsagProtokollNr.TabIndex = 11;
            this._ulHbsagProtokollNr.Text = "Protokoll-Nr.";
            // 
            // _ulHbsagArzt
            // 
            this._ulHbsagArzt.AutoSize = true;
            this._ulHbsagArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHbsagArzt.Location = new System.Drawing.Point(6, 111);
            this._ulHbsagArzt.Name = "_ulHbsagArzt";
            this._ulHbsagArzt.Size = new System.Drawing.Size(139, 13);
            this._ulHbsagArzt.TabIndex = 11;
            this._ulHbsagArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _ulHbsagEiaHbsag
            // 
            this._ulHbsagEiaHbsag.AutoSize = true;
            this._ulHbsagEiaHbsag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHbsagEiaHbsag.Location = new System.Drawing.Point(6, 44);
            this._ulHbsagEiaHbsag.Name = "_ulHbsagEiaHbsag";
            this._ulHbsagEiaHbsag.Size = new System.Drawing.Size(48, 13);
            this._ulHbsagEiaHbsag.TabIndex = 9;
            this._ulHbsagEiaHbsag.Text = "Ergebnis";
            // 
            // _tbHbsagArzt
            // 
            this._tbHbsagArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbHbsagArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHepatitis, "AuthorLastName", true));
            this._tbHbsagArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbHbsagArzt.Location = new System.Drawing.Point(503, 108);
            this._tbHbsagArzt.MaxLength = 35;
            this._tbHbsagArzt.Name = "_tbHbsagArzt";
            this._tbHbsagArzt.ReadOnly = true;
            this._tbHbsagArzt.Size = new System.Drawing.Size(221, 20);
            this._tbHbsagArzt.TabIndex = 6;
            this._tbHbsagArzt.Tag = "Integer";
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(639, 141);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 7;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
            // 
            // _ulHbsDatum
            // 
            this._ulHbsDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulHbsDatum.Location = new System.Drawing.Point(6, 16);
            this._ulHbsDatum.Name = "_ulHbsDatum";
            this._ulHbsDatum.Size = new System.Drawing.Size(137, 13);
            this._ulHbsDatum.TabIndex = 8;
            this._ulHbsDatum.Text = "Datum der Untersuchung";
            // 
            // _dtpHbsDate
            // 
            this._dtpHbsDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHepatitis, "Date", true));
            this._dtpHbsDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this._dtpHbsDate.Location = new System.Drawing.Point(147, 12);
            this._dtpHbsDate.Name = "_dtpHbsDate";
            this._dtpHbsDate.Size = new System.Drawing.Size(85, 21);
            this._dtpHbsDate.TabIndex = 0;
            this._dtpHbsDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // _tbHbsagDatumOut
            // 
            hbsagDatumCellAppearance.TextHAlignAsString = "Left";
            hbsagDatumCellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            hbsagDatumCellAppearance.TextVAlignAsString = "Middle";
            hbsagDatumCellHotTrackAppearance.FontData.UnderlineAsString = "True";
            hbsagDatumCellHotTrackAppearance.ForeColor = System.Drawing.Color.Blue;
            hbsagDatumCellHotTrackAppearance.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            hbsagDatumCellHotTrackAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            hbsagDatumCellHotTrackAppearance.TextVAlignAsString = "Middle";
            this._tbHbsagDatumOut.Appearances.Add(hbsagDatumCellAppearance);
            this._tbHbsagDatumOut.Appearances.Add(hbsagDatumCellHotTrackAppearance);
            this._tbHbsagDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbHbsagDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbHbsagDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHepatitis, "Date", true));
            this._tbHbsagDatumOut.Location = new System.Drawing.Point(7, 2);
            this._tbHbsagDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbHbsagDatumOut.Name = "_tbHbsagDatumOut";
            this._tbHbsagDatumOut.Size = new System.Drawing.Size(73, 22);
            this._tbHbsagDatumOut.TabIndex = 0;
            this._tbHbsagDatumOut.Text = "Neu";
            this._tbHbsagDatumOut.WrapText = false;
            this._tbHbsagDatumOut.Click += new System.EventHandler(this._tbHbsagDatum_Click);
            // 
            // _tbHbsagHbsantigenOut
            // 
            hbsagErgebnisCellAppearance.TextHAlignAsString = "Left";
            hbsagErgebnisCellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            hbsagErgebnisCellAppearance.TextVAlignAsString = "Middle";
            hbsagErgebnisCellHotTrackAppearance.ForeColor = System.Drawing.Color.Blue;
            hbsagErgebnisCellHotTrackAppearance.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            hbsagErgebnisCellHotTrackAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            hbsagErgebnisCellHotTrackAppearance.TextVAlignAsString = "Middle";
            this._tbHbsagHbsantigenOut.Appearances.Add(hbsagErgebnisCellAppearance);
            this._tbHbsagHbsantigenOut.Appearances.Add(hbsagErgebnisCellHotTrackAppearance);
            this._tbHbsagHbsantigenOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbHbsagHbsantigenOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbHbsagHbsantigenOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHepatitis, "HepatitisAntigen", true));
            this._tbHbsagHbsantigenOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbHbsagHbsantigenOut.Location = new System.Drawing.Point(82, 2);
            this._tbHbsagHbsantigenOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbHbsagHbsantigenOut.Name = "_tbHbsagHbsantigenOut";
            this._tbHbsagHbsantigenOut.Size = new System.Drawing.Size(91, 22);
            this._tbHbsagHbsantigenOut.TabIndex = 1;
            this._tbHbsagHbsantigenOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbHbsagHbsantigenOut.WrapText = false;
            // 
            // _tbHbsagProtokollNrOut
            // 
            hbsagProtokollNrCellAppearance.TextHAlignAsString = "Left";
            hbsagProtokollNrCellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            hbsagProtokollNrCellAppearance.TextVAlignAsString = "Middle";
            hbsagProtokollNrCellHotTrackAppearance.ForeColor = System.Drawing.Color.Blue;
            hbsagProtokollNrCellHotTrackAppearance.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            hbsagProtokollNrCellHotTrackAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            hbsagProtokollNrCellHotTrackAppearance.TextVAlignAsString = "Middle";
            this._tbHbsagProtokollNrOut.Appearances.Add(hbsagProtokollNrCellAppearance);
            this._tbHbsagProtokollNrOut.Appearances.Add(hbsagProtokollNrCellHotTrackAppearance);
            this._tbHbsagProtokollNrOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbHbsagProtokollNrOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbHbsagProtokollNrOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHepatitis, "HepatitisProtokollNr", true));
            this._tbHbsagProtokollNrOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbHbsagProtokollNrOut.Location = new System.Drawing.Point(173, 2);
            this._tbHbsagProtokollNrOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbHbsagProtokollNrOut.Name = "_tbHbsagProtokollNrOut";
            this._tbHbsagProtokollNrOut.Size = new System.Drawing.Size(117, 22);
            this._tbHbsagProtokollNrOut.TabIndex = 2;
            this._tbHbsagProtokollNrOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbHbsagProtokollNrOut.WrapText = false;
            // 
            // _tbHbsagArztOut
            // 
            hbsagArztCellAppearance.TextHAlignAsString = "Left";
            hbsagArztCellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            hbsagArztCellAppearance.TextVAlignAsString = "Middle";
            hbsagArztCellHotTrackAppearance.ForeColor = System.Drawing.Color.Blue;
            hbsagArztCellHotTrackAppearance.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            hbsagArztCellHotTrackAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            hbsagArztCellHotTrackAppearance.TextVAlignAsString = "Middle";
            this._tbHbsagArztOut.Appearances.Add(hbsagArztCellAppearance);
            this._tbHbsagArztOut.Appearances.Add(hbsagArztCellHotTrackAppearance);
            this._tbHbsagArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbHbsagArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbHbsagArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHepatitis, "AuthorLastName", true));
            this._tbHbsagArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbHbsagArztOut.Location = new System.Drawing.Point(291, 2);
            this._tbHbsagArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbHbsagArztOut.Name = "_tbHbsagArztOut";
            this._tbHbsagArztOut.Size = new System.Drawing.Size(196, 22);
            this._tbHbsagArztOut.TabIndex = 3;
            this._tbHbsagArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbHbsagArztOut.WrapText = false;
            // 
            // _pnHbsagErgebnis
            // 
            this._pnHbsagErgebnis.Controls.Add(this._rbHbsHbsAntigenNeg);
            this._pnHbsagErgebnis.Controls.Add(this._rbHbsHbsAntigenPos);
            this._pnHbsagErgebnis.Location = new System.Drawing.Point(147, 42);
            this._pnHbsagErgebnis.Name = "_pnHbsagErgebnis";
            this._pnHbsagErgebnis.Size = new System.Drawing.Size(100, 16);
            this._pnHbsagErgebnis.TabIndex = 1;
            // 
            // _rbHbsHbsAntigenNeg
            // 
            this._rbHbsHbsAntigenNeg.AutoSize = true;
            this._rbHbsHbsAntigenNeg.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsHepatitis, "HepatitisAntigenNeg", true));
            this._rbHbsHbsAntigenNeg.Location = new System.Drawing.Point(0, 0);
            this._rbHbsHbsAntigenNeg.Name = "_rbHbsHbsAntigenNeg";
            this._rbHbsHbsAntigenNeg.Size = new System.Drawing.Size(48, 17);
            this._rbHbsHbsAntigenNeg.TabIndex = 1;
            this._rbHbsHbsAntigenNeg.Text = "Neg.";
            this._rbHbsHbsAntigenNeg.UseVisualStyleBackColor = true;
            // 
            // _rbHbsHbsAntigenPos
            // 
            this._rbHbsHbsAntigenPos.AutoSize = true;
            this._rbHbsHbsAntigenPos.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsHepatitis, "HepatitisAntigenPos", true));
            this._rbHbsHbsAntigenPos.Location = new System.Drawing.Point(50, 0);
            this._rbHbsHbsAntigenPos.Name = "_rbHbsHbsAntigenPos";
            this._rbHbsHbsAntigenPos.Size = new System.Drawing.Size(46, 17);
            this._rbHbsHbsAntigenPos.TabIndex = 0;
            this._rbHbsHbsAntigenPos.Text = "Pos.";
            this._rbHbsHbsAntigenPos.UseVisualStyleBackColor = true;
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(503, 141);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 8;
            this._btCancel.Text = "Abbrechen";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _tbHbsagArztVorname
            // 
            this._tbHbsagArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbHbsagArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHepatitis, "AuthorFirstName", true));
            this._tbHbsagArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbHbsagArztVorname.Location = new System.Drawing.Point(256, 108);
            this._tbHbsagArztVorname.MaxLength = 35;
            this._tbHbsagArztVorname.Name = "_tbHbsagArztVorname";
            this._tbHbsagArztVorname.ReadOnly = true;
            this._tbHbsagArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbHbsagArztVorname.TabIndex = 5;
            this._tbHbsagArztVorname.Tag = "Integer";
            // 
            // _tbHbsagArztTitel
            // 
            this._tbHbsagArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbHbsagArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsHepatitis, "AuthorTitle", true));
            this._tbHbsagArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbHbsagArztTitel.Location = new System.Drawing.Point(147, 108);
            this._tbHbsagArztTitel.MaxLength = 15;
            this._tbHbsagArztTitel.Name = "_tbHbsagArztTitel";
            this._tbHbsagArztTitel.ReadOnly = true;
            this._tbHbsagArztTitel.Size = new System.Drawing.Size(88, 20);
            this._tbHbsagArztTitel.TabIndex = 4;
            this._tbHbsagArztTitel.Tag = "Integer";
            // 
            // _gbHbsagHbs
            // 
            this._gbHbsagHbs.Controls.Add(this._chUnterschriftDesArztes);
            this._gbHbsagHbs.Controls.Add(this._ulHbsDatum);
            this._gbHbsagHbs.Controls.Add(this._tbHbsagArztVorname);
            this._gbHbsagHbs.Controls.Add(this._dtpHbsDate);
            this._gbHbsagHbs.Controls.Add(this._tbHbsagArztTitel);
            this._gbHbsagHbs.Controls.Add(this._ulHbsagEiaHbsag);
            this._gbHbsagHbs.Controls.Add(this._pnHbsagErgebnis);
            this._gbHbsagHbs.Controls.Add(this._tbHbsagArzt);
            this._gbHbsagHbs.Controls.Add(this._btCancel);
            this._gbHbsagHbs.Controls.Add(this._ulHbsagArzt);
            this._gbHbsagHbs.Controls.Add(this._btSpeichern);
            this._gbHbsagHbs.Controls.Add(this._ulHbsagProtokollNr);
            this._gbHbsagHbs.Controls.Add(this._tbHbsagProtokollNr);
            this._gbHbsagHbs.Location = new System.Drawing.Point(3, 0);
            this._gbHbsagHbs.Name = "_gbHbsagHbs";
            this._gbHbsagHbs.Size = new System.Drawing.Size(740, 177);
            this._gbHbsagHbs.TabIndex = 9;
            this._gbHbsagHbs.TabStop = false;
            // 
            // _chUnterschriftDesArztes
            // 
            this._chUnterschriftDesArztes.AutoSize = true;
            this._chUnterschriftDesArztes.Location = new System.Drawing.Point(9, 89);
            this._chUnterschriftDesArztes.Name = "_chUnterschriftDesArztes";
            this._chUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chUnterschriftDesArztes.TabIndex = 3;
            this._chUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // SerologieHbsRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SerologieHbsRowUC";
            this.Size = new System.Drawing.Size(755, 207);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bsHepatitis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpHbsDate)).EndInit();
            this._pnHbsagErgebnis.ResumeLayout(false);
            this._pnHbsagErgebnis.PerformLayout();
            this._gbHbsagHbs.ResumeLayout(false);
            this._gbHbsagHbs.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
