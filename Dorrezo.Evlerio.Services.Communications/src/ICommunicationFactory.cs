/*
 * Produces a read-only set of new communications in one call.
 */
using System.Collections.ObjectModel;

namespace Dorrezo.Evlerio.Services.Communications
{
	public interface ICommunicationFactory
	{
		ReadOnlyCollection<ICommunication> CreateCommunications();
	}
}
