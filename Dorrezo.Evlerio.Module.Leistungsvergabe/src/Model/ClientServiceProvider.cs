using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Resolves each client service lazily and caches it. The getters are virtual so a subclass can
    /// supply other services. There is no locking, so two threads calling at once may each resolve
    /// the service.
    /// </summary>
    internal class ClientServiceProvider
    {
        private ISdkvService _SdkvService = null;
        private IKTService _KtService = null;
        private IPatientManagementService _PatientService = null;

        /// <summary>
        /// Gibt eine Service Instance die im Modul eingesetzt wird und über welchee eine SDKV-Verbindung hergestellt wird.
        /// </summary>
        protected virtual ISdkvService GetSdkvService()
        {
            // Resolved on first use only; the cached instance is reused afterwards.
            if (_SdkvService == null)
            {
                _SdkvService = ServiceManager.GetService<ISdkvService>();
            }
            return _SdkvService;
        }

        /// <summary>
        /// Gibt eine Service Instance die im Modul eingesetzt wird und über welchee die KT-funktionalität angesprochen wird.
        /// </summary>
        protected virtual IKTService GetKtService()
        {
            if (_KtService == null)
            {
                // Same lazy caching as for the SDKV service.
                _KtService = ServiceManager.GetService<IKTService>();
            }
            return _KtService;
        }

        /// <summary>
        /// Gibt eine Service Instance die im Modul eingesetzt wird und über welchee die PatientService-funktionalität angesprochen wird.
        /// </summary>
        protected virtual IPatientManagementService GetPatientService()
        {
            if (_PatientService == null)
            {
                // Same lazy caching as for the SDKV service.
                _PatientService = ServiceManager.GetService<IPatientManagementService>();
            }
            return _PatientService;
        }

        /// <summary>
        /// Gibt eine Service Instance die im Modul eingesetzt wird und über welchee eine SDKV-Verbindung hergestellt wird.
        /// </summary>
        public ISdkvService SdkvService
        {
            get
            {
                // Goes through the virtual getter so that an override takes effect.
                return this.GetSdkvService();
            }
        }

        /// <summary>
        /// Gibt eine Service Instance die im Modul eingesetzt wird und über welchee die K/T-Funktionalität angesprochen wird.
        /// </summary>
        public IKTService KtService
        {
            get
            {
                return this.GetKtService();
            }
        }

        /// <summary>
        /// Gibt eine Service Instance die im Modul eingesetzt wird und über welchee die PatientService-Funktionalität angesprochen wird.
        /// </summary>
        public IPatientManagementService PatientService
        {
            get
            {
                return this.GetPatientService();
            }
        }
    }
}
