/*
 * Shows six U4BO motor findings as check boxes bound through bindingSource1.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BMotorikU4UC : Mutterpass.UI.ErrorProviderControl
    {
        public BMotorikU4UC()
        {
            InitializeComponent();
        }
    }
}
