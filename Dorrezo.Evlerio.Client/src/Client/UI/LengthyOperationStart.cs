namespace Dorrezo.Evlerio.Client.UI
{
    /// <summary>
    /// This delegate is called when the current application starts a lengthy operation
    /// like filling a listbox.
    /// Used by the GalleryFacade within BuildDropDown() & RefreshDropDown()
    /// (currently only for loading user-specific Quick Access Tools).
    /// </summary>
    ///
    public delegate void LengthyOperationStart();
}
