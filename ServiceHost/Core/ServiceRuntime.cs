using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.ServiceHostCore
{
    /// <summary>
    /// What the host offers the services it runs.
    /// </summary>
    public static class ServiceRuntime
    {
        /// <summary>
        /// The property service on the server: the stores of PropertyServiceProvider, whose
        /// database store answers through the PropertyDbService the property module registers.
        /// </summary>
        public static IPropertyService PropertyService
        {
            get { return PropertyServiceProvider.PropertyService; }
        }
    }
}
