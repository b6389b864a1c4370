/*
 * Keeps preferences in a preferences.xml file inside a folder under the user's roaming application
 * data directory, reusing the base store and replacing only how its streams are opened.
 */
using System;
using System.IO;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Stores preferences in the the user's Application data directory 
    /// </summary>
    internal class ApplicationDirectoryUserPreferencesStore : IsolatedStorageUserPreferencesStore
    {
        public ApplicationDirectoryUserPreferencesStore(String path)
            : base(path)
        {
        }

        protected override FileStream CreateSettingsStream()
        {
            String mainPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            mainPath = Path.Combine(mainPath, Preferences._BackingStoreDirectoryName);

            if (!Directory.Exists(mainPath))
            {
                Directory.CreateDirectory(mainPath);
            }

            // FileMode.Create truncates any existing file, so each save replaces the whole file;
            // the folder is created just before if needed.
            return new FileStream(Path.Combine(mainPath, "preferences.xml"),
              FileMode.Create, FileAccess.Write, FileShare.None);
        }

        protected override FileStream OpenSettingsStream()
        {
            // Opening with FileMode.Open throws if the folder or file does not exist yet, since
            // this path does not create them.
            return new FileStream(
              Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Preferences._BackingStoreDirectoryName), "preferences.xml"),
               FileMode.Open, FileAccess.Read, FileShare.Read);
        }
    }
}
