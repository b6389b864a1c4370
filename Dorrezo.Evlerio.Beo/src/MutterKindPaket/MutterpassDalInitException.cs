using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Raised for setting up the Mutterpass data access. A distinct type lets callers handle it apart from the other
    /// Mutterpass errors (as the KinderUHeft exceptions do for the child booklet).
    /// </summary>
    [Serializable]
    public class MutterpassDalInitException : Exception
    {
        public MutterpassDalInitException()
        {
        }

        public MutterpassDalInitException(string message) : base(message)
        {
        }

        public MutterpassDalInitException(string message, Exception inner) : base(message, inner)
        {
        }

        protected MutterpassDalInitException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
