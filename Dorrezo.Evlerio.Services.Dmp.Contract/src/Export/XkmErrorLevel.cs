/*
 * Codes 0 to 11 each name one processing outcome, and OK is 0. NotSet (255) marks that no result
 * has arrived yet. Any other number still casts to this enum but has no name.
 */
namespace Dorrezo.Evlerio.Services.Dmp.Contract.Export
{
    public enum XkmErrorLevel
    {
        OK = 0,

        UnableToProcessFile = 1,

        NoFileProcessed = 2,

        ConfigurationError = 3,

        InternalError = 4,

        ProcessingAborted = 5,

        KeyProblem = 6,

        DiskOrHardwareProblem = 7,

        UnknownStatus = 8,

        NoSubsequentPackageFound = 9,

        LoggingProblem = 10,

        CheckSumError = 11,

        /// <summary>
        /// the value hasn't been set
        /// </summary>
        NotSet = 255
    }
}
