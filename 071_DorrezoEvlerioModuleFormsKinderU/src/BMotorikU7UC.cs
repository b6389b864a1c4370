using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win.Client;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BMotorikU7UC : ErrorProviderControl
    {
        /// <summary>
        /// Panel for motor findings, each checkbox bound to a U7BO property.
        /// </summary>
        public BMotorikU7UC()
        {
            InitializeComponent();
        }
    }
}
