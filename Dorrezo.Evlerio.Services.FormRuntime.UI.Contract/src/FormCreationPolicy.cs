/*
 * Base for policies that act on form creation expressions: Intervene rejects a null expression and
 * then hands it to OnIntervene, which does nothing unless a subclass overrides it, while matching
 * by form key comes from FormPolicy.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    using Dorrezo.Common;
    using Dorrezo.Fxr;

    public abstract class FormCreationPolicy : FormPolicy<IFormCreationExpression>
    {
        protected FormCreationPolicy(FormResolutionKey key)
            : base(key)
        {
        }

        protected FormCreationPolicy(FormResolutionKey[] keys)
            : base(keys)
        {
        }

        public override void Intervene(IFormCreationExpression expression)
        {
            Guard.ArgumentNotNull(expression, "expression");
            this.OnIntervene(expression);
        }

        protected virtual void OnIntervene(IFormCreationExpression expression)
        {
        }
    }
}
