/*
 * A user control binding the doctor's title, names and examination date to the document's U10J1BO.
 * Each date change runs FillSignature on that bound object.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Infragistics.Win;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class U10J1Signatur : Mutterpass.UI.ErrorProviderControl
    {
        public U10J1Signatur()
        {
            InitializeComponent();
        }

        public U10J1Signatur(KinderuntersuchungsheftBO doc)
        {
            InitializeComponent();
            bindingSource1.DataSource = doc.U10J1BOInstanz;
            _errorProvider.DataSource = bindingSource1;

            // The final range runs from the patient's birth date to today plus one hour, so today
            // itself stays selectable.
            _dtpU10J1Datum.MaxDate = DateTime.Today;
            _dtpU10J1Datum.ResetDateTime();
            _dtpU10J1Datum.MinDate = doc.PatientBirthDate;
            _dtpU10J1Datum.MaxDate = DateTime.Today + new TimeSpan(1, 0, 0);
        }

        /// <summary>
        /// The cast expects the U10J1BO instance set by the document constructor. A cleared date
        /// leaves the signature unchanged.
        /// </summary>
        private void FillSignature()
        {
            // nur wenn das Datum eingetragen wird 
            if(_dtpU10J1Datum.Value != null)
                ((U10J1BO)bindingSource1.DataSource).FillSignature();
        }

        private void _dtpU10J1Datum_ValueChanged(object sender, EventArgs e)
        {
            FillSignature();
        }
    }
}
