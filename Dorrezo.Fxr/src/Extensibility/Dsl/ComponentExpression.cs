/*
 * Carries the plugin point identifier and component specification that CreatExpression sets, and
 * turns a lambda into an installer that adds a LamdaPlugin under that identifier to matching
 * components.
 */
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Elements; 
using Dorrezo.Fxr.Foundation;
namespace Dorrezo.Fxr.Extensibility.Dsl {
    public class ComponentExpression<Args> where Args : PluginArgs {
        internal string PluginPointIdentifier { get; set; }

        internal ISpecification<Component> Specification { get; set; }

        public IPluginContextInstaller Plugin(System.Action<Args> plugin) {
            return new PluginContextInstaller(Specification, new PluginInstaller(new LamdaPlugin<Args>(plugin), PluginPointIdentifier));
            }
        }
    }
