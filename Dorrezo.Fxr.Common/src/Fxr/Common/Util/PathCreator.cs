/*
 * Builds a path from a directory and a file name, shortening the name without its extension so the
 * result stays within 259 characters. The public call first stores the directory, bare name and
 * extension in fields, and the recombining steps then read and rewrite them. One instance
 * therefore keeps the state from its last call.
 */
using System;
using System.IO;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Fxr.Common.Util
{
    public class PathCreator
    {
        private string _Dir;
        private string _OnlyFileName;
        private string _Extension;

        private const int _MaxAllowedByWindowsPathLength = 259;

        public string CreateLengthLimitedPath(string dir, string fileName)
        {
            ParsePartsOfPath(dir, fileName);
            return RecombinePathCuttingOverlength();
        }

        private void ParsePartsOfPath(string dir, string fileName)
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

            // A result below one means the directory, separator and extension alone already use up
            // the limit.
            if (maxFileNameLength < 1)
                throw new InvalidOperationException("Specified directory is too long.");

            _OnlyFileName = _OnlyFileName.CutSafelyAfter(maxFileNameLength);
        }

        private int CalculateMaxFileNameLength()
        {
            int lenghtOfSeparator;
            char charSeparator = Path.PathSeparator;
            lenghtOfSeparator = charSeparator.ToString().Length;

            // The separator counts as one character; for example, a 200-character directory with
            // ".txt" leaves 259 - 200 - 1 - 4 = 54 characters for the name.
            return _MaxAllowedByWindowsPathLength - _Dir.Length - lenghtOfSeparator - _Extension.Length;
        }
    }
}
