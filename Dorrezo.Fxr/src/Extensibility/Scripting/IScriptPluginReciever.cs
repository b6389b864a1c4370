namespace Dorrezo.Fxr.Extensibility.Scripting
{
    /// <summary>
    /// Determines who is going to be the recievier of a plugin.
    /// </summary>
    public interface IScriptPluginReciever
    {
        /// <summary>
        /// Name of the methodreciever.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Event to invoke the method on.
        /// </summary>
        string Event { get; }
    }
}
