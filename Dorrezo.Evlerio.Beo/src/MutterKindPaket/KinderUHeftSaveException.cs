/*
 * Serializable exception type that forwards everything to Exception; catching it by type separates
 * this failure kind from other errors, with any cause kept as InnerException.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    [Serializable]
    public class KinderUHeftSaveException : Exception
    {
        // Constructors

        public KinderUHeftSaveException()
        {
        }

        public KinderUHeftSaveException(string message) : base(message)
        {
        }

        public KinderUHeftSaveException(string message,
                                                              Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor so a serialized instance can be turned back into this type.
        /// </summary>
        protected KinderUHeftSaveException(SerializationInfo info,
                                                                StreamingContext context)
            : base(info, context)
        {
        }
    }
}
