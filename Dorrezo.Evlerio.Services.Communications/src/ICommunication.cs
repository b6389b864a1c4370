/*
 * Describes one communication run: its identity and batch, the communicator and operation behind
 * it, its state and timestamps, a message log, and a property bag.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Common.ComponentModel;

namespace Dorrezo.Evlerio.Services.Communications
{
	public interface ICommunication
	{
		Guid Id { get; }
		Guid BatchId { get; set; }
		string Communicator { get; }
		string Operation { get; }
		CommunicationState State { get; set; }
		DateTime Created { get; set; }
		DateTime Modified { get; set; }

		void LogMessage( string message );

		IEnumerable<string> Messages { get; }

		IPropertyDictionary Properties { get; }
	}
}
