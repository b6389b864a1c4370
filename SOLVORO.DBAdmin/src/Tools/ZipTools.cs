/*
 * Wraps SharpZipLib for three jobs: packing one file into a new zip, extracting a zip into a
 * folder, and refreshing the xmldata definition folder from its zip. UnZipXmlData gets both paths
 * from PathUtil, clears the folder, and hands over to UnzipFile, whose boolean result it returns.
 * UnzipFile reports every failure as false, while ZipSingleFile lets exceptions from FastZip reach
 * the caller.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace SOLVORO.DBAdmin.Tools
{
    public class ZipTools
    {
        /// <summary>
        /// FastZip scans only the file's own folder, without subfolders, and uses the file name as
        /// its file filter, so the zip holds that file at its root. The original is deleted only
        /// when DeleteOriginal is set and the zip exists afterwards. The result is true whenever no
        /// exception is thrown.
        /// </summary>
        public static bool ZipSingleFile(string ZipFile, string FileToZip, bool DeleteOriginal)
        {
            FastZip zipper = new FastZip();
            zipper.CreateZip(ZipFile, Path.GetDirectoryName(FileToZip), false, Path.GetFileName(FileToZip));

            if (File.Exists(ZipFile))
            {
                if (DeleteOriginal)
                {
                    File.Delete(FileToZip);
                }
            }

            return true;
        }

        public bool UnzipFile(string PathToFile, string OutputPath)
        {
            // Declared outside the try so the finally block can close whichever of the two was
            // opened.
            ZipFile zipFile = null;
            FileStream stream = null;
            try
            {
                stream = File.OpenRead(PathToFile);

                zipFile = new ZipFile(stream);
                // With IsStreamOwner set, closing the ZipFile also closes the FileStream. The
                // finally block therefore closes the stream directly only when the ZipFile could
                // not be created.
                zipFile.IsStreamOwner = true;

                // An empty OutputPath means the current directory. The trailing separator makes
                // the prefix check below exact: with base "C:\out\", the path "C:\out2\a.xml" does
                // not match, although it would match "C:\out".
                string basePath = Path.GetFullPath(OutputPath.Length == 0 ? "." : OutputPath);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }

                foreach (ZipEntry entry in zipFile)
                {
                    if (entry.IsFile)
                    {
                        string targetPath = Path.GetFullPath(Path.Combine(basePath, entry.Name));
                        // Entry names such as "..\x.xml" resolve outside the base folder and are
                        // skipped without error; the comparison ignores case.
                        if (!targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        byte[] buffer = new byte[4096];
                        Stream s = zipFile.GetInputStream(entry);

                        // Only file entries are written, so the target subfolders are created here.
                        Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
                        using (FileStream outStream = File.Create(targetPath))
                        {
                            StreamUtils.Copy(s, outStream, buffer);
                        }
                    }
                }
            }
            catch
            {
                // Any exception ends the run with false, and files extracted before the failure
                // stay on disk.
                return false;
            }
            finally
            {
                if (zipFile != null)
                {
                    zipFile.Close();
                }
                else if (stream != null)
                {
                    stream.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// The xmldata folder is emptied, all but the zip itself, and recreated even when the zip
        /// is missing, which leaves it empty and returns false.
        /// </summary>
        public bool UnZipXmlData(string AlternativeZIP)
        {
            // xmldata Verzeichnis anlegen
            DirectoryInfo di = PathUtil.GetDefinitionFileDir();
            // Normalized to a full path so the exact, case-sensitive comparison with
            // FileInfo.FullName below can recognise the zip itself.
            string xmlFile = Path.GetFullPath(PathUtil.GetXmlDataZipFileLocation(AlternativeZIP));
            if (di.Exists)
            {
                foreach (FileInfo file in di.GetFiles())
                {
                    if (file.FullName != xmlFile) file.Delete();
                }
                foreach (DirectoryInfo folder in di.GetDirectories())
                {
                    folder.Delete(true);
                }
            }
            // Create does nothing when the folder already exists; otherwise it also makes any
            // missing parent folders.
            di.Create();

            if (File.Exists(xmlFile))
            {
                return this.UnzipFile(xmlFile, di.FullName);
            }

            return false;
        }
    }
}
