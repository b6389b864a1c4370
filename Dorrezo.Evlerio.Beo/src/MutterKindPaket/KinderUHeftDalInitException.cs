/*
 * Serializable exception type that adds no members to Exception and exists so callers can catch
 * this failure kind by its type; message and inner exception go straight to the base class.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    [Serializable]
    public class KinderUHeftDalInitException : Exception
    {
        // Constructors

        public KinderUHeftDalInitException()
        {
        }

        public KinderUHeftDalInitException(string message) : base(message)
        {
        }

        public KinderUHeftDalInitException(string message,
                                                                    Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor, needed with [Serializable] so the exception can be rebuilt
        /// from its SerializationInfo.
        /// </summary>
        protected KinderUHeftDalInitException(SerializationInfo info,
                                                                   StreamingContext context)
            : base(info, context)
        {
        }
    }
}
