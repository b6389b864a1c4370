using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Kopfbereich mit den wichtigsten Angaben zur Schwangeren.
    /// </summary>
    public partial class PatientHeaderUC : UserControl
    {
        /// <summary>
        /// Erzeugt eine neue Instanz des Kopfbereichs.
        /// </summary>
        public PatientHeaderUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gravida and Para are the only editable header fields, so only they are wired to the
        /// shared validation that reloads the value and shows broken rules.
        /// </summary>
        private void _tbHeaderGravida_Validating(object sender, CancelEventArgs e)
        {
            UserControlUtil.ctr_Validating(sender, e);
        }

        private void _tbHeaderPara_Validating(object sender, CancelEventArgs e)
        {
            UserControlUtil.ctr_Validating(sender, e);
        }
    }
}
