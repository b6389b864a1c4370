using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security.Principal;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Common;
using Dorrezo.Common.Collections;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Agent for retrieving patient records information from Records Server using the Legacy.Public service
	/// </summary>
	public sealed class PhrServerAgent : IPhrServerAgent
	{
		/// <summary>
		/// Retrieves patient records information from Records Server using the Legacy.Public service based on the given IDs
		/// </summary>
		/// <param name="recordIDs">A collection of record IDs</param>
		/// <returns>A collection of record entries corresponding to given IDs</returns>
		/// <exception cref="ArgumentNullException">A collection of record IDs is null</exception>
		public ReadOnlyCollection<PatientRecordEntry> GetEntries(IEnumerable<long> recordIDs)
		{
			Guard.ArgumentNotNull(recordIDs, "recordIDs");
			List<long> items = new List<long>(recordIDs);

			// An empty ID list returns an empty collection without contacting the service.
			if (items.Count > 0)
			{
				using (IPhrService service = ServiceManager.GetService<IPhrService>())
				{
					if (service != null)
					{
						PatientRecordEntry[] entries = service.GetPatientRecordEntriesByIds(items.ToArray());
						if (entries != null)
						{
							return new ReadOnlyCollection<PatientRecordEntry>(entries);
						}
					}
				}
			}
			// Callers always get a collection, empty when there are no IDs, no service or no
			// result, never null.
			return new ReadOnlyCollection<PatientRecordEntry>(new PatientRecordEntry[0]);
		}

		/// <summary>
		/// Retrieves patient records information with attachments from Records Server using the Legacy.Public service based on given ID
		/// </summary>
		/// <param name="entryId">Record entry ID</param>
		/// <returns>Entry information</returns>
		public PatientRecordEntry GetEntryWithAttachments(long entryId)
		{
			using (IPhrService service = ServiceManager.GetService<IPhrService>())
			{
				if (service != null)
				{					
					PatientRecordEntry[] entries = service.GetPhrEntriesWithAttachments(new [] { entryId });
					// Only the first returned entry is used; none, or an unavailable service,
					// gives null.
					if (entries != null && entries.Length > 0)
					{
						return entries[0];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Sets the specified status into record data available for export in OPB.
		/// </summary>
		/// <param name="entryID">ID of the entry</param>
		/// <param name="status">Status of the exported data available for export in OPB</param>
		/// <exception cref="ArgumentNullException">When entry ID is null.</exception>
		public void SetEntryExportStatus(long entryID, PrgExportStatus status)
		{
			// entryID is a value type, so this guard never rejects it.
			Guard.ArgumentNotNull(entryID, "entryID");
			using (IPhrService service = ServiceManager.GetService<IPhrService>())
			{
				if (service != null)
				{
					SetEntryExportStatusCore(entryID, status, service, null);
				}
			}
		}

		/// <summary>
		/// Sets the exported status into record data and stores the identifier of the exported document.
		/// </summary>
		/// <param name="entryID">ID of the entry</param>
		/// <param name="thirdPartyId">Identifier of exported document</param>
		/// <exception cref="ArgumentNullException">When entry ID is null.</exception>
		public void SetEntryStatusToExported(long entryID, string thirdPartyId)
		{
			Guard.ArgumentNotNull(entryID, "entryID");
			// An exported status must carry the identifier of the exported document.
			Guard.ArgumentNotNullOrEmptyString(thirdPartyId, "thirdPartyId");
			using (IPhrService service = ServiceManager.GetService<IPhrService>())
			{
				if (service != null)
				{
					SetEntryExportStatusCore(entryID, PrgExportStatus.Exported, service, thirdPartyId);
				}
			}
		}

		/// <summary>
		/// Gets the file count associated with the entry.
		/// </summary>
		/// <param name="entryID">ID of the entry</param>
		/// <returns>Count of files</returns>
		public int GetFilesCount(long entryID)
		{
			using (IPhrService service = ServiceManager.GetService<IPhrService>())
			{
				if (service != null)
				{
					DictionaryWrapper<long, EntryFile> files = service.GetEntryFilesByEntry(entryID);
					if (files != null)
					{
						return files.Dictionary.Count;
					}
				}
			}
			// 0 is returned both for no files and for an unavailable service.
			return 0;
		}

		private void SetEntryExportStatusCore(long entryID, PrgExportStatus status, IPhrService service, string thirdPartyId)
		{
			// Errors while reading or saving the entry are logged and swallowed, so callers get no
			// sign that the status update failed.
			try
			{
				PatientRecordEntry dtoEntry = service.GetPatientRecordEntryById(entryID);
				if (dtoEntry != null)
				{
					dtoEntry.ExportStatusToPrg = status;
					// An empty identifier keeps the entry's existing third-party ID rather than
					// clearing it.
					if (!string.IsNullOrEmpty(thirdPartyId))
					{
						dtoEntry.ThirdPartyIdPxs = thirdPartyId;
					}
					service.SaveEntry(dtoEntry);
				}
				else
				{
					Log.Error(SR.LogMessageRecordsEntryNotFound);
				}
			}
			catch(Exception exception)
			{
				Log.Error(SR.ExceptionCannotUpdateRecordStatus, exception);
			}
		}
	}
}
