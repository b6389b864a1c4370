/*
 * Shows one chlamydia serology record as a row control, with a one-line summary strip and a detail
 * editor whose controls are bound to the record through the shared binding source. InitView must
 * run first: it checks Data, puts the record into the binding source, and registers the save and
 * cancel buttons. Clicking the date label in the summary either starts a new row or switches
 * between the two views. The doctor-signature checkbox shows or hides the read-only doctor name
 * fields and asks the record to fill in its signature.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class SerologieClamydiaRowUC : TableRowUC
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpChlamydiaDate;
		private Infragistics.Win.Misc.UltraLabel _ulClamydiaTrachomatisDatum;
		private System.Windows.Forms.Label _ulClamydiaTrachomatisErgebnis;
		private System.Windows.Forms.Label _ulClamydiaTrachomatisMethode;

		private System.Windows.Forms.Button _btSpeichern;
		private System.Windows.Forms.TextBox _tbChlamydiaMethode;

		private System.Windows.Forms.TextBox _tbChlamydiaArzt;
		private System.Windows.Forms.Label _ulClamydiaTrachomatisArzt;

		private System.Windows.Forms.TextBox _tbChlamydiaProtokollNr;
		private System.Windows.Forms.Label _ulClamydiaTrachomatisProtokollNr;

		private Infragistics.Win.Misc.UltraLabel _ulClamydiaTrachomatisDatumOut;
		private Infragistics.Win.Misc.UltraLabel _ulClamydiaTrachomatisErgebnisOut;
		private Infragistics.Win.Misc.UltraLabel _ulClamydiaTrachomatisArztOut;
		private Infragistics.Win.Misc.UltraLabel _ulClamydiaTrachomatisProtokollNrOut;
		private Infragistics.Win.Misc.UltraLabel _ulClamydiaTrachomatisMethodeOut;
        private Panel _pnClamydiaTrachomatisErgebnis;
        private RadioButton _rbChlamydiaErgebnisNeg;
        private RadioButton _rbChlamydiaErgebnisPos;
        /// <summary>
        /// The designer sets this to the SerologieChlamydia type, and InitView replaces it with the
        /// actual record.
        /// </summary>
        internal BindingSource _bsChlamydia;
        private Button _btCancel;
        private TextBox _tbChlamydiaArztVorname;
        private TextBox _tbChlamydiaArztTite;
        private Infragistics.Win.Misc.UltraLabel _ulAkSuchtestDatum;
		private GroupBox _gbSerologieClamydia;
		private CheckBox _chUnterschriftDesArztes;

		public SerologieClamydiaRowUC()
		{
			InitializeComponent();
            // Limits the exam date to today or earlier; today is read again whenever the editor is
            // entered.
            _dtpChlamydiaDate.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpChlamydiaDate);
		}

		/// <summary>
		/// Toggles the three doctor name boxes and their label together, so they are only visible
		/// while the signature box is checked.
		/// </summary>
		private void SetSignatureVisible()
		{
			if (_chUnterschriftDesArztes.Checked)
			{
				_tbChlamydiaArzt.Visible = true;
				_tbChlamydiaArztTite.Visible = true;
				_tbChlamydiaArztVorname.Visible = true;
				_ulClamydiaTrachomatisArzt.Visible = true;
			}
			else
			{
				_tbChlamydiaArzt.Visible = false;
				_tbChlamydiaArztTite.Visible = false;
				_tbChlamydiaArztVorname.Visible = false;
				_ulClamydiaTrachomatisArzt.Visible = false;
			}
		}

		/// <summary>
		/// Only ever checks the box, when the last name is neither null nor empty, and never
		/// unchecks it. Checking it raises CheckedChanged, which also runs FillSignature on the
		/// loaded record.
		/// </summary>
		private void SetSignature(SerologieChlamydia data)
		{
			if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
			{
				_chUnterschriftDesArztes.Checked = true;
			}
		}

		/// <summary>
		/// The cast needs InitView to have run already; before that the DataSource is a Type and
		/// the cast throws.
		/// </summary>
		private void FillSignature()
		{
			if (_chUnterschriftDesArztes.Checked)
			{
				((SerologieChlamydia)_bsChlamydia.DataSource).FillSignature();
			}
		}

		/// <summary>
		/// SetSignatureVisible is called explicitly because, when the last name is empty, the
		/// checkbox stays unchecked, no CheckedChanged event fires, and visibility would otherwise
		/// not be set.
		/// </summary>
		public override void InitView()
		{
			if (Data == null)
				throw new InvalidOperationException("Property <Data> not initialized");
			if (!(Data is SerologieChlamydia))
			{
				throw new InvalidOperationException("Property <Data> contains the wrong object type");
			}
			_bsChlamydia.DataSource = Data;
            _errorProvider.DataSource = _bsChlamydia;
            ((SerologieChlamydia)Data).ChlamydiaErgebnis = ((SerologieChlamydia)Data).ChlamydiaErgebnis;
            CancelButton = _btCancel;
            SaveButton = _btSpeichern;

            RegisterToolTips();

            SetSignature((SerologieChlamydia) Data);
            SetSignatureVisible();
        }

		/// <summary>
		/// Only switches back to the summary view; nothing in this handler stores the record.
		/// </summary>
		private void _btnSpeichern_Click(object sender, System.EventArgs e)
		{
			this.CurrentViewState = ViewState.SummaryView;
		}

		/// <summary>
		/// In summary view, a label that reads AddRecordText starts a new row, and any other text
		/// opens the detail view. From the detail view, a click returns to the summary.
		/// </summary>
		private void _tbClamydiaTrachomatisDatum_Click(object sender, System.EventArgs e)
		{
            if (_ulClamydiaTrachomatisDatumOut.Text == AddRecordText && CurrentViewState == ViewState.SummaryView)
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

        private void _btCancel_Click(object sender, EventArgs e)
        {
            CancelRow();
        }

        /// <summary>
        /// Visibility is updated before the signature is filled, so unchecking only hides the
        /// fields and does not clear them.
        /// </summary>
        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
		{
			SetSignatureVisible();
			FillSignature();
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
            this._dtpChlamydiaDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._bsChlamydia = new System.Windows.Forms.BindingSource(this.components);
            this._ulClamydiaTrachomatisDatum = new Infragistics.Win.Misc.UltraLabel();
            this._ulClamydiaTrachomatisErgebnis = new System.Windows.Forms.Label();
            this._ulClamydiaTrachomatisMethode = new System.Windows.Forms.Label();
            this._btSpeichern = new System.Windows.Forms.Button();
            this._tbChlamydiaMethode = new System.Windows.Forms.TextBox();
            this._tbChlamydiaArzt = new System.Windows.Forms.TextBox();
            this._ulClamydiaTrachomatisArzt = new System.Windows.Forms.Label();
            this._tbChlamydiaProtokollNr = new System.Windows.Forms.TextBox();
            this._ulClamydiaTrachomatisProtokollNr = new System.Windows.Forms.Label();
            this._ulClamydiaTrachomatisDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulClamydiaTrachomatisErgebnisOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulClamydiaTrachomatisMethodeOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulClamydiaTrachomatisProtokollNrOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulClamydiaTrachomatisArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._pnClamydiaTrachomatisErgebnis = new System.Windows.Forms.Panel();
            this._rbChlamydiaErgebnisNeg = new System.Windows.Forms.RadioButton();
            this._rbChlamydiaErgebnisPos = new System.Windows.Forms.RadioButton();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbChlamydiaArztVorname = new System.Windows.Forms.TextBox();
            this._tbChlamydiaArztTite = new System.Windows.Forms.TextBox();
            this._ulAkSuchtestDatum = new Infragistics.Win.Misc.UltraLabel();
            this._gbSerologieClamydia = new System.Windows.Forms.GroupBox();
            this._chUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpChlamydiaDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsChlamydia)).BeginInit();
            this._pnClamydiaTrachomatisErgebnis.SuspendLayout();
            this._gbSerologieClamydia.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._ulClamydiaTrachomatisDatumOut);
            this._pnSummary.Controls.Add(this._ulClamydiaTrachomatisArztOut);
            this._pnSummary.Controls.Add(this._ulClamydiaTrachomatisProtokollNrOut);
            this._pnSummary.Controls.Add(this._ulClamydiaTrachomatisMethodeOut);
            this._pnSummary.Controls.Add(this._ulClamydiaTrachomatisErgebnisOut);
            this._pnSummary.Size = new System.Drawing.Size(755, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbSerologieClamydia);
            this._pnDetail.Controls.Add(this._ulAkSuchtestDatum);
            this._pnDetail.Size = new System.Drawing.Size(755, 200);
            // 
            // _dtpChlamydiaDate
            // 
            this._dtpChlamydiaDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsChlamydia, "Date", true));
            this._dtpChlamydiaDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this._dtpChlamydiaDate.Location = new System.Drawing.Point(147, 11);
            this._dtpChlamydiaDate.Name = "_dtpChlamydiaDate";
            this._dtpChlamydiaDate.Size = new System.Drawing.Size(86, 21);
            this._dtpChlamydiaDate.TabIndex = 0;
            this._dtpChlamydiaDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // _bsChlamydia
            // 
            this._bsChlamydia.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieChlamydia);
            // 
            // _ulClamydiaTrachomatisDatum
            // 
            this._ulClamydiaTrachomatisDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulClamydiaTrachomatisDatum.Location = new System.Drawing.Point(6, 15);
            this._ulClamydiaTrachomatisDatum.Name = "_ulClamydiaTrachomatisDatum";
            this._ulClamydiaTrachomatisDatum.Size = new System.Drawing.Size(137, 13);
            this._ulClamydiaTrachomatisDatum.TabIndex = 10;
            this._ulClamydiaTrachomatisDatum.Text = "Datum der Untersuchung";
            // 
            // _ulClamydiaTrachomatisErgebnis
            // 
            this._ulClamydiaTrachomatisErgebnis.AutoSize = true;
            this._ulClamydiaTrachomatisErgebnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulClamydiaTrachomatisErgebnis.Location = new System.Drawing.Point(6, 43);
            this._ulClamydiaTrachomatisErgebnis.Name = "_ulClamydiaTrachomatisErgebnis";
            this._ulClamydiaTrachomatisErgebnis.Size = new System.Drawing.Size(48, 13);
            this._ulClamydiaTrachomatisErgebnis.TabIndex = 11;
            this._ulClamydiaTrachomatisErgebnis.Text = "Ergebnis";
            // 
            // _ulClamydiaTrachomatisMethode
            // 
            this._ulClamydiaTrachomatisMethode.AutoSize = true;
            this._ulClamydiaTrachomatisMethode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulClamydiaTrachomatisMethode.Location = new System.Drawing.Point(6, 68);
            this._ulClamydiaTrachomatisMethode.Name = "_ulClamydiaTrachomatisMethode";
            this._ulClamydiaTrachomatisMethode.Size = new System.Drawing.Size(49, 13);
            this._ulClamydiaTrachomatisMethode.TabIndex = 12;
            this._ulClamydiaTrachomatisMethode.Text = "Methode";
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(640, 169);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 8;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btnSpeichern_Click);
            // 
            // _tbChlamydiaMethode
            // 
            this._tbChlamydiaMethode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsChlamydia, "ChlamydiaMethode", true));
            this._tbChlamydiaMethode.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbChlamydiaMethode.Location = new System.Drawing.Point(147, 63);
            this._tbChlamydiaMethode.MaxLength = 50;
            this._tbChlamydiaMethode.Name = "_tbChlamydiaMethode";
            this._tbChlamydiaMethode.Size = new System.Drawing.Size(461, 24);
            this._tbChlamydiaMethode.TabIndex = 2;
            this._tbChlamydiaMethode.Tag = "Integer";
            // 
            // _tbChlamydiaArzt
            // 
            this._tbChlamydiaArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbChlamydiaArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsChlamydia, "AuthorLastName", true));
            this._tbChlamydiaArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbChlamydiaArzt.Location = new System.Drawing.Point(503, 141);
            this._tbChlamydiaArzt.MaxLength = 35;
            this._tbChlamydiaArzt.Name = "_tbChlamydiaArzt";
            this._tbChlamydiaArzt.ReadOnly = true;
            this._tbChlamydiaArzt.Size = new System.Drawing.Size(221, 20);
            this._tbChlamydiaArzt.TabIndex = 7;
            this._tbChlamydiaArzt.Tag = "Integer";
            // 
            // _ulClamydiaTrachomatisArzt
            // 
            this._ulClamydiaTrachomatisArzt.AutoSize = true;
            this._ulClamydiaTrachomatisArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulClamydiaTrachomatisArzt.Location = new System.Drawing.Point(6, 144);
            this._ulClamydiaTrachomatisArzt.Name = "_ulClamydiaTrachomatisArzt";
            this._ulClamydiaTrachomatisArzt.Size = new System.Drawing.Size(139, 13);
            this._ulClamydiaTrachomatisArzt.TabIndex = 13;
            this._ulClamydiaTrachomatisArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _tbChlamydiaProtokollNr
            // 
            this._tbChlamydiaProtokollNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsChlamydia, "ChlamydiaProtokollNr", true));
            this._tbChlamydiaProtokollNr.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbChlamydiaProtokollNr.Location = new System.Drawing.Point(147, 92);
            this._tbChlamydiaProtokollNr.MaxLength = 10;
            this._tbChlamydiaProtokollNr.Name = "_tbChlamydiaProtokollNr";
            this._tbChlamydiaProtokollNr.Size = new System.Drawing.Size(100, 24);
            this._tbChlamydiaProtokollNr.TabIndex = 3;
            this._tbChlamydiaProtokollNr.Tag = "Integer";
            // 
            // _ulClamydiaTrachomatisProtokollNr
            // 
            this._ulClamydiaTrachomatisProtokollNr.AutoSize = true;
            this._ulClamydiaTrachomatisProtokollNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulClamydiaTrachomatisProtokollNr.Location = new System.Drawing.Point(6, 97);
            this._ulClamydiaTrachomatisProtokollNr.Name = "_ulClamydiaTrachomatisProtokollNr";
            this._ulClamydiaTrachomatisProtokollNr.Size = new System.Drawing.Size(65, 13);
            this._ulClamydiaTrachomatisProtokollNr.TabIndex = 13;
            this._ulClamydiaTrachomatisProtokollNr.Text = "Protokoll-Nr.";
            // 
            // _ulClamydiaTrachomatisDatumOut
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance1.TextVAlignAsString = "Middle";
            appearance2.FontData.UnderlineAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.Blue;
            appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance2.TextVAlignAsString = "Middle";
            this._ulClamydiaTrachomatisDatumOut.Appearances.Add(appearance1);
            this._ulClamydiaTrachomatisDatumOut.Appearances.Add(appearance2);
            this._ulClamydiaTrachomatisDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulClamydiaTrachomatisDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulClamydiaTrachomatisDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsChlamydia, "Date", true));
            this._ulClamydiaTrachomatisDatumOut.Location = new System.Drawing.Point(7, 2);
            this._ulClamydiaTrachomatisDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulClamydiaTrachomatisDatumOut.Name = "_ulClamydiaTrachomatisDatumOut";
            this._ulClamydiaTrachomatisDatumOut.Size = new System.Drawing.Size(73, 22);
            this._ulClamydiaTrachomatisDatumOut.TabIndex = 0;
            this._ulClamydiaTrachomatisDatumOut.Text = "Neu";
            this._ulClamydiaTrachomatisDatumOut.WrapText = false;
            this._ulClamydiaTrachomatisDatumOut.Click += new System.EventHandler(this._tbClamydiaTrachomatisDatum_Click);
            // 
            // _ulClamydiaTrachomatisErgebnisOut
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance3.TextVAlignAsString = "Middle";
            appearance4.ForeColor = System.Drawing.Color.Blue;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance4.TextVAlignAsString = "Middle";
            this._ulClamydiaTrachomatisErgebnisOut.Appearances.Add(appearance3);
            this._ulClamydiaTrachomatisErgebnisOut.Appearances.Add(appearance4);
            this._ulClamydiaTrachomatisErgebnisOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulClamydiaTrachomatisErgebnisOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulClamydiaTrachomatisErgebnisOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsChlamydia, "ChlamydiaErgebnis", true));
            this._ulClamydiaTrachomatisErgebnisOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulClamydiaTrachomatisErgebnisOut.Location = new System.Drawing.Point(81, 2);
            this._ulClamydiaTrachomatisErgebnisOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulClamydiaTrachomatisErgebnisOut.Name = "_ulClamydiaTrachomatisErgebnisOut";
            this._ulClamydiaTrachomatisErgebnisOut.Size = new System.Drawing.Size(67, 22);
            this._ulClamydiaTrachomatisErgebnisOut.TabIndex = 1;
            this._ulClamydiaTrachomatisErgebnisOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulClamydiaTrachomatisErgebnisOut.WrapText = false;
            // 
            // _ulClamydiaTrachomatisMethodeOut
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance5.TextVAlignAsString = "Middle";
            appearance6.ForeColor = System.Drawing.Color.Blue;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance6.TextVAlignAsString = "Middle";
            this._ulClamydiaTrachomatisMethodeOut.Appearances.Add(appearance5);
            this._ulClamydiaTrachomatisMethodeOut.Appearances.Add(appearance6);
            this._ulClamydiaTrachomatisMethodeOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulClamydiaTrachomatisMethodeOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulClamydiaTrachomatisMethodeOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsChlamydia, "ChlamydiaMethode", true));
            this._ulClamydiaTrachomatisMethodeOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulClamydiaTrachomatisMethodeOut.Location = new System.Drawing.Point(149, 2);
            this._ulClamydiaTrachomatisMethodeOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulClamydiaTrachomatisMethodeOut.Name = "_ulClamydiaTrachomatisMethodeOut";
            this._ulClamydiaTrachomatisMethodeOut.Size = new System.Drawing.Size(168, 22);
            this._ulClamydiaTrachomatisMethodeOut.TabIndex = 2;
            this._ulClamydiaTrachomatisMethodeOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulClamydiaTrachomatisMethodeOut.WrapText = false;
            // 
            // _ulClamydiaTrachomatisProtokollNrOut
            // 
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance7.TextVAlignAsString = "Middle";
            appearance8.ForeColor = System.Drawing.Color.Blue;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance8.TextVAlignAsString = "Middle";
            this._ulClamydiaTrachomatisProtokollNrOut.Appearances.Add(appearance7);
            this._ulClamydiaTrachomatisProtokollNrOut.Appearances.Add(appearance8);
            this._ulClamydiaTrachomatisProtokollNrOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulClamydiaTrachomatisProtokollNrOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulClamydiaTrachomatisProtokollNrOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsChlamydia, "ChlamydiaProtokollNr", true));
            this._ulClamydiaTrachomatisProtokollNrOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulClamydiaTrachomatisProtokollNrOut.Location = new System.Drawing.Point(318, 2);
            this._ulClamydiaTrachomatisProtokollNrOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulClamydiaTrachomatisProtokollNrOut.Name = "_ulClamydiaTrachomatisProtokollNrOut";
            this._ulClamydiaTrachomatisProtokollNrOut.Size = new System.Drawing.Size(100, 22);
            this._ulClamydiaTrachomatisProtokollNrOut.TabIndex = 3;
            this._ulClamydiaTrachomatisProtokollNrOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulClamydiaTrachomatisProtokollNrOut.WrapText = false;
            // 
            // _ulClamydiaTrachomatisArztOut
            // 
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance9.TextVAlignAsString = "Middle";
            appearance10.ForeColor = System.Drawing.Color.Blue;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance10.TextVAlignAsString = "Middle";
            this._ulClamydiaTrachomatisArztOut.Appearances.Add(appearance9);
            this._ulClamydiaTrachomatisArztOut.Appearances.Add(appearance10);
            this._ulClamydiaTrachomatisArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulClamydiaTrachomatisArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this._ulClamydiaTrachomatisArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsChlamydia, "AuthorLastName", true));
            this._ulClamydiaTrachomatisArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulClamydiaTrachomatisArztOut.Location = new System.Drawing.Point(419, 2);
            this._ulClamydiaTrachomatisArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulClamydiaTrachomatisArztOut.Name = "_ulClamydiaTrachomatisArztOut";
            this._ulClamydiaTrachomatisArztOut.Size = new System.Drawing.Size(156, 22);
            this._ulClamydiaTrachomatisArztOut.TabIndex = 4;
            this._ulClamydiaTrachomatisArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulClamydiaTrachomatisArztOut.WrapText = false;
            // 
            // _pnClamydiaTrachomatisErgebnis
            // 
            this._pnClamydiaTrachomatisErgebnis.Controls.Add(this._rbChlamydiaErgebnisNeg);
            this._pnClamydiaTrachomatisErgebnis.Controls.Add(this._rbChlamydiaErgebnisPos);
            this._pnClamydiaTrachomatisErgebnis.Location = new System.Drawing.Point(147, 40);
            this._pnClamydiaTrachomatisErgebnis.Name = "_pnClamydiaTrachomatisErgebnis";
            this._pnClamydiaTrachomatisErgebnis.Size = new System.Drawing.Size(100, 16);
            this._pnClamydiaTrachomatisErgebnis.TabIndex = 0;
            // 
            // _rbChlamydiaErgebnisNeg
            // 
            this._rbChlamydiaErgebnisNeg.AutoSize = true;
            this._rbChlamydiaErgebnisNeg.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsChlamydia, "ChlamydiaErgebnisNeg", true));
            this._rbChlamydiaErgebnisNeg.Location = new System.Drawing.Point(0, 0);
            this._rbChlamydiaErgebnisNeg.Name = "_rbChlamydiaErgebnisNeg";
            this._rbChlamydiaErgebnisNeg.Size = new System.Drawing.Size(48, 17);
            this._rbChlamydiaErgebnisNeg.TabIndex = 1;
            this._rbChlamydiaErgebnisNeg.Text = "Neg.";
            this._rbChlamydiaErgebnisNeg.UseVisualStyleBackColor = true;
            // 
            // _rbChlamydiaErgebnisPos
            // 
            this._rbChlamydiaErgebnisPos.AutoSize = true;
            this._rbChlamydiaErgebnisPos.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsChlamydia, "ChlamydiaErgebnisPos", true));
            this._rbChlamydiaErgebnisPos.Location = new System.Drawing.Point(50, 0);
            this._rbChlamydiaErgebnisPos.Name = "_rbChlamydiaErgebnisPos";
            this._rbChlamydiaErgebnisPos.Size = new System.Drawing.Size(46, 17);
            this._rbChlamydiaErgebnisPos.TabIndex = 0;
            this._rbChlamydiaErgebnisPos.Text = "Pos.";
            this._rbChlamydiaErgebnisPos.UseVisualStyleBackColor = true;
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(503, 169);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 9;
            this._btCancel.Text = "Abbrechen";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _tbChlamydiaArztVorname
            // 
            this._tbChlamydiaArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbChlamydiaArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsChlamydia, "AuthorFirstName", true));
            this._tbChlamydiaArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbChlamydiaArztVorname.Location = new System.Drawing.Point(256, 141);
            this._tbChlamydiaArztVorname.MaxLength = 35;
            this._tbChlamydiaArztVorname.Name = "_tbChlamydiaArztVorname";
            this._tbChlamydiaArztVorname.ReadOnly = true;
            this._tbChlamydiaArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbChlamydiaArztVorname.TabIndex = 6;
            this._tbChlamydiaArztVorname.Tag = "Integer";
            // 
            // _tbChlamydiaArztTite
            // 
            this._tbChlamydiaArztTite.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbChlamydiaArztTite.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsChlamydia, "AuthorTitle", true));
            this._tbChlamydiaArztTite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbChlamydiaArztTite.Location = new System.Drawing.Point(147, 141);
            this._tbChlamydiaArztTite.MaxLength = 15;
            this._tbChlamydiaArztTite.Name = "_tbChlamydiaArztTite";
            this._tbChlamydiaArztTite.ReadOnly = true;
            this._tbChlamydiaArztTite.Size = new System.Drawing.Size(88, 20);
            this._tbChlamydiaArztTite.TabIndex = 5;
            this._tbChlamydiaArztTite.Tag = "Integer";
            // 
            // _ulAkSuchtestDatum
            // 
            this._ulAkSuchtestDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulAkSuchtestDatum.Location = new System.Drawing.Point(8, -39);
            this._ulAkSuchtestDatum.Name = "_ulAkSuchtestDatum";
            this._ulAkSuchtestDatum.Size = new System.Drawing.Size(137, 13);
            this._ulAkSuchtestDatum.TabIndex = 21;
            this._ulAkSuchtestDatum.Text = "Datum der Untersuchung";
            // 
            // _gbSerologieClamydia
            // 
            this._gbSerologieClamydia.Controls.Add(this._chUnterschriftDesArztes);
            this._gbSerologieClamydia.Controls.Add(this._ulClamydiaTrachomatisDatum);
            this._gbSerologieClamydia.Controls.Add(this._tbChlamydiaArztVorname);
            this._gbSerologieClamydia.Controls.Add(this._dtpChlamydiaDate);
            this._gbSerologieClamydia.Controls.Add(this._tbChlamydiaArztTite);
            this._gbSerologieClamydia.Controls.Add(this._ulClamydiaTrachomatisErgebnis);
            this._gbSerologieClamydia.Controls.Add(this._ulClamydiaTrachomatisProtokollNr);
            this._gbSerologieClamydia.Controls.Add(this._pnClamydiaTrachomatisErgebnis);
            this._gbSerologieClamydia.Controls.Add(this._tbChlamydiaProtokollNr);
            this._gbSerologieClamydia.Controls.Add(this._ulClamydiaTrachomatisMethode);
            this._gbSerologieClamydia.Controls.Add(this._ulClamydiaTrachomatisArzt);
            this._gbSerologieClamydia.Controls.Add(this._btCancel);
            this._gbSerologieClamydia.Controls.Add(this._tbChlamydiaArzt);
            this._gbSerologieClamydia.Controls.Add(this._btSpeichern);
            this._gbSerologieClamydia.Controls.Add(this._tbChlamydiaMethode);
            this._gbSerologieClamydia.Location = new System.Drawing.Point(3, 0);
            this._gbSerologieClamydia.Name = "_gbSerologieClamydia";
            this._gbSerologieClamydia.Size = new System.Drawing.Size(740, 196);
            this._gbSerologieClamydia.TabIndex = 0;
            this._gbSerologieClamydia.TabStop = false;
            // 
            // _chUnterschriftDesArztes
            // 
            this._chUnterschriftDesArztes.AutoSize = true;
            this._chUnterschriftDesArztes.Location = new System.Drawing.Point(9, 121);
            this._chUnterschriftDesArztes.Name = "_chUnterschriftDesArztes";
            this._chUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chUnterschriftDesArztes.TabIndex = 4;
            this._chUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // SerologieClamydiaRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SerologieClamydiaRowUC";
            this.Size = new System.Drawing.Size(755, 232);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dtpChlamydiaDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsChlamydia)).EndInit();
            this._pnClamydiaTrachomatisErgebnis.ResumeLayout(false);
            this._pnClamydiaTrachomatisErgebnis.PerformLayout();
            this._gbSerologieClamydia.ResumeLayout(false);
            this._gbSerologieClamydia.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion
	}
}
