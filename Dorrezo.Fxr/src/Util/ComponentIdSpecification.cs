/*
 * Matches a component whose Id equals one given id. Equality between two specifications is
 * reference identity.
 */
using System;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Util
{
    /// <summary>
    /// Isolates finding a specific element by it's ID.
    /// </summary>
    [Serializable]
    internal class ComponentIdSpecification : ISpecification<Component>, IEquatable<ISpecification<Component>>
    {
        #region fields

        private readonly string _Id;

        #endregion fields

        public ComponentIdSpecification(string id)
        {
            // The id is not guarded: a null id matches components whose Id is null.
            _Id = id;
        }

        #region ISpecification<Component>

        public bool IsSatisfiedBy(Component candidate)
        {
            // The static string.Equals is an ordinal comparison that is case-sensitive, so "Name"
            // does not match "name".
            return string.Equals(candidate.Id, _Id);
        }

        #endregion ISpecification<Component>

        #region IEquatable<ISpecification<Component>>

        public bool Equals(ISpecification<Component> other)
        {
            // Two instances built with the same id are still unequal, because only the very same
            // instance counts.
            return other.IsNotNull() && this == other;
        }

        #endregion IEquatable<ISpecification<Component>>
    }
}
