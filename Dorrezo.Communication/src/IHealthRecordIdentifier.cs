/*
 * Record key exposing a single read-only string Id.
 */
namespace Dorrezo.Communication
{
	public interface IHealthRecordIdentifier
	{
		string Id { get; }
	}
}
