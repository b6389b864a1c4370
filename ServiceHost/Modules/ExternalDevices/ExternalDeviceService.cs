using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.ExternalDevices;
using Dorrezo.Evlerio.Dal.ExternalDevices;
using Dorrezo.Evlerio.Services.Legacy.Contract.ExternalDevices;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.ServerModule.ExternalDevices
{
    /// <summary>
    /// The configurations of the practice's external devices (099's ExternalDevicesClientService):
    /// serial switchers are stored by 103's DataAccessSerialDevices; no other device type has a
    /// store, so none is found or kept for one.
    /// </summary>
    [WebService(Name = "ExternalDeviceService", Namespace = "http://webservices.example/p4m")]
    [Policy("ServerPolicy")]
    public class ExternalDeviceService : IExternalDeviceService
    {
        /// <summary>The stored id, or -1 where the configuration was not saved (as the data layer answers).</summary>
        [WebMethod]
        public long SaveDeviceConfiguration(ExternalDeviceConfigurationBase config2Save)
        {
            SerialSwitcherConfiguration serial = config2Save as SerialSwitcherConfiguration;
            if (serial == null)
                return -1;
            return Run(db => new DataAccessSerialDevices(db).SaveSerialConfiguration(serial));
        }

        [WebMethod]
        public ExternalDeviceConfigurationBase[] GetAllConfigurations(ExternalDeviceType DeviceType)
        {
            if (DeviceType != ExternalDeviceType.SerialSwitcher)
                return new ExternalDeviceConfigurationBase[0];
            return Run(db => new DataAccessSerialDevices(db).GetAllSerialConfigurations().ToArray());
        }

        [WebMethod]
        public ExternalDeviceConfigurationBase GetDeviceConfigurationById(long DeviceId, ExternalDeviceType DeviceType)
        {
            if (DeviceType != ExternalDeviceType.SerialSwitcher)
                return null;
            return Run(db => new DataAccessSerialDevices(db).GetSerialConfigurationById(DeviceId));
        }

        [WebMethod]
        public void DeleteDeviceConfiguration(long DeviceId, ExternalDeviceType DeviceType)
        {
            if (DeviceType == ExternalDeviceType.SerialSwitcher)
                Run<object>(db => { new DataAccessSerialDevices(db).DeleteSerialConfiguration(DeviceId); return null; });
        }

        private static T Run<T>(Func<DbContext, T> job)
        {
            using (DbContext db = new DbContext())
            {
                try
                {
                    return job(db);
                }
                catch (Exception exc)
                {
                    throw new SoapException(exc.Message, new System.Xml.XmlQualifiedName(exc.GetType().Name));
                }
            }
        }
    }
}
