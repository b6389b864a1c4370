using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Client.Services
{

    /// <summary>
    /// Ignore is true only when the message is null or empty, so the default constructor and the
    /// serialization constructor both leave it false.
    /// </summary>
    public class FalltrennungException : Exception
    {
        /// <summary>
        /// Gibt an, ob die Meldung ignoriert werden kann
        /// </summary>
        private bool _Ignore;

        /// <summary>
        /// Gibt an, ob die Meldung ignoriert werden kann
        /// </summary>
        public bool Ignore
        {
            get { return _Ignore; }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="FalltrennungException" />-Klasse
        /// </summary>
        public FalltrennungException()
            : base()
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="FalltrennungException" />-Klasse
        /// </summary>
        /// <param name="message">Die Fehlermeldung</param>
        public FalltrennungException(string message)
            : base(message)
        {
            // An empty or null message marks the notice as one that may be passed over.
            _Ignore = string.IsNullOrEmpty(message);
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="FalltrennungException" />-Klasse
        /// </summary>
        /// <param name="message">Die Fehlermeldung</param>
        /// <param name="innerException">Die innere Exception</param>
        public FalltrennungException(string message, Exception innerException)
            : base(message, innerException)
        {
            _Ignore = string.IsNullOrEmpty(message);
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="FalltrennungException" />-Klasse
        /// </summary>
        /// <param name="serializationInfo">SerializationInfo</param>
        /// <param name="streamingContext">StreamingContext</param>
        public FalltrennungException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
