/*
 * Turns script method definitions into one formatted code string.
 */
using System.Collections.Generic;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
    public interface ICodeFormatter
    {
        string Format(IEnumerable<IScriptMethodDefinition> infos);
    }
}
