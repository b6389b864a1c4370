/*
 * Shows one SerologieHIV record as a row that switches between a summary line and a detail panel.
 * InitView must run after Data is set: it checks the object's type and puts it into the binding
 * source, which feeds every bound editor and summary label. The doctor-signature checkbox shows or
 * hides the read-only author fields and, when checked, asks the record to fill them. Clicking the
 * summary date label either asks for a new row or toggles between the two views.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class SerologieHivRowUC : TableRowUC    {

        #region CONSTRUCTORS

        public SerologieHivRowUC() : base() {
            InitializeComponent();
            // The date editor refuses dates after today; the limit is read again whenever the
            // editor is entered.
            _dtpHivDatum.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpHivDatum);
        }

        #endregion // CONSTRUCTORS


        #region METHODS

        private void SetSignatureVisible() 
        {
            if (_chUnterschriftDesArztes.Checked)
            {
                _tbHivArzt.Visible = true;
                _tbHivArztTitel.Visible = true;
                _tbHivArztVorname.Visible = true;
                _ulHivArzt.Visible = true;
            } 
            else 
            {
                _tbHivArzt.Visible = false;
                _tbHivArztTitel.Visible = false;
                _tbHivArztVorname.Visible = false;
                _ulHivArzt.Visible = false;

            }
        }

        private void SetSignature(SerologieHIV data)
        {
            // Only ever checks the box: a null or empty last name leaves it as it is. If the box
            // was unchecked, checking it raises CheckedChanged, which also runs FillSignature on
            // the record.
            if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
            {
                _chUnterschriftDesArztes.Checked = true;
            }
        }

        private void FillSignature()
        {
            // Unchecking the box does not clear the author fields on the record; they are only
            // hidden.
            if (_chUnterschriftDesArztes.Checked)
            {
                ((SerologieHIV)_bsHIV.DataSource).FillSignature();
            }
            
        }

        public override void InitView()
        {

            if (Data == null)
            {
                throw new InvalidOperationException("Property <Data> not initialized");
            }

            if (!(Data is SerologieHIV))
            {
                throw new InvalidOperationException("Property <Data> contains the wrong object type");
            }
            
            _bsHIV.DataSource = Data;
            _errorProvider.DataSource = _bsHIV;

            ((SerologieHIV)Data).HivStatus = ((SerologieHIV)Data).HivStatus;
            
            CancelButton = _btCancel;
            SaveButton = _btSpeichern;
            RegisterToolTips();

            SetSignature((SerologieHIV) Data);
            // Still needed after SetSignature, because CheckedChanged does not fire when the box
            // state is unchanged, for example on an unsigned record.
            SetSignatureVisible();
        }

        #endregion // METHODS


        #region EVENT HANDLING

        private void _tbHivDatum_Click(object sender, EventArgs e)
        {
            // A summary label still showing AddRecordText marks a row with no record yet, so a
            // click requests a new row instead of opening the detail view.
            if (_ulHivDatumOut.Text == AddRecordText && CurrentViewState == ViewState.SummaryView)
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

        private void _btSpeichern_Click(object sender, EventArgs e)
        {
            CurrentViewState = ViewState.SummaryView;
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
        #endregion // EVENT HANDLING
    }
}
