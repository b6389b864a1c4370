/*
 * Expression for the mouse-click plugin point; buttons are the only hosts offered, and OnButton
 * narrows the target to the Button with the given id, handing plugins MouseArgs.
 */
using Dorrezo.Fxr.Elements;

using MouseArgs = Dorrezo.Fxr.Elements.MouseArgs;
using PluginArgs = Dorrezo.Fxr.Extensibility.PluginArgs;

namespace Dorrezo.Fxr.Extensibility.Dsl {
    public class MouseClickPluginPointExpression : PluginPointExpression {
        public MouseClickPluginPointExpression(string identifier) : base(identifier) {
            }

        public ComponentExpression<MouseArgs> OnButton(string id) {
            return CreatExpression<Button, Elements.MouseArgs>(id, Identifier);
            }
        }
    }
