namespace Dorrezo.Evlerio.Client.UI.PropertyTree
{
    // Databroker for the tabs
    internal delegate void PaneNodeEventHandler (object sender, PaneNodeEventArgs e);
}
