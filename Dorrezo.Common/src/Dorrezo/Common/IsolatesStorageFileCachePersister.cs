/*
 * Saves a cache data source to, and loads it from, a binary-serialized file in the machine-scoped
 * isolated storage of this assembly. Load falls back to a new empty InMemoryCacheDataSource when
 * the file is absent, when deserializing fails, or when the content is not an ICacheDataSource.
 * Serialization and isolated-storage errors are logged rather than thrown, and other exceptions
 * propagate. Persist replaces the whole file each time.
 */
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Util;
namespace Dorrezo.Common
{
	 public class IsolatesStorageFileCachePersister : ICachePersister
	 {
	 	 #region Fields

        /// <summary>
        /// This file name is used by the parameterless constructor.
        /// </summary>
        private const string _DefaultMedicationCatalogCacheFileName = "MedicationCatalogCache";
        private readonly string _CacheFile;

	 	 #endregion
	 
	 	 #region Constructor
	 	 public IsolatesStorageFileCachePersister(string cacheFile)
	 	 {
	 	 	   _CacheFile = cacheFile;
	 	 }
	 	 
	 	 public IsolatesStorageFileCachePersister() : this(_DefaultMedicationCatalogCacheFileName)
	 	 {
	 	 }
	 	 
	 	 #endregion
	 
        #region Methods 
        public ICacheDataSource Load()
        {
            try
            {
                // The store is opened anew for each call and disposed at the end of it.
                using (IsolatedStorageFile store = GetStore())
                {
                    if (!FileExists(store, _CacheFile))
                    {
                        return DefaultCache();
                    }

                    using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(_CacheFile, FileMode.Open, store))
                    {
                        BinaryFormatter formatter = new BinaryFormatter();
                        object result = formatter.Deserialize(stream);
                        // Content of any other type falls through to the empty default below.
                        if (result != null && result is ICacheDataSource)
                        {
                            return (ICacheDataSource)result;
                        }
                    }
                }
            }
            catch (SerializationException exception)
            {
                Log.Error(SR.ExceptionWhileLoadingCacheFromStorage, exception);
            }
            catch (IsolatedStorageException exception)
            {
                Log.Error(SR.ExceptionWhileAccessingIsolatedStorage, exception);
            }

            // This is reached after a logged error or when the content has the wrong type.
            return DefaultCache();
        }
 
        public void Persist(ICacheDataSource dataSource)
        {
            // GetStore is called outside the try, so errors while opening the store propagate from
            // Persist, unlike in Load.
            using (IsolatedStorageFile store = GetStore())
            {
                try
                {
                    // Create truncates an existing file, so no bytes of an older payload remain.
                    using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(_CacheFile, FileMode.Create, store))
                    {
                        BinaryFormatter serializer = new BinaryFormatter();
                        serializer.Serialize(stream, dataSource);
                    }
                }
                catch (SerializationException exception)
                {
                    Log.Error(SR.ExceptionWhileStoringCacheInStorage, exception);
                }
                catch (IsolatedStorageException exception)
                {
                    Log.Error(SR.ExceptionWhileAccessingIsolatedStorage, exception);
                }
            }
        }

        private static bool FileExists(IsolatedStorageFile store, string file)
        {
            // The name is used as a search pattern, and any match counts as the file existing.
            string[] filenames = store.GetFileNames(file);

            return filenames.Length > 0;
        }

        private static ICacheDataSource DefaultCache()
        {
            return new InMemoryCacheDataSource();
        }

	 	 private static IsolatedStorageFile GetStore()
        {
            // The machine store is shared by all users on the machine and is keyed by the identity
            // of this assembly.
            return IsolatedStorageFile.GetMachineStoreForAssembly();
        }

        #endregion
	 }
}
