namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Defines properties needed for the context of current export for the communicator.
	/// </summary>
	public interface IDtoExportContext : IDtoCommunicationContext
	{
		/// <summary>
		/// Gets or sets application title (specified in the sitemap) for diagnosis in context
		/// </summary>
		string AppTitle { get; set; }
		/// <summary>
		/// Gets or sets the information whether to export diagnosis or care episode including also the diagnosis' attachments
		/// </summary>
		bool ExportDiagnosisWithAttachmentsAsPdf { get; set; }
		/// <summary>
		/// Gets or sets the information whether to export only as PDF
		/// </summary>
		bool ExportOnlyAsPdf { get; set; }
		/// <summary>
		/// Gets or sets the ID of PHR entry for diagnosis.
		/// </summary>
		long PhrEntryId { get; set; }
	}
}
