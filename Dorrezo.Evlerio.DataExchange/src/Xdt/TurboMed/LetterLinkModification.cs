namespace Dorrezo.Evlerio.DataExchange.Xdt.TurboMed
{
  using System;
  using System.IO;
  using System.Text;

  /// <summary>
  /// Modification interface used to modify values.
  /// </summary>
  internal class LetterLinkModification : IModification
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
    /// Lettetlink splitts up the link, checks for file and letternumber, then encodes the file to base64
    /// and returns the value.
    /// Error in file between letternumbers (no values) will return error message.
    /// </summary>
    /// <param name="value">Input value</param>
    /// <returns>Modifyed value</returns>
    public string ModifyValue(string value)
    {
      try
      {
        // Only the part before the first '#' is read as a file. The remaining parts are appended
        // unchanged, each with its '#' restored.
        string[] valueSplit = value.Split('#');

        // The same placeholder replacement as file links, but without removing "^" plus CR LF.
        string filename = valueSplit[0].Replace("$\\TurboMed", TMPath.TMBaseDir).Replace("$:\\TurboMed", TMPath.TMBaseDir);
        valueSplit[0] = filename + Environment.NewLine + Convert.ToBase64String(File.ReadAllBytes(CheckInBaseDir(filename)));

        // Add other lettersthat might exsist in value.
        StringBuilder sb = new StringBuilder(valueSplit[0]);
        for (int i = 1; i < valueSplit.Length; ++i)
        {
          sb.Append("#").Append(valueSplit[i]);
        }

        return sb.ToString();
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
