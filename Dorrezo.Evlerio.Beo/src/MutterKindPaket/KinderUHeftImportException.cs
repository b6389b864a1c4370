/*
 * Serializable exception type that only forwards message and inner exception to Exception; its
 * value lies in being catchable separately by type.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    [Serializable]
    public class KinderUHeftImportException : Exception
    {
        // Constructors

        public KinderUHeftImportException()
        {
        }

        public KinderUHeftImportException(string message) : base(message)
        {
        }

        public KinderUHeftImportException(string message,
                                                                Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor; keep it when changing the class so serialized instances can
        /// still be restored.
        /// </summary>
        protected KinderUHeftImportException(SerializationInfo info,
                                                                  StreamingContext context)
            : base(info, context)
        {
        }
    }
}
