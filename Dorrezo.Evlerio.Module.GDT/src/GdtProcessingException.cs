using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Module.GDT
{
    /// <summary>
    /// Ausnahme für die GDT-Komponente, die nur zum Übergeben von Meldungen genutzt wird
    /// </summary>
    [Serializable]
    public class GdtProcessingException : Exception
    {
        /// <summary>
        /// Erzeugt eine GdtProcessingException ohne Nachricht.
        /// </summary>
        public GdtProcessingException()
        {
        }

        /// <summary>
        /// Erzeugt eine GdtProcessingException nur mit Nachricht.
        /// </summary>
        /// <param name="message">Nachricht</param>
        public GdtProcessingException(string message) : base(message)
        {
        }

        /// <summary>
        /// Erzeugt eine GdtProcessingException und initialisiert das Objekt mit serialisierten Daten.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected GdtProcessingException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Erzeugt eine GdtProcessingException mit Nachricht und ursprünglicher Ausnahme.
        /// </summary>
        /// <param name="message">Nachricht</param>
        /// <param name="innerException">Original-Ausnahme</param>
        public GdtProcessingException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
