/*
 * Adds one plugin under one plugin point identifier to a component; the same plugin instance is
 * added to every component that InstallOn is called with.
 */
using Dorrezo.Fxr.Common;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Extensibility.Dsl {
    class PluginInstaller : IPluginInstaller {
        private readonly IPlugin _Plugin;
        private readonly string _Identifier;

        public PluginInstaller(IPlugin plugin, string identifier) {
            _Plugin = plugin;
            _Identifier = identifier;
            }
    
        public void InstallOn(Component candidate) {
            candidate.AddPlugin(_Identifier, _Plugin);
            }
        }
    }
