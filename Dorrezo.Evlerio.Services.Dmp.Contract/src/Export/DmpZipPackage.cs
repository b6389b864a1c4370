using System;
using System.Collections.Generic;
using System.IO;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Export
{
    /// <summary>
    /// The ZIP files of one export run, one per receiving office and programme.
    /// </summary>
    public class DmpZipPackage
    {
        private readonly List<DmpZipFile> _ZipFiles = new List<DmpZipFile>();

        public List<DmpZipFile> ZipFiles
        {
            get { return _ZipFiles; }
        }

        /// <summary>
        /// Writes every ZIP file of the package into a new folder, named with the current time,
        /// under the given archive folder, and returns that folder.
        /// </summary>
        public string WriteDmpArchive(string archiveFolder)
        {
            string folder = Path.Combine(archiveFolder, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
            Directory.CreateDirectory(folder);
            foreach (DmpZipFile zipFile in _ZipFiles)
                File.WriteAllBytes(Path.Combine(folder, zipFile.ZipFileName), zipFile.ZipContent);
            return folder;
        }
    }
}
