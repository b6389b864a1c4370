/*
 * Shows seven check boxes bound through bindingSource1 to U7BO properties; the constructor only
 * builds them.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BMotorikU7UC : Mutterpass.UI.ErrorProviderControl
    {
        public BMotorikU7UC()
        {
            InitializeComponent();
        }
    }
}
