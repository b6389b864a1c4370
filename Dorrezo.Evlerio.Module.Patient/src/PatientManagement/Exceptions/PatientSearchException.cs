using System;
using System.Runtime.Serialization;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Exceptions.StringResources;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Exceptions
{
    /// <summary>
    /// This exception is thrown if there is a error in the patientbrowser or no patients are found.
    /// </summary>
    [Serializable]
    public class PatientSearchException : Exception
    {
        /// <summary>
        /// Default-Konstruktor
        /// </summary>
        public PatientSearchException()
            :
            base( SR.PatientSearchException_Text )
        {
        }

        /// <summary>
        /// Konstruktor mit expliziter Fehlermeldung
        /// </summary>
        /// <param name="message"></param>
        public PatientSearchException(string message)
            :
            base(message)
        { }

        /// <summary>
        /// Konstruktor mit expliziter Fehlermeldung und geschachtelter Exception
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public PatientSearchException( string message, Exception inner )
            :
            base( message, inner )
        { }

        /// <summary>
        /// Konstruktor zum serialisierten Lesen (Wird für binäre Serialisierung benötigt)
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected PatientSearchException( SerializationInfo info, StreamingContext context )
            :
            base( info, context )
        {
        }
    }
}
