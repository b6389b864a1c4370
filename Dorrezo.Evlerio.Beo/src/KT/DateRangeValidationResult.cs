namespace Dorrezo.Evlerio.Beo.KT
{
    /// <summary>
    /// Unknown is the implicit value 0, so a result that was never set reads as Unknown rather than
    /// Valid.
    /// </summary>
    public enum DateRangeValidationResult
    {
        Unknown,
        Valid,
        NotYetValid,
        NotValid,
        NotExists,
        Merged,
        Private,
        DummyKT,
        /// <summary>The range ends within the checked period: still valid, about to be merged.</summary>
        Dissolving,
        /// <summary>The range has ended.</summary>
        Dissolved,
        /// <summary>No data for the checked value was transferred.</summary>
        NoTransfer,
        /// <summary>Known, but its data is not transferred to the EKK.</summary>
        NotTransferableToEKK,
        /// <summary>The value is not allowed at all.</summary>
        Illegal,
        /// <summary>Pseudo billing IK 0000000/000000000: the health insurer is unknown.</summary>
        AbrechnungsIkListedDateRangeUnbekannt,
        /// <summary>Pseudo billing IK 9999999: assigned to no health insurer.</summary>
        AbrechnungsIkListedDateRangeKeinerKassenZugeordnet
    }
}
