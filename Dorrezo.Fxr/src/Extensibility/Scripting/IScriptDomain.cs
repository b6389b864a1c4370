/*
 * Compiles a class definition to an IScript and can be unloaded with Unload.
 */
namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public interface IScriptDomain
    {
        IScript CompileToInstance(string classDefinition);
        void Unload();
    }
}
