/*
 * Edits one cardiotokography record inside a table row that switches between a one-line summary
 * and a detail editor. InitView must run after Data holds a Cardiotokographie: it points the
 * designer's binding source at that record, so the summary labels and the detail editors fill from
 * it. It then ticks the signature box if the record already has an author last name and shows or
 * hides the doctor fields to match. Ticking the box later asks the record to fill its signature.
 * The indication list writes its text back to the record and unlocks the free-text field only for
 * "Sonstiges".
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class CTGRowUC : TableRowUC
    {
        private const string INDICATION_SONSTIGES = "Sonstiges";

        public CTGRowUC()
        {
            InitializeComponent();
            // Dates after today cannot be picked. Today is read again whenever the editor is
            // entered, so a row left open past midnight accepts the new day.
            _dtpCardiotokographieDate.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpCardiotokographieDate);
        }

        public override void InitView()
        {
            // Data comes from the base row and must already be set, or setup stops with an
            // exception.
            if (Data == null)
            {
                throw new InvalidOperationException("Property <Data> not initialized");
            }

            if (!(Data is Cardiotokographie))
            {
                throw new InvalidOperationException(
                    "Property <Data> contains the wrong object type");
            }
            
            _bsCardiotokographie.DataSource = Data;
            // The error provider reads the same binding source, so validation errors appear next
            // to the bound editors.
            _errorProvider.DataSource = _bsCardiotokographie;

            CancelButton = _btCancel;
            SaveButton = _btSpeichern;

            RegisterToolTips();

            // Setting Checked to true raises CheckedChanged, which also fills the signature.
            // SetSignatureVisible runs afterwards for the case where the box stays unticked and no
            // event fires.
            SetSignature((Cardiotokographie) Data);
            SetSignatureVisible();
        }

        private void SetSignatureVisible()
        {
            if (_chUnterschriftDesArztes.Checked)
            {
                _tbCardiotokographieArzt.Visible = true;
                _tbCardiotokographieArztTitel.Visible = true;
                _tbCardiotokographieArztVorname.Visible = true;
                _ulCtgArzt.Visible = true;
            }
            else
            {
                _tbCardiotokographieArzt.Visible = false;
                _tbCardiotokographieArztTitel.Visible = false;
                _tbCardiotokographieArztVorname.Visible = false;
                _ulCtgArzt.Visible = false;
            }
        }

        private void SetSignature(Cardiotokographie data)
        {
            // The box is ticked only for a non-null, non-empty last name. It is never unticked
            // here.
            if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
            {
                _chUnterschriftDesArztes.Checked = true;
            }
        }

        private void FillSignature()
        {
            // Unticking the box only hides the fields and leaves the stored author values
            // unchanged.
            if (_chUnterschriftDesArztes.Checked)
            {
                ((Cardiotokographie) _bsCardiotokographie.DataSource).FillSignature();
            }
        }

        #region Events

        private void _btSpeichern_Click(object sender, EventArgs e)
        {
            // Switches back to the summary view. Nothing in this handler writes the record.
            CurrentViewState = ViewState.SummaryView;
        }

        private void _tbCtgDatumOut_Click(object sender, EventArgs e)
        {
            // A summary label showing AddRecordText starts a new row. Any other click toggles
            // between the two views.
            if (_tbCtgDatumOut.Text == AddRecordText &&
                CurrentViewState == ViewState.SummaryView)
            {
                CreateNewRow();
            }
            else if (CurrentViewState == ViewState.SummaryView)
            {
                CurrentViewState = ViewState.DetailView;
            }
            else
                CurrentViewState = ViewState.SummaryView;
        }

        /// <summary>
        /// CancelBtn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btCancel_Click(object sender, EventArgs e)
        {
            CancelRow();
        }

        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            SetSignatureVisible();
            FillSignature();
        }

        private void _cbCtgIndikationDdIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the combo text into the current item of the binding source that the combo's
            // first binding uses. Any exception is ignored.
            try
            {
                ((Cardiotokographie)((BindingSource)((Control)sender).DataBindings[0].DataSource).Current).CtgIndikation = ((Control)sender).Text;
            }
            catch
            {
                //Keine Aktion erforderlich
            }

            //Sonstiges markiert
            if (_cbCardiotokographieIndikation.Text != INDICATION_SONSTIGES)
            {
                _tbCardiotokographieIndikationText.ReadOnly = true;
                _tbCardiotokographieIndikationText.BackColor = System.Drawing.Color.WhiteSmoke;
                // The free text is cleared only while the combo has focus. Loading a record
                // through data binding therefore keeps its stored text.
                if (_cbCardiotokographieIndikation.Focused ==true)
                {
                _tbCardiotokographieIndikationText.Text = string.Empty;
                }
            }
            else
            {
                _tbCardiotokographieIndikationText.ReadOnly = false;
                _tbCardiotokographieIndikationText.BackColor = System.Drawing.Color.White;
                              
            }
        }

        #endregion
    }
}
