/*
 * A user control of four checkboxes, each with its CheckState bound through bindingSource1 to a
 * U9BO property.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BHautU9UC : Mutterpass.UI.ErrorProviderControl
    {
        public BHautU9UC()
        {
            // Creates the checkboxes and their data bindings.
            InitializeComponent();
        }

       
    }

}
