namespace Dorrezo.Evlerio.Module.ExternalPrograms.ImpfdocNE
{
    /// <summary>
    /// Presenter für die ImpfdocNE-Seite im Optionsdialog von Evlerio.
    /// </summary>
    public class ImpfdocNEOptionPresenter
    {
        /// <summary>
        /// Hält eine Referenz auf die View fest
        /// </summary>
        private ImpfdocNEOptionPage _View;

        /// <summary>
        /// Hält den Dienst für die Funktionalität von ImpfdocNE 
        /// </summary>
        private ImpfdocNEService idnService;

        /// <summary>
        /// Erstellt eine neue Instanz der <see cref="ImpfdocNEOptionPresenter"/> Klasse.
        /// </summary>
        /// <param name="view">The view.</param>
        public ImpfdocNEOptionPresenter(ImpfdocNEOptionPage view)
        {
            // One service per presenter, created here. Initialize and ApplyChanges re-create it
            // only if it is null.
            _View = view;
            idnService = new ImpfdocNEService();
        }

        internal void Initialize()
        {
            if(idnService == null) { idnService = new ImpfdocNEService(); }
            // Loads the saved configuration before any value is copied to the view.
            idnService.Initialize();
            
            _View.IsImpfdocNE_Enabled = idnService.ImpfdocNE_Enabled;
            var ip = idnService.IDN_IPAddress;
            if (string.IsNullOrEmpty(ip))
            {
                ip = "127.0.0.1";
            }
            _View.ImpfdocNE_IPAddress = ip;
            var port = idnService.IDN_Port;
            if (string.IsNullOrEmpty(port))
            {
                port = "12661";
            }
            _View.ImpfdocNE_Port = port;
            // No fallback here. An empty script path is filled later from the registry by the
            // page.
            _View.StartupScriptFilename = idnService.IDN_StartupScript;
        }
        
        internal void ApplyChanges()
        {
            if (idnService == null) { idnService = new ImpfdocNEService(); }
            idnService.ImpfdocNE_Enabled = _View.IsImpfdocNE_Enabled;
            idnService.IDN_IPAddress = _View.ImpfdocNE_IPAddress;
            idnService.IDN_Port = _View.ImpfdocNE_Port;
            idnService.IDN_StartupScript = _View.StartupScriptFilename;
            // Nothing is persisted until this call. Setting the service properties alone does not
            // save them.
            idnService.SaveConfigurationChanges();
        }

        /// <summary>
        /// Holt mit Hilfe des ImpfdocNE-Proxy den aktuellen Verbindungsstatus mit ImpfdocNE.
        /// </summary>
        /// <returns>ImpfdocResponse mit den Parametern des Ergebnes.</returns>
        internal ImpfdocResponse GetImpfdocStatus()
        {
            // A new proxy is built for each test, so unsaved edits on the page are used, and
            // nothing is kept between tests.
            var proxy = new ImpfdocNEProxy(_View.ImpfdocNE_IPAddress, _View.ImpfdocNE_Port);
            return proxy.GetImpfdocStatus();
        }
    }
}
