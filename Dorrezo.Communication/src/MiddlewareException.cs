#region File Header

using System;
using System.Runtime.Serialization;

#endregion

namespace Dorrezo.Communication
{
    /// <summary>
    /// Exception class to signalize problems with the platform.
    /// These exceptions are not caused by the application itself but are indication
    /// specific platform problems.
    /// </summary>
    [Serializable]
    public class MiddlewareException : PlatformException
    {
        #region Constructor

        /// <summary>
        /// Standard exception constructors passing straight to PlatformException, so callers can
        /// catch either type.
        /// </summary>
        public MiddlewareException()
            : base()
        { }
        public MiddlewareException(string message)
            : base(message)
        { }
        public MiddlewareException(string message, Exception innerException)
            : base(message, innerException)
        { }
        /// <summary>
        /// Needed for [Serializable] so the exception can be rebuilt across serialization
        /// boundaries.
        /// </summary>
        protected MiddlewareException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
        #endregion

    }
}
