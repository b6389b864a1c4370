/*
 * Shows and edits one SerologieErsttrimester record as a TableRowUC row, with a one-line summary
 * panel and a detail group box. Every editor and summary label is bound to a property of the
 * record through _bsErsttrimester, which InitView points at Data. Clicking the summary date label
 * either creates a new row or toggles between summary and detail view. Ticking the signature
 * checkbox shows the read-only doctor name boxes and asks the record to fill its signature. Data
 * must be set before InitView runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class SerologieTripleRowUC : TableRowUC
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts out holding only the record type from the designer; InitView replaces that with
        /// the actual record, and the error provider reads validation through it.
        /// </summary>
        internal System.Windows.Forms.BindingSource _bsErsttrimester;
        private System.Windows.Forms.Button _btSpeichern;
        /// <summary>
        /// Bound to Date; its text is compared with AddRecordText to tell the placeholder row from
        /// a real one. The designer text is "Neu".
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _tbTripleDiagnostikDatumOut;
        private System.Windows.Forms.Label _ulTripleDiagnostikHCG;
        /// <summary>
        /// Despite its name, this box is bound to ErsttrimesterAfpAbs, the same property as the AFP
        /// summary label.
        /// </summary>
        private System.Windows.Forms.TextBox _tbTripleDiagnostikAfpMedianIn;
        private System.Windows.Forms.TextBox _tbErsttrimesterBetaHcgAbs;
        private System.Windows.Forms.Label _ulTripleDiagnostikAFP;
        private System.Windows.Forms.Label _ulAbsolutwert;
        private System.Windows.Forms.TextBox _tbTripleDiagnostikArzt;
        private System.Windows.Forms.Label _ulTripleDiagnostikArzt;
        private System.Windows.Forms.TextBox _tbErsttrimesterProtokollNr;
        private System.Windows.Forms.Label _ulTripleDiagnostikProtokollNr;
        private System.Windows.Forms.Label _ulTripleDiagnostikDatum;
        private Infragistics.Win.Misc.UltraLabel _ulTripleDiagnostikArztOut;
        private Infragistics.Win.Misc.UltraLabel _ulTripleDiagnostikProtokollNrOut;
        private Infragistics.Win.Misc.UltraLabel _ulErsttrimesterRisiko;
        private Infragistics.Win.Misc.UltraLabel _ulErsttrimesterBetaHcg;
        private Infragistics.Win.Misc.UltraLabel _ulErsttrimesterAfp;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpErsttrimesterDate;
        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.TextBox _tbTripleDiagnostikArztVorname;
        private System.Windows.Forms.TextBox _tbTripleDiagnostikArztTitel;
        private System.Windows.Forms.GroupBox _gbSerologieTriple;
        private System.Windows.Forms.CheckBox _chUnterschriftDesArztes;
        private System.Windows.Forms.TextBox _tbErsttrimesterPappaAbs;
        private System.Windows.Forms.Label _ulTripleDiagnostikPappA;
        private Infragistics.Win.Misc.UltraLabel _ulErsttrimesterNackentransparenz;
        private Infragistics.Win.Misc.UltraLabel _ulErsttrimesterPappa;
        private System.Windows.Forms.TextBox _tbErsttrimesterAfpMoM;
        private System.Windows.Forms.TextBox _tbErsttrimesterPappaMoM;
        private System.Windows.Forms.TextBox _tbErsttrimesterBetaHcgMoM;
        private System.Windows.Forms.Label _ulTripleDiagnostikBerechneteRisiko;
        private System.Windows.Forms.Label _ulTripleDiagnostikAltersRisiko;
        private System.Windows.Forms.TextBox _tbTripleDiagnostikBerechneteRisiko;
        private System.Windows.Forms.TextBox _tbErsttrimesterRisiko;
        private System.Windows.Forms.Label _ulTripleDiagnostikMoM;
        private System.Windows.Forms.Button _btHelp;
        private System.Windows.Forms.TextBox _tbErsttrimesterNackentransparenzMoM;
        private System.Windows.Forms.TextBox _tbErsttrimesterNackentransparenzAbs;
        private System.Windows.Forms.Label _ulTripleDiagnostikNacken;
        private System.Windows.Forms.TextBox _tbSSW;
        private System.Windows.Forms.Label _lblSSW;
        private System.Windows.Forms.Label _lblBemerkung;
        private System.Windows.Forms.Label _lblMoM2;
        private System.Windows.Forms.Label _lblAbsolutwert2;
        private System.Windows.Forms.TextBox _tbSSW2;
        private System.Windows.Forms.Label _lblSSW2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpErsttrimesterDate2;
        private System.Windows.Forms.Label _lblDate2;
        private TextBox _tbBemerkung;

        public SerologieTripleRowUC()
        {
            this.InitializeComponent();
            // Caps the lab date at today's date when the control is built; the second date editor
            // (NT measurement) gets no such cap.
            this._dtpErsttrimesterDate.MaxDate = System.DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(this._dtpErsttrimesterDate);
        }

        /// <summary>
        /// Keeps the title, first name and last name boxes and their label visible exactly when the
        /// checkbox is ticked; called from InitView and on every CheckedChanged.
        /// </summary>
        private void SetSignatureVisible()
        {
            if (this._chUnterschriftDesArztes.Checked)
            {
                this._tbTripleDiagnostikArzt.Visible = true;
                this._tbTripleDiagnostikArztTitel.Visible = true;
                this._tbTripleDiagnostikArztVorname.Visible = true;
                this._ulTripleDiagnostikArzt.Visible = true;
            }
            else
            {
                this._tbTripleDiagnostikArzt.Visible = false;
                this._tbTripleDiagnostikArztTitel.Visible = false;
                this._tbTripleDiagnostikArztVorname.Visible = false;
                this._ulTripleDiagnostikArzt.Visible = false;
            }
        }

        /// <summary>
        /// Only ever ticks the box, when the last name is neither null nor empty; it never clears
        /// it. Ticking fires CheckedChanged, which also runs SetSignatureVisible and FillSignature.
        /// </summary>
        private void SetSignature(SerologieErsttrimester data)
        {
            if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
            {
                this._chUnterschriftDesArztes.Checked = true;
            }
        }

        /// <summary>
        /// The cast works only after InitView has replaced the designer-time type in DataSource
        /// with the record.
        /// </summary>
        private void FillSignature()
        {
            if (this._chUnterschriftDesArztes.Checked)
            {
                ((SerologieErsttrimester) this._bsErsttrimester.DataSource).FillSignature();
            }
        }

        #region Overrides

        /// <summary>
        /// The binding source must get the record before SetSignature, because ticking the checkbox
        /// reaches FillSignature, which casts DataSource. An unset Data or a different type throws
        /// InvalidOperationException before anything is bound.
        /// </summary>
        public override void InitView()
        {
            if (this.Data == null)
            {
                throw new System.InvalidOperationException("Property <Data> not initialized");
            }
            if (!(this.Data is SerologieErsttrimester))
            {
                throw new System.InvalidOperationException("Property <Data> contains the wrong object type");
            }
            this._bsErsttrimester.DataSource = this.Data;
            this._errorProvider.DataSource = this._bsErsttrimester;
            this.CancelButton = this._btCancel;
            this.SaveButton = this._btSpeichern;
            this.RegisterToolTips();
            this.SetSignature((SerologieErsttrimester) this.Data);
            this.SetSignatureVisible();
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// There are three cases. In summary view with the label showing AddRecordText, a new row
        /// is created and the view stays as it is. In summary view with any other text, the row
        /// opens in detail view. In detail view, a click collapses it back to summary.
        /// </summary>
        private void _tbTripleDiagnostikDatum_Click(object sender, System.EventArgs e)
        {
            if (this._tbTripleDiagnostikDatumOut.Text == AddRecordText && this.CurrentViewState == TableRowUC.ViewState.SummaryView)
            {
                this.CreateNewRow();
                return;
            }
            if (this.CurrentViewState == TableRowUC.ViewState.SummaryView)
            {
                this.CurrentViewState = TableRowUC.ViewState.DetailView;
            }
            else
            {
                this.CurrentViewState = TableRowUC.ViewState.SummaryView;
            }
        }

        /// <summary>
        /// Here it only switches to summary view; InitView also gives this button to the base class
        /// as SaveButton.
        /// </summary>
        private void _btSpeichern_Click(object sender, System.EventArgs e)
        {
            this.CurrentViewState = TableRowUC.ViewState.SummaryView;
        }

        private void _btCancel_Click(object sender, System.EventArgs e)
        {
            this.CancelRow();
        }

        private void _chUnterschriftDesArztes_CheckedChanged(object sender, System.EventArgs e)
        {
            this.SetSignatureVisible();
            this.FillSignature();
        }
        
        /// <summary>
        /// Each click opens a new modeless form, and no reference to it is kept.
        /// </summary>
        private void _btHelp_Click(object sender, System.EventArgs e)
        {
            var f = new SerologieAltersrisikoForm();
            f.Show();
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The summary labels are bound to the same properties as the detail
        /// boxes, so an edit shows in both. The two SSW boxes are disabled and the age-risk box is
        /// read-only, so the user cannot type into them. _pnSummary and _pnDetail belong to the
        /// base class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerologieTripleRowUC));
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance("Link", 1728532);
            this._btSpeichern = new System.Windows.Forms.Button();
            this._tbTripleDiagnostikDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._bsErsttrimester = new System.Windows.Forms.BindingSource(this.components);
            this._ulTripleDiagnostikHCG = new System.Windows.Forms.Label();
            this._tbTripleDiagnostikAfpMedianIn = new System.Windows.Forms.TextBox();
            this._tbErsttrimesterBetaHcgAbs = new System.Windows.Forms.TextBox();
            this._ulTripleDiagnostikAFP = new System.Windows.Forms.Label();
            this._ulAbsolutwert = new System.Windows.Forms.Label();
            this._tbTripleDiagnostikArzt = new System.Windows.Forms.TextBox();
            this._ulTripleDiagnostikArzt = new System.Windows.Forms.Label();
            this._tbErsttrimesterProtokollNr = new System.Windows.Forms.TextBox();
            this._ulTripleDiagnostikProtokollNr = new System.Windows.Forms.Label();
            this._ulTripleDiagnostikDatum = new System.Windows.Forms.Label();
            this._ulErsttrimesterAfp = new Infragistics.Win.Misc.UltraLabel();
            this._ulErsttrimesterBetaHcg = new Infragistics.Win.Misc.UltraLabel();
            this._ulErsttrimesterRisiko = new Infragistics.Win.Misc.UltraLabel();
            this._ulTripleDiagnostikArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulTripleDiagnostikProtokollNrOut = new Infragistics.Win.Misc.UltraLabel();
            this._dtpErsttrimesterDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbTripleDiagnostikArztVorname = new System.Windows.Forms.TextBox();
            this._tbTripleDiagnostikArztTitel = new System.Windows.Forms.TextBox();
            this._gbSerologieTriple = new System.Windows.Forms.GroupBox();
            this._tbBemerkung = new System.Windows.Forms.TextBox();
            this._lblBemerkung = new System.Windows.Forms.Label();
            this._lblMoM2 = new System.Windows.Forms.Label();
            this._lblAbsolutwert2 = new System.Windows.Forms.Label();
            this._tbSSW2 = new System.Windows.Forms.TextBox();
            this._lblSSW2 = new System.Windows.Forms.Label();
            this._dtpErsttrimesterDate2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._lblDate2 = new System.Windows.Forms.Label();
            this._tbSSW = new System.Windows.Forms.TextBox();
            this._lblSSW = new System.Windows.Forms.Label();
            this._tbTripleDiagnostikBerechneteRisiko = new System.Windows.Forms.TextBox();
            this._btHelp = new System.Windows.Forms.Button();
            this._ulTripleDiagnostikMoM = new System.Windows.Forms.Label();
            this._ulTripleDiagnostikBerechneteRisiko = new System.Windows.Forms.Label();
            this._ulTripleDiagnostikAltersRisiko = new System.Windows.Forms.Label();
            this._tbErsttrimesterRisiko = new System.Windows.Forms.TextBox();
            this._tbErsttrimesterAfpMoM = new System.Windows.Forms.TextBox();
            this._tbErsttrimesterNackentransparenzMoM = new System.Windows.Forms.TextBox();
            this._tbErsttrimesterPappaMoM = new System.Windows.Forms.TextBox();
            this._tbErsttrimesterBetaHcgMoM = new System.Windows.Forms.TextBox();
            this._tbErsttrimesterNackentransparenzAbs = new System.Windows.Forms.TextBox();
            this._tbErsttrimesterPappaAbs = new System.Windows.Forms.TextBox();
            this._ulTripleDiagnostikNacken = new System.Windows.Forms.Label();
            this._ulTripleDiagnostikPappA = new System.Windows.Forms.Label();
            this._chUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._ulErsttrimesterPappa = new Infragistics.Win.Misc.UltraLabel();
            this._ulErsttrimesterNackentransparenz = new Infragistics.Win.Misc.UltraLabel();
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsErsttrimester)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpErsttrimesterDate)).BeginInit();
            this._gbSerologieTriple.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpErsttrimesterDate2)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._tbTripleDiagnostikDatumOut);
            this._pnSummary.Controls.Add(this._ulErsttrimesterNackentransparenz);
            this._pnSummary.Controls.Add(this._ulErsttrimesterPappa);
            this._pnSummary.Controls.Add(this._ulTripleDiagnostikArztOut);
            this._pnSummary.Controls.Add(this._ulTripleDiagnostikProtokollNrOut);
            this._pnSummary.Controls.Add(this._ulErsttrimesterRisiko);
            this._pnSummary.Controls.Add(this._ulErsttrimesterAfp);
            this._pnSummary.Controls.Add(this._ulErsttrimesterBetaHcg);
            this._pnSummary.Size = new System.Drawing.Size(753, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbSerologieTriple);
            this._pnDetail.Size = new System.Drawing.Size(753, 406);
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(640, 376);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 17;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
            // 
            // _tbTripleDiagnostikDatumOut
            // 
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance9.TextVAlignAsString = "Middle";
            appearance10.FontData.UnderlineAsString = "True";
            appearance10.ForeColor = System.Drawing.Color.Blue;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance10.TextVAlignAsString = "Middle";
            this._tbTripleDiagnostikDatumOut.Appearances.Add(appearance9);
            this._tbTripleDiagnostikDatumOut.Appearances.Add(appearance10);
            this._tbTripleDiagnostikDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbTripleDiagnostikDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._tbTripleDiagnostikDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "Date", true));
            this._tbTripleDiagnostikDatumOut.Location = new System.Drawing.Point(7, 2);
            this._tbTripleDiagnostikDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbTripleDiagnostikDatumOut.Name = "_tbTripleDiagnostikDatumOut";
            this._tbTripleDiagnostikDatumOut.Size = new System.Drawing.Size(73, 22);
            this._tbTripleDiagnostikDatumOut.TabIndex = 0;
            this._tbTripleDiagnostikDatumOut.Text = "Neu";
            this._tbTripleDiagnostikDatumOut.WrapText = false;
            this._tbTripleDiagnostikDatumOut.Click += new System.EventHandler(this._tbTripleDiagnostikDatum_Click);
            // 
            // _bsErsttrimester
            // 
            this._bsErsttrimester.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieErsttrimester);
            // 
            // _ulTripleDiagnostikHCG
            // 
            this._ulTripleDiagnostikHCG.AutoSize = true;
            this._ulTripleDiagnostikHCG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikHCG.Location = new System.Drawing.Point(6, 71);
            this._ulTripleDiagnostikHCG.Name = "_ulTripleDiagnostikHCG";
            this._ulTripleDiagnostikHCG.Size = new System.Drawing.Size(82, 13);
            this._ulTripleDiagnostikHCG.TabIndex = 10;
            this._ulTripleDiagnostikHCG.Text = "beta-HCG (U/L)";
            // 
            // _tbTripleDiagnostikAfpMedianIn
            // 
            this._tbTripleDiagnostikAfpMedianIn.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterAfpAbs", true));
            this._tbTripleDiagnostikAfpMedianIn.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTripleDiagnostikAfpMedianIn.Location = new System.Drawing.Point(167, 125);
            this._tbTripleDiagnostikAfpMedianIn.MaxLength = 7;
            this._tbTripleDiagnostikAfpMedianIn.Name = "_tbTripleDiagnostikAfpMedianIn";
            this._tbTripleDiagnostikAfpMedianIn.Size = new System.Drawing.Size(70, 24);
            this._tbTripleDiagnostikAfpMedianIn.TabIndex = 6;
            this._tbTripleDiagnostikAfpMedianIn.Tag = "";
            // 
            // _tbErsttrimesterBetaHcgAbs
            // 
            this._tbErsttrimesterBetaHcgAbs.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterBetaHcgAbs", true));
            this._tbErsttrimesterBetaHcgAbs.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbErsttrimesterBetaHcgAbs.Location = new System.Drawing.Point(167, 65);
            this._tbErsttrimesterBetaHcgAbs.MaxLength = 7;
            this._tbErsttrimesterBetaHcgAbs.Name = "_tbErsttrimesterBetaHcgAbs";
            this._tbErsttrimesterBetaHcgAbs.Size = new System.Drawing.Size(70, 24);
            this._tbErsttrimesterBetaHcgAbs.TabIndex = 2;
            this._tbErsttrimesterBetaHcgAbs.Tag = "";
            // 
            // _ulTripleDiagnostikAFP
            // 
            this._ulTripleDiagnostikAFP.AutoSize = true;
            this._ulTripleDiagnostikAFP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikAFP.Location = new System.Drawing.Point(6, 131);
            this._ulTripleDiagnostikAFP.Name = "_ulTripleDiagnostikAFP";
            this._ulTripleDiagnostikAFP.Size = new System.Drawing.Size(55, 13);
            this._ulTripleDiagnostikAFP.TabIndex = 14;
            this._ulTripleDiagnostikAFP.Text = "AFP (U/L)";
            // 
            // _ulAbsolutwert
            // 
            this._ulAbsolutwert.AutoSize = true;
            this._ulAbsolutwert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAbsolutwert.Location = new System.Drawing.Point(164, 46);
            this._ulAbsolutwert.Name = "_ulAbsolutwert";
            this._ulAbsolutwert.Size = new System.Drawing.Size(62, 13);
            this._ulAbsolutwert.TabIndex = 11;
            this._ulAbsolutwert.Text = "Absolutwert";
            // 
            // _tbTripleDiagnostikArzt
            // 
            this._tbTripleDiagnostikArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbTripleDiagnostikArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "AuthorLastName", true));
            this._tbTripleDiagnostikArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbTripleDiagnostikArzt.Location = new System.Drawing.Point(503, 341);
            this._tbTripleDiagnostikArzt.MaxLength = 35;
            this._tbTripleDiagnostikArzt.Name = "_tbTripleDiagnostikArzt";
            this._tbTripleDiagnostikArzt.ReadOnly = true;
            this._tbTripleDiagnostikArzt.Size = new System.Drawing.Size(221, 20);
            this._tbTripleDiagnostikArzt.TabIndex = 18;
            this._tbTripleDiagnostikArzt.Tag = "Integer";
            // 
            // _ulTripleDiagnostikArzt
            // 
            this._ulTripleDiagnostikArzt.AutoSize = true;
            this._ulTripleDiagnostikArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikArzt.Location = new System.Drawing.Point(6, 344);
            this._ulTripleDiagnostikArzt.Name = "_ulTripleDiagnostikArzt";
            this._ulTripleDiagnostikArzt.Size = new System.Drawing.Size(139, 13);
            this._ulTripleDiagnostikArzt.TabIndex = 13;
            this._ulTripleDiagnostikArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _tbErsttrimesterProtokollNr
            // 
            this._tbErsttrimesterProtokollNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterProtokollNr", true));
            this._tbErsttrimesterProtokollNr.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbErsttrimesterProtokollNr.Location = new System.Drawing.Point(167, 156);
            this._tbErsttrimesterProtokollNr.MaxLength = 10;
            this._tbErsttrimesterProtokollNr.Name = "_tbErsttrimesterProtokollNr";
            this._tbErsttrimesterProtokollNr.Size = new System.Drawing.Size(100, 24);
            this._tbErsttrimesterProtokollNr.TabIndex = 8;
            this._tbErsttrimesterProtokollNr.Tag = "Integer";
            // 
            // _ulTripleDiagnostikProtokollNr
            // 
            this._ulTripleDiagnostikProtokollNr.AutoSize = true;
            this._ulTripleDiagnostikProtokollNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikProtokollNr.Location = new System.Drawing.Point(6, 161);
            this._ulTripleDiagnostikProtokollNr.Name = "_ulTripleDiagnostikProtokollNr";
            this._ulTripleDiagnostikProtokollNr.Size = new System.Drawing.Size(65, 13);
            this._ulTripleDiagnostikProtokollNr.TabIndex = 12;
            this._ulTripleDiagnostikProtokollNr.Text = "Protokoll-Nr.";
            // 
            // _ulTripleDiagnostikDatum
            // 
            this._ulTripleDiagnostikDatum.AutoSize = true;
            this._ulTripleDiagnostikDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikDatum.Location = new System.Drawing.Point(6, 23);
            this._ulTripleDiagnostikDatum.Name = "_ulTripleDiagnostikDatum";
            this._ulTripleDiagnostikDatum.Size = new System.Drawing.Size(151, 13);
            this._ulTripleDiagnostikDatum.TabIndex = 14;
            this._ulTripleDiagnostikDatum.Text = "Datum der Laboruntersuchung";
            // 
            // _ulErsttrimesterAfp
            // 
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance11.TextVAlignAsString = "Middle";
            appearance12.ForeColor = System.Drawing.Color.Blue;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance12.TextVAlignAsString = "Middle";
            this._ulErsttrimesterAfp.Appearances.Add(appearance11);
            this._ulErsttrimesterAfp.Appearances.Add(appearance12);
            this._ulErsttrimesterAfp.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulErsttrimesterAfp.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulErsttrimesterAfp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterAfpAbs", true));
            this._ulErsttrimesterAfp.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulErsttrimesterAfp.Location = new System.Drawing.Point(250, 2);
            this._ulErsttrimesterAfp.Margin = new System.Windows.Forms.Padding(0);
            this._ulErsttrimesterAfp.Name = "_ulErsttrimesterAfp";
            this._ulErsttrimesterAfp.Size = new System.Drawing.Size(86, 22);
            this._ulErsttrimesterAfp.TabIndex = 5;
            this._ulErsttrimesterAfp.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulErsttrimesterAfp.WrapText = false;
            // 
            // _ulErsttrimesterBetaHcg
            // 
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance13.TextVAlignAsString = "Middle";
            appearance14.ForeColor = System.Drawing.Color.Blue;
            appearance14.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance14.TextVAlignAsString = "Middle";
            this._ulErsttrimesterBetaHcg.Appearances.Add(appearance13);
            this._ulErsttrimesterBetaHcg.Appearances.Add(appearance14);
            this._ulErsttrimesterBetaHcg.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulErsttrimesterBetaHcg.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulErsttrimesterBetaHcg.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterBetaHcgAbs", true));
            this._ulErsttrimesterBetaHcg.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulErsttrimesterBetaHcg.Location = new System.Drawing.Point(80, 2);
            this._ulErsttrimesterBetaHcg.Margin = new System.Windows.Forms.Padding(0);
            this._ulErsttrimesterBetaHcg.Name = "_ulErsttrimesterBetaHcg";
            this._ulErsttrimesterBetaHcg.Size = new System.Drawing.Size(85, 22);
            this._ulErsttrimesterBetaHcg.TabIndex = 2;
            this._ulErsttrimesterBetaHcg.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulErsttrimesterBetaHcg.WrapText = false;
            // 
            // _ulErsttrimesterRisiko
            // 
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance15.TextVAlignAsString = "Middle";
            appearance16.ForeColor = System.Drawing.Color.Blue;
            appearance16.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance16.TextVAlignAsString = "Middle";
            this._ulErsttrimesterRisiko.Appearances.Add(appearance15);
            this._ulErsttrimesterRisiko.Appearances.Add(appearance16);
            this._ulErsttrimesterRisiko.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulErsttrimesterRisiko.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulErsttrimesterRisiko.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterBerechnetesRisiko", true));
            this._ulErsttrimesterRisiko.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulErsttrimesterRisiko.Location = new System.Drawing.Point(430, 2);
            this._ulErsttrimesterRisiko.Margin = new System.Windows.Forms.Padding(0);
            this._ulErsttrimesterRisiko.Name = "_ulErsttrimesterRisiko";
            this._ulErsttrimesterRisiko.Size = new System.Drawing.Size(94, 22);
            this._ulErsttrimesterRisiko.TabIndex = 6;
            this._ulErsttrimesterRisiko.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulErsttrimesterRisiko.WrapText = false;
            // 
            // _ulTripleDiagnostikArztOut
            // 
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance17.TextVAlignAsString = "Middle";
            appearance18.ForeColor = System.Drawing.Color.Blue;
            appearance18.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance18.TextVAlignAsString = "Middle";
            this._ulTripleDiagnostikArztOut.Appearances.Add(appearance17);
            this._ulTripleDiagnostikArztOut.Appearances.Add(appearance18);
            this._ulTripleDiagnostikArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulTripleDiagnostikArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulTripleDiagnostikArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "AuthorLastName", true));
            this._ulTripleDiagnostikArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulTripleDiagnostikArztOut.Location = new System.Drawing.Point(614, 2);
            this._ulTripleDiagnostikArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulTripleDiagnostikArztOut.Name = "_ulTripleDiagnostikArztOut";
            this._ulTripleDiagnostikArztOut.Size = new System.Drawing.Size(127, 22);
            this._ulTripleDiagnostikArztOut.TabIndex = 8;
            this._ulTripleDiagnostikArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulTripleDiagnostikArztOut.WrapText = false;
            // 
            // _ulTripleDiagnostikProtokollNrOut
            // 
            appearance19.TextHAlignAsString = "Left";
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance19.TextVAlignAsString = "Middle";
            appearance20.ForeColor = System.Drawing.Color.Blue;
            appearance20.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance20.TextVAlignAsString = "Middle";
            this._ulTripleDiagnostikProtokollNrOut.Appearances.Add(appearance19);
            this._ulTripleDiagnostikProtokollNrOut.Appearances.Add(appearance20);
            this._ulTripleDiagnostikProtokollNrOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulTripleDiagnostikProtokollNrOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulTripleDiagnostikProtokollNrOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterProtokollNr", true));
            this._ulTripleDiagnostikProtokollNrOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulTripleDiagnostikProtokollNrOut.Location = new System.Drawing.Point(524, 2);
            this._ulTripleDiagnostikProtokollNrOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulTripleDiagnostikProtokollNrOut.Name = "_ulTripleDiagnostikProtokollNrOut";
            this._ulTripleDiagnostikProtokollNrOut.Size = new System.Drawing.Size(90, 22);
            this._ulTripleDiagnostikProtokollNrOut.TabIndex = 7;
            this._ulTripleDiagnostikProtokollNrOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulTripleDiagnostikProtokollNrOut.WrapText = false;
            // 
            // _dtpErsttrimesterDate
            // 
            this._dtpErsttrimesterDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "Date", true));
            this._dtpErsttrimesterDate.Location = new System.Drawing.Point(167, 19);
            this._dtpErsttrimesterDate.Name = "_dtpErsttrimesterDate";
            this._dtpErsttrimesterDate.Size = new System.Drawing.Size(86, 21);
            this._dtpErsttrimesterDate.TabIndex = 0;
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(503, 376);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 18;
            this._btCancel.Text = "Abbrechen";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _tbTripleDiagnostikArztVorname
            // 
            this._tbTripleDiagnostikArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbTripleDiagnostikArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "AuthorFirstName", true));
            this._tbTripleDiagnostikArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbTripleDiagnostikArztVorname.Location = new System.Drawing.Point(256, 341);
            this._tbTripleDiagnostikArztVorname.MaxLength = 35;
            this._tbTripleDiagnostikArztVorname.Name = "_tbTripleDiagnostikArztVorname";
            this._tbTripleDiagnostikArztVorname.ReadOnly = true;
            this._tbTripleDiagnostikArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbTripleDiagnostikArztVorname.TabIndex = 17;
            this._tbTripleDiagnostikArztVorname.Tag = "Integer";
            // 
            // _tbTripleDiagnostikArztTitel
            // 
            this._tbTripleDiagnostikArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbTripleDiagnostikArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "AuthorTitle", true));
            this._tbTripleDiagnostikArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbTripleDiagnostikArztTitel.Location = new System.Drawing.Point(147, 341);
            this._tbTripleDiagnostikArztTitel.MaxLength = 15;
            this._tbTripleDiagnostikArztTitel.Name = "_tbTripleDiagnostikArztTitel";
            this._tbTripleDiagnostikArztTitel.ReadOnly = true;
            this._tbTripleDiagnostikArztTitel.Size = new System.Drawing.Size(86, 20);
            this._tbTripleDiagnostikArztTitel.TabIndex = 16;
            this._tbTripleDiagnostikArztTitel.Tag = "Integer";
            // 
            // _gbSerologieTriple
            // 
            this._gbSerologieTriple.Controls.Add(this._tbBemerkung);
            this._gbSerologieTriple.Controls.Add(this._lblBemerkung);
            this._gbSerologieTriple.Controls.Add(this._lblMoM2);
            this._gbSerologieTriple.Controls.Add(this._lblAbsolutwert2);
            this._gbSerologieTriple.Controls.Add(this._tbSSW2);
            this._gbSerologieTriple.Controls.Add(this._lblSSW2);
            this._gbSerologieTriple.Controls.Add(this._dtpErsttrimesterDate2);
            this._gbSerologieTriple.Controls.Add(this._lblDate2);
            this._gbSerologieTriple.Controls.Add(this._tbSSW);
            this._gbSerologieTriple.Controls.Add(this._lblSSW);
            this._gbSerologieTriple.Controls.Add(this._tbTripleDiagnostikBerechneteRisiko);
            this._gbSerologieTriple.Controls.Add(this._btHelp);
            this._gbSerologieTriple.Controls.Add(this._ulTripleDiagnostikMoM);
            this._gbSerologieTriple.Controls.Add(this._ulTripleDiagnostikBerechneteRisiko);
            this._gbSerologieTriple.Controls.Add(this._ulTripleDiagnostikAltersRisiko);
            this._gbSerologieTriple.Controls.Add(this._tbErsttrimesterRisiko);
            this._gbSerologieTriple.Controls.Add(this._tbErsttrimesterAfpMoM);
            this._gbSerologieTriple.Controls.Add(this._tbErsttrimesterNackentransparenzMoM);
            this._gbSerologieTriple.Controls.Add(this._tbErsttrimesterPappaMoM);
            this._gbSerologieTriple.Controls.Add(this._tbErsttrimesterBetaHcgMoM);
            this._gbSerologieTriple.Controls.Add(this._tbErsttrimesterNackentransparenzAbs);
            this._gbSerologieTriple.Controls.Add(this._tbErsttrimesterPappaAbs);
            this._gbSerologieTriple.Controls.Add(this._ulTripleDiagnostikNacken);
            this._gbSerologieTriple.Controls.Add(this._ulTripleDiagnostikPappA);
            this._gbSerologieTriple.Controls.Add(this._chUnterschriftDesArztes);
            this._gbSerologieTriple.Controls.Add(this._ulTripleDiagnostikDatum);
            this._gbSerologieTriple.Controls.Add(this._tbTripleDiagnostikArztTitel);
            this._gbSerologieTriple.Controls.Add(this._dtpErsttrimesterDate);
            this._gbSerologieTriple.Controls.Add(this._tbTripleDiagnostikArztVorname);
            this._gbSerologieTriple.Controls.Add(this._ulAbsolutwert);
            this._gbSerologieTriple.Controls.Add(this._btCancel);
            this._gbSerologieTriple.Controls.Add(this._btSpeichern);
            this._gbSerologieTriple.Controls.Add(this._ulTripleDiagnostikProtokollNr);
            this._gbSerologieTriple.Controls.Add(this._tbErsttrimesterProtokollNr);
            this._gbSerologieTriple.Controls.Add(this._ulTripleDiagnostikArzt);
            this._gbSerologieTriple.Controls.Add(this._ulTripleDiagnostikHCG);
            this._gbSerologieTriple.Controls.Add(this._tbTripleDiagnostikArzt);
            this._gbSerologieTriple.Controls.Add(this._tbTripleDiagnostikAfpMedianIn);
            this._gbSerologieTriple.Controls.Add(this._ulTripleDiagnostikAFP);
            this._gbSerologieTriple.Controls.Add(this._tbErsttrimesterBetaHcgAbs);
            this._gbSerologieTriple.Location = new System.Drawing.Point(3, 0);
            this._gbSerologieTriple.Name = "_gbSerologieTriple";
            this._gbSerologieTriple.Size = new System.Drawing.Size(740, 406);
            this._gbSerologieTriple.TabIndex = 15;
            this._gbSerologieTriple.TabStop = false;
            // 
            // _tbBemerkung
            // 
            this._tbBemerkung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterBemerkung", true));
            this._tbBemerkung.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbBemerkung.Location = new System.Drawing.Point(327, 258);
            this._tbBemerkung.MaxLength = 100;
            this._tbBemerkung.Multiline = true;
            this._tbBemerkung.Name = "_tbBemerkung";
            this._tbBemerkung.Size = new System.Drawing.Size(397, 66);
            this._tbBemerkung.TabIndex = 14;
            this._tbBemerkung.Tag = "";
            // 
            // _lblBemerkung
            // 
            this._lblBemerkung.AutoSize = true;
            this._lblBemerkung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblBemerkung.Location = new System.Drawing.Point(324, 242);
            this._lblBemerkung.Name = "_lblBemerkung";
            this._lblBemerkung.Size = new System.Drawing.Size(73, 13);
            this._lblBemerkung.TabIndex = 35;
            this._lblBemerkung.Text = "Bemerkungen";
            // 
            // _lblMoM2
            // 
            this._lblMoM2.AutoSize = true;
            this._lblMoM2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblMoM2.Location = new System.Drawing.Point(245, 242);
            this._lblMoM2.Name = "_lblMoM2";
            this._lblMoM2.Size = new System.Drawing.Size(31, 13);
            this._lblMoM2.TabIndex = 34;
            this._lblMoM2.Text = "MoM";
            // 
            // _lblAbsolutwert2
            // 
            this._lblAbsolutwert2.AutoSize = true;
            this._lblAbsolutwert2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblAbsolutwert2.Location = new System.Drawing.Point(164, 242);
            this._lblAbsolutwert2.Name = "_lblAbsolutwert2";
            this._lblAbsolutwert2.Size = new System.Drawing.Size(62, 13);
            this._lblAbsolutwert2.TabIndex = 33;
            this._lblAbsolutwert2.Text = "Absolutwert";
            // 
            // _tbSSW2
            // 
            this._tbSSW2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterNackentransparenzSSW", true));
            this._tbSSW2.Enabled = false;
            this._tbSSW2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSSW2.Location = new System.Drawing.Point(361, 210);
            this._tbSSW2.MaxLength = 3;
            this._tbSSW2.Name = "_tbSSW2";
            this._tbSSW2.Size = new System.Drawing.Size(45, 24);
            this._tbSSW2.TabIndex = 11;
            this._tbSSW2.Tag = "Integer";
            // 
            // _lblSSW2
            // 
            this._lblSSW2.AutoSize = true;
            this._lblSSW2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblSSW2.Location = new System.Drawing.Point(323, 217);
            this._lblSSW2.Name = "_lblSSW2";
            this._lblSSW2.Size = new System.Drawing.Size(32, 13);
            this._lblSSW2.TabIndex = 31;
            this._lblSSW2.Text = "SSW";
            // 
            // _dtpErsttrimesterDate2
            // 
            this._dtpErsttrimesterDate2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bsErsttrimester, "ErsttrimesterNackentransparenzDate", true));
            this._dtpErsttrimesterDate2.Location = new System.Drawing.Point(167, 213);
            this._dtpErsttrimesterDate2.Name = "_dtpErsttrimesterDate2";
            this._dtpErsttrimesterDate2.Size = new System.Drawing.Size(86, 21);
            this._dtpErsttrimesterDate2.TabIndex = 10;
            // 
            // _lblDate2
            // 
            this._lblDate2.AutoSize = true;
            this._lblDate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblDate2.Location = new System.Drawing.Point(6, 217);
            this._lblDate2.Name = "_lblDate2";
            this._lblDate2.Size = new System.Drawing.Size(120, 13);
            this._lblDate2.TabIndex = 29;
            this._lblDate2.Text = "Datum der NT-Messung";
            // 
            // _tbSSW
            // 
            this._tbSSW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterSSW", true));
            this._tbSSW.Enabled = false;
            this._tbSSW.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSSW.Location = new System.Drawing.Point(341, 16);
            this._tbSSW.MaxLength = 3;
            this._tbSSW.Name = "_tbSSW";
            this._tbSSW.Size = new System.Drawing.Size(45, 24);
            this._tbSSW.TabIndex = 1;
            this._tbSSW.Tag = "Integer";
            // 
            // _lblSSW
            // 
            this._lblSSW.AutoSize = true;
            this._lblSSW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblSSW.Location = new System.Drawing.Point(303, 23);
            this._lblSSW.Name = "_lblSSW";
            this._lblSSW.Size = new System.Drawing.Size(32, 13);
            this._lblSSW.TabIndex = 27;
            this._lblSSW.Text = "SSW";
            // 
            // _tbTripleDiagnostikBerechneteRisiko
            // 
            this._tbTripleDiagnostikBerechneteRisiko.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterBerechnetesRisiko", true));
            this._tbTripleDiagnostikBerechneteRisiko.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTripleDiagnostikBerechneteRisiko.Location = new System.Drawing.Point(483, 95);
            this._tbTripleDiagnostikBerechneteRisiko.MaxLength = 10;
            this._tbTripleDiagnostikBerechneteRisiko.Name = "_tbTripleDiagnostikBerechneteRisiko";
            this._tbTripleDiagnostikBerechneteRisiko.Size = new System.Drawing.Size(98, 24);
            this._tbTripleDiagnostikBerechneteRisiko.TabIndex = 9;
            this._tbTripleDiagnostikBerechneteRisiko.Tag = "Integer";
            // 
            // _btHelp
            // 
            this._btHelp.Image = ((System.Drawing.Image)(resources.GetObject("_btHelp.Image")));
            this._btHelp.Location = new System.Drawing.Point(588, 67);
            this._btHelp.Name = "_btHelp";
            this._btHelp.Size = new System.Drawing.Size(20, 20);
            this._btHelp.TabIndex = 26;
            this._btHelp.UseVisualStyleBackColor = true;
            this._btHelp.Click += new System.EventHandler(this._btHelp_Click);
            // 
            // _ulTripleDiagnostikMoM
            // 
            this._ulTripleDiagnostikMoM.AutoSize = true;
            this._ulTripleDiagnostikMoM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikMoM.Location = new System.Drawing.Point(245, 46);
            this._ulTripleDiagnostikMoM.Name = "_ulTripleDiagnostikMoM";
            this._ulTripleDiagnostikMoM.Size = new System.Drawing.Size(31, 13);
            this._ulTripleDiagnostikMoM.TabIndex = 25;
            this._ulTripleDiagnostikMoM.Text = "MoM";
            // 
            // _ulTripleDiagnostikBerechneteRisiko
            // 
            this._ulTripleDiagnostikBerechneteRisiko.AutoSize = true;
            this._ulTripleDiagnostikBerechneteRisiko.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikBerechneteRisiko.Location = new System.Drawing.Point(358, 101);
            this._ulTripleDiagnostikBerechneteRisiko.Name = "_ulTripleDiagnostikBerechneteRisiko";
            this._ulTripleDiagnostikBerechneteRisiko.Size = new System.Drawing.Size(125, 13);
            this._ulTripleDiagnostikBerechneteRisiko.TabIndex = 24;
            this._ulTripleDiagnostikBerechneteRisiko.Text = "berechnetes Risiko      1:";
            // 
            // _ulTripleDiagnostikAltersRisiko
            // 
            this._ulTripleDiagnostikAltersRisiko.AutoSize = true;
            this._ulTripleDiagnostikAltersRisiko.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikAltersRisiko.Location = new System.Drawing.Point(358, 71);
            this._ulTripleDiagnostikAltersRisiko.Name = "_ulTripleDiagnostikAltersRisiko";
            this._ulTripleDiagnostikAltersRisiko.Size = new System.Drawing.Size(119, 13);
            this._ulTripleDiagnostikAltersRisiko.TabIndex = 23;
            this._ulTripleDiagnostikAltersRisiko.Text = "Altersrisiko der Patientin";
            // 
            // _tbErsttrimesterRisiko
            // 
            this._tbErsttrimesterRisiko.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbErsttrimesterRisiko.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterRisiko", true));
            this._tbErsttrimesterRisiko.Enabled = false;
            this._tbErsttrimesterRisiko.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbErsttrimesterRisiko.Location = new System.Drawing.Point(483, 65);
            this._tbErsttrimesterRisiko.MaxLength = 7;
            this._tbErsttrimesterRisiko.Name = "_tbErsttrimesterRisiko";
            this._tbErsttrimesterRisiko.ReadOnly = true;
            this._tbErsttrimesterRisiko.Size = new System.Drawing.Size(98, 24);
            this._tbErsttrimesterRisiko.TabIndex = 10;
            this._tbErsttrimesterRisiko.Tag = "Integer";
            // 
            // _tbErsttrimesterAfpMoM
            // 
            this._tbErsttrimesterAfpMoM.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterAfpMoM", true));
            this._tbErsttrimesterAfpMoM.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbErsttrimesterAfpMoM.Location = new System.Drawing.Point(248, 125);
            this._tbErsttrimesterAfpMoM.MaxLength = 4;
            this._tbErsttrimesterAfpMoM.Name = "_tbErsttrimesterAfpMoM";
            this._tbErsttrimesterAfpMoM.Size = new System.Drawing.Size(47, 24);
            this._tbErsttrimesterAfpMoM.TabIndex = 7;
            this._tbErsttrimesterAfpMoM.Tag = "";
            // 
            // _tbErsttrimesterNackentransparenzMoM
            // 
            this._tbErsttrimesterNackentransparenzMoM.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterNackentransparenzMoM", true));
            this._tbErsttrimesterNackentransparenzMoM.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbErsttrimesterNackentransparenzMoM.Location = new System.Drawing.Point(248, 260);
            this._tbErsttrimesterNackentransparenzMoM.MaxLength = 7;
            this._tbErsttrimesterNackentransparenzMoM.Name = "_tbErsttrimesterNackentransparenzMoM";
            this._tbErsttrimesterNackentransparenzMoM.Size = new System.Drawing.Size(72, 24);
            this._tbErsttrimesterNackentransparenzMoM.TabIndex = 13;
            this._tbErsttrimesterNackentransparenzMoM.Tag = "";
            // 
            // _tbErsttrimesterPappaMoM
            // 
            this._tbErsttrimesterPappaMoM.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterPappaMoM", true));
            this._tbErsttrimesterPappaMoM.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbErsttrimesterPappaMoM.Location = new System.Drawing.Point(248, 95);
            this._tbErsttrimesterPappaMoM.MaxLength = 4;
            this._tbErsttrimesterPappaMoM.Name = "_tbErsttrimesterPappaMoM";
            this._tbErsttrimesterPappaMoM.Size = new System.Drawing.Size(47, 24);
            this._tbErsttrimesterPappaMoM.TabIndex = 5;
            this._tbErsttrimesterPappaMoM.Tag = "";
            // 
            // _tbErsttrimesterBetaHcgMoM
            // 
            this._tbErsttrimesterBetaHcgMoM.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterBetaHcgMoM", true));
            this._tbErsttrimesterBetaHcgMoM.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbErsttrimesterBetaHcgMoM.Location = new System.Drawing.Point(248, 65);
            this._tbErsttrimesterBetaHcgMoM.MaxLength = 4;
            this._tbErsttrimesterBetaHcgMoM.Name = "_tbErsttrimesterBetaHcgMoM";
            this._tbErsttrimesterBetaHcgMoM.Size = new System.Drawing.Size(47, 24);
            this._tbErsttrimesterBetaHcgMoM.TabIndex = 3;
            this._tbErsttrimesterBetaHcgMoM.Tag = "";
            // 
            // _tbErsttrimesterNackentransparenzAbs
            // 
            this._tbErsttrimesterNackentransparenzAbs.BackColor = System.Drawing.SystemColors.Window;
            this._tbErsttrimesterNackentransparenzAbs.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterNackentransparenzAbs", true));
            this._tbErsttrimesterNackentransparenzAbs.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbErsttrimesterNackentransparenzAbs.Location = new System.Drawing.Point(167, 260);
            this._tbErsttrimesterNackentransparenzAbs.MaxLength = 7;
            this._tbErsttrimesterNackentransparenzAbs.Name = "_tbErsttrimesterNackentransparenzAbs";
            this._tbErsttrimesterNackentransparenzAbs.Size = new System.Drawing.Size(70, 24);
            this._tbErsttrimesterNackentransparenzAbs.TabIndex = 12;
            this._tbErsttrimesterNackentransparenzAbs.Tag = "";
            // 
            // _tbErsttrimesterPappaAbs
            // 
            this._tbErsttrimesterPappaAbs.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterPappaAbs", true));
            this._tbErsttrimesterPappaAbs.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbErsttrimesterPappaAbs.Location = new System.Drawing.Point(167, 95);
            this._tbErsttrimesterPappaAbs.MaxLength = 7;
            this._tbErsttrimesterPappaAbs.Name = "_tbErsttrimesterPappaAbs";
            this._tbErsttrimesterPappaAbs.Size = new System.Drawing.Size(70, 24);
            this._tbErsttrimesterPappaAbs.TabIndex = 4;
            this._tbErsttrimesterPappaAbs.Tag = "";
            // 
            // _ulTripleDiagnostikNacken
            // 
            this._ulTripleDiagnostikNacken.AutoSize = true;
            this._ulTripleDiagnostikNacken.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikNacken.Location = new System.Drawing.Point(6, 265);
            this._ulTripleDiagnostikNacken.Name = "_ulTripleDiagnostikNacken";
            this._ulTripleDiagnostikNacken.Size = new System.Drawing.Size(125, 13);
            this._ulTripleDiagnostikNacken.TabIndex = 16;
            this._ulTripleDiagnostikNacken.Text = "Nackentransparenz (mm)";
            // 
            // _ulTripleDiagnostikPappA
            // 
            this._ulTripleDiagnostikPappA.AutoSize = true;
            this._ulTripleDiagnostikPappA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikPappA.Location = new System.Drawing.Point(6, 100);
            this._ulTripleDiagnostikPappA.Name = "_ulTripleDiagnostikPappA";
            this._ulTripleDiagnostikPappA.Size = new System.Drawing.Size(73, 13);
            this._ulTripleDiagnostikPappA.TabIndex = 15;
            this._ulTripleDiagnostikPappA.Text = "PAPP A (U/L)";
            // 
            // _chUnterschriftDesArztes
            // 
            this._chUnterschriftDesArztes.AutoSize = true;
            this._chUnterschriftDesArztes.Location = new System.Drawing.Point(9, 307);
            this._chUnterschriftDesArztes.Name = "_chUnterschriftDesArztes";
            this._chUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chUnterschriftDesArztes.TabIndex = 15;
            this._chUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // _ulErsttrimesterPappa
            // 
            appearance21.TextHAlignAsString = "Left";
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance21.TextVAlignAsString = "Middle";
            appearance22.ForeColor = System.Drawing.Color.Blue;
            appearance22.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance22.TextVAlignAsString = "Middle";
            this._ulErsttrimesterPappa.Appearances.Add(appearance21);
            this._ulErsttrimesterPappa.Appearances.Add(appearance22);
            this._ulErsttrimesterPappa.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulErsttrimesterPappa.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulErsttrimesterPappa.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterPappaAbs", true));
            this._ulErsttrimesterPappa.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulErsttrimesterPappa.Location = new System.Drawing.Point(165, 2);
            this._ulErsttrimesterPappa.Margin = new System.Windows.Forms.Padding(0);
            this._ulErsttrimesterPappa.Name = "_ulErsttrimesterPappa";
            this._ulErsttrimesterPappa.Size = new System.Drawing.Size(85, 22);
            this._ulErsttrimesterPappa.TabIndex = 3;
            this._ulErsttrimesterPappa.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulErsttrimesterPappa.WrapText = false;
            // 
            // _ulErsttrimesterNackentransparenz
            // 
            appearance23.TextHAlignAsString = "Left";
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance23.TextVAlignAsString = "Middle";
            appearance24.ForeColor = System.Drawing.Color.Blue;
            appearance24.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance24.TextVAlignAsString = "Middle";
            this._ulErsttrimesterNackentransparenz.Appearances.Add(appearance23);
            this._ulErsttrimesterNackentransparenz.Appearances.Add(appearance24);
            this._ulErsttrimesterNackentransparenz.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulErsttrimesterNackentransparenz.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulErsttrimesterNackentransparenz.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsErsttrimester, "ErsttrimesterNackentransparenzAbs", true));
            this._ulErsttrimesterNackentransparenz.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulErsttrimesterNackentransparenz.Location = new System.Drawing.Point(336, 2);
            this._ulErsttrimesterNackentransparenz.Margin = new System.Windows.Forms.Padding(0);
            this._ulErsttrimesterNackentransparenz.Name = "_ulErsttrimesterNackentransparenz";
            this._ulErsttrimesterNackentransparenz.Size = new System.Drawing.Size(94, 22);
            this._ulErsttrimesterNackentransparenz.TabIndex = 4;
            this._ulErsttrimesterNackentransparenz.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulErsttrimesterNackentransparenz.WrapText = false;
            // 
            // SerologieTripleRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "SerologieTripleRowUC";
            this.Size = new System.Drawing.Size(753, 433);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bsErsttrimester)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpErsttrimesterDate)).EndInit();
            this._gbSerologieTriple.ResumeLayout(false);
            this._gbSerologieTriple.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpErsttrimesterDate2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
