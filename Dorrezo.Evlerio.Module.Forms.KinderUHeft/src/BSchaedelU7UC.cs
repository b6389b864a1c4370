/*
 * Shows a single checkbox whose CheckState is bound through bindingSource1 to the
 * U7BodyAbnormalerKopfumfang property of a U7BO.
 */
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BSchaedelU7UC : Mutterpass.UI.ErrorProviderControl
    {
        public BSchaedelU7UC()
        {
            InitializeComponent();
        }
    }
}
