using System;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Util
{
    /// <summary>
    /// Provides a processing specification that accepts objects based on the 
    /// type supplied to the generic type class.
    /// </summary>
    /// <typeparam name="ComponentType">The type of object to be accepted.</typeparam>
    [Serializable]
    public class ComponentTypeSpecification<ComponentType> : ISpecification<Component>, IEquatable<ISpecification<Component>>
    {
        /// <summary>
        /// Determines if the candidate element is a type of ComponentType.
        /// </summary>
        /// <param name="candidate">The component candidate to evaluate.</param>
        /// <returns>True is the component can be cast to type ComponentType.</returns>
        public bool IsSatisfiedBy(Component candidate)
        {
            // Derived types and implemented interfaces also match. A null candidate never matches.
            return candidate is ComponentType;
        }

        /// <summary>
        /// Specifies equal significance of another specification with this one.
        /// </summary>
        /// <param name="other">The object to compare with this instance.</param>
        /// <returns>True if the supplied other specification match.</returns>
        /// <remarks>This prooves to be a not meaningful concept in most scenarios.</remarks>
        public bool Equals(ISpecification<Component> other)
        {
            // Two specifications are equal only when they are the same instance, even when both
            // test the same type.
            return other.IsNotNull() && this == other;
        }
    }
}
