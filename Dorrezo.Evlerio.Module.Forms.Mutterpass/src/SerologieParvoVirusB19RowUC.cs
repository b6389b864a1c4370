/*
 * Shows one SerologieParvovirus record as a one-line summary of labels and as a detail panel of
 * editors, with both sides bound to one BindingSource. InitView must run after Data is set: it
 * checks the record's type, binds it, attaches the error provider and the save and cancel buttons,
 * then matches the signature and IgM/IgG controls to the record. Clicking the date label in the
 * summary either creates a new row or switches between the two views. The save button returns to
 * the summary view, and the signature checkbox shows the read-only doctor fields and fills them
 * from the record.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class SerologieParvoVirusB19RowUC : TableRowUC
    {
        /// <summary>
        /// Owns the binding source and the tooltip created in InitializeComponent, and is disposed
        /// in Dispose.
        /// </summary>
        private IContainer components;
        private Infragistics.Win.Misc.UltraLabel _ulParvovirusDatumOut;
        private Infragistics.Win.Misc.UltraLabel _ulParvovirusIgmOut;
        private Infragistics.Win.Misc.UltraLabel _ulParvovirusIggOut;
        private Infragistics.Win.Misc.UltraLabel _ulParvovirusKommentarIggOut;
        private Infragistics.Win.Misc.UltraLabel _ulParvovirusErgebnisOut;
        private Infragistics.Win.Misc.UltraLabel _ulParvovirusKommentarIgmOut;
        private Infragistics.Win.Misc.UltraLabel _ulParvovirusProtokollNrOut;
        private Infragistics.Win.Misc.UltraLabel _ulParvovirusArztOut;
        private Button _btSpeichern;
        private Label _ulParvovirusIgmEia;
        private TextBox _tbParvovirusKommentarIgm;
        private TextBox _tbParvovirusKommentarIgg;
        private TextBox _tbParvovirusProtokollNr;
        private Label _ulParvovirusProtokollNr;
        private Label _ulParvovirusDatum;
        private Label _ulParvovirusArzt;
        private Label _ulParvovirusIggEia;
        private Label _ulParvovirusErgebnis;
        private TextBox _tbParvovirusArzt;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpParvovirusDate;
        /// <summary>
        /// Every summary label and detail editor binds to this source, so a value edited in the
        /// detail view also appears in the summary labels.
        /// </summary>
        internal BindingSource _bSParvovirus;
        private ComboBox _cbParvovirusErgebnis;
        private ComboBox _cbParvovirusIgm;
        private ComboBox _cbParvovirusIgg;
        private Button _btCancel;
        private TextBox _tbParvovirusArztVorname;
        private TextBox _tbParvovirusArztTitel;
        private GroupBox _gbSerologieParvovirus;
        private ToolTip _ttpParvovirus;
        private CheckBox _chUnterschriftDesArztes;

        public SerologieParvoVirusB19RowUC()
        {
            InitializeComponent();
            // Today is read again whenever the editor is entered, so a control kept open past
            // midnight accepts the new day.
            _dtpParvovirusDate.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpParvovirusDate);
        }

        /// <summary>
        /// The doctor fields are read-only, so this checkbox is the only thing that decides whether
        /// they are shown at all.
        /// </summary>
        private void SetSignatureVisible()
        {
            if(_chUnterschriftDesArztes.Checked)
            {
                _tbParvovirusArzt.Visible = true;
                _tbParvovirusArztTitel.Visible = true;
                _tbParvovirusArztVorname.Visible = true;
                _ulParvovirusArzt.Visible = true;
            }
            else
            {
                _tbParvovirusArzt.Visible = false;
                _tbParvovirusArztTitel.Visible = false;
                _tbParvovirusArztVorname.Visible = false;
                _ulParvovirusArzt.Visible = false;
            }
        }

        /// <summary>
        /// Only ever checks the box and never clears it. On a fresh control the box starts
        /// unchecked, so a record with a non-empty last name raises CheckedChanged, which also
        /// calls FillSignature.
        /// </summary>
        private void SetSignature(SerologieParvovirus data)
        {
            if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
            {
                _chUnterschriftDesArztes.Checked = true;
            }
        }
       
        /// <summary>
        /// Needs InitView to have put a record into the data source. Until then it holds the type
        /// assigned in InitializeComponent, and this cast would throw.
        /// </summary>
        private void FillSignature()
        {
            if (_chUnterschriftDesArztes.Checked)
            {
                ((SerologieParvovirus) _bSParvovirus.DataSource).FillSignature();
            }
        }

        /// <summary>
        /// The IgG comment box is enabled only while an IgG value is chosen. Choosing the blank
        /// item disables the box and empties any comment left in it, so a comment cannot outlive
        /// its result.
        /// </summary>
        private void ActivateIggTiterTextField()
        {
            if (_cbParvovirusIgg.Text.Equals(String.Empty))
            {
                _tbParvovirusKommentarIgg.Enabled = false;
                if (!String.Empty.Equals(_tbParvovirusKommentarIgg.Text))
                {
                    _tbParvovirusKommentarIgg.Text = String.Empty;
                    _cbParvovirusIgg.ResetText();
                }
            }
            else
            {
                _tbParvovirusKommentarIgg.Enabled = true;   
            }
        }

        /// <summary>
        /// Applies the same rule as the IgG method, using the IgM combo and the IgM comment box.
        /// </summary>
        private void ActivateIgmTiterTextField()
        {
            if (_cbParvovirusIgm.Text.Equals(String.Empty))
            {
                _tbParvovirusKommentarIgm.Enabled = false;
                if (!String.Empty.Equals(_tbParvovirusKommentarIgm.Text))
                {
                    _tbParvovirusKommentarIgm.Text = String.Empty;
                    _cbParvovirusIgm.ResetText();
                }
            }
            else
            {
                _tbParvovirusKommentarIgm.Enabled = true; 
            }
        }

        /// <summary>
        /// Throws InvalidOperationException if Data is null or is not a SerologieParvovirus. The
        /// data source is set first because the error provider and the signature steps below read
        /// from it.
        /// </summary>
        public override void InitView()
        {
            if (this.Data == null)
                throw new InvalidOperationException("Property <Data> not initialized");
            else if (!(this.Data is SerologieParvovirus))
                throw new InvalidOperationException("Property <Data> contains the wrong object type");
            else
                _bSParvovirus.DataSource = this.Data;
            

            // Benutze den Errorprovider für automatische Validierung
            _errorProvider.DataSource = _bSParvovirus;

            this.CancelButton = this._btCancel;
            this.SaveButton = this._btSpeichern;

            // TooltipText registrieren
            RegisterToolTips();

            //Signatur
            SetSignature((SerologieParvovirus)Data);
            // Called directly because CheckedChanged fires only when SetSignature actually changes
            // the box, and an unsigned record still needs the doctor fields hidden.
            SetSignatureVisible();
            
            //Data übergeben
            _cbParvovirusIgm.Text = ((SerologieParvovirus)Data).ParvovirusIgm;
            _cbParvovirusIgg.Text = ((SerologieParvovirus)Data).ParvovirusIgg;
            // These run only after the combo texts hold the record's values. On an empty combo
            // they would disable the comment box and wipe a comment that was loaded with the
            // record.
            ActivateIgmTiterTextField();
            ActivateIggTiterTextField();

            
        }
 
        /// <summary>
        /// Only switches the row back to the summary view; no method of the record is called here.
        /// </summary>
        private void _btSpeichern_Click(object sender, EventArgs e)
        {
            CurrentViewState = ViewState.SummaryView;
        }

        /// <summary>
        /// The date label first shows "Neu". If it shows the add-record text while in summary view,
        /// a new row is created. Otherwise each click toggles between the summary and detail views.
        /// </summary>
        private void _tbParvovirusDatum_Click(object sender, EventArgs e)
        {
            if (_ulParvovirusDatumOut.Text == AddRecordText && CurrentViewState == ViewState.SummaryView)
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

        private void _btCancel_Click(object sender, EventArgs e)
        {
            CancelRow();
        }

        /// <summary>
        /// Visibility is updated before filling, so the fields appear together with their new
        /// values.
        /// </summary>
        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            SetSignatureVisible();
            FillSignature();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user's choice, not when the code sets the text,
        /// which is why InitView calls the activate methods itself.
        /// </summary>
        private void _cbParvovirusIgg_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ActivateIggTiterTextField();
        }

        private void _cbParvovirusIgm_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ActivateIgmTiterTextField();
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
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance("DefaultText",1555797);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance("Link", 1728532);
            this._ulParvovirusDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._bSParvovirus = new System.Windows.Forms.BindingSource(this.components);
            this._ulParvovirusIgmOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulParvovirusKommentarIggOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulParvovirusKommentarIgmOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulParvovirusArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._btSpeichern = new System.Windows.Forms.Button();
            this._ulParvovirusProtokollNrOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulParvovirusErgebnisOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulParvovirusIggOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulParvovirusIgmEia = new System.Windows.Forms.Label();
            this._tbParvovirusKommentarIgm = new System.Windows.Forms.TextBox();
            this._tbParvovirusKommentarIgg = new System.Windows.Forms.TextBox();
            this._tbParvovirusProtokollNr = new System.Windows.Forms.TextBox();
            this._ulParvovirusProtokollNr = new System.Windows.Forms.Label();
            this._ulParvovirusDatum = new System.Windows.Forms.Label();
            this._ulParvovirusArzt = new System.Windows.Forms.Label();
            this._ulParvovirusIggEia = new System.Windows.Forms.Label();
            this._ulParvovirusErgebnis = new System.Windows.Forms.Label();
            this._tbParvovirusArzt = new System.Windows.Forms.TextBox();
            this._dtpParvovirusDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._cbParvovirusErgebnis = new System.Windows.Forms.ComboBox();
            this._cbParvovirusIgg = new System.Windows.Forms.ComboBox();
            this._cbParvovirusIgm = new System.Windows.Forms.ComboBox();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbParvovirusArztTitel = new System.Windows.Forms.TextBox();
            this._tbParvovirusArztVorname = new System.Windows.Forms.TextBox();
            this._gbSerologieParvovirus = new System.Windows.Forms.GroupBox();
            this._chUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._ttpParvovirus = new System.Windows.Forms.ToolTip(this.components);
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bSParvovirus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpParvovirusDate)).BeginInit();
            this._gbSerologieParvovirus.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._ulParvovirusDatumOut);
            this._pnSummary.Controls.Add(this._ulParvovirusIgmOut);
            this._pnSummary.Controls.Add(this._ulParvovirusIggOut);
            this._pnSummary.Controls.Add(this._ulParvovirusKommentarIggOut);
            this._pnSummary.Controls.Add(this._ulParvovirusErgebnisOut);
            this._pnSummary.Controls.Add(this._ulParvovirusKommentarIgmOut);
            this._pnSummary.Controls.Add(this._ulParvovirusProtokollNrOut);
            this._pnSummary.Controls.Add(this._ulParvovirusArztOut);
            this._pnSummary.Size = new System.Drawing.Size(753, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbSerologieParvovirus);
            this._pnDetail.Size = new System.Drawing.Size(753, 231);
            // 
            // _ulParvovirusDatumOut
            // 
            appearance10.TextHAlignAsString = "Left";
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance10.TextVAlignAsString = "Middle";
            appearance11.FontData.UnderlineAsString = "True";
            appearance11.ForeColor = System.Drawing.Color.Blue;
            appearance11.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance11.TextVAlignAsString = "Middle";
            this._ulParvovirusDatumOut.Appearances.Add(appearance10);
            this._ulParvovirusDatumOut.Appearances.Add(appearance11);
            this._ulParvovirusDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulParvovirusDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.ThickSolid;
            this._ulParvovirusDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSParvovirus, "Date", true));
            this._ulParvovirusDatumOut.Location = new System.Drawing.Point(7, 2);
            this._ulParvovirusDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulParvovirusDatumOut.Name = "_ulParvovirusDatumOut";
            this._ulParvovirusDatumOut.Size = new System.Drawing.Size(73, 22);
            this._ulParvovirusDatumOut.TabIndex = 0;
            this._ulParvovirusDatumOut.Text = "Neu";
            this._ulParvovirusDatumOut.WrapText = false;
            this._ulParvovirusDatumOut.Click += new System.EventHandler(this._tbParvovirusDatum_Click);
            // 
            // _bSParvovirus
            // 
            this._bSParvovirus.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieParvovirus);
            // 
            // _ulParvovirusIgmOut
            // 
            appearance12.TextHAlignAsString = "Left";
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance12.TextVAlignAsString = "Middle";
            appearance13.ForeColor = System.Drawing.Color.Blue;
            appearance13.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance13.TextVAlignAsString = "Middle";
            this._ulParvovirusIgmOut.Appearances.Add(appearance12);
            this._ulParvovirusIgmOut.Appearances.Add(appearance13);
            this._ulParvovirusIgmOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulParvovirusIgmOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.ThickSolid;
            this._ulParvovirusIgmOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSParvovirus, "ParvovirusIgm", true));
            this._ulParvovirusIgmOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulParvovirusIgmOut.Location = new System.Drawing.Point(320, 2);
            this._ulParvovirusIgmOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulParvovirusIgmOut.Name = "_ulParvovirusIgmOut";
            this._ulParvovirusIgmOut.Size = new System.Drawing.Size(71, 22);
            this._ulParvovirusIgmOut.TabIndex = 4;
            this._ulParvovirusIgmOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulParvovirusIgmOut.WrapText = false;
            // 
            // _ulParvovirusKommentarIggOut
            // 
            appearance18.TextHAlignAsString = "Left";
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance18.TextVAlignAsString = "Middle";
            appearance19.ForeColor = System.Drawing.Color.Blue;
            appearance19.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance19.TextVAlignAsString = "Middle";
            this._ulParvovirusKommentarIggOut.Appearances.Add(appearance18);
            this._ulParvovirusKommentarIggOut.Appearances.Add(appearance19);
            this._ulParvovirusKommentarIggOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulParvovirusKommentarIggOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.ThickSolid;
            this._ulParvovirusKommentarIggOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSParvovirus, "ParvovirusKommentarIgg", true));
            this._ulParvovirusKommentarIggOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulParvovirusKommentarIggOut.Location = new System.Drawing.Point(221, 2);
            this._ulParvovirusKommentarIggOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulParvovirusKommentarIggOut.Name = "_ulParvovirusKommentarIggOut";
            this._ulParvovirusKommentarIggOut.Size = new System.Drawing.Size(99, 22);
            this._ulParvovirusKommentarIggOut.TabIndex = 3;
            this._ulParvovirusKommentarIggOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulParvovirusKommentarIggOut.WrapText = false;
            // 
            // _ulParvovirusKommentarIgmOut
            // 
            appearance14.TextHAlignAsString = "Left";
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance14.TextVAlignAsString = "Middle";
            appearance15.ForeColor = System.Drawing.Color.Blue;
            appearance15.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance15.TextVAlignAsString = "Middle";
            this._ulParvovirusKommentarIgmOut.Appearances.Add(appearance14);
            this._ulParvovirusKommentarIgmOut.Appearances.Add(appearance15);
            this._ulParvovirusKommentarIgmOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulParvovirusKommentarIgmOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.ThickSolid;
            this._ulParvovirusKommentarIgmOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSParvovirus, "ParvovirusKommentarIgm", true));
            this._ulParvovirusKommentarIgmOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulParvovirusKommentarIgmOut.Location = new System.Drawing.Point(391, 2);
            this._ulParvovirusKommentarIgmOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulParvovirusKommentarIgmOut.Name = "_ulParvovirusKommentarIgmOut";
            this._ulParvovirusKommentarIgmOut.Size = new System.Drawing.Size(117, 22);
            this._ulParvovirusKommentarIgmOut.TabIndex = 5;
            this._ulParvovirusKommentarIgmOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulParvovirusKommentarIgmOut.WrapText = false;
            // 
            // _ulParvovirusArztOut
            // 
            appearance16.TextHAlignAsString = "Left";
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance16.TextVAlignAsString = "Middle";
            appearance17.ForeColor = System.Drawing.Color.Blue;
            appearance17.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance17.TextVAlignAsString = "Middle";
            this._ulParvovirusArztOut.Appearances.Add(appearance16);
            this._ulParvovirusArztOut.Appearances.Add(appearance17);
            this._ulParvovirusArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulParvovirusArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.ThickSolid;
            this._ulParvovirusArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSParvovirus, "AuthorLastName", true));
            this._ulParvovirusArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulParvovirusArztOut.Location = new System.Drawing.Point(607, 2);
            this._ulParvovirusArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulParvovirusArztOut.Name = "_ulParvovirusArztOut";
            this._ulParvovirusArztOut.Size = new System.Drawing.Size(115, 22);
            this._ulParvovirusArztOut.TabIndex = 7;
            this._ulParvovirusArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulParvovirusArztOut.WrapText = false;
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(633, 200);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 11;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
            // 
            // _ulParvovirusProtokollNrOut
            // 
            appearance20.TextHAlignAsString = "Left";
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance20.TextVAlignAsString = "Middle";
            appearance21.ForeColor = System.Drawing.Color.Blue;
            appearance21.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance21.TextVAlignAsString = "Middle";
            this._ulParvovirusProtokollNrOut.Appearances.Add(appearance20);
            this._ulParvovirusProtokollNrOut.Appearances.Add(appearance21);
            this._ulParvovirusProtokollNrOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulParvovirusProtokollNrOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.ThickSolid;
            this._ulParvovirusProtokollNrOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSParvovirus, "ParvovirusProtokollNr", true));
            this._ulParvovirusProtokollNrOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulParvovirusProtokollNrOut.Location = new System.Drawing.Point(508, 2);
            this._ulParvovirusProtokollNrOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulParvovirusProtokollNrOut.Name = "_ulParvovirusProtokollNrOut";
            this._ulParvovirusProtokollNrOut.Size = new System.Drawing.Size(99, 22);
            this._ulParvovirusProtokollNrOut.TabIndex = 6;
            this._ulParvovirusProtokollNrOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulParvovirusProtokollNrOut.WrapText = false;
            // 
            // _ulParvovirusErgebnisOut
            // 
            appearance22.TextHAlignAsString = "Left";
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance22.TextVAlignAsString = "Middle";
            appearance23.ForeColor = System.Drawing.Color.Blue;
            appearance23.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance23.TextVAlignAsString = "Middle";
            this._ulParvovirusErgebnisOut.Appearances.Add(appearance22);
            this._ulParvovirusErgebnisOut.Appearances.Add(appearance23);
            this._ulParvovirusErgebnisOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulParvovirusErgebnisOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.ThickSolid;
            this._ulParvovirusErgebnisOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSParvovirus, "ParvovirusErgebnis", true));
            this._ulParvovirusErgebnisOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulParvovirusErgebnisOut.Location = new System.Drawing.Point(80, 2);
            this._ulParvovirusErgebnisOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulParvovirusErgebnisOut.Name = "_ulParvovirusErgebnisOut";
            this._ulParvovirusErgebnisOut.Size = new System.Drawing.Size(70, 22);
            this._ulParvovirusErgebnisOut.TabIndex = 1;
            this._ulParvovirusErgebnisOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulParvovirusErgebnisOut.WrapText = false;
            // 
            // _ulParvovirusIggOut
            // 
            appearance24.TextHAlignAsString = "Left";
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance24.TextVAlignAsString = "Middle";
            appearance25.ForeColor = System.Drawing.Color.Blue;
            appearance25.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance25.TextVAlignAsString = "Middle";
            this._ulParvovirusIggOut.Appearances.Add(appearance24);
            this._ulParvovirusIggOut.Appearances.Add(appearance25);
            this._ulParvovirusIggOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulParvovirusIggOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.ThickSolid;
            this._ulParvovirusIggOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSParvovirus, "ParvovirusIgg", true));
            this._ulParvovirusIggOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulParvovirusIggOut.Location = new System.Drawing.Point(150, 2);
            this._ulParvovirusIggOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulParvovirusIggOut.Name = "_ulParvovirusIggOut";
            this._ulParvovirusIggOut.Size = new System.Drawing.Size(71, 22);
            this._ulParvovirusIggOut.TabIndex = 2;
            this._ulParvovirusIggOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulParvovirusIggOut.WrapText = false;
            // 
            // _ulParvovirusIgmEia
            // 
            this._ulParvovirusIgmEia.AutoSize = true;
            this._ulParvovirusIgmEia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulParvovirusIgmEia.Location = new System.Drawing.Point(6, 72);
            this._ulParvovirusIgmEia.Name = "_ulParvovirusIgmEia";
            this._ulParvovirusIgmEia.Size = new System.Drawing.Size(24, 13);
            this._ulParvovirusIgmEia.TabIndex = 10;
            this._ulParvovirusIgmEia.Text = "IgG";
            // 
            // _tbParvovirusKommentarIgm
            // 
            this._tbParvovirusKommentarIgm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSParvovirus, "ParvovirusKommentarIgm", true));
            this._tbParvovirusKommentarIgm.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbParvovirusKommentarIgm.Location = new System.Drawing.Point(271, 94);
            this._tbParvovirusKommentarIgm.MaxLength = 50;
            this._tbParvovirusKommentarIgm.Name = "_tbParvovirusKommentarIgm";
            this._tbParvovirusKommentarIgm.Size = new System.Drawing.Size(463, 24);
            this._tbParvovirusKommentarIgm.TabIndex = 5;
            this._tbParvovirusKommentarIgm.Tag = "Integer";
            this._ttpParvovirus.SetToolTip(this._tbParvovirusKommentarIgm, "Kommentar IgM");
            // 
            // _tbParvovirusKommentarIgg
            // 
            this._tbParvovirusKommentarIgg.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSParvovirus, "ParvovirusKommentarIgg", true));
            this._tbParvovirusKommentarIgg.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbParvovirusKommentarIgg.Location = new System.Drawing.Point(271, 67);
            this._tbParvovirusKommentarIgg.MaxLength = 50;
            this._tbParvovirusKommentarIgg.Name = "_tbParvovirusKommentarIgg";
            this._tbParvovirusKommentarIgg.Size = new System.Drawing.Size(463, 24);
            this._tbParvovirusKommentarIgg.TabIndex = 3;
            this._tbParvovirusKommentarIgg.Tag = "Integer";
            this._ttpParvovirus.SetToolTip(this._tbParvovirusKommentarIgg, "Kommentar IgG");
            // 
            // _tbParvovirusProtokollNr
            // 
            this._tbParvovirusProtokollNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSParvovirus, "ParvovirusProtokollNr", true));
            this._tbParvovirusProtokollNr.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbParvovirusProtokollNr.Location = new System.Drawing.Point(147, 123);
            this._tbParvovirusProtokollNr.MaxLength = 10;
            this._tbParvovirusProtokollNr.Name = "_tbParvovirusProtokollNr";
            this._tbParvovirusProtokollNr.Size = new System.Drawing.Size(100, 24);
            this._tbParvovirusProtokollNr.TabIndex = 6;
            this._tbParvovirusProtokollNr.Tag = "Integer";
            // 
            // _ulParvovirusProtokollNr
            // 
            this._ulParvovirusProtokollNr.AutoSize = true;
            this._ulParvovirusProtokollNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulParvovirusProtokollNr.Location = new System.Drawing.Point(6, 126);
            this._ulParvovirusProtokollNr.Name = "_ulParvovirusProtokollNr";
            this._ulParvovirusProtokollNr.Size = new System.Drawing.Size(65, 13);
            this._ulParvovirusProtokollNr.TabIndex = 14;
            this._ulParvovirusProtokollNr.Text = "Protokoll-Nr.";
            // 
            // _ulParvovirusDatum
            // 
            this._ulParvovirusDatum.AutoSize = true;
            this._ulParvovirusDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulParvovirusDatum.Location = new System.Drawing.Point(6, 19);
            this._ulParvovirusDatum.Name = "_ulParvovirusDatum";
            this._ulParvovirusDatum.Size = new System.Drawing.Size(126, 13);
            this._ulParvovirusDatum.TabIndex = 16;
            this._ulParvovirusDatum.Text = "Datum der Untersuchung";
            // 
            // _ulParvovirusArzt
            // 
            this._ulParvovirusArzt.AutoSize = true;
            this._ulParvovirusArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulParvovirusArzt.Location = new System.Drawing.Point(6, 175);
            this._ulParvovirusArzt.Name = "_ulParvovirusArzt";
            this._ulParvovirusArzt.Size = new System.Drawing.Size(139, 13);
            this._ulParvovirusArzt.TabIndex = 15;
            this._ulParvovirusArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _ulParvovirusIggEia
            // 
            this._ulParvovirusIggEia.AutoSize = true;
            this._ulParvovirusIggEia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulParvovirusIggEia.Location = new System.Drawing.Point(6, 99);
            this._ulParvovirusIggEia.Name = "_ulParvovirusIggEia";
            this._ulParvovirusIggEia.Size = new System.Drawing.Size(25, 13);
            this._ulParvovirusIggEia.TabIndex = 12;
            this._ulParvovirusIggEia.Text = "IgM";
            // 
            // _ulParvovirusErgebnis
            // 
            this._ulParvovirusErgebnis.AutoSize = true;
            this._ulParvovirusErgebnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulParvovirusErgebnis.Location = new System.Drawing.Point(6, 45);
            this._ulParvovirusErgebnis.Name = "_ulParvovirusErgebnis";
            this._ulParvovirusErgebnis.Size = new System.Drawing.Size(51, 13);
            this._ulParvovirusErgebnis.TabIndex = 9;
            this._ulParvovirusErgebnis.Text = "Ergebnis ";
            // 
            // _tbParvovirusArzt
            // 
            this._tbParvovirusArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbParvovirusArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSParvovirus, "AuthorLastName", true));
            this._tbParvovirusArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbParvovirusArzt.Location = new System.Drawing.Point(493, 172);
            this._tbParvovirusArzt.MaxLength = 35;
            this._tbParvovirusArzt.Name = "_tbParvovirusArzt";
            this._tbParvovirusArzt.ReadOnly = true;
            this._tbParvovirusArzt.Size = new System.Drawing.Size(224, 20);
            this._tbParvovirusArzt.TabIndex = 10;
            this._tbParvovirusArzt.Tag = "Integer";
            // 
            // _dtpParvovirusDate
            // 
            this._dtpParvovirusDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSParvovirus, "Date", true));
            this._dtpParvovirusDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this._dtpParvovirusDate.Location = new System.Drawing.Point(147, 15);
            this._dtpParvovirusDate.Name = "_dtpParvovirusDate";
            this._dtpParvovirusDate.Size = new System.Drawing.Size(86, 21);
            this._dtpParvovirusDate.TabIndex = 0;
            this._dtpParvovirusDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // _cbParvovirusErgebnis
            // 
            this._cbParvovirusErgebnis.AutoCompleteCustomSource.AddRange(new string[] {
            "",
            "positiv",
            "negativ",
            "schwach positiv"});
            this._cbParvovirusErgebnis.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._cbParvovirusErgebnis.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bSParvovirus, "ParvovirusErgebnis", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbParvovirusErgebnis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbParvovirusErgebnis.FormattingEnabled = true;
            this._cbParvovirusErgebnis.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "schwach positiv"});
            this._cbParvovirusErgebnis.Location = new System.Drawing.Point(147, 42);
            this._cbParvovirusErgebnis.Name = "_cbParvovirusErgebnis";
            this._cbParvovirusErgebnis.Size = new System.Drawing.Size(120, 21);
            this._cbParvovirusErgebnis.TabIndex = 1;
            // 
            // _cbParvovirusIgg
            // 
            this._cbParvovirusIgg.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bSParvovirus, "ParvovirusIgg", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbParvovirusIgg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbParvovirusIgg.FormattingEnabled = true;
            this._cbParvovirusIgg.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "schwach positiv"});
            this._cbParvovirusIgg.Location = new System.Drawing.Point(147, 69);
            this._cbParvovirusIgg.Name = "_cbParvovirusIgg";
            this._cbParvovirusIgg.Size = new System.Drawing.Size(120, 21);
            this._cbParvovirusIgg.TabIndex = 2;
            this._cbParvovirusIgg.SelectionChangeCommitted += new System.EventHandler(this._cbParvovirusIgg_SelectionChangeCommitted);
            // 
            // _cbParvovirusIgm
            // 
            this._cbParvovirusIgm.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bSParvovirus, "ParvovirusIgm", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbParvovirusIgm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbParvovirusIgm.FormattingEnabled = true;
            this._cbParvovirusIgm.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "schwach positiv"});
            this._cbParvovirusIgm.Location = new System.Drawing.Point(147, 96);
            this._cbParvovirusIgm.Name = "_cbParvovirusIgm";
            this._cbParvovirusIgm.Size = new System.Drawing.Size(120, 21);
            this._cbParvovirusIgm.TabIndex = 4;
            this._cbParvovirusIgm.SelectionChangeCommitted += new System.EventHandler(this._cbParvovirusIgm_SelectionChangeCommitted);
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(493, 200);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 12;
            this._btCancel.Text = "Abbrechen";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _tbParvovirusArztTitel
            // 
            this._tbParvovirusArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbParvovirusArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSParvovirus, "AuthorTitle", true));
            this._tbParvovirusArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbParvovirusArztTitel.Location = new System.Drawing.Point(147, 172);
            this._tbParvovirusArztTitel.MaxLength = 15;
            this._tbParvovirusArztTitel.Name = "_tbParvovirusArztTitel";
            this._tbParvovirusArztTitel.ReadOnly = true;
            this._tbParvovirusArztTitel.Size = new System.Drawing.Size(88, 20);
            this._tbParvovirusArztTitel.TabIndex = 8;
            this._tbParvovirusArztTitel.Tag = "Integer";
            // 
            // _tbParvovirusArztVorname
            // 
            this._tbParvovirusArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbParvovirusArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSParvovirus, "AuthorFirstName", true));
            this._tbParvovirusArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbParvovirusArztVorname.Location = new System.Drawing.Point(251, 172);
            this._tbParvovirusArztVorname.MaxLength = 35;
            this._tbParvovirusArztVorname.Name = "_tbParvovirusArztVorname";
            this._tbParvovirusArztVorname.ReadOnly = true;
            this._tbParvovirusArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbParvovirusArztVorname.TabIndex = 9;
            this._tbParvovirusArztVorname.Tag = "Integer";
            // 
            // _gbSerologieParvovirus
            // 
            this._gbSerologieParvovirus.Controls.Add(this._chUnterschriftDesArztes);
            this._gbSerologieParvovirus.Controls.Add(this._ulParvovirusDatum);
            this._gbSerologieParvovirus.Controls.Add(this._tbParvovirusArztVorname);
            this._gbSerologieParvovirus.Controls.Add(this._dtpParvovirusDate);
            this._gbSerologieParvovirus.Controls.Add(this._tbParvovirusArztTitel);
            this._gbSerologieParvovirus.Controls.Add(this._ulParvovirusErgebnis);
            this._gbSerologieParvovirus.Controls.Add(this._btCancel);
            this._gbSerologieParvovirus.Controls.Add(this._tbParvovirusArzt);
            this._gbSerologieParvovirus.Controls.Add(this._cbParvovirusIgm);
            this._gbSerologieParvovirus.Controls.Add(this._ulParvovirusIggEia);
            this._gbSerologieParvovirus.Controls.Add(this._cbParvovirusIgg);
            this._gbSerologieParvovirus.Controls.Add(this._ulParvovirusArzt);
            this._gbSerologieParvovirus.Controls.Add(this._cbParvovirusErgebnis);
            this._gbSerologieParvovirus.Controls.Add(this._ulParvovirusProtokollNr);
            this._gbSerologieParvovirus.Controls.Add(this._btSpeichern);
            this._gbSerologieParvovirus.Controls.Add(this._tbParvovirusProtokollNr);
            this._gbSerologieParvovirus.Controls.Add(this._ulParvovirusIgmEia);
            this._gbSerologieParvovirus.Controls.Add(this._tbParvovirusKommentarIgm);
            this._gbSerologieParvovirus.Controls.Add(this._tbParvovirusKommentarIgg);
            this._gbSerologieParvovirus.Location = new System.Drawing.Point(3, 0);
            this._gbSerologieParvovirus.Name = "_gbSerologieParvovirus";
            this._gbSerologieParvovirus.Size = new System.Drawing.Size(740, 226);
            this._gbSerologieParvovirus.TabIndex = 17;
            this._gbSerologieParvovirus.TabStop = false;
            // 
            // _chUnterschriftDesArztes
            // 
            this._chUnterschriftDesArztes.AutoSize = true;
            this._chUnterschriftDesArztes.Location = new System.Drawing.Point(9, 153);
            this._chUnterschriftDesArztes.Name = "_chUnterschriftDesArztes";
            this._chUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chUnterschriftDesArztes.TabIndex = 7;
            this._chUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // SerologieParvoVirusB19RowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SerologieParvoVirusB19RowUC";
            this.Size = new System.Drawing.Size(753, 259);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bSParvovirus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpParvovirusDate)).EndInit();
            this._gbSerologieParvovirus.ResumeLayout(false);
            this._gbSerologieParvovirus.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
