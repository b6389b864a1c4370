using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// Raised for importing a Mutterpass document (CDA). A distinct type lets callers handle it apart from the other
    /// Mutterpass errors (as the KinderUHeft exceptions do for the child booklet).
    /// </summary>
    [Serializable]
    public class MutterpassImportException : Exception
    {
        public MutterpassImportException()
        {
        }

        public MutterpassImportException(string message) : base(message)
        {
        }

        public MutterpassImportException(string message, Exception inner) : base(message, inner)
        {
        }

        protected MutterpassImportException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
