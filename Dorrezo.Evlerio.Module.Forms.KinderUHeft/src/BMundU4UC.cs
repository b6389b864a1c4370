/*
 * Shows one U4BO mouth finding as a bound check box.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BMundU4UC : Mutterpass.UI.ErrorProviderControl
    {
        public BMundU4UC()
        {
            InitializeComponent();
        }
    }
}
