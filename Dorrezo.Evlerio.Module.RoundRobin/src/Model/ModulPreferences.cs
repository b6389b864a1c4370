using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.RoundRobin.Model
{
    /// <summary>
    /// Per-cost-center settings stored in a property container under the "/RoundRobin/" module
    /// path.
    /// </summary>
    public class ModulPreferences
    {


        private IPropertyContainer _UserPropertyContainer;
        public ModulPreferences() { Initialize(-1); }
        public ModulPreferences(long CostCenterID ) { Initialize(CostCenterID); }

        protected ModulPreferences(bool initialize, int CostCenterID)
        {
            if (initialize) Initialize(CostCenterID);
        }

        internal  void Initialize(long CostCenterID)
        {
            // A negative ID means "use the selected cost center"; if no user service or no
            // selection exists, the ID stays negative and no container is opened.
            if(CostCenterID < 0) {
                IUserManagementService UserService = ServiceManager.GetService<IUserManagementService>();
                CostCenterBase ccBase = null;
                if (UserService != null) ccBase = UserService.GetSelectedCostCenter();
                if (ccBase != null) CostCenterID = ccBase.ID;

            }
            // For zero or a still-negative ID the container stays null, and every Get and Set
            // below would then throw NullReferenceException.
            if (CostCenterID> 0)
            {
                _UserPropertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
                    CostCenterID, UncPathHelper.BuildDbsUncPath(ModulePrefix), false);
            }
        }

        internal static readonly string ModulePrefix = "/RoundRobin/";
        internal static readonly string RVParticipation = "RV_Participation";
        internal static readonly string RVMaterials = "RV_Materials";
        internal static readonly string RVUnitUse = "RV_UnitUse";

        #region properties
        /// <summary>
        /// Whether RR participates in the certification process
        /// </summary>
        public bool DoRVParticipation
        {
            get { return GetBoolProperty(RVParticipation, false); }
            set { SetBoolProperty(RVParticipation, value); }
        }

        /// <summary>
        /// The numeric values are the slot indexes in the pipe-separated DoRVMaterials string.
        /// </summary>
        public enum MaterialType { mtSePlVb = 0, mtUrin = 1, mtLiquor = 2 }

        /// <summary>
        /// Pipe-separated flags, one slot per MaterialType, "1" meaning selected, for example
        /// "1|0|1" for mtSePlVb and mtLiquor.
        /// </summary>
        public string DoRVMaterials
        {
            get { return GetStringProperty(RVMaterials, ""); }
            set { SetStringProperty(RVMaterials, value); }
        }

        public bool GetMaterial(MaterialType type)
        {
            // An empty or short string is replaced with three empty slots, so every type reads as
            // not selected; for example "" gives ["", "", ""].
            String[] List = DoRVMaterials.Split('|');
            if (List.Length < 3) List = "||".Split('|');
            // Only an exact "1" counts as selected; "0", an empty slot or any other text is false.
            return (List.Length > 0) && (List[(int)type] == "1");
        }

        public void SetMaterial(MaterialType type, bool value)
        {
            // Rewriting from a short string resets the other slots to empty, so "1" with mtUrin
            // set to true becomes "|1|".
            String[] List = DoRVMaterials.Split('|');
            if (List.Length < 3) List = "||".Split('|');
            if (List.Length > 1) List[(int)type] = value ? "1" : "0";
            // Each call saves the whole container at once through SetStringProperty.
            DoRVMaterials = String.Join("|", List);
        }


        /// <summary>
        /// Stored as its int value, so reordering these members changes the meaning of saved
        /// settings.
        /// </summary>
        public enum UnitUseSD { uuNo, mtOnly, mtSometimes }
        /// <summary>
        /// Whether RR uses the production unit measures
        /// </summary>
        public UnitUseSD DoRVUnitUse
        {
            // Cast without a range check, so a stored int outside 0 to 2 yields an undefined enum
            // value.
            get { return (UnitUseSD)GetIntProperty(RVUnitUse, (int)UnitUseSD.uuNo); }
            set { SetIntProperty(RVUnitUse, (int)value); }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Get boolean type property value for a given property ID.
        /// </summary>
        /// <param name="propertyName">The name of the property to be evaluated.</param>
        /// <param name="defaultValue">A default value, if no value is found.</param>
        /// <returns>the value of the property as a boolean. If the property can not be found, the default value is returned.</returns>
        /// <remarks>
        /// If a property does not exist, the method call does not cause an exception and will return the 
        /// default value that has been passed as an argument to the method call.
        /// </remarks>
        public virtual bool GetBoolProperty(string propertyName, bool defaultValue)
        {
            return _UserPropertyContainer.GetBoolean(propertyName, defaultValue);
        }

        /// <summary>
        /// Sets an boolean type property for the current user in the container
        /// and saves the container.
        /// </summary>
        /// <param name="propertyName">The name of the property to be modified.</param>
        /// <param name="value">The value of the property</param>
        /// <remarks>
        /// Properties will automatically be created, if they don't exist.
        /// </remarks>
        public virtual void SetBoolProperty(string propertyName, bool value)
        {
            // Every setter saves the container immediately, so setting several properties costs
            // one save each.
            _UserPropertyContainer.SetBoolean(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(_UserPropertyContainer);
        }

        /// <summary>
        /// Get string type property value for a given property ID.
        /// </summary>
        /// <param name="propertyName">The name of the property to be evaluated.</param>
        /// <param name="defaultValue">A default value, if no value is found.</param>
        /// <returns>the value of the property as a string. If the property can not be found, the default value is returned.</returns>
        /// <remarks>
        /// If a property does not exist, the method call does not cause an exception and will return the 
        /// default value that has been passed as an argument to the method call.
        /// </remarks>
        public virtual string GetStringProperty(string propertyName, string defaultValue)
        {
            return _UserPropertyContainer.GetString(propertyName, defaultValue);
        }

        /// <summary>
        /// Sets an string type property for the current user in the container
        /// and saves the container.
        /// </summary>
        /// <param name="propertyName">The name of the property to be modified.</param>
        /// <param name="value">The value of the property</param>
        /// <remarks>
        /// Properties will automatically be created, if they don't exist.
        /// </remarks>
        public virtual void SetStringProperty(string propertyName, string value)
        {
            _UserPropertyContainer.SetProperty(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(_UserPropertyContainer);
        }

        /// <summary>
        /// Get int type property value for a given property ID.
        /// </summary>
        /// <param name="propertyName">The name of the property to be evaluated.</param>
        /// <param name="defaultValue">A default value, if no value is found.</param>
        /// <returns>the value of the property as an integer. If the property can not be found, the default value is returned.</returns>
        /// <remarks>
        /// If a property does not exist, the method call does not cause an exception and will return the 
        /// default value that has been passed as an argument to the method call.
        /// </remarks>
        public virtual int GetIntProperty(string propertyName, int defaultValue)
        {
            return _UserPropertyContainer.GetInt32(propertyName, defaultValue);
        }

        /// <summary>
        /// Sets an integer type property for the current user in the container
        /// and saves the container.
        /// </summary>
        /// <param name="propertyName">The name of the property to be modified.</param>
        /// <param name="value">The value of the property</param>
        /// <remarks>
        /// Properties will automatically be created, if they don't exist.
        /// </remarks>
        public virtual void SetIntProperty(string propertyName, int value)
        {
            _UserPropertyContainer.SetInt32(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(_UserPropertyContainer);
        }


        #endregion

    }
}
