/*
 * Processes a batch of communications in a single call.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Communications
{
	public interface IHandler
	{
		void Handle(IEnumerable<ICommunication> communicationBatch);
	}
}
