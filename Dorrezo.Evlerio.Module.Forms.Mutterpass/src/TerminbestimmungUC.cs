/*
 * A WinForms user control for editing the Terminbestimmung object of a MutterpassDocument.
 * Designer-built editors bind by property name to one BindingSource, and the error provider reads
 * from that same source. Changing the last-period date makes the data object recompute the
 * calculated delivery date, which is shown in a read-only editor. The doctor-signature checkbox
 * shows or hides the doctor name fields and, when ticked, has the data object fill them in. Date
 * editors are capped at today.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Infragistics.Win.UltraWinEditors;

#endregion

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class TerminbestimmungUC : ErrorProviderControl
    {
        #region Constructors

        /// <summary>
        /// Builds the controls only; the binding source keeps the designer's type as its
        /// DataSource, so no Terminbestimmung instance is bound.
        /// </summary>
        public TerminbestimmungUC()
        {
            InitializeComponent();
        }

        public TerminbestimmungUC(MutterpassDocument doc)
        {
            InitializeComponent();
            // This must come before SetSignature, because ticking the checkbox there runs a
            // handler that casts DataSource to Terminbestimmung.
            _bsTerminbestimmung.DataSource = doc.TerminbestimmungInstance;

            // Set the data source of the error provider
            _errorProvider.DataSource = _bsTerminbestimmung;

            // Set the value of back color
            _dtpTerminBerechneterEntbindungstermin.BackColor = System.Drawing.Color.WhiteSmoke;
            // If a doctor last name is stored, the box is ticked here, which raises CheckedChanged
            // during construction. The handler then defaults Date to today if it is empty and
            // calls FillSignature. SetSignatureVisible then also covers the unticked case, where
            // no event fires.
            SetSignature(doc.TerminbestimmungInstance);
            SetSignatureVisible();
            // Set the MaxDate to today
            _dtpTerminDate.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpTerminDate);

            // Today is read again whenever an editor is entered, so a control left open past
            // midnight accepts the new day.
            _dtpTerminLetztePeriode.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpTerminLetztePeriode);
            _dtpTerminKonzeptionstermin.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpTerminKonzeptionstermin);
            _dtpTerminFestgestelltAm.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpTerminFestgestelltAm);
        }

        /// <summary>
        /// Keeps the three read-only name boxes and their label in step with the checkbox.
        /// </summary>
        private void SetSignatureVisible()
        {
            if (_chTerminUnterschriftDesArztes.Checked)
            {
                _tbTerminArzt.Visible = true;
                _tbTerminArztTitel.Visible = true;
                _tbTerminArztVorname.Visible = true;
                _ulTerminArzt.Visible = true;
            }
            else
            {
                _tbTerminArzt.Visible = false;
                _tbTerminArztTitel.Visible = false;
                _tbTerminArztVorname.Visible = false;
                _ulTerminArzt.Visible = false;
            }
        }

        /// <summary>
        /// This only ever ticks the box. A null or empty last name leaves it in its designer state,
        /// which is unticked.
        /// </summary>
        private void SetSignature(Terminbestimmung data)
        {
            if (!string.IsNullOrEmpty(data.AuthorLastName))
            {
                _chTerminUnterschriftDesArztes.Checked = true;
            }
        }

        /// <summary>
        /// The data object sets the author fields itself, and the read-only text boxes pick up the
        /// values through their bindings. Unticking the box does not clear names already stored.
        /// </summary>
        private void FillSignature()
        {
            if (_chTerminUnterschriftDesArztes.Checked)
            {
                var dsTermin = _bsTerminbestimmung.DataSource as Terminbestimmung;
                dsTermin.FillSignature();
            }
        }

        #endregion Constructors

        #region Event Handler
        /// <summary>
        /// The result lands in TerminBerechneterEntbindungstermin, which the read-only editor
        /// displays through its binding.
        /// </summary>
        private void _dtpTerminLetztePeriode_ValueChanged(object sender, EventArgs e)
        {
            var dsTermin = _bsTerminbestimmung.DataSource as Terminbestimmung;
            dsTermin.CalculateEntbindungstermin();
        }

        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            var dsTerminbestimmung = _bsTerminbestimmung.DataSource as Terminbestimmung;
            // An existing examination date is kept; only an empty one is set to today, so the
            // signature has a date.
            if (!dsTerminbestimmung.Date.HasValue)
            {
                dsTerminbestimmung.Date = DateTime.Today;
            }
            // Visibility is updated before the fill, so the name fields are shown by the time they
            // receive values.
            SetSignatureVisible();
            FillSignature();
        }

        #endregion Event Handler


        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is set in InitializeComponent and holds the binding source, so it is
            // disposed here along with the control.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method for designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._gbTermin = new System.Windows.Forms.GroupBox();
            this._chTerminUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._dtpTerminEndeMutterschutz = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._bsTerminbestimmung = new System.Windows.Forms.BindingSource(this.components);
            this._dtpTerminBeginMutterschutz = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbTerminEmbryonentransfer = new System.Windows.Forms.TextBox();
            this._ulTerminEmbryonentransfer = new System.Windows.Forms.Label();
            this.ulTerminEndeMutterschutz = new System.Windows.Forms.Label();
            this._tbTerminKommentar = new System.Windows.Forms.TextBox();
            this._tbTerminArztVorname = new System.Windows.Forms.TextBox();
            this._tbTerminArztTitel = new System.Windows.Forms.TextBox();
            this._tbTerminArzt = new System.Windows.Forms.TextBox();
            this._ulTerminArzt = new System.Windows.Forms.Label();
            this._ulTerminDatum = new System.Windows.Forms.Label();
            this._dtpTerminDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._dtpTerminEntbindungsterminKorrigiert = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._dtpTerminBerechneterEntbindungstermin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulTerminSSFestgestelltAm = new System.Windows.Forms.Label();
            this._dtpTerminFestgestelltAm = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._dtpTerminKonzeptionstermin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._dtpTerminLetztePeriode = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbTerminFestgestelltTag = new System.Windows.Forms.TextBox();
            this._tbTerminZyklusBlutung = new System.Windows.Forms.TextBox();
            this._ulTerminEmbryoTransfer = new System.Windows.Forms.Label();
            this.lblKorrekturTermin = new System.Windows.Forms.Label();
            this._ulTerminTermin = new System.Windows.Forms.Label();
            this._ulTerminSchwangerFestgestellt = new System.Windows.Forms.Label();
            this._ulTerminKonzeptionstermin = new System.Windows.Forms.Label();
            this._ulTerminKommentar = new System.Windows.Forms.Label();
            this._ulTerminLetztePeriode = new System.Windows.Forms.Label();
            this._tbTerminFestgestelltWoche = new System.Windows.Forms.TextBox();
            this._tbTerminZyklusDauer = new System.Windows.Forms.TextBox();
            this._ulTerminSecSeparator = new System.Windows.Forms.Label();
            this.ulTerminSeparator = new System.Windows.Forms.Label();
            this._ulTerminZyklus = new System.Windows.Forms.Label();
            this._gbTermin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminEndeMutterschutz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsTerminbestimmung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminBeginMutterschutz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminEntbindungsterminKorrigiert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminBerechneterEntbindungstermin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminFestgestelltAm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminKonzeptionstermin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminLetztePeriode)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbTermin
            // 
            this._gbTermin.Controls.Add(this._chTerminUnterschriftDesArztes);
            this._gbTermin.Controls.Add(this._dtpTerminEndeMutterschutz);
            this._gbTermin.Controls.Add(this._dtpTerminBeginMutterschutz);
            this._gbTermin.Controls.Add(this._tbTerminEmbryonentransfer);
            this._gbTermin.Controls.Add(this._ulTerminEmbryonentransfer);
            this._gbTermin.Controls.Add(this.ulTerminEndeMutterschutz);
            this._gbTermin.Controls.Add(this._tbTerminKommentar);
            this._gbTermin.Controls.Add(this._tbTerminArztVorname);
            this._gbTermin.Controls.Add(this._tbTerminArztTitel);
            this._gbTermin.Controls.Add(this._tbTerminArzt);
            this._gbTermin.Controls.Add(this._ulTerminArzt);
            this._gbTermin.Controls.Add(this._ulTerminDatum);
            this._gbTermin.Controls.Add(this._dtpTerminDate);
            this._gbTermin.Controls.Add(this._dtpTerminEntbindungsterminKorrigiert);
            this._gbTermin.Controls.Add(this._dtpTerminBerechneterEntbindungstermin);
            this._gbTermin.Controls.Add(this._ulTerminSSFestgestelltAm);
            this._gbTermin.Controls.Add(this._dtpTerminFestgestelltAm);
            this._gbTermin.Controls.Add(this._dtpTerminKonzeptionstermin);
            this._gbTermin.Controls.Add(this._dtpTerminLetztePeriode);
            this._gbTermin.Controls.Add(this._tbTerminFestgestelltTag);
            this._gbTermin.Controls.Add(this._tbTerminZyklusBlutung);
            this._gbTermin.Controls.Add(this._ulTerminEmbryoTransfer);
            this._gbTermin.Controls.Add(this.lblKorrekturTermin);
            this._gbTermin.Controls.Add(this._ulTerminTermin);
            this._gbTermin.Controls.Add(this._ulTerminSchwangerFestgestellt);
            this._gbTermin.Controls.Add(this._ulTerminKonzeptionstermin);
            this._gbTermin.Controls.Add(this._ulTerminKommentar);
            this._gbTermin.Controls.Add(this._ulTerminLetztePeriode);
            this._gbTermin.Controls.Add(this._tbTerminFestgestelltWoche);
            this._gbTermin.Controls.Add(this._tbTerminZyklusDauer);
            this._gbTermin.Controls.Add(this._ulTerminSecSeparator);
            this._gbTermin.Controls.Add(this.ulTerminSeparator);
            this._gbTermin.Controls.Add(this._ulTerminZyklus);
            this._gbTermin.Location = new System.Drawing.Point(0, 3);
            this._gbTermin.Name = "_gbTermin";
            this._gbTermin.Size = new System.Drawing.Size(755, 262);
            this._gbTermin.TabIndex = 0;
            this._gbTermin.TabStop = false;
            this._gbTermin.Text = "Terminbestimmung";
            // 
            // _chTerminUnterschriftDesArztes
            // 
            this._chTerminUnterschriftDesArztes.AutoSize = true;
            this._chTerminUnterschriftDesArztes.Location = new System.Drawing.Point(13, 214);
            this._chTerminUnterschriftDesArztes.Name = "_chTerminUnterschriftDesArztes";
            this._chTerminUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chTerminUnterschriftDesArztes.TabIndex = 14;
            this._chTerminUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chTerminUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chTerminUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // _dtpTerminEndeMutterschutz
            // 
            this._dtpTerminEndeMutterschutz.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "TerminEndeMutterschutz", true));
            this._dtpTerminEndeMutterschutz.Location = new System.Drawing.Point(642, 80);
            this._dtpTerminEndeMutterschutz.Name = "_dtpTerminEndeMutterschutz";
            this._dtpTerminEndeMutterschutz.Size = new System.Drawing.Size(100, 21);
            this._dtpTerminEndeMutterschutz.TabIndex = 11;
            this._dtpTerminEndeMutterschutz.Value = null;
            // 
            // _bsTerminbestimmung
            // 
            this._bsTerminbestimmung.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.Terminbestimmung);
            // 
            // _dtpTerminBeginMutterschutz
            // 
            this._dtpTerminBeginMutterschutz.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "TerminBeginMutterschutz", true));
            this._dtpTerminBeginMutterschutz.Location = new System.Drawing.Point(642, 52);
            this._dtpTerminBeginMutterschutz.Name = "_dtpTerminBeginMutterschutz";
            this._dtpTerminBeginMutterschutz.Size = new System.Drawing.Size(100, 21);
            this._dtpTerminBeginMutterschutz.TabIndex = 10;
            this._dtpTerminBeginMutterschutz.Value = null;
            // 
            // _tbTerminEmbryonentransfer
            // 
            this._tbTerminEmbryonentransfer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "TerminEmbryonentransfer", true));
            this._tbTerminEmbryonentransfer.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTerminEmbryonentransfer.Location = new System.Drawing.Point(642, 109);
            this._tbTerminEmbryonentransfer.MaxLength = 10;
            this._tbTerminEmbryonentransfer.Name = "_tbTerminEmbryonentransfer";
            this._tbTerminEmbryonentransfer.Size = new System.Drawing.Size(100, 24);
            this._tbTerminEmbryonentransfer.TabIndex = 12;
            this._tbTerminEmbryonentransfer.Tag = "Integer";
            // 
            // _ulTerminEmbryonentransfer
            // 
            this._ulTerminEmbryonentransfer.AutoSize = true;
            this._ulTerminEmbryonentransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTerminEmbryonentransfer.Location = new System.Drawing.Point(503, 111);
            this._ulTerminEmbryonentransfer.Name = "_ulTerminEmbryonentransfer";
            this._ulTerminEmbryonentransfer.Size = new System.Drawing.Size(95, 13);
            this._ulTerminEmbryonentransfer.TabIndex = 28;
            this._ulTerminEmbryonentransfer.Text = "Embryonentransfer";
            // 
            // ulTerminEndeMutterschutz
            // 
            this.ulTerminEndeMutterschutz.AutoSize = true;
            this.ulTerminEndeMutterschutz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulTerminEndeMutterschutz.Location = new System.Drawing.Point(502, 84);
            this.ulTerminEndeMutterschutz.Name = "ulTerminEndeMutterschutz";
            this.ulTerminEndeMutterschutz.Size = new System.Drawing.Size(96, 13);
            this.ulTerminEndeMutterschutz.TabIndex = 27;
            this.ulTerminEndeMutterschutz.Text = "Ende Mutterschutz";
            // 
            // _tbTerminKommentar
            // 
            this._tbTerminKommentar.BackColor = System.Drawing.SystemColors.Window;
            this._tbTerminKommentar.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "TerminKommentar", true));
            this._tbTerminKommentar.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTerminKommentar.Location = new System.Drawing.Point(150, 165);
            this._tbTerminKommentar.MaxLength = 100;
            this._tbTerminKommentar.Multiline = true;
            this._tbTerminKommentar.Name = "_tbTerminKommentar";
            this._tbTerminKommentar.Size = new System.Drawing.Size(456, 44);
            this._tbTerminKommentar.TabIndex = 13;
            this._tbTerminKommentar.Tag = "Integer";
            // 
            // _tbTerminArztVorname
            // 
            this._tbTerminArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbTerminArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "AuthorFirstName", true));
            this._tbTerminArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbTerminArztVorname.Location = new System.Drawing.Point(259, 236);
            this._tbTerminArztVorname.Name = "_tbTerminArztVorname";
            this._tbTerminArztVorname.ReadOnly = true;
            this._tbTerminArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbTerminArztVorname.TabIndex = 16;
            this._tbTerminArztVorname.Tag = "Integer";
            // 
            // _tbTerminArztTitel
            // 
            this._tbTerminArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbTerminArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "AuthorTitle", true));
            this._tbTerminArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbTerminArztTitel.Location = new System.Drawing.Point(150, 236);
            this._tbTerminArztTitel.Name = "_tbTerminArztTitel";
            this._tbTerminArztTitel.ReadOnly = true;
            this._tbTerminArztTitel.Size = new System.Drawing.Size(88, 20);
            this._tbTerminArztTitel.TabIndex = 15;
            this._tbTerminArztTitel.Tag = "Integer";
            // 
            // _tbTerminArzt
            // 
            this._tbTerminArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbTerminArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "AuthorLastName", true));
            this._tbTerminArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbTerminArzt.Location = new System.Drawing.Point(506, 236);
            this._tbTerminArzt.Name = "_tbTerminArzt";
            this._tbTerminArzt.ReadOnly = true;
            this._tbTerminArzt.Size = new System.Drawing.Size(236, 20);
            this._tbTerminArzt.TabIndex = 17;
            this._tbTerminArzt.Tag = "Integer";
            // 
            // _ulTerminArzt
            // 
            this._ulTerminArzt.AutoSize = true;
            this._ulTerminArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTerminArzt.Location = new System.Drawing.Point(10, 239);
            this._ulTerminArzt.Name = "_ulTerminArzt";
            this._ulTerminArzt.Size = new System.Drawing.Size(139, 13);
            this._ulTerminArzt.TabIndex = 29;
            this._ulTerminArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _ulTerminDatum
            // 
            this._ulTerminDatum.AutoSize = true;
            this._ulTerminDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTerminDatum.Location = new System.Drawing.Point(10, 27);
            this._ulTerminDatum.Name = "_ulTerminDatum";
            this._ulTerminDatum.Size = new System.Drawing.Size(126, 13);
            this._ulTerminDatum.TabIndex = 23;
            this._ulTerminDatum.Text = "Datum der Untersuchung";
            // 
            // _dtpTerminDate
            // 
            this._dtpTerminDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "Date", true));
            this._dtpTerminDate.Location = new System.Drawing.Point(149, 23);
            this._dtpTerminDate.Name = "_dtpTerminDate";
            this._dtpTerminDate.Size = new System.Drawing.Size(85, 21);
            this._dtpTerminDate.TabIndex = 0;
            this._dtpTerminDate.Value = null;
            // 
            // _dtpTerminEntbindungsterminKorrigiert
            // 
            this._dtpTerminEntbindungsterminKorrigiert.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "TerminEntbindungsterminKorrigiert", true));
            this._dtpTerminEntbindungsterminKorrigiert.ImageTransparentColor = System.Drawing.SystemColors.Window;
            this._dtpTerminEntbindungsterminKorrigiert.Location = new System.Drawing.Point(397, 107);
            this._dtpTerminEntbindungsterminKorrigiert.Name = "_dtpTerminEntbindungsterminKorrigiert";
            this._dtpTerminEntbindungsterminKorrigiert.Size = new System.Drawing.Size(86, 21);
            this._dtpTerminEntbindungsterminKorrigiert.TabIndex = 9;
            this._dtpTerminEntbindungsterminKorrigiert.Value = null;
            // 
            // _dtpTerminBerechneterEntbindungstermin
            // 
            this._dtpTerminBerechneterEntbindungstermin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "TerminBerechneterEntbindungstermin", true));
            this._dtpTerminBerechneterEntbindungstermin.Location = new System.Drawing.Point(397, 79);
            this._dtpTerminBerechneterEntbindungstermin.Name = "_dtpTerminBerechneterEntbindungstermin";
            this._dtpTerminBerechneterEntbindungstermin.ReadOnly = true;
            this._dtpTerminBerechneterEntbindungstermin.Size = new System.Drawing.Size(86, 21);
            this._dtpTerminBerechneterEntbindungstermin.TabIndex = 8;
            this._dtpTerminBerechneterEntbindungstermin.Value = null;
            // 
            // _ulTerminSSFestgestelltAm
            // 
            this._ulTerminSSFestgestelltAm.AutoSize = true;
            this._ulTerminSSFestgestelltAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTerminSSFestgestelltAm.Location = new System.Drawing.Point(10, 139);
            this._ulTerminSSFestgestelltAm.Name = "_ulTerminSSFestgestelltAm";
            this._ulTerminSSFestgestelltAm.Size = new System.Drawing.Size(81, 13);
            this._ulTerminSSFestgestelltAm.TabIndex = 27;
            this._ulTerminSSFestgestelltAm.Text = "SS festgest. am";
            // 
            // _dtpTerminFestgestelltAm
            // 
            this._dtpTerminFestgestelltAm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "TerminFestgestelltAm", true));
            this._dtpTerminFestgestelltAm.Location = new System.Drawing.Point(150, 135);
            this._dtpTerminFestgestelltAm.Name = "_dtpTerminFestgestelltAm";
            this._dtpTerminFestgestelltAm.Size = new System.Drawing.Size(86, 21);
            this._dtpTerminFestgestelltAm.TabIndex = 5;
            this._dtpTerminFestgestelltAm.Value = null;
            // 
            // _dtpTerminKonzeptionstermin
            // 
            this._dtpTerminKonzeptionstermin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "TerminKonzeptionstermin", true));
            this._dtpTerminKonzeptionstermin.Location = new System.Drawing.Point(150, 107);
            this._dtpTerminKonzeptionstermin.Name = "_dtpTerminKonzeptionstermin";
            this._dtpTerminKonzeptionstermin.Size = new System.Drawing.Size(86, 21);
            this._dtpTerminKonzeptionstermin.TabIndex = 4;
            this._dtpTerminKonzeptionstermin.Value = null;
            // 
            // _dtpTerminLetztePeriode
            // 
            this._dtpTerminLetztePeriode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "TerminLetztePeriode", true));
            this._dtpTerminLetztePeriode.Location = new System.Drawing.Point(150, 79);
            this._dtpTerminLetztePeriode.Name = "_dtpTerminLetztePeriode";
            this._dtpTerminLetztePeriode.Size = new System.Drawing.Size(86, 21);
            this._dtpTerminLetztePeriode.TabIndex = 3;
            this._dtpTerminLetztePeriode.Value = null;
            this._dtpTerminLetztePeriode.ValueChanged += new System.EventHandler(this._dtpTerminLetztePeriode_ValueChanged);
            // 
            // _tbTerminFestgestelltTag
            // 
            this._tbTerminFestgestelltTag.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "TerminFestgestelltInTag", true));
            this._tbTerminFestgestelltTag.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTerminFestgestelltTag.Location = new System.Drawing.Point(448, 50);
            this._tbTerminFestgestelltTag.MaxLength = 1;
            this._tbTerminFestgestelltTag.Name = "_tbTerminFestgestelltTag";
            this._tbTerminFestgestelltTag.Size = new System.Drawing.Size(18, 24);
            this._tbTerminFestgestelltTag.TabIndex = 7;
            // 
            // _tbTerminZyklusBlutung
            // 
            this._tbTerminZyklusBlutung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "TerminZyklusBlutung", true));
            this._tbTerminZyklusBlutung.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTerminZyklusBlutung.Location = new System.Drawing.Point(200, 50);
            this._tbTerminZyklusBlutung.MaxLength = 2;
            this._tbTerminZyklusBlutung.Name = "_tbTerminZyklusBlutung";
            this._tbTerminZyklusBlutung.Size = new System.Drawing.Size(28, 24);
            this._tbTerminZyklusBlutung.TabIndex = 2;
            // 
            // _ulTerminEmbryoTransfer
            // 
            this._ulTerminEmbryoTransfer.AutoSize = true;
            this._ulTerminEmbryoTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTerminEmbryoTransfer.Location = new System.Drawing.Point(502, 56);
            this._ulTerminEmbryoTransfer.Name = "_ulTerminEmbryoTransfer";
            this._ulTerminEmbryoTransfer.Size = new System.Drawing.Size(104, 13);
            this._ulTerminEmbryoTransfer.TabIndex = 26;
            this._ulTerminEmbryoTransfer.Text = "Beginn Mutterschutz";
            // 
            // lblKorrekturTermin
            // 
            this.lblKorrekturTermin.AutoSize = true;
            this.lblKorrekturTermin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKorrekturTermin.Location = new System.Drawing.Point(256, 110);
            this.lblKorrekturTermin.Name = "lblKorrekturTermin";
            this.lblKorrekturTermin.Size = new System.Drawing.Size(137, 13);
            this.lblKorrekturTermin.TabIndex = 24;
            this.lblKorrekturTermin.Text = "Entbindungstermin korrigiert";
            // 
            // _ulTerminTermin
            // 
            this._ulTerminTermin.AutoSize = true;
            this._ulTerminTermin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTerminTermin.Location = new System.Drawing.Point(256, 83);
            this._ulTerminTermin.Name = "_ulTerminTermin";
            this._ulTerminTermin.Size = new System.Drawing.Size(135, 13);
            this._ulTerminTermin.TabIndex = 23;
            this._ulTerminTermin.Text = "Berechn. Entbindungsterm.";
            // 
            // _ulTerminSchwangerFestgestellt
            // 
            this._ulTerminSchwangerFestgestellt.AutoSize = true;
            this._ulTerminSchwangerFestgestellt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTerminSchwangerFestgestellt.Location = new System.Drawing.Point(256, 55);
            this._ulTerminSchwangerFestgestellt.Name = "_ulTerminSchwangerFestgestellt";
            this._ulTerminSchwangerFestgestellt.Size = new System.Drawing.Size(129, 13);
            this._ulTerminSchwangerFestgestellt.TabIndex = 22;
            this._ulTerminSchwangerFestgestellt.Text = "Festgestellt in (SSW/Tag)";
            // 
            // _ulTerminKonzeptionstermin
            // 
            this._ulTerminKonzeptionstermin.AutoSize = true;
            this._ulTerminKonzeptionstermin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTerminKonzeptionstermin.Location = new System.Drawing.Point(10, 110);
            this._ulTerminKonzeptionstermin.Name = "_ulTerminKonzeptionstermin";
            this._ulTerminKonzeptionstermin.Size = new System.Drawing.Size(93, 13);
            this._ulTerminKonzeptionstermin.TabIndex = 26;
            this._ulTerminKonzeptionstermin.Text = "Konzeptionstermin";
            // 
            // _ulTerminKommentar
            // 
            this._ulTerminKommentar.AutoSize = true;
            this._ulTerminKommentar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTerminKommentar.Location = new System.Drawing.Point(10, 168);
            this._ulTerminKommentar.Name = "_ulTerminKommentar";
            this._ulTerminKommentar.Size = new System.Drawing.Size(60, 13);
            this._ulTerminKommentar.TabIndex = 28;
            this._ulTerminKommentar.Text = "Kommentar";
            // 
            // _ulTerminLetztePeriode
            // 
            this._ulTerminLetztePeriode.AutoSize = true;
            this._ulTerminLetztePeriode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTerminLetztePeriode.Location = new System.Drawing.Point(10, 83);
            this._ulTerminLetztePeriode.Name = "_ulTerminLetztePeriode";
            this._ulTerminLetztePeriode.Size = new System.Drawing.Size(75, 13);
            this._ulTerminLetztePeriode.TabIndex = 25;
            this._ulTerminLetztePeriode.Text = "Letzte Periode";
            // 
            // _tbTerminFestgestelltWoche
            // 
            this._tbTerminFestgestelltWoche.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "TerminFestgestelltInWoche", true));
            this._tbTerminFestgestelltWoche.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTerminFestgestelltWoche.Location = new System.Drawing.Point(397, 50);
            this._tbTerminFestgestelltWoche.MaxLength = 2;
            this._tbTerminFestgestelltWoche.Name = "_tbTerminFestgestelltWoche";
            this._tbTerminFestgestelltWoche.Size = new System.Drawing.Size(27, 24);
            this._tbTerminFestgestelltWoche.TabIndex = 6;
            // 
            // _tbTerminZyklusDauer
            // 
            this._tbTerminZyklusDauer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsTerminbestimmung, "TerminZyklusDauer", true));
            this._tbTerminZyklusDauer.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbTerminZyklusDauer.Location = new System.Drawing.Point(149, 50);
            this._tbTerminZyklusDauer.MaxLength = 2;
            this._tbTerminZyklusDauer.Name = "_tbTerminZyklusDauer";
            this._tbTerminZyklusDauer.Size = new System.Drawing.Size(27, 24);
            this._tbTerminZyklusDauer.TabIndex = 1;
            // 
            // _ulTerminSecSeparator
            // 
            this._ulTerminSecSeparator.AutoSize = true;
            this._ulTerminSecSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTerminSecSeparator.Location = new System.Drawing.Point(430, 55);
            this._ulTerminSecSeparator.Name = "_ulTerminSecSeparator";
            this._ulTerminSecSeparator.Size = new System.Drawing.Size(12, 13);
            this._ulTerminSecSeparator.TabIndex = 22;
            this._ulTerminSecSeparator.Text = "/";
            // 
            // ulTerminSeparator
            // 
            this.ulTerminSeparator.AutoSize = true;
            this.ulTerminSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulTerminSeparator.Location = new System.Drawing.Point(182, 55);
            this.ulTerminSeparator.Name = "ulTerminSeparator";
            this.ulTerminSeparator.Size = new System.Drawing.Size(12, 13);
            this.ulTerminSeparator.TabIndex = 21;
            this.ulTerminSeparator.Text = "/";
            // 
            // _ulTerminZyklus
            // 
            this._ulTerminZyklus.AutoSize = true;
            this._ulTerminZyklus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTerminZyklus.Location = new System.Drawing.Point(10, 56);
            this._ulTerminZyklus.Name = "_ulTerminZyklus";
            this._ulTerminZyklus.Size = new System.Drawing.Size(38, 13);
            this._ulTerminZyklus.TabIndex = 24;
            this._ulTerminZyklus.Text = "Zyklus";
            // 
            // TerminbestimmungUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbTermin);
            this.Name = "TerminbestimmungUC";
            this.Size = new System.Drawing.Size(757, 267);
            this._gbTermin.ResumeLayout(false);
            this._gbTermin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminEndeMutterschutz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsTerminbestimmung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminBeginMutterschutz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminEntbindungsterminKorrigiert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminBerechneterEntbindungstermin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminFestgestelltAm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminKonzeptionstermin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpTerminLetztePeriode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private GroupBox _gbTermin;
        private Label _ulTerminKonzeptionstermin;
        private Label _ulTerminSchwangerFestgestellt;
        private Label _ulTerminLetztePeriode;
        private TextBox _tbTerminZyklusDauer;
        private Label _ulTerminZyklus;
        private Label _ulTerminTermin;
        private Label _ulTerminKommentar;
        private Label lblKorrekturTermin;
        private Label _ulTerminEmbryoTransfer;
        private TextBox _tbTerminZyklusBlutung;
        private Label _ulTerminSSFestgestelltAm;
        private UltraDateTimeEditor _dtpTerminFestgestelltAm;
        private UltraDateTimeEditor _dtpTerminKonzeptionstermin;
        private UltraDateTimeEditor _dtpTerminLetztePeriode;
        private UltraDateTimeEditor _dtpTerminEntbindungsterminKorrigiert;
        private UltraDateTimeEditor _dtpTerminBerechneterEntbindungstermin;
        private TextBox _tbTerminArzt;
        private Label _ulTerminArzt;
        private Label _ulTerminDatum;
        private UltraDateTimeEditor _dtpTerminDate;
        private UltraDateTimeEditor _dtpTerminEndeMutterschutz;
        private UltraDateTimeEditor _dtpTerminBeginMutterschutz;
        private TextBox _tbTerminEmbryonentransfer;
        private Label _ulTerminEmbryonentransfer;
        private Label ulTerminEndeMutterschutz;
        private TextBox _tbTerminKommentar;
        private Label ulTerminSeparator;
        private TextBox _tbTerminFestgestelltTag;
        private TextBox _tbTerminFestgestelltWoche;
        private Label _ulTerminSecSeparator;
        /// <summary>
        /// Every editor binds to this source. After the data constructor runs, its DataSource is
        /// the Terminbestimmung instance that the handlers cast and modify.
        /// </summary>
        private BindingSource _bsTerminbestimmung;
        private TextBox _tbTerminArztVorname;
        private TextBox _tbTerminArztTitel;
        /// <summary>
        /// When ticked, this checkbox shows the doctor name fields and fills them through
        /// FillSignature; when unticked, it hides them.
        /// </summary>
        private CheckBox _chTerminUnterschriftDesArztes;
    }
}
