/*
 * Lifecycle states of a communication, with None as the zero default.
 */
namespace Dorrezo.Evlerio.Services.Communications {

	public enum CommunicationState
	{
		None = 0,
		Running = 1,
		Failed = 2,
		Completed = 3,
		Cancelled = 4
	}

}
