using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win.Client;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BLungeU7UC : ErrorProviderControl
    {
        /// <summary>
        /// Panel for lung findings, each checkbox bound to a U7BO property.
        /// </summary>
        public BLungeU7UC()
        {
            InitializeComponent();
        }

    }
}
