/*
 * Shows a U4 examination date and read-only doctor name fields. With a document, it binds to
 * doc.U4BOInstanz, and the date is limited to the patient's birth date through today. Each
 * non-null date change asks the bound U4BO to fill its signature.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class U4SignaturUC : Mutterpass.UI.ErrorProviderControl
    {
        public U4SignaturUC()
        {
            InitializeComponent();
        }

        public U4SignaturUC(KinderuntersuchungsheftBO doc)
        {
            InitializeComponent();

            bindingSource1.DataSource = doc.U4BOInstanz;
            // The error provider reads from the same binding source as the controls.
            _errorProvider.DataSource = bindingSource1;

            _dtpU4Datum.MaxDate = System.DateTime.Today;
            _dtpU4Datum.ResetDateTime();
            _dtpU4Datum.MinDate = doc.PatientBirthDate;
            // Today is midnight, so the final MaxDate is today at 01:00.
            _dtpU4Datum.MaxDate = System.DateTime.Today + new System.TimeSpan(1, 0, 0);
        }
        
        private void FillSignature()
        {
            // A cleared date means nothing is signed.
            if (_dtpU4Datum.Value != null)
            {
                ((U4BO) bindingSource1.DataSource).FillSignature();
            }
        }

        private void _dtpU4Datum_ValueChanged(object sender, System.EventArgs e)
        {
            FillSignature();
        }        
    }
}
