namespace Dorrezo.Fxr.Extensibility.Scripting
{
    /// <summary>
    /// Represents an abstract factory for script domains.
    /// </summary>
    public interface IScriptDomainFactory
    {
        /// <summary>
        /// Builds a fresh script domain on each call rather than handing back a shared one.
        /// </summary>
        IScriptDomain BuildNewDomain();
    }
}
