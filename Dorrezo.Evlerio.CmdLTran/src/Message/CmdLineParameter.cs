/*
 * Holds the command-line values of one call and parses them from the process arguments.
 * CmdLineReader.GetCmdLineParameter walks the arguments once and matches each against a
 * /name:value pattern. It fills a CmdLineParameter case-insensitively, then applies two rules: a
 * Document given alone switches the result into PDF-transfer mode, and a Document combined with
 * any of Action, Start, InputFile or OutputFile is rejected. CmdLine works the other way and
 * rebuilds an argument string from the stored values: either the Document switch alone, or the
 * remaining non-empty switches in a fixed order.
 */
using Dorrezo.Evlerio.CmdLTran.Properties;
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.CmdLTran.Message
{
    /// <summary>
    /// Eigenschaften der Kommandozeilenaufrufe.
    /// </summary>
    public class CmdLineParameter
    {
        #region Felder
        private string _InputFile;
        private string _OutputFile;
        private string _Start;
        private string _Action;

        /// <summary>
        /// Neither constructor assigns this field, so Document is null until set; the parser sets
        /// it to empty only when no arguments are given.
        /// </summary>
        private string _Document;
        private bool _Setup;
        /// <summary>
        /// Chooses which of the two forms CmdLine produces; the parser sets it to true only when
        /// Document is the sole value supplied.
        /// </summary>
        private bool _PdfTransfer;
        #endregion Felder

        #region Konstruktor
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public CmdLineParameter()
        {
            // Document stays null and both flags stay false here; only the four string values
            // start empty.
            _Action = string.Empty;
            _InputFile = string.Empty;
            _OutputFile = string.Empty;
            _Start = string.Empty;
        }

        /// <summary>
        /// Konstruktor mit allen Kommandozeilenparametern.
        /// </summary>
        /// <param name="inputFile">Eingabedatei</param>
        /// <param name="outputFile">Ausgabedatei</param>
        /// <param name="start">Auftrags Id</param>
        /// <param name="action">Action</param>
        public CmdLineParameter(string inputFile, string outputFile, string start, string action)
        {
            // Values are stored as passed, null included; CmdLine skips null and empty values
            // alike because it tests with IsNullOrEmpty.
            _Action = action;
            _InputFile = inputFile;
            _OutputFile = outputFile;
            _Start = start;
        }

        #endregion Konstruktor

        #region Eigenschaften

        /// <summary>
        /// Eingabedatei, die bei Initiierung der Kommunikation übergeben wird.
        /// </summary>
        public string InputFile
        {
            get { return _InputFile; }
            set { _InputFile = value; }
        }

        /// <summary>
        /// Ausgabedatei, die das Ergebnis der Transaktion beschreibt.
        /// </summary>
        public string OutputFile
        {
            get { return _OutputFile; }
            set { _OutputFile = value; }
        }

        /// <summary>
        /// Transaktionsart, die an der Mobilen - Komponente übergeben wird.
        /// Diese muss vorher über das Communication Control eingestellt werden.
        /// </summary>
        public string Action
        {
            get { return _Action; }
            set { _Action = value; }
        }

        /// <summary>
        /// Transaktionsart, die im Communication Control definiert wird.
        /// 0 = Datenaustausch
        /// 1 = NFC, nicht implementiert
        /// 2 = P4P, nicht implementiert
        /// 3 = MCI, nicht implementiert
        /// 4 = Auto-Update nicht implementiert
        /// </summary>
        public string Start
        {
            get { return _Start; }
            set { _Start = value; }
        }

        /// <summary>
        /// Die Kommandozeile setzt sich aus den in diesem Kommandozeilenparaemter
        /// vorgehaltenen Eigenschaften zusammen.
        /// </summary>
        public string CmdLine
        {
            get
            {
                var strBld = new StringBuilder();

                // In PDF mode only the Document switch is written, even if other values are also
                // set; Setup is never written in either mode.
                if (_PdfTransfer)
                {
                    strBld.Append(string.Format("/Document:\"{0}\"", Document));
                }
                else
                {
                    // Action comes first without a leading space and every later switch starts
                    // with one, so Action "0", InputFile c:\in.txt and an empty Start give
                    // /Action:"0" /InputFile:"c:\in.txt", while an empty Action leaves the result
                    // starting with a space.
                    if(!string.IsNullOrEmpty(_Action))
                    {
                        strBld.Append(string.Format("/Action:\"{0}\"", _Action));
                    }
                    if(!string.IsNullOrEmpty(_InputFile))
                    {
                        strBld.Append(string.Format(" /InputFile:\"{0}\"", _InputFile));
                    }
                    if(!string.IsNullOrEmpty(_OutputFile))
                    {
                        strBld.Append(string.Format(" /OutputFile:\"{0}\"", _OutputFile));
                    }
                    if(!string.IsNullOrEmpty(_Start))
                    {
                        strBld.Append(string.Format(" /Start:\"{0}\"", _Start));
                    }
                }
                return strBld.ToString();
            }
        }

        /// <summary>
        /// Quasi zu deprecated erklärt: PDF Datei, die angezeigt werden soll.
        /// </summary>
        public string Document
        {
            get { return _Document; }
            set { _Document = value; }
        }

        /// <summary>
        /// Setup-Dialog anzeigen
        /// </summary>
        public bool Setup
        {
            get { return _Setup; }
            set { _Setup = value; }
        }

        /// <summary>
        /// Eigenschaft gibt an, dass die Parameter für den PDF-Transfer gesetzt wurden.
        /// </summary>
        public bool PdfTransfer
        {
            get { return _PdfTransfer; }
            set { _PdfTransfer = value; }
        }

        #endregion Eigenschaften
    }

    /// <summary>
    /// Parsen der Kommandozeile.
    /// </summary>
    internal class CmdLineReader
    {
        #region Private Const

        /// <summary>
        /// Group 1 is the switch name made of word characters, group 3 is everything after the
        /// colon that follows it up to the end of the argument, and the colon part is optional; the
        /// pattern is not anchored, so the leftmost slash followed by a word character starts the
        /// match.
        /// </summary>
        private const string _ArgumentPattern = @"/(\w+)(:([\w\W]*))?";

        #endregion Private Const

        #region Constructor
        public CmdLineReader()
        {
        }
        #endregion
        
        #region External CmdLineParameter

        /// <summary>
        /// Kommandozeilenparameter über eine sogenannte CmdLine ermitteln
        /// </summary>
        /// <remarks>als Eingabeparameter die komplette Kommandozeile der Form /Start:"123... /Action:"0" /InputFile:"c:\Daten\inputFile.txt"
        /// als Ausgabeparamter den Record CmdLineParameter, der alle Parameter in seine Klasse enthält</remarks>
        public static CmdLineParameter GetCmdLineParameter(string[] args)
        {
            var patternRegex = new Regex(_ArgumentPattern);
            var parameter = new CmdLineParameter();
            parameter.Setup = false;
            parameter.PdfTransfer = false;
            string undefinedArgument = string.Empty;

            // With no arguments every string value becomes empty and both flags stay false, and
            // the checks for unknown switches and Document are skipped.
            if(args == null || args.Length == 0)
            {
                parameter.Start = string.Empty;
                parameter.InputFile = string.Empty;
                parameter.OutputFile = string.Empty;
                parameter.Action = string.Empty;
                parameter.Document = string.Empty;
            }
            else
            {
                // Arguments without a match, such as a bare path, are ignored, and a switch given
                // twice keeps its last value.
                foreach(string arg in args)
                {
                    var matches = patternRegex.Matches(arg);
                    if(matches.Count > 0)
                    {
                        // Only the first match of an argument is used and the name is lowered with
                        // the invariant culture, so /START:1 and /start:1 both set Start to "1".
                        switch(matches[0].Groups[1].ToString().ToLower(CultureInfo.InvariantCulture))
                        {
                            case "start":
                                parameter.Start = matches[0].Groups[3].ToString();
                                break;
                            case "inputfile":
                                parameter.InputFile = matches[0].Groups[3].ToString();
                                break;
                            case "outputfile":
                                parameter.OutputFile = matches[0].Groups[3].ToString();
                                break;
                            case "action":
                                parameter.Action = matches[0].Groups[3].ToString();
                                break;
                            case "document":
                                parameter.Document = matches[0].Groups[3].ToString();
                                break;
                            // Setup is a flag: any value after a colon is ignored.
                            case "setup":
                                parameter.Setup = true;
                                break;
                            default:
                                // Unknown switches only add their value text, so /Foo:1 adds "1"
                                // and leads to the exception below, while /Foo without a value
                                // adds nothing.
                                undefinedArgument += matches[0].Groups[3].ToString();
                                break;
                        }
                    }
                }

                // The check runs once after the loop on the concatenated text, so one exception
                // covers any number of unknown switches.
                if(undefinedArgument.Length != 0)
                {
                    throw new ArgumentException(Resources.CmdLineReader_InvalidArgumentException);
                }

                // Setup does not take part here, so /Document:x.pdf /Setup still sets PdfTransfer.
                if(!string.IsNullOrEmpty(parameter.Document) &&
                    string.IsNullOrEmpty(parameter.Action) &&
                    string.IsNullOrEmpty(parameter.Start) &&
                    string.IsNullOrEmpty(parameter.InputFile) &&
                    string.IsNullOrEmpty(parameter.OutputFile))
                {
                    parameter.PdfTransfer = true;
                }

                // Document must stand alone: with Action, Start, InputFile or OutputFile also
                // non-empty this throws; in that case the check above has already left PdfTransfer
                // false.
                if(!string.IsNullOrEmpty(parameter.Document))
                {
                    if(!string.IsNullOrEmpty(parameter.Action) ||
                        !string.IsNullOrEmpty(parameter.Start) ||
                        !string.IsNullOrEmpty(parameter.InputFile) ||
                        !string.IsNullOrEmpty(parameter.OutputFile))
                    {
                        throw new ApplicationException(Resources.ParameterDocumentIsSingle);
                    }
                }
            }
            return (parameter);
        }
        #endregion
    }
}
