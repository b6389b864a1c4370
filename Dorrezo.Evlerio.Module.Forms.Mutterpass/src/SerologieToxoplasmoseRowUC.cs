/*
 * Shows and edits one toxoplasmosis serology record as a table row that switches between a
 * one-line summary of bound labels and a detail panel of editors, all bound through one binding
 * source. InitView must run after Data has been set: it points the binding source at the record,
 * hands the save and cancel buttons to the base row, and derives the initial signature and
 * comment-field state from the record. The summary's date label acts as the row's entry point: it
 * either creates a new row or toggles between summary and detail view. Choosing an IgG or IgM
 * value enables the matching comment box, and clearing the value also clears that comment in the
 * record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	/// <summary>
	/// Summary description for SerologieToxoplasmoseRowUC.
	/// </summary>
	public class SerologieToxoplasmoseRowUC : TableRowUC
	{
		#region components
		private System.Windows.Forms.Label _ulToxoplasmoseIgm;
		private System.Windows.Forms.TextBox _tbToxoplasmoseProtokollNr;
		private System.Windows.Forms.Label _ulToxoplasmoseProtokollNr;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpToxoplasmoseDatum;
		private System.Windows.Forms.Label _ulToxoplasmoseDatum;
		private System.Windows.Forms.Label _ulToxoplasmoseArzt;
		private System.Windows.Forms.Label _ulToxoplasmoseIgg;
		private System.Windows.Forms.Label _ulToxoplasmoseErgebnis;
		private System.Windows.Forms.TextBox _tbToxoplasmoseArzt;
		private System.Windows.Forms.Button _btSpeichern;
		private Infragistics.Win.Misc.UltraLabel _ulToxoplasmoseDatumOut;
		private Infragistics.Win.Misc.UltraLabel _ulToxoplasmoseIgmTiterOut;
		private Infragistics.Win.Misc.UltraLabel _ulToxoplasmoseArztOut;
		private Infragistics.Win.Misc.UltraLabel _ulToxoplasmoseProtokollNrOut;
		private Infragistics.Win.Misc.UltraLabel _ulTestKommentarIgmOut;
		private Infragistics.Win.Misc.UltraLabel _ulTestKommentarIggOut;
		private Infragistics.Win.Misc.UltraLabel _ulToxoplasmoseIggTiterOut;
		private System.Windows.Forms.TextBox _tbToxoplasmoseKommentarIgm;
		private System.Windows.Forms.TextBox _tbToxoplasmoseKommentarIgg;
		private Infragistics.Win.Misc.UltraLabel _ulToxoplasmoseErgebnisOut;
		private System.Windows.Forms.ComboBox _cbToxoplasmoseErgebnis;
		/// <summary>
		/// Every summary label and detail editor binds to this one source; at design time its
		/// DataSource is only the record type, and InitView replaces it with the actual record.
		/// </summary>
		internal System.Windows.Forms.BindingSource _bsToxoplasmose;
		private System.Windows.Forms.Button _btCancel;
		private System.Windows.Forms.TextBox _tbToxoplasmoseArztTitel;
		private System.Windows.Forms.TextBox _tbToxoplasmoseArztVorname;
        private System.Windows.Forms.GroupBox _gbSerologieToxoplasmose;
        private System.Windows.Forms.ToolTip _ttpToxoplasmose;
        private System.Windows.Forms.CheckBox _chUnterschriftDesArztes;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Unlike _cbToxoplasmoseErgebnis, which is a DropDownList, both titer combos keep the
        /// default editable style, and their selection changes decide whether the matching comment
        /// box is usable.
        /// </summary>
        private System.Windows.Forms.ComboBox _cbIgm;
        private System.Windows.Forms.ComboBox _cbIgg;
        #endregion

        #region constructors
        public SerologieToxoplasmoseRowUC() : base()
        {
			InitializeComponent();
            // Test dates cannot be later than the current day. Today is read again whenever the
            // editor is entered, so the limit moves forward if the form stays open past midnight.
            this._dtpToxoplasmoseDatum.MaxDate = System.DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(this._dtpToxoplasmoseDatum);
        }
        #endregion

        #region methods
        /// <summary>
        /// Wird aufgerufen, wenn die Initialisierung des DataSources erfolgt ist, die View kann anschliessend initialisiert werden
        /// </summary>
        public override void InitView()
        {
			// Both checks throw InvalidOperationException before any binding is touched, so a
			// missing or wrongly typed Data leaves the view unbound.
			if ( this.Data == null )
	        {
				throw new System.InvalidOperationException ( "Property <Data> not initialized" );
	        }
	        
	        if ( ! ( this.Data is Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieToxoplasmose ) )
	        {
				throw new System.InvalidOperationException ( "Property <Data> contains the wrong object type" );
	        }
	        
	        // The binding source must hold the record before SetSignature runs: checking the box
	        // raises CheckedChanged, and FillSignature then casts _bsToxoplasmose.DataSource to
	        // the record, which would fail while it still held the design-time type.
	        this._bsToxoplasmose.DataSource = this.Data;
	        this._errorProvider.DataSource = this._bsToxoplasmose;
	        this.CancelButton = this._btCancel;
            this.SaveButton = this._btSpeichern;
            this.RegisterToolTips();
            this.SetSignature((Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieToxoplasmose) this.Data);
            // Called explicitly because SetSignature only ever checks the box; when the record has
            // no author last name no CheckedChanged fires and the author fields would keep their
            // designer visibility.
            this.SetSignatureVisible();
            // Sets the comment boxes' enabled state from the titers already stored in the record.
            this.InitalizeTextFields();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance("Link", 1728532);
            this._ulToxoplasmoseIgm = new System.Windows.Forms.Label();
            this._tbToxoplasmoseProtokollNr = new System.Windows.Forms.TextBox();
            this._bsToxoplasmose = new System.Windows.Forms.BindingSource(this.components);
            this._ulToxoplasmoseProtokollNr = new System.Windows.Forms.Label();
            this._dtpToxoplasmoseDatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulToxoplasmoseDatum = new System.Windows.Forms.Label();
            this._ulToxoplasmoseArzt = new System.Windows.Forms.Label();
            this._ulToxoplasmoseIgg = new System.Windows.Forms.Label();
            this._ulToxoplasmoseErgebnis = new System.Windows.Forms.Label();
            this._tbToxoplasmoseArzt = new System.Windows.Forms.TextBox();
            this._btSpeichern = new System.Windows.Forms.Button();
            this._ulToxoplasmoseDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulToxoplasmoseIggTiterOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulTestKommentarIggOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulToxoplasmoseIgmTiterOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulTestKommentarIgmOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulToxoplasmoseProtokollNrOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulToxoplasmoseArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbToxoplasmoseKommentarIgg = new System.Windows.Forms.TextBox();
            this._tbToxoplasmoseKommentarIgm = new System.Windows.Forms.TextBox();
            this._ulToxoplasmoseErgebnisOut = new Infragistics.Win.Misc.UltraLabel();
            this._cbToxoplasmoseErgebnis = new System.Windows.Forms.ComboBox();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbToxoplasmoseArztTitel = new System.Windows.Forms.TextBox();
            this._tbToxoplasmoseArztVorname = new System.Windows.Forms.TextBox();
            this._gbSerologieToxoplasmose = new System.Windows.Forms.GroupBox();
            this._cbIgm = new System.Windows.Forms.ComboBox();
            this._cbIgg = new System.Windows.Forms.ComboBox();
            this._chUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._ttpToxoplasmose = new System.Windows.Forms.ToolTip(this.components);
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsToxoplasmose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpToxoplasmoseDatum)).BeginInit();
            this._gbSerologieToxoplasmose.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._ulToxoplasmoseDatumOut);
            this._pnSummary.Controls.Add(this._ulToxoplasmoseIgmTiterOut);
            this._pnSummary.Controls.Add(this._ulToxoplasmoseArztOut);
            this._pnSummary.Controls.Add(this._ulToxoplasmoseProtokollNrOut);
            this._pnSummary.Controls.Add(this._ulTestKommentarIgmOut);
            this._pnSummary.Controls.Add(this._ulTestKommentarIggOut);
            this._pnSummary.Controls.Add(this._ulToxoplasmoseErgebnisOut);
            this._pnSummary.Controls.Add(this._ulToxoplasmoseIggTiterOut);
            this._pnSummary.Size = new System.Drawing.Size(753, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbSerologieToxoplasmose);
            this._pnDetail.Size = new System.Drawing.Size(753, 229);
            // 
            // _ulToxoplasmoseIgm
            // 
            this._ulToxoplasmoseIgm.AutoSize = true;
            this._ulToxoplasmoseIgm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulToxoplasmoseIgm.Location = new System.Drawing.Point(6, 69);
            this._ulToxoplasmoseIgm.Name = "_ulToxoplasmoseIgm";
            this._ulToxoplasmoseIgm.Size = new System.Drawing.Size(24, 13);
            this._ulToxoplasmoseIgm.TabIndex = 19;
            this._ulToxoplasmoseIgm.Text = "IgG";
            // 
            // _tbToxoplasmoseProtokollNr
            // 
            this._tbToxoplasmoseProtokollNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "ToxoplasmoseProtokollNr", true));
            this._tbToxoplasmoseProtokollNr.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbToxoplasmoseProtokollNr.Location = new System.Drawing.Point(146, 124);
            this._tbToxoplasmoseProtokollNr.MaxLength = 10;
            this._tbToxoplasmoseProtokollNr.Name = "_tbToxoplasmoseProtokollNr";
            this._tbToxoplasmoseProtokollNr.Size = new System.Drawing.Size(100, 24);
            this._tbToxoplasmoseProtokollNr.TabIndex = 6;
            this._tbToxoplasmoseProtokollNr.Tag = "Integer";
            // 
            // _bsToxoplasmose
            // 
            this._bsToxoplasmose.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieToxoplasmose);
            // 
            // _ulToxoplasmoseProtokollNr
            // 
            this._ulToxoplasmoseProtokollNr.AutoSize = true;
            this._ulToxoplasmoseProtokollNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulToxoplasmoseProtokollNr.Location = new System.Drawing.Point(6, 129);
            this._ulToxoplasmoseProtokollNr.Name = "_ulToxoplasmoseProtokollNr";
            this._ulToxoplasmoseProtokollNr.Size = new System.Drawing.Size(65, 13);
            this._ulToxoplasmoseProtokollNr.TabIndex = 14;
            this._ulToxoplasmoseProtokollNr.Text = "Protokoll-Nr.";
            // 
            // _dtpToxoplasmoseDatum
            // 
            this._dtpToxoplasmoseDatum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "Date", true));
            this._dtpToxoplasmoseDatum.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this._dtpToxoplasmoseDatum.Location = new System.Drawing.Point(146, 10);
            this._dtpToxoplasmoseDatum.Name = "_dtpToxoplasmoseDatum";
            this._dtpToxoplasmoseDatum.Size = new System.Drawing.Size(85, 21);
            this._dtpToxoplasmoseDatum.TabIndex = 0;
            this._dtpToxoplasmoseDatum.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // _ulToxoplasmoseDatum
            // 
            this._ulToxoplasmoseDatum.AutoSize = true;
            this._ulToxoplasmoseDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulToxoplasmoseDatum.Location = new System.Drawing.Point(6, 14);
            this._ulToxoplasmoseDatum.Name = "_ulToxoplasmoseDatum";
            this._ulToxoplasmoseDatum.Size = new System.Drawing.Size(126, 13);
            this._ulToxoplasmoseDatum.TabIndex = 16;
            this._ulToxoplasmoseDatum.Text = "Datum der Untersuchung";
            // 
            // _ulToxoplasmoseArzt
            // 
            this._ulToxoplasmoseArzt.AutoSize = true;
            this._ulToxoplasmoseArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulToxoplasmoseArzt.Location = new System.Drawing.Point(6, 174);
            this._ulToxoplasmoseArzt.Name = "_ulToxoplasmoseArzt";
            this._ulToxoplasmoseArzt.Size = new System.Drawing.Size(139, 13);
            this._ulToxoplasmoseArzt.TabIndex = 15;
            this._ulToxoplasmoseArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _ulToxoplasmoseIgg
            // 
            this._ulToxoplasmoseIgg.AutoSize = true;
            this._ulToxoplasmoseIgg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulToxoplasmoseIgg.Location = new System.Drawing.Point(6, 99);
            this._ulToxoplasmoseIgg.Name = "_ulToxoplasmoseIgg";
            this._ulToxoplasmoseIgg.Size = new System.Drawing.Size(25, 13);
            this._ulToxoplasmoseIgg.TabIndex = 12;
            this._ulToxoplasmoseIgg.Text = "IgM";
            // 
            // _ulToxoplasmoseErgebnis
            // 
            this._ulToxoplasmoseErgebnis.AutoSize = true;
            this._ulToxoplasmoseErgebnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulToxoplasmoseErgebnis.Location = new System.Drawing.Point(6, 40);
            this._ulToxoplasmoseErgebnis.Name = "_ulToxoplasmoseErgebnis";
            this._ulToxoplasmoseErgebnis.Size = new System.Drawing.Size(51, 13);
            this._ulToxoplasmoseErgebnis.TabIndex = 13;
            this._ulToxoplasmoseErgebnis.Text = "Ergebnis ";
            // 
            // _tbToxoplasmoseArzt
            // 
            this._tbToxoplasmoseArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbToxoplasmoseArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "AuthorLastName", true));
            this._tbToxoplasmoseArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbToxoplasmoseArzt.Location = new System.Drawing.Point(502, 171);
            this._tbToxoplasmoseArzt.MaxLength = 35;
            this._tbToxoplasmoseArzt.Name = "_tbToxoplasmoseArzt";
            this._tbToxoplasmoseArzt.ReadOnly = true;
            this._tbToxoplasmoseArzt.Size = new System.Drawing.Size(224, 20);
            this._tbToxoplasmoseArzt.TabIndex = 10;
            this._tbToxoplasmoseArzt.Tag = "Integer";
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(642, 198);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 11;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
            // 
            // _ulToxoplasmoseDatumOut
            // 
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance15.TextVAlignAsString = "Middle";
            appearance3.FontData.UnderlineAsString = "True";
            appearance3.ForeColor = System.Drawing.Color.Blue;
            appearance3.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance3.TextVAlignAsString = "Middle";
            this._ulToxoplasmoseDatumOut.Appearances.Add(appearance15);
            this._ulToxoplasmoseDatumOut.Appearances.Add(appearance3);
            this._ulToxoplasmoseDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulToxoplasmoseDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulToxoplasmoseDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "Date", true));
            this._ulToxoplasmoseDatumOut.Location = new System.Drawing.Point(7, 2);
            this._ulToxoplasmoseDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulToxoplasmoseDatumOut.Name = "_ulToxoplasmoseDatumOut";
            this._ulToxoplasmoseDatumOut.Size = new System.Drawing.Size(73, 22);
            this._ulToxoplasmoseDatumOut.TabIndex = 0;
            this._ulToxoplasmoseDatumOut.Text = "Neu";
            this._ulToxoplasmoseDatumOut.WrapText = false;
            this._ulToxoplasmoseDatumOut.Click += new System.EventHandler(this._tbToxoplasmoseDatum_Click);
            // 
            // _ulToxoplasmoseIggTiterOut
            // 
            appearance16.TextHAlignAsString = "Left";
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance16.TextVAlignAsString = "Middle";
            appearance4.ForeColor = System.Drawing.Color.Blue;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance4.TextVAlignAsString = "Middle";
            this._ulToxoplasmoseIggTiterOut.Appearances.Add(appearance16);
            this._ulToxoplasmoseIggTiterOut.Appearances.Add(appearance4);
            this._ulToxoplasmoseIggTiterOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulToxoplasmoseIggTiterOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulToxoplasmoseIggTiterOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "ToxoplasmoseIggTiter", true));
            this._ulToxoplasmoseIggTiterOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulToxoplasmoseIggTiterOut.Location = new System.Drawing.Point(150, 2);
            this._ulToxoplasmoseIggTiterOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulToxoplasmoseIggTiterOut.Name = "_ulToxoplasmoseIggTiterOut";
            this._ulToxoplasmoseIggTiterOut.Size = new System.Drawing.Size(71, 22);
            this._ulToxoplasmoseIggTiterOut.TabIndex = 2;
            this._ulToxoplasmoseIggTiterOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulToxoplasmoseIggTiterOut.WrapText = false;
            // 
            // _ulTestKommentarIggOut
            // 
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance17.TextVAlignAsString = "Middle";
            appearance5.ForeColor = System.Drawing.Color.Blue;
            appearance5.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance5.TextVAlignAsString = "Middle";
            this._ulTestKommentarIggOut.Appearances.Add(appearance17);
            this._ulTestKommentarIggOut.Appearances.Add(appearance5);
            this._ulTestKommentarIggOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulTestKommentarIggOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulTestKommentarIggOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "ToxoplasmoseIggTiterKommentar", true));
            this._ulTestKommentarIggOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulTestKommentarIggOut.Location = new System.Drawing.Point(221, 2);
            this._ulTestKommentarIggOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulTestKommentarIggOut.Name = "_ulTestKommentarIggOut";
            this._ulTestKommentarIggOut.Size = new System.Drawing.Size(99, 22);
            this._ulTestKommentarIggOut.TabIndex = 3;
            this._ulTestKommentarIggOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulTestKommentarIggOut.WrapText = false;
            // 
            // _ulToxoplasmoseIgmTiterOut
            // 
            appearance18.TextHAlignAsString = "Left";
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance18.TextVAlignAsString = "Middle";
            appearance6.ForeColor = System.Drawing.Color.Blue;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance6.TextVAlignAsString = "Middle";
            this._ulToxoplasmoseIgmTiterOut.Appearances.Add(appearance18);
            this._ulToxoplasmoseIgmTiterOut.Appearances.Add(appearance6);
            this._ulToxoplasmoseIgmTiterOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulToxoplasmoseIgmTiterOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulToxoplasmoseIgmTiterOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "ToxoplasmoseIgmTiter", true));
            this._ulToxoplasmoseIgmTiterOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulToxoplasmoseIgmTiterOut.Location = new System.Drawing.Point(320, 2);
            this._ulToxoplasmoseIgmTiterOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulToxoplasmoseIgmTiterOut.Name = "_ulToxoplasmoseIgmTiterOut";
            this._ulToxoplasmoseIgmTiterOut.Size = new System.Drawing.Size(71, 22);
            this._ulToxoplasmoseIgmTiterOut.TabIndex = 4;
            this._ulToxoplasmoseIgmTiterOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulToxoplasmoseIgmTiterOut.WrapText = false;
            // 
            // _ulTestKommentarIgmOut
            // 
            appearance19.TextHAlignAsString = "Left";
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance19.TextVAlignAsString = "Middle";
            appearance7.ForeColor = System.Drawing.Color.Blue;
            appearance7.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance7.TextVAlignAsString = "Middle";
            this._ulTestKommentarIgmOut.Appearances.Add(appearance19);
            this._ulTestKommentarIgmOut.Appearances.Add(appearance7);
            this._ulTestKommentarIgmOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulTestKommentarIgmOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulTestKommentarIgmOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "ToxoplasmoseIgmTiterKommentar", true));
            this._ulTestKommentarIgmOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulTestKommentarIgmOut.Location = new System.Drawing.Point(391, 2);
            this._ulTestKommentarIgmOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulTestKommentarIgmOut.Name = "_ulTestKommentarIgmOut";
            this._ulTestKommentarIgmOut.Size = new System.Drawing.Size(117, 22);
            this._ulTestKommentarIgmOut.TabIndex = 5;
            this._ulTestKommentarIgmOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulTestKommentarIgmOut.WrapText = false;
            // 
            // _ulToxoplasmoseProtokollNrOut
            // 
            appearance20.TextHAlignAsString = "Left";
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance20.TextVAlignAsString = "Middle";
            appearance8.ForeColor = System.Drawing.Color.Blue;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance8.TextVAlignAsString = "Middle";
            this._ulToxoplasmoseProtokollNrOut.Appearances.Add(appearance20);
            this._ulToxoplasmoseProtokollNrOut.Appearances.Add(appearance8);
            this._ulToxoplasmoseProtokollNrOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulToxoplasmoseProtokollNrOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulToxoplasmoseProtokollNrOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "ToxoplasmoseProtokollNr", true));
            this._ulToxoplasmoseProtokollNrOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulToxoplasmoseProtokollNrOut.Location = new System.Drawing.Point(508, 2);
            this._ulToxoplasmoseProtokollNrOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulToxoplasmoseProtokollNrOut.Name = "_ulToxoplasmoseProtokollNrOut";
            this._ulToxoplasmoseProtokollNrOut.Size = new System.Drawing.Size(99, 22);
            this._ulToxoplasmoseProtokollNrOut.TabIndex = 6;
            this._ulToxoplasmoseProtokollNrOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulToxoplasmoseProtokollNrOut.WrapText = false;
            // 
            // _ulToxoplasmoseArztOut
            // 
            appearance21.TextHAlignAsString = "Left";
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance21.TextVAlignAsString = "Middle";
            appearance9.ForeColor = System.Drawing.Color.Blue;
            appearance9.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance9.TextVAlignAsString = "Middle";
            this._ulToxoplasmoseArztOut.Appearances.Add(appearance21);
            this._ulToxoplasmoseArztOut.Appearances.Add(appearance9);
            this._ulToxoplasmoseArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulToxoplasmoseArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulToxoplasmoseArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "AuthorLastName", true));
            this._ulToxoplasmoseArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulToxoplasmoseArztOut.Location = new System.Drawing.Point(607, 2);
            this._ulToxoplasmoseArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulToxoplasmoseArztOut.Name = "_ulToxoplasmoseArztOut";
            this._ulToxoplasmoseArztOut.Size = new System.Drawing.Size(115, 22);
            this._ulToxoplasmoseArztOut.TabIndex = 7;
            this._ulToxoplasmoseArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulToxoplasmoseArztOut.WrapText = false;
            // 
            // _tbToxoplasmoseKommentarIgg
            // 
            this._tbToxoplasmoseKommentarIgg.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "ToxoplasmoseIggTiterKommentar", true));
            this._tbToxoplasmoseKommentarIgg.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbToxoplasmoseKommentarIgg.Location = new System.Drawing.Point(240, 64);
            this._tbToxoplasmoseKommentarIgg.MaxLength = 50;
            this._tbToxoplasmoseKommentarIgg.Name = "_tbToxoplasmoseKommentarIgg";
            this._tbToxoplasmoseKommentarIgg.Size = new System.Drawing.Size(461, 24);
            this._tbToxoplasmoseKommentarIgg.TabIndex = 3;
            this._tbToxoplasmoseKommentarIgg.Tag = "Integer";
            this._ttpToxoplasmose.SetToolTip(this._tbToxoplasmoseKommentarIgg, "Kommentar IgG");
            // 
            // _tbToxoplasmoseKommentarIgm
            // 
            this._tbToxoplasmoseKommentarIgm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "ToxoplasmoseIgmTiterKommentar", true));
            this._tbToxoplasmoseKommentarIgm.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbToxoplasmoseKommentarIgm.Location = new System.Drawing.Point(240, 94);
            this._tbToxoplasmoseKommentarIgm.MaxLength = 50;
            this._tbToxoplasmoseKommentarIgm.Name = "_tbToxoplasmoseKommentarIgm";
            this._tbToxoplasmoseKommentarIgm.Size = new System.Drawing.Size(461, 24);
            this._tbToxoplasmoseKommentarIgm.TabIndex = 5;
            this._tbToxoplasmoseKommentarIgm.Tag = "Integer";
            this._ttpToxoplasmose.SetToolTip(this._tbToxoplasmoseKommentarIgm, "Kommentar IgM");
            // 
            // _ulToxoplasmoseErgebnisOut
            // 
            appearance14.TextHAlignAsString = "Left";
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance14.TextVAlignAsString = "Middle";
            appearance10.ForeColor = System.Drawing.Color.Blue;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance10.TextVAlignAsString = "Middle";
            this._ulToxoplasmoseErgebnisOut.Appearances.Add(appearance14);
            this._ulToxoplasmoseErgebnisOut.Appearances.Add(appearance10);
            this._ulToxoplasmoseErgebnisOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulToxoplasmoseErgebnisOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulToxoplasmoseErgebnisOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "ToxoplasmoseErgebnis", true));
            this._ulToxoplasmoseErgebnisOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulToxoplasmoseErgebnisOut.Location = new System.Drawing.Point(80, 2);
            this._ulToxoplasmoseErgebnisOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulToxoplasmoseErgebnisOut.Name = "_ulToxoplasmoseErgebnisOut";
            this._ulToxoplasmoseErgebnisOut.Size = new System.Drawing.Size(70, 22);
            this._ulToxoplasmoseErgebnisOut.TabIndex = 1;
            this._ulToxoplasmoseErgebnisOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulToxoplasmoseErgebnisOut.WrapText = false;
            // 
            // _cbToxoplasmoseErgebnis
            // 
            this._cbToxoplasmoseErgebnis.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "ToxoplasmoseErgebnis", true));
            this._cbToxoplasmoseErgebnis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbToxoplasmoseErgebnis.FormattingEnabled = true;
            this._cbToxoplasmoseErgebnis.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "grenzwertig"});
            this._cbToxoplasmoseErgebnis.Location = new System.Drawing.Point(146, 37);
            this._cbToxoplasmoseErgebnis.Name = "_cbToxoplasmoseErgebnis";
            this._cbToxoplasmoseErgebnis.Size = new System.Drawing.Size(88, 21);
            this._cbToxoplasmoseErgebnis.TabIndex = 1;
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(501, 198);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 12;
            this._btCancel.Text = "Abbrechen";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _tbToxoplasmoseArztTitel
            // 
            this._tbToxoplasmoseArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbToxoplasmoseArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "AuthorTitle", true));
            this._tbToxoplasmoseArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbToxoplasmoseArztTitel.Location = new System.Drawing.Point(146, 171);
            this._tbToxoplasmoseArztTitel.MaxLength = 15;
            this._tbToxoplasmoseArztTitel.Name = "_tbToxoplasmoseArztTitel";
            this._tbToxoplasmoseArztTitel.ReadOnly = true;
            this._tbToxoplasmoseArztTitel.Size = new System.Drawing.Size(88, 20);
            this._tbToxoplasmoseArztTitel.TabIndex = 8;
            this._tbToxoplasmoseArztTitel.Tag = "Integer";
            // 
            // _tbToxoplasmoseArztVorname
            // 
            this._tbToxoplasmoseArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbToxoplasmoseArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "AuthorFirstName", true));
            this._tbToxoplasmoseArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbToxoplasmoseArztVorname.Location = new System.Drawing.Point(256, 171);
            this._tbToxoplasmoseArztVorname.MaxLength = 35;
            this._tbToxoplasmoseArztVorname.Name = "_tbToxoplasmoseArztVorname";
            this._tbToxoplasmoseArztVorname.ReadOnly = true;
            this._tbToxoplasmoseArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbToxoplasmoseArztVorname.TabIndex = 9;
            this._tbToxoplasmoseArztVorname.Tag = "Integer";
            // 
            // _gbSerologieToxoplasmose
            // 
            this._gbSerologieToxoplasmose.Controls.Add(this._cbIgm);
            this._gbSerologieToxoplasmose.Controls.Add(this._cbIgg);
            this._gbSerologieToxoplasmose.Controls.Add(this._chUnterschriftDesArztes);
            this._gbSerologieToxoplasmose.Controls.Add(this._ulToxoplasmoseDatum);
            this._gbSerologieToxoplasmose.Controls.Add(this._tbToxoplasmoseArztTitel);
            this._gbSerologieToxoplasmose.Controls.Add(this._dtpToxoplasmoseDatum);
            this._gbSerologieToxoplasmose.Controls.Add(this._tbToxoplasmoseArztVorname);
            this._gbSerologieToxoplasmose.Controls.Add(this._ulToxoplasmoseErgebnis);
            this._gbSerologieToxoplasmose.Controls.Add(this._btCancel);
            this._gbSerologieToxoplasmose.Controls.Add(this._tbToxoplasmoseArzt);
            this._gbSerologieToxoplasmose.Controls.Add(this._cbToxoplasmoseErgebnis);
            this._gbSerologieToxoplasmose.Controls.Add(this._ulToxoplasmoseIgg);
            this._gbSerologieToxoplasmose.Controls.Add(this._btSpeichern);
            this._gbSerologieToxoplasmose.Controls.Add(this._ulToxoplasmoseArzt);
            this._gbSerologieToxoplasmose.Controls.Add(this._ulToxoplasmoseIgm);
            this._gbSerologieToxoplasmose.Controls.Add(this._ulToxoplasmoseProtokollNr);
            this._gbSerologieToxoplasmose.Controls.Add(this._tbToxoplasmoseProtokollNr);
            this._gbSerologieToxoplasmose.Controls.Add(this._tbToxoplasmoseKommentarIgm);
            this._gbSerologieToxoplasmose.Controls.Add(this._tbToxoplasmoseKommentarIgg);
            this._gbSerologieToxoplasmose.Location = new System.Drawing.Point(3, 0);
            this._gbSerologieToxoplasmose.Name = "_gbSerologieToxoplasmose";
            this._gbSerologieToxoplasmose.Size = new System.Drawing.Size(740, 225);
            this._gbSerologieToxoplasmose.TabIndex = 17;
            this._gbSerologieToxoplasmose.TabStop = false;
            // 
            // _cbIgm
            // 
            this._cbIgm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "ToxoplasmoseIgmTiter", true));
            this._cbIgm.FormattingEnabled = true;
            this._cbIgm.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "grenzwertig"});
            this._cbIgm.Location = new System.Drawing.Point(146, 95);
            this._cbIgm.Name = "_cbIgm";
            this._cbIgm.Size = new System.Drawing.Size(88, 21);
            this._cbIgm.TabIndex = 21;
            this._cbIgm.SelectedIndexChanged += new System.EventHandler(this._cbIgm_SelectedIndexChanged);
            // 
            // _cbIgg
            // 
            this._cbIgg.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsToxoplasmose, "ToxoplasmoseIggTiter", true));
            this._cbIgg.FormattingEnabled = true;
            this._cbIgg.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "grenzwertig"});
            this._cbIgg.Location = new System.Drawing.Point(146, 65);
            this._cbIgg.Name = "_cbIgg";
            this._cbIgg.Size = new System.Drawing.Size(87, 21);
            this._cbIgg.TabIndex = 20;
            this._cbIgg.SelectedIndexChanged += new System.EventHandler(this._cbIgg_SelectedIndexChanged);
            // 
            // _chUnterschriftDesArztes
            // 
            this._chUnterschriftDesArztes.AutoSize = true;
            this._chUnterschriftDesArztes.Location = new System.Drawing.Point(9, 149);
            this._chUnterschriftDesArztes.Name = "_chUnterschriftDesArztes";
            this._chUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chUnterschriftDesArztes.TabIndex = 7;
            this._chUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // SerologieToxoplasmoseRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SerologieToxoplasmoseRowUC";
            this.Size = new System.Drawing.Size(753, 328);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bsToxoplasmose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpToxoplasmoseDatum)).EndInit();
            this._gbSerologieToxoplasmose.ResumeLayout(false);
            this._gbSerologieToxoplasmose.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
		#endregion

		#region event handling
		/// <summary>
		/// Saving here is only a switch back to summary view; edits reach the record through the
		/// bindings, not through this handler.
		/// </summary>
		private void _btSpeichern_Click(object sender, System.EventArgs e)
		{
			this.CurrentViewState = TableRowUC.ViewState.SummaryView;
		}

		/// <summary>
		/// In summary view a label showing AddRecordText starts a new row; any other click flips
		/// the view, so in detail view it always returns to summary.
		/// </summary>
		private void _tbToxoplasmoseDatum_Click(object sender, System.EventArgs e)
		{
			if ( (this._ulToxoplasmoseDatumOut.Text == AddRecordText) && ( this.CurrentViewState == TableRowUC.ViewState.SummaryView ) )
			{
				this.CreateNewRow();
			}
			else
			{
				if ( this.CurrentViewState == TableRowUC.ViewState.SummaryView ) 
				{
					this.CurrentViewState = TableRowUC.ViewState.DetailView;
				}
				else
				{
					this.CurrentViewState = TableRowUC.ViewState.SummaryView;
				}
			}	
		}

		/// <summary>
		/// Cancellation is delegated to the base row's CancelRow.
		/// </summary>
		private void _btCancel_Click(object sender, System.EventArgs e)
		{
			this.CancelRow();
		}

        /// <summary>
        /// Visibility is updated first; FillSignature then copies the author data into the record
        /// only when the box is checked, so unchecking hides the fields but leaves the author
        /// values in the record.
        /// </summary>
        private void _chUnterschriftDesArztes_CheckedChanged(object sender, System.EventArgs e)
        {
            this.SetSignatureVisible();
            this.FillSignature();
        }

        private void _cbIgg_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.ActivateIggTiterTextField();
        }

        private void _cbIgm_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.ActivateIgmTiterTextField();
        }
        #endregion

        #region private methods
        /// <summary>
        /// The three read-only author boxes and their caption follow the checkbox together.
        /// </summary>
        private void SetSignatureVisible()
        {
            if (_chUnterschriftDesArztes.Checked == true)
            {
                this._tbToxoplasmoseArzt.Visible = true;
                this._tbToxoplasmoseArztTitel.Visible = true;
                this._tbToxoplasmoseArztVorname.Visible = true;
                this._ulToxoplasmoseArzt.Visible = true;
            }
            else
            {
                this._tbToxoplasmoseArzt.Visible = false;
                this._tbToxoplasmoseArztTitel.Visible = false;
                this._tbToxoplasmoseArztVorname.Visible = false;
                this._ulToxoplasmoseArzt.Visible = false;
            }
        }

        /// <summary>
        /// Only ever checks the box, for a last name that is neither null nor empty. Checking it
        /// raises CheckedChanged, so FillSignature also runs on the record while the view is being
        /// initialised.
        /// </summary>
        private void SetSignature(SerologieToxoplasmose data)
        {
            if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
            {
                this._chUnterschriftDesArztes.Checked = true;
            }
        }

        /// <summary>
        /// The record is read back from the binding source rather than from Data, so this relies on
        /// InitView having already set that source.
        /// </summary>
        private void FillSignature()
        {
            SerologieToxoplasmose data = (SerologieToxoplasmose)this._bsToxoplasmose.DataSource;
            if (this._chUnterschriftDesArztes.Checked)
            {
                data.FillSignature();
            }
        }

        /// <summary>
        /// Each comment box is enabled only when its titer is non-empty; for example, an IgG titer
        /// of "positiv" with an empty IgM titer enables just the IgG comment box. With no Data,
        /// both are disabled.
        /// </summary>
        private void InitalizeTextFields()
        {
            if (this.Data != null)
            {
                if (string.IsNullOrEmpty(((SerologieToxoplasmose)this.Data).ToxoplasmoseIggTiter))
                {
                    this._tbToxoplasmoseKommentarIgg.Enabled = false;
                }
                else
                {
                    this._tbToxoplasmoseKommentarIgg.Enabled = true;
                }

                if (string.IsNullOrEmpty(((SerologieToxoplasmose)this.Data).ToxoplasmoseIgmTiter))
                {
                    this._tbToxoplasmoseKommentarIgm.Enabled = false;
                }
                else
                {
                    this._tbToxoplasmoseKommentarIgm.Enabled = true;
                }
            }
            else
            {
                this._tbToxoplasmoseKommentarIgg.Enabled = false;
                this._tbToxoplasmoseKommentarIgm.Enabled = false;
            }

        }

        /// <summary>
        /// Both no selection and the empty first list item count as no IgG value. In that case the
        /// record's IgG comment is set to null so that no comment survives without a titer. Any of
        /// the three other items enables the box.
        /// </summary>
        private void ActivateIggTiterTextField()
        {
            if (this._cbIgg.SelectedItem == null || this._cbIgg.SelectedItem.Equals(string.Empty))
            {
                ((SerologieToxoplasmose)this.Data).ToxoplasmoseIggTiterKommentar = null;
                this._tbToxoplasmoseKommentarIgg.Enabled = false;
            }
            else
            {
                this._tbToxoplasmoseKommentarIgg.Enabled = true;
            }
        }

        /// <summary>
        /// Mirrors the IgG rule for IgM: an empty or missing selection nulls the record's IgM
        /// comment and disables its box.
        /// </summary>
        private void ActivateIgmTiterTextField()
        {
            if (this._cbIgm.SelectedItem == null || this._cbIgm.SelectedItem.Equals(string.Empty))
            {
                ((SerologieToxoplasmose)this.Data).ToxoplasmoseIgmTiterKommentar = null;
                this._tbToxoplasmoseKommentarIgm.Enabled = false;
            }
            else
            {
                this._tbToxoplasmoseKommentarIgm.Enabled = true;
            }
        }
        #endregion
    }
}
