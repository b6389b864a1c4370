/*
 * Hosts seven check boxes whose CheckState is bound through bindingSource1 to U8BO properties; the
 * constructor only builds them.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class AErfragteBefundeU8UC : Mutterpass.UI.ErrorProviderControl
	{
        public AErfragteBefundeU8UC()
        {
            InitializeComponent();
        }

    }
}
