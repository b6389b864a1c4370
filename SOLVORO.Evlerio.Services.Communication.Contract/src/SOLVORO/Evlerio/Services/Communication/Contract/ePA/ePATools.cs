using Dorrezo.Evlerio.Security;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA
{
    /// <summary>
    /// Vermischte Dienste für das ePA-Projekt
    /// </summary>
    public static class ePATools
    {
        /// <summary>
        /// Prüft, ob die Datei im Archiv-Verzeichnis existiert
        /// </summary>
        /// <param name="filename">Name der Datei</param>
        /// <param name="costCenterId">ID der Filiale</param>
        /// <returns>true für vorhanden - andernfalls false</returns>
        public static bool FileExists(string filename, long costCenterId)
        {
            bool ret = false;
            if (!string.IsNullOrEmpty(filename))
            {
                // GetFileArchivePath always returns a folder path, so the name is looked up in its
                // ePA subfolder.
                var filePath = GetFileArchivePath(costCenterId);
                if (!string.IsNullOrEmpty(filePath))
                {
                    filename = Path.Combine(filePath, "ePA", filename);
                }
                if (File.Exists(filename))
                    ret = true;
            }

            return ret;
        }

        /// <summary>
        /// liest eine Containerdatei aus dem Verzeichnis COMPANY_FILES\PhrAttachments\ePA
        /// </summary>
        /// <param name="filename">die zu holende Containerdatei</param>
        /// <param name="costCenterId">die Filiale</param>
        /// <returns>den Container - andernfalls null</returns>
        public static ePAContainer ReadFromDisk(string filename, long costCenterId)
        {
            ePAContainer ret = null;
            if (!string.IsNullOrEmpty(filename))
            {
                // Same path resolution as FileExists, so a name found there is read from the same
                // place.
                var filePath = GetFileArchivePath(costCenterId);
                if (!string.IsNullOrEmpty(filePath))
                {
                    filename = Path.Combine(filePath, "ePA", filename);
                }
                if (File.Exists(filename))
                {
                    try
                    {
                        XmlSerializer ser = new XmlSerializer(typeof(ePAContainer));
                        // FileMode.Open with read access; the file was checked just before, but a read error
                        // is still caught and gives null.
                        using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            ret = (ePAContainer)ser.Deserialize(fs);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any read or deserialization error is only written to debug output and
                        // the method returns null.
                        Debug.Write(e.Message);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Schreibt einen Container auf die Platte
        /// </summary>
        /// <param name="filename">der Dateiname</param>
        /// <param name="cont"></param>
        /// <returns></returns>
        public static bool WriteToDisk(string filename, ePAContainer cont)
        {
            bool ret = false;
            if (cont != null && !string.IsNullOrEmpty(filename))
            {
                // The archive folder is chosen by the container's own cost center, not passed in
                // by the caller.
                var filePath = GetFileArchivePath(cont.CostCenterId);
                if (!string.IsNullOrEmpty(filePath))
                {
                    filePath = Path.Combine(filePath, "ePA");
                    // Only the ePA subfolder is created here; GetFileArchivePath creates the
                    // archive root itself.
                    if (!Directory.Exists(filePath))
                        Directory.CreateDirectory(filePath);
                    filename = Path.Combine(filePath, filename);
                }

                try
                {
                    //pseudo Header für den Container
                    XmlSerializer ser = new XmlSerializer(typeof(ePAContainer));
                    using (var fs = new FileStream(filename + ".xml", FileMode.Create))
                    using (TextWriter writer = new StreamWriter(fs, new UTF8Encoding()))
                    {
                        ser.Serialize(writer, cont);
                        writer.Close();
                        fs.Close();
                    }

                    //in den Einträgen liegt der Contentpart (Attachment)
                    if (cont.Data != null && cont.Data.Any())
                    {
                        //der reale Content liegt als Byte-Array im Container (Entryfile)
                        foreach (var entryfile in cont.Data)
                        {
                            // Path.GetFileName strips directories from the attachment name so each
                            // file lands next to the header inside the ePA folder.
                            var entryFileName = string.IsNullOrWhiteSpace(entryfile.Container.FileName) ? null : Path.GetFileName(entryfile.Container.FileName);
                            if (string.IsNullOrWhiteSpace(entryFileName))
                                entryFileName = "file.pdf";
                            // Two entries with the same file name overwrite each other, and
                            // entries without a name all map to "file.pdf".
                            File.WriteAllBytes(filename + "_" + entryFileName, entryfile.Container.FileContent);
                        }
                        // true only when at least one attachment was written; a container with no
                        // data returns false even though the header file exists.
                        ret = true;
                    }
                }
                catch (Exception e)
                {
                    Debug.Write(e.Message);
                }
            }

            return ret;
        }

        /// <summary>
        /// serialisiert einen ePA-Container in einen XML-String
        /// </summary>
        /// <param name="cont">der Container</param>
        /// <returns>ein XML-String im aufrufenden Verfahren</returns>
        public static string WriteToStream(ePAContainer cont)
        {
            XmlSerializer ser = new XmlSerializer(typeof(ePAContainer));

            // The writer must flush before reading back; Serialize is relied on to flush before
            // Position is reset to 0.
            MemoryStream fs = new MemoryStream();
            TextWriter writer = new StreamWriter(fs);
            ser.Serialize(writer, cont);
            fs.Position = 0;
            StreamReader st = new StreamReader(fs);
            string ret = st.ReadToEnd();

            writer.Close();
            st.Close();

            return ret;
        }

        /// <summary>
        /// der Archiv-Pfad
        /// </summary>
        /// <param name="costCenterId">die Filiale</param>
        /// <returns>der Archiv-Pfad</returns>
        private static string GetFileArchivePath(long costCenterId)
        {
            string filePath = string.Empty;
            try
            {
                // A lookup failure or a missing cost center leads to the fallback below instead of
                // an exception.
                CostCenter cc = CostCenter.FindByID(costCenterId);
                string filePathFromCc = cc.FileArchivePath;
                if (!string.IsNullOrEmpty(filePathFromCc))
                {
                    filePath = filePathFromCc;
                }
            }
            catch
            {
                filePath = string.Empty;
            }

            // Order: cost center path first, then the PhrFileFolder setting, then the relative
            // folder "PhrAttachments".
            if (string.IsNullOrWhiteSpace(filePath))
            {
                //das ist der Rückfallwert
                filePath = "PhrAttachments";
                AppSettingsReader asr = new AppSettingsReader();

                //Legacy: Rückfall auf PhrFileFolder aus der Konfiguration
                // GetValue throws when the key is missing; the default folder is kept then.
                string filePathfromConfig = null;
                try
                {
                    filePathfromConfig = (string)asr.GetValue("PhrFileFolder", typeof(string));
                }
                catch (InvalidOperationException)
                {
                }
                if (!string.IsNullOrWhiteSpace(filePathfromConfig))
                {
                    filePath = filePathfromConfig;
                }
            }

            string folderPath;
            if (Path.IsPathRooted(filePath))
            {
                //der Pfad ist absolut
                folderPath = filePath;
            }
            else
            {
                // Relative paths resolve against the entry assembly folder, not the working
                // directory; GetEntryAssembly can be null in hosted processes.
                folderPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), filePath);
            }

            if (!Directory.Exists(folderPath))
            {
                try
                {
                    // A failure to create the folder is only traced; the path is returned anyway
                    // and later file access fails.
                    Directory.CreateDirectory(folderPath);
                }
                catch (Exception createDirEx)
                {
                    Trace.WriteLine(string.Format("Could not create Archiv-Directory {0}: {1}",
                        folderPath, createDirEx.Message));
                }
            }
            return folderPath;
        }
    }
}
