/*
 * Shows the read-only author title and name fields and the examination date for the document's
 * U5BO, bound through bindingSource1. Setting a non-null date makes the bound U5BO fill its
 * signature data. The date editor accepts dates from the patient's birth date up to one hour past
 * midnight today.
 */
using System;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class U5SignaturUC : Mutterpass.UI.ErrorProviderControl
    {
        public U5SignaturUC()
        {
            InitializeComponent();
        }

        public U5SignaturUC(KinderuntersuchungsheftBO doc)
        {
            InitializeComponent();
            bindingSource1.DataSource = doc.U5BOInstanz;
            _errorProvider.DataSource = bindingSource1;
            _dtpU5Datum.MaxDate = DateTime.Today;
            _dtpU5Datum.ResetDateTime();
            _dtpU5Datum.MinDate = doc.PatientBirthDate;
            // Today plus one hour, e.g. 01:00 on the current day.
            _dtpU5Datum.MaxDate = DateTime.Today.Add(new TimeSpan(1, 0, 0));
        }

        /// <summary>
        /// Fills all fields that are necessary for the xml generation
        /// </summary>
        private void FillSignature()
        {
            // A cleared date skips filling.
            if (_dtpU5Datum.Value != null)
                ((U5BO)bindingSource1.DataSource).FillSignature();
        }

        private void _dtpU5Datum_ValueChanged(object sender, EventArgs e)
        {
            FillSignature();
        }

    }
}
