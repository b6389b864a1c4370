using System;
using System.Runtime.Serialization;

using Dorrezo.Evlerio.Module.General.ExternalMsgService;

namespace Dorrezo.Evlerio.Module.General.MsgListener
{
	/// <summary>
	/// Basisklasse für alle Ausnahmefehler, 
	/// die innerhalb des ServiceHelper-Bereichs geworfen werden
	/// </summary>
	[Serializable]
	public class DocumentImportException : ExtMsgServiceException
	{
		/// <summary>
		/// Konstruktor DocumentImportException mit keinem Parameter
		/// </summary>
		public DocumentImportException()
			: base()
		{
		}

		/// <summary>
		/// Construktor DocuemntImportException mit Nachricht 
		/// </summary>
		/// <param name="message">Nachricht bzw. Grund der Ausnahme</param>
		public DocumentImportException(string message) : base(message)
		{
		}

		/// <summary>
		/// Construktor DocuemntImportException mit Nachricht und innere Ausnahme
		/// </summary>
		/// <param name="message">Nachricht bzw. Grund der Ausnahme</param>
		/// <param name="inner">Innere Ausnahme</param>
		public DocumentImportException(string message, Exception inner) : base(message, inner)
		{
		}

		/// <summary>
		/// Konstruktor DocumentImportException mit Informationen und Context
		/// </summary>
		/// <param name="info">SerializationInfo, das Informationen über die geworfene Ausnahme enthält</param>
		/// <param name="context">StreamingContext, das Informationen über die Quelle bzw.</param>
		protected DocumentImportException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
