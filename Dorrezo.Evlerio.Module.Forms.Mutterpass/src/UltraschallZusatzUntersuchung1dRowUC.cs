/*
 * Binds one Ultraschall_1D record to a detail form and a one-line summary, and lets the user
 * switch between the two views. InitView must run after Data is set: it checks the record, binds
 * it, registers the save and cancel buttons, then sets up the signature checkbox. The checkbox
 * controls whether the doctor fields are shown and, when checked, asks the record to fill in its
 * own signature.
 */
using System;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
   /// <summary>
   /// Summary description for UltraschallZusatzUntersuchung1dRowUC.
   /// </summary>
    public partial class UltraschallZusatzUntersuchung1dRowUC : TableRowUC
   {
        //initialisieren der Steuerelemnete
        private void SetSignatureVisible()
        {
            if (_chZusatzUntersuchung1dUnterschriftDesArztes.Checked)
            {
                _tbUltraschall1dArzt.Visible = true;
                _tbUltraschall1dArztTitel.Visible = true;
                _tbUltraschall1dArztVorname.Visible = true;
                _ulZusatzUntersuchung1dArzt.Visible = true;
            }
            else
            {
                _tbUltraschall1dArzt.Visible = false;
                _tbUltraschall1dArztTitel.Visible = false;
                _tbUltraschall1dArztVorname.Visible = false;
                _ulZusatzUntersuchung1dArzt.Visible = false;
            }
        }

        //Initialisieren der Unterschrift
        private void SetSignature(Dorrezo.Evlerio.Beo.MutterKindPaket.Ultraschall_1D data)
        {
            // The box is only ever checked here, never unchecked; a null or empty last name leaves
            // it as it is. Checking it raises CheckedChanged, which runs FillSignature on the
            // bound record.
            if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
            {
                _chZusatzUntersuchung1dUnterschriftDesArztes.Checked = true;
            }
        }
        //Unterschrift des Arztes
        private void FillSignature()
        {
            // Unchecking only hides the fields; author values already on the record stay.
            if (_chZusatzUntersuchung1dUnterschriftDesArztes.Checked)
            {
                ((Dorrezo.Evlerio.Beo.MutterKindPaket.Ultraschall_1D)this._bsUltraschall_1D.DataSource).FillSignature();
            }
        }

      public override void InitView()
      {
         // Precondition: Data must be set to an Ultraschall_1D before the view is built.
         if (null == this.Data)
         {
            throw new System.InvalidOperationException("Property <Data> not initialized");
         }
         if (!(this.Data is Dorrezo.Evlerio.Beo.MutterKindPaket.Ultraschall_1D))
         {
            throw new System.InvalidOperationException("Property <Data> contains the wrong object type");
         }
            // This must come before SetSignature, because FillSignature casts DataSource to
            // Ultraschall_1D. Until this line DataSource still holds the designer's type object,
            // so that cast would throw.
            this._bsUltraschall_1D.DataSource = this.Data;
            _errorProvider.DataSource = this._bsUltraschall_1D;
            this.CancelButton = this._btCancel;
            this.SaveButton = this._btSpeichern;
            this.RegisterToolTips();
            this.SetSignature((Dorrezo.Evlerio.Beo.MutterKindPaket.Ultraschall_1D)this.Data);
            // Still needed after SetSignature, because CheckedChanged fires only on a change. A
            // record without an author leaves the box unchecked and the fields visible as
            // designed.
            this.SetSignatureVisible();
      }

      private void _btSpeichern_Click(object sender, System.EventArgs e)
        {
            this.CurrentViewState = ViewState.SummaryView;
        }

        private void _tbUntersuchungen1dDatum_Click(object sender, EventArgs e)
        {
            // A summary label still showing AddRecordText starts a new row; any other click
            // toggles between the summary and detail views.
            if (this._ulZusatzUntersuchung1dDatumOut.Text == AddRecordText
                && this.CurrentViewState == ViewState.SummaryView)
            {
                CreateNewRow();
            }
            else
            {
                if (this.CurrentViewState == ViewState.SummaryView)
                {
                    this.CurrentViewState = ViewState.DetailView;
                }
                else
                {
                    this.CurrentViewState = ViewState.SummaryView;
                }
            }
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            CancelRow();
        }
        //Registrierung bei Änderung der Unterschrift
        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            SetSignatureVisible();
            //vorausfüllungen Arztunterschrift
            FillSignature();
        }
    }
}
