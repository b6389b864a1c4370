/*
 * A plugin that also holds plugins: it can be enumerated, added to and matched by name.
 */
using System.Collections.Generic;

namespace Dorrezo.Fxr.Extensibility
{
    public interface IPluginPoint : IPlugin, IEnumerable<IPlugin>
    {
        bool IsIdentifiedBy(string name);
        void Add(IPlugin plugin);
    }
}
