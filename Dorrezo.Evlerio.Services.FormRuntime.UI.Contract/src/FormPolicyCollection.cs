/*
 * Groups policies and acts as one policy itself: Get picks out those whose IsIntervening accepts
 * an expression, and Intervene runs each picked policy in the order it was added. Because the
 * collection implements IFormPolicy, one collection can be nested inside another.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    using System.Collections;
    using System.Collections.Generic;

    using Dorrezo.Common;

    public class FormPolicyCollection : IFormPolicy, IEnumerable<IFormPolicy>
    {
        private readonly IList<IFormPolicy> _Policies = new List<IFormPolicy>();

        public void Add(IFormPolicy policy)
        {
            Guard.ArgumentNotNull(policy, "policy");
            // Duplicates are dropped by the list's equality check, so adding the same policy twice
            // leaves one entry that runs once.
            if (!this.Contains(policy))
            {
                this._Policies.Add(policy);
            }
        }

        public FormPolicyCollection Get(IFormExpression expression)
        {
            Guard.ArgumentNotNull(expression, "expression");
            var set = new FormPolicyCollection();
            foreach (var policy in _Policies)
            {
                var isIntervening = policy.IsIntervening(expression);
                if (isIntervening)
                {
                    set.Add(policy);
                }
            }
            return set;
        }

        public int Count
        {
            get { return _Policies.Count; }
        }

        public bool Contains(IFormPolicy policy)
        {
            Guard.ArgumentNotNull(policy, "policy");
            return _Policies.Contains(policy);
        }

        public bool IsIntervening(IFormExpression expression)
        {
            Guard.ArgumentNotNull(expression, "expression");
            // Builds the whole filtered set just to count it.
            return Get(expression).Count > 0;
        }

        public void Intervene(IFormExpression expression)
        {
            Guard.ArgumentNotNull(expression, "expression");
            // The filter runs twice, once here through IsIntervening and once in Get, so each
            // policy's IsIntervening is asked twice per call.
            var isIntervening = IsIntervening(expression);
            if (isIntervening)
            {
                var policies = Get(expression);
                foreach (var p in policies)
                {
                    // Goes through the IFormPolicy interface, so a FormPolicy<T> still skips
                    // expressions not of type T.
                    p.Intervene(expression);
                }
            }
        }

        public IEnumerator<IFormPolicy> GetEnumerator()
        {
            return _Policies.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
