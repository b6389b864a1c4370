/*
 * Shows one cytomegalovirus serology record of a SerologieCytomegalie object in two forms: a
 * one-line summary panel and an editable detail group. Both forms are bound through one
 * BindingSource. InitView must run once Data is set. It checks the type, binds the source and the
 * error provider, registers the save and cancel buttons, and derives the signature checkbox and
 * the comment-box states from the data. Clicking the date label in summary view either creates a
 * new row or switches between summary and detail. The IgG and IgM combos enable their comment
 * boxes only while they hold a value.
 */
using System; 
using System.Windows.Forms; 
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class SerologieCytomegalievirusRowUC : TableRowUC
    {
        /// <summary>
        /// Container that owns the binding source and the tooltip, so Dispose releases them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox _tbCytomegalieVirusProtokollNr;
        private System.Windows.Forms.Label _ulCytomegalieVirusSerologieProtokollNr;
        private System.Windows.Forms.Label _ulCytomegalieVirusSerologieDatum;
        private System.Windows.Forms.Label _ulCytomegalieVirusSerologieArzt;
        private System.Windows.Forms.Label _ulCytomegalieVirusSerologieErgebnis;
        private System.Windows.Forms.TextBox _tbCytomegalieVirusArzt;
        private System.Windows.Forms.Button _btSpeichern;
        private Infragistics.Win.Misc.UltraLabel _tbCytomegalieVirusDatumOut;
        private System.Windows.Forms.Label _ulCytomegalieVirusIgm;
        private System.Windows.Forms.TextBox _tbCytomegalieVirusIgmKommentar;
        private System.Windows.Forms.TextBox _tbCytomegalieVirusIggKommentar;
        private System.Windows.Forms.Label _ulCytomegalieVirusIgg;
        private Infragistics.Win.Misc.UltraLabel _ulCytomegalieVirusIgmTiterOut;
        private Infragistics.Win.Misc.UltraLabel _ulCytomegalieVirusArztOut;
        private Infragistics.Win.Misc.UltraLabel _ulCytomegalieVirusProtokollNrOut;
        private Infragistics.Win.Misc.UltraLabel _ulCytomegalieVirusIgmKommentarOut;
        private Infragistics.Win.Misc.UltraLabel _ulCytomegalieVirusIggKommentarOut;
        private Infragistics.Win.Misc.UltraLabel _ulCytomegalieVirusErgebnisOut;
        private Infragistics.Win.Misc.UltraLabel _ulCytomegalieVirusIggTiterOut;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpCytomegalieVirusDate;
        private System.Windows.Forms.ComboBox _cbCytomegalieVirusErgebnis;
        /// <summary>
        /// Shared by every bound control in both panels. The designer points it at the
        /// SerologieCytomegalie type, and InitView replaces that with the actual record.
        /// </summary>
        internal System.Windows.Forms.BindingSource _bsCytomegalie;
        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.TextBox _tbCytomegalieVirusArztVorname;
        private System.Windows.Forms.TextBox _tbCytomegalieVirusArztTitel;
        private System.Windows.Forms.GroupBox _gbSerologieCytomegalieVirus;
        private System.Windows.Forms.ToolTip _ttpCytomegalie;
        private System.Windows.Forms.CheckBox _chUnterschriftDesArztes;
        private System.Windows.Forms.ComboBox _cbIgm;
        private System.Windows.Forms.ComboBox _cbIgg;

        public SerologieCytomegalievirusRowUC()
        {
            InitializeComponent();
            // Caps the examination date at today, so future dates cannot be picked. Today is read
            // once, at construction.
            _dtpCytomegalieVirusDate.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpCytomegalieVirusDate);
        }

        /// <summary>
        /// Init view
        /// </summary>
        /// <data>a serologiecytomegalie</data>
        /// <exception cref="InvalidOperationException">if the property <data>Data</data> is not initialized</exception>
        public override void InitView()
        {
            // The null check comes before the type check, so the two failures raise different
            // messages.
            if (Data == null)
            {
                throw new System.InvalidOperationException("Property <Data> not initialized");
            }
            if (!(Data is SerologieCytomegalie))
            {
                throw new System.InvalidOperationException("Property <Data> contains the wrong object type");
            }

            // The data source is set first, so the error provider reads validation errors from the
            // bound record.
            _bsCytomegalie.DataSource = Data;
            _errorProvider.DataSource = _bsCytomegalie;

            // we have to set the buttons manually
            CancelButton = _btCancel;
            SaveButton = _btSpeichern;
            RegisterToolTips();
            // Checking the box here raises CheckedChanged, which already runs SetSignatureVisible
            // and FillSignature. The explicit SetSignatureVisible call that follows covers the
            // case where the box stays unchecked and no event fires.
            SetSignature((SerologieCytomegalie)Data);
            SetSignatureVisible();
            InitalizeTextFields();
        }
     
        /// <summary>
        /// Hides the input fields for the name of the author(last name, first name and titlte), if the
        /// checkbox is not checked. The data of the author is saved anyway.
        /// </summary>
        private void SetSignatureVisible()
        {
            if (_chUnterschriftDesArztes.Checked)
            {
                _tbCytomegalieVirusArzt.Visible = true;
                _tbCytomegalieVirusArztTitel.Visible = true;
                _tbCytomegalieVirusArztVorname.Visible = true;
                _ulCytomegalieVirusSerologieArzt.Visible = true;

            }
            else
            {
                _tbCytomegalieVirusArzt.Visible = false;
                _tbCytomegalieVirusArztTitel.Visible = false;
                _tbCytomegalieVirusArztVorname.Visible = false;
                _ulCytomegalieVirusSerologieArzt.Visible = false;
            }
        }

        /// <summary>
        /// Checks the checkbox if an author was found
        /// </summary>
        /// <param name="data"></param>
        private void SetSignature(SerologieCytomegalie data)
        {
            // A null or empty last name leaves the checkbox as it is. This method only ever checks
            // the box and never clears it.
            if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
            {
                _chUnterschriftDesArztes.Checked = true;
            }
        }

        /// <summary>
        /// if the checkbox Unterschrift des Arztes is checked, the logged
        /// in author is filled into the data object.
        /// </summary>
        private void FillSignature()
        {
            // When the box is unchecked nothing is removed, so any author already stored on the
            // record stays there.
            if (_chUnterschriftDesArztes.Checked)
            {
                ((SerologieCytomegalie)_bsCytomegalie.DataSource).FillSignature();
            }
        }
        
        /// <summary>
        /// Applies the same rule as EnableDisableIggKommentar and EnableDisableIgmKommentar, but
        /// also handles a null Data by disabling both comment boxes. Those two methods cast Data
        /// without a null check.
        /// </summary>
        private void InitalizeTextFields()
        {
            if (Data != null)
            {
                if (string.IsNullOrEmpty(((SerologieCytomegalie)Data).CytomegalieVirusIgg))
                {
                    _tbCytomegalieVirusIggKommentar.Enabled = false;
                }
                else
                {
                    _tbCytomegalieVirusIggKommentar.Enabled = true;
                }

                if (string.IsNullOrEmpty(((SerologieCytomegalie)Data).CytomegalieVirusIgm))
                {
                    _tbCytomegalieVirusIgmKommentar.Enabled = false;
                }
                else
                {
                    _tbCytomegalieVirusIgmKommentar.Enabled = true;
                }
            }
            else
            {
                _tbCytomegalieVirusIggKommentar.Enabled = false;
                _tbCytomegalieVirusIgmKommentar.Enabled = false;
            }
        }

        /// <summary>
        /// Reads the bound record rather than the combo text. For example, IgG "positiv" enables
        /// the comment box, while the empty first list item disables it.
        /// </summary>
        private void EnableDisableIggKommentar()
        {
            if (string.IsNullOrEmpty(((SerologieCytomegalie)Data).CytomegalieVirusIgg))
            {
                _tbCytomegalieVirusIggKommentar.Enabled = false;
            }
            else
            {
                _tbCytomegalieVirusIggKommentar.Enabled = true;
            }
        }

        private void EnableDisableIgmKommentar()
        {
            if (string.IsNullOrEmpty(((SerologieCytomegalie)Data).CytomegalieVirusIgm))
            {
                _tbCytomegalieVirusIgmKommentar.Enabled = false;
            }
            else
            {
                _tbCytomegalieVirusIgmKommentar.Enabled = true;
            }
        }

        /// <summary>
        /// opens the dialog to add a new row or if a row already exists, 
        /// this field opens the summary, if the detailview is shown and
        /// vice versa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbCytomegalieVirusDatum_Click(object sender, EventArgs e)
        {
            // The date label is bound to Date and starts with the designer text "Neu". A click in
            // summary view creates a row only while the label equals AddRecordText. Otherwise each
            // click toggles the view: summary goes to detail, and detail goes back to summary.
            if (_tbCytomegalieVirusDatumOut.Text == AddRecordText && CurrentViewState == ViewState.SummaryView)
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

        /// <summary>
        /// switches back to the summary view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnSpeichern_Click(object sender, EventArgs e)
        {
            // This handler only switches the view state and writes nothing itself.
            CurrentViewState = ViewState.SummaryView;
            
        }

        /// <summary>
        /// closes the detailview and dont save the changes to the database,
        /// if a new row was created than this row is deleted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btCancel_Click(object sender, EventArgs e)
        {
            CancelRow();
        }

        /// <summary>
        /// shows the input fields of the author(last name, first name)
        /// if the checkbox is checked and fills in the signature.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            // Visibility is set before the signature is filled. Both follow the new checked state.
            SetSignatureVisible();
            FillSignature();
        }

        private void _cbIgg_SelectedValueChanged(object sender, EventArgs e)
        {
            // Fires on every selection change, so the comment box follows the IgG value while the
            // user edits.
            EnableDisableIggKommentar();
        }

        private void _cbIgm_SelectedValueChanged(object sender, EventArgs e)
        {
            EnableDisableIgmKommentar();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, never from the finalizer path,
            // and the base class is always disposed afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both panels with layout suspended until every control is added. The Ergebnis
        /// combo is a DropDownList, but the IgG and IgM combos keep the default editable style.
        /// Typed free text there counts as a value and enables the matching comment box.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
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
            _tbCytomegalieVirusProtokollNr = new System.Windows.Forms.TextBox();
            _bsCytomegalie = new System.Windows.Forms.BindingSource(components);
            _ulCytomegalieVirusSerologieProtokollNr = new System.Windows.Forms.Label();
            _ulCytomegalieVirusSerologieDatum = new System.Windows.Forms.Label();
            _ulCytomegalieVirusSerologieArzt = new System.Windows.Forms.Label();
            _ulCytomegalieVirusSerologieErgebnis = new System.Windows.Forms.Label();
            _tbCytomegalieVirusArzt = new System.Windows.Forms.TextBox();
            _btSpeichern = new System.Windows.Forms.Button();
            _tbCytomegalieVirusDatumOut = new Infragistics.Win.Misc.UltraLabel();
            _ulCytomegalieVirusIgm = new System.Windows.Forms.Label();
            _tbCytomegalieVirusIgmKommentar = new System.Windows.Forms.TextBox();
            _tbCytomegalieVirusIggKommentar = new System.Windows.Forms.TextBox();
            _ulCytomegalieVirusIgg = new System.Windows.Forms.Label();
            _ulCytomegalieVirusIgmTiterOut = new Infragistics.Win.Misc.UltraLabel();
            _ulCytomegalieVirusArztOut = new Infragistics.Win.Misc.UltraLabel();
            _ulCytomegalieVirusProtokollNrOut = new Infragistics.Win.Misc.UltraLabel();
            _ulCytomegalieVirusIgmKommentarOut = new Infragistics.Win.Misc.UltraLabel();
            _ulCytomegalieVirusIggKommentarOut = new Infragistics.Win.Misc.UltraLabel();
            _ulCytomegalieVirusErgebnisOut = new Infragistics.Win.Misc.UltraLabel();
            _ulCytomegalieVirusIggTiterOut = new Infragistics.Win.Misc.UltraLabel();
            _dtpCytomegalieVirusDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            _cbCytomegalieVirusErgebnis = new System.Windows.Forms.ComboBox();
            _btCancel = new System.Windows.Forms.Button();
            _tbCytomegalieVirusArztVorname = new System.Windows.Forms.TextBox();
            _tbCytomegalieVirusArztTitel = new System.Windows.Forms.TextBox();
            _gbSerologieCytomegalieVirus = new System.Windows.Forms.GroupBox();
            _cbIgm = new System.Windows.Forms.ComboBox();
            _cbIgg = new System.Windows.Forms.ComboBox();
            _chUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            _ttpCytomegalie = new System.Windows.Forms.ToolTip(components);
            _pnSummary.SuspendLayout();
            _pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_bsCytomegalie).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_dtpCytomegalieVirusDate).BeginInit();
            _gbSerologieCytomegalieVirus.SuspendLayout();
            SuspendLayout();
            // 
            // _pnSummary
            // 
            _pnSummary.Controls.Add(_tbCytomegalieVirusDatumOut);
            _pnSummary.Controls.Add(_ulCytomegalieVirusIgmTiterOut);
            _pnSummary.Controls.Add(_ulCytomegalieVirusArztOut);
            _pnSummary.Controls.Add(_ulCytomegalieVirusProtokollNrOut);
            _pnSummary.Controls.Add(_ulCytomegalieVirusIgmKommentarOut);
            _pnSummary.Controls.Add(_ulCytomegalieVirusIggKommentarOut);
            _pnSummary.Controls.Add(_ulCytomegalieVirusErgebnisOut);
            _pnSummary.Controls.Add(_ulCytomegalieVirusIggTiterOut);
            _pnSummary.Size = new System.Drawing.Size(753, 24);
            // 
            // _pnDetail
            // 
            _pnDetail.Controls.Add(_gbSerologieCytomegalieVirus);
            _pnDetail.Size = new System.Drawing.Size(753, 238);
            // 
            // _tbCytomegalieVirusProtokollNr
            // 
            _tbCytomegalieVirusProtokollNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "CytomegalieVirusProtokollNr", true));
            _tbCytomegalieVirusProtokollNr.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbCytomegalieVirusProtokollNr.Location = new System.Drawing.Point(147, 130);
            _tbCytomegalieVirusProtokollNr.MaxLength = 10;
            _tbCytomegalieVirusProtokollNr.Name = "_tbCytomegalieVirusProtokollNr";
            _tbCytomegalieVirusProtokollNr.Size = new System.Drawing.Size(100, 24);
            _tbCytomegalieVirusProtokollNr.TabIndex = 6;
            _tbCytomegalieVirusProtokollNr.Tag = "Integer";
            // 
            // _bsCytomegalie
            // 
            _bsCytomegalie.DataSource = typeof(SerologieCytomegalie);
            // 
            // _ulCytomegalieVirusSerologieProtokollNr
            // 
            _ulCytomegalieVirusSerologieProtokollNr.AutoSize = true;
            _ulCytomegalieVirusSerologieProtokollNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ulCytomegalieVirusSerologieProtokollNr.Location = new System.Drawing.Point(6, 135);
            _ulCytomegalieVirusSerologieProtokollNr.Name = "_ulCytomegalieVirusSerologieProtokollNr";
            _ulCytomegalieVirusSerologieProtokollNr.Size = new System.Drawing.Size(65, 13);
            _ulCytomegalieVirusSerologieProtokollNr.TabIndex = 14;
            _ulCytomegalieVirusSerologieProtokollNr.Text = "Protokoll-Nr.";
            // 
            // _ulCytomegalieVirusSerologieDatum
            // 
            _ulCytomegalieVirusSerologieDatum.AutoSize = true;
            _ulCytomegalieVirusSerologieDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ulCytomegalieVirusSerologieDatum.Location = new System.Drawing.Point(6, 19);
            _ulCytomegalieVirusSerologieDatum.Name = "_ulCytomegalieVirusSerologieDatum";
            _ulCytomegalieVirusSerologieDatum.Size = new System.Drawing.Size(126, 13);
            _ulCytomegalieVirusSerologieDatum.TabIndex = 16;
            _ulCytomegalieVirusSerologieDatum.Text = "Datum der Untersuchung";
            // 
            // _ulCytomegalieVirusSerologieArzt
            // 
            _ulCytomegalieVirusSerologieArzt.AutoSize = true;
            _ulCytomegalieVirusSerologieArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ulCytomegalieVirusSerologieArzt.Location = new System.Drawing.Point(6, 182);
            _ulCytomegalieVirusSerologieArzt.Name = "_ulCytomegalieVirusSerologieArzt";
            _ulCytomegalieVirusSerologieArzt.Size = new System.Drawing.Size(139, 13);
            _ulCytomegalieVirusSerologieArzt.TabIndex = 15;
            _ulCytomegalieVirusSerologieArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _ulCytomegalieVirusSerologieErgebnis
            // 
            _ulCytomegalieVirusSerologieErgebnis.AutoSize = true;
            _ulCytomegalieVirusSerologieErgebnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ulCytomegalieVirusSerologieErgebnis.Location = new System.Drawing.Point(6, 47);
            _ulCytomegalieVirusSerologieErgebnis.Name = "_ulCytomegalieVirusSerologieErgebnis";
            _ulCytomegalieVirusSerologieErgebnis.Size = new System.Drawing.Size(48, 13);
            _ulCytomegalieVirusSerologieErgebnis.TabIndex = 17;
            _ulCytomegalieVirusSerologieErgebnis.Text = "Ergebnis";
            // 
            // _tbCytomegalieVirusArzt
            // 
            _tbCytomegalieVirusArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            _tbCytomegalieVirusArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "AuthorLastName", true));
            _tbCytomegalieVirusArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            _tbCytomegalieVirusArzt.Location = new System.Drawing.Point(506, 179);
            _tbCytomegalieVirusArzt.MaxLength = 35;
            _tbCytomegalieVirusArzt.Name = "_tbCytomegalieVirusArzt";
            _tbCytomegalieVirusArzt.ReadOnly = true;
            _tbCytomegalieVirusArzt.Size = new System.Drawing.Size(221, 20);
            _tbCytomegalieVirusArzt.TabIndex = 10;
            _tbCytomegalieVirusArzt.Tag = "Integer";
            // 
            // _btSpeichern
            // 
            _btSpeichern.Location = new System.Drawing.Point(643, 206);
            _btSpeichern.Name = "_btSpeichern";
            _btSpeichern.Size = new System.Drawing.Size(85, 23);
            _btSpeichern.TabIndex = 11;
            _btSpeichern.Text = "Speichern";
            _btSpeichern.UseVisualStyleBackColor = true;
            _btSpeichern.Click += new System.EventHandler(_btnSpeichern_Click);
            // 
            // _tbCytomegalieVirusDatumOut
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance1.TextVAlignAsString = "Middle";
            appearance2.FontData.UnderlineAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.Blue;
            appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance2.TextVAlignAsString = "Middle";
            _tbCytomegalieVirusDatumOut.Appearances.Add(appearance1);
            _tbCytomegalieVirusDatumOut.Appearances.Add(appearance2);
            _tbCytomegalieVirusDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            _tbCytomegalieVirusDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            _tbCytomegalieVirusDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "Date", true));
            _tbCytomegalieVirusDatumOut.Location = new System.Drawing.Point(7, 2);
            _tbCytomegalieVirusDatumOut.Margin = new System.Windows.Forms.Padding(0);
            _tbCytomegalieVirusDatumOut.Name = "_tbCytomegalieVirusDatumOut";
            _tbCytomegalieVirusDatumOut.Size = new System.Drawing.Size(73, 22);
            _tbCytomegalieVirusDatumOut.TabIndex = 0;
            _tbCytomegalieVirusDatumOut.Text = "Neu";
            _tbCytomegalieVirusDatumOut.WrapText = false;
            _tbCytomegalieVirusDatumOut.Click += new System.EventHandler(_tbCytomegalieVirusDatum_Click);
            // 
            // _ulCytomegalieVirusIgm
            // 
            _ulCytomegalieVirusIgm.AutoSize = true;
            _ulCytomegalieVirusIgm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ulCytomegalieVirusIgm.Location = new System.Drawing.Point(6, 78);
            _ulCytomegalieVirusIgm.Name = "_ulCytomegalieVirusIgm";
            _ulCytomegalieVirusIgm.Size = new System.Drawing.Size(24, 13);
            _ulCytomegalieVirusIgm.TabIndex = 18;
            _ulCytomegalieVirusIgm.Text = "IgG";
            // 
            // _tbCytomegalieVirusIgmKommentar
            // 
            _tbCytomegalieVirusIgmKommentar.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "CytomegalieVirusIgmKommentar", true));
            _tbCytomegalieVirusIgmKommentar.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbCytomegalieVirusIgmKommentar.Location = new System.Drawing.Point(256, 103);
            _tbCytomegalieVirusIgmKommentar.MaxLength = 50;
            _tbCytomegalieVirusIgmKommentar.Name = "_tbCytomegalieVirusIgmKommentar";
            _tbCytomegalieVirusIgmKommentar.Size = new System.Drawing.Size(463, 24);
            _tbCytomegalieVirusIgmKommentar.TabIndex = 5;
            _tbCytomegalieVirusIgmKommentar.Tag = "Integer";
            _ttpCytomegalie.SetToolTip(_tbCytomegalieVirusIgmKommentar, "Kommentar IgM");
            // 
            // _tbCytomegalieVirusIggKommentar
            // 
            _tbCytomegalieVirusIggKommentar.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "CytomegalieVirusIggKommentar", true));
            _tbCytomegalieVirusIggKommentar.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbCytomegalieVirusIggKommentar.Location = new System.Drawing.Point(256, 73);
            _tbCytomegalieVirusIggKommentar.MaxLength = 50;
            _tbCytomegalieVirusIggKommentar.Name = "_tbCytomegalieVirusIggKommentar";
            _tbCytomegalieVirusIggKommentar.Size = new System.Drawing.Size(463, 24);
            _tbCytomegalieVirusIggKommentar.TabIndex = 3;
            _tbCytomegalieVirusIggKommentar.Tag = "Integer";
            _ttpCytomegalie.SetToolTip(_tbCytomegalieVirusIggKommentar, "Kommentar IgG");
            // 
            // _ulCytomegalieVirusIgg
            // 
            _ulCytomegalieVirusIgg.AutoSize = true;
            _ulCytomegalieVirusIgg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ulCytomegalieVirusIgg.Location = new System.Drawing.Point(6, 108);
            _ulCytomegalieVirusIgg.Name = "_ulCytomegalieVirusIgg";
            _ulCytomegalieVirusIgg.Size = new System.Drawing.Size(25, 13);
            _ulCytomegalieVirusIgg.TabIndex = 18;
            _ulCytomegalieVirusIgg.Text = "IgM";
            // 
            // _ulCytomegalieVirusIgmTiterOut
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance3.TextVAlignAsString = "Middle";
            appearance4.ForeColor = System.Drawing.Color.Blue;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance4.TextVAlignAsString = "Middle";
            _ulCytomegalieVirusIgmTiterOut.Appearances.Add(appearance3);
            _ulCytomegalieVirusIgmTiterOut.Appearances.Add(appearance4);
            _ulCytomegalieVirusIgmTiterOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            _ulCytomegalieVirusIgmTiterOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            _ulCytomegalieVirusIgmTiterOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "CytomegalieVirusIgm", true));
            _ulCytomegalieVirusIgmTiterOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            _ulCytomegalieVirusIgmTiterOut.Location = new System.Drawing.Point(320, 2);
            _ulCytomegalieVirusIgmTiterOut.Margin = new System.Windows.Forms.Padding(0);
            _ulCytomegalieVirusIgmTiterOut.Name = "_ulCytomegalieVirusIgmTiterOut";
            _ulCytomegalieVirusIgmTiterOut.Size = new System.Drawing.Size(71, 22);
            _ulCytomegalieVirusIgmTiterOut.TabIndex = 4;
            _ulCytomegalieVirusIgmTiterOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            _ulCytomegalieVirusIgmTiterOut.WrapText = false;
            // 
            // _ulCytomegalieVirusArztOut
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance5.TextVAlignAsString = "Middle";
            appearance6.ForeColor = System.Drawing.Color.Blue;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance6.TextVAlignAsString = "Middle";
            _ulCytomegalieVirusArztOut.Appearances.Add(appearance5);
            _ulCytomegalieVirusArztOut.Appearances.Add(appearance6);
            _ulCytomegalieVirusArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            _ulCytomegalieVirusArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            _ulCytomegalieVirusArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "AuthorLastName", true));
            _ulCytomegalieVirusArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            _ulCytomegalieVirusArztOut.Location = new System.Drawing.Point(607, 2);
            _ulCytomegalieVirusArztOut.Margin = new System.Windows.Forms.Padding(0);
            _ulCytomegalieVirusArztOut.Name = "_ulCytomegalieVirusArztOut";
            _ulCytomegalieVirusArztOut.Size = new System.Drawing.Size(115, 22);
            _ulCytomegalieVirusArztOut.TabIndex = 7;
            _ulCytomegalieVirusArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            _ulCytomegalieVirusArztOut.WrapText = false;
            // 
            // _ulCytomegalieVirusProtokollNrOut
            // 
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance7.TextVAlignAsString = "Middle";
            appearance8.ForeColor = System.Drawing.Color.Blue;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance8.TextVAlignAsString = "Middle";
            _ulCytomegalieVirusProtokollNrOut.Appearances.Add(appearance7);
            _ulCytomegalieVirusProtokollNrOut.Appearances.Add(appearance8);
            _ulCytomegalieVirusProtokollNrOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            _ulCytomegalieVirusProtokollNrOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            _ulCytomegalieVirusProtokollNrOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "CytomegalieVirusProtokollNr", true));
            _ulCytomegalieVirusProtokollNrOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            _ulCytomegalieVirusProtokollNrOut.Location = new System.Drawing.Point(508, 2);
            _ulCytomegalieVirusProtokollNrOut.Margin = new System.Windows.Forms.Padding(0);
            _ulCytomegalieVirusProtokollNrOut.Name = "_ulCytomegalieVirusProtokollNrOut";
            _ulCytomegalieVirusProtokollNrOut.Size = new System.Drawing.Size(99, 22);
            _ulCytomegalieVirusProtokollNrOut.TabIndex = 6;
            _ulCytomegalieVirusProtokollNrOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            _ulCytomegalieVirusProtokollNrOut.WrapText = false;
            // 
            // _ulCytomegalieVirusIgmKommentarOut
            // 
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance9.TextVAlignAsString = "Middle";
            appearance10.ForeColor = System.Drawing.Color.Blue;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance10.TextVAlignAsString = "Middle";
            _ulCytomegalieVirusIgmKommentarOut.Appearances.Add(appearance9);
            _ulCytomegalieVirusIgmKommentarOut.Appearances.Add(appearance10);
            _ulCytomegalieVirusIgmKommentarOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            _ulCytomegalieVirusIgmKommentarOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            _ulCytomegalieVirusIgmKommentarOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "CytomegalieVirusIgmKommentar", true));
            _ulCytomegalieVirusIgmKommentarOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            _ulCytomegalieVirusIgmKommentarOut.Location = new System.Drawing.Point(391, 2);
            _ulCytomegalieVirusIgmKommentarOut.Margin = new System.Windows.Forms.Padding(0);
            _ulCytomegalieVirusIgmKommentarOut.Name = "_ulCytomegalieVirusIgmKommentarOut";
            _ulCytomegalieVirusIgmKommentarOut.Size = new System.Drawing.Size(117, 22);
            _ulCytomegalieVirusIgmKommentarOut.TabIndex = 5;
            _ulCytomegalieVirusIgmKommentarOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            _ulCytomegalieVirusIgmKommentarOut.WrapText = false;
            // 
            // _ulCytomegalieVirusIggKommentarOut
            // 
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance11.TextVAlignAsString = "Middle";
            appearance12.ForeColor = System.Drawing.Color.Blue;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance12.TextVAlignAsString = "Middle";
            _ulCytomegalieVirusIggKommentarOut.Appearances.Add(appearance11);
            _ulCytomegalieVirusIggKommentarOut.Appearances.Add(appearance12);
            _ulCytomegalieVirusIggKommentarOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            _ulCytomegalieVirusIggKommentarOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            _ulCytomegalieVirusIggKommentarOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "CytomegalieVirusIggKommentar", true));
            _ulCytomegalieVirusIggKommentarOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            _ulCytomegalieVirusIggKommentarOut.Location = new System.Drawing.Point(221, 2);
            _ulCytomegalieVirusIggKommentarOut.Margin = new System.Windows.Forms.Padding(0);
            _ulCytomegalieVirusIggKommentarOut.Name = "_ulCytomegalieVirusIggKommentarOut";
            _ulCytomegalieVirusIggKommentarOut.Size = new System.Drawing.Size(99, 22);
            _ulCytomegalieVirusIggKommentarOut.TabIndex = 3;
            _ulCytomegalieVirusIggKommentarOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            _ulCytomegalieVirusIggKommentarOut.WrapText = false;
            // 
            // _ulCytomegalieVirusErgebnisOut
            // 
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance13.TextVAlignAsString = "Middle";
            appearance14.ForeColor = System.Drawing.Color.Blue;
            appearance14.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance14.TextVAlignAsString = "Middle";
            _ulCytomegalieVirusErgebnisOut.Appearances.Add(appearance13);
            _ulCytomegalieVirusErgebnisOut.Appearances.Add(appearance14);
            _ulCytomegalieVirusErgebnisOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            _ulCytomegalieVirusErgebnisOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            _ulCytomegalieVirusErgebnisOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "CytomegalieVirusErgebnis", true));
            _ulCytomegalieVirusErgebnisOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            _ulCytomegalieVirusErgebnisOut.Location = new System.Drawing.Point(80, 2);
            _ulCytomegalieVirusErgebnisOut.Margin = new System.Windows.Forms.Padding(0);
            _ulCytomegalieVirusErgebnisOut.Name = "_ulCytomegalieVirusErgebnisOut";
            _ulCytomegalieVirusErgebnisOut.Size = new System.Drawing.Size(70, 22);
            _ulCytomegalieVirusErgebnisOut.TabIndex = 1;
            _ulCytomegalieVirusErgebnisOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            _ulCytomegalieVirusErgebnisOut.WrapText = false;
            // 
            // _ulCytomegalieVirusIggTiterOut
            // 
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance15.TextVAlignAsString = "Middle";
            appearance16.ForeColor = System.Drawing.Color.Blue;
            appearance16.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.Word;
            appearance16.TextVAlignAsString = "Middle";
            _ulCytomegalieVirusIggTiterOut.Appearances.Add(appearance15);
            _ulCytomegalieVirusIggTiterOut.Appearances.Add(appearance16);
            _ulCytomegalieVirusIggTiterOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            _ulCytomegalieVirusIggTiterOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            _ulCytomegalieVirusIggTiterOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "CytomegalieVirusIgg", true));
            _ulCytomegalieVirusIggTiterOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            _ulCytomegalieVirusIggTiterOut.Location = new System.Drawing.Point(150, 2);
            _ulCytomegalieVirusIggTiterOut.Margin = new System.Windows.Forms.Padding(0);
            _ulCytomegalieVirusIggTiterOut.Name = "_ulCytomegalieVirusIggTiterOut";
            _ulCytomegalieVirusIggTiterOut.Size = new System.Drawing.Size(71, 22);
            _ulCytomegalieVirusIggTiterOut.TabIndex = 2;
            _ulCytomegalieVirusIggTiterOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            _ulCytomegalieVirusIggTiterOut.WrapText = false;
            // 
            // _dtpCytomegalieVirusDate
            // 
            _dtpCytomegalieVirusDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "Date", true));
            _dtpCytomegalieVirusDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            _dtpCytomegalieVirusDate.Location = new System.Drawing.Point(147, 15);
            _dtpCytomegalieVirusDate.Name = "_dtpCytomegalieVirusDate";
            _dtpCytomegalieVirusDate.Size = new System.Drawing.Size(85, 21);
            _dtpCytomegalieVirusDate.TabIndex = 0;
            _dtpCytomegalieVirusDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // _cbCytomegalieVirusErgebnis
            // 
            _cbCytomegalieVirusErgebnis.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "CytomegalieVirusErgebnis", true));
            _cbCytomegalieVirusErgebnis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _cbCytomegalieVirusErgebnis.FormattingEnabled = true;
            _cbCytomegalieVirusErgebnis.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "schwach positiv"});
            _cbCytomegalieVirusErgebnis.Location = new System.Drawing.Point(147, 44);
            _cbCytomegalieVirusErgebnis.Name = "_cbCytomegalieVirusErgebnis";
            _cbCytomegalieVirusErgebnis.Size = new System.Drawing.Size(100, 21);
            _cbCytomegalieVirusErgebnis.TabIndex = 1;
            // 
            // _btCancel
            // 
            _btCancel.Location = new System.Drawing.Point(506, 206);
            _btCancel.Name = "_btCancel";
            _btCancel.Size = new System.Drawing.Size(85, 23);
            _btCancel.TabIndex = 12;
            _btCancel.Text = "Abbrechen";
            _btCancel.UseVisualStyleBackColor = true;
            _btCancel.Click += new System.EventHandler(_btCancel_Click);
            // 
            // _tbCytomegalieVirusArztVorname
            // 
            _tbCytomegalieVirusArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            _tbCytomegalieVirusArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "AuthorFirstName", true));
            _tbCytomegalieVirusArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            _tbCytomegalieVirusArztVorname.Location = new System.Drawing.Point(256, 179);
            _tbCytomegalieVirusArztVorname.MaxLength = 35;
            _tbCytomegalieVirusArztVorname.Name = "_tbCytomegalieVirusArztVorname";
            _tbCytomegalieVirusArztVorname.ReadOnly = true;
            _tbCytomegalieVirusArztVorname.Size = new System.Drawing.Size(224, 20);
            _tbCytomegalieVirusArztVorname.TabIndex = 9;
            _tbCytomegalieVirusArztVorname.Tag = "Integer";
            // 
            // _tbCytomegalieVirusArztTitel
            // 
            _tbCytomegalieVirusArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            _tbCytomegalieVirusArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "AuthorTitle", true));
            _tbCytomegalieVirusArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            _tbCytomegalieVirusArztTitel.Location = new System.Drawing.Point(147, 179);
            _tbCytomegalieVirusArztTitel.MaxLength = 15;
            _tbCytomegalieVirusArztTitel.Name = "_tbCytomegalieVirusArztTitel";
            _tbCytomegalieVirusArztTitel.ReadOnly = true;
            _tbCytomegalieVirusArztTitel.Size = new System.Drawing.Size(88, 20);
            _tbCytomegalieVirusArztTitel.TabIndex = 8;
            _tbCytomegalieVirusArztTitel.Tag = "Integer";
            // 
            // _gbSerologieCytomegalieVirus
            // 
            _gbSerologieCytomegalieVirus.Controls.Add(_cbIgm);
            _gbSerologieCytomegalieVirus.Controls.Add(_cbIgg);
            _gbSerologieCytomegalieVirus.Controls.Add(_chUnterschriftDesArztes);
            _gbSerologieCytomegalieVirus.Controls.Add(_ulCytomegalieVirusSerologieDatum);
            _gbSerologieCytomegalieVirus.Controls.Add(_tbCytomegalieVirusArztVorname);
            _gbSerologieCytomegalieVirus.Controls.Add(_dtpCytomegalieVirusDate);
            _gbSerologieCytomegalieVirus.Controls.Add(_tbCytomegalieVirusArztTitel);
            _gbSerologieCytomegalieVirus.Controls.Add(_ulCytomegalieVirusSerologieErgebnis);
            _gbSerologieCytomegalieVirus.Controls.Add(_tbCytomegalieVirusArzt);
            _gbSerologieCytomegalieVirus.Controls.Add(_ulCytomegalieVirusSerologieArzt);
            _gbSerologieCytomegalieVirus.Controls.Add(_cbCytomegalieVirusErgebnis);
            _gbSerologieCytomegalieVirus.Controls.Add(_ulCytomegalieVirusSerologieProtokollNr);
            _gbSerologieCytomegalieVirus.Controls.Add(_ulCytomegalieVirusIgm);
            _gbSerologieCytomegalieVirus.Controls.Add(_tbCytomegalieVirusProtokollNr);
            _gbSerologieCytomegalieVirus.Controls.Add(_tbCytomegalieVirusIgmKommentar);
            _gbSerologieCytomegalieVirus.Controls.Add(_btSpeichern);
            _gbSerologieCytomegalieVirus.Controls.Add(_btCancel);
            _gbSerologieCytomegalieVirus.Controls.Add(_tbCytomegalieVirusIggKommentar);
            _gbSerologieCytomegalieVirus.Controls.Add(_ulCytomegalieVirusIgg);
            _gbSerologieCytomegalieVirus.Location = new System.Drawing.Point(3, 0);
            _gbSerologieCytomegalieVirus.Name = "_gbSerologieCytomegalieVirus";
            _gbSerologieCytomegalieVirus.Size = new System.Drawing.Size(740, 232);
            _gbSerologieCytomegalieVirus.TabIndex = 0;
            _gbSerologieCytomegalieVirus.TabStop = false;
            // 
            // _cbIgm
            // 
            _cbIgm.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "CytomegalieVirusIgm", true));
            _cbIgm.FormattingEnabled = true;
            _cbIgm.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "grenzwertig"});
            _cbIgm.Location = new System.Drawing.Point(147, 103);
            _cbIgm.Name = "_cbIgm";
            _cbIgm.Size = new System.Drawing.Size(100, 21);
            _cbIgm.TabIndex = 20;
            _cbIgm.SelectedValueChanged += new System.EventHandler(_cbIgm_SelectedValueChanged);
            // 
            // _cbIgg
            // 
            _cbIgg.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsCytomegalie, "CytomegalieVirusIgg", true));
            _cbIgg.FormattingEnabled = true;
            _cbIgg.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ",
            "grenzwertig"});
            _cbIgg.Location = new System.Drawing.Point(147, 75);
            _cbIgg.Name = "_cbIgg";
            _cbIgg.Size = new System.Drawing.Size(100, 21);
            _cbIgg.TabIndex = 19;
            _cbIgg.SelectedValueChanged += new System.EventHandler(_cbIgg_SelectedValueChanged);
            // 
            // _chUnterschriftDesArztes
            // 
            _chUnterschriftDesArztes.AutoSize = true;
            _chUnterschriftDesArztes.Location = new System.Drawing.Point(9, 157);
            _chUnterschriftDesArztes.Name = "_chUnterschriftDesArztes";
            _chUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            _chUnterschriftDesArztes.TabIndex = 7;
            _chUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            _chUnterschriftDesArztes.UseVisualStyleBackColor = true;
            _chUnterschriftDesArztes.CheckedChanged += new System.EventHandler(_chUnterschriftDesArztes_CheckedChanged);
            // 
            // SerologieCytomegalievirusRowUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "SerologieCytomegalievirusRowUC";
            Size = new System.Drawing.Size(753, 269);
            _pnSummary.ResumeLayout(false);
            _pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_bsCytomegalie).EndInit();
            ((System.ComponentModel.ISupportInitialize)_dtpCytomegalieVirusDate).EndInit();
            _gbSerologieCytomegalieVirus.ResumeLayout(false);
            _gbSerologieCytomegalieVirus.PerformLayout();
            ResumeLayout(false);
        }
    }
}
