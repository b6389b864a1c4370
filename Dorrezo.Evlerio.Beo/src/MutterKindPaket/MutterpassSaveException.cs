using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Raised for saving a Mutterpass document. A distinct type lets callers handle it apart from the other
    /// Mutterpass errors (as the KinderUHeft exceptions do for the child booklet).
    /// </summary>
    [Serializable]
    public class MutterpassSaveException : Exception
    {
        public MutterpassSaveException()
        {
        }

        public MutterpassSaveException(string message) : base(message)
        {
        }

        public MutterpassSaveException(string message, Exception inner) : base(message, inner)
        {
        }

        protected MutterpassSaveException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
