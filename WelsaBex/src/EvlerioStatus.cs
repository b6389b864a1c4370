namespace WelsaBex
{
    /// <summary>
    /// Values follow declaration order, so default(EvlerioStatus) is EvlerioIsStarted, not
    /// StatusUnknown.
    /// </summary>
    public enum EvlerioStatus
    {
        EvlerioIsStarted,
        EvlerioIsStarting,
        EvlerioIsStopped,
        EvlerioIsStopping,
        EvlerioIsNotInstalled,
        StatusUnknown
    }
}
