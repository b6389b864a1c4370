using System;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Dsl
{
    /// <summary>
    /// Action to be executed
    /// </summary>
    [Serializable]
    public abstract class ComponentAction : IComponentAction
    {
        private ISpecification<Component> _Specification;
        private Action<Component> _ActionCode;

        public Action<Component> ActionCode
        {
            get
            {
                return _ActionCode;
            }
            set
            {
                _ActionCode = value;
            }
        }

        /// <summary>
        /// specification
        /// </summary>
        public ISpecification<Component> Specification
        {
            get
            {
                return _Specification;
            }
            set
            {
                _Specification = value;
            }
        }

        /// <summary>
        /// Is satisfied by given component
        /// </summary>
        /// <param name="candidate">object to evaluate</param>
        /// <returns>true if specification satisfied by the candidate object</returns>
        public bool IsSatisfiedBy(Component candidate)
        {
            // A null specification means no component satisfies it, so the action never runs until
            // a specification is set.
            return _Specification.IsNotNull() && _Specification.IsSatisfiedBy(candidate);
        }

        /// <summary>
        /// Executes action testing specification against component
        /// </summary>
        /// <param name="instance">component to test</param>
        public void Execute(Component instance)
        {
            // ActionCode is not checked for null; a specification that is satisfied while no
            // action is set throws when it is invoked.
            if(IsSatisfiedBy(instance))
            {
                _ActionCode(instance);
            }
        }
    }
}
