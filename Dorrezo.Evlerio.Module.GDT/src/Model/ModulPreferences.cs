using System;
using System.Text;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.GDT.Model
{
    /// <summary>
    /// Das Model für die Anwenderkonfiguration in EVLERIO.
    /// 
    /// Verwendung:
    ///   Im Konstruktor des Forms die PreferenceSettings-Properties auf mindestens Default initialisieren. 
    ///   Bei Benutzung der PreferenceSettings ist (wie beim Einheitlichen Erscheinungsbild) immer das non-generic Interface PropertyGroupDescriptor zu verwenden.
    /// </summary>
    public class ModulPreferences
    {
        /// <summary>
        /// statische Benutzerpropertygroupe für das GDT-Modul
        /// </summary>
        internal static readonly string ModulePrefix = "/GDT/";

        /// <summary>
        /// Stays null when no cost centre above zero is resolved; every Get/Set call below then
        /// throws a NullReferenceException.
        /// </summary>
        private IPropertyContainer _UserPropertyContainer;

        /// <summary>
        /// Default ctor. Es wird keine Kostenstelle initialisiert.
        /// </summary>
        public ModulPreferences()
        {
            // Zero skips both branches of Initialize, so this instance has no property container.
            Initialize(0);
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="CostCenterID">ID der zu verwendenden Kostenstelle. Bei -1 wird die aktuelle Kostenstelle verwendet.Bei 0 wird nichts initial.</param>
        public ModulPreferences(long CostCenterID)
        {
            Initialize(CostCenterID);
        }

        /// <summary>
        /// Constructor for derived classes. Initialization of <code>_UserPropertyContainer</code> only if <code>initialize</code> is set.
        /// </summary>
        protected ModulPreferences(bool initialize, int CostCenterID)
        {
            // With initialize false the container stays null until a derived class calls
            // Initialize itself.
            if (initialize)
                Initialize(CostCenterID);
        }

        /// <summary>
        /// (Re-)Initialisierung mit Kostenstelle
        /// </summary>
        /// <param name="CostCenterID"></param>
        internal void Initialize(long CostCenterID)
        {
            // Any negative value, not only -1, falls back to the selected cost centre; if no user
            // service or selection exists the ID stays negative and nothing is loaded.
            if (CostCenterID < 0)
            {
                IUserManagementService UserServie = ServiceManager.GetService<IUserManagementService>();
                CostCenterBase CC = null; if (UserServie != null) CC = UserServie.GetSelectedCostCenter();
                if (CC != null) CostCenterID = CC.ID;
            }
            // IDs of zero or below leave an earlier container in place, so a re-initialization
            // with 0 does not clear it.
            if (CostCenterID > 0)
            {
                // Properties live under the module prefix of the chosen cost centre, so each cost
                // centre keeps its own GDT settings.
                _UserPropertyContainer = AppRuntime.PropertyService.GetPropertyContainer(CostCenterID, UncPathHelper.BuildDbsUncPath(ModulePrefix), false);
            }
        }

        /// <summary>
        /// Liest das angegebene Boolean-Property
        /// </summary>
        /// <param name="propertyName">PropertyName. Kann auch eine komplette UNC-PropertyGroup + Property-Name sein.</param>
        /// <param name="defaultValue">Vorgabewert</param>
        /// <returns>Property-Value</returns>
        public virtual bool GetBoolProperty(string propertyName, bool defaultValue)
        {
            return _UserPropertyContainer.GetBoolean(propertyName, defaultValue);
        }

        /// <summary>
        /// Schreibt das angegebene Boolean-Property
        /// </summary>
        /// <param name="propertyName">PropertyName. Kann auch eine komplette UNC-PropertyGroup + Property-Name sein.</param>
        /// <param name="value">neuer Property-Value</param>
        public virtual void SetBoolProperty(string propertyName, bool value)
        {
            _UserPropertyContainer.SetBoolean(propertyName, value);
            // Every setter saves at once, so writing several properties causes one save round trip
            // each.
            AppRuntime.PropertyService.SaveProperties(_UserPropertyContainer);
        }

        /// <summary>
        /// Liest das angegebene String-Property
        /// </summary>
        /// <param name="propertyName">PropertyName. Kann auch eine komplette UNC-PropertyGroup + Property-Name sein.</param>
        /// <param name="defaultValue">Vorgabewert</param>
        /// <returns>Property-Value</returns>
        public virtual string GetStringProperty(string propertyName, string defaultValue)
        {
            return _UserPropertyContainer.GetString(propertyName, defaultValue);
        }

        /// <summary>
        /// Schreibt das angegebene String-Property
        /// </summary>
        /// <param name="propertyName">PropertyName. Kann auch eine komplette UNC-PropertyGroup + Property-Name sein.</param>
        /// <param name="value">neuer Property-Value</param>
        public virtual void SetStringProperty(string propertyName, string value)
        {
            _UserPropertyContainer.SetProperty(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(_UserPropertyContainer);
        }

        /// <summary>
        /// Liest das angegebene Integer-Property
        /// </summary>
        /// <param name="propertyName">PropertyName. Kann auch eine komplette UNC-PropertyGroup + Property-Name sein.</param>
        /// <param name="defaultValue">Vorgabewert</param>
        /// <returns>Property-Value</returns>
        public virtual int GetIntProperty(string propertyName, int defaultValue)
        {
            return _UserPropertyContainer.GetInt32(propertyName, defaultValue);
        }
        /// <summary>
        /// Schreibt das angegebene Integer-Property
        /// </summary>
        /// <param name="propertyName">PropertyName. Kann auch eine komplette UNC-PropertyGroup + Property-Name sein.</param>
        /// <param name="value">neuer Property-Value</param>
        public virtual void SetIntProperty(string propertyName, int value)
        {
            _UserPropertyContainer.SetInt32(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(_UserPropertyContainer);
        }

        #region 1:1 Umsetzung der Properties von GDT.Configuration

        /// <summary>
        /// Read/Write property BoolProperty
        /// </summary>
        public bool BoolProperty
        {
            // The key is the bare property name, resolved below the module prefix of the
            // container; false is returned while nothing is stored.
            get { return GetBoolProperty("BoolProperty", false); }
            set { SetBoolProperty("BoolProperty", value); }
        }

        #endregion

    }
}
