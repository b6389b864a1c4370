/*
 * A disposable unit of plugin code, run with PluginArgs through Execute.
 */
using System;

namespace Dorrezo.Fxr.Extensibility
{
    public interface IPlugin : IDisposable
    {
        void Execute(PluginArgs arguments);
    }
}
