/*
 * Base arguments for pdf events: a required document identifier fixed at construction, plus an
 * optional caption that can be set later.
 */
using System;

namespace Dorrezo.Evlerio.Client.Services.Pdf
{
	/// <summary>
	/// Event arguments for events concerning a pdf document.
	/// </summary>
	public class PdfEventArgs : EventArgs
	{
		#region Private Members

		private string _DocumentIdentifier;

		#endregion

		#region Constructor

		public PdfEventArgs(string documentIdentifier)
		{
			// Guarded against null or empty, so every derived argument type carries a non-empty
			// identifier.
			Dorrezo.Common.Guard.ArgumentNotNullOrEmptyString(documentIdentifier, "documentIdentifier");
			_DocumentIdentifier = documentIdentifier;
		}

		#endregion

		#region Public Properties

		public string DocumentIdentifier
		{
			get { return _DocumentIdentifier; }
		}

		public string DocumentCaption { get; set; }

		#endregion
	}
}
