/*
 * Carries a script name and its argument array for one call.
 */
namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public interface ICallContext
    {
        string ScriptName { get; set; }
        object[] Arguments { get; set; }
    }
}
