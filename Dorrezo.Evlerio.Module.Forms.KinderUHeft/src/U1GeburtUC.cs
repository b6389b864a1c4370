/*
 * Shows one document's U1 birth data: the designer's controls bind to its U1BOInstanz, while birth
 * date and gender are copied once into read-only fields.
 */
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.MutterKindPaket;


namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class U1GeburtUC : Mutterpass.UI.ErrorProviderControl
    {

        #region Constructors
        public U1GeburtUC()
        {
            InitializeComponent();
        }

        public U1GeburtUC(KinderuntersuchungsheftBO doc)
        {
            InitializeComponent();

            // Must follow InitializeComponent, which declares the bindings this source feeds.
            bindingSource1.DataSource = doc.U1BOInstanz;
            _errorProvider.DataSource = bindingSource1;

            _dtpU1BodyGeburtsdatum.Value = doc.PatientBirthDate;            
            _tbKUHPatientGender.Text = doc.GenderText;
            
        }
        #endregion
    }
}
