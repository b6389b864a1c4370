#region File Header

using System;

#endregion

namespace Dorrezo.Communication.Sdk
{
    /// <summary>
    /// Exception class to signalize problems with the SDK configuration.
    /// </summary>
    [Serializable]
    public class DorrezoSdkConfigException : MiddlewareException
    {
        #region Constructor

        /// <summary>
        /// No inner-exception constructor is offered, so callers cannot attach an underlying cause.
        /// </summary>
        public DorrezoSdkConfigException()
            : base()
        { }
        public DorrezoSdkConfigException(string message)
            : base(message)
        { }
        #endregion

    }
}
