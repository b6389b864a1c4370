/*
 * Checkbox panel bound to U2BO fields, with no logic beyond InitializeComponent.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{

    public partial class BGliedmassenU2UC : Mutterpass.UI.ErrorProviderControl
    {
        public BGliedmassenU2UC()
        {
            this.InitializeComponent();
        }
    }
}
