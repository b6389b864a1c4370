/*
 * Manages a scratch folder under the system temp path for one transformation run. GetTempDirectory
 * creates the folder when first needed, with a GUID name, and reuses it while it exists.
 * GetOutputFile expects the external process to have created a subdirectory inside that folder,
 * and names a fixed file there. DeleteTempDirectory removes the whole tree, while
 * CreateOutputNameFromIcf works on its own to derive a target file name from an input file.
 */
using Dorrezo.Fxr.Common.Extensions;
using System;
using System.IO;

namespace Dorrezo.Fxr.Common.Transformer
{
    public class TransformerFilesystemAccess
    {
        public DirectoryInfo GetTempDirectory()
        {
            // The folder is reused as long as it still exists on disk, so repeated calls share one
            // directory; once it is deleted, a new one is created.
            if (_CurrentTempDirectory != null && _CurrentTempDirectory.Exists)
                return _CurrentTempDirectory;

            var baseDirectory = new DirectoryInfo(Path.GetTempPath());

            return _CurrentTempDirectory = baseDirectory.CreateSubdirectory(Guid.NewGuid().ToString());
        }

        public FileInfo GetOutputFile(TransformerFileAccessFiletype filetype)
        {
            switch (filetype)
            {
                case TransformerFileAccessFiletype.sql:
                    return new FileInfo(Path.Combine(GetOutputDir().FullName, "Form.sql"));
                default:
                    // Every file type other than sql maps to the swf file name.
                    return new FileInfo(Path.Combine(GetOutputDir().FullName, "Form.swf"));
            }
        }

        public void DeleteTempDirectory()
        {
            if (_CurrentTempDirectory == null)
                return;

            try
            {
                _CurrentTempDirectory.DeleteDirectoryRecursively();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        DirectoryInfo GetOutputDir()
        {
            // Throws when GetTempDirectory was never called or when nothing has been written into
            // the folder yet.
            if (_CurrentTempDirectory == null || _CurrentTempDirectory.GetDirectories().Length == 0)
            {
                throw new FileNotFoundException("Could not find output directory");
            }

            // The first entry returned by GetDirectories is taken, whatever its name.
            return _OutputDir = _CurrentTempDirectory.GetDirectories()[0];
        }

        /// <summary>
        /// Creates a new name for the output file from the base name of the icf file.
        /// </summary>
        /// <param name="icffilepath">The icf file name/ input file.</param>
        /// <returns>A new name for the output file with the same base name but with a different extension.</returns>
        public static FileInfo CreateOutputNameFromIcf(FileInfo icffilepath, TransformerFileAccessFiletype filetype)
        {
            if (icffilepath == null)
            {
                throw new ArgumentNullException("Icf file name must be a valid file name for renaming.");
            }

            string extension = "." + filetype.ToString().ToLower();
            string filename = icffilepath.Name;

            // Example: "report.icf" with sql becomes "report.sql", while "report.txt" becomes
            // "report.txt.sql"; the ".icf" check is case-sensitive.
            if (filename.EndsWith(".icf"))
            {
                filename = filename.Substring(0, filename.Length - 4) + extension;
            }
            else
            {
                filename += extension;
            }

            return new FileInfo(Path.Combine(icffilepath.Directory.FullName, filename));
        }

        private DirectoryInfo _CurrentTempDirectory { get; set; }

        private DirectoryInfo _OutputDir { get; set; }
    }
}
