/*
 * Yields the script method definitions it reads.
 */
using System.Collections.Generic;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public interface ICodeReader
    {
        IEnumerable<IScriptMethodDefinition> Read();
    }
}
