/*
 * Shows one child's postpartum record as a table row with a summary strip of bound labels and a
 * detail panel of editors, both fed by the same binding source. InitView must run after Data is
 * set: it checks the record's type, binds it, wires the error provider and the save and cancel
 * buttons, and sets up the signature state. The doctor-signature checkbox shows or hides the
 * read-only author fields and, when checked, asks the record to fill in its signature. Clicking
 * the summary date label either starts a new row or switches between summary and detail view.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Infragistics.Win;
using System.Reflection;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class EpikriseWochenbettKindRowUC : TableRowUC
    {
        #region Konstruktor

        public EpikriseWochenbettKindRowUC()
        {
            InitializeComponent();

            // Examination, discharge, transfer and death dates cannot be picked later than today;
            // today is read again whenever an editor is entered, so the limit moves forward if the
            // row stays open past midnight.
            _dtpWochenbettKindDate.MaxDate = DateTime.Today;            
            UserControlUtil.RenewMaxDateOnEnter(_dtpWochenbettKindDate);
            _dtpWochenbettKindUnauffaelligEntlassen.MaxDate = DateTime.Today;            
            UserControlUtil.RenewMaxDateOnEnter(_dtpWochenbettKindUnauffaelligEntlassen);
            _dtpWochenbettKindVerlegtAm.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpWochenbettKindVerlegtAm);
            _dtpWochenbettKindVerstorbenAm.MaxDate = DateTime.Today;            
            UserControlUtil.RenewMaxDateOnEnter(_dtpWochenbettKindVerstorbenAm);
        }

        /// <summary>
        /// The title, first-name and last-name boxes and their shared label always follow the
        /// checkbox, so hiding the signature hides all four together.
        /// </summary>
        private void SetSignatureVisible()
        {
            if (_cbUnterschriftDesArztes.Checked)
            {
                _tbWochenbettKinderArzt.Visible = true;
                _tbWochenbettKinderArztTitel.Visible = true;
                _tbWochenbettKinderArztVorname.Visible = true;
                _ulArzt.Visible = true;
            }
            else
            {
                _tbWochenbettKinderArzt.Visible = false;
                _tbWochenbettKinderArztTitel.Visible = false;
                _tbWochenbettKinderArztVorname.Visible = false;
                _ulArzt.Visible = false;
            }
        }

        /// <summary>
        /// Only ever checks the box, never clears it, so a record without an author's last name
        /// (null or "") keeps the box's current state.
        /// </summary>
        private void SetSignature(EpikriseWochenbettKind data)
        {
            if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
            {
                _cbUnterschriftDesArztes.Checked = true;
            }
        }

        /// <summary>
        /// Casts the binding source's DataSource, which the designer sets to a type, so this holds
        /// only after InitView has put the record there.
        /// </summary>
        private void FillSignature()
        {
            if (_cbUnterschriftDesArztes.Checked)
            {
                EpikriseWochenbettKind data = (EpikriseWochenbettKind)_bsWochenbettKind.DataSource;
                data.FillSignature();
            }
        }

        #endregion

        #region Öffentliche Methoden

        public override void InitView()
        {
            if (Data == null)
            {
                throw new InvalidOperationException("Property <Data> not initialized");
            }

            if (!(Data is EpikriseWochenbettKind))
            {
                throw new InvalidOperationException("Property <Data> contains the wrong object type");
            }

            _bsWochenbettKind.DataSource = Data;

            _errorProvider.DataSource = _bsWochenbettKind;
            CancelButton = _btCancel;
            SaveButton = _btSpeichern;
            RegisterToolTips();

            // Checking the box raises CheckedChanged only when the state actually changes; the
            // explicit visibility call below covers the unchanged case.
            SetSignature((EpikriseWochenbettKind)Data);
            SetSignatureVisible();
        }       

        /// <summary>
        /// Saving here only switches back to the summary view.
        /// </summary>
        private void _btSpeichern_Click(object sender, EventArgs e)
        {
            CurrentViewState = ViewState.SummaryView;
        }

        private void _tbWochenbettKinderDatumOut_Click(object sender, EventArgs e)
        {
            // A summary label still showing the add-record text marks the placeholder row, so a
            // click creates a new row instead of opening details.
            if (_tbWochenbettKinderDatumOut.Text.Equals(AddRecordText) && 
                CurrentViewState == ViewState.SummaryView)
            {
                //Zeile ist die Leerzeile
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
            // Visibility is updated before the record is filled, so the author fields show as soon
            // as the signature data arrives.
            SetSignatureVisible();
            FillSignature();
        }

        #endregion
    }
}
