using System;

namespace Dorrezo.Evlerio.Services.Medication.Common
{
    /// <summary>
    /// Serializable like ServiceRequest. The parameterless constructor satisfies the new()
    /// constraint that the invoker relies on.
    /// </summary>
    [Serializable()]
    public abstract class ServiceResponse
    {
        #region Constructors

        public ServiceResponse()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>Property getting or setting the state of response as result of service
        /// method invocation
        /// </summary>
        public ResponseState State { get; set; }

        /// <summary>
        /// ErrorMessage stays null on success. It is set only by the invoker's failure branches.
        /// </summary>
        public string ErrorMessage { get; set; }

        #endregion Properties
    }

    public enum ResponseState
    {
        /// <summary>
        /// None is the default of a new response, before the invoker assigns a state.
        /// </summary>
        None = 0,
        Succeeded,
        InvalidArguments,
        UnhandledException
    }
}
