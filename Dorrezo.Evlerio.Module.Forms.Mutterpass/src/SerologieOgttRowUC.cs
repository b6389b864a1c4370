/*
 * Edits one SerologieGlukosetoleranz record as a table row that switches between a one-line
 * summary and a detail panel. InitView must run after Data is set: it checks the record's type,
 * binds it to _bsGlukosetoleranz, and every designer-bound text box, radio button and summary
 * label reads and writes through that source. Clicking the summary date label creates a new row,
 * opens the detail view or closes it, depending on the label text and the current view state. The
 * doctor-signature checkbox shows or hides the read-only author name fields and, when checked, has
 * the record fill in its signature.
 */
using System;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client;
using Infragistics.Win;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract;


namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
   /// <summary>
    /// Usercontrol für die Eingabe der OGTT
    /// </summary>
   public partial class SerologieOgttRowUC : TableRowUC
   {
        #region Designervariablen

        private Panel _pnOgttScreening;
        private RadioButton _rbGlukosetoleranzMethodeOgtt75;
        private RadioButton _rbGlukosetoleranzMethodeOgtt50;
        private Panel _pnErgebnis;
        private RadioButton _rbOgttErgebnisOB;
        private RadioButton _rbOgttErgebnisPath;
        private TextBox _tbOgttInsulin;
        private TextBox _tbOgttCPeptidSerum;
        private TextBox _tbOgttNach2h;
        private TextBox _tbOgttNach1h;
        private TextBox _tGlukoseNuechtern;
        private Label _ulOgttInsulin;
        private Label _ulOgttErgebnis75g;
        private TextBox _tbOgttArzt;
        private Label _ulOgttArzt;
        private TextBox _tbOgttProtokollNr;
        private Label _ulOgttProtokollNr;
        private Label _ulOgttDatum;
        private Label _ulOgttOGTT50g;
        private Label _ulOgttCPeptidSerum;
        private Label _ulOgttOGTT2h;
        private Label _ulOgttOGTT1h;
        private Label _ulOgttGlucoseNuechtern;
        private Infragistics.Win.Misc.UltraLabel _ulOgttDatumOut;
        private Infragistics.Win.Misc.UltraLabel _ulGlokoseNuechtern;
        private Button _btSpeichern;
        private Infragistics.Win.Misc.UltraLabel _ulOgttArztOut;
        private Infragistics.Win.Misc.UltraLabel _ulProtokollNr;
        private Infragistics.Win.Misc.UltraLabel _ulMethode;
        private Infragistics.Win.Misc.UltraLabel _ulHbA1cHeader;
        private Infragistics.Win.Misc.UltraLabel _ulOgttNach2h;
        private Infragistics.Win.Misc.UltraLabel _ulOgttNach1h;
        /// <summary>
        /// Every designer binding goes through this source; its DataSource starts as the record
        /// type and is replaced with the real record in InitView.
        /// </summary>
        internal BindingSource _bsGlukosetoleranz;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpGlukoseDate;
        private Button _btCancel;
        private TextBox _tbOgttArztVorname;
        private TextBox _tbOgttArztTitel;
        private GroupBox _gbSerologieAKLaborMuri;
        private CheckBox _chUnterschriftDesArztes;
        private Infragistics.Win.Misc.UltraLabel _ulErgebnis;
        private TextBox _tbHbA1c;
        private Label _ulHbA1c;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SerologieOgttRowUC()
        {
            InitializeComponent();
            // Caps the examination date at the day the control is created, so no future date can
            // be picked.
            _dtpGlukoseDate.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpGlukoseDate);
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Called from InitView and on every checkbox change; the three name boxes and their label
        /// always share the checkbox state.
        /// </summary>
        private void SetSignatureVisible()
        {
            if (_chUnterschriftDesArztes.Checked)
            {
                _tbOgttArzt.Visible = true;
                _tbOgttArztTitel.Visible = true;
                _tbOgttArztVorname.Visible = true;
                _ulOgttArzt.Visible = true;
            }
            else
            {
                _tbOgttArzt.Visible = false;
                _tbOgttArztTitel.Visible = false;
                _tbOgttArztVorname.Visible = false;
                _ulOgttArzt.Visible = false;
            }
        }

        /// <summary>
        /// Checks the box only when the stored record already has a non-empty last name; it never
        /// unchecks it. A change in Checked raises CheckedChanged, which also runs FillSignature.
        /// </summary>
        private void SetSignature(SerologieGlukosetoleranz data)
        {
            if ((data.AuthorLastName != null) && !String.Empty.Equals(data.AuthorLastName))
            {
                _chUnterschriftDesArztes.Checked = true;
            }
        }

        private void FillSignature()
        {
            if (_chUnterschriftDesArztes.Checked)
            {
                // The cast relies on InitView having put the record into DataSource; before that,
                // the source holds only the type set by the designer.
                var data = (SerologieGlukosetoleranz) _bsGlukosetoleranz.DataSource;
                data.FillSignature();
            }
        }

        #endregion

        /// <summary>
        /// Throws InvalidOperationException when Data is null or not a SerologieGlukosetoleranz.
        /// SetSignature must come before SetSignatureVisible so that the visibility matches a
        /// signature loaded from the record.
        /// </summary>
        public override void InitView()
        {
            if (Data == null)
            {
                throw new InvalidOperationException("Property <Data> not initialized");
            }
            if (!(Data is SerologieGlukosetoleranz))
            {
                throw new InvalidOperationException("Property <Data> contains the wrong object type");
            }
            _bsGlukosetoleranz.DataSource = Data;
            _errorProvider.DataSource = _bsGlukosetoleranz;
            CancelButton = _btCancel;
            SaveButton = _btSpeichern;
            RegisterToolTips();
            SetSignature((SerologieGlukosetoleranz)Data);
            SetSignatureVisible();
        }

        private void _btSpeichern_Click(object sender, EventArgs e)
        {
            // Only switches back to summary view; the entered values have already reached the
            // record through the bindings.
            CurrentViewState = ViewState.SummaryView;
        }

        private void _tbOgttDatum_Click(object sender, EventArgs e)
        {
            // Example: in summary view with the label showing AddRecordText, a new row is created;
            // with any other text the detail view opens; in detail view a click collapses the row.
            if (_ulOgttDatumOut.Text == AddRecordText && CurrentViewState == ViewState.SummaryView)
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

        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            // Visibility is updated before filling, so the fields are already shown when the
            // record receives its signature data.
            SetSignatureVisible();
            FillSignature();
        }
    }
}
