using System;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
    /// <summary>
    /// Thrown when the invocation of a script failed
    /// </summary>
    [Serializable()]
    public class ScriptInvocationException : Exception
    {
        /// <summary>
        /// Keeps the underlying failure as inner, so its type and stack trace remain available to
        /// callers.
        /// </summary>
        public ScriptInvocationException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
