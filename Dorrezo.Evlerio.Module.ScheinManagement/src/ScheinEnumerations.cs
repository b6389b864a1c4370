using System;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// Result of ScheinEditControl.CheckReadyToSave. Ok or one failure, or the hints
    /// MissingOptionalFieldValues/DefaultValuesRequested combined as flags.
    /// </summary>
    [Flags]
    public enum ScheinReadyToSave
    {
        Ok = 0,
        MissingOptionalFieldValues = 1,
        DefaultValuesRequested = 2,
        MissingMandatoryFieldValues = 4,
        SktFailure = 8,
        SktWarningKtabAgCombinationAlreadyExists = 16,
        SdkvFailure = 32
    }

    /// <summary>Which Scheine the Schein management list shows; sent to the server as its int value.</summary>
    public enum ScheinViewFilter
    {
        All = 0,
        Open = 1,
        Accounted = 2,
        PostPoned = 3,
        Deactivated = 4,
        Deleted = 5
    }
}
