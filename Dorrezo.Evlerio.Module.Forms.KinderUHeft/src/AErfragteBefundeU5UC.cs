/*
 * Shows U5 reported findings as eight checkboxes bound to U5BO properties.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class AErfragteBefundeU5UC : Mutterpass.UI.ErrorProviderControl
    {
        public AErfragteBefundeU5UC()
        {
            InitializeComponent();
        }               
    }
}
