namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes
{
    /// <summary>
    /// Undefined takes the implicit value 0, so a default-initialised field reads as Undefined.
    /// </summary>
    public enum PTVState
    {
        Undefined,
        Normal,
        Notfound,
        Special,
        // States 100's PTV import sets and checks: a test run, AMS-only entries, updated entries.
        TestRun,
        AMSOnly,
        Updated
    }
}
