using Dorrezo.Evlerio.Client.UI.PropertyTree;

namespace Dorrezo.Evlerio.Client.UI.PropertyTree
{
    // Databroker for the property pages
    public delegate void PaneTabOutHandler (object sender, PaneTabOutEventArgs e);
}
