/*
 * Matches a component whose Id is one of a set of ids given at construction. Equality between two
 * specifications is reference identity.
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
    internal class ComponentIdsSpecification : ISpecification<Component>, IEquatable<ISpecification<Component>>
    {
        #region fields

        private readonly string[] _Ids;

        #endregion fields

        /// <summary>
        /// With params, callers can list ids inline, for example new ComponentIdsSpecification("a",
        /// "b"). The array is kept as passed.
        /// </summary>
        public ComponentIdsSpecification(params string[] ids)
        {
            _Ids = ids;
        }

        #region ISpecification<Component>

        public bool IsSatisfiedBy(Component candidate)
        {
            // A candidate is satisfied when its Id appears among the stored ids.
            return _Ids.Contains(candidate.Id);
        }

        #endregion ISpecification<Component>

        #region IEquatable<ISpecification<Component>>

        public bool Equals(ISpecification<Component> other)
        {
            // Instances holding the same ids are unequal unless they are the very same object.
            return other.IsNotNull() && this == other;
        }

        #endregion IEquatable<ISpecification<Component>>
    }
}
