namespace Dorrezo.Evlerio.DataExchange.Xdt
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Globalization;
  using System.IO;
  using System.Text;
  using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
  using Dorrezo.Evlerio.DataExchange.Xdt.Exceptions;

  /// <summary>
  /// A readstream for data files in xdt format, that knowns its source
  /// encoding.
  /// The source file is first read for the encoding field. Its value is
  /// looked up in the given map to determine the encoding used to read
  /// the file.
  /// Each read removes the content length, the field key and the end of
  /// line characters CR and LF.
  /// </summary>
  internal class XdtReader
  {
    private const char _LF = '\n';
    private const char _CR = '\r';
    /// <summary>
    /// The strict mode check requires each line to end in CR LF.
    /// </summary>
    private static readonly string _EOL = string.Empty + _CR + _LF;
    private static readonly char[] _Remove = { _LF, _CR };
    private string _SourceFile;
    private bool _StrictXdt;
    private int _LineNumber;
    private TextReader _Source;
    private Encoding _SourceEncoding;
    /// <summary>
    /// A line is a 3-digit length, then a 4-character field key, then the data. For example
    /// "0148000hallo" gives length "014", field "8000" and value "hallo".
    /// </summary>
    private static int _LengthBytes = 3;
    private static int _FieldBytes = 4;
    private string _EncodingField;
    private IDictionary<string, Encoding> _EncodingMap;
    private DataLengthErrorAction _DataLengthAction;
    private long _CharsRead;
    /// <summary>
    /// Starts at 1 so that ProgressInfo does not divide by zero before the file length is set.
    /// </summary>
    private double _TotalLength = 1d;

    /// <summary>
    /// Returns a progressinfo representing the fraction of file that has
    /// been read.
    /// </summary>
    internal double ProgressInfo
    {
      get
      {
        return _CharsRead / _TotalLength;
      }
    }

    internal XdtReader(string sourceFile, IDictionary<string, Encoding> encMap, string encField, DataLengthErrorAction dlengthAction, Encoding defaultEncoding, bool strictXdt)
    {
      _SourceFile = sourceFile;
      _StrictXdt = strictXdt;
      _EncodingMap = encMap;
      _EncodingField = encField;
      _DataLengthAction = dlengthAction;
      _SourceEncoding = defaultEncoding;
      // Detection reads the file once with the default encoding and closes it. The file is then
      // reopened from the start with the detected encoding.
      ReadAndSetEncodingFromSource(sourceFile);

      _Source = new StreamReader(sourceFile, _SourceEncoding);
    }

    /// <summary>
    /// Closes current filestream if applicable.
    /// </summary>
    /// <param name="delete">Delete source file</param>
    internal void Close(bool delete)
    {
      if (_Source != null)
      {
        _Source.Dispose();
      }

      if (delete)
      {
        try
        {
          new FileInfo(_SourceFile).Delete();
        }
        catch (System.IO.IOException e)
        {
          Trace.WriteLine(e.Message);
        }
        catch (System.Security.SecurityException e)
        {
          Trace.WriteLine(e.Message);
        }
        catch (UnauthorizedAccessException e)
        {
          Trace.WriteLine(e.Message);
        }
      }
    }

    /// <summary>
    /// Reads and returns the next source XDT line in the source file
    /// Returns null when all lines have been read
    /// Every character different from CR and LF. If a control
    /// character appears the string "?" is inserted
    /// Returns data and its fieldname separatly.
    /// </summary>
    /// <returns>The next XDT line</returns>
    internal SourceDataPair Next()
    {
      try
      {
        string nextLine = ReadLine();

        if (nextLine == null)
        {
          return null;
        }

        string field;
        string value = CheckAndTrimData(nextLine, out field);

        return new SourceDataPair
        {
          Field = field,
          OriginalFieldKey = field,
          Value = value,
          LineNumber = _LineNumber
        };
      }
      catch (Exception ex)
      {
        Close(false);
        throw new InvalidSourceFileException(ExceptionMessages.InvalidSourceFile, ex);
      }
    }

    /// <summary>
    /// Reads next line and delets control chars
    /// </summary>
    /// <returns>Next text line or null when eof</returns>
    private string ReadLine()
    {
      StringBuilder line = new StringBuilder();

      // Peek returns -1 at the end of the stream.
      while (_Source.Peek() >= 0)
      {
        char c = (char)_Source.Read();
        ++_CharsRead;

        if (!char.IsControl(c))
        {
          line.Append(c);
        }
        else
        {
          if (c.Equals(_CR))
          {
            // The CR and an LF after it are kept in the line, so the length check counts them and
            // the strict check can see the CR LF ending. TrimEnd later removes both from the
            // value. A bare LF ends the line without being kept.
            line.Append(c);
            if (((char)_Source.Peek()).Equals(_LF))
            {
              line.Append((char)_Source.Read());
              ++_CharsRead;
            }

            break;
          }
          else if (c.Equals(_LF))
          {
            break;
          }
          else
          {
            // Any other control character becomes '?', so the line length stays the same.
            line.Append('?');
          }
        }
      }

      // This also counts the final call that hits the end of the file.
      ++_LineNumber;
      // An empty line returns null, the same as the end of the file, so reading stops at the first
      // blank line.
      return line.Length > 0 ? line.ToString() : null;
    }

    /// <summary>
    /// Removes length and fieldname from line.
    /// Returns the data and sets out the fieldname.
    /// Throws exception if datalength invalid.
    /// </summary>
    /// <param name="line">Line</param>
    /// <param name="field">Fieldname</param>
    /// <returns>Data without length</returns>
    private string CheckAndTrimData(string line, out string field)
    {
      int datalength;
      string returnString;
      try
      {
        field = line.Substring(_LengthBytes, _FieldBytes);
        returnString = line.Substring(_LengthBytes + _FieldBytes).TrimEnd(_Remove);

        if (_DataLengthAction == DataLengthErrorAction.Ignore)
        {
          return returnString;
        }

        // This is compared with line.Length, which includes the kept CR LF. With that ending,
        // "0148000hallo" is 14 characters and matches.
        datalength = Convert.ToInt32(line.Substring(0, _LengthBytes), CultureInfo.InvariantCulture);

        if (_StrictXdt)
        {
          // Only checks that the field key is numeric. The parsed value is discarded.
          Convert.ToInt32(field, CultureInfo.InvariantCulture);

          if (!line.EndsWith(_EOL, StringComparison.InvariantCulture))
          {
            throw new InvalidSourceLineException(ExceptionMessages.InvalidLineEnd + ExceptionMessages.LineNumber + _LineNumber);
          }
        }
      }
      catch (Exception ex)
      {
        // In lenient mode a line shorter than 7 characters is returned whole, as both field and
        // value.
        if (_StrictXdt || _DataLengthAction == DataLengthErrorAction.Error)
        {
          throw new InvalidSourceLineException(line + Environment.NewLine + ExceptionMessages.LineNumber + _LineNumber, ex);
        }

        if (line.Length < (_LengthBytes + _FieldBytes))
        {
          field = line;
          return line;
        }

        field = line.Substring(_LengthBytes, _FieldBytes);
        return line.Substring(_LengthBytes + _FieldBytes).TrimEnd(_Remove);
      }

      // Reached only when the action is not Ignore. Log traces the mismatch and keeps the value;
      // any other action throws.
      if (datalength != line.Length)
      {
        if (_DataLengthAction == DataLengthErrorAction.Log)
        {
          WriteLogEntry(line, datalength);
        }
        else
        {
          throw new InvalidSourceLineException(line + Environment.NewLine + ExceptionMessages.InvalidDataLength);
        }
      }

      return returnString;
    }

    private static void WriteLogEntry(string line, int datalength)
    {
      Trace.WriteLine(ExceptionMessages.InvalidSourceLine + line + " " + datalength);
    }

    private void ResetLineNumber()
    {
      _LineNumber = 0;
    }

    /// <summary>
    /// Reads the source file up to the encoding field, extracts its
    /// value and sets the source encoding after searching in the
    /// encoding map.
    /// </summary>
    /// <param name="sourceFile">Source file name</param>
    private void ReadAndSetEncodingFromSource(string sourceFile)
    {
      try
      {
        FileInfo sourceinfo = new FileInfo(sourceFile);

        _TotalLength = sourceinfo.Length;

        _Source = new StreamReader(sourceinfo.OpenRead(), _SourceEncoding);
      }
      catch (Exception ex)
      {
        if (_Source != null)
        {
          _Source.Close();
        }

        throw new InvalidSourceFileException(ExceptionMessages.AccessSourceFile, ex);
      }

      SourceDataPair line;

      do
      {
        // Next goes through the same checks. On failure it closes the reader and throws
        // InvalidSourceFileException.
        line = Next();
      }
      while (line != null && !_EncodingField.Equals(line.Field));

      // Line numbers restart for the real read that follows.
      ResetLineNumber();

      try
      {
        // If the field is never found, line is null. If its value is unmapped, the key is missing.
        // Either way the default encoding stays.
        _SourceEncoding = _EncodingMap[line.Value];
      }
      catch (KeyNotFoundException)
      {
      }
      catch (NullReferenceException)
      {
      }

      _Source.Close();
      // Reset so that progress counts only the real read.
      _CharsRead = 0;
    }
  }
}
