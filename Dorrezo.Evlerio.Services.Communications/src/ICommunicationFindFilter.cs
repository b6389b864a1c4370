/*
 * Criteria for finding or deleting communications, where each nullable member can be left unset.
 */
using System;

namespace Dorrezo.Evlerio.Services.Communications
{
	public interface ICommunicationFindFilter
	{
		string Communicator { get; }
		string Operation { get; }
		CommunicationState? State { get; }
		DateTime? NewerAs { get; }
		Guid? BatchId { get; }
		Guid? CommunicationGuid { get; }
	}
}
