namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Handler for a saved formular.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="args">The event data.</param>
    public delegate void FormularSavedEventHandler(object sender, FormularSavedEventArgs args);
}
