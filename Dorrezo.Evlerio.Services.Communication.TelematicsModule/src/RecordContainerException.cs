using System;
using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule
{
    /// <summary>
    /// Thrown when a record container comes back from the service with errors (Storage); carries
    /// the container's error, whose message ExceptionDialog shows as the detail.
    /// </summary>
    [Serializable]
    internal class RecordContainerException : Exception
    {
        public RecordContainerException(ErrorContainer errorContainer)
            : base(errorContainer == null ? null : errorContainer.Message)
        {
            ErrorContainer = errorContainer;
        }

        public ErrorContainer ErrorContainer { get; private set; }
    }
}
