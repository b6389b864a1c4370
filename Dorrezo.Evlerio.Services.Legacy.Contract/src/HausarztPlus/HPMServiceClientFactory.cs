using System;
using Dorrezo.Evlerio.Services.Legacy.Contract.HPM;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus
{
    /// <summary>
    ///     Builds the clients of the HPM module from the endpoint configurations of the
    ///     application configuration (system.serviceModel/client), one endpoint a
    ///     <see cref="HPMConfigurationName" />.
    /// </summary>
    public static class HPMServiceClientFactory
    {
        /// <summary>
        ///     A client on the endpoint configuration of that name; null when the configuration
        ///     holds no such endpoint.
        /// </summary>
        public static ServiceBindingClient CreateHPMServiceInstance(HPMConfigurationName configurationName)
        {
            try
            {
                return new ServiceBindingClient(configurationName.ToString());
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }
    }
}
