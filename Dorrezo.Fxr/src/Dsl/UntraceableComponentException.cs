namespace Dorrezo.Fxr.Dsl {

    /// <summary>
    /// The exception that is thrown when a component cannot be traced.
    /// </summary>
    [System.Serializable]
    public class UntraceableComponentException : System.Exception {
        /// <summary>
        /// Only a message constructor exists, so the usual serialization constructor is not
        /// provided.
        /// </summary>
        public UntraceableComponentException(string message)
            : base(message) {
        }
    }
}
