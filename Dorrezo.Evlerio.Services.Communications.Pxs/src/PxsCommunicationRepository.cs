using System;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Wrapper around Pxs Communication Repository to save errors and save communications
	/// </summary>
	public class PxsCommunicationRepository
	{
		private readonly ICommunicationRepository _Repository;

		/// <summary>
		/// Create a new instance of PxsCommunicationRepository class
		/// </summary>
		/// <param name="repository">Communicator repository</param>
		/// <exception cref="System.ArgumentNullException">Raised when any argument is null</exception>
		public PxsCommunicationRepository(ICommunicationRepository repository)
		{
			Guard.ArgumentNotNull(repository, "repository");			
			_Repository = repository;
		}

		/// <summary>
		/// Return the last import timestamp
		/// </summary>
		/// <param name="communicator">Communicator name</param>
		/// <returns>Last import timestamp</returns>
		public DateTime? GetLastImportCreatedDateTime(string communicator)
		{
			return _Repository.GetLastImportCreatedDateTime(communicator);
		}

		/// <summary>
		/// Saves an error when communication specified is null
		/// </summary>
		/// <param name="communication">Communication to save error for</param>
		public void ReportInvalidCommunication(ICommunication communication)
		{
			// Used when the communication itself is null; the null is passed on so only the log
			// message is written.
			SaveError(communication, SR.UserMessageCommunicationNotPossible, SR.LogMessageCommunicationIsNull);
		}

		/// <summary>
		/// Saves an error reporting and exception.
		/// </summary>
		/// <param name="communication">Communication to save error for</param>
		/// <param name="exception">Raised exception</param>
		public void ReportUnhandledException(ICommunication communication, Exception exception)
		{
			SaveError(communication, SR.MessageUnhandledException, SR.MessageUnhandledException, exception);
		}

		/// <summary>
		/// Saves the communication.
		/// </summary>
		/// <param name="communication">The communication to save</param>
		public void SaveCommunication(ICommunication communication)
		{
			// Does nothing for a null communication, so error paths with no communication only
			// log.
			if (communication != null && _Repository != null)
				_Repository.SaveCommunications(new System.Collections.Generic.List<ICommunication> { communication });
		}

		/// <summary>
		/// Save an error
		/// </summary>
		/// <param name="communication">Communication to save error for</param>
		/// <param name="userMessage">User message</param>
		public void SaveError(ICommunication communication, string userMessage)
		{
			SaveError(communication, userMessage, userMessage, null);
		}

		/// <summary>
		/// Save an error
		/// </summary>
		/// <param name="communication">Communication to save error for</param>
		/// <param name="userMessage">User message</param>
		/// <param name="logMessage">Log message (usually the details)</param>
		public void SaveError(ICommunication communication, string userMessage, string logMessage)
		{
			SaveError(communication, userMessage, logMessage, null);
		}

		/// <summary>
		/// Save an error
		/// </summary>
		/// <param name="communication">Communication to save error for</param>
		/// <param name="userMessage">User message</param>
		/// <param name="logMessage">Log message (usually the details)</param>
		/// <param name="exception">Raised exception</param>
		public void SaveError(ICommunication communication, string userMessage, string logMessage, Exception exception)
		{
			if (communication != null)
			{
				// The user message goes into the communication's own log along with the Failed
				// state, before the communication is saved.
				SetFailed(communication, userMessage);
			}
			// With no exception and a non-empty log message only the message is logged; every
			// other case, including an empty message with no exception, takes the overload with
			// the exception argument.
			if (exception == null && !string.IsNullOrEmpty(logMessage))
			{
				Log.Error(logMessage);
			}
			else
			{
				Log.Error(logMessage, exception);
			}
			// Saving comes last so the Failed state and message set above are persisted together.
			SaveCommunication(communication);
		}

		/// <summary>
		/// Sets a communication state and logs a specific message
		/// </summary>
		/// <param name="communication">Communication to log for</param>
		/// <param name="state">State to set for communication</param>
		/// <param name="message">Specific message</param>
		public void SetCommunicationState(ICommunication communication, CommunicationState state, string message)
		{
			if (communication != null)
			{
				communication.State = state;
				communication.LogMessage(message);
			}
			else
			{
				// A null communication cannot hold a state, so the call falls back to logging an
				// error instead of throwing.
				ReportInvalidCommunication(communication);
			}
		}

		/// <summary>
		/// Sets a communication's state to CommunicationState.Completed
		/// </summary>
		/// <param name="communication">Communication to set completed state for</param>
		/// <param name="message">Specific message</param>
		public void SetCompleted(ICommunication communication, string message)
		{
			SetCommunicationState(communication, CommunicationState.Completed, message);
		}

		/// <summary>
		/// Sets a communication's state to CommunicationState.Failed
		/// </summary>
		/// <param name="communication">Communication to set failed state for</param>
		/// <param name="message">Specific message</param>
		public void SetFailed(ICommunication communication, string message)
		{
			SetCommunicationState(communication, CommunicationState.Failed, message);
		}
	}
}
