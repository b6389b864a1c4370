/*
 * Base for policies that act on form load expressions: Intervene rejects a null expression and
 * then hands it to OnIntervene, which does nothing unless a subclass overrides it, while key
 * matching comes from FormPolicy.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    using Dorrezo.Common;
    using Dorrezo.Fxr;

    public abstract class FormLoadPolicy : FormPolicy<IFormLoadExpression>
    {
        protected FormLoadPolicy(FormResolutionKey key)
            : base(key)
        {
        }

        protected FormLoadPolicy(FormResolutionKey[] keys)
            : base(keys)
        {
        }

        public override void Intervene(IFormLoadExpression expression)
        {
            Guard.ArgumentNotNull(expression, "expression");
            this.OnIntervene(expression);
        }

        protected virtual void OnIntervene(IFormLoadExpression expression)
        {
        }
    }
}
