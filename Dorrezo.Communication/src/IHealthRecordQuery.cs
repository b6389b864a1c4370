/*
 * Record search query that adds person, address, a professional flag and a record identifier to
 * IQuery.
 */
using Dorrezo.Communication.Data;

namespace Dorrezo.Communication
{
	public interface IHealthRecordQuery : IQuery
	{
		Person Person { get; set; }
		Address Address { get; set; }
		bool Professional { get; set; }
		IHealthRecordIdentifier Identifier { get; set; }
	}
}
