using System;
using System.Collections;
using System.Collections.Generic;
using Dorrezo.Common.Collections;
using Dorrezo.Common.Util;

namespace Dorrezo.Common.Util
{
    /// <summary>
    /// Decorator class for <see cref="ICacheDataSource"/> classes that persist the cache when a milestone is reached.
    /// </summary>
    public class PersistentCacheDataSource : ICacheDataSource 
    {
        readonly ICacheDataSource _CacheDataSource;
        readonly ICachePersister _Persister;

        /// <summary>
        /// Constructs an instance of the <see cref="PersistentCacheDataSource"/> class.
        /// </summary>
        /// <param name="cachePersister">An <see cref="ICachePersister"/> providing an initial <see cref="ICacheDataSource"/>. 
        /// This must not be <see langword="null"/>.</param>
        public PersistentCacheDataSource(ICachePersister cachePersister)
        {
            // The data is loaded once, at construction; a null persister throws here.
            _CacheDataSource = cachePersister.Load();
            _Persister = cachePersister;
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>An <see cref="IEnumerator"/> or an <see cref="IEnumerator{T}"/>.</returns>
        public IEnumerator<KeyValuePair<ICacheKey, Bucket>> GetEnumerator()
        {
            return _CacheDataSource.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>An <see cref="IEnumerator"/> or an <see cref="IEnumerator{T}"/>.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Determines whether the <see cref="IDictionary&lt;ICacheKey, Bucket&gt;"/> contains an element with the specified key.
        /// </summary>
        /// <param name="key">The key to locate in the <see cref="IDictionary&lt;ICacheKey, Bucket&gt;"/>.</param>
        /// <returns><see langword="true"/> if the <see cref="IDictionary&lt;ICacheKey, Bucket&gt;"/> contains an element with the key; 
        /// otherwise, <see langword="false"/>.</returns>
        public bool ContainsKey(ICacheKey key)
        {
            return _CacheDataSource.ContainsKey(key);
        }

        /// <summary>
        /// Gets the element with the specified key. 
        /// </summary>
        /// <param name="key">A <see cref="ICacheKey"/> instance.</param>
        /// <returns>A <see cref="Bucket"/> instance, may be <see langword="null"/>.</returns>
        public Bucket this[ICacheKey key]
        {
            get
            {
                return _CacheDataSource[key];
            }
        }

        /// <summary>
        /// Writes a number of buckets to the data source.
        /// </summary>
        /// <param name="writeAction">The actions to perform on the <see cref="ICacheDataSource"/> instance.</param>
        public void Write(Action<IDictionaryAccessor<ICacheKey, Bucket>> writeAction)
        {
            _CacheDataSource.Write(writeAction);
        }

        /// <summary>
        /// A milestone in the cache's lifetime has been reached. 
        /// </summary>
        public void MilestoneReached()
        {
            try
            {
                // Persists first; the inner source is notified even if persisting throws, and the
                // exception still propagates.
                _Persister.Persist(_CacheDataSource);
            }
            finally
            {
                _CacheDataSource.MilestoneReached();
            }
        }
    }
}
