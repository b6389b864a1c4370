using System;
using System.IO;

namespace Evnotor.Utilities.UIConverter
{
    public class PathUtils
    {
        public static bool IsAbsolutePath(string path)
        {
            // Null, whitespace, and paths with invalid characters count as not absolute.
            bool isAbsolute = (!String.IsNullOrWhiteSpace(path)
                && path.IndexOfAny(Path.GetInvalidPathChars()) == -1
                && Path.IsPathRooted(path));

            if (isAbsolute)
            {
                string pathRoot = Path.GetPathRoot(path);
                if (pathRoot.Length <= 2 && pathRoot != "/") // accepts X:\ and \\UNC\PATH, rejects empty string, \ and X:, but accepts / to support Linux
                    return false;

                // Any root not starting with two backslashes is accepted here, for example "C:\".
                if (pathRoot[0] != '\\' || pathRoot[1] != '\\') // reject relative paths like ...\Host or e.g. Path.GetFullPath("file://bar")
                    return true;

                // Example: "\\srv\share" is accepted, while "\\srv" and "\\srv\" are rejected.
                return pathRoot.Trim(new [] { '\\' }).IndexOf('\\') != -1; // A UNC server name without a share name (e.g "\\NAME" or "\\NAME\") is invalid
            }

            return false;
        }
    }
}
