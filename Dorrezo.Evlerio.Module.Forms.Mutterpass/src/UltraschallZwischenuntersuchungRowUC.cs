/*
 * Edit and summary row for one ultrasound examination between the screenings, bound through
 * _bsUltraschallZwischenuntersuchung to an UltraschallZwischenuntersuchung object. InitView has to
 * run after Data is set: it checks the type, binds the object, connects the error provider and the
 * cancel and save buttons, and restores the signature state. The handlers then work on that bound
 * object: one resets it to its defaults, the radio buttons set its unit flag, the single-foetus
 * box enables or disables the second and third measurement series, and three chart buttons reach
 * the whole Mutterpass through the object's back reference to open a growth chart window.
 */
namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    using Dorrezo.Evlerio.Beo.MutterKindPaket;
    using Dorrezo.Evlerio.Client.UI;

    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;

    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The user control for recording an ultrasonic midterm examination.
    /// </summary>
    public partial class UltraschallZwischenuntersuchungRowUC : TableRowUC
    {
        /// <summary>
        /// Designer container; Dispose releases it when it exists, and the base class handles the
        /// rest.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TextBox _tbZwischenuntersuchungBemerkung;
        private TextBox _tbZwischenuntersuchungPlazentalokationKommentar;
        private UltraDateTimeEditor _dtpZwischenuntersuchungDatum;
        private ComboBox _cbZwischenuntersuchungKindslage;
        private Label _ulZwischenuntersuchungKindslage;
        private Label _ulZwischenuntersuchungZeitgerechteEntw;
        private ComboBox _cbZwischenuntersuchungZeitgerechteEntwicklung;
        private Label _ulZwischenuntersuchungPlazenta;
        private ComboBox _cbZwischenuntersuchungPlazentalokation;
        private TextBox _tbZwischenuntersuchungArzt;
        private Label _ulZwischenuntersuchungArzt;
        private Label _ulZwischenuntersuchungDatum;
        private GroupBox grpKontrollBefunde;
        private CheckBox _chZwischenuntersuchungBewegung;
        private Label _ulZwischenuntersuchungBewegung;
        private CheckBox _chZwischenuntersuchungHerztaetigkeit;
        private Label _ulZwischenuntersuchungHerztaetigkeit;
        private CheckBox _chZwischenuntersuchungFetalerStrukturen;
        private Label _ulZwischenuntersuchungFetaleStrukturen;
        private CheckBox _chZwischenuntersuchungKoerperumriss;
        private Label _ulZwischenuntersuchungKoerperumriss;
        private CheckBox _chZwischenuntersuchungKoerperlicheEntwicklung;
        private Label _ulZwischenuntersuchungKoerperEntwicklung;
        private CheckBox _chZwischenuntersuchungFruchtwassermenge;
        private Label _ulZwischenuntersuchungFruchtwassermenge;
        private Label _ulZwischenuntersuchungKonsiliaruntersuchung;
        private CheckBox _chZwischenuntersuchungKonsiliaruntersuchungVeranlasst;
        private Label _ulZwischenuntersuchungBemerkungen;
        /// <summary>
        /// Shows the calculated pregnancy week in weeks and days.
        /// </summary>
        private TextBox _tbRechnerischeSswInWochenUndTagen;
        private Label _ulZwischenuntersuchungRechnerischeSSW;
        private CheckBox _chZwischenuntersuchungLebenszeichen;
        private Label _ulZwischenuntersuchungEinling;
        private Label _ulZwischenuntersuchungLebenszeichen;
        private CheckBox _chZwischenuntersuchungEinling;
        private Button _btSpeichern;
        /// <summary>
        /// The ...Out labels belong to the summary view; the date label's text is also compared
        /// with AddRecordText to tell the empty add row apart from a recorded one.
        /// </summary>
        private UltraLabel _ulZwischenuntersuchungDatumOut;
        private UltraLabel _ulZwischenuntersuchungRechnerischeSswOut;
        private UltraLabel _ulZwischenuntersuchungKindslageOut;
        private UltraLabel _ulZwischenuntersuchungLebenszeichenOut;
        private UltraLabel _ulZwischenuntersuchungEinlingOut;
        private UltraLabel _ulZwischenuntersuchungPlazentalokationOut;
        private UltraLabel _ulZwischenuntersuchungApdOut;
        private UltraLabel _ulZwischenuntersuchungFodOut;
        private UltraLabel _ulZwischenuntersuchungFlOut;
        private UltraLabel _ulZwischenuntersuchungAtdOut;
        private UltraLabel _ulZwischenuntersuchungBpdOut;
        private UltraLabel _ulZwischenuntersuchungBewegungOut;
        private UltraLabel _ulZwischenuntersuchungKoerperumrissOut;
        private UltraLabel _ulZwischenuntersuchungHerztaetigkeitOut;
        private UltraLabel _ulZwischenuntersuchungKoerperlicheEntwicklungOut;
        private UltraLabel _ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut;
        private UltraLabel _ulZwischenuntersuchungFetalerStrukturenOut;
        private UltraLabel _ulZwischenuntersuchungFruchtwassermengeOut;
        private UltraLabel _ulZwischenuntersuchungZeitgerechteEntwicklungOut;
        private UltraLabel _ulZwischenuntersuchungArztOut;
        /// <summary>
        /// Internal so other code can reach the binding; InitView sets its DataSource to Data, and
        /// the handlers cast that DataSource back to UltraschallZwischenuntersuchung.
        /// </summary>
        internal BindingSource _bsUltraschallZwischenuntersuchung;
        private Button _btNormkurvenATD;
        private Button _btNormkurvenBPD;
        private Button _btCancel;
        private TextBox _tbZwischenuntersuchungArztTitel;
        private TextBox _tbZwischenuntersuchungArztVorname;
        private GroupBox _gbZwischenuntersuchung;
        private Label _ulZwischenuntersuchungSSWKorrigiert;
        /// <summary>
        /// The corrected week is entered as weeks plus days; the data object combines them into one
        /// day count for the CDA as weeks * 7 + days, e.g. 20 and 3 give 143.
        /// </summary>
        private TextBox _tbZwischenuntersuchungSswKorrigiertWochen;
        private TextBox _tbZwischenuntersuchungSswKorrigiertTage;
        private Label _ulZwischenuntersuchungSeparator;
        /// <summary>
        /// Internal Standardwerte button; its click handler resets the bound object through
        /// SetUltraschallZwischenuntersuchungBODefaults.
        /// </summary>
        internal Button _btgbUntersuchungsstatusStandardwerte;
        /// <summary>
        /// Controls whether the physician name boxes are shown and whether the signature is filled
        /// into the bound object.
        /// </summary>
        private CheckBox _chZwischenuntersuchungUnterschriftDesArztes;
        private Button _btNormkurven;
        private UltraLabel _ulZwischenuntersuchungHlOut;
        private UltraLabel _ulZwischenuntersuchungAuOut;
        private UltraLabel _ulZwischenuntersuchungKuOut;
        private GroupBox _gbZwischenuntersuchungAngabenZumKind;
        /// <summary>
        /// Third measurement series; enabled only while the single-foetus box is unchecked.
        /// </summary>
        private TextBox _tbZwischenuntersuchungKu3;
        private Label _ulZwischenuntersuchungFOD3;
        private TextBox _tbZwischenuntersuchungFod3;
        private Label _ulZwischenuntersuchungBPD3;
        private TextBox _tbZwischenuntersuchungBpd3;
        private Label _ulZwischenuntersuchungKU3;
        private TextBox _tbZwischenuntersuchungApd3;
        private Label _ulZwischenuntersuchungATD3;
        private TextBox _tbZwischenuntersuchungAtd3;
        private Label _ulZwischenuntersuchungAPD3;
        private TextBox _tbZwischenuntersuchungAu3;
        private Label _ulZwischenuntersuchungAU3;
        private Label _ulZwischenuntersuchungFL3;
        private TextBox _tbZwischenuntersuchungFl3;
        private Label _ulZwischenuntersuchungHL3;
        private TextBox _tbZwischenuntersuchungHl3;
        /// <summary>
        /// Second measurement series; enabled only while the single-foetus box is unchecked.
        /// </summary>
        private TextBox _tbZwischenuntersuchungKu2;
        private Label _ulZwischenuntersuchungFOD2;
        private TextBox _tbZwischenuntersuchungFod2;
        private Label _ulZwischenuntersuchungBPD2;
        private TextBox _tbZwischenuntersuchungBpd2;
        private Label _ulZwischenuntersuchungKU2;
        private TextBox _tbZwischenuntersuchungApd2;
        private Label _ulZwischenuntersuchungATD2;
        private TextBox _tbZwischenuntersuchungAtd2;
        private Label _ulZwischenuntersuchungAPD2;
        private TextBox _tbZwischenuntersuchungAu2;
        private Label _ulZwischenuntersuchungAU2;
        private Label _ulZwischenuntersuchungFL2;
        private TextBox _tbZwischenuntersuchungFl2;
        private Label _ulZwischenuntersuchungHL2;
        private TextBox _tbZwischenuntersuchungHl2;
        /// <summary>
        /// Holds the centimetre and millimetre radio buttons that set the bound object's unit flag.
        /// </summary>
        private Panel _pnMasseinheit;
        private RadioButton _rbMm;
        private RadioButton _rbCm;
        /// <summary>
        /// First measurement series, which has no number suffix; EnableDisableFields never touches
        /// these boxes, so they stay editable for a single foetus as well.
        /// </summary>
        private TextBox _tbZwischenuntersuchungKu;
        private Label _ulZwischenuntersuchungFOD;
        private TextBox _tbZwischenuntersuchungFod;
        private Label _ulZwischenuntersuchungBPD;
        private TextBox _tbZwischenuntersuchungBpd;
        private Label _ulZwischenuntersuchungKU;
        private TextBox _tbZwischenuntersuchungApd;
        private Label _ulZwischenuntersuchungATD;
        private TextBox _tbZwischenuntersuchungAtd;
        private Label _ulZwischenuntersuchungAPD;
        private TextBox _tbZwischenuntersuchungAu;
        private Label _ulZwischenuntersuchungAU;
        private Label _ulZwischenuntersuchungFL;
        private TextBox _tbZwischenuntersuchungFl;
        private Label _ulZwischenuntersuchungHL;
        private TextBox _tbZwischenuntersuchungHl;

        /// <summary>
        /// Initializes a new instance of the UltraschallZwischenuntersuchungRowUC class.
        /// </summary>
        public UltraschallZwischenuntersuchungRowUC()
        {
            this.InitializeComponent();
            // Dates after today cannot be picked. Today is read again whenever the editor is
            // entered, so a control that stays open past midnight accepts the new day.
            this._dtpZwischenuntersuchungDatum.MaxDate = DateTime.Today;
            // Reads today again each time the editor is entered, so the limit set above moves on
            // to the new day when the control stays open past midnight.
            UserControlUtil.RenewMaxDateOnEnter(this._dtpZwischenuntersuchungDatum);
            // Runs before any data is bound, so it uses the checkbox's initial state; the
            // CheckedChanged handler below repeats this when the box changes.
            this.EnableDisableFields(this._chZwischenuntersuchungEinling.Checked);
        }

        /// <summary>
        /// Makes the signature field visible, if the checkbox is checked
        /// </summary>
        private void SetSignatureVisible()
        {
            // Four controls are switched together: the surname, title and first name boxes and
            // their label.
            if (this._chZwischenuntersuchungUnterschriftDesArztes.Checked)
            {
                this._tbZwischenuntersuchungArzt.Visible = true;
                this._tbZwischenuntersuchungArztTitel.Visible = true;
                this._tbZwischenuntersuchungArztVorname.Visible = true;
                this._ulZwischenuntersuchungArzt.Visible = true;
            }
            else
            {
                this._tbZwischenuntersuchungArzt.Visible = false;
                this._tbZwischenuntersuchungArztTitel.Visible = false;
                this._tbZwischenuntersuchungArztVorname.Visible = false;
                this._ulZwischenuntersuchungArzt.Visible = false;
            }
        }

        /// <summary>
        /// Sets checkbox signature checked, if signature exists
        /// </summary>
        /// <param name="data">UltrasoundMidwayExamination-Object</param>
        private void SetSignature(UltraschallZwischenuntersuchung data)
        {
            // Sets checkbox signature checked, if signature exists
            if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
            {
                // Only ever sets the box, never clears it; an empty or null surname leaves the
                // current state as it is.
                this._chZwischenuntersuchungUnterschriftDesArztes.Checked = true;
            }
        }

        /// <summary>
        /// Fills the sinature beoi
        /// </summary>
        private void FillSignature()
        {
            // Fills UltraschallZwischenuntersuchung-Object with values
            if (this._chZwischenuntersuchungUnterschriftDesArztes.Checked)
            {
                (this._bsUltraschallZwischenuntersuchung.DataSource as UltraschallZwischenuntersuchung).FillSignature();
            }
        }

        // enables or disables the fields of further fetuses
        private void EnableDisableFields(bool isEinling)
        {

            //Fieldis enabled only when isEindlig is false
            this._tbZwischenuntersuchungApd2.Enabled = !isEinling;
            // Only the boxes of series 2 and 3 are switched; values already typed into them stay
            // in the object when they are disabled.
            this._tbZwischenuntersuchungApd3.Enabled = !isEinling;
            this._tbZwischenuntersuchungAtd2.Enabled = !isEinling;
            this._tbZwischenuntersuchungAtd3.Enabled = !isEinling;
            this._tbZwischenuntersuchungAu2.Enabled = !isEinling;
            this._tbZwischenuntersuchungAu3.Enabled = !isEinling;
            this._tbZwischenuntersuchungBpd2.Enabled = !isEinling;
            this._tbZwischenuntersuchungBpd3.Enabled = !isEinling;
            this._tbZwischenuntersuchungFl2.Enabled = !isEinling;
            this._tbZwischenuntersuchungFl3.Enabled = !isEinling;
            this._tbZwischenuntersuchungFod2.Enabled = !isEinling;
            this._tbZwischenuntersuchungFod3.Enabled = !isEinling;
            this._tbZwischenuntersuchungHl2.Enabled = !isEinling;
            this._tbZwischenuntersuchungHl3.Enabled = !isEinling;
            this._tbZwischenuntersuchungKu2.Enabled = !isEinling;
            this._tbZwischenuntersuchungKu3.Enabled = !isEinling;

        }

        /// <summary>
        /// This class only accepts UltraschallZwischenuntersuchung as argument for the property Data
        /// </summary>
        public override void InitView()
        {
            // Both checks run before anything is bound, so a wrong call fails here rather than in
            // a later cast in the handlers.
            if (this.Data == null)
            {
                throw new InvalidOperationException("Property <Data> not initialized");
            }

            // The handlers and SetSignature cast Data or the DataSource to
            // UltraschallZwischenuntersuchung, which relies on this check.
            if (!(this.Data is UltraschallZwischenuntersuchung))
            {
                throw new InvalidOperationException("Property <Data> contains the wrong object type");
            }

            // Select the current dataset to display
            this._bsUltraschallZwischenuntersuchung.DataSource = this.Data;
            
            // Connect errorProvider with its Datasource
            this._errorProvider.DataSource = this._bsUltraschallZwischenuntersuchung;

            // The Esc Key press ion the ParentForm will fire the _btCancel_Click Event
            this.CancelButton = this._btCancel;
            // Registered with the base class together with the cancel button above.
            this.SaveButton = this._btSpeichern;

            // Register ToolTips for the ValidationRules which are defined for every UC View
            this.RegisterToolTips();

            // if there is a signature available, display it
            this.SetSignature(this.Data as UltraschallZwischenuntersuchung);
            // Called explicitly after SetSignature so the name boxes match the checkbox even when
            // SetSignature left it unchanged.
            this.SetSignatureVisible();

        }

        /// <summary>
        /// the save button changes the view to summary view
        /// </summary>
        /// <param name="sender">
        /// Sender of event
        /// </param>
        /// <param name="e">
        /// Arguments
        /// </param>
        private void _btSpeichern_Click(object sender, EventArgs e)
        {
            // Switching to the summary view is the whole save action here; no data is written in
            // this handler.
            this.CurrentViewState = ViewState.SummaryView;
        }

        /// <summary>
        /// toggle row edit / summary
        /// </summary>
        private void _tbZwischenuntersuchungDatum_Click(object sender, EventArgs e)
        {
            // Three cases: in summary view with the placeholder text the row is new, so a record
            // is created; in summary view with a real date the row opens in detail view; in detail
            // view it goes back to summary.
            if (this._ulZwischenuntersuchungDatumOut.Text == AddRecordText && this.CurrentViewState == ViewState.SummaryView)
            {
                this.CreateNewRow();
            }
            else if (this.CurrentViewState == ViewState.SummaryView)
            {
                this.CurrentViewState = ViewState.DetailView;
            }
            else
            {
                this.CurrentViewState = ViewState.SummaryView;
            }
        }

        /// <summary>
        /// Creates measurements for a chart to compare "Werte" of fetus and open chart
        /// </summary>
        /// <param name="sender">
        /// Sender of event
        /// </param>
        /// <param name="e">
        /// Arguments
        /// </param>
        private void _btNormkurvenATD_Click(object sender, EventArgs e)
        {
            // Each chart handler builds a fresh utility, so no measurement list is carried over
            // from an earlier click.
            NormkurvenUtility nu = new NormkurvenUtility();
            try
            {
                // The back reference links the examination to its Mutterpass, whose examinations
                // the chart values are gathered from; it stays null until SetBackReference has
                // been called.
                MutterpassDocument mutterpass = (Data as UltraschallZwischenuntersuchung).GetBackReference();
                if (mutterpass != null)
                {
                    nu.MessWerte = nu.GetNormkurvenValuesATD(mutterpass);

                    // Out-of-range values only raise a warning; the chart window is still opened
                    // afterwards.
                    if (nu.ValueOutOfRange)
                    {
                        MessageBox.Show(this.ParentForm, SR.ChartMessage_Range, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    NormkurvenForm nf = new NormkurvenForm();
                    // The image height is set a little below the window height so the chart fits
                    // into the window.
                    nf.Size = new Size(541, 550);
                    nf.Text = "Normkurve für den fetalen Wachstumsverlauf";
                    nu.ImageHeight = 520;
                    nf._pBNormkurve.Image = nu.CreateChart("FetalerWachstumsverlaufATD");
                    nf.Show(this.ParentForm);
                }
                else
                {
                    // Thrown only to reach the catch below, which shows its message in an error
                    // dialog.
                    throw new ArgumentNullException("Mutterpass");
                }
            }
            catch (Exception ex)
            {
                // Every failure while collecting values or building the chart is shown as an error
                // dialog and goes no further.
                MessageDialog.ShowError(this, ex.Message);
            }

        }


        /// <summary>
        /// Creates measurements for a chart to compare "Werte" of fetus and open chart
        /// </summary>
        /// <param name="sender">
        /// Sender of event
        /// </param>
        /// <param name="e">
        /// Arguments
        /// </param>
        private void _btNormkurvenBPD_Click(object sender, EventArgs e)
        {
            // Same flow as the ATD chart, with the BPD values and a smaller window (520 high,
            // image 500).
            NormkurvenUtility nu = new NormkurvenUtility();
            try
            {
                MutterpassDocument mutterpass = (Data as UltraschallZwischenuntersuchung).GetBackReference();
                if (mutterpass != null)
                {
                    nu.MessWerte = nu.GetNormkurvenValuesBPD(mutterpass);

                    if (nu.ValueOutOfRange)
                    {
                        MessageBox.Show(this.ParentForm, SR.ChartMessage_Range, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    NormkurvenForm nf = new NormkurvenForm();
                    nf.Size = new Size(541, 520);
                    nf.Text = "Normkurve für den fetalen Wachstumsverlauf";
                    nu.ImageHeight = 500;
                    nf._pBNormkurve.Image = nu.CreateChart("FetalerWachstumsverlaufBPD");
                    nf.Show(this.ParentForm);
                }
                else
                {
                    throw new ArgumentNullException("Mutterpass");
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(this, ex.Message);
            }
        }

        /// <summary>
        /// Cancels the editing of the row
        /// </summary>
        /// <param name="sender">
        /// Sender of event
        /// </param>
        /// <param name="e">
        /// Arguments
        /// </param>
        private void _btCancel_Click(object sender, EventArgs e)
        {
            // Leaves the discarding of the row's edits to the base class.
            this.CancelRow();
        }

        /// <summary>
        /// Button _btgbUntersuchungsstatusStandardwerte clicked.
        /// </summary>
        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            ((UltraschallZwischenuntersuchung)this._bsUltraschallZwischenuntersuchung.DataSource).SetUltraschallZwischenuntersuchungBODefaults();
        }

        /// <summary>
        /// chUnterschriftDesArztes checkbox changed
        /// </summary>
        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            // Visibility is updated first, then the signature is filled; unchecking only hides the
            // name boxes and leaves the object's author values as they are.
            this.SetSignatureVisible();
            this.FillSignature();
        }

        /// <summary>
        /// Creates measurements for a chart to compare"Werte" of fetus and open chart
        /// </summary>
        /// <param name="sender">
        /// Sender of event
        /// </param>
        /// <param name="e">
        /// Arguments
        /// </param>
        private void _btNormkurven_Click(object sender, EventArgs e)
        {
            // The combined chart puts ATD and BPD into one list and the SSL values into a second
            // one.
            NormkurvenUtility nu = new NormkurvenUtility();
            try
            {
                MutterpassDocument mutterpass = (Data as UltraschallZwischenuntersuchung).GetBackReference();
                if (mutterpass != null)
                {
                    // ATD values come first; the BPD values are appended to the same list with a
                    // vertical offset for the combined chart.
                    nu.MessWerte = nu.GetNormkurvenValuesATD(mutterpass);
                    nu.MessWerte.AddRange(nu.GetNormkurvenValuesBPDinklVertOffset(mutterpass, "FetalerWachstumsverlaufALL"));
                    // SSL values go into their own list instead of being appended to MessWerte.
                    nu.SslMessWerte = nu.GetNormkurvenValuesSSL(mutterpass);
                    if (nu.ValueOutOfRange)
                    {
                        MessageBox.Show(this.ParentForm, SR.ChartMessage_Range, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    NormkurvenForm nf = new NormkurvenForm();
                    // The tallest window (730, image 700), because it holds all the curves.
                    nf.Size = new Size(541, 730);
                    nf.Text = "Normkurven für den fetalen Wachstumsverlauf";
                    nu.ImageHeight = 700;
                    nf._pBNormkurve.Image = nu.CreateChart("FetalerWachstumsverlaufALL");
                    nf.Show(this.ParentForm);

                }
                else
                {
                    throw new ArgumentNullException("Mutterpass");
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(this, ex.Message);
            }
        }

        /// <summary>
        /// switches the unit of measurement to centimeters
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _rbCm_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only for the button that becomes checked, so the unchecked partner's event
            // changes nothing; InMm = false means InCm = true, so InMillimetres multiplies stored
            // values by 10, e.g. a BPD of 5.2 becomes 52 mm.
            if (this._rbCm.Checked)
            {
                ((UltraschallZwischenuntersuchung)this._bsUltraschallZwischenuntersuchung.DataSource).ZwischenuntersuchungInMm = false;
            }
        }

        /// <summary>
        /// switches the unit of measurement to millimeters
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _rbMm_CheckedChanged(object sender, EventArgs e)
        {
            // Setting InCm to false makes InMillimetres read stored values unchanged, so 52 stays
            // 52 mm in the range check against the 1 to 120 limit for BPD.
            if (this._rbMm.Checked)
            {
                ((UltraschallZwischenuntersuchung)this._bsUltraschallZwischenuntersuchung.DataSource).ZwischenuntersuchungInCm = false;
            }
        }

        /// <summary>
        /// Checks if zwischenuntersuchung identity is switched to/from "einling"
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _chZwischenuntersuchungEinling_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means one foetus, so series 2 and 3 are disabled; unchecked enables them.
            this.EnableDisableFields(this._chZwischenuntersuchungEinling.Checked);
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, and only when the
            // designer created the container.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
