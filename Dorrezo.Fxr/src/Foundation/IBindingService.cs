using System.Collections.Generic;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Marks a component that can have any number of bindings applied.
    /// </summary>
    public interface IBindingService
    {
        /// <summary>
        /// Gets the bindings.
        /// </summary>
        /// <value>The bindings.</value>
        IEnumerable<IBinding> Bindings { get; }

        /// <summary>
        /// Binds all bindable members of an instance in a context.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <param name="context">The context.</param>
        /// <returns>True if all required bindings were applied</returns>
        bool Bind(IBindable instance, BindingContext context);

        /// <summary>
        /// Adds the specified binding.
        /// </summary>
        /// <param name="binding">The binding.</param>
        void Add(IBinding binding);

        /// <summary>
        /// Removes the specified binding.
        /// </summary>
        /// <param name="binding">The binding.</param>
        void Remove(IBinding binding);

        /// <summary>
        /// Removes bindings of the specified type.
        /// </summary>
        /// <typeparam name="T">The type to remove.</typeparam>
        void Remove<T>() where T : IBinding;

        /// <summary>
        /// Determines whether the specified binding is contained.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <returns>
        /// 	<c>true</c> if the specified binding is contained; otherwise, <c>false</c>.
        /// </returns>
        bool Contains(IBinding binding);

        /// <summary>
        /// Determines whether bindings of the specified type are contained.
        /// </summary>
        /// <typeparam name="T">The type to check for</typeparam>
        /// <returns>
        /// 	<c>true</c> if the specified binding is contained; otherwise, <c>false</c>.
        /// </returns>
        bool Contains<T>() where T : IBinding;

        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <value>The count.</value>
        int Count { get; }

        /// <summary>
        /// Releases every binding held here from the given bindable, undoing the effect of Bind.
        /// The Bind method above reports true only when all required bindings were applied.
        /// Remove&lt;T&gt; and Contains&lt;T&gt; act on every binding of a given type, not on a
        /// single instance.
        /// </summary>
        void Release(IBindable bindable);
    }
}
