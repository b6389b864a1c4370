using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Raised for deleting a Mutterpass document. A distinct type lets callers handle it apart from the other
    /// Mutterpass errors (as the KinderUHeft exceptions do for the child booklet).
    /// </summary>
    [Serializable]
    public class MutterpassDeletionException : Exception
    {
        public MutterpassDeletionException()
        {
        }

        public MutterpassDeletionException(string message) : base(message)
        {
        }

        public MutterpassDeletionException(string message, Exception inner) : base(message, inner)
        {
        }

        protected MutterpassDeletionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
