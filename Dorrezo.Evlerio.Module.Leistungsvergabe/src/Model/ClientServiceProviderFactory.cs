namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Holds the one ClientServiceProvider for the module. The internal setter lets it be replaced,
    /// so callers should read ServiceProvider each time rather than keep a copy.
    /// </summary>
    static class ClientServiceProviderFactory
    {
        static ClientServiceProvider _ServiceProvider = new ClientServiceProvider();

        /// <summary>
        /// Gibt eine einzigartige Service Instanz die im Modul eingesetzt wird
        /// </summary>
        /// <value>The service.</value>
        static ClientServiceProvider Service
        {
            get
            {
                return _ServiceProvider;
            }
        }

        internal static ClientServiceProvider ServiceProvider
        {
            get { return _ServiceProvider; }
            set { _ServiceProvider = value; }
        }
    }
}
