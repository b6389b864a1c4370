/*
 * Top DSL stage: actions return here, When starts a condition, and Execute applies the whole chain
 * to a form.
 */
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.Dsl
{
    public interface IFormExpression : IActionExpression<IFormExpression>, IEndExpression, IWhenExpression
    {
        void Execute(IForm form);
    }
}
