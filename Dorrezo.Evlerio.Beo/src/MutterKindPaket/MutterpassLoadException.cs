using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Raised for loading a Mutterpass document. A distinct type lets callers handle it apart from the other
    /// Mutterpass errors (as the KinderUHeft exceptions do for the child booklet).
    /// </summary>
    [Serializable]
    public class MutterpassLoadException : Exception
    {
        public MutterpassLoadException()
        {
        }

        public MutterpassLoadException(string message) : base(message)
        {
        }

        public MutterpassLoadException(string message, Exception inner) : base(message, inner)
        {
        }

        protected MutterpassLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
