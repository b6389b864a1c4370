/*
 * Entry key: a read-only entry type plus a settable string id.
 */
using Dorrezo.Communication.Data;

namespace Dorrezo.Communication
{
	public interface IHealthRecordEntryIdentifier
	{
		HealthRecordEntryType EntryType { get; }
		string EntryId { get; set; }
	}
}
