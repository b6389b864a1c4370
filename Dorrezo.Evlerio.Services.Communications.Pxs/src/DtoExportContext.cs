using System;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Provides data transfer object used to provide the context of current Pxs export for the communicator.
	/// </summary>
	[Serializable]
	public sealed class DtoExportContext : DtoCommunicationContext, IDtoExportContext
	{
		/// <summary>
		/// Creates a new instance of DtoExportContext with the specified parameters.
		/// </summary>
		/// <param name="communication">Communication with context information</param>
		/// <exception cref="ArgumentNullException">Raised when <paramref name="communication" /> is null</exception>
		public DtoExportContext(ICommunication communication)
			: base(communication)
		{
		}

		/// <summary>
		/// Creates a new instance of DtoExportContext with the specified parameters.
		/// </summary>
		/// <param name="context">Passed in context</param>
		/// <exception cref="ArgumentNullException">Raised when <paramref name="context" /> is null</exception>
		public DtoExportContext(DtoCommunicationContext context)
			: base(context)
		{
		}

		/// <summary>
		/// Gets or sets the ID of PHR entry for diagnosis in context
		/// </summary>
		public long PhrEntryId
		{
			// Returns 0 when the property was never set.
			get { return GetLongProperty("PhrEntryId"); }
			set { SetProperty("PhrEntryId", value); }
		}
		/// <summary>
		/// Gets or sets the information whether to export only as PDF
		/// </summary>
		public bool ExportOnlyAsPdf
		{
			// Unset flags read as false.
			get { return GetBoolProperty("ExportOnlyAsPdf"); }
			set { SetProperty("ExportOnlyAsPdf", value); }
		}
		/// <summary>
		/// Gets or sets the information whether to export diagnosis or care episode including also the diagnosis' attachments
		/// </summary>
		public bool ExportDiagnosisWithAttachmentsAsPdf
		{
			get { return GetBoolProperty("ExportDiagnosisWithAttachmentsAsPdf"); }
			set { SetProperty("ExportDiagnosisWithAttachmentsAsPdf", value); }
		}
		/// <summary>
		/// Gets or sets the application title(specified in the sitemap) for diagnosis in context
		/// </summary>
		public string AppTitle
		{
			// Returns null when unset; the cast fails if something other than a string was stored
			// under this key.
			get { return (string)GetProperty("AppTitle"); }
			set { SetProperty("AppTitle", value); }
		}
	}
}
