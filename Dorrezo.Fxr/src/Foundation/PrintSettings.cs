using System.Drawing.Printing;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Represents the printing settings for a print operation.
    /// </summary>
    public class PrintSettings
    {
        private readonly int _Page;
        private readonly PageSettings _PageSettings;
        private readonly PrinterSettings _PrinterSettings;
        private readonly int _MarginTop;
        private readonly int _MarginBottom;
        private readonly int _MarginLeft;
        private readonly int _MarginRight;

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="page">the page number; zero-based</param>
        /// <param name="pageSettings">the page settings</param>
        /// <param name="printerSettings">the printer settings</param>
        public PrintSettings(int page, PageSettings pageSettings, PrinterSettings printerSettings)
            : this(page, pageSettings, printerSettings, new FormMargins())
        { }

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="page">the page number; zero-based</param>
        /// <param name="pageSettings">the page settings</param>
        /// <param name="printerSettings">the printer settings</param>
        /// <param name="formMargins">the form margins</param>
        public PrintSettings(int page, PageSettings pageSettings, PrinterSettings printerSettings, FormMargins formMargins)
        {
            // Pages are zero-based, so 0 is valid and only negatives are rejected.
            if (page < 0) throw new System.ArgumentException(SR.InvalidPageNumber);
            Guard.ArgumentNotNull(pageSettings, nameof(pageSettings));
            Guard.ArgumentNotNull(printerSettings, nameof(printerSettings));

            _Page = page;
            _PageSettings = pageSettings;
            _PrinterSettings = printerSettings;
            // Margins are copied at construction; a null formMargins throws NullReferenceException
            // here, not a Guard exception.
            _MarginBottom = formMargins.Bottom;
            _MarginLeft = formMargins.Left;
            _MarginRight = formMargins.Right;
            _MarginTop = formMargins.Top;
        }

        /// <summary>
        /// Customized printing and margins are on by default, the print offset and blank-form
        /// printing off, and only internal code can change them.
        /// </summary>
        private bool _ApplyCustomizedPrinting = true;
        private bool _ApplyMargins = true;
        private bool _ApplyICFPrintOffset = false;
        private bool _PrintAsBlankoFormular = false;

        /// <summary>
        /// 1 means unscaled; the setter accepts any value, including zero or negatives.
        /// </summary>
        private float _scaleOutput = 1f;

        /// <summary>
        /// Gets the page number to print.
        /// </summary>
        public int Page => _Page;

        /// <summary>
        /// Gets the printer settings.
        /// </summary>
        public PrinterSettings PrinterSettings => _PrinterSettings;

        /// <summary>
        /// Gets the page settings.
        /// </summary>
        public PageSettings PageSettings => _PageSettings;

        /// <summary>
        /// Gets the left margin.
        /// </summary>
        public int MarginLeft => _MarginLeft;

        /// <summary>
        /// Gets the right margin.
        /// </summary>
        public int MarginRight => _MarginRight;

        /// <summary>
        /// Gets the top margin.
        /// </summary>
        public int MarginTop => _MarginTop;

        /// <summary>
        /// Gets the bottom margin.
        /// </summary>
        public int MarginBottom => _MarginBottom;

        /// <summary>
        /// Gets if the margins should be applied when printing.
        /// </summary>
        public bool ApplyMargins
        {
            get { return _ApplyMargins; }
            internal set { _ApplyMargins = value; }
        }

        /// <summary>
        /// Gets if the ICF print offset should be applied when printing.
        /// </summary>
        public bool ApplyICFPrintOffset
        {
            get { return _ApplyICFPrintOffset; }
            internal set { _ApplyICFPrintOffset = value; }
        }

        /// <summary>
        /// Gets if the customizable offset should be applied when printing.
        /// </summary>
        public bool ApplyCustomizedPrinting
        {
            get { return _ApplyCustomizedPrinting; }
            internal set { _ApplyCustomizedPrinting = value; }
        }

        /// <summary>
        /// Gets if the print as empty form feature is on
        /// </summary>
        public bool PrintAsBlankoFormular
        {
            get { return _PrintAsBlankoFormular; }
            internal set { _PrintAsBlankoFormular = value; }
        }

        /// <summary>
        /// Gets or sets the value used during scaling form output. (only applicable for certain reports. e.g. MUV Ueberweisung/Anforderungsschein)
        /// </summary>
        public float Scale
        {
            get { return _scaleOutput; }
            set { _scaleOutput = value; }
        }
    }
}
