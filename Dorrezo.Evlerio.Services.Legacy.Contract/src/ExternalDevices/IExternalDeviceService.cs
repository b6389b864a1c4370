/*
 * Declares save, list, lookup and delete operations for external device configurations, with
 * listing, lookup and deletion all taking an ExternalDeviceType, and carries no web-service
 * binding or WebMethod attributes.
 */
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Beo.ExternalDevices;


namespace Dorrezo.Evlerio.Services.Legacy.Contract.ExternalDevices
{
    public interface IExternalDeviceService
    {
        long SaveDeviceConfiguration(ExternalDeviceConfigurationBase config2Save);

        ExternalDeviceConfigurationBase[] GetAllConfigurations(ExternalDeviceType DeviceType);

        /// <summary>
        /// Lookup and deletion both need the device type alongside the id.
        /// </summary>
        ExternalDeviceConfigurationBase GetDeviceConfigurationById(long DeviceId, ExternalDeviceType DeviceType);

        void DeleteDeviceConfiguration(long DeviceId, ExternalDeviceType DeviceType);
    }
}
