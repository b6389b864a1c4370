/*
 * Shows ten check boxes bound by CheckState to U9BO flags; the constructor only builds them.
 */
using Dorrezo.Evlerio.Security;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class AErfragteBefundeU9UC : Mutterpass.UI.ErrorProviderControl
    {
        public AErfragteBefundeU9UC()
        {
            InitializeComponent();
        }
    }
}
