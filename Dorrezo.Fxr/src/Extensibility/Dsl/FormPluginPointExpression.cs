/*
 * Form-level plugin point expression: Plugin needs no element choice and targets the component
 * whose id is Constants.FormRuntimeId, wrapping the lambda in a LamdaPlugin installed under this
 * expression's identifier.
 */
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Util;

namespace Dorrezo.Fxr.Extensibility.Dsl {
    public class FormPluginPointExpression<Args> : PluginPointExpression where Args : FormEventArgs {
        public FormPluginPointExpression(string identifier)
            : base(identifier) {
            }

        public IPluginContextInstaller Plugin(System.Action<Args> plugin) {
            return new PluginContextInstaller(new ComponentIdSpecification(Constants.FormRuntimeId), new PluginInstaller(new LamdaPlugin<Args>(plugin), Identifier));
            }

        }
    }
