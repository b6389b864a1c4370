using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Raised for a Mutterpass document that does not exist. A distinct type lets callers handle it apart from the other
    /// Mutterpass errors (as the KinderUHeft exceptions do for the child booklet).
    /// </summary>
    [Serializable]
    public class MutterpassNotFoundException : Exception
    {
        public MutterpassNotFoundException()
        {
        }

        public MutterpassNotFoundException(string message) : base(message)
        {
        }

        public MutterpassNotFoundException(string message, Exception inner) : base(message, inner)
        {
        }

        protected MutterpassNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
