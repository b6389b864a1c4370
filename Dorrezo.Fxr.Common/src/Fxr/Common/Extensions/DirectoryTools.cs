using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Dorrezo.Fxr.Common.Extensions
{
    public static class DirectoryTools
    {
        #region Methods

        /// <summary>
        /// returns true if the file exists.
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static bool IsExistingFile(this string filepath)
        {
            // Invalid or null paths make the constructor throw; the exception is swallowed and
            // false is returned.
            var success = false;
            try
            {
                FileInfo newFile = new FileInfo(filepath);
                success = newFile.Exists;
            }
            catch
            {
            }
            return success;
        }

        public static bool IsExistingDirectory(this string dirpath)
        {
            var success = false;
            try
            {
                DirectoryInfo newDir = new DirectoryInfo(dirpath);
                success = newDir.Exists;
            }
            catch
            {

            }
            return success;
        }

        /// <summary>
        /// retrieves the extended info for filepath or directory name field
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static DirectoryInfo GetDirectoryInfoFromFilePathOrDirectoryPath(this string path)
        {
            if (string.IsNullOrEmpty(path))
                return (null);

            if (IsExistingDirectory(path))
                return new DirectoryInfo(path);

            if (IsExistingFile(path))
            {
                FileInfo file = new FileInfo(path);
                return file.Directory;
            }
            return null;
        }

        /// <summary>
        /// Determines full path to StarEditor file executable by the main module of the current process.
        /// </summary>
        /// <param name="process"></param>
        /// <returns></returns>
        /// <exception cref="DirectoryNotFoundException"></exception>
        public static string GetFilePathFromProcess(this Process process)
        {
            // Get Path of the executable
            string filePath = process.MainModule.FileName;

            // verify if file exists
            if (!File.Exists(filePath))
            {
                // A missing executable file is reported as DirectoryNotFoundException.
                throw new DirectoryNotFoundException(String.Format("Could not find process path: '{0}'.", filePath));
            }
            return filePath;
        }

        /// <summary>
        /// Deletes depth-first, files before their folder; a read-only or locked file stops it with
        /// an exception.
        /// </summary>
        public static void DeleteDirectoryRecursively(this DirectoryInfo directory)
        {
            // Delete subdirectories
            if (directory.GetDirectories().Length != 0)
            {
                foreach (DirectoryInfo subdirectory in directory.GetDirectories())
                {
                    DeleteDirectoryRecursively(subdirectory);
                }
            }

            // delete all files
            foreach (FileInfo file in directory.GetFiles())
            {
                file.Delete();
            }

            // Delete the directory itself
            directory.Delete(true);
        }

        public static void WaitUntilDirectoryIsWriteable(this DirectoryInfo directoryInfo, TimeSpan maxWaitTimeSpan)
        {

            // Always sleeps the full time span whether or not the directory is writeable.
            System.Threading.Thread.Sleep(maxWaitTimeSpan);
        }
        #endregion
    }
}
