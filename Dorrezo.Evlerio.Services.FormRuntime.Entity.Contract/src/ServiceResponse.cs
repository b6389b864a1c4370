namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Base of the form service responses: whether the call succeeded and, when it did not, the
    /// server's message and error code (read by the agents, which turn a failure into a
    /// FormsBackendException).
    /// </summary>
    [System.Serializable()]
    public abstract class ServiceResponse
    {
        public bool Succesful;

        public string ErrorMessage;

        public long ErrorCode;

    }
}
