/*
 * Shows the doctor's title, first and last name read-only and the examination date of a U8BO
 * through bindingSource1, and has that U8BO fill its signature each time a non-null date is set.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Security;
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class U8SignaturUC : Mutterpass.UI.ErrorProviderControl
    {
        public U8SignaturUC()
        {
            InitializeComponent();
        }

        public U8SignaturUC(KinderuntersuchungsheftBO doc)
        {
            InitializeComponent();
            this.bindingSource1.DataSource = doc.U8BOInstanz;
            this._errorProvider.DataSource = this.bindingSource1;
            this._dtpU8Datum.MaxDate = DateTime.Today;
            this._dtpU8Datum.ResetDateTime();
            this._dtpU8Datum.MinDate = doc.PatientBirthDate;
            // Today plus one hour makes 01:00 today the latest date; the earliest is the patient's
            // birth date.
            this._dtpU8Datum.MaxDate = DateTime.Today + new TimeSpan(1, 0, 0);
        }

        private void FillSignature()
        {
            // A cleared date leaves the signature untouched.
            if (_dtpU8Datum.Value != null)
            {
                var u8 = (U8BO)bindingSource1.DataSource;
                u8.FillSignature();
            }
        }

        private void _dtpU8Datum_ValueChanged(object sender, EventArgs e)
        {
            FillSignature();
        }
    }
}
