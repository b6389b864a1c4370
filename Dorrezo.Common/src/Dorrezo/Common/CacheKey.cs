/*
 * Base class for cache keys. Both Equals overloads and GetHashCode forward to abstract core
 * methods, so subclasses define key identity in one place for dictionary lookups.
 */
using System;
using Dorrezo.Common.Util;

namespace Dorrezo.Common
{
	 public abstract class CacheKey : ICacheKey, IEquatable<ICacheKey>
	 {
        #region private methods 
        protected abstract int GetHashCodeCore();

        protected abstract bool EqualsCore(ICacheKey other);

	 	 #endregion
	 	 #region Public methods
        /// <summary>
        /// The argument is passed through unchanged, so EqualsCore receives null when null is
        /// passed.
        /// </summary>
        public bool Equals(ICacheKey other)
        {
            return EqualsCore(other);
        }

        public override bool Equals(object obj)
        {
            // Objects that are not cache keys, and null, compare unequal without calling
            // EqualsCore.
            ICacheKey cacheKey = obj as ICacheKey;
            if (cacheKey == null)
            {
                return false;
            }

            return EqualsCore(cacheKey);
        }

        public override int GetHashCode()
        {
            return GetHashCodeCore();
        }
	 	 #endregion
	 }
}
