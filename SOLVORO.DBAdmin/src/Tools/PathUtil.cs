using System;
using System.IO;
using System.Reflection;

namespace SOLVORO.DBAdmin.Tools
{
    /// <summary>
    /// Util-Klasse zur Bestimmung von eventuell vom OS abhängigen Dateisystem-Pfade,
    /// wobei Entwicklung- und Releaseumgebung gegeneinander abgegrenzt und eventuelle 
    /// Unterschiede behandelt werden
    /// </summary>
    public class PathUtil
    {
        /// <summary>
        /// The database folder is two levels above the program folder, not inside it.
        /// </summary>
        public static DirectoryInfo GetDatabaseDir()
        {
            return new DirectoryInfo(Path.Combine(GetProgramDir().Parent.Parent.FullName, "Database"));
        }

        public static DirectoryInfo GetDefinitionFileDir()
        {
            return new DirectoryInfo(Path.Combine(GetProgramDir().FullName, "xmldata"));
        }

        public static FileInfo GetRuntimeProgramFilename()
        {
            return new FileInfo(Assembly.GetExecutingAssembly().Location);
        }

        public static DirectoryInfo GetProgramDir()
        {
            return GetRuntimeProgramFilename().Directory;
        }

        /// <summary>
        /// Liefert den geeigneten Ort der Anwendungskonfigurationsdatei, wenn im übergeordneten
        /// Verzeichnis (Hausarzt+) die Datei Dorrezo.HausarztPlus.Servicehost.exe.config existiert, 
        /// wird dieser verwendet, andernfalls die des Programms
        /// </summary>
        /// <returns></returns>
        public static string GetConfigFileLocation()
        {
            // The service host config one level above the program folder takes priority over the
            // program's own .config file.
            string pathHAP = Path.Combine(GetProgramDir().Parent.FullName, "Dorrezo.HausarztPlus.Servicehost.exe.config");
            if (File.Exists(pathHAP) == true)
            {
                return pathHAP;
            }
            else
            {
                return GetRuntimeProgramFilename().FullName + ".config";
            }
        }

        /// <summary>
        /// AlternativeZIP must not be null; an empty string selects xmldata.zip in the xmldata
        /// folder.
        /// </summary>
        public static string GetXmlDataZipFileLocation(string AlternativeZIP)
        {
            string zipName = AlternativeZIP;
            if (zipName.Length == 0)
            {
                zipName = "xmldata.zip";
            }

            return Path.Combine(
                Path.Combine(GetProgramDir().FullName, "xmldata"), zipName);
        }

        /// <summary>
        /// Liefert den Dateinamen (inkl. absoluten Pfad) für Backup
        /// </summary>
        /// <returns></returns>
        public static string GetBackupFilename()
        {
            DirectoryInfo BackupDir = GetDatabaseBackupDir();
            string dateiname = GetBackupFilenameOnly();
            return Path.Combine(BackupDir.FullName, dateiname);
        }

        public static string GetBackupFilenameOnly()
        {
            // The name has second resolution, so two backups within the same second get the same
            // name.
            return DateTime.Now.ToString("DB_yyyyMMdd_HHmmss") + ".bak";
        }

        /// <summary>
        /// Liefert das Sicherungsverzeichnis
        /// </summary>
        /// <returns></returns>
        public static DirectoryInfo GetDatabaseBackupDir()
        {
            return new DirectoryInfo(Path.Combine(GetDatabaseDir().FullName, "backup"));
        }

        /// <summary>
        /// Returns 0 when no drive info is available; DriveInfo accepts a drive letter or a root
        /// path.
        /// </summary>
        public static Decimal GetFreeDiskSpace(string DiskPath)
        {
            Decimal freeSpace = 0;

            DriveInfo di = new DriveInfo(DiskPath);
            if (di != null)
            {
                freeSpace = di.TotalFreeSpace;
            }

            return freeSpace;
        }
    }
}
