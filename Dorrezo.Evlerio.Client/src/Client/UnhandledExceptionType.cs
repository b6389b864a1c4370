/*
 * Classifies unhandled errors by cause, and is marked Serializable so its values can be
 * serialized.
 */
namespace Dorrezo.Evlerio.Client
{
    [System.Serializable]
    public enum UnhandledExceptionType
    {
        Timeout,
        NetworkError,
        ServerError,
        TimestampError,
        InvalidCredentials,
        VersionMismatch,
        Other
    }
}
