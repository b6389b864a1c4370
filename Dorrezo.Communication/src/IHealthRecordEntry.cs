using System;
using Dorrezo.Communication.Data;

namespace Dorrezo.Communication
{
	/// <summary>
	/// One entry of a health record (diagnosis, medication, document ...). It is its own
	/// identifier, so an entry found can be passed to IHealthRecord.Get again.
	/// </summary>
	public interface IHealthRecordEntry : IHealthRecordEntryIdentifier
	{
		string VersionId { get; set; }
		DateTime? EntryCreationDate { get; set; }
		EntrySource Source { get; set; }
		bool IsRead { get; set; }
	}
}
