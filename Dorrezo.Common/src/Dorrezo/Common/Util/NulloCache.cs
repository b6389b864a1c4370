using System;

namespace Dorrezo.Common.Util
{
    /// <summary>
    /// An <see cref="ICallCache"/> implementation that does nothing at all.
    /// </summary>
    public class NulloCache : ICallCache
    {
        #region IDisposable Members

        /// <summary>
        /// Implements the <see cref="IDisposable"/> interface.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region ICallCache Members

        /// <summary>
        /// Retrieves an item with a given key from the cache.
        /// </summary>
        /// <typeparam name="TResult">The type of the retrieved item.</typeparam>
        /// <param name="key">An <see cref="ICacheKey"/> instance. This must not be <see langword="null"/>.</param>
        /// <returns>The item with the specified key, if present, or <see langword="null"/> if none is present.</returns>
        public TResult Retrieve<TResult>(ICacheKey key)
        {
            // Every lookup misses, so callers always compute the value themselves.
            return default(TResult);
        }

        /// <summary>
        /// Adds or updates a cache entry.
        /// </summary>
        /// <param name="key">An <see cref="ICacheKey"/> instance. This must not be <see langword="null"/>.</param>
        /// <param name="result">The object to cache.</param>
        /// <remarks>The object passed as <paramref name="result"/> gets serialized in order to persist the cache.
        /// Therefore it must be serializable.</remarks>
        public void Store(ICacheKey key, object result)
        {
        }

        /// <summary>
        /// Removes an entry of the cache.
        /// </summary>
        /// <param name="key">An <see cref="ICacheKey"/> instance. This must not be <see langword="null"/>.</param>
        public void Remove(ICacheKey key)
        {
        }

        /// <summary>
        /// Clears the whole cache.
        /// </summary>
        public void Clear()
        {
        }
        #endregion
    }
}
