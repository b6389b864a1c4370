/*
 * Wraps a script in a ScriptDomainDecorator so that disposing the script also unloads the given
 * domain.
 */
namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public static class ScriptExtensions
    {
        public static IScript DecorateWith(this IScript script, IScriptDomain domain)
        {
            return new ScriptDomainDecorator(script, domain);
        }
    }
   
}
