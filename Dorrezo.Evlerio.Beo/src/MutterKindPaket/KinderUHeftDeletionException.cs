/*
 * Serializable exception type with the four standard constructors and nothing else, letting
 * callers tell this failure kind apart from others by catching its type.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    [Serializable]
    public class KinderUHeftDeletionException : Exception
    {
        // Constructors

        public KinderUHeftDeletionException()
        {
        }

        public KinderUHeftDeletionException(string message) : base(message)
        {
        }

        public KinderUHeftDeletionException(string message,
                                                                     Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Rebuilds the exception from SerializationInfo, as [Serializable] exception types require
        /// for round trips.
        /// </summary>
        protected KinderUHeftDeletionException(SerializationInfo info,
                                                                    StreamingContext context)
            : base(info, context)
        {
        }
    }
}
