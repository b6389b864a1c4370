/*
 * Ties a policy to one or more form resolution keys and to one expression type T. IsIntervening
 * asks the key specification whether the expression's key matches; the untyped
 * IFormPolicy.Intervene then checks that the expression's runtime type is assignable to T and only
 * then calls the typed Intervene, so an expression of another type is ignored without error.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    using Dorrezo.Common;
    using Dorrezo.Fxr;

    public abstract class FormPolicy<T> : IFormPolicy
    {
        /// <summary>
        /// Built once in the constructor from the given key or keys and never replaced.
        /// </summary>
        private readonly FormResolutionKeySpecification _Specification;

        protected FormPolicy(FormResolutionKey key)
        {
            Guard.ArgumentNotNull(key, "key");
            _Specification = new FormResolutionKeySpecification(key);
        }

        protected FormPolicy(FormResolutionKey[] keys)
        {
            Guard.ArgumentNotNull(keys, "keys");
            _Specification = new FormResolutionKeySpecification(keys);
        }

        public bool IsIntervening(IFormExpression expression)
        {
            Guard.ArgumentNotNull(expression, "expression");
            return _Specification.IsSatisfiedBy(expression.Key);
        }

        void IFormPolicy.Intervene(IFormExpression expression)
        {
            Guard.ArgumentNotNull(expression, "instance");
            var isTypeCorrect = ExpressionMatchType(expression);
            if (isTypeCorrect)
            {
                Intervene((T) expression);
            }
        }

        public abstract void Intervene(T expression);

        private static bool ExpressionMatchType(IFormExpression expression)
        {
            return typeof(T).IsAssignableFrom(expression.GetType());
        }
    }
}
