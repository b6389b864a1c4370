using System;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
    /// <summary>
    /// This object holds the current invocation context the script should be executed in.
    /// </summary>
    [Serializable()]
    public class CallContext : ICallContext
    {
        /// <summary>
        /// Plain data holder. Nothing here checks that ScriptName names a method or that Arguments
        /// fit it.
        /// </summary>
        public string ScriptName
        {
            get; set;
        }

        public object[] Arguments
        {
            get;
            set;
        }
    }
}
