/*
 * Adds a settable Cancel flag to the pdf event arguments so a handler can ask for the action to be
 * stopped; the single-argument constructor starts it as false.
 */
namespace Dorrezo.Evlerio.Client.Services.Pdf
{
	/// <summary>
	/// Event arguments for pdf events that can be canceled.
	/// </summary>
	public class CancelPdfArgs : PdfEventArgs
	{
		#region Private Members

		private bool _Cancel;

		#endregion

		#region Constructor

		public CancelPdfArgs(string documentIdentifier)
			: this(documentIdentifier, false)
		{
		}

		/// <summary>
		/// The document identifier is checked by the base constructor before the flag is stored.
		/// </summary>
		public CancelPdfArgs(string documentIdentifier, bool cancel)
			: base(documentIdentifier)
		{
			_Cancel = cancel;
		}

		#endregion

		#region Public Properties

		public bool Cancel
		{
			get { return _Cancel; }
			set { _Cancel = value; }
		}

		#endregion
	}
}
