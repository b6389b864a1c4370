using System;
using System.IO;

namespace Dorrezo.Common.Util
{
    /// <summary>
    ///     Erstellt für ein bestimmtes Verzeichnis den längstmöglichen gültigen Pfad.
    ///     Verzeichnis wird nicht gekürzt, nur der Dateiname.
    ///     Hierzu muss der Name am letzten Punkt (.) auseineander geschnitten werden
    ///     und der Name muss gekürzt werden, damit die Länge nicht überschritten wird,
    ///     danach müssen wieder beide Teile zusammengefügt werden.
    /// </summary>
    public class PathCreator
    {
        private string _Dir;
        private string _OnlyFileName;
        private string _Extension;

        /// <summary>
        /// The limit for the whole combined path.
        /// </summary>
        private const int _MaxAllowedByWindowsPathLength = 259;

        /// <summary>
        /// Führt alle notwendigen Methoden aus, um den in der Länge begrenzten Pfad aufzubauen.
        /// </summary>
        /// <param name="dir">Das Directory, für welches als Parent der Pfad maximal lang zusammenzustellen ist</param>
        /// <param name="fileName">Der zukünftige Dateiname, welcher ggf. gekürzt werden muss.</param>
        /// <returns></returns>
        public string CreateLengthLimitedPath(string dir, string fileName)
        {
            // Stores state in fields, so one instance must not be used by two threads at once.
            ParsPartsOfPath(dir, fileName);
            return RecombinePathCuttingOverlength();
        }

        private void ParsPartsOfPath(string dir, string fileName)
        {
            _Dir = dir;
            _OnlyFileName = Path.GetFileNameWithoutExtension(fileName);
            _Extension = Path.GetExtension(fileName);
        }

        private string RecombinePathCuttingOverlength()
        {
            CutFileNameIfTooLong();
            return Path.Combine(_Dir, _OnlyFileName + _Extension);
        }

        private void CutFileNameIfTooLong()
        {
            int maxFileNameLength = CalculateMaxFileNameLength();
            if (maxFileNameLength < 1)
                throw new InvalidOperationException("Specified directory is too long.");
            // Only the name without the extension is shortened; the directory and extension stay
            // intact.
            _OnlyFileName = _OnlyFileName.CutSafelyAfter(maxFileNameLength);
        }

        private int CalculateMaxFileNameLength()
        {
            var separatorCharLength = Path.PathSeparator.ToString().Length;
            // Counts one character for the separator. Example: a 200-character directory and
            // ".txt" leave 259 - 200 - 1 - 4 = 54 characters for the name.
            return _MaxAllowedByWindowsPathLength - _Dir.Length - separatorCharLength - _Extension.Length;
        }
    }
}
