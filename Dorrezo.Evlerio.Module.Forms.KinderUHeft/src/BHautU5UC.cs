/*
 * Shows six skin-finding check boxes bound to U5BO, with only designer setup.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BHautU5UC : Mutterpass.UI.ErrorProviderControl
    {

        public BHautU5UC()
        {
            InitializeComponent();
        }
    }
}
