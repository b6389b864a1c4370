/*
 * Reads a form from a file path or a caller's stream and turns it into a recognized form type plus
 * extracted data. Each constructor checks its arguments, keeps the stream, and builds a Tokenizer
 * over it and a Parser that gets the dpi array. Parse must succeed before Type, Data or Dump can
 * be used. It parses the page, hands it to the evaluator for the generator, and caches the
 * results. Dispose closes the stream in both cases, including a stream that was passed in by the
 * caller.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Dorrezo.Evlerio.FormRecognition
{

    public class FormParser : IDisposable
    {
        #region FormParser Definition

        private Stream _InputStream;
        private FormGenerator _FormGenerator;

        private FormType _Type;
        private object _Data;

        /// <summary>
        /// Set only after an evaluator has run to the end. It guards Type, Data and Dump, and makes
        /// later Parse calls return at once.
        /// </summary>
        private bool _Parsed;

        private Tokenizer _InputTokenizer;
        private Parser _InputParser;

        /// <summary>
        /// Kept after Parse so that Dump can print the evaluator's state.
        /// </summary>
        private PageEvaluator _Evaluator;

        public FormParser(string filename, FormGenerator formGenerator, double[] dpi)
        {
            if (string.IsNullOrEmpty(filename)) throw new ArgumentNullException("filename");
            if (!File.Exists(filename)) throw new FormRecognitionException(SR.FormRecognitionExceptionFileNotFound);
            // IsDefined rejects integers cast to FormGenerator that match no member. A defined
            // member without a case in Parse still passes here.
            if (!Enum.IsDefined(typeof(FormGenerator), formGenerator)) throw new InvalidEnumArgumentException("formGenerator", (int)formGenerator, typeof(FormGenerator));
            _FormGenerator = formGenerator;

            _InputStream = File.OpenRead(filename);
            SetupParsing(dpi);
        }

        public FormParser(Stream stream, FormGenerator formGenerator, double[] dpi)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            if (!Enum.IsDefined(typeof(FormGenerator), formGenerator)) throw new InvalidEnumArgumentException("formGenerator", (int)formGenerator, typeof(FormGenerator));
            _FormGenerator = formGenerator;
            _InputStream = stream;

            SetupParsing(dpi);
        }

        /// <summary>
        /// Needs _InputStream to be set first, and both constructors assign it just before calling.
        /// </summary>
        private void SetupParsing(double[] dpi)
        {
            _InputTokenizer = new Tokenizer(_InputStream);
            _InputParser = new Parser(_InputTokenizer, dpi);
        }

        ~FormParser()
        {
            Dispose(false);
        }

        /// <summary>
        /// Closes the stream on both the explicit path and the finalizer path. Setting it to null
        /// makes repeated calls do nothing. Finalization is suppressed only on the Dispose() path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_InputStream != null)
            {
                _InputStream.Close();
                _InputStream.Dispose();
                _InputStream = null;
            }
            if (disposing)
                GC.SuppressFinalize(this);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public FormGenerator Generator
        {
            get
            {
                return _FormGenerator;
            }
        }

        public FormType Type
        {
            get
            {
                if (!_Parsed) throw new FormRecognitionException(SR.FormRecognitionExceptionFormNotParsed);
                return _Type;
            }
        }

        public object Data
        {
            get
            {
                if (!_Parsed) throw new FormRecognitionException(SR.FormRecognitionExceptionFormNotParsed);
                return _Data;
            }
        }

        public void Parse()
        {
            if (_Parsed) return;

            _InputParser.Parse();
            _Evaluator = null;

            // The same page from the Parser goes to the evaluator for the generator.
            switch (_FormGenerator)
            {

                case FormGenerator.Turbomed:
                    _Evaluator = new TurbomedPageEvaluator(_InputParser.GetPage());
                    break;

                case FormGenerator.Albis:
                    _Evaluator = new AlbisPageEvaluator(_InputParser.GetPage());
                    break;

                case FormGenerator.Medistar:
                    _Evaluator = new MedistarPageEvaluator(_InputParser.GetPage());
                    break;

                case FormGenerator.Mcs:
                    _Evaluator = new McsPageEvaluator(_InputParser.GetPage());
                    break;

                // A generator without a case leaves _Parsed false, so Type and Data keep throwing,
                // and the next Parse runs the Parser again.
                default:
                    return;
            }
            // _Parsed is set last, so an exception in any of these steps leaves the instance
            // unparsed.
            _Evaluator.Evaluate();
            _Type = _Evaluator.GetFormType();
            _Data = _Evaluator.GetData();
            _Parsed = true;
        }

        /// <summary>
        /// Prints the parsed page, two blank lines, then the evaluator's dump. It throws until
        /// Parse has succeeded.
        /// </summary>
        public void Dump()
        {
            if (!_Parsed) throw new FormRecognitionException(SR.FormRecognitionExceptionFormNotParsed);
            _InputParser.GetPage().Dump();
            Console.WriteLine();
            Console.WriteLine();
            _Evaluator.Dump();
        }
        #endregion
    }
}
