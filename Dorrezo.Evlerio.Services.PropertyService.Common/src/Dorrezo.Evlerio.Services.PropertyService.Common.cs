using System;
using System.Drawing;
using System.Collections.Generic;
using System.Web.Services;
using System.Text;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Util;
using System.IO;

namespace Dorrezo.Evlerio.Services.PropertyService.Common
{
    public class UncPathHelper
    {
        public static readonly char PathDelimiter = '/';
        private static readonly string _Dbs = "dbs";
        private static readonly string _Fis = "fis";
        private static readonly string _Sys = "sys";

        public UncPathHelper()
        {

        }

        /// <summary>
        /// Gets the root of the UNC path or null uncPath does not have a root part.
        /// </summary>
        public static string ExtractRoot(string uncPath)
        {
            if (String.IsNullOrEmpty(uncPath))
                return null;

            string[] parts = uncPath.Split(new char[] { PathDelimiter });
            // A root needs two leading delimiters. For example, "//dbs/a/b" splits into "", "",
            // "dbs", ... and gives "dbs". A path like "/a/b" gives null.
            if (parts.Length > 2 && 
                    String.IsNullOrEmpty(parts[0])  && String.IsNullOrEmpty(parts[1]))
                return parts[2];
            else
                return null;
        }

        /// <summary>
        /// Get the rest of the path without the root part.
        /// </summary>
        public static string RemoveRoot(string uncPath)
        {
            string root = UncPathHelper.ExtractRoot(uncPath);
            if (String.IsNullOrEmpty(root))
                return null;
            else
            {   // lenght of string to remove is length of root plus two delimiters.
                // Example: "//dbs/a/b" with root "dbs" removes 5 characters and leaves "/a/b". The
                // slash after the root is kept.
                return uncPath.Remove(0, root.Length + 2);
            }
        }


        /// <summary>
        /// Checks whether the uncPath is just a string or whether it is a UNC path.
        /// </summary>
        public static bool IsPath(string uncPath)
        {
            // A null argument throws here. Any string containing '/' counts as a path.
            return uncPath.IndexOf(PathDelimiter) > -1;
        }

        /// <summary>
        /// Returns the path with leading and closing slash.
        /// </summary>
        public static string Normalize(string uncPath)
        {
            if (String.IsNullOrEmpty(uncPath))
                throw new ArgumentNullException("uncPath");

            // Perf improvement for small strings.
            if (uncPath[0] == UncPathHelper.PathDelimiter &&
                uncPath[uncPath.Length - 1] == UncPathHelper.PathDelimiter)
                return uncPath;


            StringBuilder sb = new StringBuilder();
            if (uncPath[0] != PathDelimiter)
                sb.Append(PathDelimiter);

            sb.Append(uncPath);

            if (uncPath[uncPath.Length - 1] != PathDelimiter)
                sb.Append(PathDelimiter);

            return sb.ToString();
        }

        /// <summary>
        /// Gets the identifier of a well-known property store or null if there is none.
        /// </summary>
        public static string GetPropertyStoreId(WellKnownPropertyStore store)
        {
            switch (store)
            {
                case WellKnownPropertyStore.Undefined:
                    return null;                    
                case WellKnownPropertyStore.Dbs:
                case WellKnownPropertyStore.EvlerioProperties:
                case WellKnownPropertyStore.PatientModule:
                    return _Dbs;
                case WellKnownPropertyStore.Fis:
                    return _Fis;
                case WellKnownPropertyStore.Sys:
                    return _Sys;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Create a valid UNC path. Strips leading '/' from parts.
        /// Also appends a trailing '/' to parts.
        /// </summary>
        public static string BuildUncPath(WellKnownPropertyStore store, params string[] parts)
        {
            StringBuilder sb = new StringBuilder();
            // For Undefined, no root is written, so the result is a relative path without a
            // leading delimiter.
            if (store != WellKnownPropertyStore.Undefined)
            {
                sb.Append(PathDelimiter,2);
                sb.Append(GetPropertyStoreId(store));
                sb.Append(PathDelimiter);
            }
            
            if (parts != null)
            {
                foreach (string part in parts)
                {
                    // Null and empty parts are skipped. Only one leading '/' is removed, so "//x"
                    // keeps a single '/'.
                    if (!String.IsNullOrEmpty(part))
                    {
                        // Strip leading '/'
                        if (part[0] != PathDelimiter)
                            sb.Append(part);
                        else
                            sb.Append(part.Substring(1));

                        // Append a closing '/'
                        if (sb.Length > 0 && sb[sb.Length - 1] != PathDelimiter)
                            sb.Append(PathDelimiter);
                    }
                }

            }

            return sb.ToString();
        }

        /// <summary>
        /// Create a valid UNC path. Strips leading '/' from parts.
        /// Also appends a trailing '/' to parts.
        /// </summary>
        public static string BuildSysUncPath(string uncPath)
        {
            return BuildUncPath(WellKnownPropertyStore.Sys, uncPath);
        }

        /// <summary>
        /// Create a valid UNC path. Strips leading '/' from parts.
        /// Also appends a trailing '/' to parts.
        /// </summary>
        public static string BuildFisUncPath(string uncPath)
        {
            return BuildUncPath(WellKnownPropertyStore.Fis, uncPath);
        }

        /// <summary>
        /// Create a valid UNC path. Strips leading '/' from parts.
        /// Also appends a trailing '/' to parts.
        /// </summary>
        public static string BuildDbsUncPath(string uncPath)
        {
            return BuildUncPath(WellKnownPropertyStore.Dbs, uncPath);
        }


        /// <summary>
        /// return the computer name depending on the session type
        /// </summary>
        private static string GetWorkStationName
        {
            get
            {            
                string wsName = Environment.MachineName;
                // In a terminal session MachineName is the server's name, so the client's name
                // comes from CLIENTNAME. If that variable is not set, the result is null.
                if ( CheckForTerminalServices.IsTerminalSession) {
                    wsName = Environment.GetEnvironmentVariable("CLIENTNAME");
                }
                return wsName;
            }
        }

        private static bool _FisAlreadyChecked = false;
        private static bool _FisSavingToDb = false;

        public static string BuildDbsWorkstationUncPath(string uncPath)
        {

            // Both flags are static and process-wide. _FisSavingToDb stops the recursion through
            // SavePropertiesToDb -> SavePropertyToDb -> this method, so nested calls skip the copy
            // and build a database path.
            if (!_FisAlreadyChecked && !_FisSavingToDb) {

                // With no IPropertyDbService registered, the caller gets a file-store path and the
                // check runs again on the next call, because _FisAlreadyChecked stays false.
                IPropertyDbService dbService = ServiceManager.GetService<IPropertyDbService>();   
         
                if (dbService != null) {
                    // save the app config properties as workstation db properties
                    SavePropertiesToDb();  
                    // This is set only after the copy returns. If SavePropertiesToDb throws, the
                    // next call tries again.
                    _FisAlreadyChecked = true;

                }
                else {
                    return BuildFisUncPath(uncPath);
                }
            }


            // A null uncPath is not padded, so the result starts with "ComputerName/".
            if ( uncPath != null && !uncPath.EndsWith("/"))
                uncPath = uncPath + "/"; 
            
            // build the workstation info into the path
            uncPath = uncPath + "ComputerName/" + GetWorkStationName ; 

            return BuildUncPath(WellKnownPropertyStore.Dbs, uncPath);
        }


        /// <summary>
        /// This extracts the full path part from the uncPath. e.g. /key1/key2 from /key1/key2/name
        /// or /key1 from /key1/name
        /// </summary>
        public static string ExtractPath(string uncPath)
        {
            // This throws ArgumentNullException for null or empty input, like ExtractPathAndKey.
            return ExtractPathAndKey(uncPath).Value;
        }

        /// <summary>
        /// This extracts the key part from the uncPath. e.g. name from /key1/key2/name
        /// </summary>
        public static string ExtractKey(string uncPath)
        {
            return ExtractPathAndKey(uncPath).Key;
        }

        
        /// <summary>
        /// This extracts the full path part from the relPathAndKey. e.g. /key1/key2 from /key1/key2/name
        /// or /key1 from /key1/name.
        /// Returns a KeyValuePair where Key is the key or null and Value is the path or null.
        /// </summary>
        public static KeyValuePair<string, string> ExtractPathAndKey(string relPathAndKey)
        {
            if (String.IsNullOrEmpty(relPathAndKey))
                throw new ArgumentNullException("relPathAndKey");

            // The key is the text after the last '/', and the path keeps its trailing '/'.
            // Example: "/k1/k2/name" gives key "name" and path "/k1/k2/".
            int indexOfDelim = relPathAndKey.LastIndexOf(PathDelimiter);

            if (indexOfDelim < 0)
            {
                // With no delimiter, the whole string is the key and the path is null.
                return new KeyValuePair<string,string>(relPathAndKey, null);
            }
            else if (indexOfDelim == relPathAndKey.Length - 1)
            {
                // A trailing '/' means there is no key, so the whole string is returned as the
                // path.
                return new KeyValuePair<string,string>(null, relPathAndKey);
            }
            else
            {
                return new KeyValuePair<string, string>(relPathAndKey.Substring(indexOfDelim + 1), relPathAndKey.Substring(0, indexOfDelim + 1));
            }
        }

        private static void SavePropertiesToDb() 
        { 
            // This must be set before the container lookup and the per-property saves below, so
            // their calls into BuildDbsWorkstationUncPath do not start the copy again.
            _FisSavingToDb = true;

            try
            {
            // check if new properties have to be saved
            IPropertyContainer container = PropertyServiceProvider.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/System/ComputerName/" + GetWorkStationName), false);
            // The flag lives on this computer's own System container and defaults to true, so the
            // copy runs until the flag has been saved once as false.
            bool saveAppProperties = container.GetBoolean("SaveAppProperties", true);
            if (saveAppProperties) {
                bool allSaved = true;
                string appPropFilePath = PropertyServiceProvider.GetAppPropertyFullPath(); ;

                if (File.Exists(appPropFilePath)) {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    // With a null resolver, Load does not fetch external DTDs or entities that the
                    // file refers to.
                    doc.XmlResolver = null;
                    doc.Load(appPropFilePath);

                    if (doc.DocumentElement != null) {
                        // "//Party" matches Party elements at any depth in the document, not only
                        // children of the root.
                        for (int partyIndex = 0; partyIndex < doc.DocumentElement.SelectNodes("//Party").Count; partyIndex++) {
                            bool allowToAdd = true;
                            
                            // get the party id for the properties
                            int PartyId = 0;

                            System.Xml.XmlNode partyNode = doc.DocumentElement.SelectNodes("//Party")[partyIndex];
                            // SelectNodes returns Party elements here, so the cast gives a
                            // non-null element.
                            System.Xml.XmlElement partyElement = partyNode as System.Xml.XmlElement;

                            if (partyElement.HasAttribute("Id")) {
                                // If Id is missing or does not parse, PartyId stays 0.
                                int.TryParse(partyElement.GetAttribute("Id"), out PartyId);
                            }

                            if (allowToAdd) 
                            {
                                if (partyNode.HasChildNodes) 
                                {
                                    // Children that are not elements, such as comments or text
                                    // nodes, are skipped.
                                    foreach (System.Xml.XmlNode childNode in partyElement.ChildNodes) 
                                    {
                                        System.Xml.XmlElement child = childNode as System.Xml.XmlElement;
                                        if (child == null)
                                            continue;
                                        string Key = string.Empty;
                                        string Path = string.Empty;
                                        string Value = string.Empty;

                                        if (child.HasAttribute("Key"))
                                            Key = child.GetAttribute("Key");
                                            
                                        if (child.HasAttribute("Path"))
                                            Path = child.GetAttribute("Path");
            
                                        if (child.HasAttribute("Value")) 
                                            Value = child.GetAttribute("Value");

                                        // Entries without both Path and Key are skipped. A missing
                                        // Value is stored as an empty string.
                                        if (!string.IsNullOrEmpty(Path) && !string.IsNullOrEmpty(Key)) 
                                        {  
                                            try 
                                            {
                                                SavePropertyToDb(PartyId, Path, Key, Value);
                                            }
                                            catch { allSaved = false; }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // This is reached whether or not the file exists, so a missing file also marks the
                // copy as done for this computer, unless a property failed to save.
                if (allSaved)
                {
                    container.SetBoolean("SaveAppProperties", false);  
                    PropertyServiceProvider.PropertyService.SaveProperties(container);
                }
            }
            }
            finally
            {
                _FisSavingToDb = false;
            }

            
        }

        private static void SavePropertyToDb(long partyId, string path, string property, string value)
        {
            // This goes through BuildDbsWorkstationUncPath, so each copied property is filed under
            // ComputerName/<workstation> beneath its own path.
            IPropertyContainer container = PropertyServiceProvider.PropertyService.GetPropertyContainer(partyId, UncPathHelper.BuildDbsWorkstationUncPath(path), false);
            container.SetProperty(property, value);
            PropertyServiceProvider.PropertyService.SaveProperties(container);
        }

    }

    public interface IPropertyStore : IPropertyService
    {
        string Identifier { get; }
    }

    /// <summary>
    /// The property stores. EvlerioProperties (the store used by all evlerio applications) and
    /// PatientModule are kept in the database store.
    /// </summary>
    public enum WellKnownPropertyStore { Undefined, Dbs, Fis, Sys, EvlerioProperties, PatientModule };

    public interface IPropertyService
    {
        IPropertyContainer GetPropertyContainer(long partyId, string uncPath, bool loadSubTree);

        IPropertyContainer CreateNewPropertyContainer(long partyId, string uncPath);

        /// <summary>
        /// Save all properties to the property store.
        /// </summary>
        void SaveProperties(IPropertyContainer propertyContainer);


    }

    public interface IPropertyContainer
    {
        /// <summary>
        /// The party id.
        /// </summary>
        long PartyId { get; }
        /// <summary>
        /// The count of properties in this container.
        /// </summary>
        int Count { get; }
        /// <summary>
        /// The UNC path to this container.
        /// </summary>
        string UncPath { get; }
        string RelativePath { get; }
        string StoreId { get; }
        /// <summary>
        /// The list of keys. Unmodifiable list.
        /// </summary>
        ICollection<string> Keys { get; }
        /// <summary>
        /// The list of values. Unmodifiable list.
        /// </summary>
        ICollection<string> Values { get; }
        string this[string name] { get; set; }

        bool GetBoolean(string name, bool defaultValue);

        int GetInt32(string name, int defaultValue);

        long GetInt64(string name, long defaultValue);

        float GetFloat(string name, float defaultValue);

        double GetDouble(string name, double defaultValue);

        string GetString(string name, string defaultValue);

        Color GetColor(string name, Color defaultValue);

        T GetEnum<T>(string name, T defaultValue);


        void SetProperty(string name, string value);

        void SetBoolean(string name, bool value);

        void SetInt32(string name, int value);

        void SetInt64(string name, long value);

        void SetFloat(string name, float value);

        void SetDouble(string name, double value);

        void SetColor(string name, Color value);

        void SetEnum(string name, Enum value);

        void DeleteProperty(string name);

        ICollection<string> DeletedKeys { get; }
    }

    [WebServiceBindingAttribute( Name="PropertyDbServiceBinding", Namespace="http://dorrezo.example/p4m", ConformsTo=WsiProfiles.None, EmitConformanceClaims=true)]
    public interface IPropertyDbService : IDisposable
    {
        [WebMethod]
        void SaveProperties(Property[] items);

        [WebMethod]
        Property[] GetPropertiesWithPath(long partyId, string path);


        [WebMethod]
        Property[] GetPropertiesWithKey(long partyId, string path, string key);


        [WebMethod]
        Property[] GetPropertyTree(long partyId, string rootPath);


        [WebMethod]
        void DeleteProperties(Property[] items);



        [WebMethod]
        CachedDataObject[] GetCachedDataObjects(CachedDataObjectRequest getCachedDataRequest);

        [WebMethod]
        long SaveCachedDataObject(CachedDataObject item);

        [WebMethod]
        bool DeleteCachedDataObject(CachedDataObject item);
    }
}
