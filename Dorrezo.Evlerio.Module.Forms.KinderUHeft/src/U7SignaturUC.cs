using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class U7SignaturUC : Mutterpass.UI.ErrorProviderControl
	{
        public U7SignaturUC()
        {
            InitializeComponent();
        }
       
        public U7SignaturUC(KinderuntersuchungsheftBO doc)
		{
            InitializeComponent();

            // The DataSource must be the U7BO instance, because FillSignatur casts it to U7BO.
            bindingSource1.DataSource = doc.U7BOInstanz;
            _errorProvider.DataSource = bindingSource1;

            // MaxDate is set before MinDate so that the birth date never lies above the current
            // upper bound.
            _dtpU7Datum.MaxDate = DateTime.Today;
            _dtpU7Datum.ResetDateTime();
            _dtpU7Datum.MinDate = doc.PatientBirthDate;
            //Wegen Toleranzgrenzen vom System wird heute + 1 benoetigt!
            _dtpU7Datum.MaxDate = DateTime.Today + new TimeSpan(1, 0, 0);

        }

		//fuehrt die Speicherung der Signatur im U7-BO durch.
		//Vorrausetzung ist, dass das Datum der Untersuchung eingetragen wurde.
        private void FillSignatur()
        {
            // The signature is only filled once an examination date is entered.
            if(_dtpU7Datum.Value!=null)
            ((U7BO)this.bindingSource1.DataSource).FillSignature();
        }
        private void _dtpU7Datum_ValueChanged(object sender, EventArgs e)
        {
            FillSignatur();
        }
	}
}
