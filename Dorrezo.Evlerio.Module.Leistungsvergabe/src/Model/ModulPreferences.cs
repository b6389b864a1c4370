using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using System;
using System.Linq;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Provides the (context dependent) Properties and Attributes for the Leistungsvergabe Service
    /// Encapsulates the User-Properties from the Property-Service
    /// </summary>
    public class ModulPreferences
    {
        /// <summary>
        /// Properties are stored per selected cost centre under this path; all rule-check flags
        /// below live in that one container.
        /// </summary>
        internal static readonly string ModulePrefix = "/Leistungsvergabe/EBM/";

        #region Konstanten
        internal static readonly string RegelCheckPropertyName = "Regelprüfung";
        internal static readonly string RegelGeschlechtPropertyName = "Regel_Geschlecht";
        internal static readonly string RegelBerichtspflichtPropertyName = "Regel_Berichtspflicht";
        internal static readonly string RegelAnzahlPropertyName = "Regel_Anzahl";
        internal static readonly string RegelAusschluessePropertyName = "Regel_Ausschluesse";
        internal static readonly string RegelAlterPropertyName = "Regel_Alter";
        internal static readonly string RegelGrundleistungPropertyName = "Regel_Grundleistung";
        internal static readonly string RegelFachgruppePropertyName = "Regel_Fachgruppe";
        internal static readonly string RegelGenehmigungspflichtPropertyName = "Regel_Genehmigungspflicht";
        internal static readonly string RegelZyklusReproduktionPropertyName = "Regel_ZyklusReproduktion";
        internal static readonly string RegelBedingungICDPropertyName = "Regel_BedingungICD";
        #endregion

        #region private Attribute
        private IPropertyContainer _UserPropertyContainer;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ModulPreferences"/> class.
        /// </summary>
        public ModulPreferences()
        {
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ModulPreferences"/> class.
        /// Using this constructor, initialize will be execute, when the param ist true.
        /// </summary>
        /// <param name="initialize">if set to <c>true</c> [initialize].</param>
        protected ModulPreferences(bool initialize)
        {
            if (initialize)
                Initialize();
        }

        internal void Initialize()
        {
            IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
            // With no service or no selected cost centre, the container stays null; GetBoolProperty
            // then returns the default value and SetBoolProperty stores nothing.
            long costCenterID = -1;
            CostCenterBase actCostCenter = null;
            if (userManagementService != null)
            {
                actCostCenter = userManagementService.GetSelectedCostCenter();
            }
            if (actCostCenter != null)
            {
                costCenterID = actCostCenter.ID;

                 _UserPropertyContainer = AppRuntime.PropertyService.GetPropertyContainer( costCenterID, 
                    UncPathHelper.BuildDbsUncPath( ModulePrefix ), false ); 
            }
        }
        #endregion

        #region Get- and SetMethoden für die BooleanProperties

        /// <summary>
        /// Gets a boolean property with the PropertyService
        /// </summary>
        /// <param name="propertyName">name of the property</param>
        /// <param name="defaultValue">default value, if the property does not exist</param>
        /// <returns>the boolean property</returns>
        public virtual bool GetBoolProperty(string propertyName, bool defaultValue)
        {
            if (_UserPropertyContainer == null)
                return defaultValue;
            return _UserPropertyContainer.GetBoolean(propertyName, defaultValue);
        }

        /// <summary>
        /// Sets the property value to the user property container
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="value">Wert der Property</param>
        public virtual void SetBoolProperty(string propertyName, bool value)
        {
            if (_UserPropertyContainer == null)
                return;
            _UserPropertyContainer.SetBoolean(propertyName, value);
            // Every single set writes the whole container back at once, so changing several flags
            // causes several saves.
            AppRuntime.PropertyService.SaveProperties(_UserPropertyContainer);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [do rule check].
        /// </summary>
        /// <value><c>true</c> if [do rule check]; otherwise, <c>false</c>.</value>
        public bool DoRuleCheck
        {
            // Each rule check defaults to enabled when its property has never been stored for the
            // cost centre.
            get { return GetBoolProperty(RegelCheckPropertyName, true); }
            set { SetBoolProperty(RegelCheckPropertyName, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [do rule check geschlecht].
        /// </summary>
        /// <value><c>true</c> if [do rule check geschlecht]; otherwise, <c>false</c>.</value>
        public bool DoRuleCheckGeschlecht
        {
            get { return GetBoolProperty(RegelGeschlechtPropertyName, true); }
            set { SetBoolProperty(RegelGeschlechtPropertyName, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [do rule check berichtspflicht].
        /// </summary>
        /// <value><c>true</c> if [do rule check berichtspflicht]; otherwise, <c>false</c>.</value>
        public bool DoRuleCheckBerichtspflicht
        {
            get { return GetBoolProperty(RegelBerichtspflichtPropertyName, true); }
            set { SetBoolProperty(RegelBerichtspflichtPropertyName, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [do rule check alter].
        /// </summary>
        /// <value><c>true</c> if [do rule check alter]; otherwise, <c>false</c>.</value>
        public bool DoRuleCheckAlter
        {
            get { return GetBoolProperty(RegelAlterPropertyName, true); }
            set { SetBoolProperty(RegelAlterPropertyName, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [do rule check anzahl].
        /// </summary>
        /// <value><c>true</c> if [do rule check anzahl]; otherwise, <c>false</c>.</value>
        public bool DoRuleCheckAnzahl
        {
            get { return GetBoolProperty(RegelAnzahlPropertyName, true); }
            set { SetBoolProperty(RegelAnzahlPropertyName, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [do rule check ausschluesse].
        /// </summary>
        /// <value><c>true</c> if [do rule check ausschluesse]; otherwise, <c>false</c>.</value>
        public bool DoRuleCheckAusschluesse
        {
            get { return GetBoolProperty(RegelAusschluessePropertyName, true); }
            set { SetBoolProperty(RegelAusschluessePropertyName, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [do rule check grundleistung].
        /// </summary>
        /// <value><c>true</c> if [do rule check grundleistung]; otherwise, <c>false</c>.</value>
        public bool DoRuleCheckGrundleistung
        {
            get { return GetBoolProperty(RegelGrundleistungPropertyName, true); }
            set { SetBoolProperty(RegelGrundleistungPropertyName, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [do rule check fachgruppe].
        /// </summary>
        /// <value><c>true</c> if [do rule check fachgruppe]; otherwise, <c>false</c>.</value>
        public bool DoRuleCheckFachgruppe
        {
            get { return GetBoolProperty(RegelFachgruppePropertyName, true); }
            set { SetBoolProperty(RegelFachgruppePropertyName, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [do rule check genehmigungspflicht].
        /// </summary>
        /// <value><c>true</c> if [do rule check genehmigungspflicht]; otherwise, <c>false</c>.</value>
        public bool DoRuleCheckGenehmigungspflicht
        {
            get { return GetBoolProperty(RegelGenehmigungspflichtPropertyName, true); }
            set { SetBoolProperty(RegelGenehmigungspflichtPropertyName, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [do rule check zyklus reproduktion].
        /// </summary>
        /// <value><c>true</c> if [do rule check zyklus reproduktion]; otherwise, <c>false</c>.</value>
        public bool DoRuleCheckZyklusReproduktion
        {
            get { return GetBoolProperty(RegelZyklusReproduktionPropertyName, true); }
            set { SetBoolProperty(RegelZyklusReproduktionPropertyName, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [do rule check bedingung ICD].
        /// </summary>
        /// <value><c>true</c> if [do rule check bedingung ICD]; otherwise, <c>false</c>.</value>
        public bool DoRuleCheckBedingungICD
        {
            get { return GetBoolProperty(RegelBedingungICDPropertyName, true); }
            set { SetBoolProperty(RegelBedingungICDPropertyName, value); }
        }
        #endregion
    }
}
