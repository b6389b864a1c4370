using System;

using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.RoundRobin.Contract;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Module.RoundRobin.Model;

namespace Dorrezo.Evlerio.Module.RoundRobin
{
    /// <summary>
    /// Module entry point: preloads the back-end proxy, then registers an initialized client
    /// service.
    /// </summary>
    public class ModuleInitialization : IModule
    {
        ModulPreferences _Preferences = null;
        public ModulPreferences Preferences
        {
            get
            {
                // Created lazily for the selected cost center; without a selection this instance
                // has no container until InitPreferences is called with a real ID.
                if (_Preferences == null)
                {
                    _Preferences = new ModulPreferences();
                }
                return _Preferences;
            }
        }

        /// <summary>
        /// Reuses an existing instance and points it at the given cost center; a negative ID
        /// selects the user's current cost center.
        /// </summary>
        public void InitPreferences(long CostCenterID)
        {
            if (_Preferences == null)
            {
                _Preferences = new ModulPreferences();
            }
            _Preferences.Initialize(CostCenterID);
        }

        /// <summary>
        /// Opens and disposes one proxy to warm it up; any failure is swallowed so module start
        /// never fails here.
        /// </summary>
        void PreloadProxies(object state)
        {
            try
            {
                using (Dorrezo.Evlerio.Services.RoundRobin.Contract.IRoundRobinService proxy =
                    Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.RoundRobin.Contract.IRoundRobinService>())
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Module initialization method, is used to load and initialize all services of 
        /// Round Robin.
        /// </summary>
        public void InitializeModule()
        {
            PreloadProxies(null);
            // The service must be initialized before it is registered, or the first call through
            // the registry would throw.
            RoundRobinService service = new RoundRobinService() ;
            service.Initialize();
            Dorrezo.Evlerio.Client.Services.ServiceManager.AddService<Dorrezo.Evlerio.Client.Services.IRoundRobinService>(service);
        }
    }
}
