/*
 * One step of a fluent command binding. Each call returns the expression, so the control key, the
 * handler and the enabled or visible state can be chained.
 */
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Client.Services
{
    public interface ICommandBindingExpression
    {
        ICommandBindingExpression ToUIElement(string keyOfUIControl);

        ICommandBindingExpression WithHandler(CommandEventHandler handler);

        ICommandBindingExpression EnabledWhen(bool condition);

        ICommandBindingExpression VisibleWhen(bool condition);

        ICommandBindingExpression SetEnabled();

        ICommandBindingExpression SetVisible();
    }
}
