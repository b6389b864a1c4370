using System;
using Dorrezo.Communication.LifeSensor;
using CyriVik;
using Dorrezo.Communication.Connector;

namespace Dorrezo.Communication.Sdk
{
    /// <summary>
    /// Provides instances of high-level publicly visible object model.
    /// 
    /// This object provides methods to create SDK objects, configure the base platform and reading the platform version.
    /// </summary>
    public class Platform : IPlatform, IDisposable
    {
        /// <summary>
        /// only one connection pool should exist at all requests to the platform
        /// </summary>
        static DorrezoPlatformConnectionPool pool = new DorrezoPlatformConnectionPool();

        /// <summary>
        /// default configuration 
        /// 
        /// only used on platforms with default configuration
        /// </summary>
        static SdkConfiguration _DefaultConfiguration = new SdkConfiguration(false);

        /// <summary>
        /// connection configuration
        /// </summary>
        SdkConfiguration _Configuration = null;


        private const string DorrezoSdkProgId = "DORREZOTelematicsSDK.Platform";
        private const string DorrezoSdkDll = "sdku.dll";
        private const string DorrezoSdkRegistryInprocServer = @"CLSID\{0}\InprocServer32";
        /// <summary>
        /// Fixed version reported by CurrentVersion; it is not read from any installed library.
        /// </summary>
        System.Version _CurrentVersion = new Version(1, 10, 2);

        /// <summary>
        /// Creates a platform that uses the given configuration.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Please set all parameters to access the online services of the LifeSensor PlatformPHR.
        /// 
        /// Every SdkConfiguration object could be reused but must not be changed while this Platform object is used.
        /// 
        /// The <c>RootId</c> should be configured be your anti corruption server service provider and could be MD5 encoded.
        /// 
        /// Since SDK Version 1.2.0 you could access the *CFG under in the Settings directory. Also use this directory to specify your language.
        /// 
        /// </para>
        /// </remarks>
        /// <param name="configuration">a configuration <see cref="Dorrezo.Communication.Sdk.SdkConfiguration" /></param>
        public Platform(IConfiguration configuration)
        {
            // A null configuration, or any IConfiguration that is not an SdkConfiguration, falls
            // back to the shared default instance, which has no keys set.
            _Configuration = configuration as SdkConfiguration;
            if (_Configuration == null)
            {
                _Configuration = _DefaultConfiguration;
            }
        }




        #region IPlatform Members

        /// <summary>
        /// Returns the currently used Phr communication class.
        /// </summary>
        public IHealthRecordService HealthRecordService
        {
            get
            {
                // Each read creates a new service object over a connection taken from the static
                // pool for this configuration.
                return new Dorrezo.Communication.LifeSensor.Phr6.HealthRecordService(pool.GetConnection(_Configuration));
            }
        }




        /// <summary>
        /// only in 1.1 and greater
        /// </summary>
        public IMedicalExchangeService MedicalExchangeService
        {
            get
            {
                Implementation.Unsupported();
                return null;
            }
        }



        /// <summary>
        /// Returns the currently used Connector communication class.
        /// </summary>
        public IHealthCardService HealthCardService
        {
            get
            {
                return new Dorrezo.Communication.Connector.HealthCardService(pool.GetConnection(_Configuration));
            }
        }

        /// <summary>
        /// Returns the currently used Registration communication class.
        /// </summary>
        public IRegistrationService RegistrationService
        {
            get
            {
                return new Dorrezo.Communication.LifeSensor.RegistrationService(pool.GetConnection(_Configuration));
            }
        }


        /// <summary>
        /// Returns the utilized version of the underlying platform.
        /// </summary>
        /// <returns>Version of the underlying platform.</returns>
        public Version CurrentVersion
        {
            get
            {
                return this._CurrentVersion;
            }
        }

        /// <summary>
        /// Returns the version of the SDK library located beside this assembly.
        /// </summary>
        /// <returns>Version of the included SDK library or null.</returns>
        public Version IncludedVersion
        {
            get
            {
                string dir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                char separator = System.IO.Path.DirectorySeparatorChar;
                if (System.IO.File.Exists(dir + separator + DorrezoSdkDll))
                {
                    System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo(dir + separator + DorrezoSdkDll);
                    return new Version(info.FileMajorPart + "." + info.FileMinorPart + "." + info.FileBuildPart);
                }
                else
                {
                    return null;
                }
            }

        }

        /// <summary>
        /// Returns the currently registered version of the underlying platform.
        /// </summary>
        /// <returns>current registered version of the underlying platform or null.</returns>
        public Version RegisteredVersion
        {
            get
            {
                // Passing false makes a missing ProgID return null instead of throwing, so an
                // unregistered SDK yields null.
                System.Type platformType = System.Type.GetTypeFromProgID(DorrezoSdkProgId, false);
                if (platformType != null)
                {
                    // Guid.ToString gives the form without braces, so braces are added to match
                    // the CLSID registry key name.
                    string ipc_key = string.Format(DorrezoSdkRegistryInprocServer, "{" + platformType.GUID.ToString() + "}");
                    Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(ipc_key);
                    if (key != null)
                    {
                        // The default value of InprocServer32 holds the path of the registered
                        // DLL. A stale path whose file no longer exists returns null.
                        string path = (string)key.GetValue(null);
                        key.Close();
                        if (System.IO.File.Exists(path))
                        {
                            System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo(path);
                            return new Version(info.FileMajorPart + "." + info.FileMinorPart + "." + info.FileBuildPart);
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns the path of the configuration file currently used by the underlying SDK
        /// </summary>
        public string SdkConfigurationFile
        {
            get
            {
                // Takes a pooled connection just to ask the native SDK which INI file it loaded.
                return pool.GetConnection(_Configuration).Platform.Configuration.GetCurrentINIPath();
            }
        }



        #endregion

        #region Dispose

        /// <summary>
        /// Dispose management, nulls pointer in native part
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _Configuration = null;

            }            

        }

        /// <summary>
        /// Dispose the object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }


        #endregion

    }
}
