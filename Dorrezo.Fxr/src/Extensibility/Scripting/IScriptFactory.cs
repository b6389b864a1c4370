namespace Dorrezo.Fxr.Extensibility.Scripting
{
    /// <summary>
    /// Represents a factory to easily create a script object.
    /// </summary>
    public interface IScriptFactory
    {
        /// <summary>
        /// Creates a script object tied to the given call context.
        /// </summary>
        IScript CreateScript(ICallContext callContext);
    }
}
