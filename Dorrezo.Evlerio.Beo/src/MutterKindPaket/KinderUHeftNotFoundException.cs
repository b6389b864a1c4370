/*
 * Serializable exception type with only the standard constructors, so callers can handle this
 * failure kind by type while message and cause pass to Exception unchanged.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    [Serializable]
    public class KinderUHeftNotFoundException : Exception
    {
        // Constructors

        public KinderUHeftNotFoundException()
        {
        }

        public KinderUHeftNotFoundException(string message) : base(message)
        {
        }

        public KinderUHeftNotFoundException(string message,
                                                                  Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor required for the [Serializable] type to be restored from a
        /// SerializationInfo.
        /// </summary>
        protected KinderUHeftNotFoundException(SerializationInfo info,
                                                                 StreamingContext context)
            : base(info, context)
        {
        }
    }
}
