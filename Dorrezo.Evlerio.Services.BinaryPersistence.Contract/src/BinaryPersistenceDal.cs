using System;
using System.IO;
using System.IO.Compression;
using System.Security.Permissions;

namespace Dorrezo.Evlerio.Services.BinaryPersistence.Contract
{
    /// <summary>
    /// Class that provides methods to manage binary or non-binary data.
    /// </summary>
    public sealed class BinaryPersistenceDal : IBinaryPersistenceService
    {
        #region Private fields

        /// <summary>
        /// Contains the root folder where to persist the data.
        /// </summary>
        private string _RootFolder;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public BinaryPersistenceDal()
            : this(null)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="rootFolder">The root folder where to persist the data.</param>
        public BinaryPersistenceDal(string rootFolder)
        {
            string path = rootFolder;

            if (string.IsNullOrEmpty(path))
            {
                path = Environment.CurrentDirectory;
            }

            path = Path.GetFullPath(path);

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            new FileIOPermission(FileIOPermissionAccess.Write, path).Demand();

            _RootFolder = path;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Gets the full path from the party and the relative path.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path where to persist or retrieve the data.</param>
        /// <returns>The full path.</returns>
        private string GetFullPath(long partyId, string path)
        {
            path = path.Replace('/', Path.DirectorySeparatorChar).Replace('\\', Path.DirectorySeparatorChar).Trim().Trim(Path.DirectorySeparatorChar);

            string fullPath = System.IO.Path.Combine(_RootFolder, partyId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(fullPath, path));
            string rootPrefix = _RootFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

            if (string.Equals(fullPath, _RootFolder, StringComparison.OrdinalIgnoreCase) || !fullPath.StartsWith(rootPrefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException(string.Format(SR.Culture, SR.WrongPathArgumentException, path), "path");
            }

            return fullPath;
        }

        /// <summary>
        /// Ensures the full path of the party and the relative path.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path where to persist or retrieve the data.</param>
        /// <returns>The full path.</returns>
        private string EnsureFullPath(long partyId, string path)
        {
            string fullPath = GetFullPath(partyId, path);
            string directory = System.IO.Path.GetDirectoryName(fullPath);

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            return fullPath;
        }

        /// <summary>
        /// Deletes a directory and all empty parents.
        /// </summary>
        /// <param name="directory">The path of the directory to delete.</param>
        /// <param name="deleteNotEmpty">If true deletes directories not empty.</param>
        private void DeleteDirectories(string directory, bool deleteNotEmpty)
        {
            DeleteDirectories(new DirectoryInfo(directory), deleteNotEmpty);
        }

        /// <summary>
        /// Deletes a directory and all empty parents.
        /// </summary>
        /// <param name="directory">The directory to delete.</param>
        /// <param name="deleteNotEmpty">If true deletes directories not empty.</param>
        private void DeleteDirectories(DirectoryInfo directory, bool deleteNotEmpty)
        {
            if (directory != null && directory.Exists && !string.Equals(directory.FullName, _RootFolder, StringComparison.OrdinalIgnoreCase))
            {
                if (deleteNotEmpty || directory.GetFileSystemInfos().Length == 0)
                {
                    directory.Delete(deleteNotEmpty);
                    DeleteDirectories(directory.Parent, false);
                }
            }
        }

        #endregion

        #region IBinaryPersistenceService Members

        /// <summary>
        /// Saves the data at the root folder of the data access layer.
        /// </summary>
        /// <param name="path">The relative path where to persist the data.</param>
        /// <param name="data">The data to persist.</param>      
        public void Save(string path, byte[] data)
        {
            Save(0, path, data);
        }

        /// <summary>
        /// Saves the data at the root folder of the data access layer.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path where to persist the data.</param>
        /// <param name="data">The data to persist.</param>
        public void Save(long partyId, string path, byte[] data)
        {
            string fullPath = EnsureFullPath(partyId, path);

            if (data == null)
            {
                data = new byte[] { };
            }

            using (FileStream stream = new FileStream(fullPath, FileMode.Create, FileAccess.Write))
            {
                using (DeflateStream compressor = new DeflateStream(stream, CompressionMode.Compress))
                {
                    compressor.Write(data, 0, data.Length);
                    return;
                }
            }
        }

        /// <summary>
        /// Retrieves the data for a path.
        /// </summary>
        /// <param name="path">The relative path where to retrieve the data.</param>
        /// <returns>The data.</returns>
        public byte[] Get(string path)
        {
            return Get(0, path);
        }

        /// <summary>
        /// Retrieves the data for a path.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path where to retrieve the data.</param>
        /// <returns>The data.</returns>
        public byte[] Get(long partyId, string path)
        {
            string fullPath = GetFullPath(partyId, path);

            if (File.Exists(fullPath))
            {
                using (FileStream stream = new FileStream(fullPath, FileMode.Open, FileAccess.Read))
                {
                    using (DeflateStream decompressor = new DeflateStream(stream, CompressionMode.Decompress))
                    {
                        using (MemoryStream temp = new MemoryStream())
                        {
                            int blockLength = 0x1000;
                            byte[] bytes = new byte[blockLength];
                            int length;

                            while ((length = decompressor.Read(bytes, 0, blockLength)) > 0)
                            {
                                temp.Write(bytes, 0, length);
                            }

                            return temp.ToArray();
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Deletes the data persisted at the specified path.
        /// </summary>
        /// <param name="path">The relative path of the data to delete.</param>
        public void Delete(string path)
        {
            Delete(0, path);
        }

        /// <summary>
        /// Deletes the data persisted at the specified path.
        /// </summary>
        /// <param name="partyId">The id of the party.</param>
        /// <param name="path">The relative path of the data to delete.</param>
        public void Delete(long partyId, string path)
        {
            string fullPath = GetFullPath(partyId, path);

            if (File.Exists(fullPath))
            {
                File.Delete(fullPath);
                DeleteDirectories(System.IO.Path.GetDirectoryName(fullPath), false);
            }
            else if (Directory.Exists(fullPath))
            {
                DeleteDirectories(fullPath, true);
            }
        }

        /// <summary>
        /// Disposes the data access layer
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
