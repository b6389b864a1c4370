/*
 * Shows two U4BO lung findings as check boxes bound through bindingSource1.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BLungeU4UC : Mutterpass.UI.ErrorProviderControl
    {
        public BLungeU4UC()
        {
            InitializeComponent();
        }
    }
}
