using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Dorrezo.Common.Util
{
    /// <summary>
    /// Wraps the shell32 FindExecutable call to find the program that opens a given file.
    /// </summary>
    public sealed class FileAssociationInfo
    {
        private FileAssociationInfo()
        {
        }

        [DllImport("shell32.dll")]
        private static extern int
        FindExecutable(
        string lpFile,
        string lpDirectory,
        [Out] StringBuilder lpResult
        );

        /// <summary>
        /// Returns true, if there is an Association for the provided file
        /// </summary>
        /// <param name="Filename"></param>
        /// <returns></returns>
        public static bool HasAssociation(string Filename)
        {
            if (!string.IsNullOrEmpty(FindExecutable(Filename)))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the associated Executable for the provided file.
        /// Empty String, if there is no association.
        /// </summary>
        /// <param name="Filename"></param>
        /// <returns></returns>
        public static string FindExecutable(string Filename)
        {
            // Throws when the file name is null or empty.
            Guard.ArgumentNotNullOrEmptyString(Filename, "Filename");

            // The native call writes the executable path into this 1024-character buffer.
            StringBuilder ExecutablePath =
            new StringBuilder(1024);

            long err = 0;
            try
            {
                err = FindExecutable(
                                Filename,	// [in] Pfad/Dateiname
                                string.Empty, // [in] Arbeitsverzeichnis 
                                ExecutablePath  // [out] Returnpuffer
                                );
            }
            catch (DllNotFoundException)
            {
                // No shell32 (Mono outside Windows): no program is known for the file.
            }
            // Return values below 32 are error codes, so the buffer is only read on success.
            if (err >= 32)
            {
                return
                ExecutablePath.ToString();
            }

            // The empty string means "no association", and HasAssociation relies on that.
            return string.Empty;
        }

    }
}
