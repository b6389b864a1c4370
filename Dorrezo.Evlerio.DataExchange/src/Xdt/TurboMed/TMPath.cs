/*
 * Reads a TurboMed base directory from the registry once, on first use of the class, and derives
 * the import, export and documents folders from it. Every derived folder is empty when no base
 * directory was found.
 */
namespace Dorrezo.Evlerio.DataExchange.Xdt.TurboMed
{
  using System;
  using Microsoft.Win32;

  /// <summary>
  /// Class to get TurboMed Marker Base directory, where marker is installed.
  /// </summary>
  public static class TMPath
  {

    /// <summary>
    /// By creating the object, the base directory is set from registry.
    /// </summary>
    static TMPath()
    {
      // Starts empty so that a missing registry key or Path value leaves every derived folder
      // empty.
      _TMBaseDir = string.Empty;
      const string TurboMedDir = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\TurboMed.Exe";

      using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(TurboMedDir))
      {
        if (registryKey != null)
        {
          _TMBaseDir = (string)registryKey.GetValue("Path", string.Empty);

          if (!string.IsNullOrEmpty(_TMBaseDir))
          {
            // A path ending in \Programm becomes its parent: C:\TM\Programm becomes
            // C:\TM\ProgrammMarker, then C:\TM. Any other path just gets Marker appended.
            _TMBaseDir += "Marker";
            _TMBaseDir = _TMBaseDir.Replace("\\ProgrammMarker", string.Empty);
          }
        }
      }
    }

    /// <summary>
    /// static properties
    /// </summary>
    private static string _TMBaseDir;
    public static readonly string PropertyPath = "/DataExchange/Xdt/Bdt/TurboMed/";
    public static readonly string PropertyExportFileNameKey = "ExportFileName";
    public static readonly string PropertyExportFolderKey = "ExportFolder";

    public static string TMBaseDir
    {
      get
      {
        return _TMBaseDir;
      }
    }

    public static string TMImportDir
    {
      get
      {
        // Returning empty avoids a rooted path such as \BDT\Import\ when no base directory is
        // known.
        if (string.IsNullOrEmpty(_TMBaseDir))
        {
          return string.Empty;
        }
        
          return _TMBaseDir + "\\BDT\\Import\\";
      }
    }

    public static string TMExportDir
    {
      get
      {
        if (string.IsNullOrEmpty(_TMBaseDir))
        {
          return string.Empty;
        }

          return _TMBaseDir + "\\BDT\\Export\\";
      }
    }

    public static string TMDocumentsDir
    {
      get
      {
        if (string.IsNullOrEmpty(_TMBaseDir))
        {
          return string.Empty;
        }

          return _TMBaseDir + "\\Dokumente\\";
      }
    }
  }
}
