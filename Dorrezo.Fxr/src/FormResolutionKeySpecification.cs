/*
 * Accepts a FormResolutionKey when it equals one of a fixed set of keys, using
 * FormResolutionKey.Equals, so matching ignores name casing but needs the exact date. The set
 * comes from one key or from an array.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Util;

namespace Dorrezo.Fxr
{
    public class FormResolutionKeySpecification : ISpecification<FormResolutionKey>, IEquatable<ISpecification<FormResolutionKey>>
    {
        #region fields

        private readonly IList<FormResolutionKey> _Keys = new List<FormResolutionKey>();

        #endregion fields

        #region construction
        
        public FormResolutionKeySpecification(FormResolutionKey key)
        {
            Guard.ArgumentNotNull(key, "key");

            _Keys.Add(key);
        }

        public FormResolutionKeySpecification(FormResolutionKey[] keys)
        {
            Guard.ArgumentNotNull(keys, "keys");

            // The caller's array becomes the key list without being copied, so later changes to
            // that array change what this specification accepts. An empty array makes
            // IsSatisfiedBy false for every candidate.
            _Keys = keys;
        }

        #endregion construction

        #region ISpecification<FormResolutionKey>

        /// <summary>
        /// This is a linear scan that stops at the first equal key.
        /// </summary>
        public bool IsSatisfiedBy(FormResolutionKey candidate)
        {
            foreach (FormResolutionKey key in _Keys)
            {
                if (key.Equals(candidate))
                    return true;
            }

            return false;
        }

        #endregion ISpecification<FormResolutionKey>

        #region IEquatable<ISpecification<FormResolutionKey>>
        
        /// <remarks>We need not be clever as this class will only exist as a singleton</remarks>
        public bool Equals (ISpecification<FormResolutionKey> other)
        {
            // The casts to object force reference comparison, so two specifications holding the
            // same keys are still unequal.
            return (object) this == (object) other;
        }

        #endregion IEquatable<ISpecification<FormResolutionKey>>
    }
}
