namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Outcome of a DiMus operation.
    /// </summary>
    public enum DiMusOperationOutcome
    {
        /// <summary>Operation succeeded.</summary>
        OK,

        /// <summary>Operation failed.</summary>
        Error,

        /// <summary>Operation succeeded with warnings.</summary>
        Warning
    }
}
