/*
 * Shows four body-finding check boxes, each bound by CheckState through bindingSource1 to a U2BO
 * property, and the constructor only builds them.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Common;



namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BErhobeneBefundeU2UC : Mutterpass.UI.ErrorProviderControl
    {
        public BErhobeneBefundeU2UC()
        {
            InitializeComponent();
        }

    }
}
