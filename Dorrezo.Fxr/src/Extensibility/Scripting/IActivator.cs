/*
 * Creates an object instance from a loaded Assembly.
 */
using System.Reflection;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public interface IActivator
    {
        object CreateInstance(Assembly assembly);
    }
}
