namespace Dorrezo.Fxr.Extensibility.Scripting
{
    /// <summary>
    /// Creates a script proxy from an object.
    /// </summary>
    public interface IScriptProxyFactory
    {
        /// <summary>
        /// Wraps an existing script instance so it can be used through the IScript contract.
        /// </summary>
        IScript CreateProxy(object scriptInstance);
    }
}
