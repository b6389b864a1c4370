using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Contains information about current Pxs export
	/// </summary>
	public sealed class BeoExportContext : BeoCommunicationContext
	{
		/// <summary>
		/// Creates a new instance based on the specified parameters and constraints.
		/// </summary>
		/// <param name="context">Passed in context</param>
		/// <param name="patientAgent">Agent for patient information</param>
		/// <param name="record">Agent for records server</param>
		/// <exception cref="System.ArgumentNullException">Raised when <paramref name="context" /> is null</exception>
		public BeoExportContext(IDtoExportContext context, IPatientManagementAgent patientAgent, IPhrServerAgent record)
            : base(context, patientAgent)
        {
			Guard.ArgumentNotNull(record, "record");
			AppTitle = context.AppTitle;
			ExportDiagnosisWithAttachmentsAsPdf = context.ExportDiagnosisWithAttachmentsAsPdf;
			ExportOnlyAsPdf = context.ExportOnlyAsPdf;
			// The entry is fetched with attachments here; a missing entry or unavailable service
			// leaves PhrEntry null, which IsValid reports.
			PhrEntry = record.GetEntryWithAttachments(context.PhrEntryId);
		}

		/// <summary>
		/// Application title (specified in the sitemap)
		/// </summary>
		public string AppTitle { get; private set; }
		/// <summary>
		/// Should diagnosis export only as PDF?
		/// </summary>
		public bool ExportOnlyAsPdf { get; private set; }
		/// <summary>
		/// Should diagnosis export also attachments?
		/// </summary>
		public bool ExportDiagnosisWithAttachmentsAsPdf { get; private set; }
		/// <summary>
		/// PHR entry to export
		/// </summary>
		public PatientRecordEntry PhrEntry { get; private set; }

		/// <summary>
		/// Returns true if all fields have correct values for export
		/// </summary>
		public override bool IsValid
		{
			// Export also needs the entry and a non-empty application title on top of the shared
			// checks.
			get { return base.IsValid && (PhrEntry != null) && (!string.IsNullOrEmpty(AppTitle)); }
		}
	}
}
