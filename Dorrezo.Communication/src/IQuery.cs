namespace Dorrezo.Communication
{
	/// <summary>
	/// Filter passed to the Find methods; each platform reads the concrete query type it knows
	/// (HealthRecordQuery, HealthRecordEntryQuery).
	/// </summary>
	public interface IQuery
	{
	}
}
