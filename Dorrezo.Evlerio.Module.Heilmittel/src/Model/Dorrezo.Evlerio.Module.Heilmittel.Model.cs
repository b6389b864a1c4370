using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using System;

namespace Dorrezo.Evlerio.Module.Heilmittel.Model
{
    /// <summary>
    /// Die Benutzerpraeferenzen / Arbeitsplatzpraeferenzen
    /// </summary>
    public class ModulPreferences
    {
        internal static readonly string ModulePrefix = @"/Heilmittel/";
        internal static readonly string ISValue = "IS_Value";
        private IPropertyContainer _UserPropertyContainer;

        public ModulPreferences()
        {
            Initialize(-1);
        }

        public ModulPreferences(Int64 CostCenterID)
        {
            Initialize(CostCenterID);
        }
        /// <summary>
        /// Initialize without initializing
        /// </summary>
        /// <param name="initialize">Initialize or not</param>
        /// <param name="CostCenterID"></param>
        protected ModulPreferences(bool initialize, Int32 CostCenterID)
        {
            if (initialize)
            {
                Initialize(CostCenterID);
            }
        }

        /// <summary>
        /// Initializes with the specified cost center ID.
        /// </summary>
        /// <param name="CostCenterID">Optional CostCenterID, use a negative value to set to the default CostCenterID</param>
        internal void Initialize(Int64 CostCenterID)
        {
            // A negative ID is replaced by the selected cost center when a user management service
            // and a selection exist; otherwise it stays negative and no container is loaded.
            if (CostCenterID < 0)
            {
                // get cost center id
                IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
                Security.CostCenterBase selectedCostCenter = null;
                if (ums != null)
                {
                    selectedCostCenter = ums.GetSelectedCostCenter();
                }

                if (selectedCostCenter != null)
                {
                    CostCenterID = selectedCostCenter.ID;
                }
            }

            // Zero and negative IDs leave the container unset, and then every Get and Set property
            // method throws on the null container.
            if (CostCenterID > 0)
            {
                _UserPropertyContainer = AppRuntime.PropertyService.GetPropertyContainer(CostCenterID, UncPathHelper.BuildDbsUncPath(ModulePrefix), false);
            }
        }

        /// <summary>
        /// Returns (global) boolean property by name.
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <param name="defaultValue">The value to set and return if the property is not set</param>
        /// <returns>The value stored for the specified property</returns>
        public virtual Boolean GetBoolProperty(String propertyName, Boolean defaultValue)
        {
            //global workstation dependent
            return _UserPropertyContainer.GetBoolean(propertyName, defaultValue);
        }

        /// <summary>
        /// Sets (global) boolean property.
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <param name="value">The value to set and assign to the property</param>
        public virtual void SetBoolProperty(String propertyName, Boolean value)
        {
            // Each setter saves the whole container immediately, so every single property change
            // is a separate save.
            _UserPropertyContainer.SetBoolean(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(_UserPropertyContainer);
        }

        /// <summary>
        /// Returns (global) string property by name.
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <param name="defaultValue">The value to set and return if the property is not set</param>
        /// <returns>The value stored for the specified property</returns>
        public virtual String GetStringProperty(String propertyName, String defaultValue)
        {
            //global workstation dependent
            return _UserPropertyContainer.GetString(propertyName, defaultValue);
        }

        /// <summary>
        /// Sets (global) string property.
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <param name="value">The value to set and assign to the property</param>
        public virtual void SetStringProperty(String propertyName, String value)
        {
            _UserPropertyContainer.SetProperty(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(_UserPropertyContainer);
        }

        /// <summary>
        /// Returns (global) numeric property by name.
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <param name="defaultValue">The value to set and return if the property is not set</param>
        /// <returns>The value stored for the specified property</returns>
        public virtual Int32 GetIntProperty(String propertyName, Int32 defaultValue)
        {
            //global workstation dependent
            return _UserPropertyContainer.GetInt32(propertyName, defaultValue);
        }

        /// <summary>
        /// Sets (global) numeric property.
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        /// <param name="value">The value to set and assign to the property</param>
        public virtual void SetIntProperty(String propertyName, Int32 value)
        {
            _UserPropertyContainer.SetInt32(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(_UserPropertyContainer);
        }


        /// <summary>
        /// Unset
        /// </summary>
        public Boolean IS
        {
            // Stored under the key "IS_Value" in the cost center's module container and false when
            // it has never been set.
            get { return GetBoolProperty(ISValue, false); }
            set { SetBoolProperty(ISValue, value); }
        }
    }
}
