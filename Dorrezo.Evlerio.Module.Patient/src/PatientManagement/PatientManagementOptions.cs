/*
 * Persists the patient module's options through AppRuntime.PropertyService, using two property
 * containers. A system container is built from a workstation-scoped path with user id 0 and holds
 * the card reader configuration, the reader profile list and the active sub view. A per-user
 * container under the current workstation's name holds the care provider, the GDT and import
 * devices and the warning flag. Every setter fetches a fresh container, writes its key and saves
 * at once. The default terminal config and the reader profile list are also cached in static
 * fields, so later reads can return the cached object instead of rereading the store.
 */
using Dorrezo.Evlerio.Client.HealthCardReader;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.MediaImport;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using System;
using System.Collections.Generic;
using System.Text;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
    using IPatientManagementService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService;
    /// <summary>
    /// Summary description for PMOptions.
    /// </summary>
    public static class PatientManagementOptions
    {
        /// <summary>
        /// Only its Settings are used, as the fallback when the reader key is missing from the
        /// system container.
        /// </summary>
        private static readonly CardTerminalConfig _DefaultHealthCardReader = new CardTerminalConfig();

        #region Constants
        /// <summary>
        /// Relative path that BuildDbsWorkstationUncPath turns into the system container's path;
        /// the per-user path below instead gets the workstation name and a trailing slash appended.
        /// </summary>
        private const string _PropertyPath = "/System/PM/";
        private const string _PropertyPathWorkstation = "/PatientManagement/ComputerName/";
        private const string _PropertyKvkReaderConfigKey = "KvkReaderConfig";
        private const string _PropertyActiveSubViewKey = "ActiveSubView";
        private const string _PropertyWorkstationCareproviderId = "WorkstationCareProviderId";
        private const string _PropertyWorkstationSelectCareProvider = "WorkstationSelectCareProvider";
        private const string _PropertyWorkstationGDTDevice = "WorkstationGDTDevice";
        private const string _PropertyWorkstationAllowedGDTDevices = "WorkstationAllowedGDTDevices";
        private const string _PropertyWorkstationImportDevice = "WorkstationImportDevice";
        private const string _PropertyWorkstationAllowedImportDevices = "WorkstationAllowedImportDevices";
        private const string _PropertyWorkstationDoNotShowBPG9Warning = "WorkstationDoNotShowBPG9Warning";

        #endregion

        /// <summary>
        /// Cache shared by GetDefaultHealthCardReaderProfile, SetDefaultHealthCardReaderProfile and
        /// HealthReaderConfig; once it is non-null, the HealthReaderConfig getter stops reading the
        /// store.
        /// </summary>
        private static CardTerminalConfig _DefaultHealthCardTerminalConfig;
        /// <summary>
        /// Filled on the first read of HealthReaderProfiles or by its setter, and never reloaded
        /// afterwards.
        /// </summary>
        private static List<CardTerminalConfig> _HealthReaderProfiles;
        /// <summary>
        /// Last value read or written, used by the setter to skip saving an unchanged value.
        /// </summary>
        private static int _ActiveSubview;

        /// <summary>
        /// User id 0, so every user on the workstation shares this container.
        /// </summary>
        private static IPropertyContainer GetSystemPropertyContainer()
        {
            return AppRuntime.PropertyService.GetPropertyContainer( 0, UncPathHelper.BuildDbsWorkstationUncPath( _PropertyPath ), false );
        }

        private static IPropertyContainer GetUserWorkstationPropertyContainer()
        {
            // Keyed by the current user's ID and a path ending in the workstation name, so each
            // user has separate settings on each machine.
            return AppRuntime.PropertyService.GetPropertyContainer( World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath( _PropertyPathWorkstation + AppRuntime.GetWorkStationName() + "/" ), false );
        }

        /// <summary>
        /// ActiveSubview
        /// </summary>
        public static int ActiveSubview
        {
            get
            {
                var pc = GetSystemPropertyContainer();
                // Every read goes to the store (default 0) and refreshes the field, so the setter
                // compares against the latest stored value.
                _ActiveSubview = pc.GetInt32( _PropertyActiveSubViewKey, 0 );
                return _ActiveSubview;
            }
            set
            {
                // Setting 0 before any read writes nothing, because the field starts at 0 and the
                // comparison treats the value as unchanged.
                if( _ActiveSubview != value )
                {
                    _ActiveSubview = value;
                    var pc = GetSystemPropertyContainer();
                    pc.SetInt32( _PropertyActiveSubViewKey, value );
                    AppRuntime.PropertyService.SaveProperties( pc );
                }
            }
        }

        /// <summary>
        /// Abrufen oder Setzen des Standard-Kartenleser-Config-Profiles.
        /// Das Rückgabeobjekt kann entweder eine CardTerminalConfig oder eine ConnectorConfigurationProfile sein, welche
        /// direkt als Eigenschaft an das HealthCardReaderControl.ControlProfile gebunden werden können.
        /// Soll explizit die CardTerminalConfig verwendet werden, muss der 2. Parameter 'true' sein.
        /// </summary>
        /// <param name="ConnectorConfigOnly">true = nur Connector-Config, false = CardTerminalConfig oder Connector-Config</param>
        /// <returns></returns>
        public static object GetDefaultHealthCardReaderProfile( bool ConnectorConfigOnly = false )
        {
            // separate Default-Reader für diese Komponente
            var pc = GetSystemPropertyContainer();
            // The stored string is either "connector:id=<n>" for a connector profile or the raw
            // Settings of a CardTerminalConfig.
            var reader = pc.GetString( _PropertyKvkReaderConfigKey, _DefaultHealthCardReader.Settings );

            // Empty or whitespace-only values skip both branches and fall through to the end of
            // the method.
            if( !string.IsNullOrWhiteSpace( reader ) )
            {
                // Connector-Signatur?
                if( reader.StartsWith( "connector:id=", StringComparison.InvariantCultureIgnoreCase ) )
                {
                    // The prefix "connector:id=" is 13 characters long, so Substring(13) yields
                    // the id; "connector:id=42" loads profile 42. A non-numeric tail such as
                    // "connector:id=abc" falls through to the end of the method. The service's
                    // result is returned as is and may be null.
                    int connectorConfigProfileID = 0;

                    // TryParse auf ID
                    if( int.TryParse( reader.Substring( 13 ), out connectorConfigProfileID ) )
                    {
                        // ConnectorConfigurationProfile anhand ID aus DBS holen
                        return GetConnectorConfigProfileByID( connectorConfigProfileID );
                    }
                }
                else if( !ConnectorConfigOnly )
                {
                    // The cached object is reused and only its Settings are overwritten, so
                    // callers that already hold it see the new settings.
                    if( _DefaultHealthCardTerminalConfig == null )
                    {
                        _DefaultHealthCardTerminalConfig = new CardTerminalConfig();
                    }

                    // Standard KVK leser
                    _DefaultHealthCardTerminalConfig.Settings = reader;
                    return _DefaultHealthCardTerminalConfig;
                }
            }

            // Reached for an empty value or an unparsable connector id. It is also reached when
            // ConnectorConfigOnly is true and the value is a plain terminal string, which yields
            // null. If the cache is still null, HealthReaderConfig loads the same key, so its
            // Settings can end up holding the connector string.
            if( !ConnectorConfigOnly )
                return HealthReaderConfig;
            else
                return null;
        }

        /// <summary>
        /// Kann entweder eine CardTerminalConfig oder eine ConnectorConfigurationProfile sein
        /// </summary>
        /// <param name="HCR_Or_CCP"></param>
        public static void SetDefaultHealthCardReaderProfile( object HCR_Or_CCP )
        {
            // A CardTerminalConfig becomes the cache by reference and its Settings are saved.
            // Other types, and null, are ignored.
            if( HCR_Or_CCP is CardTerminalConfig )
            {
                CardTerminalConfig ctc = HCR_Or_CCP as CardTerminalConfig;
                _DefaultHealthCardTerminalConfig = ctc; // CardTerminalConfig-Objekt cachen

                // separate Default-Standardreader für diese Komponente speichern
                var pc = GetSystemPropertyContainer();
                pc.SetProperty( _PropertyKvkReaderConfigKey, _DefaultHealthCardTerminalConfig.Settings );
                AppRuntime.PropertyService.SaveProperties( pc );

            }
            else if( HCR_Or_CCP is ConnectorConfigProfile )
            {
                ConnectorConfigProfile ccp = HCR_Or_CCP as ConnectorConfigProfile;

                // Only profiles that already have a positive ID are stored. The cache is not
                // touched, so HealthReaderConfig keeps returning the previous terminal config.
                if( ccp.ProfileID > 0 )
                {
                    // separate Default-Standardreader für diese Komponente speichern
                    var pcs = GetSystemPropertyContainer();
                    pcs.SetProperty( _PropertyKvkReaderConfigKey, "connector:id=" + ccp.ProfileID.ToString() );
                    AppRuntime.PropertyService.SaveProperties( pcs );
                }
            }
        }

        /// <summary>
        /// Opens the patient service for this single lookup and disposes it when done.
        /// </summary>
        private static ConnectorConfigProfile GetConnectorConfigProfileByID( int connectorConfigProfileID )
        {
            ConnectorConfigProfile connConfigProfile = null;

            using( var patientService = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>() )
            {
                connConfigProfile = patientService.GetConnectorConfigurationProfileByID( connectorConfigProfileID );
            }

            return connConfigProfile;
        }

        /// <summary>
        /// Bei den im folgenden implementierten Methoden muss bedacht werden, dass wir den
        /// Aufrufer der Eigenschaft unterschiedliche Werte zurückliefern, je nachdem (!) ob 
        /// bereits die Eigenschaft HealthReaderConfig früher gesetzt wurde oder nicht
        /// </summary>
        public static CardTerminalConfig HealthReaderConfig
        {
            // Lazy load: the first read creates the cache from the stored key. After that, store
            // changes made elsewhere are not seen.
            get
            {
                if( _DefaultHealthCardTerminalConfig == null )
                {
                    _DefaultHealthCardTerminalConfig = new CardTerminalConfig();
                    // separate Default-Standardreader für diese Komponente holen..
                    var pc = GetSystemPropertyContainer();
                    _DefaultHealthCardTerminalConfig.Settings = pc.GetString( _PropertyKvkReaderConfigKey, _DefaultHealthCardReader.Settings );
                }

                return _DefaultHealthCardTerminalConfig;
            }
            set
            {
                // Both the cache and value are dereferenced here, so the cache must already be
                // loaded, by a read or a setter. When the Settings strings are equal, nothing is
                // saved and the old cached object is kept instead of value.
                if( !_DefaultHealthCardTerminalConfig.Settings.Equals( value.Settings ) )
                {
                    _DefaultHealthCardTerminalConfig = value;

                    // separate Default-Standardreader für diese Komponente speichern..
                    var pc = GetSystemPropertyContainer();
                    pc.SetProperty( _PropertyKvkReaderConfigKey, _DefaultHealthCardTerminalConfig.Settings );
                    AppRuntime.PropertyService.SaveProperties( pc );
                }
            }
        }

        /// <summary>
        /// The whole list is stored as one string under the key "HealthReaderProfiles", with each
        /// entry's Settings joined by "||".
        /// </summary>
        public static List<CardTerminalConfig> HealthReaderProfiles
        {
            get
            {
                if( _HealthReaderProfiles == null )
                {
                    _HealthReaderProfiles = new List<CardTerminalConfig>();

                    var pc = GetSystemPropertyContainer();
                    var settings = pc.GetString( "HealthReaderProfiles", string.Empty );
                    if( !string.IsNullOrEmpty( settings ) )
                    {
                        // StringSplitOptions.None keeps empty entries, so "A||||B" yields three
                        // configs, the middle one with empty Settings.
                        string[] p = settings.Split( new string[] { "||" }, StringSplitOptions.None );
                        foreach( string s in p )
                        {
                            var newHcr = new CardTerminalConfig();
                            newHcr.Settings = s;
                            _HealthReaderProfiles.Add( newHcr );
                        }
                    }
                }

                return _HealthReaderProfiles;
            }
            set
            {
                // The caller's list is cached by reference, so later changes to it show up in
                // reads but reach the store only on the next set.
                _HealthReaderProfiles = value;

                var settingsBuilder = new StringBuilder();
                // ["A","B"] is saved as "A||B". An empty list is saved as an empty string, which
                // the getter reads back as an empty list.
                if( value.Count > 0 )
                {
                    for( int i = 0; i < value.Count; i++ )
                    {
                        settingsBuilder.Append( value[i].Settings );
                        if( i < value.Count - 1 )
                        {
                            settingsBuilder.Append( "||" );
                        }
                    }
                }

                var pc = GetSystemPropertyContainer();
                pc.SetProperty( "HealthReaderProfiles", settingsBuilder.ToString() );
                AppRuntime.PropertyService.SaveProperties( pc );
            }
        }
        
        /// <summary>
        /// ConnectorReaderProfiles
        /// </summary>
        public static List<ConnectorConfigProfile> ConnectorReaderProfiles
        {
            // Asks the service on every read. It returns null rather than an empty list when the
            // service returns null or no profiles.
            get
            {
                List<ConnectorConfigProfile> list = null;

                using( var patientService = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>() )
                {
                    var arr = patientService.GetAllConnectorConfigurationProfiles();
                    if( arr != null && arr.Length > 0 )
                    {
                        list = new List<ConnectorConfigProfile>( arr );
                    }
                }

                return list;
            }
            set
            {
                // A null list is ignored and nothing is saved.
                if( value == null ) return;

                using( var patientService = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>() )
                {
                    foreach( var cpp in value )
                    {
                        var id = patientService.SaveConnectorConfigurationProfile( cpp );
                        // Every profile is saved. The returned id is written back only to profiles
                        // without a positive ID, so new profiles learn their ID in place.
                        if( !( cpp.ProfileID > 0 ) ) cpp.ProfileID = id;
                    }
                }
            }
        }

        /// <summary>
        /// CareProvider
        /// </summary>
        public static CareProvider WorkstationCareProvider
        {
            // Stored as an Int64 ID, with 0 meaning none. The getter returns null unless the ID is
            // positive, and otherwise returns whatever FindByID gives.
            get
            {
                CareProvider careProvider = null;
                var pc = GetUserWorkstationPropertyContainer();
                var lId = pc.GetInt64( _PropertyWorkstationCareproviderId, 0 );
                if( lId > 0 ) careProvider = CareProvider.FindByID( lId );
                return careProvider;
            }
            set
            {
                // A null provider is stored as 0, which the getter maps back to null.
                long lId = 0;
                var pc = GetUserWorkstationPropertyContainer();
                if( value != null )
                {
                    lId = value.ID;
                }
                pc.SetInt64( _PropertyWorkstationCareproviderId, lId );
                AppRuntime.PropertyService.SaveProperties( pc );
            }
        }

        /// <summary>
        /// WorkstationSelectCareProvider
        /// </summary>
        public static bool WorkstationSelectCareProvider
        {
            get
            {
                var pc = GetUserWorkstationPropertyContainer();
                return pc.GetBoolean( _PropertyWorkstationSelectCareProvider, false );
            }
            set
            {
                var pc = GetUserWorkstationPropertyContainer();
                pc.SetBoolean( _PropertyWorkstationSelectCareProvider, value );
                AppRuntime.PropertyService.SaveProperties( pc );
            }
        }

        /// <summary>
        /// WorkstationGDTDevice
        /// </summary>
        public static GdtDevice WorkstationGDTDevice
        {
            // Stored as a device name and resolved through IGDTService on each read. The result is
            // null when nothing is stored or the service is unavailable.
            get
            {
                GdtDevice device = null;

                var pc = GetUserWorkstationPropertyContainer();
                var deviceString = pc.GetString( _PropertyWorkstationGDTDevice, string.Empty );
                if( deviceString.Length > 0 )
                {
                    var gdtService = ServiceManager.GetService<IGDTService>();
                    if( gdtService != null )
                    {
                        device = gdtService.GetDeviceByName( deviceString );
                    }
                }

                return device;
            }
            set
            {
                var deviceString = string.Empty;
                var pc = GetUserWorkstationPropertyContainer();
                if( value != null )
                {
                    // The short name is stored, and the getter passes it to GetDeviceByName. A
                    // null device stores an empty string.
                    deviceString = value.DeviceShort;
                }
                pc.SetProperty( _PropertyWorkstationGDTDevice, deviceString );

                AppRuntime.PropertyService.SaveProperties( pc );
            }
        }

        /// <summary>
        /// WorkstationAllowedGDTDevices
        /// </summary>
        public static string WorkstationAllowedGDTDevices
        {
            get
            {
                var pc = GetUserWorkstationPropertyContainer();
                return pc.GetString( _PropertyWorkstationAllowedGDTDevices, string.Empty );
            }
            set
            {
                var pc = GetUserWorkstationPropertyContainer();

                // Null becomes empty, and at most one leading and one trailing ';' are removed:
                // ";A;B;" becomes "A;B", but ";;A" becomes ";A".
                if( value == null ) value = string.Empty;

                if( value.StartsWith( ";" ) )
                    value = value.Substring( 1 );
                if( value.EndsWith( ";" ) )
                    value = value.Substring( 0, value.Length - 1 );

                pc.SetProperty( _PropertyWorkstationAllowedGDTDevices, value );
                AppRuntime.PropertyService.SaveProperties( pc );
            }
        }

        /// <summary>
        /// WorkstationImportDevice
        /// </summary>
        public static ImportDevice WorkstationImportDevice
        {
            // Follows the same pattern as WorkstationGDTDevice, but resolves the name through
            // IImportDeviceService.
            get
            {
                ImportDevice importDevice = null;

                var pc = GetUserWorkstationPropertyContainer();
                var deviceString = pc.GetString( _PropertyWorkstationImportDevice, string.Empty );
                if( deviceString.Length > 0 )
                {
                    var importDeviceService = ServiceManager.GetService<IImportDeviceService>();
                    if( importDeviceService != null )
                    {
                        importDevice = importDeviceService.GetDeviceByName( deviceString );
                    }
                }

                return importDevice;
            }
            set
            {
                var deviceString = string.Empty;
                var pc = GetUserWorkstationPropertyContainer();
                if( value != null )
                {
                    deviceString = value.DeviceShort;
                }
                pc.SetProperty( _PropertyWorkstationImportDevice, deviceString );

                AppRuntime.PropertyService.SaveProperties( pc );
            }
        }

        /// <summary>
        /// WorkstationAllowedImportDevices
        /// </summary>
        public static List<string> WorkstationAllowedImportDevices
        {
            // The list is stored as '|'-separated names. A missing value gives an empty list, not
            // null.
            get 
            {
                String deviceList;
                var list = new List<string>();

                var pc = GetUserWorkstationPropertyContainer();
                deviceList = pc.GetString( _PropertyWorkstationAllowedImportDevices, string.Empty );
                if( !string.IsNullOrEmpty( deviceList ) )
                {
                    list.AddRange( deviceList.Split( '|' ) );
                }
                
                return list; 
            }
            set
            {
                var deviceString = string.Empty;
                var pc = GetUserWorkstationPropertyContainer();

                if( value == null ) value = new List<string>();

                if( value.Count > 0 )
                {
                    // ["X","Y"] is saved as "X|Y". Both null and an empty list save an empty
                    // string.
                    deviceString = string.Join( "|", value.ToArray() );
                }

                pc.SetProperty( _PropertyWorkstationAllowedImportDevices, deviceString );

                AppRuntime.PropertyService.SaveProperties( pc );
            }
        }

        /// <summary>
        /// DoNotShowBPG9ValueWarning
        /// </summary>
        public static bool DoNotShowBPG9ValueWarning
        {
            // Stored as the text of bool.ToString. A missing or unparsable value gives false,
            // because TryParse leaves false on failure.
            get
            {
                bool doNotShowBPG9ValueWarning = false;

                var pc = GetUserWorkstationPropertyContainer();
                var doNotShowBPG9ValueWarningString = pc.GetString( _PropertyWorkstationDoNotShowBPG9Warning, string.Empty );
                if( !string.IsNullOrEmpty( doNotShowBPG9ValueWarningString ) )
                {
                    bool.TryParse( doNotShowBPG9ValueWarningString, out doNotShowBPG9ValueWarning );
                }

                return doNotShowBPG9ValueWarning;
            }
            set
            {
                var pc = GetUserWorkstationPropertyContainer();

                pc.SetProperty( _PropertyWorkstationDoNotShowBPG9Warning, value.ToString() );
                AppRuntime.PropertyService.SaveProperties( pc );
            }
        }

    }
}
