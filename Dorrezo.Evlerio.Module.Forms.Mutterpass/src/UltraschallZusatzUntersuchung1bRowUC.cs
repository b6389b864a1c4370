/*
 * Shows one Ultraschall_1B record as a row that switches between a summary line and a detail
 * editor through CurrentViewState. Callers set Data and then call InitView, which puts the record
 * into the binding source that the designer-bound controls read and write. The signature checkbox
 * shows or hides the doctor-name fields, and checking it also has the record fill in its
 * signature.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;


namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class UltraschallZusatzUntersuchung1bRowUC : TableRowUC
    {
        #region constructors

        public UltraschallZusatzUntersuchung1bRowUC()
        {
            InitializeComponent();
            // The checkbox starts unchecked, so the doctor fields stay hidden until InitView has
            // looked at the record.
            SetSignatureVisible();
            // No examination date later than today can be entered; the limit is read again
            // whenever the editor is entered.
            _dtpUltraschall1bDatum.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpUltraschall1bDatum);
        }
        
        #endregion constructors

        #region private methods

        private void SetSignatureVisible()
        {
            if (_chZusatzUntersuchung1bUnterschriftDesArztes.Checked)
            {
                _tbUltraschall1bArzt.Visible = true;
                _tbUltraschall1bArztTitel.Visible = true;
                _tbUltraschall1bArztVorname.Visible = true;
                _ulZusatzUntersuchung1bArzt.Visible = true;
            }
            else
            {
                _tbUltraschall1bArzt.Visible = false;
                _tbUltraschall1bArztTitel.Visible = false;
                _tbUltraschall1bArztVorname.Visible = false;
                _ulZusatzUntersuchung1bArzt.Visible = false;
            }
        }

        private void SetSignature(Beo.MutterKindPaket.Ultraschall_1B data)
        {
            // An existing signature is recognised by a non-empty last name alone. The box is only
            // ever checked here, never cleared. A change raises CheckedChanged, which calls
            // FillSignature on the record.
            if (data.AuthorLastName != null &&
                !String.Empty.Equals(data.AuthorLastName))
            {
                _chZusatzUntersuchung1bUnterschriftDesArztes.Checked = true;
            }
        }

        private void FillSignature()
        {
            // This cast needs InitView to have already put the record into the binding source in
            // place of the designer's type.
            if (_chZusatzUntersuchung1bUnterschriftDesArztes.Checked)
            {
                ((Beo.MutterKindPaket.Ultraschall_1B) _bsUltraschall_1B.DataSource).FillSignature();
            }
        }
        #endregion private methods

        #region public methods

        public override void InitView()
        {
            if (Data == null)
            {
                throw new InvalidOperationException("Property <Data> not initialized");
            }

            if (!(Data is Beo.MutterKindPaket.Ultraschall_1B))
            {
                throw new InvalidOperationException("Property <Data> contains the wrong object type");
            }

            // The binding source must hold Data before SetSignature runs, because the
            // CheckedChanged event raised there casts the binding source's DataSource.
            _bsUltraschall_1B.DataSource = Data;
            _errorProvider.DataSource = _bsUltraschall_1B;

            CancelButton = _btCancel;
            SaveButton = _btSpeichern;
            RegisterToolTips();
            SetSignature((Beo.MutterKindPaket.Ultraschall_1B) Data);
            // This is still needed when Checked did not change, since no CheckedChanged event
            // fires in that case.
            SetSignatureVisible();
        }
        #endregion public methods

        #region event handler

        private void _btSpeichern_Click(object sender, EventArgs e)
        {
            // The save button only switches the row back to the summary view.
            CurrentViewState = ViewState.SummaryView;
        }

        private void _tbUntersuchungen1bDatum_Click(object sender, EventArgs e)
        {
            // In summary view, clicking the placeholder row's date label creates a new row. Any
            // other click toggles between the summary and detail views.
            if ((_ulZusatzUntersuchung1bDatumOut.Text == AddRecordText) && (CurrentViewState == ViewState.SummaryView))
            {
                CreateNewRow();
            }
            else
            {
                if (CurrentViewState == ViewState.SummaryView)
                {
                    CurrentViewState = ViewState.DetailView;
                }
                else
                {
                    CurrentViewState = ViewState.SummaryView;
                }
            }
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            CancelRow();
        }

        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            SetSignatureVisible();
            FillSignature();
        }

        #endregion event handler
    }
}
