using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Dorrezo.Evlerio.Win.Extender;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Legacy.Contract.CodeTable;
using Dorrezo.Evlerio.Services.Legacy.Contract.MutterKindPaket;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win.Exceptions;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BLungeU9UC : ErrorProviderControl
    {

        /// <summary>
        /// Binds the checkbox's CheckState to a U9BO property through bindingSource1, which holds
        /// only the U9BO type until given a record.
        /// </summary>
        public BLungeU9UC()
        {
            InitializeComponent();
        }

        
    }

}
