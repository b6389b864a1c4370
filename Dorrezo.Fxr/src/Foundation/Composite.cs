using System.Collections;
using System.Collections.Generic;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Represents a base class for components that require child functionality. This class extends <c>T:Component</c>.
    /// </summary>
    public abstract class Composite : Component, IComposite<Component>
    {
        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="id">an identifier for this composite</param>
        protected Composite(string id)
            : base(id)
        { }

        /// <summary>
        /// Returns an enumerator that iterates through the composite.
        /// </summary>
        /// <returns>An <c>T:IEnumerator</c> that can be used to iterate through the composite.</returns>
        public abstract IEnumerator<Component> GetEnumerator();

        /// <summary>
        /// The non-generic enumerator forwards to the abstract generic one so subclasses implement
        /// only one.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
