/*
 * Serializable exception type adding nothing to Exception, so a catch clause can single out this
 * failure kind; the inner constructor keeps the original cause.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    [Serializable]
    public class KinderUHeftLoadException : Exception
    {
        // Constructors

        public KinderUHeftLoadException()
        {
        }

        public KinderUHeftLoadException(string message) : base(message)
        {
        }

        public KinderUHeftLoadException(string message,
                                                             Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Restores the exception from SerializationInfo during deserialization, matching the
        /// [Serializable] attribute.
        /// </summary>
        protected KinderUHeftLoadException(SerializationInfo info,
                                                                StreamingContext context)
            : base(info, context)
        {
        }
    }
}
