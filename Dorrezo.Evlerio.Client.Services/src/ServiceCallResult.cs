namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Outcome of a service call that may involve a callback; zero means no outcome has been set
    /// yet.
    /// </summary>
    public enum ServiceCallResult
    {
        /// <summary>
        /// Default value, distinct from Canceled, so an unset result is never mistaken for a user
        /// cancel.
        /// </summary>
        None = 0,
        Canceled = 1,
        Succeded = 2,
        /// <summary>
        /// The call finished without needing a callback, so callers waiting on one should not block
        /// for it.
        /// </summary>
        NoCallbackRequired = 3,
        /// <summary>The record entry to show was not found.</summary>
        ShowRecordEntryFailed,
        /// <summary>The record entry was found but could not be shown in its context.</summary>
        ShowRecordEntryShowInContextFailed
    }
}
