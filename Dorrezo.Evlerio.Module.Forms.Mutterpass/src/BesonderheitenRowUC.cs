using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Daten zu besonderen Untersuchungen (Besonderheiten)
    /// </summary>
    public partial class BesonderheitenRowUC : TableRowUC
    {
        #region Constructor

        /// <summary>
        /// Normaler Konstruktor
        /// </summary>
        public BesonderheitenRowUC()
        {
            InitializeComponent();

            // Hides the signature fields before any data is bound, because the box starts
            // unchecked.
            SetSignatureVisible();

            _dtpBesonderheitenDate.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpBesonderheitenDate);
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Inittialsierung der Anzeige
        /// </summary>
        public override void InitView()
        {
            if (Data == null)
            {
                // InitView requires a Besonderheiten object in Data. The cast below depends on
                // this check.
                throw new InvalidOperationException("Property <Data> not initialized");
            }

            if (!(Data is Besonderheiten))
            {
                throw new InvalidOperationException("Property <Data> contains the wrong object type");
            }

            // Data Binding
            _bsBesonderheiten.DataSource = Data;

            // die Buttons für den Cancel und Speichern Aktionen
            CancelButton = _btCancel;
            SaveButton = _btSpeichern;

            // der Tool-Tip
            RegisterToolTips();

            // Set again on every InitView. A row kept open past midnight gets the new day from the
            // Enter handler wired in the constructor.
            _dtpBesonderheitenDate.MaxDate = DateTime.Today;

            // Must run before SetSignatureVisible. Checking the box fires CheckedChanged, which
            // already toggles the fields and calls FillSignature on the freshly bound data.
            SetSignature((Besonderheiten)Data);
            SetSignatureVisible();
        }

        /// <summary>
        /// Setzt die Anzeige der Unterschrift des Arztes
        /// </summary>
        private void SetSignatureVisible()
        {
            if (_chUnterschriftDesArztes.Checked)
            {
                _tbBesonderheitenArzt.Visible = true;
                _tbBesonderheitenArztTitel.Visible = true;
                _tbBesonderheitenArztVorname.Visible = true;
                _ulBesonderheitenArzt.Visible = true;
            }
            else
            {
                _tbBesonderheitenArzt.Visible = false;
                _tbBesonderheitenArztTitel.Visible = false;
                _tbBesonderheitenArztVorname.Visible = false;
                _ulBesonderheitenArzt.Visible = false;
            }
        }
        /// <summary>
        /// Setzt die Unterschrift des Arztes, falls ein Eintrag vorhanden ist
        /// </summary>
        private void SetSignature(Besonderheiten data)
        {
            //eine Unterschrift des Arztes ist vorhanden, also wird die Checkbox gesetzt
            if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
            {
                // Only ever sets the box, never clears it. A reused control keeps the box checked
                // from the previous record.
                _chUnterschriftDesArztes.Checked = true;
            }
        }

        /// <summary>
        /// Unterschriftsfelder ausfüllen
        /// </summary>
        private void FillSignature()
        {
            // FillSignature on the data object runs only while the box is checked. Unchecking just
            // hides the fields and leaves the stored names as they are.
            if (_chUnterschriftDesArztes.Checked)
            {
                ((Besonderheiten)_bsBesonderheiten.DataSource).FillSignature();
            }
        }

        #endregion Methods

        /// <summary>
        /// Behandelt den Click-Event des Speichern-Buttons.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argumente</param>
        private void _btSpeichern_Click(object sender, EventArgs e)
        {
            // Save only switches back to the summary. The bound values were already written
            // through data binding.
            CurrentViewState = ViewState.SummaryView;
        }

        /// <summary>
        /// Behandelt den Click-Event des Datum der Untersuchung Out-Text-Feldes.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argumente</param>
        private void _tbCtgDatumOut_Click(object sender, EventArgs e)
        {
            // The "Neu" placeholder in summary view creates a new record instead of opening the
            // details. Any other click in summary view opens the details, and a click in detail
            // view closes them.
            if (_tbBesonderheitenDatumOut.Text == AddRecordText && CurrentViewState == ViewState.SummaryView)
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
        /// Behandelt den Click-Event des Abbruch-Buttons.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argumente</param>
        private void _btCancel_Click(object sender, EventArgs e)
        {
            CancelRow();
        }

        /// <summary>
        /// Behandelt das Checked-Event üder der Checkbox für das Anzeigen der Unterschrift des Arztes
        /// </summary>
        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            SetSignatureVisible();
            FillSignature();
        }


        /// <summary>
        /// Behandelt den KeyDown-Event des Besonderheiten Datum Out-Text-Feldes.
        /// Bei der Anzeige des Datums darf nur ein Kalender der Vergangenheit angezeigt werden
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argumente</param>
        private void _dtpBesonderheitenDatum_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer wires this handler to KeyUp, not KeyDown. The non-short-circuit &
            // always reads IsDroppedDown as well.
            if ((e.KeyCode == Keys.Right || e.KeyCode == Keys.Down) & _dtpBesonderheitenDate.DateTimeEditor.IsDroppedDown)
            {
                // Whole days from the current value up to MaxDate (today). If the value is today,
                // the difference is 0; if it lies later in the day, the difference is still 0.
                TimeSpan _TimeSpanRemaining = _dtpBesonderheitenDate.MaxDate.Subtract((DateTime)_dtpBesonderheitenDate.Value);
                int _intDaysDiff = _TimeSpanRemaining.Days;
                // Right/Down move forward in the open calendar. When the value already sits on
                // MaxDate, the key press is suppressed.
                if (_intDaysDiff <= 0)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }
    }
}
