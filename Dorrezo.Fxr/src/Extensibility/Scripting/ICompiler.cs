/*
 * Compiles source code text into an Assembly.
 */
using System.Reflection;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public interface ICompiler
    {
        Assembly Compile(string code);
    }
}
