/*
 * A sub-view with no behaviour of its own beyond designer-applied layout and resources.
 */
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.Communication.General.Views
{
    public partial class EmergencyDataSetView : SubView
    {
        public EmergencyDataSetView()
        {
            InitializeComponent();
        }
    }
}
