using System.Collections.Generic;
using System.Collections.ObjectModel;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Provides an agent for records server.
	/// </summary>
	public interface IPhrServerAgent
	{
		/// <summary>
		/// Gets the entries.
		/// </summary>
		/// <param name="recordIDs">Record IDs</param>
		/// <returns>Collection of entries with complete information</returns>
		ReadOnlyCollection<PatientRecordEntry> GetEntries(IEnumerable<long> recordIDs);
		/// <summary>
		/// Gets the entry with attachments information.
		/// </summary>
		/// <param name="entryId">Record entry ID</param>
		/// <returns>Entry information</returns>
		PatientRecordEntry GetEntryWithAttachments(long entryId);
		/// <summary>
		/// Gets the file count associated with the entry.
		/// </summary>
		/// <param name="entryID">ID of the entry</param>
		int GetFilesCount(long entryID);
		/// <summary>
		/// Sets the specified export status on record entry of given entryID.
		/// </summary>
		/// <param name="entryID">ID of the entry</param>
		/// <param name="status">PRG export status to set</param>
		void SetEntryExportStatus(long entryID, PrgExportStatus status);
		/// <summary>
		/// Sets the specified export status on record entry of given entryID and sets the thirdPartyId as well.
		/// </summary>
		/// <param name="entryID">ID of the entry</param>
		/// <param name="thirdPartyId">Identifier of exported document</param>
		void SetEntryStatusToExported(long entryID, string thirdPartyId);
	}
}
