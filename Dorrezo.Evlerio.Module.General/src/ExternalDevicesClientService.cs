/*
 * Wraps the external device service for configuration storage and tracks which workstations use
 * each device configuration. Usage is kept in a property container per device type and ID, where
 * each key is a machine name. IsConfigActive, IsConfigInUse and SetConfigActivity read and write
 * that container. The list methods and the port check build on those three.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.ExternalDevices;
using Dorrezo.Evlerio.Client;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.Legacy.Contract.ExternalDevices;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.General
{
    public class ExternalDevicesClientService
    {
        /// <summary>
        /// Fetched once from ServiceManager in the constructor and used by every pass-through
        /// method.
        /// </summary>
        private IExternalDeviceService _externalDeviceService;

        private const string _propertyPathExternalDevices = "/ExternalDevices/";
        private const int _propertySystemPartyID = 0;

        public ExternalDevicesClientService()
        {
            _externalDeviceService = ServiceManager.GetService<IExternalDeviceService>();
        }

        public void DeleteDeviceConfiguration(long DeviceId, ExternalDeviceType deviceType)
        {
            _externalDeviceService.DeleteDeviceConfiguration(DeviceId, deviceType);
        }

        /// <summary>
        /// Copies the service result into a new list and marks each entry with whether another
        /// workstation has it active. This costs one property container lookup per configuration.
        /// </summary>
        public List<ExternalDeviceConfigurationBase> GetAllConfigurations(ExternalDeviceType deviceType)
        {
            var retList = new List<ExternalDeviceConfigurationBase>();

            var tmpList = _externalDeviceService.GetAllConfigurations(deviceType);
            foreach (ExternalDeviceConfigurationBase config in tmpList)
            {
                config.InUseOnOtherClients = IsConfigInUse(config);
                retList.Add(config);
            }
            
            return retList;
        }

        /// <summary>
        /// Keeps only configurations that this machine has active, so callers see what this
        /// workstation uses.
        /// </summary>
        public List<ExternalDeviceConfigurationBase> GetAllConfigurationsForWorkstation(ExternalDeviceType deviceType)
        {
            var retList = new List<ExternalDeviceConfigurationBase>();

            var tmpList = GetAllConfigurations(deviceType);
            foreach (ExternalDeviceConfigurationBase config in tmpList)
            {
                config.InUseOnOtherClients = IsConfigInUse(config);

                if (IsConfigActive(config))
                    retList.Add(config);
            }

            return retList;
        }

        public long SaveDeviceConfiguration(ExternalDeviceConfigurationBase config)
        {
            return _externalDeviceService.SaveDeviceConfiguration(config);
        }

        public ExternalDeviceConfigurationBase GetDeviceConfigurationById(long DeviceId, ExternalDeviceType deviceType)
        {
            return _externalDeviceService.GetDeviceConfigurationById(DeviceId, deviceType);
        }
   
        /// <summary>
        /// Looks up this machine's own key in the container for the configuration's type and ID.
        /// </summary>
        public bool IsConfigActive(ExternalDeviceConfigurationBase config)
        {
            var activation = GetSystemWorkstationPropertyContainer(config.DeviceType, config.ID);

            // As property container returns "" on not existing property we set the default to false here.
            return activation.GetBoolean(Environment.MachineName, false);  
        }

        /// <summary>
        /// Returns true when some key other than this machine's name holds a value equal to "True".
        /// For example, with keys PC1=True and PC2=False, PC2 gets true and PC1 gets false.
        /// </summary>
        public bool IsConfigInUse(ExternalDeviceConfigurationBase config)
        {
            var activation = GetSystemWorkstationPropertyContainer(config.DeviceType, config.ID);
            foreach (string key in activation.Keys)
            {
                if (key.CompareTo(Environment.MachineName) != 0 && activation[key].CompareTo("True") == 0)  // not this machine but active
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Deactivating removes this machine's key rather than storing false. The key then drops
        /// out of the scan in IsConfigInUse, and IsConfigActive falls back to its default.
        /// </summary>
        public void SetConfigActivity(ExternalDeviceConfigurationBase config, bool SetActive)
        {
            var activation = GetSystemWorkstationPropertyContainer(config.DeviceType, config.ID);

            if (SetActive)
                activation.SetBoolean(Environment.MachineName, true);
            else
                activation.DeleteProperty(Environment.MachineName);

            AppRuntime.PropertyService.SaveProperties(activation);
        }

        /// <summary>
        /// Counts the other configurations active on this workstation that have the same
        /// ComPortName. Each list entry is cast to SerialSwitcherConfiguration. A count of 1
        /// selects the singular message. A count of 2 or more selects the plural message, which
        /// includes the count. The method returns true when there is a conflict, and otherwise
        /// returns false with an empty ErrorMesg.
        /// </summary>
        public bool CheckForSamePortProfiles(SerialSwitcherConfiguration configToCheckAgainst, out string ErrorMesg)
        {
            int countConfigToCheckAgainst = 0;

            var tmpList = GetAllConfigurationsForWorkstation(configToCheckAgainst.DeviceType);
            foreach (SerialSwitcherConfiguration serialSwitcherConfig in tmpList)
            {
                if (!serialSwitcherConfig.Equals(configToCheckAgainst) && serialSwitcherConfig.ComPortName.CompareTo(configToCheckAgainst.ComPortName) == 0)
                    countConfigToCheckAgainst++;                
            }

            if (countConfigToCheckAgainst > 0)
            {
                if (countConfigToCheckAgainst == 1)
                    ErrorMesg = "An diesem Arbeitsplatz ist schon ein Profil aktiviert, das den Port " + configToCheckAgainst.ComPortName + 
                                " verwendet. Die gleichzeitige Verwendung eines Ports durch mehrere Profile wird aus technischen Gründen nicht unterstützt. " +
                                "Bitte deaktivieren Sie zuerst das andere Profil, bevor Sie ein weiteres mit demselben Port aktivieren.";
                else
                    ErrorMesg = "An diesem Arbeitsplatz sind schon " + countConfigToCheckAgainst.ToString() + " Profile aktiviert, die den Port " + configToCheckAgainst.ComPortName +
                                " verwenden. Die gleichzeitige Verwendung eines Ports durch mehrere Profile wird aus technischen Gründen nicht unterstützt. " +
                                "Bitte deaktivieren Sie zuerst alle anderen Profile, bevor Sie ein weiteres mit demselben Port aktivieren.";
                return true;
            }

            ErrorMesg = string.Empty;
            return false;
        }

        /// <summary>
        /// Builds the path from device type and ID, for example ID 42 gives
        /// "/ExternalDevices/&lt;type&gt;/42/", under party ID 0.
        /// </summary>
        private IPropertyContainer GetSystemWorkstationPropertyContainer(ExternalDeviceType deviceType, long deviceId)
        {
            return AppRuntime.PropertyService.GetPropertyContainer(_propertySystemPartyID, UncPathHelper.BuildDbsUncPath(_propertyPathExternalDevices + deviceType.ToString() + "/" + deviceId.ToString() + "/"), false);
        }
    }
}
