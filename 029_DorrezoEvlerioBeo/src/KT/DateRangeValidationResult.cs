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
        Dummy
    }
}
