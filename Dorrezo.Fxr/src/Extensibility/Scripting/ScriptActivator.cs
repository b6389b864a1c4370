/*
 * Instantiates the type named GeneratedScript from a compiled assembly through its default
 * constructor. Assembly.CreateInstance returns null when no such type exists.
 */
using System.Reflection;


namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public class ScriptActivator : IActivator
    {
        public object CreateInstance(Assembly assembly)
        {
            return assembly.CreateInstance(ScriptingResources.GeneratedScriptName);
        }
    }
}
