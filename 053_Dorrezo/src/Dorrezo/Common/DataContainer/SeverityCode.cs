namespace Dorrezo.Common.DataContainer
{
    /// <summary>
    /// Severity of a validation result.
    /// </summary>
    public enum SeverityCode
    {
        Undefined,
        Info,
        Warning,
        Error
    }

    /// <summary>
    /// Severity of an error message.
    /// </summary>
    public enum ErrorSeverity
    {
        Undefined
    }
}
