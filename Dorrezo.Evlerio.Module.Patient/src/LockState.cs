namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// The lock state the CAVE panel shows: open or locked, each with or without sensitive
    /// entries.
    /// </summary>
    internal enum LockState
    {
        OpenFree,
        OpenSensitive,
        LockedFree,
        LockedSensitive
    }
}
