/*
 * Shows two limb check boxes bound to U5BO, with only designer setup.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BGliedmassenU5UC : Mutterpass.UI.ErrorProviderControl
    {

        public BGliedmassenU5UC()
        {
            InitializeComponent();
        }
    }
}
