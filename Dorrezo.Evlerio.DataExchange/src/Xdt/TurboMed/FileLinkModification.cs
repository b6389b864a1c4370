namespace Dorrezo.Evlerio.DataExchange.Xdt.TurboMed
{
  using System;
  using System.IO;

  /// <summary>
  /// Modification interface used to modify values.
  /// </summary>
  internal class FileLinkModification : IModification
  {
    /// <summary>
    /// Returns the field without modification.
    /// </summary>
    /// <param name="field">Input field</param>
    /// <returns>Nonmodifyed field</returns>
    public string ModifyField(string field)
    {
      return field;
    }

    /// <summary>
    /// Filelink must be sent in Evlerio as strings with base64 encoded file values and filenames.
    /// </summary>
    /// <param name="value">Input value</param>
    /// <returns>Modifyed value</returns>
    public string ModifyValue(string value)
    {
      try
      {
        // Removes "^" plus CR LF and replaces the "$\TurboMed" and "$:\TurboMed" placeholders with
        // the base directory.
        string filename = value.Replace("^\r\n", string.Empty).Replace("$\\TurboMed", TMPath.TMBaseDir).Replace("$:\\TurboMed", TMPath.TMBaseDir);
        // The result is the path, a newline, then the file content as Base64.
        return filename + Environment.NewLine + Convert.ToBase64String(File.ReadAllBytes(CheckInBaseDir(filename)));
      }
      catch
      {
        // Any failure, including a path outside the base directory, gives the not-found message
        // with the original value.
        return SR.FileNotFound + " " + value;
      }
    }

    /// <summary>
    /// Returns the path if it lies within the TurboMed base directory.
    /// </summary>
    /// <param name="path">File path</param>
    /// <returns>The given path</returns>
    private static string CheckInBaseDir(string path)
    {
      string baseDir = TMPath.TMBaseDir;
      // If no base directory was found, paths are not restricted.
      if (string.IsNullOrEmpty(baseDir))
      {
        return path;
      }

      // The trailing separator stops a sibling folder that shares the prefix from passing the
      // check.
      string fullBase = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
      if (!Path.GetFullPath(path).StartsWith(fullBase, StringComparison.OrdinalIgnoreCase))
      {
        throw new UnauthorizedAccessException();
      }

      return path;
    }
  }
}
