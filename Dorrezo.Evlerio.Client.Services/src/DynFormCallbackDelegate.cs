namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Callback for dynamic forms.
    /// </summary>
    /// <param name="args">The callback arguments.</param>
    public delegate void DynFormCallbackDelegate(DynFormCallbackArgs args);
}
