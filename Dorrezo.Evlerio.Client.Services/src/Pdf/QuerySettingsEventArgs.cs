/*
 * Carries the printer and page settings for printing a pdf document, together with two scaling
 * flags. The settings objects are fixed at construction and returned as the same references, so a
 * handler can change their contents but not replace them; the two flags stay settable.
 */
using System.Drawing.Printing;

namespace Dorrezo.Evlerio.Client.Services.Pdf
{
	/// <summary>
	/// Event arguments for querying the print settings of a pdf document.
	/// </summary>
	public sealed class QuerySettingsEventArgs : PdfEventArgs
	{
		#region Private Members

		private PrinterSettings _PrinterSettings;
		private PageSettings _PageSettings;

		#endregion

		#region Constructor

		public QuerySettingsEventArgs(string documentIdentifier, PrinterSettings printerSettings, PageSettings pageSettings, bool scaleToFit, bool usePrintableArea)
			: base(documentIdentifier)
		{
			// Both settings objects are guarded as required, after the base constructor has
			// already checked the document identifier.
			Dorrezo.Common.Guard.ArgumentNotNull(printerSettings, "printerSettings");
			Dorrezo.Common.Guard.ArgumentNotNull(pageSettings, "pageSettings");
			_PrinterSettings = printerSettings;
			_PageSettings = pageSettings;
			ScalteToFit = scaleToFit;
			UsePrintableArea = usePrintableArea;
		}

		#endregion

		#region Public Properties

		public bool ScalteToFit { get; set; }

		public bool UsePrintableArea { get; set; }

		public PrinterSettings PrinterSettings
		{
			get { return _PrinterSettings; }
		}

		public PageSettings PageSettings
		{
			get { return _PageSettings; }
		}

		#endregion
	}
}
