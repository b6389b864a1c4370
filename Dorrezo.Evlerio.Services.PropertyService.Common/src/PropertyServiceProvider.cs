using System;
using System.IO;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Dorrezo.Evlerio.Services.PropertyService.Common
{
    /// <summary>
    /// This class is the bridge to access the services of the property service domain. Its main
    /// access point is the property PropertyService, which can be used to access the PropertyContainer. The class
    /// allows to add or remove custom property stores. By default (when the property service is being used first)
    /// there are three stores added by default: the PropertySysStore, the PropertyDbStore and a file based PropertySysStore. With this approach the
    /// Oasys db service and an application properties xml file in the application data directory are used to store the properties.
    /// </summary>
    public sealed class PropertyServiceProvider
    {
        /// <summary>
        /// Shared folder and file, appended to the special folder path; on a terminal server
        /// session the per-user roaming folder is used instead so users do not share one file.
        /// </summary>
        static readonly string _CommonDataFolder = "\\DORREZO\\VFA\\";
        static readonly string _CommonDataFile = "AppProperties.xml";

        static readonly PropertyStoreDistributor _PropertyService;

        /// <summary>
        /// Registers the in-memory store, the database store and the file store, each under its own
        /// root, before any caller can reach the service.
        /// </summary>
        static PropertyServiceProvider()
        {
            _PropertyService = new PropertyStoreDistributor();
            _PropertyService.AddPropertyStore( new PropertySysStore() );
            _PropertyService.AddPropertyStore( new PropertyDbStore() );

            string path = String.Format( "{0}{1}" , Environment.GetFolderPath(
                SystemInformation.TerminalServerSession ?
                Environment.SpecialFolder.ApplicationData : Environment.SpecialFolder.CommonApplicationData ) ,
                    _CommonDataFolder );
            if( !Directory.Exists( path ) )
            {
                // Authenticated users get full control, inherited by files and subfolders only, so
                // every user can write the shared file; this is applied only when the folder is
                // first created.
                Directory.CreateDirectory( path );

                // enable access for all users on the terminal using this application.
                try
                {
                    DirectorySecurity sec = Directory.GetAccessControl( path );
                    sec.AddAccessRule( new FileSystemAccessRule(
                        new SecurityIdentifier( WellKnownSidType.AuthenticatedUserSid , null ) ,
                        FileSystemRights.FullControl ,
                        InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit ,
                        PropagationFlags.InheritOnly ,
                        AccessControlType.Allow ) );
                    Directory.SetAccessControl( path , sec );
                }
                catch( PlatformNotSupportedException )
                {
                    // Folder access rules exist only on Windows (Mono has none).
                }
            }

            // Reads the file at once; a broken file makes this type initializer throw, and the
            // whole class is then unusable for the process.
            _PropertyService.AddPropertyStore( new PropertySysStore( String.Format( "{0}{1}" , path , _CommonDataFile ) ) );
        }

        private PropertyServiceProvider()
        {
        }

        /// <summary>
        /// IsPropertyStoreRegistered
        /// </summary>
        /// <param name="identifier">identifier</param>
        public static Boolean IsPropertyStoreRegistered( string identifier )
        {
            return _PropertyService.IsPropertyStoreRegistered( identifier );
        }

        /// <summary>
        /// Gets the PropertyService instance. This instance can be used to load and save IPropertyContainer instances.
        /// </summary>
        /// <value>The PropertyStore.</value>
        public static IPropertyService PropertyService
        {
            get { return _PropertyService; }
        }

        /// <summary>
        /// Adds a property store.
        /// </summary>
        /// <param name="store">The store.</param>
        public static void AddPropertyStore( IPropertyStore store )
        {
            _PropertyService.AddPropertyStore( store );
        }

        /// <summary>
        /// Removes a property store.
        /// </summary>
        /// <param name="store">The store.</param>
        public static void RemovePropertyStore( IPropertyStore store )
        {
            _PropertyService.RemovePropertyStore( store );
        }

        /// <summary>
        /// Gets the app property full path.
        /// </summary>
        /// <returns></returns>
        public static string GetAppPropertyFullPath()
        {
            string path = String.Format( "{0}{1}" , Environment.GetFolderPath(
                SystemInformation.TerminalServerSession ?
                Environment.SpecialFolder.ApplicationData : Environment.SpecialFolder.CommonApplicationData ) ,
                    _CommonDataFolder );
            return String.Format( "{0}{1}" , path , _CommonDataFile );
        }

    }
}
