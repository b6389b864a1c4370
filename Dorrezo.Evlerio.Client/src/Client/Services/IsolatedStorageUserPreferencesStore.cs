using System;
using System.IO;
using System.IO.IsolatedStorage;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Keeps the user's preferences file in the user's isolated storage under the given path.
    /// Subclasses keep it elsewhere by overriding the two stream factories.
    /// </summary>
    internal abstract class IsolatedStorageUserPreferencesStore
    {
        private readonly String _Path;

        protected IsolatedStorageUserPreferencesStore(String path)
        {
            _Path = path;
        }

        /// <summary>
        /// Opens the preferences file for writing; an existing file is truncated.
        /// </summary>
        protected virtual FileStream CreateSettingsStream()
        {
            return new IsolatedStorageFileStream(_Path, FileMode.Create, FileAccess.Write, FileShare.None,
                IsolatedStorageFile.GetUserStoreForAssembly());
        }

        /// <summary>
        /// Opens the preferences file for reading; throws when it does not exist yet.
        /// </summary>
        protected virtual FileStream OpenSettingsStream()
        {
            return new IsolatedStorageFileStream(_Path, FileMode.Open, FileAccess.Read, FileShare.Read,
                IsolatedStorageFile.GetUserStoreForAssembly());
        }
    }

    /// <summary>
    /// Where the preference stores keep their files.
    /// </summary>
    internal static class Preferences
    {
        /// <summary>
        /// The folder under the user's application data that holds preferences.xml.
        /// </summary>
        internal const String _BackingStoreDirectoryName = "Evlerio";
    }
}
