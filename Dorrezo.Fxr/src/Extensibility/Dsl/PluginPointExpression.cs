/*
 * Base for plugin point expressions: keeps the identifier passed in by the At factory methods and
 * builds component-level expressions for subclasses.
 */
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Util;

namespace Dorrezo.Fxr.Extensibility.Dsl {
    public abstract class PluginPointExpression {
        internal string Identifier { get; private set; }

        protected PluginPointExpression(string identifier) {
            Identifier = identifier;
            }

        protected static ComponentExpression<Args> CreatExpression<ComponentType, Args>(string hostId, string pluginPoint) where Args : PluginArgs {
            // The two specifications are joined with And, so OnButton("save") matches only a
            // component that is a Button and whose id is save.
            return new ComponentExpression<Args>() {Specification = new Dorrezo.Fxr.Util.ComponentTypeSpecification<ComponentType>().And(new ComponentIdSpecification(hostId)),
                PluginPointIdentifier = pluginPoint};
            }
        }
    }
