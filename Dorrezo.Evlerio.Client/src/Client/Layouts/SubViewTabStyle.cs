namespace Dorrezo.Evlerio.Client.Layouts
{
    /// <summary>
    /// corresponds to the consts of the Infragistics library of the same name. 
    /// </summary>
    public enum SubViewTabStyle
    {
        /// <summary>
        /// Invisible hides the tab strip when the window holds a single sub-view.
        /// </summary>
        Invisible,
        Visible
    }
}
