/*
 * Storage contract for communications: save them, fetch them by id, find or delete them by filter,
 * and look up a communicator's last import creation time.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Communications
{
	public interface ICommunicationRepository
	{
		void SaveCommunications( IEnumerable<ICommunication> communications );
		IEnumerable<ICommunication> GetCommunications( IEnumerable<Guid> ids );
		DateTime? GetLastImportCreatedDateTime( string communicator );
		IEnumerable<ICommunication> FindCommunications( ICommunicationFindFilter filter );
		void DeleteCommunications(ICommunicationFindFilter filter );
	}
}
