namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Represents the method that will handle the ViewStateChanged event
    /// </summary>
    public delegate void ViewStateChangedEventHandler(object sender, ViewStateChangedEventArgs e);
}
