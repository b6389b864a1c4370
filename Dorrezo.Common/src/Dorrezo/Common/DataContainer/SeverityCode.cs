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
    /// Severity of an error message. A smaller value is more severe: callers keep "Error and
    /// below" as errors and take the smallest value of a list as its accumulated severity.
    /// Undefined (None) means no severity. The upper-case names of the KVDT check (VALID,
    /// INFORMATION, WARNING, INVALID) and ERROR/Info are the same values under other names, so
    /// an accounting result checked as INVALID shows as Error.
    /// </summary>
    public enum ErrorSeverity
    {
        Undefined = 0,
        None = Undefined,
        Critical = 1,
        Severe = 2,
        EcSevere = 3,
        Hard = 4,
        Error = 5,
        ERROR = Error,
        INVALID = Error,
        MayCorrecte = 6,
        ClinicalRelevantWarning = 7,
        Warning = 8,
        WARNING = Warning,
        Note = 9,
        Hint = 10,
        Advice = 11,
        Information = 12,
        INFORMATION = Information,
        Info = Information,
        OK = 13,
        VALID = OK,
        Disabled = 14
    }
}
