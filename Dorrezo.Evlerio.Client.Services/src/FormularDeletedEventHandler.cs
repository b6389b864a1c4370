namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Handler for a deleted formular.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The event data.</param>
    public delegate void FormularDeletedEventHandler(object sender, FormularDeletedEventArgs e);
}
