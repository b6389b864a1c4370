/*
 * Nine check boxes, each bound to a U6BO flag through bindingSource1.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class AErfragteBefundeU6UC : Mutterpass.UI.ErrorProviderControl
    {
        public AErfragteBefundeU6UC()
        {
            InitializeComponent();
        }

    }
}
