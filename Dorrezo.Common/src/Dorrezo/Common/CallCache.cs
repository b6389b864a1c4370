/*
 * Caches results under ICacheKey keys in an ICacheDataSource. The constructor hands the data
 * source to the scavenger and starts it, so expiry scanning runs from construction on. Retrieve
 * looks up a bucket, lets the renew policy extend it on a hit and casts the payload. Store wraps a
 * result in a bucket stamped with the current time. All changes go through the source's Write
 * method, and Dispose stops the scavenger once.
 */
using System;
using System.Diagnostics;
using Dorrezo.Common.Util;

namespace Dorrezo.Common
{
    public class CallCache : ICallCache, IDisposable
    {
        #region Constructor
        /// <summary>
        /// The default wiring uses configuration-driven renewal, an in-memory source and a
        /// scavenger timed by the same configuration.
        /// </summary>
        public CallCache(CacheConfiguration configuration) : this(new DefaultBucketRenewPolicy(configuration), new InMemoryCacheDataSource(), new CacheScavenger(configuration))
        {
        }

        public CallCache(IBucketRenewPolicy renewPolicy, ICacheDataSource cacheDataSource, ICacheScavenger scavenger)
        {
            _Scavenger = scavenger;
            _RenewPolicy = renewPolicy;
            _CacheDataSource = cacheDataSource;
            _Scavenger.Start(_CacheDataSource);
        }
        #endregion

        #region Public methods
        public TResult Retrieve<TResult>(ICacheKey key)
        {
            Bucket bucket = _CacheDataSource[key];
            if (bucket != null)
            {
                // Only a hit renews the bucket, which delays its expiry under the release policy.
                _RenewPolicy.Renew(bucket);
            }

            // A miss and a stored null payload both give default(TResult). A payload of an
            // unrelated type makes the cast throw InvalidCastException.
            return bucket == null ? default(TResult) : (TResult)bucket.Payload;
        }

        public void Store(ICacheKey key, object result)
        {
            EnsureCacheObjectIsSerializable(result);
            // The bucket's creation and renewal time is the moment of storing.
            _CacheDataSource.Write(x => x.Add(key, new Bucket(result, DateTime.Now)));
        }

        public void Remove(ICacheKey key)
        {
            _CacheDataSource.Write(x => x.Remove(key));
        }

        public void Clear()
        {
            _CacheDataSource.Write(x => x.RemoveAll());
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Because of the Conditional attribute, calls to this method disappear from non-DEBUG
        /// builds. The check looks only at the object's own type being marked serializable.
        /// </summary>
        [Conditional("DEBUG")]
        private static void EnsureCacheObjectIsSerializable(object cacheObject)
        {
            if (cacheObject != null)
            {
                Debug.Assert(cacheObject.GetType().IsSerializable);
            }
        }
        #endregion

        #region Fields
        private readonly ICacheDataSource _CacheDataSource;
        private readonly IBucketRenewPolicy _RenewPolicy;
        private ICacheScavenger _Scavenger;
        private bool _IsDisposed;
        #endregion

        #region Implementation of IDisposable
        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // _IsDisposed makes repeated Dispose calls do nothing after the first.
            if (disposing && !_IsDisposed)
            {
                _Scavenger.Dispose();
                _Scavenger = null;
                _IsDisposed = true;
            }
        }
        #endregion
    }
}
